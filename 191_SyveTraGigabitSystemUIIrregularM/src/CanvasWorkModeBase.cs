/*
 * Base class for canvas work modes: it draws single grid cells on a ModuleDrawCanvas and gives
 * empty paint, mouse and key handlers that a derived mode can override. Each drawing method asks
 * the canvas for its visible region through GetDisplayRegion: the first visible row and column,
 * the visible counts, the pixel origin and the cell size. It then maps a cell index to pixels as
 * (index - first visible index) * cell size + origin. DrawPointInfo chains GetPointGridInfo, which
 * checks range and visibility and finds the pixel corner, into DrawRectangle, which fills and
 * outlines the cell.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// 画布工作模式基类
    /// </summary>
    public class CanvasWorkModeBase
    {
        /// <summary>
        /// Canvas passed to the constructor; every drawing method reads its grid geometry, line
        /// width and scroll bar state from here.
        /// </summary>
        protected ModuleDrawCanvas _canvas;
        /// <summary>
        /// Fill for the highlighted cell in DrawCurrent; protected, so a derived mode can swap it.
        /// </summary>
        protected SolidBrush _currentGridBrush = new SolidBrush(Color.SkyBlue);
        /// <summary>
        /// Only its Color is used: DrawPointInfo passes it to DrawRectangle as the cell border
        /// color.
        /// </summary>
        private SolidBrush _ptEdgeFocusBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="canvas"></param>
        public CanvasWorkModeBase(ModuleDrawCanvas canvas)
        {
            _canvas = canvas;
        }

        /// <summary>
        /// 重绘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnPainted(object sender, PaintEventArgs e)
        {
            // do noting here
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnMouseDownEventHandler(object sender, MouseEventArgs e)
        {
            // do noting here
        }

        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnMouseUpEventHandler(object sender, MouseEventArgs e)
        {
            // do noting here
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnMouseMoveEventHandler(object sender, MouseEventArgs e)
        {
            // do noting here
        }

        /// <summary>
        /// 键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnKeyDownEventHandler(object sender, PreviewKeyDownEventArgs e)
        {
            // do noting here
        }

        /// <summary>
        /// 键盘抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnKeyDownUpHandler(object sender, KeyEventArgs e)
        {
            // do noting here
        }

        /// <summary>
        /// 绘制点距
        /// </summary>
        /// <param name="drawGraphic"></param>
        /// <param name="columns"></param>
        /// <param name="rows"></param>
        /// <param name="number"></param>
        /// <param name="numberFont"></param>
        /// <param name="numberColor"></param>
        public void DrawPointDisbtNumber(Graphics drawGraphic, int columns, int rows, string number, Font numberFont, Color numberColor)
        {
            int nBegCol, nBegRow, nCountColumn, nCountRow;
            float fGridBegX, fGridBegY, fGridWidth, fGridHeight;
            // The bool result is not checked here, so the out values are used as GetDisplayRegion
            // leaves them even when it returns false.
            _canvas.GetDisplayRegion(out nBegRow, out nBegCol, out nCountRow, out nCountColumn,
                out fGridBegX, out fGridBegY, out fGridWidth, out fGridHeight);             //先获得网格信息

            // The measured text size is needed to centre the string, because DrawString places
            // text by its top-left corner.
            SizeF numberSize = drawGraphic.MeasureString(number, numberFont);               //根据字符串和字体，测字符串表示时占用的大小

            // Cell left edge plus half a cell, minus half the text width, centres the text
            // horizontally. Example: columns 5, nBegCol 2, width 20, text width 10, fGridBegX 3
            // gives 3*20 + 10 - 5 + 3 = 68.
            var nGridBegX = (columns - nBegCol) * fGridWidth + fGridWidth / 2 - numberSize.Width / 2 + fGridBegX;      //计算当前像素居中
            var nGridBegY = (rows - nBegRow) * fGridHeight + fGridHeight / 2 - numberSize.Height / 2 + fGridBegY;      //计算当前像素居中

            // The brush is built from numberColor on each call and disposed by the using block
            // right after DrawString.
            using (var numberBrush = new SolidBrush(numberColor))
            drawGraphic.DrawString(number,                                                  //要写出的字符串
                numberFont,                                                                 //字体
                numberBrush,                                                                //字体颜色
                new PointF(nGridBegX, nGridBegY));                                          //写出的矩形坐标的左上角坐标
        }

        /// <summary>
        /// 绘制当前操作的像素点
        /// </summary>
        /// <param name="drawGraphic"></param>
        /// <param name="ColNo"></param>
        /// <param name="RowNo"></param>
        public void DrawCurrent(Graphics drawGraphic, int ColNo, int RowNo)
        {
            // 1. 计算当前处于屏幕中的网格
            int nBegCol;
            int nBegRow;
            int nCountColumn;
            int nCountRow;
            float fGridBegX, fGridBegY, fGridWidth, fGridHeight;
            // Nothing is drawn when GetDisplayRegion returns false.
            if (_canvas.GetDisplayRegion(out nBegRow, out nBegCol, out nCountRow, out nCountColumn,
                out fGridBegX, out fGridBegY, out fGridWidth, out fGridHeight))
            {
                // 2. 计算该格子在屏幕中的位置
                var nGridBegX = (int)((ColNo - nBegCol) * _canvas.GridWidth + (int)fGridBegX);
                // Unlike GetPointGridInfo, the step size here is _canvas.GridWidth/GridHeight, not
                // the fGridWidth/fGridHeight just returned. The origin is truncated to int before
                // it is added.
                var nGridBegY = (int)((RowNo - nBegRow) * _canvas.GridHeight + (int)fGridBegY);

                // 3. 绘制格子
                drawGraphic.FillRectangle(_currentGridBrush,
                    new RectangleF(nGridBegX + (int)(1 * _canvas.LineWidth),
                        nGridBegY + (int)(1 * _canvas.LineWidth),
                        _canvas.GridWidth - 2 * _canvas.LineWidth,
                        _canvas.GridHeight - 2 * _canvas.LineWidth));

                // The white frame is drawn after the fill so it lies on top. Example with
                // LineWidth 1 and GridWidth 20: fill starts at x+1 with width 18, then the 2-pixel
                // frame starts at x+2 with width 17.
                using (var highlightPen = new Pen(Color.White, _canvas.LineWidth * 2))
                drawGraphic.DrawRectangle(highlightPen, new Rectangle(nGridBegX + (int)(2 * _canvas.LineWidth),
                    nGridBegY + (int)(2 * _canvas.LineWidth),
                    (int)(_canvas.GridWidth - 3 * _canvas.LineWidth),
                    (int)(_canvas.GridHeight - 3 * _canvas.LineWidth)));
            }
        }

        #region 显示过程中，背景和呼吸灯

        /// <summary>
        /// 绘制像素点信息（包括实际像素点和虚像素点）
        /// </summary>
        /// <param name="drawGraphic"></param>
        /// <param name="nColNo"></param>
        /// <param name="nRowNo"></param>
        public void DrawPointInfo(Graphics drawGraphic, int nColNo, int nRowNo, SolidBrush brush)
        {
            // A false result means the cell index is outside the canvas or the display region is
            // unavailable, so there is nothing to draw.
            if (!GetPointGridInfo(nColNo, nRowNo, out float fGridBegX, out float fGridBegY, out float fGridWidth,
                out float fGridHeight, out bool IsIndrawZone))
            {
                return;
            }

            // A cell can exist but be scrolled out of view. GetPointGridInfo still returns true
            // for it, so visibility has to be checked separately.
            if (!IsIndrawZone)
                return;

            // 绘制矩形基础元素
            DrawRectangle(drawGraphic, nColNo, nRowNo, _ptEdgeFocusBrush.Color, brush.Color, fGridBegX, fGridBegY, fGridWidth, fGridHeight);
        }

        /// <summary>
        /// Returns false for an index outside 0..Column-1 / 0..Row-1 or when the display region is
        /// unavailable; all outputs stay zero in those cases. Otherwise it returns true, fills in
        /// the cell's pixel corner and size, and sets IsIndrawZone to whether the cell falls within
        /// the visible bounds.
        /// </summary>
        public bool GetPointGridInfo(int nColNo, int nRowNo, out float fGridBegX,
            out float fGridBegY, out float fGridWidth, out float fGridHeight, out bool IsIndrawZone)
        {
            fGridBegX = 0f;
            fGridBegY = 0f;
            fGridWidth = 0f;
            fGridHeight = 0f;
            IsIndrawZone = false;

            // Range check against the whole canvas, done before asking for the display region.
            if (nColNo < 0 || nRowNo < 0 || nColNo >= _canvas.Column || nRowNo >= _canvas.Row)
            {
                return false;
            }

            // 1. 计算当前处在于屏幕中的网格
            if (!_canvas.GetDisplayRegion(out int nBegRow, out int nBegCol, out int nCountRow, out int nCountColumn,
                out float fBegX, out float fBegY, out fGridWidth, out fGridHeight))
            {
                // fGridWidth/fGridHeight are written straight from GetDisplayRegion, so they can
                // be non-zero even on this false path.
                return false;
            }

            // The counts are clamped to the last valid index and then used as upper bounds on the
            // index. Example: nCountRow 40 on a 30-row canvas becomes 29.
            nCountRow = System.Math.Min(nCountRow, _canvas.Row - 1);
            nCountColumn = System.Math.Min(nCountColumn, _canvas.Column - 1);

            // A cell is in the draw zone only when nBegCol <= column <= nCountColumn and nBegRow
            // <= row <= nCountRow, with the clamped counts.
            if (nColNo < nBegCol || nRowNo < nBegRow || nColNo > nCountColumn || nRowNo > nCountRow)
            {
                IsIndrawZone = false;
            }
            else
            {
                IsIndrawZone = true;
            }

            // 2. 该格子在屏幕中的像素点位置
            fGridBegX = (nColNo - nBegCol) * fGridWidth + fBegX;
            // The position is computed even for cells outside the draw zone, so it can lie off
            // screen. Example: row 7, nBegRow 3, height 20, fBegY 5 gives 4*20 + 5 = 85.
            fGridBegY = (nRowNo - nBegRow) * fGridHeight + fBegY;

            return true;
        }

        /// <summary>
        /// Fills and outlines one cell at the given pixel rectangle. The scroll bar state and
        /// whether the cell is in the last row or column decide how much the fill and border are
        /// shrunk.
        /// </summary>
        public void DrawRectangle(Graphics drawGraphic, int nColNo, int nRowNo, Color borderColor, Color cellBackColor, float fGridBegX, float fGridBegY, float fGridWidth, float fGridHeight)
        {
            // Only nCountRow and nCountColumn are used from this call, as the "last row/column"
            // markers; the geometry comes from the parameters. These counts are not clamped the
            // way GetPointGridInfo clamps them.
            _canvas.GetDisplayRegion(out int nBegRow, out int nBegCol, out int nCountRow, out int nCountColumn,
                            out float fBegX, out float fBegY, out float fWidth, out float fHeight);
            // A new brush and pen are made on every call and disposed at the end.
            var cellBrush = new SolidBrush(cellBackColor);
            var borderPen = new Pen(borderColor, _canvas.LineWidth);
            // The fill is inset by half the line width on each side so it sits inside the border
            // stroke, which is centred on the cell edges. Example: LineWidth 2 and width 20 give a
            // fill from x+1 with width 18.
            if (_canvas.IsShowHScrollBar && _canvas.IsShowVScrollBar)
            {
                // 先填充格子的背景色
                drawGraphic.FillRectangle(cellBrush,
                    new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                    (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth,
                    fGridHeight - _canvas.LineWidth));

                // 绘制框线
                if ((nRowNo + 1) == nCountRow)
                {
                    // 如果是最后一行，高度需要特殊处理一下
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth, fGridHeight - _canvas.LineWidth / 4f);
                }
                else
                {
                    // 其它的正常绘制
                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth, fGridHeight);
                }
            }

            // The four scroll bar blocks cover each true/false combination once, so exactly one of
            // them runs.
            if (_canvas.IsShowHScrollBar && !_canvas.IsShowVScrollBar)
            {
                // With only the horizontal bar shown, the last row has its fill cut by an extra
                // pixel and its border height cut by half a line width.
                if ((nRowNo + 1) == nCountRow)
                {
                    // 如果是最后一行，需要特殊处理
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                        (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth,
                        fGridHeight - _canvas.LineWidth - 1f));

                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth, fGridHeight - _canvas.LineWidth / 2f);
                }
                else
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                        (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth,
                        fGridHeight - _canvas.LineWidth));

                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth, fGridHeight);
                }
            }

            // With only the vertical bar shown, the same trimming is applied to the width of the
            // last column instead of the height of the last row.
            if (!_canvas.IsShowHScrollBar && _canvas.IsShowVScrollBar)
            {
                if ((nColNo + 1) == nCountColumn)
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                        (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth - 1f,
                        fGridHeight - _canvas.LineWidth));

                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth - _canvas.LineWidth / 2f, fGridHeight);
                }
                else
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                        (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth,
                        fGridHeight - _canvas.LineWidth));

                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth, fGridHeight);
                }
            }

            // With no scroll bars, the last row and the last column are each trimmed. The cell
            // where both meet is cut in width and height by one pixel, not by half a line.
            if (!_canvas.IsShowHScrollBar && !_canvas.IsShowVScrollBar)
            {
                // "Last" here means index + 1 equals the visible count from GetDisplayRegion.
                if ((nColNo + 1) != nCountColumn && (nRowNo + 1) != nCountRow)
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                        (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth,
                        fGridHeight - _canvas.LineWidth));

                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth, fGridHeight);
                }
                else if ((nColNo + 1) == nCountColumn && (nRowNo + 1) != nCountRow)
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                        (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth - 1f,
                        fGridHeight - _canvas.LineWidth));

                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth - _canvas.LineWidth / 2f, fGridHeight);
                }
                else if ((nColNo + 1) != nCountColumn && (nRowNo + 1) == nCountRow)
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                        (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth,
                        fGridHeight - _canvas.LineWidth - 1f));

                    drawGraphic.DrawRectangle(borderPen, fGridBegX, fGridBegY,
                        fGridWidth, fGridHeight - _canvas.LineWidth / 2f);
                }
                else
                {
                    drawGraphic.FillRectangle(cellBrush,
                        new RectangleF((fGridBegX + _canvas.LineWidth / 2f),
                        (fGridBegY + _canvas.LineWidth / 2f), fGridWidth - _canvas.LineWidth - 1f,
                        fGridHeight - _canvas.LineWidth - 1f));

                    drawGraphic.DrawRectangle(borderPen, fGridBegX,
                        fGridBegY, fGridWidth - 1,
                        fGridHeight - 1);
                }
            }
            // The brush and pen are released only here, after whichever branch ran.
            cellBrush.Dispose();
            borderPen.Dispose();
        }
        #endregion

    }
}
