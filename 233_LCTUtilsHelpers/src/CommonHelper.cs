namespace LCT.Utils.Helpers
{
    /// <summary>
    /// 位操作帮助方法 (written for the build: the tree does not hold this class; only the members
    /// 061's voltage detection uses). Bit 0 is the least significant bit.
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// 判断某一位是否为1，例如 0x90 的第4位、第7位为 true；位序号超过7为 false
        /// </summary>
        public static bool IsSupport(byte value, int bitIndex)
        {
            if (bitIndex < 0 || bitIndex > 7)
            {
                return false;
            }
            return ((value >> bitIndex) & 0x01) == 0x01;
        }

        /// <summary>
        /// 置位或清位，其余位不变，例如 SetBit(0x01, 4, true) 为 0x11
        /// </summary>
        public static byte SetBit(byte value, int bitIndex, bool isSet)
        {
            return isSet ? (byte)(value | (1 << bitIndex)) : (byte)(value & ~(1 << bitIndex));
        }
    }
}
