/*
 * Event data that describes a cell range by start and stop column and row. A value of -1 stands
 * for "whole": both column bounds at -1 mean full rows, both row bounds at -1 mean full columns,
 * and all four at -1 mean the entire area.
 */
using System;

namespace Nova.Control.ScreenViewLib
{
    /// <summary>
    /// 矩形区域，通过起始和终止行列位置定义
    /// </summary>
    public class Rect : EventArgs
    {
        #region 属性
        /// <summary>
        /// 起始列位置
        /// </summary>
        public int StartCol { get; set; }
        /// <summary>
        /// 起始行位置
        /// </summary>
        public int StartRow { get; set; }
        /// <summary>
        /// 终止列位置
        /// </summary>
        public int StopCol { get; set; }
        /// <summary>
        /// 终止行位置
        /// </summary>
        public int StopRow { get; set; }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Rect(int startCol, int startRow, int stopCol, int stopRow)
        {
            // Arguments come in column, row, column, row order, unlike RegionInfo's constructor,
            // which takes both columns first.
            this.StartCol = startCol;
            this.StartRow = startRow;
            this.StopCol = stopCol;
            this.StopRow = stopRow;
        }

        /// <summary>
        /// 是否选中整个区域
        /// </summary>
        public bool IsSelectAll()
        {
            return this.StartCol == -1 && this.StartRow == -1 && this.StopCol == -1 && this.StopRow == -1;
        }

        /// <summary>
        /// 是否选中整行
        /// </summary>
        public bool IsSelectRow()
        {
            // Also true when all four bounds are -1, so test IsSelectAll first to tell a full-area
            // selection from a row selection.
            return this.StartCol == -1 && this.StopCol == -1;
        }

        /// <summary>
        /// 是否选中整列
        /// </summary>
        public bool IsSelectColumn()
        {
            // Also true for a select-all rect, for the same reason.
            return this.StartRow == -1 && this.StopRow == -1;
        }
    }
}
