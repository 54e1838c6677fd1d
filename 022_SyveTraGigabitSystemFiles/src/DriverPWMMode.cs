namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 扫描板参数中的驱动PWM模式（ScanBoardProperty.DriverFucntion）
    /// </summary>
    public enum DriverPWMMode : byte
    {
        /// <summary>
        /// 3: the driver function the CS2033 chip info (154) gives, which its scanner config writes
        /// under this name
        /// </summary>
        AGAMA183_4 = 3,
    }
}
