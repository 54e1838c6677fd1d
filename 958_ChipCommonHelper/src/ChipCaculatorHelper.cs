using System;
using ChipCommon.Model;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ScanBoard;

namespace ChipCommon.Helper
{
    /// <summary>
    /// Inputs of a PMN (GCLK multiplier/divider) search (ChipAbstract3.PMNFind): the brightness
    /// efficiency in percent and its minimum, whether efficiency is kept in step, the DCLK unit
    /// cycle range, the target GCLK in MHz and the frame rate to reach.
    /// </summary>
    public class ParaConfig
    {
        public float BrightEfficiency { get; set; }

        public float BrightEffMin { get; set; }

        public bool BrightEffictSyncEn { get; set; }

        public int DclkUnitCycleMin { get; set; }

        public int DclkUnitCycleMax { get; set; }

        public float TargetGclk { get; set; }

        public float VsFreq { get; set; }
    }

    /// <summary>
    /// Calculations the fourth-generation chip pages share. The tree gives none of their bodies;
    /// they are written from the callers (placeholders, see README).
    /// </summary>
    public static class ChipCaculatorHelper
    {
        /// <summary>
        /// Shift units per scan of the card's module: the capability's ShiftUnitCount, or, when
        /// that is not set, the points per driver chip.
        /// </summary>
        public static int GetShiftUnitCount(ReceiverCard receiverCard)
        {
            if (receiverCard?.ConstData?.CapabilityParam == null)
                return 0;
            var cap = receiverCard.ConstData.CapabilityParam;
            return (int)(cap.ShiftUnitCount != 0 ? cap.ShiftUnitCount : cap.PointCountPerDriver);
        }

        /// <summary>
        /// PLACEHOLDER: the ideal GCLK for the target frame rate, the target GCLK scaled from the
        /// reference rate to VsFreq (a rate twice the reference gives half the GCLK per frame).
        /// </summary>
        public static double GclkZoom(ParaConfig config, float fieldRate)
        {
            if (config == null || fieldRate <= 0 || config.VsFreq <= 0)
                return config?.TargetGclk ?? 0;
            return config.TargetGclk * fieldRate / config.VsFreq;
        }

        /// <summary>
        /// PLACEHOLDER: searches the chip's M1/N1 enumeration tables for the pair whose ratio
        /// brings the target GCLK nearest the ideal one, and writes it with the resulting GCLK
        /// into the sample. Returns 0 when a pair was found, -1 otherwise.
        /// </summary>
        public static int GetPMNEnum(ParaConfig config, ChipPMNConfig pmnConfig, ref SampleConfig sample)
        {
            if (config == null || pmnConfig == null)
                return -1;
            if (sample == null)
                sample = new SampleConfig();
            byte[] mTable = pmnConfig.M1EnumTable;
            byte[] nTable = pmnConfig.N1EnumTable;
            if (mTable == null || nTable == null || mTable.Length == 0 || nTable.Length == 0)
                return -1;

            double best = double.MaxValue;
            bool found = false;
            foreach (byte m in mTable)
            {
                foreach (byte n in nTable)
                {
                    if (m == 0 || n == 0)
                        continue;
                    double gclk = config.TargetGclk * m / n;
                    double diff = Math.Abs(gclk - sample.IdealGclk);
                    if (diff < best)
                    {
                        best = diff;
                        sample.M1 = m;
                        sample.N1 = n;
                        sample.RealGclk = gclk;
                        found = true;
                    }
                }
            }
            return found ? 0 : -1;
        }
    }
}
