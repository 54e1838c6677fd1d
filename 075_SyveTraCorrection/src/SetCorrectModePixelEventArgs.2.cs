using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    /// <summary>
    /// 通知相应的点修正模式
    /// </summary>
    public class SetCorrectModePixelEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// true, enable; false, disenable
        /// </summary>
        public bool IsEnableCorrect { get; set; }
        /// <summary>
        /// 当前修正模式
        /// </summary>
        public long CorrectMode { get; set; }
        /// <summary>
        /// Chroma Correction Low Gray =1,UnChroma Correction Low Gray = 0
        /// </summary>
        public bool IsChromaCorrentionLowGray { get; set; }
    }
} 
