namespace Nova.Control
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public static class StasticFunction
    {
        /// <summary>
        /// 屏格子名：port and screen index joined by a dash, e.g. "COM3-1", the same key the screen
        /// list uses.
        /// </summary>
        public static string GetScreenGridName(string commPort, byte screenIndex)
        {
            return commPort + "-" + screenIndex;
        }
    }
}
