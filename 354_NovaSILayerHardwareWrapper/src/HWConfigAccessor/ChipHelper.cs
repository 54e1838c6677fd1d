using Nova.DMLayer.Object.ScanBoard;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    /// <summary>
    /// Register-byte layouts of chips that the scan-board property data hands off.
    /// </summary>
    public static class ChipHelper
    {
        /// <summary>
        /// Register bytes of the XM-style one-byte chips (GALVITRA23221, GALVITRA23221TTL): one
        /// byte each of red, green and blue per register group, in group order.
        /// PLACEHOLDER layout: the tree gives no layout for these chips; this takes the XM
        /// 6-byte group layout (R, G, B) with one byte a colour.
        /// </summary>
        public static byte[] GetXmStyle1bRegisterBytes(ReceiverCard scanboard)
        {
            var groups = scanboard.ConstData.ChipRegisterGroups;
            if (groups == null)
            {
                return new byte[0];
            }
            byte[] temp = new byte[groups.Length * 3];
            for (int i = 0; i < groups.Length; i++)
            {
                temp[i * 3] = (byte)(groups[i].Red & 0xff);
                temp[i * 3 + 1] = (byte)(groups[i].Green & 0xff);
                temp[i * 3 + 2] = (byte)(groups[i].Blue & 0xff);
            }
            return temp;
        }
    }
}
