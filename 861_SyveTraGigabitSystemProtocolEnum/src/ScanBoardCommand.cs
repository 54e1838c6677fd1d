namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 接收卡命令字节（写寄存器请求的保留字节）。
    /// </summary>
    public enum ScanBoardCommand : byte
    {
        // Command 0: the plain register write, the value UC_ChipExtendBase.SendRegDataToHW (625) sends in this slot.
        COMMAND_0 = 0,
    }
}
