namespace Nova.FuncCard.Files
{
    /// <summary>
    /// 一个串口下多功能卡的连接方式
    /// </summary>
    public enum FuncCardConnectType
    {
        /// <summary>
        /// 多功能卡直接接在串口上
        /// </summary>
        DirectConnectToCommPort = 0,

        /// <summary>
        /// 多功能卡经发送卡网口连接
        /// </summary>
        ConnectToSender = 1,
    }
}
