using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Nova.SampleFrameWork.Utilities
{
    public static class StringUtils
    {
        private static readonly Regex PrintfSpec = new Regex(@"%(?<flags>[-0]*)(?<width>\d*)(?<type>[dusxXc%])");

        /// <summary>
        /// Formats args into format. A format with printf-style conversions (%d %u %s %c %x %X,
        /// with an optional 0 or - flag and a width, and %% for a percent sign) takes the args in
        /// order; any other format goes to string.Format, e.g. "{0:x2}".
        /// </summary>
        public static string Fmt(string format, params object[] args)
        {
            if (!PrintfSpec.IsMatch(format))
            {
                return string.Format(format, args);
            }
            int argIndex = 0;
            return PrintfSpec.Replace(format, m =>
            {
                string type = m.Groups["type"].Value;
                if (type == "%")
                    return "%";
                object arg = argIndex < args.Length ? args[argIndex] : null;
                argIndex++;
                string flags = m.Groups["flags"].Value;
                int width = m.Groups["width"].Value.Length > 0 ? int.Parse(m.Groups["width"].Value) : 0;
                string text;
                switch (type)
                {
                    case "x":
                    case "X":
                        text = string.Format(CultureInfo.InvariantCulture, "{0:" + type + "}", arg);
                        break;
                    case "c":
                        text = arg is char ? arg.ToString() : ((char)System.Convert.ToInt32(arg)).ToString();
                        break;
                    default:
                        text = System.Convert.ToString(arg, CultureInfo.InvariantCulture);
                        break;
                }
                if (text.Length >= width)
                    return text;
                if (flags.Contains("-"))
                    return text.PadRight(width);
                return text.PadLeft(width, flags.Contains("0") && type != "s" ? '0' : ' ');
            });
        }

        /// <summary>
        /// The 4 bytes of value, low byte first, as hex text: 0x12345678 gives "78563412".
        /// </summary>
        public static string To4BytesStr(int value)
        {
            return ToHex(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// The low 2 bytes of value, low byte first, as hex text: 0x1234 gives "3412".
        /// </summary>
        public static string To2BytesStr(int value)
        {
            return ToHex(BitConverter.GetBytes((ushort)value));
        }

        private static string ToHex(byte[] bytes)
        {
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            var sb = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
