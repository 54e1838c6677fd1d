namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 命令帧通信结果 (carried by the font library and frame-posting results)
    /// </summary>
    public class CompletedLoadProgramResult
    {
    }
}
