/*
 * A WinForms grid control that extends LedPointGrid to write point labels and highlight cells on
 * top of the base grid's drawing. Each cell's overlay state is a ShowGrid record in a dictionary
 * keyed by row * Columns + column. SetColumnAndRow must run first to build that dictionary,
 * because GetShowGrid and the paint handler index it directly and throw on a missing key.
 * SetPointArray marks occupied cells and keeps the point array, and HighlightPointArray and
 * CancelHighlightPointArray change only the Selected flags, using that kept array. Each of these
 * calls Refresh, and the ExPainted handler then fills selected cells and writes a centred label in
 * every occupied cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// Grid control whose per-cell overlay is held in ShowGridDict and painted by the ExPainted
    /// handler unless Mode is Regular.
    /// </summary>
    public class CustomLedPointGrid : LedPointGrid
    {
        public int Columns { get; set; }
        public int Rows { get; set; }
        public ShowMode Mode { get; set; }
        /// <summary>
        /// Keyed row-major as y * Columns + x, so with Columns = 8 the cell at column 3, row 2 has
        /// key 19.
        /// </summary>
        public Dictionary<int, ShowGrid> ShowGridDict = new Dictionary<int, ShowGrid>();
        /// <summary>
        /// Kept by SetPointArray so the highlight methods can select cells by data group and scan
        /// without being given the points again.
        /// </summary>
        IrregularPointInfo[] _pointInfoArray;
        Font _customFont = new Font("System", 9, FontStyle.Regular);
        SolidBrush _fontBrush = new SolidBrush(Color.Black);
        SolidBrush _selectedBrush = new SolidBrush(Color.Yellow);
        /// <summary>
        /// Only its Color is read; DrawPointInfo uses it as the fill of a highlighted cell.
        /// </summary>
        SolidBrush _ptFocusBrush = new SolidBrush(Color.Yellow);
        /// <summary>
        /// Only its Color is read; DrawPointInfo uses it as the border of a highlighted cell.
        /// </summary>
        SolidBrush _ptEdgeFocusBrush = new SolidBrush(Color.Black);
        Font _DistrtNumberFont = new Font("System", 14, FontStyle.Regular);//未知坐标异形排线信息字体设置
        Color _DistrtNumberClr = Color.Black;
        public CustomLedPointGrid()
        {
            // The overlay is drawn from the base class's ExPainted event, so it lands on top of
            // what the base grid has already drawn.
            this.ExPainted += CustomLedPointGrid_ExPainted;
        }
        /// <summary>
        /// 重写set row and column方法，处理点位删除后仍显示的问题。
        /// </summary>
        public override bool SetColumnAndRow(int columns, int rows)
        {
            // Columns must be set before the loop because the dictionary key is computed from it.
            Columns = columns;
            Rows = rows;

            // Each cell in the new size gets a fresh ShowGrid with State 0, so old occupancy does
            // not carry over; keys at or beyond columns * rows from an earlier, larger grid are
            // left in the dictionary.
            for (int x = 0; x < Columns; x++)
            {
                for (int y = 0; y < Rows; y++)
                {
                    int index = y * Columns + x;
                    ShowGrid showGrid = new ShowGrid();
                    showGrid.GridX = x;
                    showGrid.GridY = y;
                    ShowGridDict[index] = showGrid;
                }
            }

            // The local Columns and Rows are already updated even if the base call returns false.
            return base.SetColumnAndRow(columns, rows);
        }
        /// <summary>
        /// Returns null for coordinates outside Columns x Rows; for coordinates inside, it relies
        /// on SetColumnAndRow having created the key.
        /// </summary>
        public ShowGrid GetShowGrid(int gridX, int gridY)
        {
            if(gridX < 0 || gridX >= Columns)
            {
                return null;
            }
            if(gridY < 0 || gridY >= Rows)
            {
                return null;
            }

            int index = gridY * Columns + gridX;
            return ShowGridDict[index];
        }
        public void SetPointArray(IrregularPointInfo[] pointInfoArray)
        {
            // A null array is ignored, and the earlier points and cell states stay as they were.
            if(pointInfoArray == null)
            {
                return;
            }

            _pointInfoArray = pointInfoArray;

            // Clear
            foreach (ShowGrid grid in ShowGridDict.Values)
            {
                // Every dictionary entry is reset, including keys left from a larger earlier grid,
                // so only the new array's points stay occupied.
                grid.State = 0;
                grid.Num = 0;
                grid.Selected = false;
            }

            foreach (IrregularPointInfo info in pointInfoArray)
            {
                // Points whose coordinates fall outside the current grid are skipped silently.
                ShowGrid grid = GetShowGrid(info.PointX, info.PointY);
                if (grid == null)
                {
                    continue;
                }
                grid.State = 1;
                // If two points share a cell, the later one in the array sets the label number.
                grid.Num = info.Pos;
            }
            // Refresh repaints right away, which runs the ExPainted handler with the new states.
            this.Refresh();
        }
        /// <summary>
        /// Selects every stored point whose DG equals dataGroup; scan = -1 matches any scan, for
        /// example (2, -1) selects all points of group 2. It does nothing until SetPointArray has
        /// kept a non-null array.
        /// </summary>
        public void HighlightPointArray(int dataGroup, int scan)
        {
            if (_pointInfoArray == null)
            {
                return;
            }

            // The previous selection is cleared first so that only the requested group stays
            // highlighted.
            foreach (ShowGrid grid in ShowGridDict.Values)
            {
                grid.Selected = false;
            }

            foreach (IrregularPointInfo info in _pointInfoArray)
            {
                if(info.DG == dataGroup && (scan == -1 || info.Scan == scan))
                {
                    ShowGrid grid = GetShowGrid(info.PointX, info.PointY);
                    if (grid == null)
                    {
                        continue;
                    }
                    grid.Selected = true;
                }
            }
            this.Refresh();
        }
        /// <summary>
        /// Clears every Selected flag but keeps occupancy and labels; like HighlightPointArray, it
        /// returns early if no point array has been kept.
        /// </summary>
        public void CancelHighlightPointArray()
        {
            if (_pointInfoArray == null)
            {
                return;
            }

            foreach (ShowGrid grid in ShowGridDict.Values)
            {
                grid.Selected = false;
            }
            this.Refresh();
        }
        private void CustomLedPointGrid_ExPainted(object sender,PaintEventArgs e)
        {
            // In Regular mode no labels or highlights are drawn, whatever the cell states are.
            if (Mode == ShowMode.Regular)
            {
                return;
            }

            int iStartCol;
            int iStartRow;
            int iEndCol;
            int iEndRow;
            float fBeginX;
            float fBeginY;
            float fGridWidth;
            float fGridHeight;
            GetDisplayRegion(out iStartRow, out iStartCol, out iEndRow, out iEndCol,
                            out fBeginX, out fBeginY, out fGridWidth, out fGridHeight);
            // Walks the whole grid, not just the visible region; DrawPointInfo drops cells that
            // are off screen, while labels are placed by their offset from the first visible row
            // and column.
            for (int col = 0; col < this.Columns; col++)
            {
                for (int row = 0; row < this.Rows; row++)
                {
                    int index = row * Columns + col;
                    ShowGrid showGrid = ShowGridDict[index];
                    if(showGrid == null)
                    {
                        continue;
                    }
                    // State 0 marks a cell that SetPointArray did not fill, so it gets neither a
                    // highlight nor a label.
                    if(showGrid.State == 0)
                    {
                        continue;
                    }

                    // The highlight is filled before the label is drawn so the text stays on top
                    // of the yellow cell.
                    if (showGrid.Selected)
                    {
                        DrawPointInfo(e.Graphics, showGrid.GridX, showGrid.GridY);
                    }
                    DrawPointDisbtNumber(e.Graphics, showGrid.GridX, showGrid.GridY,getDrawString(showGrid),_DistrtNumberFont,_DistrtNumberClr);
                }
            }
        }
        /// <summary>
        /// 获取显示字符串
        /// </summary>
        private string getDrawString(ShowGrid showGrid)
        {
            // Builds "before|num|after" and leaves out each side whose value is 0; for example Num
            // 5, Before 3, After 7 gives "3|5|7", and Before 0 with After 7 gives "5|7".
            string txt=showGrid.Num.ToString();//显示起始索引号
            if (showGrid.VirtualPointNumBefore != 0)//如果是异形虚拟点位
            {
                txt = showGrid.VirtualPointNumBefore.ToString() + "|" + txt;//显示虚拟点位索引号+起始节点索引号
            }
            if (showGrid.VirtualPointNumAfter != 0)
            {
                txt = txt + "|" + showGrid.VirtualPointNumAfter.ToString();
            }

            return txt;
        }
        /// <summary>
        /// Fills a cell inset by half a line width and draws its border. The display region is
        /// fetched again only to learn iEndRow and iEndCol, so the last row or column can be
        /// trimmed depending on which scroll bars are showing.
        /// </summary>
        private void DrawRectangle(Graphics drawGraphic, int ColNo, int RowNo, Color BorderColor, Color CellBackColor, float fGridBegX, float fGridBegY, float GridWidth, float GridHeight)
        {
            int iStartCol;
            int iStartRow;
            int iEndCol;
            int iEndRow;
            float fBeginX;
            float fBeginY;
            float fGridWidth;
            float fGridHeight;
            GetDisplayRegion(out iStartRow, out iStartCol, out iEndRow, out iEndCol,
                            out fBeginX, out fBeginY, out fGridWidth, out fGridHeight);
            // Both GDI objects are made for each call and disposed when the if/else chain ends.
            using (SolidBrush cellBrush = new SolidBrush(CellBackColor))
            using (Pen borderPen = new Pen(BorderColor, LineWidth))
            if (IsShowHScrollBar && IsShowVScrollBar)
            {
                // With both scroll bars showing, only the border of the last visible row is
                // shortened, by a quarter line width.
                drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                    , GridWidth - LineWidth, GridHeight - LineWidth));
                if (RowNo + 1 == iEndRow)
                {
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth, GridHeight - (LineWidth / 4));
                }
                else
                {
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth, GridHeight);
                }
            }
            else if (IsShowHScrollBar && !IsShowVScrollBar)
            {
                // With only the horizontal bar showing, the last row's fill loses one more pixel
                // and its border loses half a line width in height.
                if (RowNo + 1 == iEndRow)
                {
                    drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                        , GridWidth - LineWidth, GridHeight - LineWidth - 1));
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth, GridHeight - (LineWidth / 2));
                }
                else
                {
                    drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                        , GridWidth - LineWidth, GridHeight - LineWidth));
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth, GridHeight);
                }
            }
            else if (!IsShowHScrollBar && IsShowVScrollBar)
            {
                // With only the vertical bar showing, the same trim applies to the last column's
                // width instead.
                if (ColNo + 1 == iEndCol)
                {
                    drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                        , GridWidth - LineWidth - 1, GridHeight - LineWidth));
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth - (LineWidth / 2), GridHeight);
                }
                else
                {
                    drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                        , GridWidth - LineWidth, GridHeight - LineWidth));
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth, GridHeight);
                }
            }
            else
            {
                // With no scroll bars, the last row, the last column or both are trimmed, so the
                // corner cell is cut on two sides.
                if (ColNo + 1 != iEndCol && RowNo + 1 != iEndRow)
                {
                    drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                        , GridWidth - LineWidth, GridHeight - LineWidth));
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth, GridHeight);
                }
                else if (ColNo + 1 == iEndCol && RowNo + 1 != iEndRow)
                {
                    drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                        , GridWidth - LineWidth - 1, GridHeight - LineWidth));
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth - (LineWidth / 2), GridHeight);
                }
                else if (RowNo + 1 == iEndRow && ColNo + 1 != iEndCol)
                {
                    drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                        , GridWidth - LineWidth, GridHeight - LineWidth - 1));
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth, GridHeight - (LineWidth / 2));
                }
                else
                {
                    // Corner cell: fill and border are each shortened by one pixel in both
                    // directions.
                    drawGraphic.FillRectangle(cellBrush, new RectangleF(fGridBegX + (LineWidth / 2), fGridBegY + (LineWidth / 2)
                        , GridWidth - LineWidth - 1, GridHeight - LineWidth - 1));
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        GridWidth - 1, GridHeight - 1);
                }
            }
        }

        /// <summary>
        /// Returns false for a cell outside the grid or when GetDisplayRegion fails. Otherwise it
        /// gives the cell's top-left point from its offset to the first visible cell; for example
        /// iStartCol 4, width 20, fBeginX 10 and ColNo 6 give X = 2 * 20 + 10 = 50.
        /// </summary>
        private bool GetPointGridInfo(int ColNo, int RowNo,
                                        out float fGridBegX, out float fGridBegY,
                                        out float fGridWidth, out float fGridHeight, out bool IsIndrawZone)
        {
            fGridBegX = 0; fGridBegY = 0; fGridWidth = 0; fGridHeight = 0;
            IsIndrawZone = false;
            if (!(ColNo >= 0 && RowNo >= 0 && ColNo < this.Columns && RowNo < this.Rows))
            {
                return false;
            }

            int iStartCol;
            int iStartRow;
            int iEndCol;
            int iEndRow;
            float fBeginX;
            float fBeginY;
            if (!GetDisplayRegion(out iStartRow, out iStartCol, out iEndRow, out iEndCol,
                            out fBeginX, out fBeginY, out fGridWidth, out fGridHeight))
            {
                return false;
            }
            // The end indices are clamped to the last real row and column before the visibility
            // test.
            iEndRow = Math.Min(iEndRow, this.Rows - 1);
            iEndCol = Math.Min(iEndCol, this.Columns - 1);
            if (ColNo >= iStartCol && RowNo >= iStartRow &&
                    ColNo <= iEndCol && RowNo <= iEndRow)
            {
                IsIndrawZone = true;
            }
            else
            {
                IsIndrawZone = false;
            }
            fGridBegX = ((ColNo - iStartCol) * fGridWidth) + fBeginX;
            fGridBegY = ((RowNo - iStartRow) * fGridHeight) + fBeginY;

            return true;
        }

        /// <summary>
        /// Paints the highlight fill and border for one cell, and only when that cell is inside the
        /// visible region.
        /// </summary>
        private void DrawPointInfo(Graphics drawGraphic, int ColNo, int RowNo)
        {
            float fGridWidth;
            float fGridHeight;
            float fGridBegX;
            float fGridBegY;
            bool IsIndrawZone;

            if (!GetPointGridInfo(ColNo, RowNo
                                    , out fGridBegX, out fGridBegY
                                    , out fGridWidth, out fGridHeight
                                    , out IsIndrawZone))
            {
                return;
            }
            if (!IsIndrawZone)
            {
                return;
            }
            DrawRectangle(drawGraphic, ColNo, RowNo, _ptEdgeFocusBrush.Color, _ptFocusBrush.Color,
                        fGridBegX, fGridBegY, fGridWidth, fGridHeight);
        }

        /// <summary>
        /// 绘制文本字符
        /// </summary>
        private void DrawPointDisbtNumber(Graphics drawGraphic, int columns, int rows,string number,Font numberFont,Color numberColor)
        {
            int iStartCol;
            int iStartRow;
            int iEndCol;
            int iEndRow;
            float fBeginX;
            float fBeginY;
            float fGridWidth;
            float fGridHeight;

            GetDisplayRegion(out iStartRow, out iStartCol, out iEndRow, out iEndCol, out fBeginX, out fBeginY, out fGridWidth, out fGridHeight);

            SizeF szStringSize = drawGraphic.MeasureString(number, numberFont);
            float fLeft = (columns - iStartCol) * fGridWidth + (fGridWidth) / 2-szStringSize.Width / 2+fBeginX;

            float fTop = (rows - iStartRow) * fGridHeight + (fGridHeight) / 2-szStringSize.Height / 2+fBeginY;
            PointF pt = new PointF(fLeft, fTop);
            using (SolidBrush numberBrush = new SolidBrush(numberColor))
            drawGraphic.DrawString(number, numberFont, numberBrush, pt);//绘制虚拟节点字符
        }

    }
    /// <summary>
    /// Overlay record for one cell; GridX and GridY repeat its column and row so the paint loop can
    /// pass them straight to the drawing methods.
    /// </summary>
    public class ShowGrid
    {
        /// <summary>
        /// 0 marks an empty cell; SetPointArray sets it to 1 for cells that hold a point.
        /// </summary>
        public int State { get; set; }
        public int Num { get; set; }
        /// <summary>
        /// A value of 0 means no prefix in the label; getDrawString writes non-zero values before
        /// Num, separated by "|".
        /// </summary>
        public int VirtualPointNumBefore { get; set; }
        public int VirtualPointNumAfter { get; set; }
        public bool Selected { get; set; }
        public int GridX { get; set; }
        public int GridY { get; set; }
    }
}
