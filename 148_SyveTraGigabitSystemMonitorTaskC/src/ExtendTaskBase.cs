namespace SyveTra.GigabitSystem.Monitor.TaskCenter
{
    /// <summary>
    /// 扩展任务类基类
    /// </summary>
    public class ExtendTaskBase : IExtendTask
    {
        /// <summary>
        /// 执行任务类
        /// </summary>
        /// <param name="param">任务参数</param>
        /// <param name="taskRes">任务结果</param>
        /// <returns>返回值 是否成功</returns>
        public virtual bool RunTask(TaskParamBase param, TaskHandle taskRes)
        {
            // Default does nothing and reports failure; Run ignores the return value, so a
            // subclass's result goes nowhere.
            return false;
        }
    }
}
