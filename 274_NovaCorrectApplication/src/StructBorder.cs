/*
 * Represents a rectangular border as four independent int edges, with value comparison, copying
 * and reset. An all-zero border counts as empty. A new instance starts in that state, and
 * ClearBorder returns a border to it.
 */
namespace Nova.Correct.Application
{
    /// <summary>
    /// 边框结构体
    /// </summary>
    public class StructBorder
    {
        private int _left;
        /// <summary>
        /// 左边
        /// </summary>
        public int Left
        {
            get { return _left; }
            set { _left = value; }
        }

        private int _right;
        /// <summary>
        /// 右边
        /// </summary>
        public int Right
        {
            get { return _right; }
            set { _right = value; }
        }

        private int _top;
        /// <summary>
        /// 上边
        /// </summary>
        public int Top
        {
            get { return _top; }
            set { _top = value; }
        }

        private int _bottom;
        /// <summary>
        /// 下边
        /// </summary>
        public int Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        /// <summary>
        /// 是否为空
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Only the case where all four edges are zero is empty. For example, Left 0, Right
                // 0, Top 0, Bottom 1 is not empty.
                if (this.Left == 0 && this.Right == 0 && this.Top == 0 && this.Bottom == 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 对象的值是否相等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public new bool Equals(object obj)
        {
            // Compares the edges in the order Left, Right, Top, Bottom and returns false at the
            // first difference. The method is declared with new, not override, so a call made
            // through an object reference runs object.Equals instead of this comparison.
            StructBorder border = (StructBorder)obj;
            bool b;
            b = (border.Left == this._left );
            if (!b) return false;

            b = (border.Right == this._right);
            if (!b) return false;

            b = (border.Top == this._top);
            if (!b) return false;

            b = (border.Bottom == this._bottom);
            if (!b) return false;

            return true;
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        public StructBorder Clone()
        {
            // Produces an independent copy, so changing the result does not change this border.
            StructBorder border = new StructBorder();
            border.Left = this._left;
            border.Right = this._right;
            border.Top = this._top;
            border.Bottom = this._bottom;
            return border;
        }

        /// <summary>
        /// 清空边框
        /// </summary>
        public void ClearBorder()
        {
            this._left = 0;
            this._right = 0;
            this._top = 0;
            this._bottom = 0;

        }
    }
}
