namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// Values are fixed explicitly, so existing codes must keep their numbers.
    /// </summary>
    public enum DetectPointError
    {
        OK = 0,//正常
        BusyDetecting = 1,//系统忙
        ChipNotSupport = 2,//驱动IC不支持
        NotSupprtDetectPoint = 3,//不支持检点
        NotRamTable=4,//不支持RAM表。
        // Name the monitor spot check (405) uses
        Success = OK,
    }
}
