namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 智能调光中，工作模式中调光模式类型
    /// </summary>
    public enum SmartBrightAdjustType
    { 
        FixBright = 0,
        AutoBright = 1,
        /// <summary>
        /// The jump to 5 leaves 2 to 4 without names; do not assume the values are contiguous.
        /// </summary>
        OpticalFailureBright = 5,
        // Names the smart-brightness adjuster (025) uses: scheduled, automatic, and the abnormal (sensor failure) adjustment
        ScheduleAdjust = FixBright,
        AutoAdjust = AutoBright,
        AbnormalAdjust = OpticalFailureBright,
        Unknow = 0x3654

       
    }
}
