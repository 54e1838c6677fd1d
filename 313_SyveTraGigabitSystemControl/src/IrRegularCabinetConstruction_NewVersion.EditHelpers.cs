/*
 * Implements the editing behaviour of the irregular cabinet grid: dragging and arrow-key moving of
 * selected modules, box selection, Ctrl-click toggling of the selection, cleanup of wiring links
 * when modules or groups are removed, and painting of module labels and the selection box. The
 * shared state is _curCabinetProperty.ModuleListInCabinet, the index list
 * _selectedModuleIndexList, the _selectedModuleInfo box and the link list
 * _moduleConnectCabinetInfo. Positions are stored in grid cells and turned into pixels with
 * ModuleWidth, ModuleHeight and the origin from GetDisplayRegion. The mouse-down handler picks the
 * operation mode that later moves use, the move helpers change cells and then Refresh, and the
 * link helpers keep each group's connection numbers contiguous after a removal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Control.Grid;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 不规则箱体的显示构成区域控件
    /// </summary>
    public partial class IrRegularCabinetConstruction_NewVersion : BasicGrid
    {
        #region 函数声明
        /// <summary>
        /// >鼠标左键按下操作时一直处于移动的方法
        /// </summary>
        /// <param name="pixelX">当前鼠标所在显示区域的像素坐标X</param>
        /// <param name="pixelY">当前鼠标所在显示区域的像素坐标Y</param>
        /// <param name="mouseCurCol">箱体中的当前列数</param>
        /// <param name="mouseCurRow">箱体中的当前行数</param>
        /// <param name="moseLastCol">上次选定的模组的前一次箱体中的列数</param>
        /// <param name="mouseLastRow">上次选定的模组的前一次箱体中的行数</param>
        private bool GetNewInfoLeftMouseMove(int pixelX, int pixelY, int mouseCurCol, int mouseCurRow, int moseLastCol, int mouseLastRow)
        {
            int modelOffsetX = mouseCurCol - moseLastCol;
            int modelOffsetY = mouseCurRow - mouseLastRow;

            bool xOverFlash = false;
            bool yOverFlash = false;
            // CaculateDiffValue supplies the final cell offsets and the two overflow flags through
            // out parameters, replacing the values set above; the flags later decide whether the
            // grid is resized.
            CaculateDiffValue(mouseCurCol, mouseCurRow, moseLastCol, mouseLastRow,
                      out modelOffsetX, out modelOffsetY,
                      out xOverFlash, out yOverFlash);
            // A pointer move that stays within the same cell yields no offset, so nothing is
            // changed or repainted and the drag is still reported as handled.
            if ((modelOffsetX == 0) && (modelOffsetY == 0))
            {
                return true;
            }
            //多选灯板时采取的改变坐标的方式:框选所有采取整体区域修改
            if (_selectedModuleIndexList.Count != 1)
            {
                #region 框选多块灯板采取固定间距的方式交换位置
                //框选灯板采取固定间距的方式交换位置
                for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                {
                    // Every module in the selection is shifted by the same offset, so their
                    // relative layout is kept and no snapping is applied in this branch. Example:
                    // offset (2,-1) moves a module at (5,4) to (7,3).
                    int nModuleOldX = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet;
                    int nModuleOldY = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet;
                    Trace.WriteLine("灯板" + _selectedModuleIndexList[i].ToString() + "的OldX:" + nModuleOldX.ToString() + "-- OldY:" + nModuleOldY.ToString());
                    int nModuleNewX = nModuleOldX + modelOffsetX;
                    int nModuleNewY = nModuleOldY + modelOffsetY;
                    Trace.WriteLine("灯板" + _selectedModuleIndexList[i].ToString() + "nModuleNewX:" + nModuleNewX.ToString() + "-- nModuleNewY:" + nModuleNewY.ToString());
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet = nModuleNewX;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet = nModuleNewY;
                    //如果由框选多块灯板改为只框选1块灯板
                    if (_selectedModuleIndexList.Count == 1 && _selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]])
                    {
                        _selectedModuleInfo.SelectedBeginCol += modelOffsetX;
                        _selectedModuleInfo.SelectedEndCol += modelOffsetX;
                        _selectedModuleInfo.SelectedBeginRow += modelOffsetY;
                        _selectedModuleInfo.SelectedEndRow += modelOffsetY;
                    }
                }
                #endregion
            }
            else
            {
                // A single dragged module snaps flush against a neighbour when the gap left after
                // the move is 1 or 2 cells, that is strictly between 0 and this threshold; a gap
                // of 0, or of 3 and more, is left as is.
                int nThreshold = 3;
                // Target cell for the dragged module before snapping; the module itself is only
                // updated after the neighbour scan.
                int nModuleNewX = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + modelOffsetX;
                int nModuleNewY = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + modelOffsetY;
                for (int nModuleID = 0; nModuleID < _curCabinetProperty.ModuleListInCabinet.Count; nModuleID++)
                {
                    // The dragged module is skipped so it is never compared with itself.
                    if (nModuleID == _selectedModuleIndexList[0])
                    {
                        continue;
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet itemInfo = _curCabinetProperty.ModuleListInCabinet[nModuleID];
                    // Edges of the dragged module come from its position before this move, not
                    // from the target; X and Y here hold its bottom row and right column, Z and W
                    // the neighbour's right column and bottom row.
                    int ExInnerProdRowColX = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
                    int ExInnerProdRowColY = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;
                    int ExInnerProdRowColZ = itemInfo.XInCabinet + itemInfo.ModuleProperty.ModulePixelCols;
                    int ExInnerProdRowColW = itemInfo.YInCabinet + itemInfo.ModuleProperty.ModulePixelRows;
                    // Rows overlap test used for left/right snapping. Example: selected rows
                    // 10..18, neighbour rows 14..22 gives X=18 >= 14 and W=22 >= 10, so they
                    // overlap.
                    bool IsPixelWOverlapY = (ExInnerProdRowColX >= itemInfo.YInCabinet && ExInnerProdRowColW >= _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet);
                    // Columns overlap test used for top/bottom snapping, built the same way as the
                    // rows test above but on X and column counts.
                    bool IsPixelZOverlapX = (ExInnerProdRowColY >= itemInfo.XInCabinet && ExInnerProdRowColZ >= _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet);
                    //判断是否移到灯板右边
                    if ((nModuleNewX - itemInfo.XInCabinet - itemInfo.ModuleProperty.ModulePixelCols > 0 && nModuleNewX - itemInfo.XInCabinet - itemInfo.ModuleProperty.ModulePixelCols < nThreshold) & IsPixelWOverlapY)
                    {
                        // Snap to the neighbour's right edge. Example: neighbour X 10 with 8
                        // columns ends at 18; a target X of 20 leaves gap 2, so X becomes 18. The
                        // break means at most one snap, on one axis, per move.
                        nModuleNewX = itemInfo.XInCabinet + itemInfo.ModuleProperty.ModulePixelCols;
                        break;
                    }
                    //判断是否移到灯板左边
                    if ((itemInfo.XInCabinet - nModuleNewX - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols > 0 && itemInfo.XInCabinet - nModuleNewX - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols < nThreshold) & IsPixelWOverlapY)
                    {

                        // Snap so the dragged module's right edge meets the neighbour's left edge.
                        // Example: neighbour X 30, dragged width 8, target X 21 leaves a gap of
                        // 30-21-8 = 1, so X becomes 22.
                        nModuleNewX = itemInfo.XInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;
                        break;
                    }
                    //判断是否移到灯板上侧
                    if ((nModuleNewY - itemInfo.YInCabinet - itemInfo.ModuleProperty.ModulePixelRows > 0 && nModuleNewY - itemInfo.YInCabinet - itemInfo.ModuleProperty.ModulePixelRows < nThreshold) & IsPixelZOverlapX)
                    {
                        // Snap the dragged module's top onto the neighbour's bottom row, mirroring
                        // the horizontal case.
                        nModuleNewY = itemInfo.YInCabinet + itemInfo.ModuleProperty.ModulePixelRows;
                        break;
                    }
                    //判断是否移到灯板下侧
                    if ((itemInfo.YInCabinet - nModuleNewY - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows > 0 && itemInfo.YInCabinet - nModuleNewY - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows < nThreshold) & IsPixelZOverlapX)
                    {
                        // Snap the dragged module's bottom onto the neighbour's top row.
                        nModuleNewY = itemInfo.YInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
                        break;
                    }
                }
                // The snapped target is written back first, so the selection box below is rebuilt
                // from the module's final position.
                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet = nModuleNewX;
                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet = nModuleNewY;
                //修改灯板选中灯板SelectedBeginRow坐标
                _selectedModuleInfo.SelectedBeginCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet;
                // End column and row are one past the module: its start plus its pixel column or
                // row span.
                _selectedModuleInfo.SelectedEndCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;
                _selectedModuleInfo.SelectedBeginRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet;
                _selectedModuleInfo.SelectedEndRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
            }

            //对箱体内的所有灯板处理位置完成(越界）,这种小BUG有特殊情况，会出现箱体越界
            GetEffectiveFieldInCabinetNew();

            //根据检测结果来调整控件值
            if (xOverFlash || yOverFlash)
            {
                //重新计算箱体网格大小
                if (yOverFlash)
                {
                    // Grid columns are recomputed from the right of the effective field plus the
                    // _sizeOffset margin.
                    _gridCols = _cabinetEffectiveField.Right + _sizeOffset;
                }
                if (xOverFlash)
                {
                    // Grid rows are recomputed from the bottom of the effective field plus the
                    // same margin.
                    _gridRows = _cabinetEffectiveField.Bottom + _sizeOffset;
                }
                //计算该区域的标志位和
                ResetColumnAndRow(_gridCols, _gridRows, false);


            }
            // Repainting happens on every non-zero move, whether or not the grid was resized.
            this.Refresh();
            return true;
        }

        /// <summary>
        /// 标志框选灯板区域的大小
        /// </summary>
        /// <param name="pixelX">鼠标左键按下时候的动态标志X坐标</param>
        /// <param name="pixelY">鼠标左键按下时候的动态标志Y坐标</param>
        private void GetChooseBoxInfo(int pixelX, int pixelY)
        {
            //获取箱体中的列数和行数
            GetRowAndColInCabinet(_mouseDownPixelX, _mouseDownPixelY, out _mouseDownColInCabinet,
                                  out _mouseDownRowInCabinet);

            // The current pointer is clamped to the grid so dragging outside the control still
            // yields a box ending on the grid edge. Example: with 20 columns of width 10 a pointer
            // at X 250 is treated as 200.
            int centerX = pixelX;
            int centerY = pixelY;
            //如果超出箱体区域为鼠标在网格边缘
            if (pixelX < 0)
            {
                centerX = 0;
            }
            else if (pixelX > _gridCols * ModuleWidth)
            {
                centerX = _gridCols * ModuleWidth;
            }
            if (pixelY < 0)
            {
                centerY = 0;
            }
            else if (pixelY > _gridRows * ModuleHeight)
            {
                centerY = _gridRows * ModuleHeight;
            }

            //获取区域区域中的列数和行数
            GetRowAndColInCabinet(centerX, centerY, out _mouseCurColInCabinet, out _mouseCurRowInCabinet);

            // When the pointer is inside a cell rather than on its boundary, the current column is
            // pushed one further so the box takes in that partial cell; it is raised if it lies
            // beyond the press column and lowered otherwise, including when equal. Example:
            // ModuleWidth 10 and X 57 give 57 % 10 = 7, so the adjustment applies.
            if (centerX % ModuleWidth != 0)
            {
                if (_mouseCurColInCabinet > _mouseDownColInCabinet)
                {
                    _mouseCurColInCabinet += 1;
                }
                else
                    _mouseCurColInCabinet -= 1;
            }
            // Same partial-cell adjustment for rows, compared with the press row.
            if (centerY % ModuleHeight != 0)
            {
                if (_mouseCurRowInCabinet > _mouseDownRowInCabinet)
                {
                    _mouseCurRowInCabinet += 1;
                }
                else
                    _mouseCurRowInCabinet -= 1;
            }
        }

        /// <summary>
        /// 删除箱体中给定数据组的连接关系
        /// </summary>
        /// <param name="groupIndexOfCabinet">当前数据组ID</param>
        private void DeleteConnectionInCabinetGroup(int groupIndexOfCabinet)
        {
            // Every module slot whose group matches is unassigned: the group becomes -1, the
            // connection number 0 and the module's hub -1, which the label drawing shows as J?.
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                for (int j = 0;
                     j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count;
                     j++)
                {
                    if (_curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex ==
                        groupIndexOfCabinet)
                    {
                        _curCabinetProperty.ModuleListInCabinet[i].HubIndex = -1;
                        _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex = -1;
                        _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex = 0;
                    }
                }
            }
            //删除连接关系
            for (int i = _moduleConnectCabinetInfo.Count - 1; i >= 0; i--)
            {
                // Link entries of the group are removed walking backwards so RemoveAt does not
                // shift entries that are still to be checked.
                if (_moduleConnectCabinetInfo[i].CabinetGroupIndex == groupIndexOfCabinet)
                {
                    _moduleConnectCabinetInfo.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 之前选定的灯板前续类型
        /// </summary>
        /// <param name="pixelX">鼠标X轴坐标</param>
        /// <param name="pixelY">鼠标Y轴坐标</param>
        private bool GetSelectedModuleInKeyCtrl(int pixelX, int pixelY)
        {
            // Toggles the module under the pointer in or out of the selection for Ctrl-click mode.
            // Returns false only when the cabinet is empty, the point is outside the grid or no
            // display region is available; otherwise true, including when no module is hit and
            // nothing changes.
            var findedIndex = new List<int>();
            //箱体内没有灯板
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return false;
            }

            int iRow = 0;
            int iCol = 0;

            //获取鼠标所在行列位置
            if (!GetRowAndColInCabinet(pixelX, pixelY, out iCol, out iRow))
            {
                // The pointer's cell serves here only as a grid-bounds check; the hit test below
                // works in pixels.
                return false;
            }

            //获取箱体左上角点所在的行列位置
            int minRowOnDisplayRegion;
            int minColOnDisplayRegion;
            int maxRowOnDisplayRegion;
            int maxColOnDisplayRegion;
            float fixedModuleX;
            float fixedModuleY;
            float fixedModuleRemainderX;
            float fixedModuleRemainderY;
            if (!GetDisplayRegion(out minRowOnDisplayRegion, out minColOnDisplayRegion, out maxRowOnDisplayRegion,
                                  out maxColOnDisplayRegion, out fixedModuleX, out fixedModuleY,
                                  out fixedModuleRemainderX, out fixedModuleRemainderY))
            {
                return false;
            }

            // Each module's pixel rectangle starts at its cell offset from the first visible
            // column and row times the cell size, plus the region origin. Example: XInCabinet 6,
            // first visible column 2, ModuleWidth 10 and fixedModuleX 5 give a left edge of 45,
            // and the width is PixelColInCabinet times ModuleWidth.
            Point currentPosition = new Point(pixelX, pixelY);
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                //计算得出灯板的矩形所在区域
                //第一个坐标：（Col*Width，Row*Height）左上坐标
                //第二个坐标：（Col保持不变，Row+Height*模组高度）右下坐标
                int leftTopX = (_curCabinetProperty.ModuleListInCabinet[i].XInCabinet - minColOnDisplayRegion) * ModuleWidth + (int)fixedModuleX;
                int leftTopY = (_curCabinetProperty.ModuleListInCabinet[i].YInCabinet - minRowOnDisplayRegion) * ModuleHeight + (int)fixedModuleY;
                int rightBottomX = _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet * ModuleWidth + leftTopX;
                int rightBottomY = _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet * ModuleHeight + leftTopY;
                Rectangle chooseRectangle = new Rectangle((_curCabinetProperty.ModuleListInCabinet[i].XInCabinet - minColOnDisplayRegion) * ModuleWidth + (int)fixedModuleX,
                                                              (_curCabinetProperty.ModuleListInCabinet[i].YInCabinet - minRowOnDisplayRegion) * ModuleHeight + (int)fixedModuleY,
                                                              _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet * ModuleWidth,
                                                              _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet * ModuleHeight);

                //判断点击位置是否在矩形区域内
                if (chooseRectangle.Contains(currentPosition))
                {
                    // The list is cleared before each hit, so when modules overlap the one with
                    // the highest index is the one toggled.
                    findedIndex.Clear();
                    findedIndex.Add(i);
                }
            }
            // No module under the pointer leaves the selection untouched.
            if (findedIndex == null || findedIndex.Count == 0)
            {
                return true;
            }
            else if (_selectedModuleIndexList != null && _selectedModuleIndexList.Count > 0 && _selectedModuleIndexList.Contains(findedIndex[0]))
            {
                //如果已经包含，就删除
                _selectedModuleIndexList.Remove(findedIndex[0]);
                return true;
            }
            else
            {
                //如果没有包含，就添加
                //让其按顺序添加
                if (_selectedModuleIndexList != null)
                {
                    // Insertion keeps the selection in ascending index order. Example: [1,4,7]
                    // with hit 5 inserts before 7, giving [1,4,5,7]; a hit of 9 finds no larger
                    // entry and falls through to Add.
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        if (_selectedModuleIndexList[i] > findedIndex[0])
                        {
                            _selectedModuleIndexList.Insert(i, findedIndex[0]);
                            return true;
                        }
                    }
                    _selectedModuleIndexList.Add(findedIndex[0]);
                }
                return true;
            }

        }

        /// <summary>
        /// 用键盘标志灯板的移动
        /// </summary>
        /// <param name="clickKeyType">连续点击上下左右四个方向键</param>
        private void KeyMoveModule(keyType clickKeyType)
        {
            // Nothing moves when there is no selection or it holds more indices than the cabinet
            // has modules.
            if ((null == _selectedModuleIndexList) || (_selectedModuleIndexList.Count == 0) ||
            //选中灯板数目大于箱体灯板数目
            (_selectedModuleIndexList.Count > _curCabinetProperty.ModuleListInCabinet.Count))
            {
                return;
            }

            // Ends true only when every selected module moved one cell; a blocked module turns it
            // false.
            var isAbleToMove = false;
            switch (clickKeyType)
            {
                case keyType.Left:
                    // Modules are moved one by one; if a selected module is already at column 0 or
                    // has an out-of-range index, the modules moved before it are moved back and
                    // the loop stops, so the selection shifts as a whole or not at all. Example:
                    // selection [0,3] with module 3 at X 0: module 0 goes left, module 3 fails,
                    // module 0 is restored.
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        if (_selectedModuleIndexList[i] < _curCabinetProperty.ModuleListInCabinet.Count &&
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet > 0)
                        {
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet--;
                            isAbleToMove = true;
                        }
                        else
                        {
                            for (int j = 0; j < i; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].XInCabinet++;
                            }
                            isAbleToMove = false;
                            break;
                        }
                    }
                    break;
                case keyType.Right:
                    // A move right is allowed while X plus the module's column span stays below
                    // _gridCols, so the module stays inside the grid; rollback works as for Left.
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        if (_selectedModuleIndexList[i] < _curCabinetProperty.ModuleListInCabinet.Count &&
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].PixelColInCabinet < _gridCols)
                        {
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet++;
                            isAbleToMove = true;
                        }
                        else
                        {
                            for (int j = 0; j < i; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].XInCabinet--;
                            }
                            isAbleToMove = false;
                            break;
                        }
                    }
                    break;
                case keyType.Up:
                    // Upward moves stop at row 0, with the same rollback of modules already moved.
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        if (_selectedModuleIndexList[i] < _curCabinetProperty.ModuleListInCabinet.Count &&
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet > 0)
                        {
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet--;
                            isAbleToMove = true;
                        }
                        else
                        {
                            for (int j = 0; j < i; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].YInCabinet++;
                            }
                            isAbleToMove = false;
                            break;
                        }
                    }
                    break;
                case keyType.Down:
                    // Downward moves require Y plus the module's row span to stay below _gridRows.
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        if (_selectedModuleIndexList[i] < _curCabinetProperty.ModuleListInCabinet.Count &&
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].PixelRowInCabinet < _gridRows)
                        {
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet++;
                            isAbleToMove = true;
                        }
                        else
                        {
                            for (int j = 0; j < i; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].YInCabinet--;
                            }
                            isAbleToMove = false;
                            break;
                        }
                    }
                    break;
            }

            //修改由选中多块灯板修改为选中一块灯板
            if (_selectedModuleIndexList != null &&
                _selectedModuleIndexList.Count == 1 &&
                _selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]]
                && isAbleToMove)
            {
                // The drawn selection box follows the single selected module only when a move
                // actually happened, so a blocked key press leaves it in place.
                switch (clickKeyType)
                {
                    case keyType.Left:
                        _selectedModuleInfo.SelectedBeginCol--;
                        _selectedModuleInfo.SelectedEndCol--;
                        break;
                    case keyType.Right:
                        _selectedModuleInfo.SelectedBeginCol++;
                        _selectedModuleInfo.SelectedEndCol++;
                        break;
                    case keyType.Up:
                        _selectedModuleInfo.SelectedBeginRow--;
                        _selectedModuleInfo.SelectedEndRow--;
                        break;
                    case keyType.Down:
                        _selectedModuleInfo.SelectedBeginRow++;
                        _selectedModuleInfo.SelectedEndRow++;
                        break;
                }
            }

            // Listeners get the move with the module rectangles and current grid size; this runs
            // even when the move was rolled back.
            CurrentOperateEvent.Invoke(Control.IrRegularCabinet.OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));

            // After repainting, a snapshot mapping each selected index to its module is pushed to
            // the state recorder, on every key press.
            this.Refresh();

            //记录事件
            _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
        }

        /// <summary>
        /// 清理箱体中的所有连接信息
        /// </summary>
        private void ClearAllConnectionInCabinet()
        {
            // Every group slot of every module is reset to unassigned and the hub to -1, then all
            // link entries are dropped.
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                for (int j = 0;
                     j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count;
                     j++)
                {
                    _curCabinetProperty.ModuleListInCabinet[i].HubIndex = -1;
                    _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex = -1;
                    _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex = 0;

                }
            }
            //清除连接关系
            _moduleConnectCabinetInfo.Clear();
        }

        /// <summary>
        /// 校检连接信息
        /// </summary>
        /// <param name="groupIndex">当前操作的模组的组号</param>
        /// <param name="deleteConnectIndex">当前操作的模组的连接号</param>
        private void CheckConnectInfo(int groupIndex, int deleteConnectIndex)
        {
            // A group of -1 marks an unassigned slot, which has no links to repair.
            if (groupIndex == -1)
            {
                return;
            }
            try
            {
                // Connection numbers above the removed one in the same group are lowered by one to
                // stay contiguous. Example: slots numbered 0,1,2,3 with 1 removed become 0,1,2 for
                // the remaining slots.
                for (int i = 0;
                     i < _curCabinetProperty.ModuleListInCabinet.Count;
                     i++)
                {
                    for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                    {
                        if (_curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex == groupIndex &&
                            _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex > deleteConnectIndex)
                        {
                            //删除连接后，将连接号-1
                            _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex--;
                        }
                    }
                }

                //将连接关系中的连接号移除
                for (int i = _moduleConnectCabinetInfo.Count - 1; i >= 0; i--)
                {
                    if (_moduleConnectCabinetInfo[i].CabinetGroupIndex == groupIndex)
                    {
                        //如果数据组中只包含当前操作的模组，则移除该连接关系。
                        if (_moduleConnectCabinetInfo[i].ConnectNumber.Count == 1)
                        {
                            // The entry held only this module, so the whole link is dropped;
                            // the loop runs backwards so removal skips no entry.
                            _moduleConnectCabinetInfo.RemoveAt(i);
                        }
                        else
                        {
                            //之前选中位置的灯板在布信列表中移除，但是连接顺序列表仍然存在，索引绑定的行为无法确定改成现在的方式
                            _moduleConnectCabinetInfo[i].ConnectNumber.RemoveAt(deleteConnectIndex);
                            //不是点击的最后一个数据需要修正前面数据序号
                            for (int n = 0; n < _moduleConnectCabinetInfo[i].ConnectNumber.Count; n++)
                            {
                                // The entry at position deleteConnectIndex was removed above; the
                                // values still above deleteConnectIndex are then lowered. Example:
                                // [0,1,2,3] with 1 removed becomes [0,2,3] and then [0,1,2].
                                if (_moduleConnectCabinetInfo[i].ConnectNumber[n] > deleteConnectIndex)
                                {
                                    _moduleConnectCabinetInfo[i].ConnectNumber[n]--;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception during the repair is only traced, so the caller continues with
                // whatever part of the renumbering was done.
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Variant of CheckConnectInfo keyed by hub rather than group: groupIndex is only checked
        /// for -1, connection numbers are lowered in every slot of modules on the same hub, and
        /// link entries are matched by HubIndex.
        /// </summary>
        private void CheckConnectInfoNew(int hubIndex, int groupIndex, int deleteConnectIndex)
        {
            if (groupIndex == -1)
            {
                return;
            }
            try
            {
                for (int i = 0;
                     i < _curCabinetProperty.ModuleListInCabinet.Count;
                     i++)
                {
                    for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                    {
                        // Slots on the hub with a higher connection number are lowered by one;
                        // modules whose hub was already reset to -1 are not touched.
                        if (_curCabinetProperty.ModuleListInCabinet[i].HubIndex == hubIndex &&
                            _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex > deleteConnectIndex)
                        {
                            //删除连接后，将连接号-1
                            _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex--;
                        }
                    }
                }
                // Entries are removed inside the loop, so it walks downward from the count taken
                // here and remaining indices stay valid.
                int iCabinetConnectInfoCount = _moduleConnectCabinetInfo.Count;

                //将连接关系中的连接号移除
                for (int i = iCabinetConnectInfoCount - 1; i >= 0; i--)
                {
                    if (_moduleConnectCabinetInfo[i].HubIndex == hubIndex)
                    {
                        //如果数据组中只包含当前操作的模组，则移除该连接关系。
                        if (_moduleConnectCabinetInfo[i].ConnectNumber.Count == 1)
                        {
                            _moduleConnectCabinetInfo.RemoveAt(i);
                        }
                        else
                        {
                            //判断集合中是否包含该索引
                            if (_moduleConnectCabinetInfo[i].ConnectNumber.Contains(deleteConnectIndex))
                            {
                                // Removal here is by value and only if present. Example: [0,2,5]
                                // with 2 removed gives [0,5], and the loop below lowers 5 to 4,
                                // giving [0,4].
                                _moduleConnectCabinetInfo[i].ConnectNumber.Remove(deleteConnectIndex);
                            }
                            //不是点击的最后一个数据需要修正前面数据序号
                            for (int n = 0; n < _moduleConnectCabinetInfo[i].ConnectNumber.Count; n++)
                            {
                                if (_moduleConnectCabinetInfo[i].ConnectNumber[n] > deleteConnectIndex)
                                {
                                    _moduleConnectCabinetInfo[i].ConnectNumber[n]--;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed, as in CheckConnectInfo.
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 当执行删除灯板的操作时候，检测布线动态变化的方法
        /// </summary>
        private void CheckConnectCountOnDeleteModule()
        {
            // The selection is processed from its end, clearing each module's wiring before
            // repairing the numbering of the rest of its hub.
            int groupIndex = 0;
            int deleteConnectIndex = 0;
            int hubIndex = 0;
            for (int i = _selectedModuleIndexList.Count - 1; i >= 0; i--)
            {
                hubIndex = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].HubIndex;
                // The hub is read, then reset before CheckConnectInfoNew runs, so the deleted
                // module itself is left out of the renumbering.
                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].HubIndex = -1;
                // Each data group slot up to DataGroup is unassigned; the group and connection
                // values read here are overwritten per slot, so the call below gets those of the
                // last slot.
                for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].ModuleProperty.DataGroup; j++)
                {
                    groupIndex = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].GroupInfoInCabinet[j].groupIndex;
                    deleteConnectIndex = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].GroupInfoInCabinet[j].connectIndex;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].GroupInfoInCabinet[j].groupIndex = -1;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].GroupInfoInCabinet[j].connectIndex = 0;

                }
                // Called once per selected module with the hub read before the reset.
                CheckConnectInfoNew(hubIndex, groupIndex, deleteConnectIndex);
            }
        }

        #region 绘制的方法
        /// <summary>
        /// 绘制灯板数字
        /// </summary>
        /// <param name="drawGraphics">画出的图层</param>
        /// <param name="moduleProperty">模组的位置信息</param>
        private void DrawNumberOfModule(Graphics drawGraphics, IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            // A missing module or slot list draws nothing; nothing is drawn either when
            // GetDisplayRegion fails.
            if ((moduleProperty == null) || (moduleProperty.GroupInfoInCabinet == null))
            {
                return;
            }

            int minRowOnDisplayRegion;
            int minColOnDisplayRegion;
            int maxRowOnDisplayRegion;
            int maxColOnDisplayRegion;
            float fixedModuleX;
            float fixedModuleY;
            float fixedModuleRemainderX;
            float fixedModuleRemainderY;
            if (GetDisplayRegion(out minRowOnDisplayRegion, out minColOnDisplayRegion, out maxRowOnDisplayRegion,
                                 out maxColOnDisplayRegion, out fixedModuleX, out fixedModuleY,
                                 out fixedModuleRemainderX, out fixedModuleRemainderY))
            {
                //记录灯板第一灯板数据左上角值
                int iColPosiStartPoint = moduleProperty.XInCabinet; //一个模块内按照左上排布数据的时候的数据
                int iRowPosiStartPoint = moduleProperty.YInCabinet;
                int iColPosiEndPoint = moduleProperty.XInCabinet; //一个模块内按照左上排布数据的时候的数据
                int iRowPosiEndPoint = moduleProperty.YInCabinet;
                int hubIndex = moduleProperty.HubIndex;  //布信顺序号码,默认是-1,做连线是从0开始加的

                string showInfo = "";   //准备写的字符串,用来表示灯板
                SizeF moduleOrderSize;       //VS自带的矩形类型
                float iModuleInterX = fixedModuleX;
                float iModuleInterY = fixedModuleY;

                //绘制灯板连接顺序
                if (hubIndex == -1)
                {
                    // The hub label shows J? for an unwired module, otherwise the hub and the
                    // first slot's connection number, both counted from 1. Example: hub 0 and
                    // connection 2 give J1-3.
                    showInfo = "J?";
                }
                else
                {
                    showInfo = "J" + (hubIndex + 1) + "-" + (moduleProperty.GroupInfoInCabinet[0].connectIndex + 1);
                }
                moduleOrderSize = drawGraphics.MeasureString(showInfo, _ModuleNumberFont);
                //(iColPosiStartPoint - minColOnDisplayRegion)实际指灯板最左侧，上箱体左侧的距离
                iModuleInterX = (iColPosiStartPoint - minColOnDisplayRegion) * ModuleWidth + fixedModuleX;
                iModuleInterY = (iRowPosiStartPoint - minRowOnDisplayRegion) * ModuleHeight + fixedModuleY;
                // The label sits on a yellow ellipse 4 pixels larger than the text, at the
                // module's top-left corner offset by 1 pixel, with the text drawn 2 pixels in.
                drawGraphics.FillEllipse(Brushes.Yellow, new RectangleF(iModuleInterX + 1, iModuleInterY + 1, moduleOrderSize.Width + 4, moduleOrderSize.Height + 4));
                drawGraphics.DrawString(showInfo, _ModuleNumberFont, _fontBrush, iModuleInterX + 2, iModuleInterY + 2);

                // With mapping visible, the module is cut into consecutive strips, one per data
                // group, and each assigned group gets a colored (group,connection) tag centered in
                // its strip.
                if (_dataGroupMappingVisible)
                {
                    //绘制数据组信息
                    for (int i = 0; i < moduleProperty.ModuleProperty.DataGroup; i++)
                    {
                        // Both directions take the strip size from RowsCtrlByDataGroup; the start
                        // points begin at the module's own X and Y so the first strip starts at
                        // its edge.
                        if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.TopBottomDirection)
                        {
                            //x方向占满整个灯板
                            iColPosiEndPoint = moduleProperty.PixelColInCabinet + moduleProperty.XInCabinet;
                            iColPosiStartPoint = moduleProperty.XInCabinet;
                            //y方向从上一个数据组的结束点开始，加上该数据组所占的行数
                            iRowPosiStartPoint = iRowPosiEndPoint;
                            iRowPosiEndPoint = moduleProperty.ModuleProperty.RowsCtrlByDataGroup[i] + iRowPosiStartPoint;
                        }
                        else if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.LeftRightDirection)
                        {
                            //y方向占满整个灯板
                            iRowPosiEndPoint = moduleProperty.PixelRowInCabinet + moduleProperty.YInCabinet;
                            iRowPosiStartPoint = moduleProperty.YInCabinet;
                            //x方向从上一个数据组的结束点开始，加上该数据组所占的列数
                            iColPosiStartPoint = iColPosiEndPoint;
                            iColPosiEndPoint = moduleProperty.ModuleProperty.RowsCtrlByDataGroup[i] + iColPosiStartPoint;
                        }
                        // Strip bounds are advanced before this check, so an unassigned group
                        // still takes its space and later strips stay aligned.
                        if (moduleProperty.GroupInfoInCabinet[i].groupIndex == -1)
                        {
                            continue;//当前数据组并没有划分
                        }

                        int iCurGroupIndex = moduleProperty.GroupInfoInCabinet[i].groupIndex;   //数据组ID
                        byte connectID = moduleProperty.GroupInfoInCabinet[i].connectIndex;     //数据组略小插口索引号
                        showInfo = "(" + (iCurGroupIndex + 1) + "," + (connectID + 1) + ")";
                        moduleOrderSize = drawGraphics.MeasureString(showInfo, _ModuleNumberFont);      //获取所要写界面的最小显示矩阵
                        // The tag is centered on the strip's middle cell, found by integer
                        // halving, then shifted back by half the text size. Example: strip columns
                        // 4 to 10 give (10-4)/2 = 3, a midpoint 3 cells from column 4.
                        iModuleInterX = (iColPosiStartPoint - minColOnDisplayRegion + (iColPosiEndPoint - iColPosiStartPoint) / 2) * ModuleWidth - moduleOrderSize.Width / 2 + fixedModuleX;
                        iModuleInterY = (iRowPosiStartPoint - minRowOnDisplayRegion + (iRowPosiEndPoint - iRowPosiStartPoint) / 2) * ModuleHeight - moduleOrderSize.Height / 2 + fixedModuleY;   //计算写字的左上角，位于该数据组区域的中点
                        int nGroupIndex = moduleProperty.GroupInfoInCabinet[i].groupIndex;      //重置一下ID号
                        _coordinatesBackBrush.Color = Color.Thistle;  //创意无限的矩形填充区域

                        //动态给不同的区域上色，如果绘制的方子上有ID,则根据ID的编号画出相应的色板
                        if (_connectColorPerGroup != null && _connectColorPerGroup.Length > 0)
                        {
                            // Colors cycle through the palette by group number. Example: with 5
                            // colors, group 7 uses color 2; without a palette the Thistle fill is
                            // kept.
                            _coordinatesBackBrush.Color = _connectColorPerGroup[nGroupIndex % _connectColorPerGroup.Length];
                        }
                        drawGraphics.FillRectangle(_coordinatesBackBrush, new RectangleF(iModuleInterX, iModuleInterY, moduleOrderSize.Width, moduleOrderSize.Height));
                        drawGraphics.DrawString(showInfo, _ModuleNumberFont, _fontBrush, iModuleInterX, iModuleInterY);
                    }
                }
            }
        }

        /// <summary>
        /// 绘制标记需要移动的区域
        /// </summary>
        /// <param name="drawGraphic">画图窗口</param>
        /// <param name="beginCol">框选当前灯板行</param>
        /// <param name="beginRow">框选当前灯板列</param>
        /// <param name="endCol">结束灯板行</param>
        /// <param name="endRow">结束灯板列</param>
        private void DrawBoxChooseField(Graphics drawGraphic, int beginCol, int beginRow, int endCol, int endRow)
        {
            int minRowOnDisplayRegion;
            int minColOnDisplayRegion;
            int maxRowOnDisplayRegion;
            int maxColOnDisplayRegion;
            float fixedModuleX;
            float fixedModuleY;
            float fixedModuleRemainderX;
            float fixedModuleRemainderY;
            if (GetDisplayRegion(out minRowOnDisplayRegion, out minColOnDisplayRegion, out maxRowOnDisplayRegion, out maxColOnDisplayRegion, out fixedModuleX, out fixedModuleY,
                out fixedModuleRemainderX, out fixedModuleRemainderY))
            {
                // Corners are made relative to the first visible cell and ordered, so the box
                // draws the same whichever corner the drag started from. Example: columns 8 and 3
                // with first visible column 2 give minX 1, maxX 6 and a width of 5 cells.
                int minX = Math.Min(beginCol - minColOnDisplayRegion, endCol - minColOnDisplayRegion);
                int minY = Math.Min(beginRow - minRowOnDisplayRegion, endRow - minRowOnDisplayRegion);
                int maxX = Math.Max(beginCol - minColOnDisplayRegion, endCol - minColOnDisplayRegion);
                int maxY = Math.Max(beginRow - minRowOnDisplayRegion, endRow - minRowOnDisplayRegion);
                drawGraphic.DrawRectangle(_leftMoveSelectedPixelPen, minX * ModuleWidth + (int)fixedModuleX, minY * ModuleHeight + (int)fixedModuleY, maxX * ModuleWidth - minX * ModuleWidth, maxY * ModuleHeight - minY * ModuleHeight);
            }
        }

        #endregion
        #region 事件重写
        /// <summary>
        /// 界面上对应的操作事件，根据枚举类型和flag标志进行对应的程序执行
        /// </summary>
        /// <param name="sender">基础网格设定的左右键的网格</param>
        /// <param name="e">根据检测的按键状况</param>
        private void IrregularCabinetConstruction_DisPlayRegionMouseDown(object sender, MouseEventArgs e)
        {
            //从这个衔接的灯板开始
            if (_isStaticCabinet)
            {
                // A static cabinet ignores all mouse presses.
                return;
            }
            //框选操作时候采用
            this._isLeftMouseUp = false;

            // Each press starts a new selection box and records the pressed pixel, which
            // GetChooseBoxInfo later reads as the box's fixed corner.
            _selectedModuleInfo = new SelectedModuleGroupInfo();

            _mouseDownPixelX = e.X;
            _mouseDownPixelY = e.Y;

            if (e.Button == MouseButtons.Left)
            {

                //设定当前操作设定行  ==》标志发生了变化
                if (!GetRowAndColInCabinet(e.X, e.Y, out _lastSelectedMouseCol, out _lastSelectedMouseRow))
                {
                    // A left press outside the grid does nothing further.
                    return;
                }
                //布信的显示和框选状态冲突（新模式）
                if (_isSetGroupIndexToConnectModule && _isMannulHubMappingMode)
                {
                    // Wiring mode takes precedence over both Ctrl selection and plain selection.
                    GetDoubleClickConnectInfo(e.X, e.Y);
                }
                else if (_leftMouseOperation == MouseOperationType.CtrlKeySelectedModule)
                {
                    //标记之前选定的状态 表征在框选过程中通过键盘的ctrl进行批量处理的时候(批量选择)
                    if (GetSelectedModuleInKeyCtrl(_mouseDownPixelX, _mouseDownPixelY))
                    {
                        // In Ctrl mode listeners are told about the new selection only when the
                        // toggle returned true; the control then repaints, takes focus and returns
                        // with the Ctrl mode unchanged.
                        if (SelectedModuleChangedEvent != null)
                        {
                            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectedModulePro = null;
                            //获取所有被点击状态的列表
                            GetSelectedModuleInfoList(out selectedModulePro);
                            SelectedModuleChangedEvent(selectedModulePro);
                        }
                    }
                    //绘制mainframe窗体 选定灯板状态 标志响应用户操作时间

                    this.Refresh();
                    this.Focus();
                    return;
                }
                //获取当前选中的灯板
                //涉及到单点选定和框选操作方式的变动
                if (GetSelectedModuleInfoOfMouse(e.X, e.Y))
                {
                    // A hit makes later pointer moves drag the selection; a miss switches to box
                    // selection and tells listeners nothing is selected.
                    _leftMouseOperation = MouseOperationType.SelectedModule;

                    //激活选择的Mainform标签页，切换到信息标志页（显示信息的方法）
                    if (SelectedModuleChangedEvent != null)
                    {
                        List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectedModulePro = null;
                        GetSelectedModuleInfoList(out selectedModulePro);
                        SelectedModuleChangedEvent(selectedModulePro);
                    }
                }
                else
                {
                    _leftMouseOperation = MouseOperationType.ChooseBox;
                    if (SelectedModuleChangedEvent != null)
                    {
                        SelectedModuleChangedEvent(null);
                    }
                }
                //Graphics需要标志一个框选区域--动态标志模组分配控制信息，可以选择用滚轮放大箱体来选中具体控制模组
                this.Refresh();
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (_selectedModuleIndexList != null && _selectedModuleIndexList.Count > 0)
                {
                    // The context menu opens only with a selection, 12 pixels right and below the
                    // pointer.
                    contextMenuStrip.Show(this, e.X + 12, e.Y + 12);
                }

                //重设置网格显示，具体参考方法，涉及到最底层
                this.Refresh();

                if (CurrentOperateEvent != null)
                {
                    // A right click reports an UndoConnect operation to listeners, when any are
                    // attached, with the current module rectangles and grid size.
                    CurrentOperateEvent(Control.IrRegularCabinet.OperateType.UndoConnect, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                }
            }
        }
        #endregion
        #endregion
    }
}
