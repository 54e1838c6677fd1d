using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
    /// <summary>
    /// 通知相应的当前屏体的运行状态
    /// </summary>
    public class CurrentScreenUseModeEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 运行状态
        /// </summary>
        public ScreenOperationMode UseMode { get; set; }
    }
} 
