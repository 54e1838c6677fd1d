using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// File send progress: the index of the current file within FileCount and the percentage sent.
    /// </summary>
    public class FileSendStepResult : StepResultBase
    {
        /// <summary>
        /// 需要发送的文件数量
        /// </summary>
        public int FileCount { get; set; }
        /// <summary>
        /// 当前文件索引
        /// </summary>
        public int CurrntFileIndex { get; set; }

        /// <summary>
        /// 发送百分比
        /// </summary>
        public float SentPercent { get; set; }

    }
}
