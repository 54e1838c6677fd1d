namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 包的转发（设备类型）字节。
    /// </summary>
    public enum PackageHop : byte
    {
        // Placeholder: the tree gives no code for it. It takes 1 (the client data channel), the value
        // UC_ChipExtendBase.SendRegDataToHW (625) puts in the same slot of the same broadcast write request.
        INFINITY = 1,
    }
}
