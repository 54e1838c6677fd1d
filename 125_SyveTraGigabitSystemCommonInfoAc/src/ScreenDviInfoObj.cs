using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 软件空间DVI信息对象
    /// </summary>
    public class ScreenDviInfoObj : SoftwareSpaceInfoObj
    {
        /// <summary>
        /// LED显示流
        /// </summary>
        public List<ILEDDisplayInfo> DisplayInfoList
        {
            get
            {
                // This is the list reference passed to the constructor, so changes made by the
                // caller show through.
                return _displayInfoList;
            }
        }
        /// <summary>
        /// 扫描板Dvi端口信息
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDviInfo
        {
            get
            {
                return _graphicsDviInfo;
            }
        }
        /// <summary>
        /// LED显示流
        /// </summary>
        private List<ILEDDisplayInfo> _displayInfoList = null;
        /// <summary>
        /// 扫描板Dvi端口信息
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInfo = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="displayInfoList">当前窗口的ILedDisplayInfo列表。</param>
        /// <param name="graphicsDviInfo">发送卡上dvi端口的信息。</param>
        public ScreenDviInfoObj(List<ILEDDisplayInfo> displayInfoList, GraphicsDVIPortInfo graphicsDviInfo)
        {
            this._displayInfoList = displayInfoList;
            this._graphicsDviInfo = graphicsDviInfo;
        }
    }
}
