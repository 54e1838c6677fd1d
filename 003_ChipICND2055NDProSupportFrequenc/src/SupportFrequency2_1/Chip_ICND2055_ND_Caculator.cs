using System;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon;

namespace Chip_ICND2055_ND_Pro.SupportFrequency2_1
{
    /// <summary>
    /// The ICND2055_ND's capability for one frame rate (Chip_ICND2055_ND_Capability calls it).
    /// No file holds the chip's formulas; this is written from the capability page and the
    /// MBI5762A_ND calculator (005) as its sibling, so the formulas below are PLACEHOLDERS:
    /// the GCLK runs at DCLK × P / (M × N) (P in green register 3, M in green register 2 and N in
    /// green register 4, as the page writes them); one refresh of one row of one subfield takes
    /// 2^GrayDepth / SubFields GCLKs; the frame holds as many such refreshes of all scan rows as
    /// fit, and the brightness efficiency is the share of the frame they fill.
    /// </summary>
    internal class Chip_ICND2055_ND_Caculator : IUpdateCapability, ICommonCaculator
    {
        private const int DefaultGrayDepth = 16;

        /// <summary>
        /// Refreshes of all scan rows in one frame less one, as the page writes it into green
        /// register 1, bits 6:0 (so at most 127).
        /// </summary>
        public uint LittleRefNumPerVs { get; private set; }

        /// <summary>The P / (M × N) ratio of the card's registers (1 when they are missing).</summary>
        public float GetPmnRatio(ReceiverCard receiverCard)
        {
            RegValueGroup[] groups = receiverCard?.ConstData?.ChipRegisterGroups;
            if (groups == null || groups.Length < 5)
            {
                return 1f;
            }
            uint p = UIntOperation.GetBitsValue(groups[3].Green, 4, 0);
            uint m = UIntOperation.GetBitsValue(groups[2].Green, 4, 0);
            uint n = ChipHelper.RegValueToGclkFreqN((byte)UIntOperation.GetBitsValue(groups[4].Green, 1, 0));
            if (p == 0 || m == 0)
            {
                return 1f;
            }
            return p / (float)(m * n);
        }

        /// <summary>The GCLK frequency in MHz for the DCLK frequency (MHz).</summary>
        public float GetGclkFreqNum(ReceiverCard receiverCard, float dclkFreq)
        {
            return dclkFreq * GetPmnRatio(receiverCard);
        }

        /// <summary>
        /// The lowest DCLK (MHz, two decimals) at which one full gray cycle of every scan row fits
        /// into a frame at the rate (60 for a rate of zero or below).
        /// </summary>
        public double GetDclkFreMin(ReceiverCard receiverCard, float fieldRate)
        {
            if (fieldRate <= 0)
            {
                fieldRate = 60f;
            }
            int scan = ScanCount(receiverCard);
            double gclkHz = fieldRate * scan * Math.Pow(2, GrayDepth(receiverCard));
            return Math.Round(gclkHz / GetPmnRatio(receiverCard) / 1e6, 2);
        }

        /// <summary>
        /// param: the card, the frame rate (float) and an unused flag. Writes RefNumPerVs,
        /// BrightEfficiency and the shift units into the card's capability and keeps
        /// LittleRefNumPerVs. False when the arguments are missing.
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
            if (cap.DclkUnitCycle == 0)
            {
                return false;
            }

            double gclkPerFrame = GetGclkFreqNum(card, 125f / cap.DclkUnitCycle) * 1e6 / vsFreq;
            int scan = ScanCount(card);
            uint subFields = cap.SubFields == 0 ? 1 : cap.SubFields;
            double gclkPerRowRef = Math.Pow(2, GrayDepth(card)) / subFields;
            int refNum = (int)Math.Floor(gclkPerFrame / (scan * gclkPerRowRef));
            if (refNum < 1)
            {
                refNum = 1;
            }
            cap.RefNumPerVs = (uint)refNum;
            cap.BrightEfficiency = (float)(refNum * scan * gclkPerRowRef / gclkPerFrame);
            LittleRefNumPerVs = (uint)Math.Min(127, refNum - 1);
            return true;
        }

        private static int GrayDepth(ReceiverCard card)
        {
            uint depth = card?.ConstData?.CapabilityParam?.GrayDepth ?? 0;
            return depth == 0 ? DefaultGrayDepth : (int)depth;
        }

        private static int ScanCount(ReceiverCard card)
        {
            var infos = card?.ConstData?.CabinetConstructionInfo?.ModuleInfos;
            int scan = infos != null && infos.Length > 0 ? (int)infos[0].ScanType : 1;
            return scan <= 0 ? 1 : scan;
        }
    }
}
