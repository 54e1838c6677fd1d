namespace SyveTra.GigabitSystem.Model.ScanControlModel
{
    /// <summary>
    /// 请求包的功能命令字节（写请求的保留字节2）
    /// </summary>
    public enum FunctionCommandCode : byte
    {
        /// <summary>
        /// 发送数据：0, the value every other write request in the tree passes in that byte
        /// </summary>
        SendData = 0x00,
    }
}
