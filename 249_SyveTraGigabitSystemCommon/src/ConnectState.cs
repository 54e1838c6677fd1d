namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 通讯连接状态
    /// </summary>
    public enum ConnectState
    {
        /// <summary>
        /// The numeric values 0, 1 and 2 are set explicitly.
        /// </summary>
        Connected = 0,//已经成功连接
        DisConnected = 1,//断开连接
        Error = 2,//连接失败
    }
}
