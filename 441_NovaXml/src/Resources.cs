using System.Collections.Generic;

namespace Nova.Xml
{
    /// <summary>
    /// XML文件类的提示文本
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// 异常信息（格式串）
        /// </summary>
        public static class Exceptions
        {
            private static readonly Dictionary<string, string> _texts = new Dictionary<string, string>
            {
                { "FILENOTFORMAT", "The file {0} is not in the expected format." },
            };

            /// <summary>
            /// 取键对应的异常信息；未知的键返回键本身
            /// </summary>
            public static string Get(string key)
            {
                string text;
                return _texts.TryGetValue(key, out text) ? text : key;
            }
        }
    }
}
