namespace SyveTra.GigabitSystem.Monitor.TaskCenter
{
    /// <summary>
    /// 扩展任务类引用类型
    /// </summary>
    public class ExtendTaskInfo
    {
        /// <summary>
        /// 任务参数
        /// </summary>
        public TaskParamBase Param { get; set; }
        /// <summary>
        /// 保存的任务结果，运行时生成的处理方法
        /// </summary>
        public TaskHandle TaskResult { get; set; }
        /// <summary>
        /// 扩展任务类接口
        /// </summary>
        public IExtendTask Task { get; set; }
    }
}
