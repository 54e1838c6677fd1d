/*
 * Returns an LED screen control for a display type, either newly built or reused from a per-type
 * cache. GetUcLedScreen chooses the path: with isCreateNew it builds a fresh instance through
 * GetUcLedScreenAux, and otherwise it returns the cached instance for that type, building and
 * storing one on the first request. The cache is one static dictionary shared by every caller.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    internal class UC_LEDScreenFactory
    {
        #region private Field property...
        /// <summary>
        /// The dictionary is constructed only on the first access to Value.
        /// </summary>
        private static Lazy<Dictionary<LEDDisplyType, I_UC_LEDScreen>> s_uC_LEDScreenDic = new Lazy<Dictionary<LEDDisplyType, I_UC_LEDScreen>>();
        #endregion

        #region private Methods...
        private static I_UC_LEDScreen GetUcLedScreenAux(LEDDisplyType ledDisplayType)
        {
            I_UC_LEDScreen uC_LEDScreen = null;
            // Display types other than the three listed fall to default and yield null.
            switch (ledDisplayType)
            {
                case LEDDisplyType.StandardType:
                    uC_LEDScreen = new UC_LEDScreen_Standard(ledDisplayType);
                    break;
                case LEDDisplyType.COMPLEX:
                    uC_LEDScreen = new UC_LEDScreen_Complex(ledDisplayType);
                    break;
                case LEDDisplyType.CommonIrregularType:
                    uC_LEDScreen = new UC_LEDScreen_CommonIrregular(ledDisplayType);
                    break;
                default:
                    break;
            }

            return uC_LEDScreen;
        }
        #endregion

        #region internal Methods...
        internal static I_UC_LEDScreen GetUcLedScreen(LEDDisplyType ledDisplayType, bool isCreateNew = false)
        {
            I_UC_LEDScreen uc_LEDScreen = null;
            if (isCreateNew)
            {
                // This instance is never added to the cache, so it does not replace the shared
                // one.
                uc_LEDScreen = GetUcLedScreenAux(ledDisplayType);
            }
            else
            {
                if (s_uC_LEDScreenDic.Value.ContainsKey(ledDisplayType))
                {
                    uc_LEDScreen = s_uC_LEDScreenDic.Value[ledDisplayType];
                }
                else
                {
                    uc_LEDScreen = GetUcLedScreenAux(ledDisplayType);
                    // A null result is cached too, so later calls for that type return null
                    // without building again.
                    s_uC_LEDScreenDic.Value.Add(ledDisplayType, uc_LEDScreen);
                }

            }
            return uc_LEDScreen;
        }
        #endregion
    }
}
