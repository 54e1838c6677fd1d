namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 驱动功能字（扫描板属性 DriverFucntion，参数表第35字节）by name.
    /// </summary>
    public enum DriverFunctionNumber : byte
    {
        /// <summary>
        /// 全部信号发送: bits 0-3 of the driver function byte all set (0x0F), the value the
        /// point-light chips (UCS512_V2, GS8208, MY9758) write there.
        /// </summary>
        AllSendSignal = 0x0F,
    }
}
