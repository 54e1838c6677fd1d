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
            if (data == null)
            {
                return "";
            }
            if (length > data.Length)
            {
                length = data.Length;
            }
            StringBuilder sb = new StringBuilder(length * 3);
            for (int i = 0; i < length; i++)
            {
                if (i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
