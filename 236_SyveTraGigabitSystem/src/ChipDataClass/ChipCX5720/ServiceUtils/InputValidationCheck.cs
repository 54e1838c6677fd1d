using System.Text.RegularExpressions;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCX5720.ServiceUtils
{
    /// <summary>
    /// 输入验证检查工具类
    /// </summary>
    internal static class InputValidationCheck
    {
        /// <summary>
        /// 验证整数输入
        /// </summary>
        /// <param name="input">输入值</param>
        /// <param name="result">用于装载验证后的结果</param>
        /// <returns>若转换成功则返回true，否则返回false</returns>
        public static bool ValidateInt(string input, out int result)
        {
            // Parses with the current culture. Surrounding whitespace and a leading sign are
            // accepted, and out-of-range values return false with result 0.
            return int.TryParse(input, out result);
        }

        /// <summary>
        /// 验证浮点数输入
        /// </summary>
        /// <param name="input">输入值</param>
        /// <param name="result">用于装载验证后的结果</param>
        /// <returns>若转换成功则返回true，否则返回false</returns>
        public static bool ValidateFloat(string input, out float result)
        {
            return float.TryParse(input, out result);
        }

        /// <summary>
        /// 验证邮箱
        /// </summary>
        public static bool ValidateEmail(string input)
        {
            const string pattern = @"^[\w-]+(\.[\w-]+)*@([\w-]+\.)+[a-zA-Z]{2,7}$";
            return Regex.IsMatch(input, pattern);
        }
    }
}
