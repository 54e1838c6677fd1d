namespace SyveTra.GigabitSystem.Correction
{
    /// <summary>
    /// 一个发送卡网口的地址 (written for the build: the tree does not hold this class; only the
    /// members its callers use): the communication port, the sending card and its output port.
    /// </summary>
    public class OneScreenPortAddrInfo
    {
        public string ComPort;
        public byte SenderIndex;
        public byte PortIndex;
    }
}
