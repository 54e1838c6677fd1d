namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 智能设置模式字节 (written for the build: the HX8128 scanner config (390) writes it; no value in the tree:
    /// the normal mode 0 and the multi (smart) mode 1, as the ICND chips write it: placeholders).
    /// </summary>
    public enum SmartModeNum : byte
    {
        NormalMode = 0,
        MulMode = 1,
    }
}
