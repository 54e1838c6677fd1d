using System;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 字库事件处理，在后台线程中调用方法，通知UI线程执行主动刷新操作
    /// </summary>
    public class FontLibEventArgs : EventArgs
    {
        /// <summary>
        /// 字库事件类型
        /// </summary>
        public FontLibResultType ResultType { get; set; }

        /// <summary>
        /// 命令帧通信结果
        /// </summary>
        public CompletedLoadProgramResult Result { get; set; }
    }
}
