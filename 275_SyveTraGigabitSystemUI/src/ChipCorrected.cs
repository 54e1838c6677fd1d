namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 芯片校正模式
    /// </summary>
   public class ChipCorrected
    {
        /// <summary>
        /// 芯片校正模式
        /// </summary>
        public int CorrectionMode { get; set; } = 1;

        /// <summary>
        /// 芯片校正模式XPEED下发
        /// </summary>
        public bool CorrectedSupported { get; set; } = true;

    }
}
