/*
 * Handles the draw work mode of the module canvas. A left click, an arrow key or Return picks a
 * grid cell and, unless that cell's State is 1, records it as the last cell and raises
 * DrawOnePointEvent with that grid. Mouse moves report the hovered cell through
 * CurrentGridChangedEvent. Painting reads the draw controller's module data, fills each valid
 * point's cell and writes its number, showing the last placed cell in its own colour. The last
 * cell pair is the only state shared between the mouse, keyboard and paint paths.
 */
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI.IrregularModule.View;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    public class CanvasWorkModeDraw : CanvasWorkModeBase
    {
        //绘点时的回调函数定义
        public delegate void CurrentGridChangedEventHandler(int nColumn, int nRow);

        /// <summary>
        /// Raised on every mouse move over an existing grid with that grid's column and row,
        /// including repeated moves inside the same cell.
        /// </summary>
        public event CurrentGridChangedEventHandler CurrentGridChangedEvent = null;

        public delegate void DrawOnePointEventHandler(DrawGrid oneGrid);
        /// <summary>
        /// Raised with the target grid when a click, arrow key or Return reaches a grid whose State
        /// is not 1. The mode itself changes no point data.
        /// </summary>
        public event DrawOnePointEventHandler DrawOnePointEvent = null;

        protected SolidBrush _occupiedBrush = new SolidBrush(Color.Salmon);
        /// <summary>
        /// -1 in either field means no cell has been placed yet, which disables the arrow keys and
        /// Return.
        /// </summary>
        private int _nLastGridX = -1;   //最后一点操作的X轴
        private int _nLastGridY = -1;   //最后一点操作的Y轴

        /// <summary>
        /// Sky blue marks the last placed cell in OnPainted, while every other placed point uses
        /// the salmon brush.
        /// </summary>
        protected SolidBrush _lastGridBrush = new SolidBrush(Color.SkyBlue);

        private Font _moduleNumberFont = new Font("System", 12, FontStyle.Bold);
        private SolidBrush _ptEdgeFocusBrush = new SolidBrush(Color.Black);
        private SolidBrush _fontBrush = new SolidBrush(Color.Black);

        #region Constructor
        public CanvasWorkModeDraw(ModuleDrawCanvas canvas)
            : base(canvas)
        {
        }
        #endregion

        #region Methods--Event Handler

        /// <summary>
        /// 向下按键触发的操作
        /// </summary>
        private void onKeyDownDownEventHandler()
        {
            // Each arrow handler steps one cell from the last placed cell and stops at the canvas
            // edge. For example, with Row 10 and the last row at 9, Down does nothing.
            if (_nLastGridX == -1 || _nLastGridY == -1)
                return;

            if (_nLastGridY < _canvas.Row - 1)
            {
                int lastX = _nLastGridX;
                int lastY = _nLastGridY + 1;
                this.onKeyDownEventHandler(lastX, lastY);
            }
        }

        /// <summary>
        /// 向上按键触发的操作
        /// </summary>
        private void onKeyDownUpEventHandler()
        {
            if (_nLastGridX == -1 || _nLastGridY == -1)
                return;

            if (_nLastGridY > 0)
            {
                int lastX = _nLastGridX;
                int lastY = _nLastGridY - 1;
                this.onKeyDownEventHandler(lastX, lastY);
            }
        }

        /// <summary>
        /// 向左按键触发的操作
        /// </summary>
        private void onKeyDownLeftEventHandler()
        {
            if (_nLastGridX == -1 || _nLastGridY == -1)
                return;

            if (_nLastGridX > 0)
            {
                int lastX = _nLastGridX - 1;
                int lastY = _nLastGridY;
                this.onKeyDownEventHandler(lastX, lastY);
            }
        }

        /// <summary>
        /// 向右按键触发的操作
        /// </summary>
        private void onKeyDownRightEventHandler()
        {
            if (_nLastGridX == -1 || _nLastGridY == -1)
                return;

            if (_nLastGridX < _canvas.Column - 1)
            {
                int lastX = _nLastGridX + 1;
                int lastY = _nLastGridY;
                this.onKeyDownEventHandler(lastX, lastY);
            }
        }

        /// <summary>
        /// 按键操作
        /// </summary>
        /// <param name="newGridX">新X轴</param>
        /// <param name="newGridY">新Y轴</param>
        private void onKeyDownEventHandler(int newGridX, int newGridY)
        {
            // A target whose State is 1 makes the method return without moving the last cell.
            // Arrow keys therefore cannot step onto or past an occupied cell.
            DrawGrid tmpDrawGrid = _canvas.Context.DrawController.View.GetOneGrid(newGridX, newGridY) as DrawGrid;
            if (tmpDrawGrid == null)
                return;
            else
            {
                //已占用的Grid不可绘点
                if (tmpDrawGrid.State == 1)
                    return;

                // The last cell is updated before the event fires, so handlers and the next paint
                // see the new position.
                _nLastGridX = newGridX;
                _nLastGridY = newGridY;

                if (DrawOnePointEvent != null)
                    DrawOnePointEvent(tmpDrawGrid);

                _canvas.RefreshPanels();
            }
        }
        #endregion

        #region Methods--Virtual public

        /// <summary>
        /// Canvas鼠标按键按下时触发的事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        public override void OnMouseDownEventHandler(object sender, MouseEventArgs e)
        {
            // Scroll offsets default to zero when the query fails. The cell is the scrolled pixel
            // divided by the grid size, truncated.
            int nDatumX;
            if (!_canvas.GetHScrollPosition(out nDatumX))
            {
                nDatumX = 0;
            }

            int nDatumY;
            if (!_canvas.GetVScrollPosition(out nDatumY))
            {
                nDatumY = 0;
            }

            //(e.X + 滚动位置) / GridWidth = 第几个灯点
            int nGridX = (int)((e.X + nDatumX) / _canvas.GridWidth);
            int nGridY = (int)((e.Y + nDatumY) / _canvas.GridHeight);

            //如果点击的Grid超出可绘制范围，则直接返回不执行后续操作
            DrawGrid tmpDrawGrid = _canvas.Context.DrawController.View.GetOneGrid(nGridX, nGridY) as DrawGrid;
            // Clicks that land on no grid are ignored, and so are buttons other than the left one.
            if (tmpDrawGrid == null)
                return;

            if (e.Button == MouseButtons.Left)
            {
                //不可绘点，则直接返回 
                if (tmpDrawGrid.State == 1)
                    return;

                _nLastGridX = nGridX;
                _nLastGridY = nGridY;

                //调用绘点的回调函数
                if (DrawOnePointEvent != null)
                    DrawOnePointEvent(tmpDrawGrid);

                _canvas.RefreshPanels();
            }
        }

        /// <summary>
        /// Canvas中按键事件的响应
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">PreviewKeyDownEventArgs</param>
        public override void OnKeyDownEventHandler(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                this.onKeyDownLeftEventHandler();
            }
            else if (e.KeyCode == Keys.Right)
            {
                this.onKeyDownRightEventHandler();
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.onKeyDownUpEventHandler();
            }
            else if (e.KeyCode == Keys.Down)
            {
                this.onKeyDownDownEventHandler();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return tries the last placed grid; nothing happens before the first placement.
                if (_nLastGridX == -1 || _nLastGridY == -1)
                    return;

                this.onKeyDownEventHandler(_nLastGridX, _nLastGridY);
            }
        }

        /// <summary>
        /// Canvas鼠标在Canvas上移动时触发的事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        public override void OnMouseMoveEventHandler(object sender, MouseEventArgs e)
        {
            // Uses the same pixel-to-cell arithmetic as mouse down, and moves outside any grid
            // raise nothing.
            int nDatumX;
            if (!_canvas.GetHScrollPosition(out nDatumX))
            {
                nDatumX = 0;
            }

            int nDatumY;
            if (!_canvas.GetVScrollPosition(out nDatumY))
            {
                nDatumY = 0;
            }

            int nGridX = (int)((e.X + nDatumX) / _canvas.GridWidth);
            int nGridY = (int)((e.Y + nDatumY) / _canvas.GridHeight);

            //如果移动的点超出可绘制范围，则直接返回不执行后续操作
            DrawGrid tmpDrawGrid = _canvas.Context.DrawController.View.GetOneGrid(nGridX, nGridY) as DrawGrid;
            if (tmpDrawGrid == null)
            {
                return;
            }
            else
            {
                if (CurrentGridChangedEvent != null)
                    CurrentGridChangedEvent(tmpDrawGrid.Columns, tmpDrawGrid.Rows);
            }
        }

        /// <summary>
        /// 绘制虚点、灯点信息
        /// </summary>
        /// <param name="oneGrid">网格</param>
        /// <returns>绘制显示字符串</returns>
        private string getDrawString(DrawGrid oneGrid)
        {
            // Joins the virtual-point counts before and after with the point number, leaving out
            // zeros. Num 5 with 2 before and 0 after gives 2|5, with 0 before and 3 after gives
            // 5|3, and with both gives 2|5|3.
            string str = oneGrid.Num.ToString();
            if (oneGrid.VirtualPointNumBefore != 0)
                str = oneGrid.VirtualPointNumBefore.ToString() + "|" + str;
            if (oneGrid.VirtualPointNumAfter != 0)
                str = str + "|" + oneGrid.VirtualPointNumAfter.ToString();
            return str;
        }

        /// <summary>
        /// Canvas重绘时触发的事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">PaintEventArgs</param>
        public override void OnPainted(object sender, PaintEventArgs e)
        {
            //如果当前鼠标所在的位置是0，0则不显示，用于解决鼠标离开后还显示在Canvas的问题
            if ((_canvas.LastMousePoint.X != 0) || (_canvas.LastMousePoint.Y != 0))
            {
                //绘制鼠标当前所在的位置
                this.DrawPointInfo(e.Graphics, _canvas.CalcuteMouseCurrentColumn(), _canvas.CalcuteMouseCurrentRow(), _canvas.CurrentDrawBrush);
            }

            //绘制红点
            foreach (ModuleDataGroupDataModel dataGroup in _canvas.Context.DrawController.ModuleData.DataGroupDataList)
            {
                // Each point that is neither invalid nor virtual is looked up by its X and Y, and
                // points whose cell has no grid are skipped. The hover cell is drawn before this
                // loop runs.
                foreach (ModuleScanDataModel scanData in dataGroup.ScanDataList)
                {
                    foreach (PointOnModuleModel point in scanData.PointList)
                    {
                        if (!point.IsInvalidPoint() && !point.IsVirtualPoint())
                        {
                            DrawGrid tmpDrawGrid = _canvas.Context.DrawController.View.GetOneGrid(point.X, point.Y) as DrawGrid;
                            if (tmpDrawGrid != null)
                            {
                                // The last placed cell gets the sky-blue brush and every other
                                // point gets the salmon brush. Both also get their label from
                                // getDrawString.
                                if (tmpDrawGrid.Columns == _nLastGridX && tmpDrawGrid.Rows == _nLastGridY)
                                {
                                    //绘制最新一次操作的灯点
                                    this.DrawPointInfo(e.Graphics, tmpDrawGrid.Columns, tmpDrawGrid.Rows, _lastGridBrush);
                                }
                                else
                                {
                                    //绘制其他的灯点
                                    this.DrawPointInfo(e.Graphics, tmpDrawGrid.Columns, tmpDrawGrid.Rows, _occupiedBrush);
                                }
                                this.DrawPointDisbtNumber(e.Graphics, tmpDrawGrid.Columns, tmpDrawGrid.Rows, getDrawString(tmpDrawGrid), _moduleNumberFont, _fontBrush.Color);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
