namespace Monitor.BLL.Service.Notify
{
    /// <summary>
    /// Kind of a CommonNotifyMessage; no code in the tree names a value.
    /// </summary>
    public enum CommonMessageType
    {
    }
}
