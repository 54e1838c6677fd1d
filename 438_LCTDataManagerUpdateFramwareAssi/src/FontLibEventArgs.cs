using System;


namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 字库事件处理参数类，用于触发字库在生产线上烧录系列消息
    /// </summary>
    public class FontLibEventArgs : EventArgs
    {
        /// <summary>
        /// 触发字库参数类型
        /// </summary>
        public FontLibResultType ResultType { get; set; }
        /// <summary>
        /// 升级包结果几位
        /// </summary>
        public CompletedLoadProgramResult Result { get; set; }
    }
}
