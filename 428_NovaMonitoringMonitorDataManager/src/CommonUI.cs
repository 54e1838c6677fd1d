using System;
using System.Collections;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 界面公共设置 (written for the build): the language file of the monitor's screens
    /// (Lang\&lt;language&gt;\NovaMonitorManager.xml beside the program; the file name is not given
    /// by the tree) and the lookup of a message text in a form's language table.
    /// </summary>
    public static class CommonUI
    {
        public static string LanguageName { get; private set; } = GetLanguageFile("zh-CN");

        public static void SetLanguage(string langType)
        {
            LanguageName = GetLanguageFile(langType);
        }

        /// <summary>
        /// 语言表中的文本；表中没有时为默认文本
        /// </summary>
        public static string GetCustomMessage(Hashtable languageTable, string key, string defaultText)
        {
            string text;
            return CustomTransform.GetLanguageString(key, languageTable, out text) ? text : defaultText;
        }

        private static string GetLanguageFile(string langType)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", langType, "NovaMonitorManager.xml");
        }
    }
}
