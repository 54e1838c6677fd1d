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
        Network,
        /// <summary>
        /// Second name of Box (416's topology tool tips).
        /// </summary>
        BoxModel = Box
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
        BrightHistoryInfo = 3,
        /// <summary>
        /// Key under which 414's MenuOperation stores the menu configuration (no number in the tree).
        /// </summary>
        StatusCard = 0x4D00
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
