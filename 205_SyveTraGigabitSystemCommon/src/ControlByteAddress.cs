namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 控制字节地址(寄存器高地址)。GrappleSignal is the high address the chip auto-set pages send their
    /// one zero byte to before point distribution (0x0200, as the MBI5754B, CFD455C and DP5125H pages write it).
    /// </summary>
    public enum ControlByteAddress : ushort
    {
        GrappleSignal = 0x0200,
    }
}
