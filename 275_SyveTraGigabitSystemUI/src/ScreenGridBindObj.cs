using System;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏网格类
    /// </summary>
    public class ScreenGridBindObj : IGridBiningObject
    {
        #region IGridBiningObject 成员

        /// <summary>
        /// 网格类型
        /// </summary>
        public GridType Type
        {
            // Always ScreenGrid, while ScanBoardGridBindObj always returns GridType.ScanBoardGird.
            // This value is what tells the two bind objects apart.
            get { return GridType.ScreenGrid; }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 通讯端口
        /// </summary>
        public string CommPortName = "";

        /// <summary>
        /// 屏幕区域
        /// </summary>
        public Rectangle ScreenRect = Rectangle.Empty;

        /// <summary>
        /// 屏幕列索引 数组序列号
        /// </summary>
        public byte ScreenIndex;
                
        /// <summary>
        /// 屏幕有效
        /// </summary>
        public bool ScreenIsValid = true;

        #endregion
    }
}
