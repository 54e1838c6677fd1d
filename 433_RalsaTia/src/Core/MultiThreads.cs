namespace RalsaTia.Core
{
    /// <summary>
    /// 多线程支持的状态
    /// </summary>
    internal static class MultiThreads
    {
        public static bool Enabled { get; set; }

        public static int MainThreadId { get; private set; } = -1;

        public static void SetMainThreadId(int id)
        {
            MainThreadId = id;
        }
    }
}
