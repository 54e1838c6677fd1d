using System;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using Nova.DMLayer.Object.ScanBoard;

namespace Chip_ICND2069S_Pro.SupportFrequency2_1
{
    /// <summary>
    /// The ICND2069S's capability for one frame rate (Chip_ICND2069S_Capability calls it). No
    /// file holds the chip's formulas; this is written from the capability page and the
    /// MBI5762A_ND calculator (005) as its sibling, so the formulas below are PLACEHOLDERS: the
    /// GCLK runs at DCLK × P / (M × N) (the capability's GclkFreqP/M/N, as the page shows it);
    /// one refresh of one row takes MaxGamma GCLKs (the page's gray-clock count); the frame holds
    /// as many refreshes of all scan rows as fit, the brightness efficiency is the share of the
    /// frame they fill, and the gray depth is the bit width of MaxGamma.
    /// </summary>
    internal class Chip_ICND2069S_Caculator : IUpdateCapability, ICommonCaculator
    {
        /// <summary>Bits needed for MaxGamma gray steps (log2 rounded up; 16 when unset).</summary>
        public byte GetGrayDepth(ReceiverCard receiverCard)
        {
            uint maxGamma = receiverCard?.ConstData?.CapabilityParam?.MaxGamma ?? 0;
            if (maxGamma <= 1)
            {
                return 16;
            }
            return (byte)Math.Ceiling(Math.Log(maxGamma, 2));
        }

        /// <summary>
        /// param: the card, the frame rate (float) and an unused flag. Writes RefNumPerVs,
        /// BrightEfficiency and the shift units into the card's capability. False when the
        /// arguments are missing.
        /// </summary>
        public object UpdateCapability<T>(params object[] param)
        {
            if (param == null || param.Length < 2 || !(param[0] is ReceiverCard card) || card.ConstData?.CapabilityParam == null)
            {
                return false;
            }
            float vsFreq;
            if (!float.TryParse(param[1].ToString(), out vsFreq) || vsFreq <= 0)
            {
                return false;
            }
            var cap = card.ConstData.CapabilityParam;
            cap.ShiftUnitCount = (uint)ChipCaculatorHelper.GetShiftUnitCount(card);
            if (cap.DclkUnitCycle == 0 || cap.GclkFreqM == 0 || cap.GclkFreqN == 0)
            {
                return false;
            }
            double gclkMHz = 125.0 / cap.DclkUnitCycle * cap.GclkFreqP / (cap.GclkFreqM * cap.GclkFreqN);
            double gclkPerFrame = gclkMHz * 1e6 / vsFreq;
            var infos = card.ConstData.CabinetConstructionInfo?.ModuleInfos;
            int scan = infos != null && infos.Length > 0 ? Math.Max(1, (int)infos[0].ScanType) : 1;
            double gclkPerRowRef = cap.MaxGamma == 0 ? Math.Pow(2, GetGrayDepth(card)) : cap.MaxGamma;
            int refNum = Math.Max(1, (int)Math.Floor(gclkPerFrame / (scan * gclkPerRowRef)));
            cap.RefNumPerVs = (uint)refNum;
            cap.BrightEfficiency = (float)(refNum * scan * gclkPerRowRef / gclkPerFrame);
            return true;
        }
    }
}
