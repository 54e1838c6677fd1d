/*
 * Groups a number with eight RectangleEX regions: four corner points and four borders around one
 * scan-board grid cell. Each region starts as its own zeroed, unselected rectangle. The setters
 * store whatever reference they are given, so two grids can end up sharing a rectangle. Clone
 * makes a deep copy in which every region is a fresh RectangleEX.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class ScanBoardGridInfo
    {
        /// <summary>
        /// Num is plain data with no range check, and Clone copies it unchanged.
        /// </summary>
        public int Num
        {
            get
            {
                return this._num;
            }
            set
            {
                this._num = value;
            }
        }

        /// <summary>
        /// Like the other seven region setters, this keeps the given reference without copying it.
        /// A later change to that object shows through this grid.
        /// </summary>
        public RectangleEX LeftTopPoint
        {
            get
            {
                return this._leftTopPoint;
            }
            set
            {
                this._leftTopPoint = value;
            }
        }

        public RectangleEX TopBorder
        {
            get
            {
                return this._topBorder;
            }
            set
            {
                this._topBorder = value;
            }
        }

        public RectangleEX RightTopPoint
        {
            get
            {
                return this._rightTopPoint;
            }
            set
            {
                this._rightTopPoint = value;
            }
        }

        public RectangleEX LeftBorder
        {
            get
            {
                return this._leftBorder;
            }
            set
            {
                this._leftBorder = value;
            }
        }

        public RectangleEX RightBorder
        {
            get
            {
                return this._rightBorder;
            }
            set
            {
                this._rightBorder = value;
            }
        }

        public RectangleEX LeftBottomPoint
        {
            get
            {
                return this._leftBottomPoint;
            }
            set
            {
                this._leftBottomPoint = value;
            }
        }

        public RectangleEX BottomBorder
        {
            get
            {
                return this._bottomBorder;
            }
            set
            {
                this._bottomBorder = value;
            }
        }

        public RectangleEX RightBottomPoint
        {
            get
            {
                return this._rightBottomPoint;
            }
            set
            {
                this._rightBottomPoint = value;
            }
        }

        #region private
        private int _num = 0;

        /// <summary>
        /// Each field gets a separate instance. If one instance were shared, a change through one
        /// property would show in all the others.
        /// </summary>
        private RectangleEX _leftTopPoint = new RectangleEX(0,0,0,0,false);

        private RectangleEX _topBorder = new RectangleEX(0,0,0,0,false);

        private RectangleEX _rightTopPoint = new RectangleEX(0, 0, 0, 0, false);

        private RectangleEX _leftBorder = new RectangleEX(0, 0, 0, 0, false);

        private RectangleEX _rightBorder = new RectangleEX(0, 0, 0, 0, false);

        private RectangleEX _leftBottomPoint = new RectangleEX(0, 0, 0, 0, false);

        private RectangleEX _bottomBorder = new RectangleEX(0, 0, 0, 0, false);

        private RectangleEX _rightBottomPoint = new RectangleEX(0, 0, 0, 0, false);
        #endregion

        /// <summary>
        /// Calls RectangleEX.Clone on each of the eight regions, so changes to the copy never reach
        /// this grid. If any region property was set to null, this throws a NullReferenceException
        /// at that Clone call.
        /// </summary>
        public ScanBoardGridInfo Clone()
        {
            ScanBoardGridInfo temp = new ScanBoardGridInfo();
            temp.BottomBorder = this._bottomBorder.Clone();
            temp.LeftBorder = this._leftBorder.Clone();
            temp.LeftBottomPoint = this._leftBottomPoint.Clone();
            temp.LeftTopPoint = this._leftTopPoint.Clone();
            temp.Num = this._num;
            temp.RightBorder = this._rightBorder.Clone();
            temp.RightBottomPoint = this._rightBottomPoint.Clone();
            temp.RightTopPoint = this._rightTopPoint.Clone();
            temp.TopBorder = this._topBorder.Clone();

            return temp;
        }
    }
}
