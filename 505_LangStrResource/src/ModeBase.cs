using System.Windows;

namespace LangStrResource
{
    /// <summary>
    /// Language strings of the WPF programs. The language files (Resource\Language\Lang\xx\
    /// LangXmlStr.xaml) are merged into the application resources, so a key is looked up there;
    /// where the key is missing, or no WPF application runs, the caller's default text is shown.
    /// </summary>
    public static class ModeBase
    {
        /// <summary>
        /// The text the current language holds under key, else defaultStr (the Chinese text).
        /// </summary>
        public static string GetLangStrEx(this string defaultStr, string key)
        {
            return GetResource(key, defaultStr);
        }

        /// <summary>
        /// The string the application resources hold under key, or defaultValue when there is
        /// none.
        /// </summary>
        public static string GetResource(string key, string defaultValue = "")
        {
            if (string.IsNullOrEmpty(key))
                return defaultValue;
            object value = Application.Current == null ? null : Application.Current.TryFindResource(key);
            return value == null ? defaultValue : value.ToString();
        }
    }
}
