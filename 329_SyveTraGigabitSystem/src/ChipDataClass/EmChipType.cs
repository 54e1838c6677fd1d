namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片号码 (written for the build: the ICND3069 capability page (329) builds its chip from it; the code is
    /// 374, the one the chip's info and properties give).
    /// </summary>
    public enum EmChipType
    {
        _ICND3069 = 374,
    }
}
