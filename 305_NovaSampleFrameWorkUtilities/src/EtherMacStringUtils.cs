using System;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// Mac地址字符串格式转换工具类
    /// </summary>
    public class EtherMacStringUtils
    {
        /// <summary>
        /// 将Mac字节数组格式转换成字符串格式
        /// </summary>
        /// <param name="arr">Mac字节数组</param>
        /// <returns>Mac地址字符串</returns>
        public static string MacString(Byte[] arr)
        {
            // The array needs at least six bytes, and anything after index 5 is ignored. For
            // example, bytes 0x0A,0x1B,… give "0a:1b:…" in lower case.
            return StringUtils.Fmt("{0:x2}:{1:x2}:{2:x2}:{3:x2}:{4:x2}:{5:x2}",
                           arr[0], arr[1], arr[2], arr[3], arr[4], arr[5]);
        }

        /// <summary>
        ///  将Mac字节数组（解析时没有清除大小端转换导大小端转换错误的地址）格式转换成字符串格式
        /// </summary>
        /// <param name="arr">Mac字节数组</param>
        /// <returns>Mac地址字符串</returns>
        public static string MacStringForBigEndian(Byte[] arr)
        {
            // The same format with the byte order reversed: arr[5] is printed first and arr[0]
            // last.
            return StringUtils.Fmt("{0:x2}:{1:x2}:{2:x2}:{3:x2}:{4:x2}:{5:x2}",
                           arr[5], arr[4], arr[3], arr[2], arr[1], arr[0]);
        }
    }
}
