using System.Diagnostics;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 数组与文件中文本的互相转换：各项以'-'连接，如{1,2,3}写作"1-2-3"
    /// </summary>
    public static class SerialDataConver
    {
        private const char SEPARATOR = '-';

        /// <summary>
        /// 字节数组转为以'-'连接的文本；null或空数组为""
        /// </summary>
        public static string ByteConverToString(byte[] byt)
        {
            if (byt == null || byt.Length == 0)
            {
                return "";
            }

            string str = byt[0].ToString();
            for (int i = 1; i < byt.Length; i++)
            {
                str += (SEPARATOR + byt[i].ToString());
            }
            return str;
        }

        /// <summary>
        /// ByteConverToString的逆转换；不能转换的项为0
        /// </summary>
        public static byte[] StringConverByte(string strByte)
        {
            string[] strArray = strByte.Split(SEPARATOR);
            byte[] byteArray = new byte[strArray.Length];
            for (int i = 0; i < strArray.Length; i++)
            {
                if (!byte.TryParse(strArray[i], out byteArray[i]))
                {
                    byteArray[i] = 0;
                    Trace.WriteLine("StringConverByte转换失败！");
                }
            }
            return byteArray;
        }

        /// <summary>
        /// 以'-'连接的文本转为整数数组；不能转换的项为0
        /// </summary>
        public static int[] StringConverInt(string strInt)
        {
            string[] strArray = strInt.Split(SEPARATOR);
            int[] intArray = new int[strArray.Length];
            for (int i = 0; i < strArray.Length; i++)
            {
                if (!int.TryParse(strArray[i], out intArray[i]))
                {
                    intArray[i] = 0;
                    Trace.WriteLine("StringConverInt转换失败！");
                }
            }
            return intArray;
        }
    }
}
