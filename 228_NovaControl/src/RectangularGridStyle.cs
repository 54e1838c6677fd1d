using System;
using System.Drawing;

namespace Nova.Control
{
    /// <summary>
    /// 方块的显示风格
    /// </summary>
    [Serializable]
    public class RectangularGridStyle
    {
        /// <summary>
        /// 方块的背景颜色
        /// </summary>
        public Color BackColor = Color.Wheat;

        /// <summary>
        /// 方块上文字的颜色
        /// </summary>
        public Color ForeColor = Color.Black;

        /// <summary>
        /// 方块上文字的字体
        /// </summary>
        public Font GridFont = new Font("System", 12);

        /// <summary>
        /// 方块边框的颜色
        /// </summary>
        public Color BoardColor = Color.Black;

        /// <summary>
        /// 方块边框的线宽
        /// </summary>
        public int BoardWidth = 1;

        /// <summary>
        /// 克隆数据
        /// </summary>
        public object Clone()
        {
            RectangularGridStyle newStyle = new RectangularGridStyle();
            newStyle.BackColor = this.BackColor;
            newStyle.ForeColor = this.ForeColor;
            newStyle.GridFont = this.GridFont;
            newStyle.BoardColor = this.BoardColor;
            newStyle.BoardWidth = this.BoardWidth;
            return newStyle;
        }
    }
}
