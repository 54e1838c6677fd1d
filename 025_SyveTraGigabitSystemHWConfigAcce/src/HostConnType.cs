namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 上位机连接方式：the source address that a request from the computer carries
    /// (written for the build: the tree does not hold this class; only the members its callers use).
    /// The callers pass it as the source address of CommonMarsTransportOperate.CommonSendCommandEx;
    /// the computer's address in the protocol is 254 (TGProtocolParser.ComputerAddr,
    /// SpecialAddr.PCAddr).
    /// </summary>
    public static class HostConnType
    {
        public const byte USB = 0xFE;
    }
}
