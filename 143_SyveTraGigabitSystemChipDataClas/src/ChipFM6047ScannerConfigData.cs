/*
 * Supplies FM6047 RGBV scanner configuration for the scan-board pipeline: it reports the chip
 * type, marks the board as chip-driven, builds gamma and OE tables, and returns the smart-mode
 * code. Gamma data is generated in the 13-bit 74HC138 HD mode, copied into the red, green and blue
 * tables of the passed ScanBoardProperty and written to temporary gamma files. OE tables come from
 * OEFileCreator, with ChipGaotianNo138 as the chip type wherever one is passed. Several overrides
 * simply return their input or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipFM6047ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Set to ChipFM6047RGBV by the constructor and not changed anywhere else in this class.
        /// </summary>
        ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipFM6047ScannerConfigData()
        {
            _chipType = ChipType.ChipFM6047RGBV;
        }

       

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, then the driver function is set; if the property
            // is null after the base call it is left untouched.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = (byte)DriverFucntionType.DrivingChipDriving;
            }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance unchanged; no extended parameters are applied for this
            // chip.
            return scanBoardProperty;          
        }


        /// <summary>
        /// 创建Gamma表文件
        /// </summary>
        /// <param name="isSmartMode">是否已智能模式工作</param>
        /// <param name="isInCalibration">是否正在屏幕矫正过程中</param>
        /// <param name="filename">Gamma表文件名</param>
        /// <param name="scanBoardProp">扫描板基本信息</param>
        /// <returns>如果没要生成文件返回null，否则将返回建Gamma表的内容</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null when nothing is generated: in non-smart mode with GammaValue 254 or 255,
            // or when GenerateGammaTable fails.
            byte[] result = null;
            if (!isSmartMode)
            {
                // GammaValue 254 and 255 select the tables already held in scanBoardProp, which
                // are only written to the temporary files; any other value regenerates them.
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    int[] gammaValue;

                    // The same table is copied into all three colour tables; each target must be
                    // at least result.Length long, or Array.Copy throws.
                    if (this.GenerateGammaTable(scanBoardProp, HDEnableMode.HD_13bit_74HC138Mode, false, out gammaValue, 0))
                    {
                        result = GammaTableInfo.GetGammaTableValue(gammaValue);
                        // 将这个Gamma表写给控制卡。
                        Array.Copy(result, scanBoardProp.RedGammaTable, result.Length);
                        Array.Copy(result, scanBoardProp.GreenGammaTable, result.Length);
                        Array.Copy(result, scanBoardProp.BlueGammaTable, result.Length);
                        // 为了临时将Gamma数据写入到GammaTable文件中
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else  //从文件中读入的Gamma表
                {
                    // 将从文件中读取的Gamma表赋值到临时的Gamma表中。
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable,true);
                }
            }
            else
            {
                int[] gammaValue;
                // In smart mode the table is regenerated regardless of GammaValue.
                if (this.GenerateGammaTable(scanBoardProp, HDEnableMode.HD_13bit_74HC138Mode, false, out gammaValue, 0))
                {
                    result = GammaTableInfo.GetGammaTableValue(gammaValue);
                }
               
                // If generation fails, result stays null and nothing is copied or written.
                if (result != null)
                {
                    Array.Copy(result, scanBoardProp.RedGammaTable, result.Length);
                    Array.Copy(result, scanBoardProp.GreenGammaTable, result.Length);
                    Array.Copy(result, scanBoardProp.BlueGammaTable, result.Length);
                    // 为了临时将Gamma数据写入到GammaTable文件中
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            return result;

        }

        /// <summary>
        /// 得到用于计算OE和电微码的OE文件
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // The driver chip type is overridden on a clone, so the OE table is computed as for
            // ChipGaotianNo138.
            ScanBoardProperty temp = (ScanBoardProperty)scanBoardProp.Clone();
            temp.StandardLedModuleProp.DriverChipType = ChipType.ChipGaotianNo138;
            return SyveTra.GigabitSystem.Files.OEFileCreator.GetNewOETableData(temp, minOE);
        }

         /// <summary>
        /// 根据传入的实体计算OE和电微码
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            bool result = false;
            // HD gray realisation saves the OE data and always reports success; other modes return
            // the result of the lookup-file save.
            if (scanBoardProp.GrayRealize == GrayRealizeType.HD)
            {
                OEFileCreator.Save16237DSOEDataToFile(oefilename, ref scanBoardProp);
                result = true;
            }
            else
            {
                result = OEFileCreator.SaveLookFileOE(oefilename, ChipType.ChipGaotianNo138, scanBoardProp.GrayDepth, scanBoardProp.SubFields, scanBoardProp.GrayRealize);
            }
            return result;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No extra packages: callers receive null, not an empty list.
            return null;
        }

        /// <summary>
        /// 智能模式类型
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType is not consulted; the result is 2 for smart mode and 0 otherwise.
            if (isSmartMode) return 2;
            return 0;
           
        }
    }
}
