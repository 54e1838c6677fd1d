/*
 * Tells whether any saved menu configuration already has a card for a screen address; both screen
 * list view models use it to disable such screens.
 */
using Monitor.BLL.Common;
using Monitor.View.DataConvert;
using Monitor.View.Mode;
using System;
using System.Collections.Generic;

namespace Monitor.View.ComponentAdd
{
    public class ConfigClass
    {
        public static bool HaveConfig(ScreenAddress addr)
        {
            bool have = false;
            List<MenuConfig> configs = MenuOperation.GetInstance();
            if (configs?.Count > 0)
            {
                foreach (var config in configs)
                {
                    if (config.CardList?.Count > 0)
                    {
                        // A match needs CardType equal to default(MainCardType) and Screen equal
                        // to addr. The scan stops at the first hit, and null or empty lists give
                        // false.
                        if (config.CardList.Find(c => c.CardType == default(MainCardType) && c.Screen.Equals(addr)) != null)
                        {
                            have = true;
                            break;
                        }
                    }
                }
            }
            return have;
        }
    }
}
