namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 智能设置模式字节 (written for the build: the ICND1065S scanner config (368) writes it; as its
    /// sibling ICND1065L (162), the smart (decode) mode is 1 and the standard mode 0).
    /// </summary>
    public enum SmartMode : byte
    {
        StandardMode = 0,
        DecodeMode = 1,
    }
}
