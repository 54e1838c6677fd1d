using System.Collections;
using SyveTra.GigabitSystem.Common;

namespace CloudConfigManager
{
    /// <summary>Language helpers of the cloud browsers.</summary>
    public static class Frm_ScanboardConfigNewExt
    {
        /// <summary>The text of the key in the form's language table, or the default text.</summary>
        public static string GetLanguageString(string key, Hashtable langTable, string defaultText)
        {
            string text;
            if (CustomTransform.GetLanguageString(key, langTable, out text) && !string.IsNullOrEmpty(text))
            {
                return text;
            }
            return defaultText;
        }
    }
}
