namespace LCT.Global.Global
{
    /// <summary>
    /// 低灰参数：the four low-gray values that the receiving card keeps in its software reserved
    /// space (written for the build: the tree does not hold this class; only the members its
    /// callers use). ToArray takes them from a block read back from that space.
    /// PLACEHOLDER layout: the tree gives no offsets; this class reads them from bytes 480-483
    /// (0x1E0, 240's ScannerLowGrayXbitCloseAddr and Scanner_LowPayValueAddr), to which no other code
    /// of the tree gives a meaning, in the order the accessors send them (LowGray close, then LowPay
    /// close, LowGray open, LowPay open). A shorter block leaves the missing values at 0.
    /// </summary>
    public class GammaLowParams
    {
        public const int LowGrayXbitCloseOffset = 0x1E0;
        public const int LowPayXbitCloseOffset = 0x1E1;
        public const int LowGrayXbitOpenOffset = 0x1E2;
        public const int LowPayXbitOpenOffset = 0x1E3;

        /// <summary>关3Xbit：大于0.4FS的ABCD低灰打开</summary>
        public byte LowGrayXbitClose;

        /// <summary>开3Xbit：大于0.4FS的ABCD低灰打开</summary>
        public byte LowGrayXbitOpen;

        /// <summary>关3Xbit：大于0.4FS的ABCD流心打开</summary>
        public byte LowPayXbitClose;

        /// <summary>开3Xbit：大于0.4FS的ABCD流心打开</summary>
        public byte LowPayXbitOpen;

        /// <summary>Takes the four values out of a block read from the reserved space.</summary>
        public void ToArray(byte[] data)
        {
            LowGrayXbitClose = At(data, LowGrayXbitCloseOffset);
            LowPayXbitClose = At(data, LowPayXbitCloseOffset);
            LowGrayXbitOpen = At(data, LowGrayXbitOpenOffset);
            LowPayXbitOpen = At(data, LowPayXbitOpenOffset);
        }

        private static byte At(byte[] data, int index)
        {
            return data != null && index < data.Length ? data[index] : (byte)0;
        }
    }
}
