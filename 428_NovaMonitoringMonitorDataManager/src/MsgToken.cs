namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 监控界面消息令牌 (written for the build): the tokens of the messages the monitor's screens
    /// exchange through the MvvmLight messenger.
    /// </summary>
    public static class MsgToken
    {
        public const string MSG_CareOneConfig_OpenDATA = "MSG_CareOneConfig_OpenDATA";
    }
}
