namespace SmartBright
{
    /// <summary>
    /// 调亮度方式 (written for the build; the tree gives no numbers: 0x3620 on).
    /// </summary>
    public enum SendBrightMode
    {
        SendBrightByPort = 0x3620
    }
}
