using Nova.Control.Adsorption;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Nova.Control
{
    /// <summary>
    /// 拖拽移动方向
    /// </summary>
    public enum MoveTrendType
    {
        /// <summary>
        /// 向左
        /// </summary>
        ToLeft,
        /// <summary>
        /// 向右
        /// </summary>
        ToRight,
        /// <summary>
        /// 向上
        /// </summary>
        ToTop,
        /// <summary>
        ///  向下
        /// </summary>
        ToBottom,
        /// <summary>
        /// 向左上
        /// </summary>
        ToLeftTop,
        /// <summary>
        /// 向左下
        /// </summary>
        ToLeftBottom,
        /// <summary>
        /// 向右上
        /// </summary>
        ToRightTop,
        /// <summary>
        /// 向右下
        /// </summary>
        ToRightBottom,
        /// <summary>
        /// 没有
        /// </summary>
        None
    }

    /// <summary>
    /// 方向键控制移动类型
    /// </summary>
    public enum DirectKeyType
    {
        /// <summary>
        /// 左
        /// </summary>
        Left,
        /// <summary>
        /// 右
        /// </summary>
        Right,
        /// <summary>
        /// 上
        /// </summary>
        Up,
        /// <summary>
        /// 下
        /// </summary>
        Down
    }

    /// <summary>
    /// 网格选中来源
    /// </summary>
    public enum GridSelectionSource
    {
        /// <summary>
        /// 未设置
        /// </summary>
        None,
        /// <summary>
        /// 单击
        /// </summary>
        Click,
        /// <summary>
        /// 框选
        /// </summary>
        BoxSelect,
        /// <summary>
        /// 接口Api
        /// </summary>
        Api
    }

    /// <summary>
    /// 鼠标事件
    /// </summary>
    public delegate void DragRectGridMouseEventHandler(Object sender, DragRectGridMouseEventArgs e);
}
