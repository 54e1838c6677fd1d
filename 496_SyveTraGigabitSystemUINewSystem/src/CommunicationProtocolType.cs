namespace SyveTra.GigabitSystem.UI.NewSystem
{
    /// <summary>
    /// 通讯协议中的芯片号码（整数），按芯片名取用：new ChipType(CommunicationProtocolType.CHIPMBI5864)。
    /// The MBI5864 capability page (113) names its chip so; the code is Chip_MBI5864's.
    /// </summary>
    public static class CommunicationProtocolType
    {
        public const int CHIPMBI5864 = 268;
    }
}
