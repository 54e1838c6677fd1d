namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 译码方式: the decode code a scan board reports in its module status (the same codes as the
    /// module decode types: 0x01 is 74HC138 decoding, 0x02 direct decoding); 0xFF, like the
    /// other protocol enums' Unknown, marks a decode type not known.
    /// </summary>
    public enum DecodeType
    {
        /// <summary>
        /// 138译码
        /// </summary>
        Decode138 = 0x01,
        /// <summary>
        /// 直通译码
        /// </summary>
        DecodeDirect = 0x02,
        /// <summary>
        /// 未知
        /// </summary>
        Unknow = 0xFF
    }
}
