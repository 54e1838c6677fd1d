using System;
using System.Globalization;

namespace RalsaTia.Common
{
    internal static class ConvertExtensions
    {
        /// <summary>
        /// 文本转为decimal，支持0x开头的十六进制；无法解析时抛出 FormatException
        /// </summary>
        public static decimal BufferToDecimal(this string buffer)
        {
            if (ValueConvert.TryParseDecimal(buffer, out var value))
                return value;
            throw new FormatException("无法转换为数值：" + buffer);
        }

        /// <summary>
        /// 把值转换为 T 类型（已是 T 时原样返回），用于把芯片属性值交给强类型的调用者
        /// </summary>
        public static object ConvertToSpecifiedTypeValue<T>(this object value)
        {
            if (value is T) return value;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (value == null) return default(T);
            if (type == typeof(object)) return value;
            if (type.IsEnum)
            {
                if (value is string s) return Enum.Parse(type, s);
                return Enum.ToObject(type, Convert.ChangeType(value, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture));
            }
            if (type == typeof(bool) && !(value is string))
            {
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != decimal.Zero;
            }
            if (value is IConvertible)
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>
        /// 把强类型的动作包装成以 object 为参数的动作
        /// </summary>
        public static Action<object> ToNotGenericAction<T>(this Action<T> action)
        {
            if (action == null) return null;
            return obj => action((T)obj);
        }

        /// <summary>
        /// 把整数转为参与位运算的64位无符号值
        /// </summary>
        public static dynamic GetCalcNum<TNum>(this TNum num) where TNum : struct, IComparable<TNum>, IEquatable<TNum>, IComparable
        {
            return Convert.ToUInt64(num);
        }
    }
}
