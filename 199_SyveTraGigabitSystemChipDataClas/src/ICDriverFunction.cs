namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片驱动器件的功能标志(ChipInfoBase.DriverFunction)
    /// </summary>
    public enum ICDriverFunction : byte
    {
        /// <summary>
        /// PWM芯片: 0x07, as the other copy of ChipICN2260Info (and ChipICND2270Info) returns it
        /// </summary>
        PWM = 0x07,
    }
}
