using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control.IrRegularCabinet;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// Members that the other parts of IrRegularCabinetConstruction_NewVersion call but none of its
    /// files declares: drawing, hit testing, loading and connection clean-up are the ones of the
    /// sibling editor IrRegularCabinetConstructionNew_ForNewVersion, on the same fields; the effective
    /// field over whole module rectangles, the physical group count, the connection lines and the
    /// two readers the cabinet form (027) calls follow at the end.
    /// </summary>
    public partial class IrRegularCabinetConstruction_NewVersion
    {
            /// <summary>
        /// <summary>
        /// 画灯板
        /// </summary>
        /// <param name="drawGraphic">Graphics：目标控件的画图用的Graphics</param>
        private void DrawModuleInCabinet(Graphics drawGraphic)
        {
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return;
            }

            //获取显示区域
            if (GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol,
                out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
            {
                for (int moduleIndex = 0; moduleIndex < _curCabinetProperty.ModuleListInCabinet.Count; moduleIndex++)
                {
                    DrawOneModule(drawGraphic, moduleIndex, gridBegCol, gridBegRow, moveAddWidth, moveAddHeight);
                }
                // Recomputing the field here also keeps the origin used by GetMaoduleRectInCabinet
                // current after each paint.
                GetEffectiveFieldInCabinet();
                // The field's position in pixels is the cells from the first visible column times
                // the cell size, plus the view's partial-cell shift.
                int ConvEffectiveWidth = (_cabinetEffectiveField.X - gridBegCol) * ModuleWidth + (int)moveAddWidth;
                int ConvEffectiveHeight = (_cabinetEffectiveField.Y - gridBegRow) * ModuleHeight + (int)moveAddHeight;
                int ConvEffectiveRight = _cabinetEffectiveField.Width * ModuleWidth;
                int ConvEffecviteBottom = _cabinetEffectiveField.Height * ModuleHeight;
                _effectiveFieldInCabinetPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                drawGraphic.DrawRectangle(_effectiveFieldInCabinetPen, ConvEffectiveWidth, ConvEffectiveHeight,ConvEffectiveRight,ConvEffecviteBottom);

                // The size tip shows only while the left button is held.
                if (_isLeftMouseUp)
                {
                    toolTip_CabinetSize.Hide(this);
                }
                else
                {
                    // The tip sits at the field's bottom-right corner. It is shown only when that
                    // corner lies within the visible rows and columns.
                    if (ConvEffectiveRight != 0 && ConvEffecviteBottom != 0
                        && _cabinetEffectiveField.Width + _cabinetEffectiveField.X >= gridBegCol
                        && _cabinetEffectiveField.Width + _cabinetEffectiveField.X <= gridEndCol
                        && _cabinetEffectiveField.Height + _cabinetEffectiveField.Y >= gridBegRow
                        && _cabinetEffectiveField.Height + _cabinetEffectiveField.Y <= gridEndRow)
                    {
                        string tipInfo = "(W, H):(" + _cabinetEffectiveField.Width.ToString() + "," + _cabinetEffectiveField.Height.ToString() + ")";

                        toolTip_CabinetSize.Show(tipInfo, this, ConvEffectiveWidth + ConvEffectiveRight, ConvEffecviteBottom + ConvEffectiveHeight);
                    }
                    else
                    {
                        toolTip_CabinetSize.Hide(this);
                    }
                }
            }
        }

        /// <summary>
        /// 画指定的灯板
        /// </summary>
        /// <param name="drawGraphic">Graphic：用于绘图的类</param>
        /// <param name="moduleIndex">灯板的索引</param>
        /// <param name="beginCol">显示开始的列</param>
        /// <param name="beginRow">显示开始的行</param>
        /// <param name="beginX">开始X坐标（以像素为单位）</param>
        /// <param name="beginY">开始Y坐标（以像素为单位）</param>
        private void DrawOneModule(Graphics drawGraphic,
            int moduleIndex, int beginCol, int beginRow, float beginX, float beginY)
        {
            //获取在屏体内的开始坐标
            int beginXInCabinet = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet - beginCol) * ModuleWidth + (int)beginX;
            // Pixel position is the cells from the first visible row times the cell height, plus
            // the view's partial-cell shift. Example: Y 12, first visible row 10, ModuleHeight 10
            // and a shift of 4 give 24.
            int beginYInCabinet = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet - beginRow) * ModuleHeight + (int)beginY;
            int beginAddWidth = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet * ModuleWidth;
            int beginAddHeight = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet * ModuleHeight;
            System.Diagnostics.Trace.WriteLine("灯板" + moduleIndex.ToString() + "的实际X:" + _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet.ToString() + "-- 实际Y:" + _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet.ToString());
            //是否为被选中状态
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Contains(moduleIndex))
            {
                drawGraphic.FillRectangle(_selectModuleBrush,
                    new RectangleF(beginXInCabinet, beginYInCabinet, beginAddWidth, beginAddHeight));
            }
            else
            {
                drawGraphic.FillRectangle(_moduleBackBrush,
                    new RectangleF(beginXInCabinet, beginYInCabinet, beginAddWidth, beginAddHeight));
            }

            //每次画灯板的时候，都需要根据最新状态计算一次
            IrRegularCabinetProperty.ModuleInIrRegularCabinet convModuleProperty = _curCabinetProperty.ModuleListInCabinet[moduleIndex];
            // Slot bands are refreshed on every paint; the hit test in
            // GetSelectedModuleInfoOfMouse reads them without recomputing. The method only changes
            // fields, so the same object goes back into the list.
            this.CaculateRowsAndColsOfModuleGroup(ref convModuleProperty);
            _curCabinetProperty.ModuleListInCabinet[moduleIndex] = convModuleProperty;

            //无论是否为选中状态，只要是第一组数据组，则使用其他颜色进行标识
            if (_selectedModuleInfo.Module != null && _selectedModuleInfo.SelectedGroupIndex != -1 && _isLeftMouseUp)
            {
                //是选择的第一数据组
                if (_selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[moduleIndex])
                {
                    int convSelectBeginWidth = (_selectedModuleInfo.SelectedBeginCol - beginCol) * ModuleWidth + (int)beginX;
                    int convSelectBeginHeight = (_selectedModuleInfo.SelectedBeginRow - beginRow) * ModuleHeight + (int)beginY;
                    int convSelectWidth = (_selectedModuleInfo.SelectedEndCol - _selectedModuleInfo.SelectedBeginCol) * ModuleWidth;
                    int convSelectHeight = (_selectedModuleInfo.SelectedEndRow - _selectedModuleInfo.SelectedBeginRow) * ModuleHeight;
                    drawGraphic.FillRectangle(_selectModuleBrush,
                        new RectangleF(convSelectBeginWidth, convSelectBeginHeight, convSelectWidth, convSelectHeight));
                }
            }

            for (int index = 0; index < _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet; index++)
            {
                drawGraphic.DrawLine(_moduleGridLinePen, ModuleWidth * index + beginXInCabinet, beginYInCabinet,
                    ModuleWidth * index + beginXInCabinet, beginAddHeight + beginYInCabinet);
            }
            for (int index = 0; index < _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet; index++)
            {
                drawGraphic.DrawLine(_moduleGridLinePen, beginXInCabinet, ModuleHeight * index + beginYInCabinet,
                    beginAddWidth + beginXInCabinet, ModuleHeight * index + beginYInCabinet);
            }
            DrawNumberOfModule(drawGraphic, _curCabinetProperty.ModuleListInCabinet[moduleIndex]);
        }

        /// <summary>
        /// 计算每个模组物理数据组所在的行/列
        /// </summary>
        /// <param name="moduleProperty">输出参数，重新计算过的模组在物理数据组分布的行/列数</param>
        private void CaculateRowsAndColsOfModuleGroup(ref IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            // A module without slots is left untouched.
            if (moduleProperty.ModuleProperty.DataGroup <= 0)
            {
                return;
            }

            // Existing shares are kept when they add up to the module's height (YPriorXReverse) or
            // width (other types). They are recomputed only after such a size no longer matches.
            if (moduleProperty.ModuleProperty.RowsCtrlByDataGroup != null
                && moduleProperty.ModuleProperty.RowsCtrlByDataGroup.Length >= moduleProperty.ModuleProperty.DataGroup)
            {
                int groupRowCols = 0;
                for (int convIndex = 0; convIndex < moduleProperty.ModuleProperty.DataGroup; convIndex++)
                {
                    groupRowCols += moduleProperty.ModuleProperty.RowsCtrlByDataGroup[convIndex];
                }

                if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
                {
                    if (moduleProperty.PixelRowInCabinet == groupRowCols)//如果一样，则表示之前计算过，不需要再重新计算
                    {
                        return;
                    }
                }
                else
                {
                    if (moduleProperty.PixelColInCabinet == groupRowCols)//如果一样，则表示之前计算过，不需要再重新计算
                    {
                        return;
                    }
                }
            }

            byte byProportNum = 0;
            int nTotalPix = 0;
            moduleProperty.ModuleProperty.RowsCtrlByDataGroup = new byte[moduleProperty.ModuleProperty.DataGroup];
            if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
            {
                // Shares are equal, with the last slot taking the rest. Example: 10 rows over 3
                // slots gives 3, 3 and 4. For a direction type other than these two, every share
                // stays 0.
                byProportNum = (byte)(moduleProperty.PixelRowInCabinet / moduleProperty.ModuleProperty.DataGroup);
                nTotalPix = moduleProperty.PixelRowInCabinet;
            }
            else if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.XPriorYReverse)
            {
                byProportNum = (byte)(moduleProperty.PixelColInCabinet / moduleProperty.ModuleProperty.DataGroup);
                nTotalPix = moduleProperty.PixelColInCabinet;
            }
            for (int index = 0; index < moduleProperty.ModuleProperty.DataGroup; index++)
            {
                moduleProperty.ModuleProperty.RowsCtrlByDataGroup[index] = byProportNum;
                if (index == moduleProperty.ModuleProperty.DataGroup - 1)
                {
                    // The byte casts keep only the low 8 bits, so each share must be at most 255
                    // pixels.
                    moduleProperty.ModuleProperty.RowsCtrlByDataGroup[index] = (byte)(nTotalPix - byProportNum * index);
                }
            }
        }

        /// <summary>
        /// 计算屏体的有效区域、
        /// </summary>
        /// <returns></returns>
        private void GetEffectiveFieldInCabinet()
        {
            int xMin = 0;
            int yMin = 0;
            int xMax = 0;
            int yMax = 0;
            // An empty module list leaves the field at position (0,0) with zero size.
            _cabinetEffectiveField = new Rectangle(0, 0, 0, 0);
            for (int rtcModule = 0; rtcModule < _curCabinetProperty.ModuleListInCabinet.Count; rtcModule++)
            {
                // Each module's full extent enters these bounds. Example: a 2×2 module at (2,1)
                // and a 1×1 module at (5,3) give xMin 2, yMin 1, xMax 6 and yMax 4, so the field
                // is (2,1) with size 4×3.
                if (rtcModule == 0)
                {
                    xMin = _curCabinetProperty.ModuleListInCabinet[rtcModule].XInCabinet;
                    yMin = _curCabinetProperty.ModuleListInCabinet[rtcModule].YInCabinet;
                    xMax = xMin + _curCabinetProperty.ModuleListInCabinet[rtcModule].PixelColInCabinet;
                    yMax = yMin + _curCabinetProperty.ModuleListInCabinet[rtcModule].PixelRowInCabinet;
                    continue;
                }
                else
                {
                    xMin = Math.Min(xMin, _curCabinetProperty.ModuleListInCabinet[rtcModule].XInCabinet);
                    yMin = Math.Min(yMin, _curCabinetProperty.ModuleListInCabinet[rtcModule].YInCabinet);
                    xMax = Math.Max(xMax, _curCabinetProperty.ModuleListInCabinet[rtcModule].XInCabinet + _curCabinetProperty.ModuleListInCabinet[rtcModule].PixelColInCabinet);
                    yMax = Math.Max(yMax, _curCabinetProperty.ModuleListInCabinet[rtcModule].YInCabinet + _curCabinetProperty.ModuleListInCabinet[rtcModule].PixelRowInCabinet);
                }
            }
            _cabinetEffectiveField = new Rectangle(xMin, yMin, xMax - xMin, yMax - yMin);
        }

        /// <summary>
        /// 将选中灯板的信息拷贝到一个灯板列表中
        /// </summary>
        /// <param name="moduleList">选中灯板列表</param>
        private void GetSelectedModuleInfoList(out List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList)
        {
            moduleList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            GetMaoduleRectInCabinet();
            for (int modIndex = 0; modIndex < _selectedModuleIndexList.Count; modIndex++)
            {
                moduleList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[modIndex]].Clone());
            }
        }

        /// <summary>
        /// 获取灯板矩形靠近屏体的信息
        /// </summary>
        /// <returns>灯板矩形靠近屏体的信息</returns>
        private IrRegularCabinetProperty GetMaoduleRectInCabinet()
        {
            // Returns null when there is no cabinet.
            if (_curCabinetProperty == null || _curCabinetProperty.ModuleListInCabinet == null)
            {
                return null;
            }

            // Works on a clone and shifts each module by the effective field's origin, so reported
            // positions start at (0,0). The field is used as last computed; it is not recomputed
            // here. Example: with the field at (2,1), a module at (5,3) is reported at (3,2).
            IrRegularCabinetProperty ModuleRectInCabinet = (IrRegularCabinetProperty)_curCabinetProperty.Clone();
            for (int rtcModule = 0; rtcModule < ModuleRectInCabinet.ModuleListInCabinet.Count; rtcModule++)
            {
                ModuleRectInCabinet.ModuleListInCabinet[rtcModule].XInCabinet -= _cabinetEffectiveField.X;
                ModuleRectInCabinet.ModuleListInCabinet[rtcModule].YInCabinet -= _cabinetEffectiveField.Y;
            }

            return (IrRegularCabinetProperty)ModuleRectInCabinet.Clone();
        }

        /// <summary>
        /// 获取每个连线组灯板信息
        /// </summary>
        /// <param name="groupCountInCabinet">屏体物理数据同组数</param>
        private void GetColorModuleConnect(int groupCountInCabinet)
        {
            // Keeps one colour per physical group. Shrinking keeps the first colours; growing
            // keeps the old ones and derives each new colour from the one before it.
            if (_connectColorPerGroup.Length > groupCountInCabinet)
            {
                Color[] newColor = new Color[groupCountInCabinet];
                Array.Copy(_connectColorPerGroup, newColor, groupCountInCabinet);
                _connectColorPerGroup = newColor;
            }
            else
            {
                // The old array must hold at least one colour, because the first new colour is
                // derived from the entry before it.
                Color[] oldColor = _connectColorPerGroup;
                _connectColorPerGroup = new Color[groupCountInCabinet];
                for (int index = 0; index < groupCountInCabinet; index++)
                {
                    if (index < oldColor.Length)
                    {
                        _connectColorPerGroup[index] = oldColor[index];
                        continue;
                    }

                    int rValue = _connectColorPerGroup[index - 1].R;
                    int gValue = _connectColorPerGroup[index - 1].G;
                    int bValue = _connectColorPerGroup[index - 1].B;
                    // Red is raised by 35 while it is below 220, then green, then blue. Once all
                    // three reach 220 or more, the colour resets to (135,130,125). Example: after
                    // Fuchsia (255,0,255) come (255,35,255), (255,70,255) and so on.
                    if (rValue < 220)
                    {
                        rValue += 35;
                    }
                    else if (gValue < 220)
                    {
                        gValue += 35;
                    }
                    else if (bValue < 220)
                    {
                        bValue += 35;
                    }
                    else
                    {
                        rValue = 135;
                        gValue = 130;
                        bValue = 125;
                    }
                    _connectColorPerGroup[index] = Color.FromArgb(rValue, gValue, bValue);
                }
            }
        }

        /// <summary>
        /// 加载屏体信息
        /// </summary>
        /// <param name="cabinetInfo">屏体信息</param>
        /// <returns></returns>
        public bool LoadCabinetInfo(IrRegularCabinetProperty cabinetInfo)
        {
            if (null == cabinetInfo)
            {
                return false;
            }
            if (cabinetInfo.Width <= 0 || cabinetInfo.Height <= 0 || cabinetInfo.PhysicalDataGroupNum <= 0)
            {
                return false;
            }
            return LoadDrawFieldCabinetInfo(cabinetInfo, cabinetInfo.Width, cabinetInfo.Height);
        }

        public bool LoadDrawFieldCabinetInfo(IrRegularCabinetProperty cabinetInfo, int gridCols, int gridRows)
        {
            if (null == cabinetInfo)
            {
                return false;
            }
            if (cabinetInfo.PhysicalDataGroupNum <= 0)
            {
                return false;
            }
            // One module with no slots or a non-positive size rejects the whole load.
            for (int modueIndex = 0; modueIndex < cabinetInfo.ModuleListInCabinet.Count; modueIndex++)
            {
                if (cabinetInfo.ModuleListInCabinet[modueIndex].ModuleProperty.DataGroup <= 0
                    || cabinetInfo.ModuleListInCabinet[modueIndex].PixelColInCabinet <= 0
                    || cabinetInfo.ModuleListInCabinet[modueIndex].PixelRowInCabinet <= 0)
                {
                    return false;
                }
            }
            // Despite the names, cols holds the larger row count and rows the larger column count.
            // SetColumnAndRow takes columns first, as in GridCols, so the grid gets at least the
            // cabinet's Width in columns and Height in rows. Example: Width 80 with gridCols 64
            // gives 80 columns. _gridCols and _gridRows below take the same larger sizes.
            int cols = Math.Max(cabinetInfo.Height, gridRows);
            int rows = Math.Max(cabinetInfo.Width, gridCols);
            //初始化网格信息
            if (SetColumnAndRow(rows, cols))
            {
                _curCabinetProperty = (IrRegularCabinetProperty)cabinetInfo.Clone();
                if (_cabinetGroupCount != cabinetInfo.PhysicalDataGroupNum)
                {
                    GetColorModuleConnect(cabinetInfo.PhysicalDataGroupNum);
                }
                _gridRows = cols;
                _gridCols = rows;
                _cabinetGroupCount = cabinetInfo.PhysicalDataGroupNum;
                _selectedModuleIndexList = new List<int>();
                _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();

                // The connection list, emptied just above, is rebuilt from the loaded slots.
                GetModuleConnectInfoInLoadCabinet(_curCabinetProperty);
                _isSetCabinetInfo = true;

                this.Refresh();

                if (CurrentOperateEvent != null)
                {
                    // Unlike the other events, this one reports the cabinet unshifted.
                    CurrentOperateEvent(IrRegularCabinet.OperateType.LoadCabinetInfo, (IrRegularCabinetProperty)_curCabinetProperty.Clone(), new Size(_gridCols, _gridRows));
                }

                // The undo step covers every module.
                _stateRecorder.PushNewState(_curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { Item = item, Index = index }).ToDictionary(item => item.Index, item => item.Item));
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取当前选中的灯板的信息
        /// </summary>
        /// <param name="moduleInfoList">选中信息</param>
        /// <returns></returns>
        public bool GetSelectedModuleInfo(out List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList)
        {
            moduleInfoList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            int selectedModuleIndex = 0;
            IrRegularCabinetProperty.ModuleInIrRegularCabinet selectedModuleInfo = null;
            for (int selectedIndex = 0; selectedIndex < _selectedModuleIndexList.Count; selectedIndex++)
            {
                if (selectedIndex > _curCabinetProperty.ModuleListInCabinet.Count)
                {
                    continue;
                }
                selectedModuleIndex = _selectedModuleIndexList[selectedIndex];
                selectedModuleInfo = _curCabinetProperty.ModuleListInCabinet[selectedModuleIndex];
                // The in-cabinet size is written into the live module's ModuleProperty before
                // copying, so both the module and the copy carry it.
                selectedModuleInfo.ModuleProperty.ModulePixelCols = selectedModuleInfo.PixelColInCabinet;
                selectedModuleInfo.ModuleProperty.ModulePixelRows = selectedModuleInfo.PixelRowInCabinet;
                moduleInfoList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)selectedModuleInfo.Clone());
            }

            if (moduleInfoList.Count == 0)
            {
                // No selection gives a null list with a true result. False means no cabinet has
                // been set.
                moduleInfoList = null;
            }
            return true;
        }

        /// <summary>
        /// 获取鼠标所在位置的行、列
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标值（像素为单位的绝对位置）</param>
        /// <param name="pixelY">鼠标位置Y坐标值</param>
        /// <param name="colInCabinet">鼠标所在的列</param>
        /// <param name="rowInCabinet">鼠标所在的行</param>
        /// <returns></returns>
        public bool GetRowAndColInCabinet(int pixelX, int pixelY, out int colInCabinet, out int rowInCabinet)
        {
            colInCabinet = -1;
            rowInCabinet = -1;
            // Outside the grid, the current selection and slot selection are cleared as a side
            // effect, so a caller that only probes a point also deselects.
            if (pixelX > (ModuleWidth * _gridCols) || pixelY > (ModuleHeight * _gridRows) || pixelY < 0 || pixelX < 0)
            {
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }

            //计算鼠标在是哪一行列里面
            if (GetRowColumnIndexFromXY(pixelX, pixelY, out rowInCabinet, out colInCabinet))
            {
                //获取显示区域信息
                if (!GetDisplayRegion(out _gridBegRow, out _gridBegCol, out _gridEndRow, out _gridEndCol,
                    out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
                {
                    return false;
                }
                // The end row and column are raised to at least the grid's last ones, so the
                // checks below do not reject grid cells that lie past the visible end.
                _gridEndRow = Math.Max(_gridEndRow, _gridRows - 1);
                _gridEndCol = Math.Max(_gridEndCol, _gridCols - 1);

                // While dragging, any cell of the grid is accepted, so modules can be dragged into
                // cells outside the current view.
                if (_leftMouseOperation == MouseOperationType.MoveModule)
                {
                    return true;
                }
                else
                {
                    if (colInCabinet < _gridBegCol || colInCabinet > _gridEndCol)
                    {
                        return false;
                    }

                    if (rowInCabinet < _gridBegRow || rowInCabinet > _gridEndRow)
                    {
                        return false;
                    }
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取鼠标所在位置灯板的信息（如果选中的单个灯板）
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标值（像素为单位的绝对位置）</param>
        /// <param name="pixelY">鼠标位置Y坐标值</param>
        /// <returns></returns>
        private bool GetSelectedModuleInfoOfMouse(int pixelX, int pixelY)
        {
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return false;
            }
            int rowInCabinet = 0;
            int colInCabinet = 0;
            // A miss also clears the selection, inside GetRowAndColInCabinet.
            if (!GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                System.Diagnostics.Trace.WriteLine("获取灯板信息失败************************");
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }

            if (!GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol,
                out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
            {
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }
            List<int> selectedIndex = new List<int>();
            // Every module under the point is checked. The last one in the list, which is drawn on
            // top, ends up as the selection.
            for (int rowModule = 0; rowModule < _curCabinetProperty.ModuleListInCabinet.Count; rowModule++)
            {
                //获取在屏体内的开始坐标
                int beginXInCabinet = (_curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet - gridBegCol) * ModuleWidth + (int)moveAddWidth;
                int beginYInCabinet = (_curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet - gridBegRow) * ModuleHeight + (int)moveAddHeight;
                int beginAddWidth = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelColInCabinet * ModuleWidth + beginXInCabinet;
                int beginAddHeight = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelRowInCabinet * ModuleHeight + beginYInCabinet;
                if (pixelX >= beginXInCabinet && pixelX <= beginAddWidth)
                {
                    if (pixelY >= beginYInCabinet && pixelY <= beginAddHeight)
                    {
                        int moduleBeginX = 0, moduleBeginY = 0;
                        int moduleEndX = _curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet;
                        int moduleEndY = _curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet;
                        for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[rowModule].GroupInfoInCabinet.Count; groupIndex++)
                        {
                            // Slots split the module into bands taken from RowsCtrlByDataGroup:
                            // stacked rows for YPriorXReverse, side-by-side columns for
                            // XPriorYReverse. Example: a module at Y 4 with bands [3,3,4] covers
                            // rows 4–6 for slot 0, 7–9 for slot 1 and 10–13 for slot 2. The bands
                            // must already be computed; DrawOneModule does this on every paint.
                            if (_curCabinetProperty.ModuleListInCabinet[rowModule].ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
                            {
                                moduleBeginY = moduleEndY;
                                moduleBeginX = _curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet;
                                moduleEndX = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelColInCabinet + _curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet;
                                moduleEndY = _curCabinetProperty.ModuleListInCabinet[rowModule].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + moduleBeginY;
                            }
                            else if (_curCabinetProperty.ModuleListInCabinet[rowModule].ModuleProperty.DataDirectType == DataDirectionType.XPriorYReverse)
                            {
                                moduleBeginX = moduleEndX;
                                moduleBeginY = _curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet;
                                moduleEndY = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelRowInCabinet + _curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet;
                                moduleEndX = _curCabinetProperty.ModuleListInCabinet[rowModule].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + moduleBeginX;
                            }
                            if (colInCabinet >= moduleBeginX && colInCabinet < moduleEndX && rowInCabinet >= moduleBeginY && rowInCabinet < moduleEndY)
                            {
                                _selectedModuleInfo.Module = _curCabinetProperty.ModuleListInCabinet[rowModule];
                                _selectedModuleInfo.SelectedGroupIndex = groupIndex;
                                _selectedModuleInfo.SelectedBeginCol = moduleBeginX;
                                _selectedModuleInfo.SelectedBeginRow = moduleBeginY;
                                _selectedModuleInfo.SelectedEndCol = moduleEndX;
                                _selectedModuleInfo.SelectedEndRow = moduleEndY;
                                break;
                            }
                        }
                        selectedIndex.Clear();
                        selectedIndex.Add(rowModule);
                    }
                }
            }
            if (selectedIndex.Count == 0)
            {
                System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：0 ******************");
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }
            else if (_selectedModuleIndexList.Count > selectedIndex.Count && _selectedModuleIndexList.Contains(selectedIndex[0]))//已经匹配的是多灯板，选择单灯板时取消
            {
                // A click on a module that is part of a larger selection keeps the whole
                // selection, so it can be dragged together; only the slot selection is dropped.
                System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：" + _selectedModuleIndexList.Count.ToString() + "******************");
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                return true;
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：" + selectedIndex.Count.ToString() + "******************");
                _selectedModuleIndexList = selectedIndex;
                return true;
            }
        }

        /// <summary>
        /// 双击后连线动作（非单模组屏体连线）
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标</param>
        /// <param name="pixelY">鼠标位置Y坐标</param>
        private bool GetDoubleClickConnectInfo(int pixelX, int pixelY)
        {
            int rowInCabinet = 0;
            int colInCabinet = 0;
            if (!GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                return false;
            }

            //先根据当前的屏体显示坐标获取相应灯板数据组的开始像素点
            bool convDrawSuccess = this.GetSelectedModuleInfoOfMouse(pixelX, pixelY);
            if (!convDrawSuccess)
            {
                return false;
            }

            // The next number on the current group is reserved before GetModuleGroupZoon decides
            // on the click. If it finds the module already on this group, or the slot already
            // wired, it gives the number back through RemoveDoubleInfo.
            int nConnectNumber = 0;
            for (int dataGroup = 0; dataGroup < _moduleConnectCabinetInfo.Count; dataGroup++)
            {
                if (_moduleConnectCabinetInfo[dataGroup].CabinetGroupIndex == _groupIndexOfConnectModule)//已经存在物理数据组
                {
                    // The next number is the list's count: [0,1,2] gives 3.
                    int c = _moduleConnectCabinetInfo[dataGroup].ConnectNumber.Count;
                    if (c != 0)
                    {
                        // Slots hold connect numbers as bytes, so a group's numbers must stay
                        // within 0–255.
                        nConnectNumber = (byte)c;
                        _moduleConnectCabinetInfo[dataGroup].ConnectNumber.Add(nConnectNumber);
                    }
                    else
                    {
                        nConnectNumber = 0;
                        _moduleConnectCabinetInfo[dataGroup].ConnectNumber.Add(nConnectNumber);
                    }
                    GetModuleGroupZoon(pixelX, pixelY, (byte)nConnectNumber);
                    this.Refresh();
                    return true;
                }
            }
            //第一次添加该物理数据组
            nConnectNumber = 0;
            // First connection on this physical group: a new entry starting at number 0.
            ModuleConnectInfo newDataGroupInfo = new ModuleConnectInfo();
            newDataGroupInfo.CabinetGroupIndex = _groupIndexOfConnectModule;
            newDataGroupInfo.ConnectNumber = new List<int>();
            newDataGroupInfo.ConnectNumber.Add(nConnectNumber);
            _moduleConnectCabinetInfo.Add(newDataGroupInfo);
            GetModuleGroupZoon(pixelX, pixelY, (byte)nConnectNumber);

            this.Refresh();
            return true;
        }

        /// <summary>
        /// 获取框选灯板列表
        /// </summary>
        /// <param name="beginCol">开始列</param>
        /// <param name="beginRow">开始行</param>
        /// <param name="endCol">结束列</param>
        /// <param name="endRow">结束行</param>
        /// <returns></returns>
        private bool GetChooseModuleList(int beginCol, int beginRow, int endCol, int endRow)
        {
            // The selection is rebuilt in ascending index order, which
            // DeleteAllInfoOfSelectedModule relies on.
            _selectedModuleIndexList.Clear();
            //判断两个矩形是否交叉
            Rectangle selectedRectangle = new Rectangle(Math.Min(beginCol, endCol), Math.Min(beginRow, endRow), Math.Abs(beginCol - endCol), Math.Abs(beginRow - endRow));
            for (int moudleIndex = 0; moudleIndex < _curCabinetProperty.ModuleListInCabinet.Count; moudleIndex++)
            {
                Rectangle convModuleRectangle = new Rectangle(_curCabinetProperty.ModuleListInCabinet[moudleIndex].XInCabinet,
                    _curCabinetProperty.ModuleListInCabinet[moudleIndex].YInCabinet,
                    _curCabinetProperty.ModuleListInCabinet[moudleIndex].PixelColInCabinet,
                    _curCabinetProperty.ModuleListInCabinet[moudleIndex].PixelRowInCabinet);
                // Rectangle.IntersectsWith needs a real overlap. A module that only touches the
                // box edge is not picked, and a zero-width box picks only modules that it passes
                // strictly inside.
                if (selectedRectangle.IntersectsWith(convModuleRectangle))
                {
                    _selectedModuleIndexList.Add(moudleIndex);
                }
            }
            if (_selectedModuleIndexList.Count != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除多余的连接信息
        /// </summary>
        private void DeleteRedundantConnectInfo()
        {
            for (int index = 0; index < _curCabinetProperty.ModuleListInCabinet.Count; index++)
            {
                for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet.Count; groupIndex++)
                {
                    // Slots on a group at or above the new count are unwired. Example: going from
                    // 4 to 2 physical groups clears every slot on groups 2 and 3.
                    if (_curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].groupIndex >= _cabinetGroupCount)
                    {
                        _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].connectIndex = 0;
                        _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].groupIndex = -1;
                        continue;
                    }
                }
            }
            int spanCount = _moduleConnectCabinetInfo.Count;
            // Walking backwards keeps RemoveAt from shifting entries that have not been checked
            // yet.
            for (int spanIndex = spanCount - 1; spanIndex >= 0; spanIndex--)
            {
                if (_moduleConnectCabinetInfo[spanIndex].CabinetGroupIndex >= _cabinetGroupCount)
                {
                    _moduleConnectCabinetInfo.RemoveAt(spanIndex);
                    continue;
                }
            }
        }

        /// <summary>
        /// 删除选中灯板的信息
        /// </summary>
        private void DeleteAllInfoOfSelectedModule()
        {
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return;
            }
            // Connections are released while the selected indices are still valid, before any
            // module is removed.
            CheckConnectCountOnDeleteModule();
            //删除灯板
            for (int modIndex = _selectedModuleIndexList.Count - 1; modIndex >= 0; modIndex--)
            {
                // Removing from the end of the ascending selection keeps the earlier indices
                // pointing at the same modules. Example: selection [1,3] removes 3 first, so index
                // 1 still means the same module.
                _curCabinetProperty.ModuleListInCabinet.RemoveAt(_selectedModuleIndexList[modIndex]);
            }
            _selectedModuleIndexList.Clear();
        }

        /// <summary>
        /// 清除当前选中灯板的连接线
        /// </summary>
        public bool ClearSelectedModuleConnection()
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return true;
            }

            // No undo step is pushed for this clear, unlike the other clear methods.
            CheckConnectCountOnDeleteModule();

            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(IrRegularCabinet.OperateType.ClearSelectedModuleConnection, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            return true;
        }

        /// <summary>
        /// 清除全局所有连线
        /// </summary>
        public bool ClearAllConnection()
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            //状态记录
            Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> convOperationBinders = _curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { Item = item, Index = index }).Where(item => item.Item.GroupInfoInCabinet.Any(group => group.groupIndex != -1)).ToDictionary(item => item.Index, item => item.Item);

            // As with a single group, the undo set is collected before the slots are reset to −1.
            ClearAllConnectionInCabinet();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(IrRegularCabinet.OperateType.ClearAllConnection, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }

            _stateRecorder.PushNewState(convOperationBinders);
            return true;
        }

        /// <summary>
        /// 计算鼠标移动的差值
        /// </summary>
        /// <param name="mouseCurCol">当前选中的列</param>
        /// <param name="mouseCurRow">当前选中的行</param>
        /// <param name="moseLastCol">上次选中的列</param>
        /// <param name="mouseLastRow">上次选中的行</param>
        /// <param name="diffCol">差值列</param>
        /// <param name="diffRow">差值行</param>
        /// <param name="isResetRows">是否需要重新设置行数编号</param>
        /// <param name="isResetCols">是否需要重新设置列数编号</param>
        private void CaculateDiffValue(int mouseCurCol, int mouseCurRow, int moseLastCol, int mouseLastRow, out int diffCol,
            out int diffRow, out bool isResetRows, out bool isResetCols)
        {
            diffCol = mouseCurCol - moseLastCol;
            diffRow = mouseCurRow - mouseLastRow;
            isResetRows = false;
            isResetCols = false;
            for (int index = 0; index < _selectedModuleIndexList.Count; index++)
            {
                int beforeX = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].XInCabinet;
                int beforeY = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].YInCabinet;
                int afterX = beforeX + diffCol;
                int afterY = beforeY + diffRow;
                // A step that would take a module left of column 0 is cut back to land it on 0.
                // Later modules are checked against the shortened step, and the step only ever
                // shortens, so modules already checked stay at 0 or more. Example: modules at X 3
                // and 1 with a step of −5; the step becomes −3, then −1.
                if (afterX < 0)
                {
                    diffCol = 0 - beforeX;
                }

                if (afterY < 0)
                {
                    diffRow = 0 - beforeY;
                }

                // Reaching past the grid is allowed here; it only flags the grid to grow after the
                // move.
                if (afterX >= _gridCols || afterX + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].PixelColInCabinet > _gridCols)
                {
                    isResetCols = true;
                }

                if (afterY >= _gridRows || afterY + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].PixelRowInCabinet > _gridRows)
                {
                    isResetRows = true;
                }
            }
        }

        /// <summary>
        /// isRecordState false is used when a calling operation records one combined undo step
        /// itself.
        /// </summary>
        private bool SetAlign(AlignStyle alignStyle, bool isRecordState)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // Fewer than two selected modules is a success with nothing to align.
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count < 2)
            {
                return true;
            }
            // Every selection entry must be a valid index into ModuleListInCabinet, or this lookup
            // throws.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList = _selectedModuleIndexList.Select(index => _curCabinetProperty.ModuleListInCabinet[index]).ToList();
            if (moduleList == null || moduleList.Count < 1)
            {
                return false;
            }
            IrRegularCabinetProperty.ModuleInIrRegularCabinet benchmarkModule = null;
            switch (alignStyle)
            {
                case AlignStyle.Left:
                    // Left and Top take the smallest coordinate in the selection; the other axis
                    // does not move.
                    int achorXInCabinetLeft = moduleList.Min(module => module.XInCabinet);
                    moduleList.ForEach(module => module.XInCabinet = achorXInCabinetLeft);
                    break;
                case AlignStyle.CenterV:
                    // The anchor is the average module centre, using integer halves and integer
                    // division. Example: centres 2 (X 0, width 4) and 13 (X 10, width 6) give 15/2
                    // = 7, so the modules move to X 5 and X 4. In the check below the X terms
                    // cancel, leaving anchor − width/2, which is the new X. If any new X would be
                    // negative, the anchor becomes the rightmost centre; for modules at X ≥ 0 this
                    // keeps every new X at 0 or more. Example: centres 10 (width 20) and 1 (width
                    // 2) average to 5, which would put the first module at X −5. The anchor
                    // therefore becomes 10, and the modules go to X 0 and X 9.
                    int achorXInCabinetCenterV = moduleList.Sum(item => item.XInCabinet + item.PixelColInCabinet / 2) / moduleList.Count;
                    //调整偏移
                    if (moduleList.Any(item => item.XInCabinet + achorXInCabinetCenterV - (item.XInCabinet + item.PixelColInCabinet / 2) < 0))
                    {
                        foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet item in moduleList)
                        {
                            if (null == benchmarkModule || item.XInCabinet + item.PixelColInCabinet / 2 > benchmarkModule.XInCabinet + benchmarkModule.PixelColInCabinet / 2)
                            {
                                benchmarkModule = item;
                            }
                        }
                        if (null != benchmarkModule)
                        {
                            achorXInCabinetCenterV = benchmarkModule.XInCabinet + benchmarkModule.PixelColInCabinet / 2;
                        }
                    }

                    moduleList.ForEach(module => module.XInCabinet = achorXInCabinetCenterV - module.PixelColInCabinet / 2);
                    break;
                case AlignStyle.Right:
                    foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet item in moduleList)
                    {
                        if (null == benchmarkModule || item.XInCabinet + item.PixelColInCabinet > benchmarkModule.XInCabinet + benchmarkModule.PixelColInCabinet)
                        {
                            benchmarkModule = item;
                        }
                    }
                    if (null != benchmarkModule)
                    {
                        // Every right edge is set to the furthest one. With right edges 10 and 16,
                        // a module 4 wide moves to X 12.
                        int achorXInCabinetRight = benchmarkModule.XInCabinet + benchmarkModule.PixelColInCabinet;
                        moduleList.ForEach(module => module.XInCabinet = achorXInCabinetRight - module.PixelColInCabinet);
                    }
                    break;
                case AlignStyle.Top:
                    int achorYInCabinet = moduleList.Min(module => module.YInCabinet);
                    moduleList.ForEach(module => module.YInCabinet = achorYInCabinet);
                    break;
                case AlignStyle.CenterH:
                    // Same as CenterV, on the Y axis, with row counts as heights.
                    int achorXInCabinetCenterH = moduleList.Sum(item => item.YInCabinet + item.PixelRowInCabinet / 2) / moduleList.Count;
                    //调整偏移
                    if (moduleList.Any(item => item.YInCabinet + achorXInCabinetCenterH - (item.YInCabinet + item.PixelRowInCabinet / 2) < 0))
                    {
                        foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet item in moduleList)
                        {
                            if (null == benchmarkModule || item.YInCabinet + item.PixelRowInCabinet / 2 > benchmarkModule.YInCabinet + benchmarkModule.PixelRowInCabinet / 2)
                            {
                                benchmarkModule = item;
                            }
                        }
                        if (null != benchmarkModule)
                        {
                            achorXInCabinetCenterH = benchmarkModule.YInCabinet + benchmarkModule.PixelRowInCabinet / 2;
                        }
                    }

                    moduleList.ForEach(module => module.YInCabinet = achorXInCabinetCenterH - module.PixelRowInCabinet / 2);
                    break;
                case AlignStyle.Bottom:
                    foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet item in moduleList)
                    {
                        if (null == benchmarkModule || item.YInCabinet + item.PixelRowInCabinet > benchmarkModule.YInCabinet + benchmarkModule.PixelRowInCabinet)
                        {
                            benchmarkModule = item;
                        }
                    }
                    if (null != benchmarkModule)
                    {
                        int achorXInCabinetBottom = benchmarkModule.YInCabinet + benchmarkModule.PixelRowInCabinet;
                        moduleList.ForEach(module => module.YInCabinet = achorXInCabinetBottom - module.PixelRowInCabinet);
                    }
                    break;
                default:
                    break;
            }
            // Alignment can push modules past the grid, which then grows to fit.
            RedrawEffectiveField();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(IrRegularCabinet.OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            if (isRecordState)
            {
                _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
            }
            return true;
        }

        private bool SetSpace(Direction spaceDirection, SpaceStyle spaceStyle, bool isRecordState)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            if (_selectedModuleIndexList == null)
            {
                return false;
            }
            // Equal spacing copies the first gap, so it needs at least three modules. Clearing
            // gaps needs at least two.
            if (spaceStyle == SpaceStyle.SameSpace && _selectedModuleIndexList.Count <= 2)
            {
                return true;
            }
            if (spaceStyle == SpaceStyle.ClearSpace && _selectedModuleIndexList.Count <= 1)
            {
                return true;
            }
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList = _selectedModuleIndexList.Select(index => _curCabinetProperty.ModuleListInCabinet[index]).ToList();
            switch (spaceDirection)
            {
                case Direction.Horizontal:
                    // Horizontal sorts by Y, then X, and changes only YInCabinet: the modules are
                    // stacked downward one after another.
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListH = moduleList.OrderBy(module => module.YInCabinet).ThenBy(module => module.XInCabinet).ToList();
                    int sameDistance = 0;
                    if (spaceStyle == SpaceStyle.SameSpace)
                    {
                        // The pattern gap lies between the first two modules after sorting. It is
                        // floored at 0, so an overlap counts as no gap.
                        sameDistance = Math.Max(moduleListH[1].YInCabinet - moduleListH[0].YInCabinet - moduleListH[0].PixelRowInCabinet, sameDistance);
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet preModule = null;
                    int beginNum = 0;
                    // With a zero gap, every module after the first is packed against the one
                    // before it. Otherwise the first two stay where they are and the rest follow
                    // at the same gap. Example with 4-row modules at Y 0, 6 and 20: SameSpace
                    // finds a gap of 2 and moves the third to 12, while ClearSpace gives 0, 4 and
                    // 8.
                    if (sameDistance == 0)
                    {
                        preModule = moduleListH[0];
                        beginNum = 1;
                    }
                    else
                    {
                        preModule = moduleListH[1];
                        beginNum = 2;
                    }
                    for (int indexH = beginNum; indexH < moduleListH.Count; indexH++)
                    {
                        moduleListH[indexH].YInCabinet = preModule.YInCabinet + preModule.PixelRowInCabinet + sameDistance;
                        preModule = moduleListH[indexH];
                    }
                    break;
                case Direction.Vertical:
                    // Vertical works the same way along X: sorted by X, then Y, and only
                    // XInCabinet changes.
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListV = moduleList.OrderBy(module => module.XInCabinet).ThenBy(module => module.YInCabinet).ToList();
                    int sameDistanceV = 0;
                    if (spaceStyle == SpaceStyle.SameSpace)
                    {
                        sameDistanceV = Math.Max(moduleListV[1].XInCabinet - moduleListV[0].XInCabinet - moduleListV[0].PixelColInCabinet, sameDistanceV);
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet preModuleV = null;
                    int beginNumV = 0;
                    if (sameDistanceV == 0)
                    {
                        preModuleV = moduleListV[0];
                        beginNumV = 1;
                    }
                    else
                    {
                        preModuleV = moduleListV[1];
                        beginNumV = 2;
                    }
                    for (int indexH = beginNumV; indexH < moduleListV.Count; indexH++)
                    {
                        moduleListV[indexH].XInCabinet = preModuleV.XInCabinet + preModuleV.PixelColInCabinet + sameDistanceV;
                        preModuleV = moduleListV[indexH];
                    }
                    break;
            }
            RedrawEffectiveField();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(IrRegularCabinet.OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            if (isRecordState)
            {
                _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
            }
            return true;
        }

        /// <summary>
        /// 获取屏体连线值信息
        /// </summary>
        /// <param name="cabinetInfo"></param>
        private void GetModuleConnectInfoInLoadCabinet(IrRegularCabinetProperty cabinetInfo)
        {
            // Rebuilds _moduleConnectCabinetInfo from the loaded slots. There is one entry per
            // physical group, with its ConnectNumber list in ascending order. Unwired slots (−1)
            // are skipped.
            if (cabinetInfo.ModuleListInCabinet == null)
            {
                return;
            }

            for (int modueIndex = 0; modueIndex < cabinetInfo.ModuleListInCabinet.Count; modueIndex++)
            {
                for (int dataGroupIndex = 0; dataGroupIndex < cabinetInfo.ModuleListInCabinet[modueIndex].ModuleProperty.DataGroup; dataGroupIndex++)
                {
                    if (cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex == -1)
                    {
                        continue;
                    }
                    _isSaveConnectInfo = false;
                    if (_moduleConnectCabinetInfo == null || _moduleConnectCabinetInfo.Count == 0)
                    {
                        ModuleConnectInfo newSpanConnectInfo = new ModuleConnectInfo();
                        newSpanConnectInfo.ConnectNumber = new List<int>();
                        newSpanConnectInfo.ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                        newSpanConnectInfo.CabinetGroupIndex = cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex;

                        _moduleConnectCabinetInfo?.Add(newSpanConnectInfo);
                        _isSaveConnectInfo = true;
                    }
                    else
                    {
                        for (int spanIndex = 0; spanIndex < _moduleConnectCabinetInfo.Count; spanIndex++)
                        {
                            if (_moduleConnectCabinetInfo[spanIndex].CabinetGroupIndex !=
                                cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex)
                            {
                                _isSaveConnectInfo = false;
                                continue;
                            }
                            else
                            {
                                // An entry with an empty list takes this number as its first.
                                if (_moduleConnectCabinetInfo[spanIndex].ConnectNumber == null || _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Count == 0)
                                {
                                    _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                                    _isSaveConnectInfo = true;
                                    break;
                                }
                                // Sorted insert. Example: numbers 2, 0 and 1 arriving for one
                                // group give [2], then [0,2], then [0,1,2]. An equal number is
                                // kept beside the existing one: 2 into [0,2] gives [0,2,2].
                                for (int i = 0; i < _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Count; i++)
                                {
                                    if (i == _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Count - 1)
                                    {
                                        if (_moduleConnectCabinetInfo[spanIndex].ConnectNumber[i] < cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex)
                                        {
                                            _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                                            _isSaveConnectInfo = true;
                                            break;
                                        }
                                        else
                                        {
                                            _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Insert(i, cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                                            _isSaveConnectInfo = true;
                                            break;
                                        }
                                    }

                                    if (_moduleConnectCabinetInfo[spanIndex].ConnectNumber[i] < cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex &&
                                        _moduleConnectCabinetInfo[spanIndex].ConnectNumber[i + 1] > cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex)
                                    {
                                        _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Insert(i + 1, cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                                        _isSaveConnectInfo = true;
                                        break;
                                    }
                                }
                                break;
                            }
                        }

                        // No entry matched this physical group, so a new one starts with this
                        // number.
                        if (!_isSaveConnectInfo)
                        {
                            ModuleConnectInfo newSpanConnectInfo = new ModuleConnectInfo();
                            newSpanConnectInfo.ConnectNumber = new List<int>();
                            newSpanConnectInfo.ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                            newSpanConnectInfo.CabinetGroupIndex = cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex;
                            _moduleConnectCabinetInfo.Add(newSpanConnectInfo );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取模组组区域
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标值（像素为单位的绝对位置）</param>
        /// <param name="pixelY">鼠标位置Y坐标值</param>
        private bool GetModuleGroupZoon(int pixelX, int pixelY, byte connectModuleIndex)
        {
            if (pixelX > ModuleWidth * _gridCols || pixelY > ModuleHeight * _gridRows || pixelY < 0 || pixelX < 0)
            {
                return false;
            }
            int x = 0, y = 0;
            bool b = GetRowAndColInCabinet(pixelX, pixelY, out x, out y);
            if (b)
            {
                int moduleCount = _curCabinetProperty.ModuleListInCabinet.Count;
                // Walks from the end of the list, so the module drawn last, which lies on top,
                // takes the click.
                for (int moduleIndex = moduleCount - 1; moduleIndex >= 0; moduleIndex--)
                {
                    //每次画灯板的时候，都需要根据最新状态计算一次
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet convModuleProperty = _curCabinetProperty.ModuleListInCabinet[moduleIndex];
                    // Slot bands are recomputed first, so the hit test below matches the module's
                    // current size.
                    this.CaculateRowsAndColsOfModuleGroup(ref convModuleProperty);
                    _curCabinetProperty.ModuleListInCabinet[moduleIndex] = convModuleProperty;

                    int beginCol = 0;
                    int beginRow = 0;
                    int endCol = _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                    int endRow = _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                    for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataGroup; groupIndex++)
                    {
                        if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
                        {
                            beginRow = endRow;
                            beginCol = _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                            endCol = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet + _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                            endRow = _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + beginRow;
                        }
                        else if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataDirectType == DataDirectionType.XPriorYReverse)
                        {
                            beginCol = endCol;
                            beginRow = _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                            endRow = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet + _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                            endCol = _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + beginCol;
                        }
                        if (x >= beginCol && x < endCol && y >= beginRow && y < endRow)
                        {
                            //判断是否已经存在这根线，存在的话，删除之前这根线

                            for (int convIndex = 0; convIndex < _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataGroup; convIndex++)
                            {
                                //删除已保存的连线信息
                                if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[convIndex].groupIndex == _groupIndexOfConnectModule)
                                {
                                    // A module takes a given physical group on at most one of its
                                    // slots. If any slot already uses it, the reserved number is
                                    // returned and nothing is wired.
                                    RemoveDoubleInfo(connectModuleIndex);
                                    return false;
                                }
                            }

                            // Double-click does not rewire a slot that is already wired;
                            // right-click clears it first.
                            if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].groupIndex != -1)
                            {
                                RemoveDoubleInfo(connectModuleIndex);
                                return false;
                            }

                            Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> convOperationBinders = _curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { Item = item, Index = index }).Where(item => item.Item.GroupInfoInCabinet.Any(group => group.groupIndex == _groupIndexOfConnectModule)).ToDictionary(item => item.Index, item => item.Item);
                            // The target module cannot already be a key here. The check above
                            // returned when any of its slots uses this physical group, so Add does
                            // not meet a duplicate key.
                            convOperationBinders.Add(moduleIndex, _curCabinetProperty.ModuleListInCabinet[moduleIndex]);

                            _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].groupIndex = _groupIndexOfConnectModule;
                            _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].connectIndex = connectModuleIndex;

                            // The undo set holds the modules on this group before the change, plus
                            // the module just wired.
                            _stateRecorder.PushNewState(convOperationBinders);

                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 双击时，判断是否已有之前连线信息，有则撤销
        /// </summary>
        private void RemoveDoubleInfo(byte connectModuleIndex)
        {
            for (int dataGroup = 0; dataGroup < _moduleConnectCabinetInfo.Count; dataGroup++)
            {
                if (_moduleConnectCabinetInfo[dataGroup].CabinetGroupIndex == _groupIndexOfConnectModule)
                {
                    // List.Remove drops only the first matching number in the entry.
                    _moduleConnectCabinetInfo[dataGroup].ConnectNumber.Remove(connectModuleIndex);
                }
            }
        }

        /// <summary>
        /// 获取选中模组的副本及各模组在箱体中的矩形（位置加像素列、行）
        /// </summary>
        /// <param name="moduleList">选中模组列表</param>
        /// <param name="moduleRectangles">选中模组矩形，与模组列表一一对应</param>
        public void GetSelectedModuleInfoList(out List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList, out List<Rectangle> moduleRectangles)
        {
            GetSelectedModuleInfoList(out moduleList);
            moduleRectangles = moduleList.Select(module =>
                new Rectangle(module.XInCabinet, module.YInCabinet, module.PixelColInCabinet, module.PixelRowInCabinet)).ToList();
        }

        /// <summary>
        /// 获取Hub中已连接的模组个数，即下一个模组的连接序号
        /// </summary>
        /// <param name="hubIndex">Hub索引</param>
        public int GetConnectNumInCurrentHub(int hubIndex)
        {
            return _curCabinetProperty.ModuleListInCabinet.Count(module => module.HubIndex == hubIndex);
        }

        /// <summary>
        /// 获取箱体中模组占据的有效区域：所有模组矩形（位置加像素行列）的外接矩形
        /// </summary>
        private void GetEffectiveFieldInCabinetNew()
        {
            int minX = 0;
            int minY = 0;
            int maxRight = 0;
            int maxBottom = 0;
            _cabinetEffectiveField = new Rectangle(0, 0, 0, 0);
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                IrRegularCabinetProperty.ModuleInIrRegularCabinet module = _curCabinetProperty.ModuleListInCabinet[i];
                if (i == 0)
                {
                    minX = module.XInCabinet;
                    minY = module.YInCabinet;
                    maxRight = module.XInCabinet + module.PixelColInCabinet;
                    maxBottom = module.YInCabinet + module.PixelRowInCabinet;
                }
                else
                {
                    minX = Math.Min(minX, module.XInCabinet);
                    minY = Math.Min(minY, module.YInCabinet);
                    maxRight = Math.Max(maxRight, module.XInCabinet + module.PixelColInCabinet);
                    maxBottom = Math.Max(maxBottom, module.YInCabinet + module.PixelRowInCabinet);
                }
            }
            _cabinetEffectiveField = new Rectangle(minX, minY, maxRight - minX, maxBottom - minY);
        }

        /// <summary>
        /// 获取箱体已用的物理数据组个数：模组数据组所分到的最大组号加1，没有分组时为0
        /// </summary>
        public int GetCabinetPhysicalGroupNum()
        {
            int groupNum = 0;
            foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet module in _curCabinetProperty.ModuleListInCabinet)
            {
                if (module.GroupInfoInCabinet == null)
                {
                    continue;
                }
                foreach (IrRegularCabinetProperty.ModuleGroupInCabinet group in module.GroupInfoInCabinet)
                {
                    groupNum = Math.Max(groupNum, group.groupIndex + 1);
                }
            }
            return groupNum;
        }

        /// <summary>
        /// 绘制模组连线：同一Hub内的模组按连接序号依次连接各模组中心，颜色按Hub索引取
        /// </summary>
        /// <param name="drawGraphic">画图窗口</param>
        private void DrawLines(Graphics drawGraphic)
        {
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return;
            }
            if (!GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol,
                out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
            {
                return;
            }
            var hubs = _curCabinetProperty.ModuleListInCabinet
                .Where(module => module.HubIndex >= 0 && module.GroupInfoInCabinet != null && module.GroupInfoInCabinet.Count > 0)
                .GroupBy(module => module.HubIndex);
            foreach (var hub in hubs)
            {
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> connectOrder = hub.OrderBy(module => module.GroupInfoInCabinet[0].connectIndex).ToList();
                if (connectOrder.Count < 2)
                {
                    continue;
                }
                Color lineColor = Color.Red;
                if (_connectColorPerGroup != null && _connectColorPerGroup.Length > 0)
                {
                    lineColor = _connectColorPerGroup[hub.Key % _connectColorPerGroup.Length];
                }
                using (Pen linePen = new Pen(lineColor, 2f))
                {
                    linePen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                    for (int i = 1; i < connectOrder.Count; i++)
                    {
                        drawGraphic.DrawLine(linePen, GetModuleCenter(connectOrder[i - 1], gridBegCol, gridBegRow, moveAddWidth, moveAddHeight),
                            GetModuleCenter(connectOrder[i], gridBegCol, gridBegRow, moveAddWidth, moveAddHeight));
                    }
                }
            }
        }

        /// <summary>
        /// 模组中心在显示区的像素坐标
        /// </summary>
        private PointF GetModuleCenter(IrRegularCabinetProperty.ModuleInIrRegularCabinet module, int beginCol, int beginRow, float beginX, float beginY)
        {
            float x = (module.XInCabinet - beginCol) * ModuleWidth + beginX + module.PixelColInCabinet * ModuleWidth / 2f;
            float y = (module.YInCabinet - beginRow) * ModuleHeight + beginY + module.PixelRowInCabinet * ModuleHeight / 2f;
            return new PointF(x, y);
        }

    }
}
