/*
 * Marks a DP3368 configuration object for MEF export under the base configuration type, so a
 * composition container can import it. It supplies chip-specific answers: chip type, driver
 * function value, gamma tables, and fixed replies for OE tables, extra data packages and extended
 * parameters. Both gamma methods follow one pattern. They pick a branch, build a single integer
 * gamma curve, convert it to bytes with GammaTableInfo, copy those bytes into the red, green and
 * blue tables on the board, and write the three tables to temporary gamma files. When GammaValue
 * is 254 or 255, the non-smart and per-color branches skip generation and write the tables the
 * board already holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ChipInterface = SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3368 换新系统驱动芯片
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipDP3368ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        private ChipType _chipType;

        /// <summary>
        /// Set once by the constructor to DP3368.
        /// </summary>
        public override ChipType ChipType 
        { 
            get
            { 
                return _chipType;
            }
        }

        /// <summary>
        /// Always reports library version 0.
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipDP3368ScannerConfigData()
        {
            _chipType = ChipType.DP3368;
        }

        /// <summary>
        /// The base class configures the property first; the null check covers a property that is
        /// still null after that call.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        /// <summary>
        /// Branches on IsGammaDllMode, so ChipPropey must hold a ChipDP3368RGBVExtendProperty: for
        /// any other value the as-cast gives null and reading the flag throws. isInCalibration and
        /// filename are not read.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode,bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] tableValue = null;

            if ((scanBoardProp.ChipPropey as ChipDP3368RGBVExtendProperty).IsGammaDllMode)
            {
                // This branch marks the board as supporting per-color gamma and generates the
                // curve through the five-argument overload near the end of the class.
                scanBoardProp.isSupportMulticolorGamma = true;
                int[] tmpTabelValue;
                // 254 and 255 skip generation here, but the board's current tables are still
                // written below.
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.Disable, false, out tmpTabelValue, 0))
                    {
                        tableValue = GammaTableInfo.GetGammaTableValue(tmpTabelValue);
                    }
                    // All three colors get the same bytes, and Array.Copy copies tableValue.Length
                    // bytes, so each board table must be at least that long.
                    System.Array.Copy(tableValue, scanBoardProp.RedGammaTable, tableValue.Length);
                    System.Array.Copy(tableValue, scanBoardProp.GreenGammaTable, tableValue.Length);
                    System.Array.Copy(tableValue, scanBoardProp.BlueGammaTable, tableValue.Length);
                }

                // The red table goes to the shared temporary file, and the next two calls write
                // green and blue.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                //写入绿灰度表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                //写入蓝灰度表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            else
            {
                // Non-DLL mode: non-smart boards honor the 254/255 skip, and smart boards always
                // generate.
                if (!isSmartMode)
                {
                    if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                    {
                        int[] tmpTabelValue;
                        // Uses the three-argument base overload; tables and files change only when
                        // generation succeeds.
                        if (GenerateGammaTable(scanBoardProp, HDEnableMode.Disable, out tmpTabelValue))
                        {
                            tableValue = GammaTableInfo.GetGammaTableValue(tmpTabelValue);
                            System.Array.Copy(tableValue, scanBoardProp.RedGammaTable, tableValue.Length);
                            System.Array.Copy(tableValue, scanBoardProp.GreenGammaTable, tableValue.Length);
                            System.Array.Copy(tableValue, scanBoardProp.BlueGammaTable, tableValue.Length);

                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                            //写入绿灰度表
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                            //写入蓝灰度表
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                        }
                    }
                    else
                    {
                        // Skip case: the board tables are written as they stand, and the method
                        // returns null.
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        //写入绿灰度表
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        //写入蓝灰度表
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    int[] mGammaArray;
                    // Smart mode ignores GammaValue and generates every time.
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.Disable, out mGammaArray))
                    {
                        tableValue = GammaTableInfo.GetGammaTableValue(mGammaArray);
                    }
                    System.Array.Copy(tableValue, scanBoardProp.RedGammaTable, tableValue.Length);
                    System.Array.Copy(tableValue, scanBoardProp.GreenGammaTable, tableValue.Length);
                    System.Array.Copy(tableValue, scanBoardProp.BlueGammaTable, tableValue.Length);

                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    //写入绿灰度表
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    //写入蓝灰度表
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }

            // Null on the skip paths and when non-smart generation fails.
            return tableValue;
        }



        /// <summary>
        /// Same three-branch logic as GetGammaTableCreateFile, but visable picks the per-color
        /// branch instead of the chip property, so ChipPropey is never read.
        /// </summary>
        public byte[] GetExtendGammaTable(bool visable, bool isSmartMode, ScanBoardProperty scanBoardProp)
        {
            byte[] tableValue = null;
            if (visable)
            {
                // Per-color support is flagged only when visable is true.
                scanBoardProp.isSupportMulticolorGamma = true;
                int[] tmpTabelValue;
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.Disable, false, out tmpTabelValue, 0))
                    {
                        tableValue = GammaTableInfo.GetGammaTableValue(tmpTabelValue);
                    }
                    System.Array.Copy(tableValue, scanBoardProp.RedGammaTable, tableValue.Length);
                    System.Array.Copy(tableValue, scanBoardProp.GreenGammaTable, tableValue.Length);
                    System.Array.Copy(tableValue, scanBoardProp.BlueGammaTable, tableValue.Length);
                }

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                //写入绿灰度表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                //写入蓝灰度表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            else
            {
                if (!isSmartMode)
                {
                    if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                    {
                        int[] tmpTabelValue;
                        // As in the other method, files are written only after a successful
                        // generation.
                        if (GenerateGammaTable(scanBoardProp, HDEnableMode.Disable, out tmpTabelValue))
                        {
                            tableValue = GammaTableInfo.GetGammaTableValue(tmpTabelValue);
                            System.Array.Copy(tableValue, scanBoardProp.RedGammaTable, tableValue.Length);
                            System.Array.Copy(tableValue, scanBoardProp.GreenGammaTable, tableValue.Length);
                            System.Array.Copy(tableValue, scanBoardProp.BlueGammaTable, tableValue.Length);

                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                            //写入绿灰度表
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                            //写入蓝灰度表
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                        }
                    }
                    else
                    {
                        // Board tables are written unchanged for GammaValue 254 or 255.
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        //写入绿灰度表
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        //写入蓝灰度表
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    int[] mGammaArray;
                    // Smart boards generate regardless of GammaValue.
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.Disable, out mGammaArray))
                    {
                        tableValue = GammaTableInfo.GetGammaTableValue(mGammaArray);
                    }
                    System.Array.Copy(tableValue, scanBoardProp.RedGammaTable, tableValue.Length);
                    System.Array.Copy(tableValue, scanBoardProp.GreenGammaTable, tableValue.Length);
                    System.Array.Copy(tableValue, scanBoardProp.BlueGammaTable, tableValue.Length);

                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    //写入绿灰度表
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    //写入蓝灰度表
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            // Null whenever no table was generated.
            return tableValue;
        }

        /// <summary>
        /// Returns null for any input.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// Declares a native gamma routine with the C calling convention and ANSI strings; results
        /// come back through the int pointer, so a caller needs an unsafe context and a pinned or
        /// stack-allocated buffer.
        /// </summary>
        [DllImport("GammaV2_Variable_BitWidth_Exponent.dll", CallingConvention = CallingConvention.Cdecl,
                 CharSet = CharSet.Ansi)]
        private unsafe static extern int GammaV2_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth,
                                                                      int nGroupNumber, double nMaxRatio,
                                                                      double nMinStep, bool bIs18Bit, double dbExponent);

        /// <summary>
        /// Reports false and creates no OE file.
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null.
        /// </summary>
        public override System.Collections.Generic.List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// Maps the flag to 1 or 0; screenType does not affect the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return (byte)(isSmartMode ? 1 : 0);
        }

        /// <summary>
        /// Returns the same instance unchanged.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }

        /// <summary>
        /// Ignores isOpen22Bit and token, and forwards to the base six-argument overload with
        /// 65535, false and 0.
        /// </summary>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            return GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
        }
    }
}
