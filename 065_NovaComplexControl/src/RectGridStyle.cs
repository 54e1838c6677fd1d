using System;
using System.Drawing;

namespace Nova.ComplexControl
{
    /// <summary>
    /// 绘制风格
    /// </summary>
    [Serializable]
    public class RectGridStyle
    {
        /// <summary>
        /// 克隆实例
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            RectGridStyle rectStyle = new RectGridStyle();
            CopyTo(rectStyle);
            return rectStyle;
        }
        /// <summary>
        /// 复制实例
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // A cast to RectGridStyle throws for another type. Only null returns false.
            RectGridStyle rectStyle = (RectGridStyle)obj;
            if (rectStyle == null)
            {
                return false;
            }
            rectStyle.BackColor = BackColor;
            rectStyle.NameForeColor = NameForeColor;
            rectStyle.GridNumberColor = GridNumberColor;
            // The font is shared by reference, not cloned.
            rectStyle.GridFont = GridFont;
            rectStyle.BoardColor = BoardColor;
            rectStyle.BoardWidth = BoardWidth;
            return true;
        }
        /// <summary>
        /// 判定两个实例对象的相等性
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // A null or another type returns false. GridNumberColor takes no part in equality.
            if (obj is RectGridStyle && BackColor.Equals(((RectGridStyle)obj).BackColor)
                && NameForeColor.Equals(((RectGridStyle)obj).NameForeColor)
                && GridFont.Equals(((RectGridStyle)obj).GridFont)
                && BoardColor.Equals(((RectGridStyle)obj).BoardColor)
                && BoardWidth.Equals(((RectGridStyle)obj).BoardWidth))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 哈希值
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Built from the fields that Equals compares.
            return BackColor.GetHashCode() ^ NameForeColor.GetHashCode()
                ^ (GridFont == null ? 0 : GridFont.GetHashCode())
                ^ BoardColor.GetHashCode() ^ BoardWidth.GetHashCode();
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackColor = Color.Transparent;
        /// <summary>
        /// 名称颜色
        /// </summary>
        public Color NameForeColor = Color.Black;
        /// <summary>
        /// 指示序号颜色
        /// </summary>
        public Color GridNumberColor = Color.Red;
        /// <summary>
        /// 方形框字体
        /// </summary>
        public Font GridFont = new Font("System", 9);
        /// <summary>
        /// 方形框线颜色
        /// </summary>
        public Color BoardColor = Color.Red;
        /// <summary>
        /// 方形框线宽度
        /// </summary>
        public int BoardWidth = 1;
    }
}
