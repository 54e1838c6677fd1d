namespace SyveTra.GigabitSystem.Monitor.TaskCenter
{
    /// <summary>
    /// 任务参数基类
    /// </summary>
    public class TaskParamBase
    {

    }
}
