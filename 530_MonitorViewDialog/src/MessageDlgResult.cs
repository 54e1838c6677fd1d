namespace Monitor.View.Dialog
{
    /// <summary>
    /// The button the user chose in a monitoring message box.
    /// </summary>
    public enum MessageDlgResult
    {
        None,
        OK,
        Cancel,
        Yes,
        No
    }
}
