/*
 * Handles the cut work mode of the module canvas. Mouse clicks, drags and arrow keys build a set
 * of selected grid cells, and painting shows the cut points, that selection and the current cell.
 * The selection lives in the cut view's SelectedBlockManager as a list of blocks, each holding
 * grids, and the view's CurrentGrid marks the focused cell. Mouse down records the anchor pixel
 * and cell, each mouse move rebuilds a rectangular box from that anchor while the drag flag is
 * set, and mouse up clears the flag. Delete maps the selected grids to cut points through
 * CheckSelectedCutPoints before asking the cut controller to delete them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Controller;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;
using SyveTra.GigabitSystem.UI.IrregularModule.View;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// Every handler reads and writes the cut controller reached through the canvas context, so the
    /// mode itself keeps only drag state and brushes.
    /// </summary>
    public class CanvasWorkModeCut : CanvasWorkModeBase
    {
        private int _nCutMouseCurCol = 0;   //当前cut控制点框的列
        private int _nCutMouseCurRow = 0;   //当前cut控制点框的行
        /// <summary>
        /// The mouse-down column and row are not fixed for a whole drag: getChooseBoxInfo
        /// recomputes them from the stored anchor pixel on every move.
        /// </summary>
        private int _nCutMouseDownCol = 0;  //左键点击frame的列
        private int _nCutMouseDownRow = 0;  //左键点击frame的行
        /// <summary>
        /// Anchor pixel from the last mouse down. It is the source of the down cell and the
        /// reference that decides which side correctMouseCol and correctMouseRow widen.
        /// </summary>
        private int _nMouseDownPixelX = 0;  //鼠标左键按下时 X 的坐标
        private int _nMouseDownPixelY = 0;  //鼠标左键按下时 Y 的坐标

        /// <summary>
        /// Filled as a side effect of every successful getRowAndCol through GetDisplayRegion. The
        /// End column and row set the upper pixel limits used by correctCurPixelPosition.
        /// </summary>
        private int _nCutGridBegRow = 0;    //用于进行坐标计算
        private int _nCutGridBegCol = 0;    //用于进行坐标计算
        private int _nCutGridEndCol = 0;    //用于进行坐标计算
        private int _nCutGridEndRow = 0;    //用于进行坐标计算

        /// <summary>
        /// False between mouse down and mouse up, and OnMouseMoveEventHandler builds a box only
        /// while it is false. Mouse down makes no button check, so any button sets it.
        /// </summary>
        private bool _isLeftMouseUp = true;
        /// <summary>
        /// Reset on each mouse down. Once a Ctrl drag has appended its block, later moves refill
        /// GetLastBlock instead of appending another block.
        /// </summary>
        private bool _isCtrlBoxBlockAdded = false;  //当前拖动是否已添加了ctrl选框block
        /// <summary>
        /// Fill colours used by OnPainted: sky blue for selected grids and yellow for cut points.
        /// </summary>
        protected SolidBrush _selectedGridBrush = new SolidBrush(Color.SkyBlue);
        private SolidBrush _cutPointBrush = new SolidBrush(Color.Yellow);

        #region Constructor
        public CanvasWorkModeCut(ModuleDrawCanvas canvas)
            : base(canvas)
        {
        }
        #endregion

        #region Methods--private

        /// <summary>
        /// 取得鼠标所指向的行列
        /// </summary>
        /// <param name="nPixelX">鼠标指向的X坐标</param>
        /// <param name="nPixelY">鼠标指向的Y坐标</param>
        /// <param name="nCol">对应X坐标的列</param>
        /// <param name="nRow">对应Y坐标的行</param>
        /// <returns></returns>
        private bool getRowAndCol(int nPixelX, int nPixelY, out int nCol, out int nRow)
        {
            // GetRowColumnIndexFromXY must assign both outs on every normal return, so these -1
            // values are always overwritten by that call.
            nCol = -1;
            nRow = -1;

// 1. 根据X,Y坐标获得Grid位置
            if (_canvas.GetRowColumnIndexFromXY(nPixelX, nPixelY, out nRow, out nCol))
            {
// 2. 获得当前DisplayRegion的相对坐标
                float dSpareLeft, dSpareTop, dMultiples, dMinhight;
                // This call matters for its side effect of refreshing the _nCutGrid* fields from
                // the current display region, and its float outputs are discarded. The method
                // returns true only when both the cell lookup and the region lookup succeed, and
                // every caller here ignores the result.
                if (_canvas.GetDisplayRegion(out _nCutGridBegRow, out _nCutGridBegCol, out _nCutGridEndRow, out _nCutGridEndCol, out dSpareLeft, out dSpareTop, out dMultiples, out dMinhight) == false)
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 校正当前cut列表中的控制点相对坐标，用于动态生成框，解决框过大和过小的问题
        /// </summary>
        /// <param name="nPixelX">X坐标</param>
        /// <param name="nPixelY">Y坐标</param>
        /// <param name="nCurPixelX">校正后的X坐标</param>
        /// <param name="nCurPixelY">校正后的Y坐标</param>
        private void correctCurPixelPosition(int nPixelX, int nPixelY, out int nCurPixelX, out int nCurPixelY)
        {
            // Each axis is clamped on its own to the range 0 to the End cell times the module
            // size. For example, with _nCutGridEndCol 10 and ModuleWidth 16, X = 200 becomes 160
            // and X = -5 becomes 0, while a Y already inside its range is left alone.
            nCurPixelX = nPixelX;
            nCurPixelY = nPixelY;

            if (nPixelX < 0)
            {
                nCurPixelX = 0;
            }
            else if (nPixelX > _nCutGridEndCol * _canvas.ModuleWidth)
            {
                nCurPixelX = _nCutGridEndCol * _canvas.ModuleWidth;
            }

            if (nPixelY < 0)
            {
                nCurPixelY = 0;
            }
            else if (nPixelY > _nCutGridEndRow * _canvas.ModuleHeight)
            {
                nCurPixelY = _nCutGridEndRow * _canvas.ModuleHeight;
            }
        }

        /// <summary>
        /// 校正_nCutMouseCurCol的计数
        /// </summary>
        /// <param name="nCurPixelX"></param>
        private void correctMouseCol(int nCurPixelX)
        {
            // GetChooseGridList builds a rectangle whose width is the column difference, and a
            // zero-width Rectangle intersects nothing, so when both columns match one of them is
            // pushed up by one. Example: down column 3 and current column 3. Dragging at or right
            // of the anchor pixel makes the current column 4, dragging left makes the down column
            // 4, and either way the box spans column 3 only.
            if (_nCutMouseCurCol == _nCutMouseDownCol)
            {
                if (nCurPixelX >= _nMouseDownPixelX && (_nCutMouseCurCol <= _canvas.Column - 1))
                {
                    _nCutMouseCurCol++;
                }
                else if (nCurPixelX < _nMouseDownPixelX && (_nCutMouseDownCol <= _canvas.Column - 1))
                {
                    _nCutMouseDownCol++;
                }
            }
        }

        /// <summary>
        /// 校正_nCutMouseCurRow的计数
        /// </summary>
        /// <param name="nCurPixelY"></param>
        private void correctMouseRow(int nCurPixelY)
        {
            // Same widening for rows, with the same bound as the column check.
            if (_nCutMouseCurRow == _nCutMouseDownRow)
            {
                // Example: with an anchor in row 2 and the cursor above the anchor pixel, the down
                // row becomes 3, so the box still covers row 2.
                if (nCurPixelY >= _nMouseDownPixelY && _nCutMouseCurRow <= _canvas.Row - 1)
                {
                    _nCutMouseCurRow++;
                }
                else if (nCurPixelY < _nMouseDownPixelY && _nCutMouseDownRow <= _canvas.Row - 1)
                {
                    _nCutMouseDownRow++;
                }
            }
        }

        /// <summary>
        /// 取得CutBorder基本信息
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        private void getChooseBoxInfo(int pixelX, int pixelY)
        {
            // Order matters here. The first getRowAndCol refreshes the End fields that
            // correctCurPixelPosition clamps against, and the widening can only run once both
            // cells are known.
            int nCurPixelX;
            int nCurPixelY;
            
            // Re-reading the anchor cell on each move undoes any widening that correctMouseCol or
            // correctMouseRow applied to the down cell on the previous move, so it does not drift.
            getRowAndCol(_nMouseDownPixelX, _nMouseDownPixelY, out _nCutMouseDownCol, out _nCutMouseDownRow);   //重新取得鼠标按下时的行和列
            correctCurPixelPosition(pixelX, pixelY, out nCurPixelX, out nCurPixelY); //校正鼠标移动时的X轴和Y轴的坐标
            getRowAndCol(nCurPixelX, nCurPixelY, out _nCutMouseCurCol, out _nCutMouseCurRow);   //根据XY坐标计算当前鼠标所在的行和列

            correctMouseCol(nCurPixelX);    //校正_nCutMouseCurCol的计数
            correctMouseRow(nCurPixelY);    //校正_nCutMouseCurRow的计数

            // Writes to debug listeners only in builds with DEBUG defined, and does not affect the
            // selection.
            System.Diagnostics.Debug.WriteLine(
                string.Format("_cutMouseDownCol={0}, _cutMouseDownRow={1}, _cutMouseCurCol={2}, _cutMouseCurRow={3}",
                    _nCutMouseDownCol, _nCutMouseDownRow, _nCutMouseCurCol, _nCutMouseCurRow));
        }

        /// <summary>
        /// 获取当前生动截取的CutView
        /// </summary>
        /// <returns>CutView</returns>
        private CutView getCutView()
        {
            // The view is fetched through the controller on every call, so it follows whatever
            // CutController the context holds at that moment.
            return getCutController().View;
        }

        /// <summary>
        /// 取得当前CutController
        /// </summary>
        /// <returns>CutController</returns>
        private CutController getCutController()
        {
            return _canvas.Context.CutController;
        }
        #endregion

        #region Methods--protected
        /// <summary>
        /// 检查所有选中的点，是否已经映射到对应的点坐标
        /// </summary>
        public void CheckSelectedCutPoints()
        {
            //遍历所有的选中点
            _canvas.Context.CutController.SelectedCutPointList.Clear();
            // The list is rebuilt from scratch. For each selected grid, every cut point in every
            // data group and scan is tested, so the cost is selected grids times points. A grid
            // held by more than one block is visited once per block, and its points are added
            // again each time.
            foreach (CutSelectedBlock selectedBlock in this.getCutView().SelectedBlockManager.BlockList)
            {
                foreach (CutGrid selectedGrid in selectedBlock.GridInBlockList)
                {
                    Rectangle selectedRectangle = new Rectangle(selectedGrid.Columns, selectedGrid.Rows, 1, 1);
                    //遍历所有的Cut点, 查找有没有映射到该选中点的点坐标
                    foreach (ModuleDataGroupDataModel dataGroup in getCutController().ModuleData.DataGroupDataList)
                    {
                        foreach (ModuleScanDataModel scanData in dataGroup.ScanDataList)
                        {
                            foreach (CutPointModel cutPoint in scanData.PointList)
                            {
                                //如果是无效点，则不继续参与到后续的Grid重叠点的计算
                                if (cutPoint.IsVirtualPoint())
                                    continue;

                                //计算点坐标在Grid上是否重叠
                                Rectangle pointRectangle = new Rectangle(cutPoint.X, cutPoint.Y, 1, 1);
                                // Two 1-by-1 rectangles intersect only when their corners are
                                // equal. So a point at (4,2) matches only the grid with Columns 4
                                // and Rows 2.
                                if (selectedRectangle.IntersectsWith(pointRectangle))
                                {
                                    //将选中的点添加到selectedCutPointList中
                                    getCutController().SelectedCutPointList.Add(cutPoint);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selection方式是Line类型的时，左右键移动时触发的事件所响应的方法
        /// </summary>
        /// <param name="dir">方向</param>
        private void onKeyDownSelectLineHandler(int dir)
        {
            // dir 0 and 1 step left and right, and 2 and 3 step up and down, matching the arrow
            // keys in OnKeyDownEventHandler. Any other value does nothing. At the canvas edge, or
            // when no grid exists at the target, the method returns with the selection unchanged.
            if (getCutView().CurrentGrid == null)
                return;

            CutGrid newGrid = null;
            if (dir == 0 || dir == 1)
            {
                //选择左边或右边的Grid
                if (dir == 0)
                {
                    if (getCutView().CurrentGrid.Columns == 0)
                        return;
                    //选择左边的Grid
                    newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns - 1, getCutView().CurrentGrid.Rows) as CutGrid;
                }
                else
                {
                    if (getCutView().CurrentGrid.Columns == _canvas.Column - 1)
                        return;
                    //选择右边的Grid
                    newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns + 1, getCutView().CurrentGrid.Rows) as CutGrid;
                }

                if (newGrid == null)
                    return;

                // The current grid moves one step, then the last block is replaced by every
                // existing grid in the new column. For example, Shift+Left from column 5 leaves
                // the last block holding all of column 4.
                getCutView().CurrentGrid = newGrid;

                //添加该列的所有CutGrid
                getCutView().SelectedBlockManager.GetLastBlock().GridInBlockList.Clear();
                for (int nCurrentRow = 0; nCurrentRow < _canvas.Row; nCurrentRow++)
                {
                    CutGrid grid = getCutView().GetOneGrid(newGrid.Columns, nCurrentRow) as CutGrid;
                    if (grid != null)
                        getCutView().SelectedBlockManager.GetLastBlock().GridInBlockList.Add(grid);
                }

                // Returns keyboard focus to the canvas so the next arrow key reaches it.
                _canvas.Focus();
            }
            else if (dir == 2 || dir == 3)
            {
                //选择上边或下边的Grid
                if (dir == 2)
                {
                    if (getCutView().CurrentGrid.Rows == 0)
                        return;
                    //选择上边的Grid
                    newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns, getCutView().CurrentGrid.Rows - 1) as CutGrid;
                }
                else
                {
                    if (getCutView().CurrentGrid.Rows == _canvas.Row - 1)
                        return;
                    //选择下边的Grid
                    newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns, getCutView().CurrentGrid.Rows + 1) as CutGrid;
                }

                if (newGrid == null)
                    return;

                // Same as the column case, except the last block is refilled with the whole row of
                // the new current grid.
                getCutView().CurrentGrid = newGrid;

                //添加该行的所有CutGrid
                getCutView().SelectedBlockManager.GetLastBlock().GridInBlockList.Clear();
                for (int nCurrentColumn = 0; nCurrentColumn < _canvas.Column; nCurrentColumn++)
                {
                    CutGrid grid = getCutView().GetOneGrid(nCurrentColumn, newGrid.Rows) as CutGrid;
                    if (grid != null)
                        getCutView().SelectedBlockManager.GetLastBlock().GridInBlockList.Add(grid);
                }

                _canvas.Focus();
            }
        }

        /// <summary>
        /// 取消选中状态
        /// </summary>
        /// <param name="dir">Grid方向</param>
        private void onKeyDownCancelSelectHandler(int dir)
        {
            // Moves the current grid one step like the line handler, then removes the grid it
            // lands on from the last block only. Copies of that grid in earlier blocks stay
            // selected and are still painted.
            if (getCutView().CurrentGrid == null)
                return;

            CutGrid newGrid = null;
            if (dir == 0)
            {
                if (getCutView().CurrentGrid.Columns == 0)
                    return;
                //选择左边的Grid
                newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns - 1, getCutView().CurrentGrid.Rows) as CutGrid;
            }
            else if (dir == 1)
            {
                if (getCutView().CurrentGrid.Columns == _canvas.Column - 1)
                    return;
                //选择右边的Grid
                newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns + 1, getCutView().CurrentGrid.Rows) as CutGrid;
            }
            else if (dir == 2)
            {
                if (getCutView().CurrentGrid.Rows == 0)
                    return;
                //选择上边的Grid
                newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns, getCutView().CurrentGrid.Rows - 1) as CutGrid;
            }
            else if (dir == 3)
            {
                if (getCutView().CurrentGrid.Rows == _canvas.Row - 1)
                    return;
                //选择下边的Grid
                newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns, getCutView().CurrentGrid.Rows + 1) as CutGrid;
            }

            if (newGrid == null)
                return;

            getCutView().CurrentGrid = newGrid;

            //移除该列的当前CutGrid
            getCutView().SelectedBlockManager.GetLastBlock().GridInBlockList.Remove(newGrid);

            _canvas.Focus();
        }

        /// <summary>
        /// 添加选中状态
        /// </summary>
        /// <param name="dir"></param>
        private void onKeyDownAppendSelectHandler(int dir)
        {
            // Moves the current grid one step and adds the grid it lands on to the last block, so
            // repeated arrow presses extend a path of selected cells.
            if (getCutView().CurrentGrid == null)
                return;

            CutGrid newGrid = null;
            if (dir == 0)
            {
                if (getCutView().CurrentGrid.Columns == 0)
                    return;
                //选择左边的Grid
                newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns - 1, getCutView().CurrentGrid.Rows) as CutGrid;
            }
            else if (dir == 1)
            {
                if (getCutView().CurrentGrid.Columns == _canvas.Column - 1)
                    return;
                //选择右边的Grid
                newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns + 1, getCutView().CurrentGrid.Rows) as CutGrid;
            }
            else if (dir == 2)
            {
                if (getCutView().CurrentGrid.Rows == 0)
                    return;
                //选择上边的Grid
                newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns, getCutView().CurrentGrid.Rows - 1) as CutGrid;
            }
            else if (dir == 3)
            {
                if (getCutView().CurrentGrid.Rows == _canvas.Row - 1)
                    return;
                //选择下边的Grid
                newGrid = getCutView().GetOneGrid(getCutView().CurrentGrid.Columns, getCutView().CurrentGrid.Rows + 1) as CutGrid;
            }

            if (newGrid == null)
                return;

            // If the new grid is already in the last block, the method returns right after moving
            // CurrentGrid, skipping both the add and the Focus call.
            getCutView().CurrentGrid = newGrid;

            //添加该列的当前CutGrid
            if (getCutView().SelectedBlockManager.GetLastBlock().GridInBlockList.Contains(newGrid))
                return;
            getCutView().SelectedBlockManager.GetLastBlock().GridInBlockList.Add(newGrid);

            _canvas.Focus();
        }

        /// <summary>
        /// 更新选中的Cut点坐标
        /// </summary>
        /// <param name="col">当前Module的列数</param>
        /// <param name="row">当前Module的行数</param>
        /// <param name="dataDirectionType">数据排列方向</param>
        public void UpdateSelectedCutPoints(int col, int row, DataDirectionType dataDirectionType)
        {
            //遍历所有的选中点
            _canvas.Context.CutController.SelectedCutPointList.Clear();
            // Unlike CheckSelectedCutPoints, points are filtered by the (-1,-1) coordinate test
            // rather than IsVirtualPoint. A (-1,-1) point can also be given coordinates here,
            // which changes the shared point model and not just the selection list.
            foreach (CutSelectedBlock selectedBlock in this.getCutView().SelectedBlockManager.BlockList)
            {
                foreach (CutGrid selectedGrid in selectedBlock.GridInBlockList)
                {
                    //引入索引号
                    int nPointNo = -1;
                    // nPointNo starts at -1 and is raised before each use, so the first point
                    // across all groups and scans is index 0. It restarts for every selected grid.
                    Rectangle selectedRectangle = new Rectangle(selectedGrid.Columns, selectedGrid.Rows, 1, 1);
                    //根据排列方向，设置某点的索引号
                    int nDesignGridCoord = 0;
                    // nDesignGridCoord is the grid's position in data order: row-major for the MSB
                    // left-to-right direction and column-major for any other value. Example with
                    // col 8 and row 4 for a grid at column 2, row 3: row-major gives 2 + 3*8 = 26
                    // and column-major gives 2*4 + 3 = 11.
                    if (dataDirectionType == DataDirectionType.LeftToRightThenTopToBottomMSBDataFirst)
                        nDesignGridCoord = selectedGrid.Columns + selectedGrid.Rows * col;
                    else
                        nDesignGridCoord = selectedGrid.Columns * row + selectedGrid.Rows;

                    //遍历所有的Cut点，查找有没有映射到该选中点的点坐标
                    foreach (ModuleDataGroupDataModel dataGroup in this.getCutController().ModuleData.DataGroupDataList)
                    {
                        foreach (ModuleScanDataModel scanData in dataGroup.ScanDataList)
                        {
                            foreach (CutPointModel cutPoint in scanData.PointList)
                            {
                                //加入索引号的引用
                                nPointNo++;

                                //以不为(-1, -1)的灯点作为外形参考点
                                if (cutPoint.X != -1 || cutPoint.Y != -1)
                                {
                                    //计算点坐标在Grid上是否重叠
                                    Rectangle pointRectangle = new Rectangle(cutPoint.X, cutPoint.Y, 1, 1);
                                    if (selectedRectangle.IntersectsWith(pointRectangle))
                                    {
                                        getCutController().SelectedCutPointList.Add(cutPoint);
                                    }    
                                }
                                else
                                {
                                    //新增：当mouseDown时，选中的灯点坐标为无效点时，依据索引更新，使染上黄色
                                    if (nDesignGridCoord == nPointNo)
                                    {
                                        if (cutPoint.X == -1 && cutPoint.Y == -1)
                                        {
                                            // A (-1,-1) point whose running index equals the
                                            // grid's data-order position takes the grid's column
                                            // and row. The check that follows then matches it and
                                            // adds it to the selection.
                                            cutPoint.X = selectedGrid.Columns;
                                            cutPoint.Y = selectedGrid.Rows;
                                        }
                                    }

                                    //以不为(-1, -1)的灯点作为外形参考点
                                    if (cutPoint.X != -1 || cutPoint.Y != -1)
                                    {
                                        //计算点坐标在Grid上是否重叠
                                        Rectangle pointRectangle = new Rectangle(cutPoint.X, cutPoint.Y, 1, 1);
                                        if (selectedRectangle.IntersectsWith(pointRectangle))
                                        {
                                            getCutController().SelectedCutPointList.Add(cutPoint);
                                        }
                                    } 
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 得到Grid框框里面的Grid列表
        /// </summary>
        /// <param name="beginCol">框框的起始列</param>
        /// <param name="beginRow">框框的起始行</param>
        /// <param name="endCol">框框的终止列</param>
        /// <param name="endRow">框框的终止行</param>
        /// <returns>选中的Grid列表</returns>
        public List<CutGrid> GetChooseGridList(int beginCol, int beginRow, int endCol, int endRow)
        {
            List<CutGrid> retList = new List<CutGrid>();

            // The rectangle is half-open: it covers columns from the smaller value up to, but not
            // including, the larger one. Example: begin (2,1) and end (5,3) give X 2, Y 1, width 3
            // and height 2, which selects columns 2 to 4 and rows 1 to 2. Equal columns or rows
            // give zero size and an empty list, which is why the box is widened first.
            Rectangle chooseRectangle = new Rectangle(Math.Min(beginCol, endCol), Math.Min(beginRow, endRow),
                Math.Abs(beginCol - endCol), Math.Abs(beginRow - endRow));
            //遍历所有的Cut点, 查找有没有映射到该选中点的点坐标
            foreach (CutGrid grid in getCutView().GridDict.Values)
            {
                //计算点坐标在Grid上是否重叠
                Rectangle gridRectangle = new Rectangle(grid.Columns, grid.Rows, 1, 1);
                if (chooseRectangle.IntersectsWith(gridRectangle))
                {
                    //将选中的Grid添加到selectedGridList中
                    retList.Add(grid);
                }
            }

            return retList;
        }
        #endregion

        #region Methods--Event Handler
        /// <summary>
        /// Canvas鼠标左键按下时触发的事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        public override void OnMouseDownEventHandler(object sender, MouseEventArgs e)
        {
            // The anchor pixel is kept for the drag, and getRowAndCol also refreshes the
            // display-region bounds used for clamping.
            _nMouseDownPixelX = e.X;
            _nMouseDownPixelY = e.Y;

            getRowAndCol(_nMouseDownPixelX, _nMouseDownPixelY, out _nCutMouseDownCol, out _nCutMouseDownRow);
            _isLeftMouseUp = false;
            // Clearing this flag makes the next Ctrl drag append a new block rather than refill
            // one left from an earlier drag.
            _isCtrlBoxBlockAdded = false;

            int nDatumX;
            // A failed scroll query counts as zero offset, on both axes.
            if (!_canvas.GetHScrollPosition(out nDatumX))
            {
                nDatumX = 0;
            }

            int nDatumY;
            if (!_canvas.GetVScrollPosition(out nDatumY))
            {
                nDatumY = 0;
            }

            // The clicked cell is the scrolled pixel divided by the grid size, truncated. For
            // example, e.X 45 with scroll 100 and GridWidth 16 gives 145 / 16, which is column 9.
            int nGridX = (int)((e.X + nDatumX) / _canvas.GridWidth);
            int nGridY = (int)((e.Y + nDatumY) / _canvas.GridHeight);

            // With Ctrl held, the clicked grid becomes current and is added as a new one-grid
            // block only if no block already holds it, so earlier selections stay.
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                //按住ctrl则将所有当前block添加到选中集合
                CutGrid grid = getCutView().GetOneGrid(nGridX, nGridY) as CutGrid;
                if ( grid != null)
                {
                    getCutView().CurrentGrid = grid;
                    //如果当前block未选中，则将后block添加到选中grid集合中
                    if (!getCutView().SelectedBlockManager.Contains(grid))
                    {
                        CutSelectedBlock selectedBlock = new CutSelectedBlock();
                        selectedBlock.GridInBlockList.Add(grid);
                        getCutView().SelectedBlockManager.BlockList.Add(selectedBlock);
                    }
                }
            }
            else
            {
                //如果没有按住ctrl则清空选中集合后添加当前block
                getCutView().SelectedBlockManager.BlockList.Clear();
                // Without Ctrl the selection is cleared first. A click outside any grid therefore
                // empties the selection and leaves CurrentGrid as it was.
                CutGrid grid = getCutView().GetOneGrid(nGridX, nGridY) as CutGrid;
                if (grid != null)
                {
                    getCutView().CurrentGrid = grid;
                    CutSelectedBlock selectedBlock = new CutSelectedBlock();
                    selectedBlock.GridInBlockList.Add(grid);
                    getCutView().SelectedBlockManager.BlockList.Add(selectedBlock);
                }
            }
            _canvas.RefreshPanels();
        }

        /// <summary>
        /// Canvas重绘时触发的事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">PaintEventArgs</param>
        public override void OnPainted(object sender, PaintEventArgs e)
        {
            //将Cut过的Grid上的点设置上颜色
            foreach (ModuleDataGroupDataModel dataGroup in this.getCutController().ModuleData.DataGroupDataList)
            {
                // Drawing order decides what stays visible: cut points first, selected grids after
                // them, then the current grid's frame last. A selected cell is therefore drawn
                // after the cut point it holds.
                foreach (ModuleScanDataModel scanData in dataGroup.ScanDataList)
                {
                    foreach (CutPointModel cutPoint in scanData.PointList)
                    {
                        //如果Cut点是无效点则不进行绘图
                        if (cutPoint.IsVirtualPoint())
                            continue;

                        // One shared brush is used for every point on every paint.
                        this.DrawPointInfo(e.Graphics, cutPoint.X, cutPoint.Y, _cutPointBrush);
                    }
                }
            }

            //将选中的多个Grid设置颜色
            foreach (CutSelectedBlock selectedBlock in this.getCutView().SelectedBlockManager.BlockList)
            {
                foreach (CutGrid selectedGrid in selectedBlock.GridInBlockList)
                {
                    this.DrawPointInfo(e.Graphics, selectedGrid.Columns, selectedGrid.Rows, _selectedGridBrush);
                }
            }

            //将当前Grid框选上最大框
            if (getCutView().CurrentGrid != null)
                this.DrawCurrent(e.Graphics, getCutView().CurrentGrid.Columns, getCutView().CurrentGrid.Rows);
        }

        /// <summary>
        /// Canvas中按键事件的响应
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">PreviewKeyDownEventArgs</param>
        public override void OnKeyDownEventHandler(object sender, PreviewKeyDownEventArgs e)
        {
            // Delete first rebuilds the controller's SelectedCutPointList from the selected grids.
            // It then calls DeleteSelectedCutPoints and clears both CurrentGrid and every block.
            if (e.KeyCode == Keys.Delete)
            {
                //检查选中的灯点是否已经映射到所选中的Grid .
                CheckSelectedCutPoints();
                
                _canvas.Context.CutController.DeleteSelectedCutPoints(true);
                _canvas.Context.CutController.View.CurrentGrid = null;
                _canvas.Context.CutController.View.SelectedBlockManager.BlockList.Clear();
                _canvas.RefreshPanels();
            }
            else if (e.KeyCode == Keys.Z)//撤退
            {
                // Z and Y act only together with Ctrl: Ctrl+Z calls Retracement and Ctrl+Y calls
                // Redo on the cut controller.
                if (e.Control)
                {
                    _canvas.Context.CutController.Retracement();
                    _canvas.RefreshPanels();
                }
            }
            else if (e.KeyCode == Keys.Y)//恢复
            {
        	    if (e.Control)
                {
                    _canvas.Context.CutController.Redo();
                    _canvas.RefreshPanels();
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                // For each arrow, Ctrl is tested before Shift, so Ctrl+Shift removes like Ctrl
                // alone. Shift selects the whole line, and a bare arrow appends the next cell.
                if (e.Control)
                {
                    this.onKeyDownCancelSelectHandler(0);
                }
                else if (e.Shift)
                {
                    this.onKeyDownSelectLineHandler(0);
                }
                else
                {
                    onKeyDownAppendSelectHandler(0);
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                if (e.Control)
                {
                    this.onKeyDownCancelSelectHandler(1);
                }
                else if (e.Shift)
                {
                    this.onKeyDownSelectLineHandler(1);
                }
                else
                {
                    this.onKeyDownAppendSelectHandler(1);
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (e.Control)
                {
                    this.onKeyDownCancelSelectHandler(2);
                }
                else if (e.Shift)
                {
                    this.onKeyDownSelectLineHandler(2);
                }
                else
                {
                    this.onKeyDownAppendSelectHandler(2);
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (e.Control)
                {
                    this.onKeyDownCancelSelectHandler(3);
                }
                else if (e.Shift)
                {
                    this.onKeyDownSelectLineHandler(3);
                }
                else
                {
                    this.onKeyDownAppendSelectHandler(3);
                }
            }
            // Runs for every key, so Delete, Ctrl+Z and Ctrl+Y refresh twice and unhandled keys
            // still trigger a refresh.
            _canvas.RefreshPanels();
        }

        /// <summary>
        /// Canvas鼠标按下并移动时触发的事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        public override void OnMouseMoveEventHandler(object sender, MouseEventArgs e)
        {
            // Each move replaces the selection with the box from the mouse-down corner; with Ctrl
            // held the block added by this drag is refilled on every move event.
            if (!_isLeftMouseUp)
            {
                // The box corners come from getChooseBoxInfo, which recomputes the anchor cell and
                // widens zero-size boxes.
                this.getChooseBoxInfo(e.X, e.Y);
                List<CutGrid> chooseGridList = this.GetChooseGridList(_nCutMouseDownCol, _nCutMouseDownRow, _nCutMouseCurCol, _nCutMouseCurRow);
                // An empty box leaves the selection exactly as it was before this move.
                if (chooseGridList.Count > 0)
                {
                    if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        //按住ctrl则将选框中的所有grid的block添加到选中集合
                        CutSelectedBlock selectedBlock = _isCtrlBoxBlockAdded ? getCutView().SelectedBlockManager.GetLastBlock() : new CutSelectedBlock();
                        // Blocks from earlier Ctrl clicks and drags are left untouched, so the
                        // selection is their union with the current box.
                        selectedBlock.GridInBlockList.Clear();
                        foreach (CutGrid selectedGrid in chooseGridList)
                        {
                            selectedBlock.GridInBlockList.Add(selectedGrid);
                        }
                        if (!_isCtrlBoxBlockAdded)
                            getCutView().SelectedBlockManager.BlockList.Add(selectedBlock);
                        _isCtrlBoxBlockAdded = true;
                    }
                    else
                    {
                        //如果没有按住ctrl则将选框中的所有grid添加到选中的block中
                        getCutView().SelectedBlockManager.BlockList.Clear();
                        CutSelectedBlock selectedBlock = new CutSelectedBlock();
                        foreach (CutGrid selectedGrid in chooseGridList)
                        {
                            selectedBlock.GridInBlockList.Add(selectedGrid);
                        }
                        getCutView().SelectedBlockManager.BlockList.Add(selectedBlock);
                    }
                }

                //判断当前是否存在当前block，如果有的话判断是否存在与选中集合中，若不存在则将当点block设置为null
                if (getCutView().CurrentGrid != null)
                {
                    // CurrentGrid is dropped once no block holds it, so OnPainted stops framing a
                    // cell that the box no longer covers.
                    if (!getCutView().SelectedBlockManager.Contains(getCutView().CurrentGrid))
                    {
                        getCutView().CurrentGrid = null;
                    }
                }

                _canvas.RefreshPanels();
            }
        }

        /// <summary>
        /// Canvas鼠标按键抬起时触发的事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        public override void OnMouseUpEventHandler(object sender, MouseEventArgs e)
        {
            // Ends the drag and zeroes the cell fields. _isCtrlBoxBlockAdded is left as is and
            // gets reset at the next mouse down, and the selection built during the drag stays.
            _isLeftMouseUp = true;

            _nCutMouseDownCol = 0;
            _nCutMouseDownRow = 0;
            _nCutMouseCurCol = 0;
            _nCutMouseCurRow = 0;
            _canvas.RefreshPanels();
        }

        #endregion
    }
}
