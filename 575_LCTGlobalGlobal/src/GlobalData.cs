namespace LCT.Global.Global
{
    /// <summary>
    /// 运行时数据：PingDr 登录后服务器发回的令牌（登录失败时为空）。
    /// </summary>
    public static class GlobalData
    {
        public static string PingDrToken { get; set; } = string.Empty;
    }
}
