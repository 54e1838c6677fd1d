namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 上位机在协议中的设备类型 (written for the build: the TL3102UD page (323) names the host's code; the
    /// synchronous writes of the other chip pages send it as 254).
    /// </summary>
    public enum ProtocolHC : byte
    {
        HostComputer = 0xFE,
    }
}
