/*
 * Models a combined screen as an index, name, serial, its own origin and size, and a list of
 * entries. Each DisplayOneScreenInfo entry places one DisplayScreenInfo at a ScreenX/ScreenY
 * position. The parent's size and the entries' positions are stored independently, and this code
 * checks neither against the other.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.CorrectionProtocol
{
    public class DisplayCombScreenInfo
    {
        #region Properties

        public int Index
        {
            get;
            set;
        }

        public string ScreenName
        {
            get;
            set;
        }

        public string ScreenSN
        {
            get;
            set;
        }

        public int ScreenX
        {
            get;
            set;
        }

        public int ScreenY
        {
            get;
            set;
        }

        public int ScreenWidth
        {
            get;
            set;
        }

        public int ScreenHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 显示屏列表
        /// </summary>
        public List<DisplayOneScreenInfo> DisplayScreenInfos
        {
            get;
            set;
        }

        #endregion

        #region Method

        /// <summary>
        /// Creates the list here so entries can be added without a null check. The public setter
        /// can still replace the list, or set it to null.
        /// </summary>
        public DisplayCombScreenInfo()
        {
            this.DisplayScreenInfos = new List<DisplayOneScreenInfo>();
        }

        #endregion
    }
    
    public class DisplayOneScreenInfo
    {
        #region Property

        public int ScreenX
        {
            get;
            set;
        }

        public int ScreenY
        {
            get;
            set;
        }

        /// <summary>
        /// This class never creates it, so it stays null until assigned.
        /// </summary>
        public DisplayScreenInfo DisplayScreenInfo
        {
            get;
            set;
        }

        #endregion

    }
}
