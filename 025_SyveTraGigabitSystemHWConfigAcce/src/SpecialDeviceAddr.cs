namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 特殊设备地址 (written for the build: the tree does not hold this enum; only the names its
    /// callers use): the device type of a request that a sending card handles itself, the first
    /// level device (0, as DeviceTypes numbers it).
    /// </summary>
    public enum SpecialDeviceAddr : byte
    {
        sender = 0,
        sendSendData = sender,
    }
}
