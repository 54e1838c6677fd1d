using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.DataClass;

// ReSharper disable once CheckNamespace
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 挑选方法
    /// </summary>
    public enum ScreenSelectType
    {
        /// <summary>
        /// 单箱体
        /// </summary>
        Cabinet = 0,

        /// <summary>
        /// 单模组
        /// </summary>
        Module,

        /// <summary>
        /// 箱体和模组整块区域
        /// </summary>
        Mix
    }

    /// <summary>
    /// 显示模式
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// 箱体
        /// </summary>
        Cabinet = 0,

        /// <summary>
        /// 模组
        /// </summary>
        Module,

        /// <summary>
        /// 像素
        /// </summary>
        Pixel
    }

    /// <summary>
    /// 显示颜色
    /// </summary>
    public enum DisplayColor
    {
        /// <summary>
        /// 白色
        /// </summary>
        White = 0,

        /// <summary>
        /// Red
        /// </summary>
        Red,

        /// <summary>
        /// 绿色
        /// </summary>
        Lime,

        /// <summary>
        /// 蓝色
        /// </summary>
        Blue,

        /// <summary>
        /// 黄色
        /// </summary>
        Yellow,

        /// <summary>
        /// 青色
        /// </summary>
        Cyan,

        /// <summary>
        /// 洋红色
        /// </summary>
        Magenta
    }
    // 显示模式改变 事件参数
    public class DisplayModeChangedEventArgs
    {
        /// <summary>
        /// Public field that defaults to Cabinet, the zero value, when the sender does not set it.
        /// </summary>
        public DisplayMode DisplayMode;
    }

    // DataGridView的弹出框参数
    public class DataGridViewCellWithInfoEventArgs
    {
        /// <summary>
        /// Both indexes default to 0, which is also a valid cell, so an unset field looks like the
        /// first cell.
        /// </summary>
        public int RowIndex;
        public int ColumnIndex;

        /// <summary>
        /// Reference fields default to null and Size fields to 0x0, so handlers should not assume
        /// they were filled.
        /// </summary>
        public List<MarginInfo> MarginInfo;
        public Size MaxModSize;
        public Size MinModSize;
    }

    // 区域改变 事件参数
    public class SelectedRegionsChangedEventArgs
    {
        /// <summary>
        /// All fields are public and mutable. With several handlers attached, a change made by one
        /// is seen by those invoked after it.
        /// </summary>
        public ScreenSelectType ScreenSelectType;
        public Point MixSelectionStartPoint;
        public Size MixSelectionSize;
        public Point AreaSelectionStartPoint;
        public Size AreaSelectionSize;
    }

    // 改变 模组分组大小 事件参数
    public class ModGroupSizeChangedEventArgs
    {
        public List<MarginInfo> NewMarginInfo;
    }

    public class SelSBAreaInfoChangedEventArgs
    {
        /// <summary>
        /// Null unless the sender assigns a list.
        /// </summary>
        public List<ScanBoardSelectedAreaInfo> SBSelectedAreaInfoList;
    }

    // 选择区域变化时的代理
    public delegate void SelectedRegionsChangedEventHandler(object sender, SelectedRegionsChangedEventArgs args);

    // 接收卡选择区域信息变化时的代理
    public delegate void SelSBAreaInfoChangedEventHandler(object sender, SelSBAreaInfoChangedEventArgs args);

    // 改变模组分组大小代理
    public delegate void ModGroupSizeChangedEventHandler(object sender, ModGroupSizeChangedEventArgs e);

    // 改变显示模式代理
    public delegate void DisplayModeChangedEventHandler(object sender, DisplayModeChangedEventArgs e);

    // DataGridView的弹出框
    public delegate void DataGridViewCellWithInfoEventHandler(object sender, DataGridViewCellWithInfoEventArgs e);
}
