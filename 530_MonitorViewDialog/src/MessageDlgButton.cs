namespace Monitor.View.Dialog
{
    /// <summary>
    /// The buttons of a monitoring message box.
    /// </summary>
    public enum MessageDlgButton
    {
        OK,
        OKCancel,
        YesNo
    }
}
