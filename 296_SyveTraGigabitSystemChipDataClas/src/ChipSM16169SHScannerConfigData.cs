/*
 * Supplies SM16169SH-specific configuration for the scanner. This means its chip type, a driver
 * function setting, and the gamma tables. Gamma generation takes one of three routes. Smart mode
 * uses the base GenerateGammaTable. Non-smart mode with ordinary gamma values builds a table
 * bounded by the gray-scale range. The two reserved gamma values keep the existing tables. Each
 * route then writes the red, green and blue tables to their temporary files. OE tables are not
 * produced for this chip.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16169SHScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        #region 公共方法

        public ChipSM16169SHScannerConfigData()
        {
            _chipType = new ChipType(323);
        }

        /// <summary>
        /// 这里是SM16169SH特有的scanBoardPropert配置，学习SM16159。
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the driver function set below replaces
            // whatever the base assigned.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaValBytes = null;
            if (!isSmartMode)
            {
                // Gamma values 255 and 254 skip generation. The tables already on the property are
                // written out unchanged, and null is returned.
                if (scanBoardProp.GammaValue != 255
                    && scanBoardProp.GammaValue != 254)
                {
                    //各通道值域
                    int[] rgbValues;
                    int rValueMax;
                    byte grayDepth = scanBoardProp.GrayDepth;
                    //芯片附加属性
                    ChipSM16169SHRGBVExtendProperty extendRGBVProperty = new ChipSM16169SHRGBVExtendProperty();
                    ChipSM16169SHRGBVExtendProperty extendProp =
                        scanBoardProp.ChipPropey as ChipSM16169SHRGBVExtendProperty;
                    if (extendProp != null)
                    {
                        extendRGBVProperty = extendProp;
                    }
                    //灰度等级最大值
                    rValueMax = (int) (GigabitSystemConstants.POW_2_7*Math.Pow(2, extendRGBVProperty.RowScanGrayScaleReg))
                                *extendRGBVProperty.RefNumPerVs;
                    // The maximum gray value is capped at 65535. For example, a product of 131072
                    // becomes 65535.
                    rValueMax = rValueMax > 65535 ? 65535 : rValueMax;
                    if (extendRGBVProperty.VProp.GammaMinen)
                    {
                        // Integer percentage scaling: 65535 with a minimum value of 80 gives
                        // 52428.
                        rValueMax = rValueMax*extendRGBVProperty.VProp.GammaMinValue/100;
                    }
                    // If generation fails, no table is copied or written, and the method returns
                    // null.
                    if (GenerateTBSGammaTable(scanBoardProp, grayDepth,
                                              8,
                                              rValueMax,
                                              default(ChipEffectiveType),
                                              out rgbValues))
                    {
                        // The same bytes go into all three colour tables, so red, green and blue
                        // share one curve. Each destination must be at least as long as the
                        // generated array.
                        gammaValBytes = GammaTableInfo.GetGammaTableValue(rgbValues);
                        Array.Copy(gammaValBytes, scanBoardProp.RedGammaTable, gammaValBytes.Length);
                        Array.Copy(gammaValBytes, scanBoardProp.GreenGammaTable, gammaValBytes.Length);
                        Array.Copy(gammaValBytes, scanBoardProp.BlueGammaTable, gammaValBytes.Length);

                        // The files are written after the copies, so they hold the updated tables.
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                                                         scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                         scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                         scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                                                     scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                     scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                     scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                int[] rgbValues;
                // Smart mode uses the base generator with None708S and no gray-range bound.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.None708S, out rgbValues))
                {
                    gammaValBytes = GammaTableInfo.GetGammaTableValue(rgbValues);
                }
                Array.Copy(gammaValBytes, scanBoardProp.RedGammaTable, gammaValBytes.Length);
                Array.Copy(gammaValBytes, scanBoardProp.GreenGammaTable, gammaValBytes.Length);
                Array.Copy(gammaValBytes, scanBoardProp.BlueGammaTable, gammaValBytes.Length);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                                                 scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                 scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                 scanBoardProp.BlueGammaTable, true);
            }
            // Returns the generated bytes, or null when the reserved-gamma route ran or generation
            // was skipped.
            return gammaValBytes;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // This chip has no OE table, so null is returned and no minimum is applied.
            return null;
        }
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The drive type is ignored; only the smart flag chooses 1 or 0.
            return isSmartMode ? (byte)1 : (byte)0;
        }
        #endregion
    }
}
