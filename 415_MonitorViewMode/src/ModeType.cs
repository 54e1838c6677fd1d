namespace Monitor.View.Mode
{
    /// <summary>
    /// Kinds of topology nodes.
    /// </summary>
    public enum TopoloTypes
    {
        Box,
        ReceivingCard,
        Module,
        Network
    }
   
    /// <summary>
    /// Only the first value is pinned to 0; inserting a member shifts the values after it.
    /// </summary>
    public enum DataOprate
    {
        ScreenDisplay=0,
        ScreenAlarm,
        SimpleScreenInfo,
    }

    /// <summary>
    /// Values are set explicitly, so keep them unchanged if they are stored as numbers.
    /// </summary>
    public enum MainCardType
    {
        RealMonitor = 0,
        ExceptionSummary = 1,
        MonitorLog = 2,
        BrightHistoryInfo = 3
    }

    /// <summary>
    /// Operation used by OpreationCard.OpreateType.
    /// </summary>
    public enum Opreate
    {
        Add = 0,
        Remove = 1,
        Edit = 2
    }
}
