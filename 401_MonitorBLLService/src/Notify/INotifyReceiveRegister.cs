namespace Monitor.BLL.Service.Notify
{
    /// <summary>
    /// Registers and unregisters the receivers of notify messages.
    /// </summary>
    public interface INotifyReceiveRegister
    {
    }
}
