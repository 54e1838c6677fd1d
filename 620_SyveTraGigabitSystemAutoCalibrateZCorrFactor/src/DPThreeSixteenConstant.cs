namespace SyveTra.GigabitSystem.AutoCalibrateZCorrFactor
{
    /// <summary>
    /// DP3216系列芯片常量。
    /// </summary>
    public static class DPThreeSixteenConstant
    {
        /// <summary>
        /// 新灯板芯片的驱动功能字 (the scan board's DriverFucntion, parameter-table byte 35): 0x23,
        /// the value the DP3264 chip's info and register table give.
        /// </summary>
        public const byte LightNewChipDriveFunction = 0x23;
    }
}
