namespace Nova.Equipment.Protocol.TGProtocol
{
    // The sending-card registers of the irregular-screen (异型屏, YXP) hardware display and the dynamic
    // (self-adaptive) coefficient table that the correction UI (275) writes and reads. The tree gives none of
    // these addresses: all are placeholders (0x0043xxxx, apart from every address above).
    public static partial class AddressMapping
    {
        public static readonly uint Sender_HWScreenDisplayYXPInfoAddr = 0x00430000;
        public static readonly uint Sender_HWScreenDisplayYXPEnableAddr = 0x00431000;
        public static readonly uint Sender_HWScreenDisplayYXPDataAddr = 0x00432000;
        public static readonly uint Sender_HWScreenDisplayYXPParamAddr = 0x00433000;
        public static readonly uint DynamicCoefficientAddr = 0x00434000;
    }
}
