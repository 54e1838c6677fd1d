/*
 * Carries the selection mode and the list of selected scan board areas to handlers of a
 * selection-changed notification. Both values are fixed at construction and can only be read
 * afterwards. The list is held by reference, so handlers see, and can modify, the same list object
 * the raiser passed in.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 已选区域改变事件参数类
    /// </summary>
    public class SelSBAreaInfoChangedEventArgs
    {
        #region 私有变量
        /// <summary>
        /// 选择屏的方式
        /// </summary>
        private ScreenSelectType _screenSelectMode = ScreenSelectType.Cabinet;

        /// <summary>
        /// 选中的区域列表
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _selSBAreaInfoList = null;
        #endregion

        #region 公共属性
        /// <summary>
        /// 屏幕的选择方式
        /// </summary>
        public ScreenSelectType ScreenSelectMode
        {
            get
            {
                return _screenSelectMode;
            }
        }

        /// <summary>
        /// 选中的区域列表
        /// </summary>
        public List<ScanBoardSelectedAreaInfo> SelSBAreaInfoList
        {
            get
            {
                return _selSBAreaInfoList;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="selSBAreaInfoList">选中的区域列表</param>
        public SelSBAreaInfoChangedEventArgs(List<ScanBoardSelectedAreaInfo> selSBAreaInfoList)
        {
            // This overload leaves ScreenSelectMode at its Cabinet default; a null list is stored
            // as is, and SelSBAreaInfoList then returns null.
            _selSBAreaInfoList = selSBAreaInfoList;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="screenSelectMode">屏幕的选择方式</param>
        /// <param name="selSBAreaInfoList">选中的区域列表</param>
        public SelSBAreaInfoChangedEventArgs(ScreenSelectType screenSelectMode, List<ScanBoardSelectedAreaInfo> selSBAreaInfoList)
        {
            // This overload is needed whenever the selection was not made by cabinet, since the
            // other one always reports Cabinet.
            _screenSelectMode = screenSelectMode;
            _selSBAreaInfoList = selSBAreaInfoList;
        }
        #endregion
    }
}
