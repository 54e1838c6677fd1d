/*
 * Provides the ICND2263 scanner configuration: chip type 262, gamma tables written to temporary
 * files and copied into the property's red, green and blue tables, and a fixed OE table in a byte
 * layout and a ushort layout. Most overrides ignore their inputs and return constants or the input
 * unchanged. The OE values match those the auto-set class writes during point distribution.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 点亮屏幕时， 换多媒体文件因该屏幕闪一下， ： 问题根源在于上位机延时是固定的， 需要修改上位机向接受接收卡命令时延时问题  已经(xml文件中修改了读取数据的延时值）
    /// </summary>
    public class ChipICND2263ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }
        public override Byte ChipLibVersion { get { return 0; } }

        public ChipICND2263ScannerConfigData()
        {
            _chipType = new ChipType(262);
        }

        /// <summary>
        /// 手册属性赋值
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            // The base configuration runs first and receives the property even when it is null;
            // only a non-null property then has DriverFucntion reset to 0.
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;
            }
        }

        /// <summary>
        ///  ics10没有扩展属性， 如果输入需要重新制定
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance without changing any field.
            return scanBoardProperty;
        }


        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaFileData = null;
            if (!isSmartMode)
            {
                bool isSpecialGamma;
                bool isTenfold;
                bool isEvenGrade;
                Byte gammaValue = 28;
                // The 28 default is always replaced by the converted value; the flags set here
                // pick the branch and are passed on to the table writer.
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isSpecialGamma, out isTenfold, out isEvenGrade);
                // Special gamma with a red table present, or any calibration, writes the three
                // existing tables to files and returns null, because gammaFileData is not assigned
                // in this branch.
                if ((isSpecialGamma && scanBoardProp.RedGammaTable != null) || isInCalibration) //特殊Gamma的情况以及在校正过程中
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // Gamma is the logical value over ten, so 22 becomes 2.2. All three colors are
                    // generated with identical arguments, and only the blue call's data is kept
                    // and copied into every table, so each table must be at least as long as that
                    // data.
                    gammaFileData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(gammaValue / 10f), scanBoardProp.GrayDepth, 1, isTenfold, isEvenGrade, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    gammaFileData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(gammaValue / 10f), scanBoardProp.GrayDepth, 1, isTenfold, isEvenGrade, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    gammaFileData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(gammaValue / 10f), scanBoardProp.GrayDepth, 1, isTenfold, isEvenGrade, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    Array.Copy(gammaFileData, scanBoardProp.RedGammaTable, gammaFileData.Length);
                    Array.Copy(gammaFileData, scanBoardProp.GreenGammaTable, gammaFileData.Length);
                    Array.Copy(gammaFileData, scanBoardProp.BlueGammaTable, gammaFileData.Length);
                }
            }
            else
            {
                // Smart mode skips the logical conversion and uses the property's GammaValue
                // directly over ten; the copied data comes from the blue write.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out gammaFileData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out gammaFileData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out gammaFileData);
                Array.Copy(gammaFileData, scanBoardProp.RedGammaTable, gammaFileData.Length);
                Array.Copy(gammaFileData, scanBoardProp.GreenGammaTable, gammaFileData.Length);
                Array.Copy(gammaFileData, scanBoardProp.BlueGammaTable, gammaFileData.Length);
            }
            return gammaFileData;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // minOE and the property are ignored, and the same table comes back for every input.
            return GetICND2263OETable();
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return OEFileCreator.SaveOETableDataToFile(oefilename, GetICND2263OETableData());
        }

        static private byte[] GetICND2263OETable()
        {
            byte[] retData = new byte[1024];
            for (int i = 0; i < 13; i++)
            {
                // Only even indexes are filled, so the 1024 bytes equal the 512-entry ushort table
                // below stored low byte first, since every value from 208 down to 16 fits in one
                // byte.
                retData[2 * i] = (byte)(208 - 16 * i);
            }
            return retData;
        }

        static private ushort[] GetICND2263OETableData()
        {
            ushort[] retData = new ushort[512];
            for (int i = 0; i < 13; i++)
            {
                retData[i] = (ushort)(208 - 16 * i);
            }
            return retData;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null instead of an empty list, so there are no extra packages for this chip.
            return null;
        }

        /// <summary>
        /// Returns 1 for smart mode and 0 otherwise; the drive type does not change the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            Byte smartMode = 1;
            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;
        }
    }
}
