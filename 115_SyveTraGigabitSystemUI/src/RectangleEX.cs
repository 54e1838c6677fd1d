/*
 * Serializable rectangle given by its four edges plus a selection flag. ScanBoardGridInfo,
 * SelectBordersInfo, SelectRectangleEX and OutputInfoSerializable all use it. Instances are
 * mutable through every property, and Clone gives an independent copy.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;

    [Serializable]
    public class RectangleEX
    {
        public bool IsSelect
        {
            get
            {
                return this._isSelect;
            }
            set
            {
                this._isSelect = value;
            }
        }

        public int Top
        {
            get
            {
                return this._top;
            }
            set
            {
                this._top = value;
            }
        }

        public int Bottom
        {
            get
            {
                return this._bottom;
            }
            set
            {
                this._bottom = value;
            }
        }

        public int Left
        {
            get
            {
                return this._left;
            }
            set
            {
                this._left = value;
            }
        }

        public int Right
        {
            get
            {
                return this._right;
            }
            set
            {
                this._right = value;
            }
        }

        #region private
        private bool _isSelect = false;

        private int _top = 0;

        private int _bottom = 0;

        private int _left = 0;

        private int _right = 0;
        #endregion

        public RectangleEX()
        { }

        /// <summary>
        /// Arguments run top, bottom, left, right, isSelect. For example, (10, 20, 5, 15, true)
        /// sets Top 10, Bottom 20, Left 5 and Right 15, selected. No check makes top at most bottom
        /// or left at most right.
        /// </summary>
        public RectangleEX(int top, int bottom, int left, int right, bool isSelect)
        {
            this._top = top;
            this._bottom = bottom;
            this._left = left;
            this._right = right;
            this._isSelect = isSelect;
        }

        /// <summary>
        /// Copies all five fields through the setters into a new instance. Every field is an int or
        /// a bool, so the copy shares no state with the source. ScanBoardGridInfo.Clone relies on
        /// this for its deep copy.
        /// </summary>
        public RectangleEX Clone()
        {
            RectangleEX temp = new RectangleEX();
            temp.Bottom = this._bottom;
            temp.IsSelect = this._isSelect;
            temp.Left = this._left;
            temp.Right = this._right;
            temp.Top = this._top;

            return temp;
        }
    }
}
