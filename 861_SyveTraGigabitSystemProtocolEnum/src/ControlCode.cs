namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 协议包的控制码（源地址字节）
    /// </summary>
    public enum ControlCode : byte
    {
        /// <summary>
        /// 同步：上位机发出的包，0xFE（every PackageRequestWriteData caller in the tree passes 0xFE as SrcAddr）
        /// </summary>
        SYNC = 0xFE,
    }
}
