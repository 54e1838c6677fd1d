namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 千兆系统中目标设备的类型 (written for the build: the TL3102UD page (323) names the sending card's
    /// code; the synchronous writes of the other chip pages send it as 1).
    /// </summary>
    public enum ProtocolGBit : byte
    {
        Sender = 1,
    }
}
