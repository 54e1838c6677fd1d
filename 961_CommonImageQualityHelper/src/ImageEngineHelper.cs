using System.Collections.Generic;
using System.Linq;
using Common.ImageQuality.CommonData;
using Common.Params;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SILayer.CommunicationProtocol;
using PDLayer.Bin;

namespace Common.ImageQuality.Helper
{
    /// <summary>
    /// The image-engine (fine grayscale and colour gamut) data of the selected card as the chip
    /// pages send and check it: the program's link, the card's collection info, and the packages
    /// that write a frequency's coefficient tables and colour matrices. A package list is of the
    /// fourth-generation requests (PackageRequest, by tag) or of third-generation blocks (Block, by
    /// address), as the chip pages ask.
    /// </summary>
    public static class ImageEngineHelper
    {
        /// <summary>Whether the program runs the 24-bit (new gamma) link or MG20 built on it.</summary>
        public static bool Is24bitLink()
        {
            return ConstFunctionList.Instance.GetIsNewGammaImageLink();
        }

        /// <summary>Whether the program runs the MG20 link (ConstFunctionList link 5).</summary>
        public static bool IsMG20Link()
        {
            return ConstFunctionList.Instance.GetIntImageLink() == 5;
        }

        /// <summary>
        /// The first image-engine collection record of the selected card, or null when it has none.
        /// </summary>
        public static ImageEngineCollectInfo GetFirstImageInfoFromCard()
        {
            return ImageQuiltyHelper.GetConfigByJson(CommonConstValue.Instance.ReceiverCardInstance).Values.FirstOrDefault();
        }

        /// <summary>
        /// The link the selected card's calibration data was collected over (the ImageLink code of
        /// its first record), 0 (8-bit) when the card has none.
        /// </summary>
        public static int GetCurrentImageLinkFromCard()
        {
            var info = GetFirstImageInfoFromCard();
            return info?.FineGrayInfo == null ? 0 : (int)info.FineGrayInfo.CollectLink;
        }

        /// <summary>
        /// The packages that write the fine-grayscale tables of the frequency (the coefficient of
        /// the card's selected mode whose rate is the frequency's fixed value): R, G and B
        /// coefficient tables, and on the request path the magnitudes. Empty when the card has no
        /// coefficient for it.
        /// </summary>
        public static List<TSource> GetImageEnginePackage<TSource>(ReceiverCard receiverCard, ChipCommon.Model.AddFrequencyModel frequency)
        {
            var list = new List<TSource>();
            PreciseGrayscaleCoef coef = FindCoef(receiverCard, frequency?.FixedValue);
            if (coef == null)
            {
                return list;
            }
            Add(list, coef.RGrayCoefData, FourthGenerationScanBoardProtocolTagInfos.ScanBoardRedGrayRamTagWrite, ThirdGenerationAddressMappingScanBoard.RGrayScaleCoefAddr);
            Add(list, coef.GGrayCoefData, FourthGenerationScanBoardProtocolTagInfos.ScanBoardGreenGrayRamTagWrite, ThirdGenerationAddressMappingScanBoard.GGrayScaleCoefAddr);
            Add(list, coef.BGrayCoefData, FourthGenerationScanBoardProtocolTagInfos.ScanBoardBlueGrayRamTagWrite, ThirdGenerationAddressMappingScanBoard.BGrayScaleCoefAddr);
            // The third-generation map gives no magnitude address, so the magnitudes go only on
            // the request path.
            if (typeof(TSource) == typeof(PackageRequest))
            {
                Add(list, coef.Magnitude, FourthGenerationScanBoardProtocolTagInfos.ScanBoardFineGrayscaleMagnitudeTagWrite, 0);
            }
            return list;
        }

        /// <summary>
        /// The packages that write the colour-management matrix of each coefficient that carries
        /// one (ChromaCoefficienc tag, or the colour-adjust area at ColorAdjustDataAddr), the
        /// n-th coefficient at n × 256 bytes. Empty for a null list.
        /// </summary>
        public static List<TSource> GetColorGamutPackageList<TSource>(List<PreciseGrayscaleCoef> coefs)
        {
            var list = new List<TSource>();
            if (coefs == null)
            {
                return list;
            }
            for (int i = 0; i < coefs.Count; i++)
            {
                byte[] data = coefs[i]?.ColorManageData;
                if (data == null || data.Length == 0)
                {
                    continue;
                }
                int offset = i * ThirdGenerationAddressMappingScanBoard.ColorAdjustDataOccupancy;
                if (typeof(TSource) == typeof(PackageRequest))
                {
                    list.Add((TSource)(object)new PackageRequest { TagAddr = FourthGenerationScanBoardProtocolTagInfos.ChromaCoefficiencTagWrite, DataFour = data, Offset = offset });
                }
                else if (typeof(TSource) == typeof(Block))
                {
                    list.Add((TSource)(object)SendPackage.GetBlock(data, (uint)(ThirdGenerationAddressMappingScanBoard.ColorAdjustDataAddr + offset)));
                }
            }
            return list;
        }

        private static PreciseGrayscaleCoef FindCoef(ReceiverCard card, float? rate)
        {
            if (card?.MutiModeCalibrationInfo?.PreciseGrayscaleCoefsList == null || rate == null)
            {
                return null;
            }
            string mode = card.Modes != null && card.SelectChipModelIndex >= 0 && card.SelectChipModelIndex < card.Modes.Length
                ? card.Modes[card.SelectChipModelIndex] : null;
            var modeCoefs = card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Find(m => m.ModeName == mode)
                ?? card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.FirstOrDefault();
            return modeCoefs?.PreciseGrayscaleCoefsList?.Find(c => c != null && c.FixedValue == rate.Value);
        }

        private static void Add<TSource>(List<TSource> list, byte[] data, uint tag, uint address)
        {
            if (data == null || data.Length == 0)
            {
                return;
            }
            if (typeof(TSource) == typeof(PackageRequest))
            {
                list.Add((TSource)(object)new PackageRequest { TagAddr = tag, DataFour = data, Offset = 0 });
            }
            else if (typeof(TSource) == typeof(Block) && address != 0)
            {
                list.Add((TSource)(object)SendPackage.GetBlock(data, address));
            }
        }
    }
}
