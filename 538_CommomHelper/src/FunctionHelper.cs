using Common.Params;

namespace Commom.Helper
{
    /// <summary>
    /// Texts about the program's function list (ConstFunctionList) for the chip pages' messages.
    /// </summary>
    public static class FunctionHelper
    {
        /// <summary>
        /// The bit widths of the image link the bound program supports, as the import messages
        /// show them ("当前绑定的程序支持{1}bit"): link 1 (8-bit) "12/13", 2 "20", 3 "22", 4 and 5
        /// (24-bit, MG20) "24"; "" when the program gives no link. PLACEHOLDER: the tree gives no
        /// table; the widths follow the link names of ConstFunctionList.ImageLink and the messages.
        /// </summary>
        public static string GetALLImageLinkBitStr()
        {
            switch (ConstFunctionList.Instance.GetIntImageLink())
            {
                case 1:
                    return "12/13";
                case 2:
                    return "20";
                case 3:
                    return "22";
                case 4:
                case 5:
                    return "24";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Fills ConstFunctionList from the function list the receiver card returns (64 bytes from
        /// 0x2000220). PLACEHOLDER layout, as the tree gives none: one bit a function, LSB first
        /// from byte 0, in the order ConstFunctionList declares them; byte 2 is the image link.
        /// A shorter list leaves the functions it does not hold unsupported.
        /// </summary>
        public static void ConvertToFunctionByByte(byte[] data)
        {
            ConstFunctionList list = ConstFunctionList.Instance;
            System.Func<int, bool> bit = i => data != null && i / 8 < data.Length && (data[i / 8] & (1 << (i % 8))) != 0;
            list.IsMutiFreDecodeParam = bit(0);
            list.IsBPDataGroupExtend = bit(1);
            list.IsSupportScanCbb = bit(2);
            list.IsSupportScanP615 = bit(3);
            list.IsSupportMultiMode = bit(4);
            list.IsMultiModeHighBitGamma = bit(5);
            list.IsSupportMG20 = bit(6);
            list.IsSupportLumUpSC = bit(7);
            list.IsSupportHighBitDepth = bit(8);
            list.FineGrayScale3 = bit(9);
            list.ColorControl2 = bit(10);
            list.Low_effect = bit(11);
            list.LowLatencyEnabled = bit(12);
            list.ImageLink = data != null && data.Length > 2 ? data[2] : 0;
        }
    }
}
