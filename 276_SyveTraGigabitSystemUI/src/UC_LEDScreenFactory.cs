/*
 * Builds the screen control for an LED display type, either as a fresh instance or from a per-type
 * cache. GetUcLedScreen checks a lazily created dictionary and falls back to GetUcLedScreenAux,
 * which maps each of the two handled types to its control class.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    internal class UC_LEDScreenFactory
    {
        /// <summary>
        /// The dictionary is created on the first access to Value and holds one shared control per
        /// display type.
        /// </summary>
        private static Lazy<Dictionary<LEDDisplyType, I_UC_LEDScreen>> s_uC_LEDScreenDic = new Lazy<Dictionary<LEDDisplyType, I_UC_LEDScreen>>();

        private static I_UC_LEDScreen GetUcLedScreenAux(LEDDisplyType ledDisplayType)
        {
            I_UC_LEDScreen retUc = null;
            // Any other display type yields null.
            switch (ledDisplayType)
            {
                case LEDDisplyType.IsUniformDisplay:
                    retUc = new UC_LEDScreen_Standard(ledDisplayType);
                    break;
                case LEDDisplyType.IsIrregularContains:
                    retUc = new UC_LEDScreen_Complex(ledDisplayType);
                    break;
                default:
                    break;
            }

            return retUc;
        }

        internal static I_UC_LEDScreen GetUcLedScreen(LEDDisplyType ledDisplayType, bool isCreateNew = false)
        {
            I_UC_LEDScreen retUc = null;

            // Fresh instances skip the cache and are not stored, so the cached control stays
            // unchanged.
            if (isCreateNew)
            {
                retUc = GetUcLedScreenAux(ledDisplayType);
            }
            else
            {
                if (s_uC_LEDScreenDic.Value.ContainsKey(ledDisplayType))
                {
                    retUc = s_uC_LEDScreenDic.Value[ledDisplayType];
                }
                else
                {
                    retUc = GetUcLedScreenAux(ledDisplayType);
                    // A null result for an unhandled type is cached as well, so later calls return
                    // null without calling GetUcLedScreenAux again.
                    s_uC_LEDScreenDic.Value.Add(ledDisplayType, retUc);
                }
            }
         
            return retUc;
        }
    }

}
