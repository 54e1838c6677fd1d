/*
 * Pairs a RectangleEX with an IsRow flag. A new instance holds IsRow false and its own zeroed
 * rectangle.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class SelectRectangleEX
    {
        public bool IsRow
        {
            get
            {
                return this._isRow;
            }
            set
            {
                this._isRow = value;
            }
        }

        /// <summary>
        /// The setter stores the reference itself, so the caller and this object share one
        /// RectangleEX.
        /// </summary>
        public RectangleEX Rect
        {
            get
            {
                return this._rect;
            }
            set
            {
                this._rect = value;
            }
        }

        #region private
        private bool _isRow  = false;

        private RectangleEX _rect = new RectangleEX();
        #endregion
    }
}
