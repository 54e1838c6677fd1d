/*
 * Wraps a coefficient type and turns it into display text. It builds a lookup key from the enum
 * name plus Coef and passes it to Frm_CorrectionConfig.GetLanguageInfo.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class DatabaseCoefType
    {

        private Common.CoefType curcoeftype = Common.CoefType.common;

        public Common.CoefType CurCoefType
        {
            get { return curcoeftype; }
        }
        
        public String CurCoefMes
        {
            get
            {
                String strMsg = "";
                switch (curcoeftype)
                {
                    default:
                        // For example, the common type yields the key commonCoef. Every value
                        // takes this default branch.
                        strMsg = Frm_CorrectionConfig.GetLanguageInfo(curcoeftype+ "Coef");
                        break;
                }
                return strMsg;
            }
        }

        public DatabaseCoefType(Common.CoefType curCoefType)
        {
            this.curcoeftype = curCoefType;
        }

    }
}
