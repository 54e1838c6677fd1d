/*
 * Supplies the DP3246 scanner configuration through MEF and stamps the DP3246 driver function onto
 * the board property. A generated gamma table is turned into bytes, copied into the red, green and
 * blue tables, and written to three temporary gamma files. OE tables are built or saved by handing
 * OEFileCreator a clone of the property with its driver chip type set to DP9812. The _16_237DS
 * realization is the exception: OEFileCreator saves it directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    //新建芯片要更新到MEF的ChipConfigDataBase
    [Export(typeof(SyveTra.GigabitSystem.Common.ChipScannerConfigDataBase))]
    public class ChipDP3246ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        private ChipType _chipType; 
        public override ChipType ChipType
        {
            get{return _chipType;}
        }

        public override byte ChipLibVersion => 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDP3246ScannerConfigData()
        {
            this._chipType = ChipType.DP3246;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first and the driver function is set afterwards, so the
            // DP3246 value is the one left on the property.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty == null)
            {
                return;
            }
            scanProperty.DriverFucntion = (byte)DriverFunctionType.Diver_DP3246;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same property object without changes.
            return scanBoardProperty;
        }


        /// <summary>
        /// 获取数据包
        /// 将电子gamma文件转化为字节数组
        /// </summary>
        /// <param name="isSmartMode">智能模式</param>
        /// <param name="isInCalibration">是否校正状态</param>
        /// <param name="filename">发送电子Gamma表的临时文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>返回电子Gamma表转换的字节数组</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null, and is returned as null, in non-smart mode when GammaValue is 0xFF or
            // 0xFE or when table generation fails.
            byte[] gammaData = null;

            if (!isSmartMode)
            {
                // Any other GammaValue regenerates the table. 0xFF and 0xFE keep the tables
                // already in the property and only write them to the temporary files.
                if (scanBoardProp.GammaValue != 0xFF && scanBoardProp.GammaValue != 0xFE)
                {
                    int[] gammaTable;
                    if (GenerateGammaTable(scanBoardProp,
                        HDEnableMode.G8GRBLight,
                        false,
                        out gammaTable,
                        0))
                    {
                        // One byte table is copied into all three color tables, so red, green and
                        // blue get identical gamma data; the copy length is the generated table's
                        // length.
                        gammaData = GammaTableInfo.GetGammaTableValue(gammaTable);
                        Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                        Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                        Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                        //创建临时电子伽马文件
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    //创建临时电子伽马文件
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                /////0-2248mode Gamma
                int[] gammaTable;
                // Smart mode regenerates the table whatever the GammaValue.
                if (GenerateGammaTable(scanBoardProp,
                    HDEnableMode.G8GRBLight,
                    false,
                    out gammaTable,
                    0))
                {
                    gammaData = GammaTableInfo.GetGammaTableValue(gammaTable);
                }
                Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);

                //创建临时电子伽马文件
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            return gammaData;
        }

        /// <summary>
        /// 设置OE表
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // The clone's driver chip type is set to DP9812 before it goes to OEFileCreator, and
            // minOE is passed through unchanged.
            ScanBoardProperty scanBoardProperty = (ScanBoardProperty)scanBoardProp.Clone();
            scanBoardProperty.StandardLedModuleProp.DriverChipType = Common.ChipType.DP9812;
            return OEFileCreator.GetNewOETableData(scanBoardProperty, minOE);
        }

        /// <summary>
        /// 保存OE表文件到本地
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // The _16_237DS realization writes to oefilename and returns true without checking the
            // save. Every other realization saves the DP9812 clone to ConstValue.TEMP_OE_FILE and
            // returns that save's result.
            if (scanBoardProp.GrayRealize == GrayRealizeType._16_237DS)
            {
                OEFileCreator.Save16237DSOEDataToFile(oefilename, ref scanBoardProp);
                return true;
            }
            else
            {
                ScanBoardProperty scanBoardProperty = (ScanBoardProperty)scanBoardProp.Clone();
                scanBoardProperty.StandardLedModuleProp.DriverChipType = Common.ChipType.DP9812;
                return OEFileCreator.SaveAsOETableFile(ConstValue.TEMP_OE_FILE, ref scanBoardProperty);
            }
        }

        /// <summary>
        /// 获取Other类型的发送电子Gamma表数据包
        /// </summary>
        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No Other-type packages are produced, so callers receive null.
            return null;
        }

        /// <summary>
        /// 根据screenType获取smartmode的值
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 or 0 from isSmartMode alone; screenType does not change the result.
            if (isSmartMode)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
