namespace SyveTra.GigabitSystem.Common
{
    public partial class ScanBoardProperty
    {
        // Written for the build: the MBI5268 smart setting (308) gives a board these defaults (the
        // hardware correction thresholds and switches, the total no-correction threshold and
        // attenuation, and the per-colour constant current); the tree holds no other field for them.

        /// <summary>修正截止阈值</summary>
        public ushort CorrectionCutThreshold;

        /// <summary>红、绿、蓝、虚拟红修正阈值</summary>
        public ushort RedCorrectionThreshold, GreenCorrectionThreshold, BlueCorrectionThreshold, VirRedCorrectionThreshold;

        /// <summary>总的不修正阈值</summary>
        public ushort NoCorrectionThreshold;

        /// <summary>总的不修正衰减</summary>
        public ushort NoCorrectionAttenuation;

        /// <summary>是否使用硬件修正、是否二次修正</summary>
        public bool IsUseCorrection, IsSecondCorrection;

        /// <summary>红、绿、蓝、虚拟红恒流值</summary>
        public byte RedConstCurrent, GreenConstCurrent, BlueConstCurrent, VirRedConstCurrent;
    }
}
