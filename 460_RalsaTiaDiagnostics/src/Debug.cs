namespace RalsaTia.Diagnostics
{
    /// <summary>
    /// 芯片域的调试输出，写入 System.Diagnostics.Trace 的监听器
    /// </summary>
    public static class Debug
    {
        public static void Log(string message)
        {
            System.Diagnostics.Trace.WriteLine(message, "RalsaTia");
        }
    }
}
