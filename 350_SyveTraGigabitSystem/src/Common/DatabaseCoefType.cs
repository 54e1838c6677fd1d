/*
 * Pairs a coefficient type with a language table and resolves the type's display text each time
 * CurCoefMes is read, so the text always comes from whatever table was passed to the constructor.
 */
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.Collections;

using SyveTra.GigabitSystem.DataClass;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class DatabaseCoefType
    {
        private CoefType curcoeftype;
        private Hashtable _hsLangTable;
        public CoefType CurCoefType
        {
            get { return curcoeftype; }
        }
        public string CurCoefMes
        {
            get
            {
                string strval = "";
                // The lookup key is the enum member's name with "Coef" appended, and the table is
                // searched again on every read rather than cached.
                CustomTransform.GetLanguageString(curcoeftype.ToString() + "Coef", _hsLangTable, out strval);
                return strval;
            }
        }
        public DatabaseCoefType(CoefType curCoefType, Hashtable hsTable)
        {
            curcoeftype = curCoefType;
            _hsLangTable = hsTable;

        }
    }
}
