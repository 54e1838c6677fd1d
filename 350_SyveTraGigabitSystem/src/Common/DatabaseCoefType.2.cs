/*
 * Pairs a coefficient type with a language table and returns that type's localized message, looked
 * up under the enum name followed by "Coef".
 */
using System.Collections;

namespace SyveTra.GigabitSystem.Common
{
    public class DatabaseCoefType
    {
        CoefType curcoeftype; 
        public CoefType CurCoefType
        {
            get { return curcoeftype; }
        }

        public string CurCoefMes
        {
            get
            {
                string languageStr = "";
                // The key is the enum name with the suffix appended, and whatever string the
                // lookup produces is returned unchanged.
                CustomTransform.GetLanguageString(curcoeftype.ToString() + "Coef", _hsLangTable, out languageStr);
                return languageStr;
            }
        }
        Hashtable _hsLangTable = null;
        public DatabaseCoefType(CoefType curCoefType, Hashtable hsTable)
        {
            curcoeftype = curCoefType;
            _hsLangTable = hsTable;
        }
    }
}
