using System.Collections;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 多语言字符串：语言表中有该键时取表中文字，否则取默认文字。
        /// </summary>
        public static string GetLanguageStringDefault(string key, Hashtable hsTable, string defaultValue)
        {
            string strInfo;
            if (GetLanguageString(key, hsTable, out strInfo))
            {
                return strInfo;
            }
            return defaultValue;
        }
    }
}
