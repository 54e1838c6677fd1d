namespace SyveTra.GigabitSystem.ProtocolEnum.ProtocolSendCard
{
    /// <summary>
    /// 扫描驱动类型 (written for the build: the tree does not hold it; only the member its caller,
    /// the ICND2168 chip part (222), uses): the chip-type byte the receiving card's parameter table
    /// holds at 0x23 and the chip info reports as DriverFunction; the ICND2168 takes 0x23, the value
    /// its ICND2165 and ICND2169 siblings (311, 347) write there.
    /// </summary>
    public enum ScanDriveType : byte
    {
        ICND2168_Gigabit = 0x23,
    }
}
