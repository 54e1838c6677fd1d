namespace Nova.Message.Data
{
    /// <summary>
    /// Device type byte of a request package: the controller (sending card with its receiving
    /// cards) is type 1.
    /// </summary>
    public enum DeviceType : byte
    {
        NovaCtrl = 1
    }
}
