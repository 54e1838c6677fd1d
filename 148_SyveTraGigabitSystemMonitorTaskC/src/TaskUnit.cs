using System;
namespace SyveTra.GigabitSystem.Monitor.TaskCenter
{
    /// <summary>
    /// 引用类型：时间轴任务单元
    /// <param name="Id">唯一标识符</param>
    /// <param name="IsRun">开始继续过挂起</param>
    /// <param name="ExecuteTime">执行的时间</param>
    /// <param name="Func">执行的方式</param>
    /// </summary>
    public class TaskUnit
    {
        /// <summary>
        /// Matched against other tasks in the same module by exact string compare; AddTask refuses
        /// a second unit with the same Id in one module.
        /// </summary>
        public string Id { get; set; }
        public bool IsRun { get; set; }
        public DateTime ExecuteTime { get; set; }
        public TaskHandle Func = null;
        public ExtendTaskInfo ExtendTask { get; set; }
    }
}
