/*
 * Identifies an API by a token string and maps name keys, such as languages, to that API's name.
 * Two tokens are equal when their token strings are equal, whatever names they hold. The
 * constructor inserts one default name, and further names are added through NameMap.
 */
using System;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 表示一个API的token
    /// </summary>
    public class NovaToken : IEquatable<NovaToken>
    {
        private string token;
        public string Token { get => token; }


        /// <summary>
        /// 该Token地址所指系统函数的全称字典
        /// </summary>
        private Dictionary<string, string> nameMap = null;


        public NovaToken(string token, string defaultNameKey, string defaultName)
        {
            this.token = token;
            // A null defaultNameKey makes Dictionary.Add throw, so a token cannot be built without
            // a key.
            this.NameMap.Add(defaultNameKey, defaultName);
        }


        /// <summary>
        /// 快捷查看函数多种语言的名称
        /// </summary>
        public string this[string nameKey]
        {
            get
            {
                string sysName;
                // An unknown key gives null instead of an exception. A null key throws here, while
                // HaveName checks for null first and returns false.
                this.NameMap.TryGetValue(nameKey, out sysName);
                return sysName;
            }
        }


        /// <summary>
        /// 判断是否存在指定语言下的指向该Token的函数
        /// </summary>
        public bool HaveName(string nameKey) => nameKey != null && this.NameMap.ContainsKey(nameKey);


        public Dictionary<string, string> NameMap
        {
            get
            {
                // Creates the map on first access, so every read through this property sees a
                // non-null dictionary.
                if (nameMap == null) nameMap = new Dictionary<string, string>();
                return nameMap;
            }
        }


        public bool Equals(NovaToken other)
        {
            // This is an ordinal, case-sensitive string comparison. A null other throws.
            return this.Token.Equals(other.Token);
        }
    }
}
