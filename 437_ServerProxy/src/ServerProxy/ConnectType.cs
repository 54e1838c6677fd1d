namespace ServerProxy
{
    /// <summary>
    /// 设备状态
    /// </summary>
    public enum ConnectType
    {
        /// <summary>
        /// The explicit values fix the numbers used for these states.
        /// </summary>
        ConnectOn=0,
        ConnectOff=1
    }
}
