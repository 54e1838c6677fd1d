using System.Text;

namespace Nova
{
    /// <summary>
    /// 数据转换
    /// </summary>
    public static class Converts
    {
        /// <summary>
        /// 把字节数组转为十六进制字符串，每个字节两位大写，字节之间以空格分开，如 "AA 55 01"
        /// </summary>
        public static string ByteArrayToHexString(byte[] data)
        {
            if (data == null)
            {
                return "";
            }
            return ByteArrayToHexString(data, data.Length);
        }

        /// <summary>
        /// 把字节数组的前 length 个字节转为十六进制字符串
        /// </summary>
        public static string ByteArrayToHexString(byte[] data, int length)
        {
            return ByteArrayToHexString(data, 0, length);
        }

        /// <summary>
        /// 把字节数组从 offset 起的 length 个字节转为十六进制字符串
        /// </summary>
        public static string ByteArrayToHexString(byte[] data, int offset, int length)
        {
            if (data == null)
            {
                return "";
            }
            if (offset < 0)
            {
                offset = 0;
            }
            if (offset + length > data.Length)
            {
                length = data.Length - offset;
            }
            StringBuilder sb = new StringBuilder(length > 0 ? length * 3 : 0);
            for (int i = 0; i < length; i++)
            {
                if (i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(data[offset + i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
