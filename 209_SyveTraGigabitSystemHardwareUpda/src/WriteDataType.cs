namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 写数据类型：the write-type byte of the update's write requests. The older steps
    /// (HandshakeStep.2.cs, FileDataSendStep.2.cs) send 0 in that place; no other value is used.
    /// </summary>
    public enum WriteDataType : byte
    {
        /// <summary>
        /// 写数据
        /// </summary>
        Write_Data = 0x00,
    }
}
