using System.Collections;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Language look-ups of the reload (PingBoss) paths of the multi-screen page.
    /// </summary>
    internal static class PingBossHelperExt
    {
        /// <summary>The text of the key in the language table, or the default when it has none.</summary>
        internal static string GetLanguageString(string key, Hashtable hsLangTable, string defaultValue)
        {
            return CustomTransform.GetLanguageStringDefault(key, hsLangTable, defaultValue);
        }
    }
}
