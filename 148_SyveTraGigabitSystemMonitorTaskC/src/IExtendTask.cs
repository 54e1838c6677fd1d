namespace SyveTra.GigabitSystem.Monitor.TaskCenter
{
	/// <summary>
	/// 扩展接口类
	/// </summary>
    public interface IExtendTask
    {
		/// <summary>
		/// 执行任务类
		/// </summary>
        /// <param name="param">任务参数类，继承TaskParamBase基类</param>
        /// <param name="taskRes">任务结果，返回的处理函数句柄</param>
		/// <returns>true：执行完毕；false：执行失败</returns>
        bool RunTask(TaskParamBase param, TaskHandle taskRes);
    }
}
