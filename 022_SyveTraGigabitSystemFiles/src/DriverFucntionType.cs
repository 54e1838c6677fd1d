namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 扫描板参数中的驱动功能(ScanBoardProperty.DriverFucntion)
    /// </summary>
    public enum DriverFucntionType
    {
        /// <summary>
        /// 驱动芯片驱动：0，与FM6047芯片信息给出的DriverFunction相同
        /// </summary>
        DrivingChipDriving = 0,
    }
}
