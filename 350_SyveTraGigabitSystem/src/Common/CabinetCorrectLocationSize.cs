/*
 * Holds one rectangular block, given by a start column, start row, width and height, plus a
 * validity flag, and lets it be duplicated. Clone makes a fresh instance and fills it through
 * CopyTo, which writes every field onto the target.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 箱体校正中，显示箱体结果时用到的区域被选中时，小方框的颜色改变
    /// </summary>
    [Serializable]
    public class CabinetCorrectLocationSize : ICloneable, ICopy
    {
        #region 【字段】_isValid、_startCol、_startRow、_width、_height
        /// <summary>
        /// Starts false, so a new instance counts as not valid until a caller sets it.
        /// </summary>
        private bool _isValid = false;

        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        private int _startCol;

        public int StartCol
        {
            get { return _startCol; }
            set { _startCol = value; }
        }

        private int _startRow;

        public int StartRow
        {
            get { return _startRow; }
            set { _startRow = value; }
        }

        private int _width;

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private int _height;

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }
        #endregion

        #region object ICloneable.Clone()
        public object Clone()
        {
            CabinetCorrectLocationSize item = new CabinetCorrectLocationSize();
            this.CopyTo(item);

            return item;
        }
        #endregion
        #region 【复制功能】bool CopyTo(object obj);相互深拷贝方法
        /// <summary>
        /// The cast runs before the null check, so a null argument returns false, while an object
        /// of another type throws InvalidCastException instead of returning false.
        /// </summary>
        public bool CopyTo(object obj)
        {
            CabinetCorrectLocationSize item = (CabinetCorrectLocationSize)obj;
            if (item == null)
            {
                return false;
            }
            item.IsValid = this._isValid;
            item.StartCol = this._startCol;
            item.StartRow = this._startRow;
            item.Width = this._width;
            item.Height = this._height;
            return true;
        }
        #endregion
    }
}
