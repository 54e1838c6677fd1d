using System;
using System.Drawing;

namespace Nova.Control
{
    /// <summary>
    /// 布局中的一个方块：键值、逻辑区域、当前绘制区域、风格和附加对象
    /// </summary>
    [Serializable]
    public class RectangularGridInfo
    {
        /// <summary>
        /// 方块的键值（在布局中唯一）
        /// </summary>
        public string Key = string.Empty;

        /// <summary>
        /// 方块的逻辑区域
        /// </summary>
        public Rectangle Region = Rectangle.Empty;

        /// <summary>
        /// 方块在画板上的像素区域（按缩放和滚动位置计算）
        /// </summary>
        public RectangleF DrawRegion = RectangleF.Empty;

        /// <summary>
        /// 是否响应用户鼠标事件
        /// </summary>
        public bool GridIsValid = true;

        /// <summary>
        /// 一般状态的风格
        /// </summary>
        public RectangularGridStyle Style = new RectangularGridStyle();

        /// <summary>
        /// 选中状态的风格
        /// </summary>
        public RectangularGridStyle SelectStyle = new RectangularGridStyle();

        /// <summary>
        /// 自定义对象
        /// </summary>
        public object CustomObj = null;

        /// <summary>
        /// 克隆数据：风格各自复制一份，自定义对象按引用共享
        /// </summary>
        public object Clone()
        {
            RectangularGridInfo newInfo = new RectangularGridInfo();
            newInfo.Key = this.Key;
            newInfo.Region = this.Region;
            newInfo.DrawRegion = this.DrawRegion;
            newInfo.GridIsValid = this.GridIsValid;
            newInfo.Style = this.Style == null ? null : (RectangularGridStyle)this.Style.Clone();
            newInfo.SelectStyle = this.SelectStyle == null ? null : (RectangularGridStyle)this.SelectStyle.Clone();
            newInfo.CustomObj = this.CustomObj;
            return newInfo;
        }
    }
}
