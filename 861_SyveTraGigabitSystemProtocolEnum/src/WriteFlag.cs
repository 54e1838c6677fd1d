namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 写标志（Multiword字节）
    /// </summary>
    public enum WriteFlag : byte
    {
        /// <summary>
        /// 同步写：0（the value every PackageRequestWriteData caller in the tree passes as Multiword）
        /// </summary>
        SYNC_WRITE = 0x00,
    }
}
