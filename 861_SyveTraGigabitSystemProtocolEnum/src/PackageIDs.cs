namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 包标识：写寄存器请求的第一个地址字节。
    /// </summary>
    public enum PackageIDs : byte
    {
        // Placeholder: the tree gives no code for it. It takes 254, the value UC_ChipExtendBase.SendRegDataToHW (625)
        // puts in the same slot of the same broadcast write request.
        WRITE_COMMAND = 254,
    }
}
