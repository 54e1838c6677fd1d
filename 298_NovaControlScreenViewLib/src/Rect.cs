/*
 * Holds a start/stop column and row range in which -1 acts as a marker. All four at -1 tests as
 * whole-screen, the column pair at -1 as row-wide, and the row pair at -1 as column-wide.
 */
using System;

namespace Nova.Control.ScreenViewLib
{
    public class Rect : System.EventArgs
    {
        public Rect(int startCol, int startRow, int stopCol, int stopRow)
        {
            this.StartCol = startCol;
            this.StartRow = startRow;
            this.StopCol = stopCol;
            this.StopRow = stopRow;
        }

        public int StartCol { get; set; }

        public int StartRow { get; set; }

        public int StopCol { get; set; }

        public int StopRow { get; set; }

        /// <summary>
        /// 是否选中整屏
        /// </summary>
        /// <returns>true为整屏</returns>
        public bool IsSelectAll()
        {
            // When all four are -1, IsSelectRow and IsSelectColumn are also true, so callers that
            // tell the cases apart must test this one first.
            return StartCol == -1 && StartRow == -1 && StopCol == -1 && StopRow == -1;
        }

        /// <summary>
        /// 是否选中整行
        /// </summary>
        /// <returns>true为整行</returns>
        public bool IsSelectRow()
        {
            // The row pair is not checked here, so a rectangle with only its columns at -1 passes.
            return StartCol == -1 && StopCol == -1;
        }

        /// <summary>
        /// 是否选中整列
        /// </summary>
        /// <returns>true为整列</returns>
        public bool IsSelectColumn()
        {
            return StartRow == -1 && StopRow == -1;
        }
    }
}
