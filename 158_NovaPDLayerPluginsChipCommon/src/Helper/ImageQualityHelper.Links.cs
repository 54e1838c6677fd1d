using System;
using System.IO;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Controls.MessageBox;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using ProtocalLibComomon;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
    /// <summary>
    /// Image-link checks and the default coefficient sets of the wider links, which the chip
    /// pages (FrequencyMVVM, FrequencyCommonVM) call and no file holds. Written from the callers
    /// (placeholders where noted, see README).
    /// </summary>
    public partial class ImageQualityHelper
    {
        /// <summary>
        /// The bit width of a collection link as the import messages show it: 8-bit 8, 12-bit 12,
        /// 24-bit and 24-bit V2 24, 48-bit V2 48, the 22-bit link 22.
        /// </summary>
        public static int GetIntImageLinkBit(ImageLink imageLink)
        {
            switch (imageLink)
            {
                case ImageLink.ImageLink_12bit:
                    return 12;
                case ImageLink.ImageLink_24bit:
                case ImageLink.ImageLink_24bitV2:
                    return 24;
                case ImageLink.ImageLink_48bitV2:
                    return 48;
                case ImageLink.Link22Bit:
                    return 22;
                default:
                    return 8;
            }
        }

        /// <summary>
        /// Whether calibration data of the collection link fits the program's link (the
        /// ConstFunctionList number: 0 none, 1 8-bit, 2 20-bit, 3 22-bit, 4 24-bit, 5 MG20). No
        /// program link, or 8-bit data, fits anything; 12-bit data fits links 1-3, 24-bit and wider
        /// data links 4 and 5. PLACEHOLDER: the tree gives no compatibility table.
        /// </summary>
        public static bool IsImageLinkCompatible(ImageLink imageLink, int programLink)
        {
            if (programLink == 0 || imageLink == ImageLink.ImageLink_8bit)
            {
                return true;
            }
            bool wideData = imageLink >= ImageLink.ImageLink_24bit && imageLink != ImageLink.Link22Bit;
            bool wideProgram = programLink >= 4;
            return wideData == wideProgram;
        }

        /// <summary>
        /// Whether the function list read back from the card lets the image data be sent: false
        /// (with an error message) when the read failed.
        /// </summary>
        public static bool CheckImage(Tuple<PackageResult, byte[]> functionList)
        {
            if (functionList == null || functionList.Item1 != PackageResult.Success || functionList.Item2 == null)
            {
                Nova.Base.SplashToWPF.Splasher.Close();
                NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("读取功能列表失败，请检查设备连接状态！", "Device_ReadFunctionListFail"), NovaMessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads an image-quality file and gives its fine-gray part as the collect info's
        /// LEDFineGrayInfo (the coefficient tables and the collection link).
        /// </summary>
        public static bool LoadImageQualityFile(string openFileName, ref PreciseGrayscaleCoef grayscaleCoef, ref LEDFineGrayInfo fineGrayInfo)
        {
            PreciseGrayscaleCoef read;
            bool ok = LoadImageQualityFile(openFileName, out read);
            grayscaleCoef = read;
            if (!ok || read == null)
            {
                return false;
            }
            fineGrayInfo = new LEDFineGrayInfo
            {
                RGrayCoeffs = read.RGrayCoefData,
                GGrayCoeffs = read.GGrayCoefData,
                BGrayCoeffs = read.BGrayCoefData,
                Magnitudes = read.Magnitude,
                RGray24bitCoeffs = read.RGray24bitCoefData,
                GGray24bitCoeffs = read.GGray24bitCoefData,
                BGray24bitCoeffs = read.BGray24bitCoefData,
                Magnitudes24bit = read.Magnitude24bit,
                Pwm_LutR = read.Pwm_LutR,
                Pwm_LutG = read.Pwm_LutG,
                Pwm_LutB = read.Pwm_LutB,
                CollectLink = (ImageLink)read.ImageLink,
                Is24BitLink = read.ImageLink >= (int)ImageLink.ImageLink_24bit,
            };
            return true;
        }

        /// <summary>
        /// The colour-management coefficients with the extended-colour flag: the five-argument
        /// table, whose byte 3 carries 0x05 when isExtendColor is set (PLACEHOLDER position: the
        /// tree gives none).
        /// </summary>
        public static byte[] GetColorGamutCoefficient(ColorGamut originalInfo, ColorGamut targetNameInfo, bool haveColorGamut, bool haveGary, bool haveMG, bool isExtendColor)
        {
            byte[] data = GetColorGamutCoefficient(originalInfo, targetNameInfo, haveColorGamut, haveGary, haveMG);
            if (data != null && data.Length > 3)
            {
                data[3] = isExtendColor ? (byte)0x5 : (byte)0x0;
            }
            return data;
        }

        private static bool ReadDefaultSet(ref PreciseGrayscaleCoef coef, string r, string g, string b, string magnitude, bool wide)
        {
            if (!(File.Exists(r) && File.Exists(g) && File.Exists(b) && File.Exists(magnitude)))
            {
                return false;
            }
            if (coef == null)
            {
                coef = new PreciseGrayscaleCoef();
            }
            if (wide)
            {
                coef.RGray24bitCoefData = ReadBinFormFile(r);
                coef.GGray24bitCoefData = ReadBinFormFile(g);
                coef.BGray24bitCoefData = ReadBinFormFile(b);
                coef.Magnitude24bit = ReadBinFormFile(magnitude);
            }
            else
            {
                coef.RGrayCoefData = ReadBinFormFile(r);
                coef.GGrayCoefData = ReadBinFormFile(g);
                coef.BGrayCoefData = ReadBinFormFile(b);
                coef.Magnitude = ReadBinFormFile(magnitude);
            }
            return true;
        }

        /// <summary>The 24-bit link's default coefficients (CommonData\*Gray24bitCoeffs.txt).</summary>
        public static bool Get24BitDefaulePreciseGrayCoef(ref PreciseGrayscaleCoef coef)
        {
            bool ok = ReadDefaultSet(ref coef, ApplicationConstants.RED_24BIT_GRAYCOEF_FILENAME, ApplicationConstants.GREEN_24BIT_GRAYCOEF_FILENAME,
                ApplicationConstants.BLUE_24BIT_GRAYCOEF_FILENAME, ApplicationConstants.MAGNITUDE24BIT_FILENAME, true);
            if (ok)
            {
                coef.ImageLink = (int)ImageLink.ImageLink_24bit;
            }
            return ok;
        }

        /// <summary>The 22-bit link's default coefficients (CommonData\*Gray22bitCoeffs.txt).</summary>
        public static bool Get22bitDefaulePreciseGrayCoef(ref PreciseGrayscaleCoef coef)
        {
            bool ok = ReadDefaultSet(ref coef, ApplicationConstants.RED_22BIT_GRAYCOEF_FILENAME, ApplicationConstants.GREEN_22BIT_GRAYCOEF_FILENAME,
                ApplicationConstants.BLUE_22BIT_GRAYCOEF_FILENAME, ApplicationConstants.MAGNITUDE22BIT_FILENAME, true);
            if (ok)
            {
                coef.ImageLink = (int)ImageLink.Link22Bit;
            }
            return ok;
        }

        /// <summary>The 20-bit link's default coefficients (CommonData\*Gray20bitCoeffs.txt).</summary>
        public static bool Get20bitDefaulePreciseGrayCoef(ref PreciseGrayscaleCoef coef)
        {
            return ReadDefaultSet(ref coef, ApplicationConstants.RED_20BIT_GRAYCOEF_FILENAME, ApplicationConstants.GREEN_20BIT_GRAYCOEF_FILENAME,
                ApplicationConstants.BLUE_20BIT_GRAYCOEF_FILENAME, ApplicationConstants.MAGNITUDE20BIT_FILENAME, true);
        }

        /// <summary>
        /// The MG20 link's default coefficients: the 24-bit defaults with the MG coefficient
        /// tables (CommonData\MG_Coef_*.bin) as the magic-gray data (PLACEHOLDER pairing).
        /// </summary>
        public static bool GetDefaultMG20Coef(ref PreciseGrayscaleCoef coef)
        {
            if (!Get24BitDefaulePreciseGrayCoef(ref coef))
            {
                return false;
            }
            coef.IsMG20Link = true;
            if (File.Exists(ApplicationConstants.MG_COEFRAMR_FILENAME) && File.Exists(ApplicationConstants.MG_COEFRAMG_FILENAME) && File.Exists(ApplicationConstants.MG_COEFRAMB_FILENAME))
            {
                coef.MagicGrayInfoR = ReadBinFormFile(ApplicationConstants.MG_COEFRAMR_FILENAME);
                coef.MagicGrayInfoG = ReadBinFormFile(ApplicationConstants.MG_COEFRAMG_FILENAME);
                coef.MagicGrayInfoB = ReadBinFormFile(ApplicationConstants.MG_COEFRAMB_FILENAME);
            }
            return true;
        }
    }
}
