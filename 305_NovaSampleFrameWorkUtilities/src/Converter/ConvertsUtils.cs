using System;
using System.Globalization;
using System.Text;

namespace Nova.SampleFrameWork.Utilities.Converter
{
    /// <summary>
    /// Conversions between bytes, hex text and numbers as the protocol packages use them. Numbers
    /// are little-endian: the low byte comes first.
    /// </summary>
    public static class ConvertsUtils
    {
        /// <summary>
        /// Hex text to bytes, two digits a byte; spaces, '-' and ':' between bytes are skipped,
        /// e.g. "0A 1B" and "0a1b" both give 0x0A,0x1B. Null or empty text gives no bytes; a
        /// lone last digit is read as one byte.
        /// </summary>
        public static byte[] HexStringToByteArray(this string hexString)
        {
            if (string.IsNullOrEmpty(hexString))
            {
                return new byte[0];
            }
            var digits = new StringBuilder(hexString.Length);
            foreach (char c in hexString)
            {
                if (c != ' ' && c != '-' && c != ':')
                {
                    digits.Append(c);
                }
            }
            string text = digits.ToString();
            var result = new byte[(text.Length + 1) / 2];
            for (int i = 0; i < result.Length; i++)
            {
                int length = Math.Min(2, text.Length - i * 2);
                result[i] = byte.Parse(text.Substring(i * 2, length), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Bytes as upper-case hex, each followed by a space for display: 0x0A,0x1B gives "0A 1B".
        /// </summary>
        public static string ByteArrayToHexString(byte[] data)
        {
            if (data == null)
            {
                return "";
            }
            var sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2").PadRight(3, ' '));
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Bytes as upper-case hex with nothing between them: 0x0A,0x1B gives "0A1B".
        /// </summary>
        public static string ByteArrayToHexStringWithoutPadRight(this byte[] data)
        {
            if (data == null)
            {
                return "";
            }
            var sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// "aa:bb:cc:dd:ee:ff" (or with '-') to its 6 bytes.
        /// </summary>
        public static byte[] ToMACBytes(string mac)
        {
            string[] parts = mac.Split(':', '-');
            if (parts.Length != 6)
            {
                throw new FormatException("Not a MAC address: " + mac);
            }
            var result = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                result[i] = byte.Parse(parts[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return result;
        }

        public static ushort UShortFromBytes(byte[] data)
        {
            return (ushort)(data[0] | (data[1] << 8));
        }

        public static uint Uint32FromBytes(byte[] data)
        {
            return (uint)(data[0] | (data[1] << 8) | (data[2] << 16) | (data[3] << 24));
        }

        public static int IntFromBytes(byte[] data)
        {
            return (int)Uint32FromBytes(data);
        }

        public static byte[] IntToBytes(int value)
        {
            return new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24) };
        }
    }
}
