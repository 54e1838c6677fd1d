/*
 * Supplies this chip series' scan-board configuration, exported through MEF as a
 * ChipScannerConfigDataBase. It sets the driver function on the board and builds gamma tables.
 * Both gamma methods generate one table and copy it into the board's red, green and blue tables,
 * so the three channels match. They then write all three to the temporary gamma files. The
 * DLL-mode or visible flag picks this class's five-argument generator; otherwise the
 * three-argument overload runs. The OE, extra package and extension hooks give nothing for this
 * chip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Lets MEF composition find this class among the ChipScannerConfigDataBase exports.
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipDP3265SeriesScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        /// <summary>
        /// Native generator called with cdecl; GammaOutput is a raw pointer the caller must size,
        /// so calls need an unsafe context.
        /// </summary>
        [DllImport("GammaV2_Variable_BitWidth_Exponent.dll", CallingConvention = CallingConvention.Cdecl)]
        static private unsafe extern int GammaV2_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, double nMaxRatio, double nMinStep, bool bIs18Bit, double dbExponent);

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

        public ChipDP3265SeriesScannerConfigData()
            : base()
        {
            _chipType = new ChipType(ChipTypeEnum.DP3265Series);
        }


        /// <summary>
        /// The base configuration runs first, then DriverFucntion is overwritten with 3 on a
        /// non-null property.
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
        /// Returns the generated byte table, or null when no table was generated in this call.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
           
            byte[] tableArray = null;

            // Precondition: ChipPropey must be this chip's extension type, since the as cast
            // yields null otherwise.
            if ((scanBoardProp.ChipPropey as ChipDP3265SeriesRGBVExtendProperty).IsGammaDllMode)
            {
                scanBoardProp.isSupportMulticolorGamma = true;

                  //正常伽马
                if (scanBoardProp.GammaValue != 0xFF && scanBoardProp.GammaValue != 0xFE)
                {
                    int[] inputArray;
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.Ultra, false, out inputArray, 0))
                    {
                        tableArray = GammaTableInfo.GetGammaTableValue(inputArray);
                    }

                    // Array.Copy takes tableArray.Length bytes, so each channel table must be at
                    // least that long; all three get identical data.
                    Array.Copy(tableArray, scanBoardProp.RedGammaTable, tableArray.Length);
                    Array.Copy(tableArray, scanBoardProp.GreenGammaTable, tableArray.Length);
                    Array.Copy(tableArray, scanBoardProp.BlueGammaTable, tableArray.Length);
                }
              
                // In this mode the files are written on every path, whether or not a new table was
                // made.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);

            }
            else
            {
                if (!isSmartMode)
                {
                    if (scanBoardProp.GammaValue != 0xFF && scanBoardProp.GammaValue != 0xFE)
                    {
                        int[] temArray;
                        if (GenerateGammaTable(scanBoardProp, HDEnableMode.Ultra, out temArray))
                        {
                            tableArray = GammaTableInfo.GetGammaTableValue(temArray);
                            Array.Copy(tableArray, scanBoardProp.RedGammaTable, tableArray.Length);
                            Array.Copy(tableArray, scanBoardProp.GreenGammaTable, tableArray.Length);
                            Array.Copy(tableArray, scanBoardProp.BlueGammaTable, tableArray.Length);

                            // Outside smart mode, the files are written only after generation
                            // succeeds or when GammaValue is one of the two skipped values.
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                        }
                    }
                    else
                    {
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }

                }
                else
                {       
                    // Smart mode generates the table without checking GammaValue.
                    int[] temArray;
                    if (GenerateGammaTable(scanBoardProp,HDEnableMode.Ultra,out temArray))
                    {
                        tableArray = GammaTableInfo.GetGammaTableValue(temArray);
                    }
                    Array.Copy(tableArray, scanBoardProp.RedGammaTable, tableArray.Length);
                    Array.Copy(tableArray, scanBoardProp.GreenGammaTable, tableArray.Length);
                    Array.Copy(tableArray, scanBoardProp.BlueGammaTable, tableArray.Length);

                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable,true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable,true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable,true);
                }
            }

            return tableArray;

        }

        /// <summary>
        /// Same steps as GetGammaTableCreateFile, but the visable argument picks the five-argument
        /// path instead of IsGammaDllMode. Returns the generated table or null.
        /// </summary>
        public byte[] GetExtendGammaTable(bool visable, bool isSmartMode, ScanBoardProperty scanBoardProp)
        {

            byte[] tableArray = null;

            if (visable)
            {
                scanBoardProp.isSupportMulticolorGamma = true;

                //正常伽马
                if (scanBoardProp.GammaValue != 0xFF && scanBoardProp.GammaValue != 0xFE)
                {
                    int[] inputArray;
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.Ultra, false, out inputArray, 0))
                    {
                        tableArray = GammaTableInfo.GetGammaTableValue(inputArray);
                    }

                    Array.Copy(tableArray, scanBoardProp.RedGammaTable, tableArray.Length);
                    Array.Copy(tableArray, scanBoardProp.GreenGammaTable, tableArray.Length);
                    Array.Copy(tableArray, scanBoardProp.BlueGammaTable, tableArray.Length);
                }

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);

            }
            else
            {
                if (!isSmartMode)
                {
                    if (scanBoardProp.GammaValue != 0xFF && scanBoardProp.GammaValue != 0xFE)
                    {
                        int[] temArray;
                        if (GenerateGammaTable(scanBoardProp, HDEnableMode.Ultra, out temArray))
                        {
                            tableArray = GammaTableInfo.GetGammaTableValue(temArray);
                            Array.Copy(tableArray, scanBoardProp.RedGammaTable, tableArray.Length);
                            Array.Copy(tableArray, scanBoardProp.GreenGammaTable, tableArray.Length);
                            Array.Copy(tableArray, scanBoardProp.BlueGammaTable, tableArray.Length);

                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                        }
                    }
                    else
                    {
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }

                }
                else
                {
                    int[] temArray;
                    if (GenerateGammaTable(scanBoardProp,HDEnableMode.Ultra, out temArray))
                    {
                        tableArray = GammaTableInfo.GetGammaTableValue(temArray);
                    }

                    Array.Copy(tableArray, scanBoardProp.RedGammaTable, tableArray.Length);
                    Array.Copy(tableArray, scanBoardProp.GreenGammaTable, tableArray.Length);
                    Array.Copy(tableArray, scanBoardProp.BlueGammaTable, tableArray.Length);

                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }

            return tableArray;
		}

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            //该芯片为PWM芯片，没有OE表
            return null;
        }

        /// <summary>
        /// No OE file is produced; the result is always false.
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, SyveTra.GigabitSystem.Common.ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// Callers get null here, not an empty list.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// Maps the flag to 1 or 0; the screen type does not change the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return isSmartMode ? (byte)1 : (byte)0;
        }

        /// <summary>
        /// Returns the same instance unchanged.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }

        /// <summary>
        /// Forwards to the six-argument overload with 65535, a false flag and 0 fixed; isOpen22Bit
        /// and token are not passed on.
        /// </summary>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {

           return  GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
          
        }
    }
}
