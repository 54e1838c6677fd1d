namespace SyveTra.Message.Server.ControllerProcessor
{
    /// <summary>
    /// 特殊包类型：the ID a client gives when it starts a special operation. No file gives the
    /// codes; 0 means none, and the server treats every other ID alike.
    /// </summary>
    public enum SpecialRequestType : byte
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 控制卡复位
        /// </summary>
        KAReset = 1
    }
}
