/*
 * Holds configuration for the chip type 259: it reports the chip type, adjusts the scan board
 * driver function, chooses a smart-mode byte and builds gamma data. Gamma generation goes through
 * the base class GenerateGammaTable with a fixed maximum of 65535. The bytes produced are copied
 * into RedGammaTable, and that table is then written to the temporary gamma file.
 */
using System;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2150SScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        unsafe private static extern int GammaV2_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipICND2150SScannerConfigData()
        {
            // The chip type is fixed at construction and matches the value reported by the special
            // IC data class.
            _chipType = new ChipType(259);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first. Only then, and only for a non-null property, is
            // DriverFucntion set to 3.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode selects StartSmart01, otherwise New14Bit. The screen type does not affect
            // the choice.
            byte smartMode = (byte)GigabitSmartModes.StartSmart01;

            if (!isSmartMode) smartMode = (byte)GigabitSmartModes.New14Bit;

            return smartMode;
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration,
            string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTableBytes = null;
            if (!isSmartMode)
            {
                // In non-smart mode, gamma values 255 and 254 skip generation. RedGammaTable then
                // keeps its existing contents, and the method returns null while still writing the
                // file.
                if (scanBoardProp.GammaValue != 255 &&
                    scanBoardProp.GammaValue != 254)
                {
                    int[] gammaArray;
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.UserDefine,
                               false, out gammaArray, 0))
                    {
                        gammaTableBytes = GammaTableInfo.GetGammaTableValue(gammaArray);
                    }
                    // If table generation fails, gammaTableBytes is still null here and the copy
                    // is skipped.
                    if (gammaTableBytes != null)
                        Array.Copy(gammaTableBytes, scanBoardProp.RedGammaTable, gammaTableBytes.Length);
                }

                // The file is written from RedGammaTable whether or not a new table was generated.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            }
            else
            {
                // 决定使用哪个Gamma表
                int[] gammaArray;
                // Smart mode always tries generation, whatever GammaValue holds.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.UserDefine, false, out gammaArray, 0))
                {
                    gammaTableBytes = GammaTableInfo.GetGammaTableValue(gammaArray);
                }
                if (gammaTableBytes != null)
                    Array.Copy(gammaTableBytes, scanBoardProp.RedGammaTable, gammaTableBytes.Length);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            }
            return gammaTableBytes;
        }

        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable,
            bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // Forwards to the base overload with a maximum of 65535. The 22-bit flag is passed as
            // false whatever isOpen22Bit holds, and the token argument is not passed on.
            return GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
        }
    }
}
