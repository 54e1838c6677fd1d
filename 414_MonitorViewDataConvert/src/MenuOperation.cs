/*
 * Keeps one static list of MenuConfig entries as the shared menu state and stores it through
 * KeyValueHelper under the key MainCardType.StatusCard.ToString(). GetAllMenuList reloads the list
 * from storage and replaces the shared reference. The add, edit and remove methods change entries
 * in place, matched by Guid, and most of them then call SaveScreenConfig to write the whole list
 * back. RemoveMenuScreen changes the list without saving, so its effect is stored only by a later
 * save. Only the lazy creation in GetInstance is locked; the edits are not.
 */
using Monitor.BLL.Common;
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;
using System.Collections.Generic;

namespace Monitor.View.DataConvert
{
    /// <summary>
    /// Description:左侧菜单栏操作
    /// File customName:MenuOperation.cs
    /// </summary>
    public class MenuOperation
    {
        /// <summary>
        /// Null until GetInstance, GetAllMenuList, AddMenu or EditMenu creates or loads it. The
        /// remove, screen-config and save paths use it without creating it, so one of those methods
        /// must run first.
        /// </summary>
        private static List<MenuConfig> _instance;

        private static readonly object _lockInstance = new object();

        /// <summary>
        /// 获取左侧菜单列表
        /// </summary>
        /// <returns></returns>
        public static List<MenuConfig> GetInstance()
        {
            // Double-checked creation: the outer test skips the lock once the list exists, and the
            // inner test stops two threads that both saw null from each creating a list.
            if (_instance == null)
            {
                lock (_lockInstance)
                {
                    if (_instance == null)
                    {
                        _instance = new List<MenuConfig>();
                    }
                }
            }

            return _instance;
        }

        /// <summary>
        /// 加载va presetting界面菜单
        /// </summary>
        /// <returns></returns>
        public static List<MenuConfig> GetAllMenuList()
        {
            // The stored list replaces the shared one, which drops any unsaved changes, and the
            // shared reference becomes whatever KeyValueHelper returns for the key.
            _instance = KeyValueHelper.Get<List<MenuConfig>>(MainCardType.StatusCard.ToString());
            return _instance;
        }

        /// <summary>
        /// Description:Editor添加菜单
        /// </summary>
        public static bool AddMenu(string guid, string name)
        {
            bool isModify = false;
            if (_instance == null)
            {
                _instance = new List<MenuConfig>();
            }
            // Every entry with the guid is renamed, not just the first. A new entry is appended
            // only when none matched, so repeated calls with the same guid do not add duplicates.
            foreach (var item in _instance)
            {
                if (item.Guid == guid)
                {
                    isModify = true;
                    item.TitleName = name;
                }
            }
            if (isModify == false)
            {
                MenuConfig menuConfig = new MenuConfig();
                menuConfig.TitleName = name;
                menuConfig.Guid = guid;
                _instance.Add(menuConfig);
            }

            return SaveScreenConfig();
        }

        /// <summary>
        /// Description:Editor编辑左侧菜单栏
        /// File customName:EditMenu
        /// </summary>
        public static bool EditMenu(string guid, string name)
        {
            bool isModify = false;
            if (_instance == null)
            {
                _instance = new List<MenuConfig>();
            }
            foreach (var item in _instance)
            {
                if (item.Guid == guid)
                {
                    isModify = true;
                    item.TitleName = name;
                }
            }
            // When no entry has the guid, nothing is saved and false is returned.
            if (isModify == true)
            {
                return SaveScreenConfig();
            }

            return false;
        }

        /// <summary>
        /// Description:Editor删除菜单栏
        /// File customName:RemoveMenu
        /// </summary>
        public static bool RemoveMenu(string guid, string name)
        {
            // Both guid and title must match. When nothing matches, the list is still saved
            // unchanged and the save result is returned.
            var sendBoxConfig = _instance.Find(c => c.Guid == guid && c.TitleName == name);
            if (sendBoxConfig != null)
            {
                _instance.Remove(sendBoxConfig);
            }

            return SaveScreenConfig();
        }

        public static void RemoveMenuScreen(string guid, ScreenAddress screenAd)
        {
            var sendBoxConfig = _instance.Find(c => c.Guid == guid);
            if (sendBoxConfig != null && sendBoxConfig.CardList != null)
            {
                // Removes only the first card whose Screen equals the address, and the change is
                // not saved here.
                var backSetConfigScreen = sendBoxConfig.CardList.Find(d => d.Screen.Equals(screenAd));
                if (backSetConfigScreen != null)
                {
                    sendBoxConfig.CardList.Remove(backSetConfigScreen);
                }
            }
        }

        /// <summary>
        /// Description:Editor删除屏配置
        /// File customName:RemoveScreenConfig
        /// </summary>
        public static bool RemoveScreenConfig(string guid, CardInformation card)
        {
            var sendBoxConfig = _instance.Find(c => c.Guid == guid);
            if (sendBoxConfig != null && sendBoxConfig.CardList != null)
            {
                // A match needs both the card type and the screen address, so a card of another
                // type on the same screen is kept.
                var backSetConfigScreen = sendBoxConfig.CardList.Find(d => d.CardType == card.CardType && d.Screen.Equals(card.Screen));
                if (backSetConfigScreen != null)
                {
                    sendBoxConfig.CardList.Remove(backSetConfigScreen);
                }
            }

            return SaveScreenConfig();
        }

        /// <summary>
        /// Description:Editor添加屏配置
        /// </summary>
        public static bool AddScreenConfig(string guid, CardInformation card)
        {
            var boxConfigElement = _instance.Find(c => c.Guid == guid);
            if (boxConfigElement != null)
            {
                // A missing CardList is created on the first add, and the card is appended without
                // a duplicate check. An unknown guid adds nothing but still triggers a save.
                if (boxConfigElement.CardList == null)
                {
                    boxConfigElement.CardList = new List<CardInformation>();
                }
                boxConfigElement.CardList.Add(card);
            }

            return SaveScreenConfig();
        }

        /// <summary>
        /// Description:保存屏配置
        /// </summary>
        public static bool SaveScreenConfig()
        {
            // A null or empty list clears the stored key instead of saving an empty list.
            if (_instance == null || _instance.Count < 1)
            {
                return KeyValueHelper.Clear(MainCardType.StatusCard.ToString());
            }
            else
            {
                return KeyValueHelper.Save(MainCardType.StatusCard.ToString(), _instance);
            }
        }

        /// <summary>
        /// Description:判断某个名字是否己经重复存在
        /// </summary>
        public static bool HaveScreenName(string name)
        {
            if (_instance == null)
                return false;
            // Searches every menu's CardList for a card with this ScreenPartTitle; the ?. operator
            // skips menus whose CardList is null.
            if (_instance.Find(c => c.CardList?.Find(item => item.ScreenPartTitle == name) != null) != null)
            {
                return true;
            }

            return false;
        }
    }
}
