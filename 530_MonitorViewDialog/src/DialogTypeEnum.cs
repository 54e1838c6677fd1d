namespace Monitor.View.Dialog
{
    /// <summary>
    /// The kind of a monitoring message box: its icon.
    /// </summary>
    public enum DialogTypeEnum
    {
        Normal,
        Success,
        Warning,
        Error
    }
}
