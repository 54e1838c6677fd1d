/*
 * Describes how a grid is drawn (colours, font and border width) and supports copying and value
 * comparison. Clone builds a default style and overwrites its six fields through CopyTo. Equals
 * compares the same six fields, and GetHashCode combines their hashes, so equal styles hash alike
 * and can serve as dictionary keys.
 */
using System;
using System.Drawing;

namespace Nova.Control
{
    /// <summary>
    /// 画面格式
    /// </summary>
    [Serializable]
    public class RectGridStyle
    {
        /// <summary>
        /// 背景的颜色
        /// </summary>
        public Color BackColor = Color.Transparent;

        /// <summary>
        /// 显示的前景的颜色
        /// </summary>
        public Color NameForeColor = Color.Black;

        /// <summary>
        /// 显示数字的前景的颜色
        /// </summary>
        public Color GridNumberColor = Color.Red;

        /// <summary>
        /// 显示字体
        /// </summary>
        public Font GridFont = new Font("System", 9);

        /// <summary>
        /// 边框的的颜色
        /// </summary>
        public Color BoardColor = Color.Red;

        /// <summary>
        /// 边框的线宽
        /// </summary>
        public int BoardWidth = 1;


        public object Clone()
        {
            RectGridStyle newInfo = new RectGridStyle();
            CopyTo(newInfo);
            return newInfo;
        }

        public bool CopyTo(object obj)
        {
            // A null argument casts to null and yields false below, while an object of another
            // type throws InvalidCastException here.
            RectGridStyle newInfo = (RectGridStyle)obj;

            // 空值判断
            if (newInfo == null) { return false; }

            newInfo.BackColor = this.BackColor;
            newInfo.NameForeColor = this.NameForeColor;
            newInfo.GridNumberColor = this.GridNumberColor;
            // The Font instance is shared rather than duplicated, so disposing it through one
            // style also affects the copy.
            newInfo.GridFont = this.GridFont;
            newInfo.BoardColor = this.BoardColor;
            newInfo.BoardWidth = this.BoardWidth;

            return true;
        }


        public override bool Equals(object obj)
        {
            // The is test also fails for null, so Equals(null) returns false.
            if (!(obj is RectGridStyle))
                return false;

            // Color.Equals also compares whether a colour is a named one, so Color.Red and a red
            // built with Color.FromArgb are unequal even with the same ARGB value.
            if (this.BackColor.Equals(((RectGridStyle)obj).BackColor)
              && this.NameForeColor.Equals(((RectGridStyle)obj).NameForeColor)
              && this.GridNumberColor.Equals(((RectGridStyle)obj).GridNumberColor)
              && this.GridFont.Equals(((RectGridStyle)obj).GridFont)
              && this.BoardColor.Equals(((RectGridStyle)obj).BoardColor)
              && this.BoardWidth.Equals(((RectGridStyle)obj).BoardWidth))
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            // This hash comes from the same fields that Equals compares.
            unchecked
            {
                int hash = 17;
                // Each step multiplies by 31 and adds the next field's hash, so the first step
                // gives 527 plus the BackColor hash. Inside unchecked, an overflow wraps around
                // instead of throwing.
                hash = hash * 31 + this.BackColor.GetHashCode();
                hash = hash * 31 + this.NameForeColor.GetHashCode();
                hash = hash * 31 + this.GridNumberColor.GetHashCode();
                // A null font adds 0, so hashing does not throw when no font is set.
                hash = hash * 31 + (this.GridFont != null ? this.GridFont.GetHashCode() : 0);
                hash = hash * 31 + this.BoardColor.GetHashCode();
                hash = hash * 31 + this.BoardWidth.GetHashCode();
                return hash;
            }
        }


    }
}
