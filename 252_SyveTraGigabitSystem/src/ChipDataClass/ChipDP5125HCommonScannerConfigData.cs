/*
 * Configures scan board data for chip type 307. After the base configuration it sets the driver
 * function to 0. It produces gamma tables for the three colors and writes them to temporary files.
 * OE table files are written through OEFileCreator, from the new description file for Total16 and
 * from the standard generator otherwise. No extra write packages are produced, and the smart mode
 * byte depends only on the smart flag.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP5125HCommonScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public ChipDP5125HCommonScannerConfigData() : base()
        {
            // Same chip type number, 307, that ChipDP5125HCommonPRamICData reports.
            _chipType = new ChipType(307);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            // Runs after the base configuration, so DriverFucntion ends up 0 whatever the base
            // set; a null property is left untouched.
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;
            }

        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }


        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] _tableData = null;

            // In non-smart mode, GammaValue 255 or 254 skips generation and only saves the board's
            // existing tables. Any other value generates one table, copies it into all three color
            // tables and saves them. The return value is null whenever no table was generated.
            if (!isSmartMode)
            {
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    int[] generatedGammaTables;
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.SpecialDataOrGamma, out generatedGammaTables))
                    {
                        _tableData = GammaTableInfo.GetGammaTableValue(generatedGammaTables);
                        Array.Copy(_tableData, scanBoardProp.RedGammaTable, _tableData.Length);
                        Array.Copy(_tableData, scanBoardProp.GreenGammaTable, _tableData.Length);
                        Array.Copy(_tableData, scanBoardProp.BlueGammaTable, _tableData.Length);

                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);//防止有垃圾数据在后面影响灰度
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {//当前值不用生效，只作为向本地保存当前Gamma值 
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {//根据已计算的参数作为当前Gamma值下发
                // Smart mode attempts generation from the board's computed parameters without
                // checking GammaValue, then copies and saves the result for all three colors.
                int[] generatedGammaTables;
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.SpecialDataOrGamma, out generatedGammaTables))
                {
                    _tableData = GammaTableInfo.GetGammaTableValue(generatedGammaTables);
                }

                Array.Copy(_tableData, scanBoardProp.RedGammaTable, _tableData.Length);
                Array.Copy(_tableData, scanBoardProp.GreenGammaTable, _tableData.Length);
                Array.Copy(_tableData, scanBoardProp.BlueGammaTable, _tableData.Length);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);//防止有垃圾数据在后面影响灰度
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            return _tableData;
        }
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return OEFileCreator.GetNewOETableData(scanBoardProp, minOE);
        }


        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp.GrayRealize == GrayRealizeType.Total16)
            {
                // Both branches write to TEMP_OE_FILE; Total16 additionally reads
                // NEW_OE_DISCRIPTION_FILENAME.
                return OEFileCreator.SaveAsOETableFileFromNewOEDiscriptionFile(ConstValue.TEMP_OE_FILE,ConstValue.NEW_OE_DISCRIPTION_FILENAME,scanBoardProp.GrayRealize, scanBoardProp.LowGrayQuery, scanBoardProp.GrayDepth, scanBoardProp.GrayMode, scanBoardProp.SubFields);

            }
            return OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, scanBoardProp.GrayRealize, scanBoardProp.LowGrayQuery, scanBoardProp.GrayDepth, scanBoardProp.GrayMode, scanBoardProp.SubFields);
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list.
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode yields 2; otherwise the None value of HDEnableMode, whatever the screen
            // type.
            byte smartMode = 2;
            if (!isSmartMode)
            {
                smartMode = (byte)HDEnableMode.None;
            }
            return smartMode;
        }
    }
}
