/*
 * Holds the language state for the cabinet dehumidification screens in static properties that are
 * shared across the whole process: a language file name and a Hashtable of messages.
 * GetCustomMessage looks up a key through CustomTransform.GetLanguageString, in either the stored
 * table or a table the caller passes in. When the lookup reports failure, it returns the caller's
 * default text instead. The one-table overload reads the HashTable property, which only
 * SetHashTable assigns, so that call has to come first.
 */
using System.Collections;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.UI.src.service
{
    /// <summary>
    /// 用于箱体除湿语言包的管理
    /// </summary>
    public static class DehumidLanguageConfig
    {
        /// <summary>
        /// Only SetLanguage writes this value, and nothing in this class reads it.
        /// </summary>
        public static string DehumidLangPath { get; set; }

        /// <summary>
        /// 语言包的哈希表
        /// </summary>
        public static Hashtable HashTable { get; private set; }

        /// <summary>
        /// 设置语言包
        /// </summary>
        /// <param name="langFileName">语言包名</param>
        public static void SetLanguage(string langFileName)
        {
            DehumidLangPath = langFileName;
        }

        /// <summary>
        /// 设置哈希表
        /// </summary>
        /// <param name="hashTable">哈希表</param>
        public static void SetHashTable(Hashtable hashTable)
        {
            HashTable = hashTable;
        }

        /// <summary>
        /// 从哈希表中取出对应键值的信息
        /// </summary>
        /// <param name="messageKey">键</param>
        /// <param name="messageDefault">默认信息</param>
        /// <returns>对应的信息，取不到时返回默认信息</returns>
        public static string GetCustomMessage(string messageKey, string messageDefault)
        {
            string promptInfo = "";
            // Whenever the lookup returns false, its out value is replaced by messageDefault, so a
            // failed lookup always yields the caller's default text.
            if (!CustomTransform.GetLanguageString(messageKey, HashTable, out promptInfo))
            {
                promptInfo = messageDefault;
            }
            return promptInfo;
        }

        /// <summary>
        /// 从哈希表中取出对应键值的信息
        /// </summary>
        /// <param name="langHashTable">语言包哈希表</param>
        /// <param name="messageKey">键</param>
        /// <param name="messageDefault">默认信息</param>
        /// <returns>对应的信息，取不到时返回默认信息</returns>
        public static string GetCustomMessage(Hashtable langHashTable, string messageKey, string messageDefault)
        {
            string promptInfo = "";
            // This is the same lookup as the overload above, but it uses the table given by the
            // caller instead of the shared HashTable property.
            if (!CustomTransform.GetLanguageString(messageKey, langHashTable, out promptInfo))
            {
                promptInfo = messageDefault;
            }
            return promptInfo;
        }
    }
}
