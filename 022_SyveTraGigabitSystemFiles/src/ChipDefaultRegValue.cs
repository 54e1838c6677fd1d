using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 芯片默认寄存器值: the scan-board defaults a chip's auto-set fills in, as the numbers the
    /// callers cast to their enums.
    /// PLACEHOLDER: the tree gives no CFD8385 values. Rotation (none), operating mode (normal) and
    /// driver speed (normal) follow the CFD family's CFD325A auto-set; the brightness priority
    /// (none), gray mode (normal light), gray realisation (traditional) and current rising time
    /// (first step) are the enums' plain values.
    /// </summary>
    public static class ChipDefaultRegValue
    {
        public const int _CFD8385_BRIGHT_PRIORITY_MODE = (int)PriorityMode.None;
        public const int _CFD8385_GRAYMODE = (int)GrayModeType.Normallight;
        public const int _CFD8385_GRAYREALIZE = (int)GrayRealizeType.Traditional;
        public const int _CFD8385_CABINET_ROTATE_ANGLE = (int)RotateAngle.R_360;
        public const int _CFD8385_OPERATING_MODE = (int)ChipOperatingMode.Normal;
        public const int _CFD8385_CURRENT_RISING_TIME = (int)ChipCfgCurrentRisingTime.CurrentRising1;
        public const int _CFD8385_DRIVER_SPEED_TYPE = (int)DriverCurrentSpeedType.Normal;
    }
}
