/*
 * Holds four 16-bit raw values for R, G, B and VR, with conversions to an array and hex strings,
 * and value equality.
 */
using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 16进制 RGB原始数据 结构，默认为0xffff 
    /// </summary>
    public struct HexRGBVItem : IEquatable<HexRGBVItem>, ICloneable
    {
        /// <summary>
        /// Public mutable fields. A default(HexRGBVItem) is all zero; the all-0xffff value comes
        /// only from Default.
        /// </summary>
        public ushort r;
        public ushort g;
        public ushort b;
        public ushort vr;
        /// <summary>
        /// 使用RGB单值初始化 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <param name="vr"></param>
        public HexRGBVItem(ushort r, ushort g, ushort b,ushort vr)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.vr = vr;
        }

        public ushort[] ToNumberArray()
        {
            return new[] { r, g, b,vr };
        }

        /// <summary>
        /// Each value is written as 0x plus four uppercase hex digits. For example, 171 becomes
        /// "0x00AB" and 0xffff becomes "0xFFFF".
        /// </summary>
        public string[] ToHexStringArray()
        {
            return new[]
            {
                string.Format("0x{0:X4}",r), 
                string.Format("0x{0:X4}", g), 
                string.Format("0x{0:X4}", b),
                string.Format("0x{0:X4}", vr),
            };
        }
        public override string ToString() => string.Format("[R:0x{0:X4} G:0x{1:X4} B:0x{2:X4} VR:0x{3:X4}]", r, g, b, vr);

        public bool Equals(HexRGBVItem other) => (r == other.r) && (g == other.g) && (b == other.b) && (vr == other.vr);
    
        /// <summary>
        /// Default and Zero build a new value on each access.
        /// </summary>
        public static HexRGBVItem Default => new HexRGBVItem(0xffff, 0xffff, 0xffff, 0xffff);

        public static HexRGBVItem Zero => new HexRGBVItem(0, 0, 0, 0);

        /// <summary>
        /// Returns a boxed copy holding the same four values.
        /// </summary>
        public object Clone()
        {
            return new HexRGBVItem(r, g, b, vr);
        }
    }
}
