namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 数据字节控制 (ChipCFD8385RGBVExtendProperty.DataByteSys, bit 13 of the sixth register):
    /// 1 is the capability page's checked state, twelve data lines written at once.
    /// </summary>
    public enum DataByteSysType
    {
        三行压缩 = 1,
    }
}
