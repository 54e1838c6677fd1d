using System.Collections;
using Nova.Resource.Language;

namespace Nova.Controls.AdvanceTreeView.Tree.NodeControls
{
    /// <summary>
    /// The texts of the cloud configuration browser in the language in use: the form hands on
    /// its language file (section "CloudLanagueConfig") or its own language table; a key that
    /// neither holds gives the caller's default text.
    /// </summary>
    public static class CloudLanagueConfig
    {
        private static Hashtable _langTable;

        public static string LangFile { get; private set; }

        public static void SetLanguage(string langFile)
        {
            LangFile = langFile;
            Hashtable table;
            if (!string.IsNullOrEmpty(langFile) && MultiLanguageUtils.ReadLanguageResource(langFile, "CloudLanagueConfig", out table) && table != null)
            {
                _langTable = table;
            }
        }

        public static void SetHashTable(Hashtable langTable)
        {
            if (langTable != null)
            {
                _langTable = langTable;
            }
        }

        public static string GetCustomMessage(string key, string defaultText)
        {
            Hashtable table = _langTable;
            // The language reader keeps its keys in lower case.
            string found = key == null || table == null ? null : table.ContainsKey(key) ? key : table.ContainsKey(key.ToLower()) ? key.ToLower() : null;
            if (found != null && table[found] != null)
            {
                string text = table[found].ToString();
                if (text.Length > 0)
                {
                    return text;
                }
            }
            return defaultText;
        }
    }
}
