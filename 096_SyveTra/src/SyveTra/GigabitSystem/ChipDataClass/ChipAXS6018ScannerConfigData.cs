/*
 * MEF-exported AXS6018 implementation of ChipScannerConfigDataBase. It builds gamma tables either
 * from custom tables already on the board property or by computing per-colour curves with
 * AxsChip6018Conf.GetGamma, using the chip's brightness and contrast registers. When the board has
 * no AXS6018 chip property, both gamma methods fall back to a new property set to register
 * defaults. OE tables are delegated to ChipAXS6018OEFile. The other hooks are pass-throughs or
 * return fixed values.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
// (unused usings of SyveTra.GigabitSystem.ChipDataClass.ChipOperation and SyveTra.GigabitSystem.HardwareFiles dropped:
// nothing here names a type of theirs; no part holds the first, only the CFD955A plug-in, 742, the second)
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Files;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The export lets the composition container find this class among the
    /// ChipScannerConfigDataBase implementations.
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipAXS6018ScannerConfigData : ChipScannerConfigDataBase
    {
        SyveTra.GigabitSystem.Common.ChipType _chipType;
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipAXS6018ScannerConfigData()
        {
            // The chip type is fixed at construction, and the ChipType property has no setter.
            _chipType = SyveTra.GigabitSystem.Common.ChipType.TYPE_AX_6018;
        }
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // This chip uses no extra driver function.
            scanProperty.DriverFucntion = (int)DriverFunctionType.Chip_Function_none;
        }

        /// <summary>
        /// Sets isSupportMulticolorGamma and may create or overwrite the board's colour tables. It
        /// writes three fixed temp files from ConstValue, not filename. It returns the last
        /// converted byte array, or null when the custom branch is taken.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gamma = null;
            scanBoardProp.isSupportMulticolorGamma = true;

            ChipAXS6018RGBVExtendProperty chipParam = new ChipAXS6018RGBVExtendProperty();
            if (scanBoardProp.ChipPropey != null && scanBoardProp.ChipPropey is ChipAXS6018RGBVExtendProperty)
            {
                chipParam = scanBoardProp.ChipPropey as ChipAXS6018RGBVExtendProperty;
            }
            else
            {
                chipParam.SetChipRegisterDefaultValue();
            }
            bool bGlobalGammaValue, bRGammaValue, bBGammaValue;
            byte g_logGamma = 28;
            // Unlike GenerateGammaTable, this path does not range-check the logical gamma before
            // dividing it by 10.
            g_logGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out   bGlobalGammaValue, out   bRGammaValue, out   bBGammaValue);

            //创建RGB Gamma表
            if (bGlobalGammaValue && (scanBoardProp.RedGammaTable != null) || isInCalibration) //使用自定义Gamma
            {
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            else//使用寄存器默认Gamma
            {
                // The logical gamma byte is divided by 10 (28 gives 2.8). The brightness registers
                // are masked to their low byte, 0..255.
                int[] dataArr = AxsChip6018Conf.GetGamma(scanBoardProp.GrayDepth, g_logGamma / 10f, (chipParam.GammaGloablBright)&0x00FF, chipParam.GammaRBright&0x00FF, chipParam.Contrast);
                //将GAMMA数组转移为GAMMAS BYTE数组
                if (dataArr != null && dataArr.Length != 0)
                {
                    gamma = GammaFileCreator.GammaInts2Bytes(dataArr);
                    if (gamma != null && gamma.Length != 0)
                    {
                        // A missing table is created first; an existing one must be at least as
                        // long as the converted bytes.
                        if (scanBoardProp.RedGammaTable == null) scanBoardProp.RedGammaTable = new byte[gamma.Length];
                        Array.Copy(gamma, scanBoardProp.RedGammaTable, gamma.Length);
                    }
                }
                // Same conversion for green, differing only in the per-colour brightness register.
                int[] dataArrG = AxsChip6018Conf.GetGamma(scanBoardProp.GrayDepth, g_logGamma / 10f, (chipParam.GammaGloablBright)&0x00FF, chipParam.GammaGBright&0x00FF, chipParam.Contrast);
                if (dataArrG != null && dataArrG.Length != 0)
                {
                    gamma = GammaFileCreator.GammaInts2Bytes(dataArrG);
                    if (gamma != null && gamma.Length != 0)
                    {
                        if (scanBoardProp.GreenGammaTable == null) scanBoardProp.GreenGammaTable = new byte[gamma.Length];
                        Array.Copy(gamma, scanBoardProp.GreenGammaTable, gamma.Length);
                    }
                }
                int[] dataArrB = AxsChip6018Conf.GetGamma(scanBoardProp.GrayDepth, g_logGamma / 10f, (chipParam.GammaGloablBright)&0x00FF, chipParam.GammaBBright&0x00FF, chipParam.Contrast);
                //将GAMMA数组转移为GAMMAS BYTE数组
                if (dataArrB != null && dataArrB.Length != 0)
                {
                    gamma = GammaFileCreator.GammaInts2Bytes(dataArrB);
                    if (gamma != null && gamma.Length != 0)
                    {
                        if (scanBoardProp.BlueGammaTable == null) scanBoardProp.BlueGammaTable = new byte[gamma.Length];
                        Array.Copy(gamma, scanBoardProp.BlueGammaTable, gamma.Length);
                    }
                }
                // The files are written even for a colour whose computed curve came back null or
                // empty; that colour's existing table is written unchanged.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            // When all three conversions succeed, this is the blue curve's bytes, since gamma is
            // overwritten per colour.
            return gamma;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            ChipAXS6018OEFile axsoeFile = new ChipAXS6018OEFile();
           // A new OE file helper is created for each call, so no OE state carries over between
           // calls.
           return axsoeFile.GetNewOETableData(scanBoardProp, minOE);
        }
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            ChipAXS6018OEFile axsoeFile = new ChipAXS6018OEFile();
            return axsoeFile.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list.
            return null;
        }
        #region 扫描板参数调整
        /// <summary>
        /// The smart-mode flag maps to 1 or 0; screenType has no effect.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte result = 1;
                if (!isSmartMode)
                {
                    result = 0;
                }
            return result;
        }
        #endregion
        #region 扫描板参数计算
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance it receives, unmodified.
            return scanBoardProperty;
        }
       
        /// <summary>
        /// Ignores maxGammaY, hDEnable and isOpen22Bit. Returns true whatever GetGamma yields, so
        /// gammaArray may still be null.
        /// </summary>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp,  int maxGammaY, HDEnableMode hDEnable, bool isOpen22Bit,
            out int[] gammaArray, object token)
        {
            
            bool bGloablValue, bRValue, bBValue;
            byte g_logGamma = 28;
            g_logGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out    bGloablValue, out    bRValue, out    bBValue);
            // A logical gamma outside 10..40 is replaced by the default 28.
            if (g_logGamma < 10 || g_logGamma > 40) g_logGamma = 28;
            ChipAXS6018RGBVExtendProperty chipParam = new ChipAXS6018RGBVExtendProperty();
            if (scanBoardProp.ChipPropey != null && scanBoardProp.ChipPropey is ChipAXS6018RGBVExtendProperty)
            {
                chipParam = scanBoardProp.ChipPropey as ChipAXS6018RGBVExtendProperty;
            }
            else
            {
                chipParam.SetChipRegisterDefaultValue();
            }

            float logGamma = g_logGamma / 10f;  //芯片支持gamma范围1.8~3.5
            // Clamps to 1.8..3.5. A logical 40 becomes 4.0 and then 3.5; a logical 15 becomes 1.5
            // and then 1.8.
            if (logGamma < 1.8) logGamma = 1.8f;
            else if (logGamma > 3.5) logGamma = 3.5f;
            int ci = 0;
            // An int token picks the channel: 1 is green, 2 is blue, and 0 or any other value is
            // red. A non-int token is treated as 0, giving red.
            if (token is int)
            {
                ci = (int)token;
            }
            switch (ci)
            {
                case 1:
                    {
                        gammaArray = AxsChip6018Conf.GetGamma(scanBoardProp.GrayDepth, logGamma,
                            chipParam.GammaGloablBright & 0x00FF,
                            chipParam.GammaGBright & 0x00FF, chipParam.Contrast);
                        break;
                    }
                case 2:
                    {
                        gammaArray = AxsChip6018Conf.GetGamma(scanBoardProp.GrayDepth, logGamma,
                            chipParam.GammaGloablBright & 0x00FF,
                            chipParam.GammaBBright & 0x00FF, chipParam.Contrast);
                        break;
                    }
                case 0:
                default:
                    {
                        gammaArray = AxsChip6018Conf.GetGamma(scanBoardProp.GrayDepth, logGamma,
                           chipParam.GammaGloablBright & 0x00FF,
                           chipParam.GammaRBright & 0x00FF, chipParam.Contrast);
                        break;
                    }
            }
            return true;
        }
        /// <summary>
        /// This overload is not supported for this chip: it always returns false and a null array.
        /// </summary>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit,
            out int[] gammaArray, object token)
        {
            gammaArray = null;
            return false;
        }
        #endregion
    }
}
