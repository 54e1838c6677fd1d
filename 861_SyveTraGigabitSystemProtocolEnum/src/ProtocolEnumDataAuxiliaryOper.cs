namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 数据辅助操作（写请求的保留字节2）
    /// </summary>
    public enum ProtocolEnumDataAuxiliaryOper : byte
    {
        /// <summary>
        /// 普通写：0, the value every other write request in the tree passes in that byte
        /// </summary>
        Normal = 0x00,
    }
}
