/*
 * Builds sequential codes. With no previous code, it returns today's yyMMdd followed by serial 1
 * padded to the given width; otherwise it increments the trailing numeric part of the previous
 * code and keeps everything before it unchanged. The shorter overloads fall through to
 * Generate(string, int), with an empty number and a width of 4.
 */
using System;
namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 编码生成器
    /// </summary>
    public class NumberGeneratorUtils
    {
        /// <summary>
        /// 固定前缀
        /// </summary>
        public const string Prefix = "yyMMdd";

        /// <summary>
        /// 生成新编码
        /// </summary>
        /// <returns></returns>
        public static string Generate()
        {
            return Generate("");
        }

        /// <summary>
        /// 自增编码,末尾4位数字
        /// </summary>
        /// <param name="number">上一条单据编号</param>
        /// <returns></returns>
        public static string Generate(string number)
        {
            return Generate(number, 4);
        }


        /// <summary>
        /// 自增编码
        /// </summary>
        /// <param name="number">上一条编号</param>
        /// <param name="length">流水号长度，默认为4位数字</param>
        /// <returns></returns>
        public static string Generate(string number, int length)
        {
            if (string.IsNullOrEmpty(number))
                return DateTime.Now.ToString(Prefix) + "1".PadLeft(length, '0');
            // The last length characters are the serial and everything before them is kept:
            // PO201512310001 splits into PO20151231 and 0001, giving PO201512310002. A number
            // shorter than length makes Substring throw ArgumentOutOfRangeException.
            string pre = number.Substring(0, number.Length - length);
            string flow_str = number.Substring(pre.Length, length);

            long flow;
            if (!long.TryParse(flow_str, out flow))
                throw new Exception("生成单据编号错误，无法解析流水号");
            flow++;
            // PadLeft only adds digits, so 9999 becomes 10000 and the code grows by one character;
            // the date part is never refreshed.
            number = pre + flow.ToString().PadLeft(length, '0');
            return number;
        }

        private static void test()
        {
            Console.WriteLine(Nova.SampleFrameWork.Utilities.NumberGeneratorUtils.Generate("PO201512310001"));
            Console.WriteLine(Nova.SampleFrameWork.Utilities.NumberGeneratorUtils.Generate("201512311002"));
            Console.WriteLine(Nova.SampleFrameWork.Utilities.NumberGeneratorUtils.Generate("SO1512311003"));
            Console.WriteLine(Nova.SampleFrameWork.Utilities.NumberGeneratorUtils.Generate("1512311004"));
        }
    }
}
