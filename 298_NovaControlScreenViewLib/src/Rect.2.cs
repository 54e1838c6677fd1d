/*
 * Holds a cell range as start and stop row and column indices, which the screen view uses for its
 * selected regions. The view reports a Rect of all -1 values when the selection is cleared. Stop
 * values may be smaller than start values while dragging, because drawing takes the minimum and
 * the absolute span.
 */
namespace Nova.Control.ScreenViewLib
{
    public class Rect
    {
        public int StartRow
        {
            get
            {
                return startRow;
            }
            set
            {
                startRow = value;
            }
        }

        public int StartCol
        {
            get
            {
                return startCol;
            }
            set
            {
                startCol = value;
            }
        }

        public int StopRow
        {
            get
            {
                return stopRow;
            }
            set
            {
                stopRow = value;
            }
        }

        public int StopCol
        {
            get
            {
                return stopCol;
            }
            set
            {
                stopCol = value;
            }
        }

        public int startRow;
        public int startCol;
        public int stopRow;
        public int stopCol;

        /// <summary>
        /// Takes the column before the row for each corner, unlike the RegionInfo constructor, so
        /// argument order matters.
        /// </summary>
        public Rect(int startCol, int startRow, int stopCol, int stopRow)
        {
            this.startCol = startCol;
            this.startRow = startRow;
            this.stopCol = stopCol;
            this.stopRow = stopRow;
        }

        public Rect()
        {
        }
    }
}
