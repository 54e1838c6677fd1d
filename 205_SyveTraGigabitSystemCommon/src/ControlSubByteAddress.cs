namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 控制子字节地址(寄存器低地址)。PDCSendCommand is the low address of that point-distribution command
    /// (0x0104, as the MBI5754B, CFD455C and DP5125H pages write it).
    /// </summary>
    public enum ControlSubByteAddress : ushort
    {
        PDCSendCommand = 0x0104,
    }
}
