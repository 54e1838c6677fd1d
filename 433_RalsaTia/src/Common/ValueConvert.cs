using System;
using System.Globalization;

namespace RalsaTia.Common
{
    /// <summary>
    /// 文本与芯片属性值类型之间的转换
    /// </summary>
    internal static class ValueConvert
    {
        /// <summary>
        /// 把文本转换为指定值类型的值。布尔可写作 True/False 或数字（非0为真），
        /// 数值可写作十进制或0x开头的十六进制，小数按就近取偶舍入到整数类型。
        /// 无法转换（含 Undefined 类型）时返回false，result 为原文本。
        /// 数值超出目标类型范围时抛出 OverflowException。
        /// </summary>
        public static bool BufferToValue(string buffer, EValueTypes valueType, out object result)
        {
            result = buffer;
            if (buffer == null) return false;
            var text = buffer.Trim();

            if (valueType == EValueTypes.Boolean)
            {
                if (bool.TryParse(text, out var b))
                {
                    result = b;
                    return true;
                }
                if (TryParseDecimal(text, out var bn))
                {
                    result = bn != decimal.Zero;
                    return true;
                }
                return false;
            }

            if (valueType == EValueTypes.Undefined || !TryParseDecimal(text, out var d))
            {
                if (valueType != EValueTypes.Undefined && bool.TryParse(text, out var bv))
                {
                    d = bv ? decimal.One : decimal.Zero;
                }
                else
                {
                    return false;
                }
            }

            switch (valueType)
            {
                case EValueTypes.Int: result = Convert.ToInt32(d); break;
                case EValueTypes.Long: result = Convert.ToInt64(d); break;
                case EValueTypes.Single: result = Convert.ToSingle(d); break;
                case EValueTypes.Double: result = Convert.ToDouble(d); break;
                case EValueTypes.Byte: result = Convert.ToByte(d); break;
                case EValueTypes.Short: result = Convert.ToInt16(d); break;
                case EValueTypes.UInt: result = Convert.ToUInt32(d); break;
                case EValueTypes.UShort: result = Convert.ToUInt16(d); break;
                case EValueTypes.ULong: result = Convert.ToUInt64(d); break;
                default: return false;
            }
            return true;
        }

        internal static bool TryParseDecimal(string text, out decimal value)
        {
            value = decimal.Zero;
            if (string.IsNullOrWhiteSpace(text)) return false;
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                if (ulong.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var hex))
                {
                    value = hex;
                    return true;
                }
                return false;
            }
            return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                || decimal.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }
    }
}
