using System.Collections.Generic;
using System.Linq;
using ChipCommon.Model;
using Common.ImageQuality.CommonData;
using Newtonsoft.Json;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ScanBoard;

namespace ChipCommon.Helper
{
    /// <summary>
    /// Turns blocks read back from a scan board into the chip and image-engine data of the
    /// receiving card.
    /// </summary>
    public static partial class ReadScanBoardParamHelper
    {
        /// <summary>
        /// The precise-grayscale coefficient of one refresh rate: the R, G and B coefficient tables,
        /// their magnitudes and the colour-management data, under the rate of the frequency.
        /// Null when neither coefficient tables nor colour data were read.
        /// </summary>
        public static PreciseGrayscaleCoef ConvertImageEngineData(AddFrequencyModel frequency, byte[] rCoefData, byte[] gCoefData, byte[] bCoefData, byte[] magnitude, byte[] colorGamutData)
        {
            bool haveGray = HasData(rCoefData) || HasData(gCoefData) || HasData(bCoefData);
            bool haveGamut = HasData(colorGamutData);
            if (!haveGray && !haveGamut)
            {
                return null;
            }
            return new PreciseGrayscaleCoef
            {
                RGrayCoefData = rCoefData,
                GGrayCoefData = gCoefData,
                BGrayCoefData = bCoefData,
                Magnitude = magnitude,
                ColorManageData = colorGamutData,
                IsHavePreciseGray = haveGray,
                IsHaveColorGamut = haveGamut,
                FrequencyType = frequency?.FrequencyType ?? FrequencyTypeEnum.FixedValue,
                FixedValue = frequency?.FixedValue ?? 0,
                RangeValueMin = frequency?.RangeValueMin ?? 0,
                RangeValueMax = frequency?.RangeValueMax ?? 0,
            };
        }

        private static bool HasData(byte[] data)
        {
            return data != null && data.Any(b => b != 0);
        }

        /// <summary>
        /// Rebuilds the card's image-quality records (ChipListImageQuality, keys and values as
        /// JSON text) from its multi-mode calibration: one record per mode and rate with the
        /// fine-gray coefficients, keeping the quality switches of a record that was there. A card
        /// with no calibration keeps its records.
        /// </summary>
        public static void ConvertImageEngineInfoToReceiverCard(CabinetConvertHelper.RecviverCardReadParam cardReadParam, ReceiverCard receiverCard)
        {
            var modes = receiverCard?.MutiModeCalibrationInfo?.PreciseGrayscaleCoefsList;
            if (modes == null || modes.Count == 0)
            {
                return;
            }
            var old = ImageQuiltyHelper.GetConfigByJson(receiverCard);
            var records = new Dictionary<object, object>();
            foreach (var mode in modes.Where(m => m.PreciseGrayscaleCoefsList != null))
            {
                foreach (var coef in mode.PreciseGrayscaleCoefsList)
                {
                    var key = new CollectModelParent
                    {
                        ModeName = mode.ModeName,
                        CollectHz = coef.FrequencyType == FrequencyTypeEnum.FixedValue ? coef.FixedValue : coef.RangeValueMax,
                        IsComplete = false,
                    };
                    var info = new ImageEngineCollectInfo
                    {
                        FineGrayInfo = new LEDFineGrayInfo
                        {
                            RGrayCoeffs = coef.RGrayCoefData,
                            GGrayCoeffs = coef.GGrayCoefData,
                            BGrayCoeffs = coef.BGrayCoefData,
                            Magnitudes = coef.Magnitude,
                        },
                    };
                    var kept = old.FirstOrDefault(o => o.Key.ModeName == key.ModeName && o.Key.CollectHz == key.CollectHz).Value;
                    if (kept != null)
                    {
                        info.ImageQualityConfig = kept.ImageQualityConfig;
                    }
                    records[JsonConvert.SerializeObject(key)] = JsonConvert.SerializeObject(info);
                }
            }
            receiverCard.ChipListImageQuality = records;
        }
    }
}
