using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 字库参数
    /// </summary>
    public class FontLibEventArgs: EventArgs
    {
        /// <summary>
        /// 字库下载完成后返回的结果类型
        /// </summary>
        public FontLibResultType ResultType { get; set; }
        /// <summary>
        /// 结果实体对象
        /// </summary>
        public CompletedLoadProgramResult Result { get; set; }
    }
}
