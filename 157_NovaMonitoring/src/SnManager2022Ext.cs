/*
 * Splits a serial string on '-', treating the first piece as the base and the second as the
 * suffix; each method splits on its own.
 */
using System;

namespace Nova.Monitoring
{
    public static class SnManager2022Ext
    {
        /// <summary>
        /// 获得不含后缀的异步卡号
        /// </summary>
        public static string GetSnWhitoutSuffix(this string source)
        {
            var snSplit = source.Split('-');
            // With no '-', the whole string comes back.
            return snSplit[0];
        }

        /// <summary>
        /// 获得异步卡号的后缀名
        /// </summary>
        public static string GetSnSuffix(this string source)
        {
            var snSplit = source.Split('-');
            // "A-B-C" gives "B"; anything after a second '-' is dropped.
            return snSplit.Length > 1 ? snSplit[1] : "";
        }

        /// <summary>
        /// 判断SN是否带后缀
        /// </summary>
        public static bool SnExistSuffix(this string source)
        {
            var snSplit = source.Split('-');
            // "A-" splits into "A" and "", so this is true even though the suffix is empty.
            return snSplit.Length > 1;
        }
    }
}
