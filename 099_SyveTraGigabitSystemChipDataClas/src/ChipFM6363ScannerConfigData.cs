/*
 * Supplies scanner configuration for the same chip type and is exported for MEF discovery under
 * ChipScannerConfigDataBase. Its main work is gamma output: it writes the red, green and blue
 * temporary gamma files and keeps the board's three colour tables in step with the bytes written.
 * The OE-table, extra-package and extended-configuration members return null or false, or do
 * nothing. UpDataExtendParam passes scan settings on to the chip's register object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipFM6363ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Native gamma routine with the C calling convention. It writes results through an int
        /// pointer, so a caller needs an unsafe block and a buffer fixed in memory.
        /// </summary>
        [DllImport("gamma_6526.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static private unsafe extern int GammaV1(int* pGammaOut, int iBitWidth, int iGroupNum, double Exponent);

        /// <summary>
        /// Set once in the constructor and reported through ChipType.
        /// </summary>
        readonly ChipType _chipType;
        

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public ChipFM6363ScannerConfigData()
        {
            _chipType = ChipType.CHIP_FM6363RGBV;
        }

        /// <summary>
        /// Makes no change to the board property.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            return;
        }

        /// <summary>
        /// 得到对应输出的Gamma表文件
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="filename"></param>
        public override Byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null on the file-only branch below, so callers get null there.
            byte[] gammaByte = null;
            bool bHalf;
            bool bExchange;
            bool bReverse;
            // The starting 28 is replaced by the conversion on the next line. The logical index is
            // later divided by 10, so 28 would become the exponent 2.8.
            Byte gammaIndex = 28;
            gammaIndex = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out bHalf, out bExchange, out bReverse);
            // && binds tighter than ||. Calibration always takes this branch; otherwise the branch
            // needs both the half flag and an existing red table, and the board's own tables are
            // written unchanged.
            if (bHalf && (scanBoardProp.RedGammaTable != null) || isInCalibration)
            {
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            else
            {
                Int32[] gamma;
                // The base-class generator is tried first with block A; on success, one table
                // feeds all three files.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.BLOCK_A, false, out gamma, 0))
                {
                    gammaByte = GammaFileCreator.GammaInts2Bytes(gamma);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaByte, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammaByte, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammaByte, true);
                }
                else
                {
                    // The fallback builds the curve from the logical index, gray depth and
                    // low-gray settings. Each call writes its file and returns bytes, and
                    // gammaByte ends up holding the blue result.
                    gammaByte = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaIndex / 10f, scanBoardProp.GrayDepth, 1.0, bExchange, bReverse, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaByte = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammaIndex / 10f, scanBoardProp.GrayDepth, 1.0, bExchange, bReverse, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaByte = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammaIndex / 10f, scanBoardProp.GrayDepth, 1.0, bExchange, bReverse, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                }
                // Every colour table is overwritten with the same bytes. A destination that is
                // missing or shorter than gammaByte is replaced by a copy of it.
                scanBoardProp.RedGammaTable = CopyGammaTable(gammaByte, scanBoardProp.RedGammaTable);
                scanBoardProp.GreenGammaTable = CopyGammaTable(gammaByte, scanBoardProp.GreenGammaTable);
                scanBoardProp.BlueGammaTable = CopyGammaTable(gammaByte, scanBoardProp.BlueGammaTable);
            }
            return gammaByte;
        }

        /// <summary>
        /// A target that is long enough is filled in place, keeping the caller's array reference,
        /// and its bytes past source.Length keep their old values. A null source throws
        /// NullReferenceException.
        /// </summary>
        private static byte[] CopyGammaTable(byte[] source, byte[] target)
        {
            if (target == null || target.Length < source.Length)
            {
                return (byte[])source.Clone();
            }
            Array.Copy(source, target, source.Length);
            return target;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }


        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// Returns 2 in smart mode and 0 otherwise; screenType does not affect the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte smartMode = 2;
            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;
        }


        /// <summary>
        /// 更新扩展信息
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Acts only when the module's driver chip is ChipType.Chip_FM6363 and the chip
            // property is the RGBV register class. It always returns the same instance it was
            // given.
            if (scanBoardProperty.StandardLedModuleProp.DriverChipType ==
                    ChipType.Chip_FM6363)
            {
                var chipProperty = scanBoardProperty.ChipPropey as ChipFM6363RGBVExtendProperty;
                if (chipProperty != null)
                    chipProperty.UpdateParamer(scanBoardProperty);
            }
            return scanBoardProperty;
        }
    }
}
