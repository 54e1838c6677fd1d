namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 控制命令的发送结果
    /// </summary>
    public enum SendCtrlInfoResult
    {
        Unknown,
        Succeed,
        Failed
    }
}
