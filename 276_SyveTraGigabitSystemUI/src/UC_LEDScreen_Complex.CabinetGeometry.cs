/*
 * Keeps the cabinet panel beside the topology view in step with the grid selection, and writes
 * panel edits back to the shared ScanBoardRegionInfo objects. Selection changes fill the panel's
 * inputs under the _fillingCabinetUi guard so that nested syncs return early. The Apply button
 * either edits one cabinet in place or shifts a multi-selection by the difference between the
 * panel's X/Y and the selection's top-left corner. Each edit first pushes a cloned list onto a
 * bounded undo stack, then refreshes the grid through UpdateGridFromInfo and the data grid through
 * ResetBindings. The same partial also handles zoom through a scrollbar whose value acts as a
 * percentage, fit-to-view, and the keyboard shortcuts for undo, redo, select-all, copy, paste,
 * delete, nudge and arrow navigation.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using ICSharpCode.SharpZipLib.Zip;

    using Nova.Control;
    using Nova.Drawing;
    using Nova.IO;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Log;
    using Nova.Windows.Forms;

    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        /// <summary>
        /// 拓扑选区变化：同步箱体区域面板的 gridX/gridY（拖动中：临时锁定 NUD 输入）
        /// </summary>
        private void SyncCabinetXYWhileDragging(object sender, EventArgs e)
        {
            // _fillingCabinetUi is true while a panel sync is already writing the inputs, so a
            // drag update arriving at that moment is dropped instead of overwriting half-written
            // values.
            if (!_redesignApplied || _fillingCabinetUi || dragRectangleGridLayout_Screen == null)
            {
                return;
            }

            if (_nudCabX == null || _nudCabY == null)
            {
                return;
            }

            // These receive the top-left corner of all selected grids, not of the primary grid
            // only.
            int minX;
            int minY;
            if (!TryGetSelectedGridsRegionOrigin(out minX, out minY))
            {
                return;
            }

            // The flag stays set while the inputs are written, so a SyncCabinetPanelFromSelection
            // triggered by these writes returns at its own guard.
            _fillingCabinetUi = true;
            try
            {
                // The inputs are disabled once per drag; SyncCabinetPanelFromSelection clears
                // _cabinetXyLockedForDrag and re-enables them through SetCabinetInfoEnabled when
                // the selection settles.
                if (!_cabinetXyLockedForDrag)
                {
                    _cabinetXyLockedForDrag = true;
                    _nudCabX.Enabled = false;
                    _nudCabY.Enabled = false;
                }

                SetNud(_nudCabX, minX);
                SetNud(_nudCabY, minY);
            }
            finally
            {
                // Resetting in finally keeps the guard from staying stuck on if SetNud throws,
                // which would block every later panel sync.
                _fillingCabinetUi = false;
            }
        }

        /// <summary>
        /// 当前所有已选中箱体的 X 最小、Y 最小（多选时取并集左上角，用于拖动时面板展示整体位置）
        /// </summary>
        private bool TryGetSelectedGridsRegionOrigin(out int minX, out int minY)
        {
            // The outputs are zero whenever the method returns false, so callers must check the
            // result before using them.
            minX = 0;
            minY = 0;
            if (dragRectangleGridLayout_Screen == null || dragRectangleGridLayout_Screen.CurGridInfoList == null)
            {
                return false;
            }

            var grids = dragRectangleGridLayout_Screen.CurGridInfoList;
            List<int> indices = null;
            // The multi-selection list takes precedence, and SelectedGridIndex is used as a
            // one-item list only when that list is null or empty.
            if (dragRectangleGridLayout_Screen.SelectedGridIndices != null
                && dragRectangleGridLayout_Screen.SelectedGridIndices.Count > 0)
            {
                indices = dragRectangleGridLayout_Screen.SelectedGridIndices;
            }
            else if (dragRectangleGridLayout_Screen.SelectedGridIndex >= 0)
            {
                indices = new List<int>();
                indices.Add(dragRectangleGridLayout_Screen.SelectedGridIndex);
            }

            if (indices == null || indices.Count == 0)
            {
                return false;
            }

            // The corner is taken across all regions and need not belong to any single cabinet:
            // regions at (100,40) and (60,80) give (60,40).
            bool any = false;
            int bx = int.MaxValue;
            int by = int.MaxValue;
            for (int i = 0; i < indices.Count; i++)
            {
                int idx = indices[i];
                // Indices that are out of range or point at a null grid are skipped; if every
                // index is skipped, any stays false and the method reports failure.
                if (idx < 0 || idx >= grids.Count || grids[idx] == null)
                {
                    continue;
                }

                var r = grids[idx].Region;
                if (r.X < bx)
                {
                    bx = r.X;
                }

                if (r.Y < by)
                {
                    by = r.Y;
                }

                any = true;
            }

            if (!any)
            {
                return false;
            }

            minX = bx;
            minY = by;
            return true;
        }

        /// <summary>
        /// 拓扑选区变化时 → 同步右侧「箱体区域」面板；
        /// 选 1 块：显示所有字段，位置与尺寸可改，应用即具体设置。
        /// 选 N 块：显示包围矩形的位置（X/Y）；应用为整体平移。
        /// </summary>
        private void SyncCabinetPanelFromSelection()
        {
            if (!_redesignApplied || _fillingCabinetUi)
            {
                return;
            }

            // A full sync ends any drag lock, because the values below come from the data rather
            // than from the live drag position.
            _cabinetXyLockedForDrag = false;
            _fillingCabinetUi = true;
            try
            {
                var list = GetSelectedScanBoardInfos();
                // With nothing selected, the panel falls back to the single-cabinet layout with
                // every field disabled, and only the screen size display is refreshed.
                if (list == null || list.Count == 0)
                {
                    LayoutCabinetInfoControls(true);
                    SetCabinetInfoEnabled(false);
                    SyncScreenTopologySizeDisplay();
                    return;
                }

                // With several cabinets selected, only the bounding position is meaningful, and it
                // matches what ApplyMultiCabinetGeometry reads back.
                if (list.Count > 1)
                {
                    LayoutCabinetInfoControls(false);
                    int minX;
                    int minY;
                    int maxW;
                    int maxH;
                    // If the bounding box can't be computed, the inputs keep their previous values
                    // but are still enabled below.
                    if (TryGetSelectionBounding(list, out minX, out minY, out maxW, out maxH))
                    {
                        SetNud(_nudCabX, minX);
                        SetNud(_nudCabY, minY);
                        SetNud(_nudCabW, maxW);
                        SetNud(_nudCabH, maxH);
                    }

                    // Everything is enabled first and then sender, port, connect, width and height
                    // are disabled, leaving only X, Y and Apply usable for a group move.
                    SetCabinetInfoEnabled(true);
                    if (_cmbCabSender != null)
                    {
                        _cmbCabSender.Enabled = false;
                    }

                    if (_cmbCabPort != null)
                    {
                        _cmbCabPort.Enabled = false;
                    }

                    if (_nudCabConnect != null)
                    {
                        _nudCabConnect.Enabled = false;
                    }

                    if (_nudCabW != null)
                    {
                        _nudCabW.Enabled = false;
                    }

                    if (_nudCabH != null)
                    {
                        _nudCabH.Enabled = false;
                    }
                }
                else
                {
                    // For a single cabinet, width and height go both to the _nudCabW/_nudCabH pair
                    // and to the _nudCabWidth/_nudCabHeight pair, so both views show the same
                    // size.
                    LayoutCabinetInfoControls(true);
                    var info = list[0];
                    if (info != null)
                    {
                        SelectComboValue(_cmbCabSender, info.SenderIndex);
                        SelectComboValue(_cmbCabPort, info.PortIndex);
                        SetNud(_nudCabConnect, info.ConnectIndex);
                        SetNud(_nudCabX, info.X);
                        SetNud(_nudCabY, info.Y);
                        SetNud(_nudCabW, info.Width);
                        SetNud(_nudCabH, info.Height);
                        SetNud(_nudCabWidth, info.Width);
                        SetNud(_nudCabHeight, info.Height);
                    }

                    // Sender, port and connect are shown but read-only here;
                    // ApplySingleCabinetGeometry only takes X, Y, W and H from the panel.
                    SetCabinetInfoEnabled(true);
                    if (_cmbCabSender != null)
                    {
                        _cmbCabSender.Enabled = false;
                    }

                    if (_cmbCabPort != null)
                    {
                        _cmbCabPort.Enabled = false;
                    }

                    if (_nudCabConnect != null)
                    {
                        _nudCabConnect.Enabled = false;
                    }
                }

                // The screen size display is refreshed after every non-empty sync as well as on
                // the empty path above.
                SyncScreenTopologySizeDisplay();
            }
            finally
            {
                _fillingCabinetUi = false;
            }
        }

        /// <summary>
        /// Every control is null-checked, so this can run before the panel controls exist.
        /// _nudCabWidth and _nudCabHeight are not toggled here.
        /// </summary>
        private void SetCabinetInfoEnabled(bool enabled)
        {
            if (_lblCabSender != null)
            {
                _lblCabSender.Enabled = enabled;
            }
            if (_lblCabPort != null)
            {
                _lblCabPort.Enabled = enabled;
            }
            if (_lblCabConnect != null)
            {
                _lblCabConnect.Enabled = enabled;
            }
            if (_lblCabX != null)
            {
                _lblCabX.Enabled = enabled;
            }
            if (_lblCabY != null)
            {
                _lblCabY.Enabled = enabled;
            }
            if (_lblCabW != null)
            {
                _lblCabW.Enabled = enabled;
            }
            if (_lblCabH != null)
            {
                _lblCabH.Enabled = enabled;
            }

            if (_cmbCabSender != null)
            {
                _cmbCabSender.Enabled = enabled;
            }
            if (_cmbCabPort != null)
            {
                _cmbCabPort.Enabled = enabled;
            }
            if (_nudCabConnect != null)
            {
                _nudCabConnect.Enabled = enabled;
            }
            if (_nudCabX != null)
            {
                _nudCabX.Enabled = enabled;
            }
            if (_nudCabY != null)
            {
                _nudCabY.Enabled = enabled;
            }
            if (_nudCabW != null)
            {
                _nudCabW.Enabled = enabled;
            }
            if (_nudCabH != null)
            {
                _nudCabH.Enabled = enabled;
            }
            if (_btnCabApply != null)
            {
                _btnCabApply.Enabled = enabled;
            }
        }

        /// <summary>
        /// 取当前选中 Grid 对应的 ScanBoardRegionInfo（与 dgv 共享）
        /// </summary>
        private ScanBoardRegionInfo GetSelectedScanBoardInfo()
        {
            // Only the primary SelectedGridIndex is used; a multi-selection is ignored, and
            // GetSelectedScanBoardInfos is the method that covers it.
            if (dragRectangleGridLayout_Screen != null && dragRectangleGridLayout_Screen.SelectedGridIndex >= 0)
            {
                var info = GetScanBoardInfoByGridIndex(dragRectangleGridLayout_Screen.SelectedGridIndex);
                if (info != null)
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// 把 gridIndex 对应的 Grid 反解为 ScanBoardRegionInfo（CustomObj / 位置）
        /// </summary>
        private ScanBoardRegionInfo GetScanBoardInfoByGridIndex(int gridIndex)
        {
            // Any missing layout, list, binding source or out-of-range index yields null instead
            // of throwing.
            if (dragRectangleGridLayout_Screen == null
                || gridIndex < 0
                || dragRectangleGridLayout_Screen.CurGridInfoList == null
                || gridIndex >= dragRectangleGridLayout_Screen.CurGridInfoList.Count
                || _dgvSource == null)
            {
                return null;
            }

            var grid = dragRectangleGridLayout_Screen.CurGridInfoList[gridIndex];
            if (grid == null)
            {
                return null;
            }

            // The fastest match is the info object stored on the grid itself, which
            // UpdateGridFromInfo and RestoreSnapshot pass in when they create or update grids.
            var rid = grid.CustomObj as ScanBoardRegionInfo;
            if (rid != null)
            {
                return rid;
            }

            // The fallback matches the first row whose X/Y equals the grid's top-left corner; if
            // two cabinets share a position, the earlier row wins.
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                var info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info != null && info.X == grid.Region.X && info.Y == grid.Region.Y)
                {
                    return info;
                }
            }

            // The last fallback matches on sender, port and connect. It is only tried when the
            // grid's port and connect are non-zero, because zero indices mark an unconfigured
            // cabinet that could match many rows.
            if (grid.ConnectIndex != 0 && grid.PortIndex != 0)
            {
                for (int i = 0; i < _dgvSource.Count; i++)
                {
                    var info = _dgvSource[i] as ScanBoardRegionInfo;
                    if (info != null
                        && info.SenderIndex == grid.SenderIndex
                        && info.PortIndex == grid.PortIndex
                        && info.ConnectIndex == grid.ConnectIndex)
                    {
                        return info;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 反查 info 在 dragRectangleGridLayout_Screen 中的 grid 索引（显示坐标已与数据分离时用）
        /// </summary>
        private int FindGridIndexForInfo(ScanBoardRegionInfo info)
        {
            // Returns -1 when nothing matches, and UpdateGridFromInfo treats that as needing a
            // fallback lookup.
            if (info == null || dragRectangleGridLayout_Screen == null || dragRectangleGridLayout_Screen.CurGridInfoList == null)
            {
                return -1;
            }

            var grids = dragRectangleGridLayout_Screen.CurGridInfoList;
            // The search mirrors GetScanBoardInfoByGridIndex in reverse: first by reference on
            // CustomObj, then by position, then by sender/port/connect.
            for (int i = 0; i < grids.Count; i++)
            {
                if (grids[i] != null && grids[i].CustomObj == info)
                {
                    return i;
                }
            }

            // A position match still finds the grid after the grid and the info have been linked
            // only by coordinates.
            for (int i = 0; i < grids.Count; i++)
            {
                if (grids[i].Region.X == info.X && grids[i].Region.Y == info.Y)
                {
                    return i;
                }
            }

            // As in the forward lookup, unconfigured cabinets with zero port or connect are not
            // matched by indices.
            if (info.ConnectIndex != 0 && info.PortIndex != 0)
            {
                for (int i = 0; i < grids.Count; i++)
                {
                    if (grids[i].SenderIndex == info.SenderIndex
                        && grids[i].PortIndex == info.PortIndex
                        && grids[i].ConnectIndex == info.ConnectIndex)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        private void btnCabApply_Click(object sender, EventArgs e)
        {
            var list = GetSelectedScanBoardInfos();
            // A warning is shown instead of a silent no-op, so the user knows Apply needs a
            // selection in the topology.
            if (list == null || list.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(
                    ParentForm,
                    LangStr("Complex_SelectCabinetFirst", "请先选中拓扑中的箱体！"),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Warning);
                return;
            }

            // More than one cabinet means a group translation; exactly one means a full position
            // and size edit.
            if (list.Count > 1)
            {
                ApplyMultiCabinetGeometry(list);
                return;
            }

            ApplySingleCabinetGeometry(list[0]);
        }

        private void ApplySingleCabinetGeometry(ScanBoardRegionInfo info)
        {
            // The method does nothing if any geometry input is missing, so a partly built panel
            // can't write zeros into a cabinet.
            if (info == null || _nudCabX == null || _nudCabY == null || _nudCabW == null || _nudCabH == null)
            {
                return;
            }

            // The edits go into a clone, so a failed validation below leaves the original object,
            // which the grid and binding source share, untouched.
            var newInfo = (ScanBoardRegionInfo)info.Clone();
            // The decimal-to-ushort casts truncate fractional input; the allowed range comes from
            // the inputs' own limits.
            newInfo.X = (ushort)_nudCabX.Value;
            newInfo.Y = (ushort)_nudCabY.Value;
            newInfo.Width = (ushort)_nudCabW.Value;
            newInfo.Height = (ushort)_nudCabH.Value;

            // Invalid pixel dimensions stop the edit before any undo snapshot is pushed.
            if (!EnsureCabinetPixelAreaValid(newInfo.Width, newInfo.Height))
            {
                return;
            }

            // The cabinet's own row is excluded so that the existence check doesn't report it as
            // conflicting with itself; IndexOfInfo matches by reference.
            var excludeIndex = IndexOfInfo(info);
            if (CheckLEDDisplayInfoExist(newInfo, excludeIndex))
            {
                return;
            }

            // The snapshot is taken before the mutation, so undo restores the list as it was
            // before this Apply.
            PushUndoSnapshot();
            _redoStack.Clear();

            // The new values are copied into the existing object instead of replacing it, so the
            // grid's stored reference and the binding source keep pointing at the same, now
            // updated, instance.
            newInfo.CopyTo(info);
            UpdateGridFromInfo(info);

            // Sorting can reorder rows, so the bindings are reset afterwards to show the new order
            // and values.
            SortTempList();
            if (_dgvSource != null)
            {
                _dgvSource.ResetBindings(false);
            }

            // The panel is re-read from the data, which also normalizes any input the user typed.
            SyncCabinetPanelFromSelection();
        }

        private void ApplyMultiCabinetGeometry(List<ScanBoardRegionInfo> selected)
        {
            if (selected == null || selected.Count == 0 || _nudCabX == null || _nudCabY == null)
            {
                return;
            }

            int minX;
            int minY;
            int maxW;
            int maxH;
            // The selection's current top-left corner is the reference point for the move.
            if (!TryGetSelectionBounding(selected, out minX, out minY, out maxW, out maxH))
            {
                return;
            }

            // With the selection's corner at (100,50) and the user entering X=160, Y=50, the delta
            // is (60,0), and every selected cabinet moves 60 to the right.
            int targetX = (int)_nudCabX.Value;
            int targetY = (int)_nudCabY.Value;
            int deltaX = targetX - minX;
            int deltaY = targetY - minY;
            // If nothing moved, the method returns before pushing a snapshot, so the undo history
            // gets no empty step.
            if (deltaX == 0 && deltaY == 0)
            {
                return;
            }

            PushUndoSnapshot();
            _redoStack.Clear();

            for (int i = 0; i < selected.Count; i++)
            {
                var info = selected[i];
                if (info == null)
                {
                    continue;
                }

                // Each coordinate is clamped on its own, so a cabinet pushed past zero stops at
                // the edge. With X=10 and deltaX=-30 the result is 0, not -20, and its spacing to
                // the others shrinks.
                info.X = ClampUShortCoord(info.X + deltaX);
                info.Y = ClampUShortCoord(info.Y + deltaY);
                // The grid is updated without a redraw for each cabinet; one InvallidateDraw after
                // the loop repaints the whole group.
                UpdateGridFromInfo(info, false);
            }

            if (_dgvSource != null)
            {
                _dgvSource.ResetBindings(false);
            }

            if (dragRectangleGridLayout_Screen != null)
            {
                dragRectangleGridLayout_Screen.InvallidateDraw();
            }

            SyncCabinetPanelFromSelection();
        }

        /// <summary>
        /// Saturates to the ushort range, so -5 becomes 0 and 70000 becomes 65535, instead of
        /// wrapping around as a plain cast would.
        /// </summary>
        private static ushort ClampUShortCoord(int value)
        {
            if (value < 0)
            {
                return 0;
            }

            if (value > ushort.MaxValue)
            {
                return ushort.MaxValue;
            }

            return (ushort)value;
        }

        /// <summary>
        /// 把 info 的数据写回 dragRectangleGridLayout_Screen 中的 Grid，使其刷新显示
        /// </summary>
        private void UpdateGridFromInfo(ScanBoardRegionInfo info, bool invalidate = true)
        {
            if (info == null || dragRectangleGridLayout_Screen == null)
            {
                return;
            }

            // The grid is found by reference, position or indices; this must succeed for the info
            // to be written to the right rectangle.
            var index = FindGridIndexForInfo(info);
            if (index < 0)
            {
                // When no grid matches, GetGridViewPosition is called and the grid selected
                // afterwards is used as the target.
                GetGridViewPosition(info);
                index = dragRectangleGridLayout_Screen.SelectedGridIndex;
            }

            // The index is checked against the list again because the fallback can still leave it
            // at -1 or out of range.
            if (index < 0 || index >= dragRectangleGridLayout_Screen.CurGridInfoList.Count)
            {
                return;
            }

            // A cabinet is unconfigured if any of sender, port or connect is zero, and it is then
            // painted with UnconfiguredCabinetColor instead of its sender's colour.
            var unconfigured = info.SenderIndex == 0
                               || info.PortIndex == 0
                               || info.ConnectIndex == 0;
            var displayName = GetCabinetDisplayName(info);
            dragRectangleGridLayout_Screen.SetGridInfo(
                index,
                displayName,
                info.SenderIndex,
                info.PortIndex,
                info.ConnectIndex,
                info.X,
                info.Y,
                new Size(info.Width, info.Height),
                info);

            // The colour is set after SetGridInfo, so a sender change made through the data also
            // recolours the rectangle.
            dragRectangleGridLayout_Screen.CurGridInfoList[index].BackgroundColor =
                unconfigured ? UnconfiguredCabinetColor : DragScreenRectangleGrid.GetSenderCabinetBackColor(info.SenderIndex);

            // Batch callers pass false and redraw once themselves.
            if (invalidate)
            {
                dragRectangleGridLayout_Screen.InvallidateDraw();
            }
        }

        /// <summary>
        /// Reference equality is used, so a clone with equal values isn't found; -1 means the
        /// object isn't in the binding source.
        /// </summary>
        private int IndexOfInfo(ScanBoardRegionInfo info)
        {
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                if (_dgvSource[i] == info)
                {
                    return i;
                }
            }

            return -1;
        }

        private void AdjustZoom(int delta)
        {
            if (hScrollBar1 == null)
            {
                return;
            }

            // The minimum is normalized first so the clamping below uses the same bounds as the
            // buttons.
            EnsureZoomMinimum();

            int oldVal = hScrollBar1.Value;
            int newVal = oldVal + delta;
            // The step is clamped to the scrollbar range: with value 20, minimum 10 and delta -25,
            // the new value is 10.
            if (newVal < hScrollBar1.Minimum)
            {
                newVal = hScrollBar1.Minimum;
            }

            if (newVal > hScrollBar1.Maximum)
            {
                newVal = hScrollBar1.Maximum;
            }

            // At a bound no zoom happens, but the buttons are still refreshed so they show the
            // limit.
            if (newVal == oldVal)
            {
                UpdateZoomButtonEnabled();
                return;
            }

            hScrollBar1.Value = newVal;
            // Setting Value in code doesn't raise the Scroll event, so the handler is called
            // directly with null arguments to apply the new zoom.
            hScrollBar1_Scroll(null, null);
            UpdateZoomRatioLabel();
            UpdateZoomButtonEnabled();
        }

        /// <summary>
        /// 确保缩放最小值不大于 10，且当前值不低于最小值。
        /// </summary>
        private void EnsureZoomMinimum()
        {
            if (hScrollBar1 == null)
            {
                return;
            }

            // The minimum is lowered to 10 if it is above that, and the value is raised if it now
            // sits below the minimum.
            if (hScrollBar1.Minimum > 10)
            {
                hScrollBar1.Minimum = 10;
            }

            if (hScrollBar1.Value < hScrollBar1.Minimum)
            {
                hScrollBar1.Value = hScrollBar1.Minimum;
            }
        }

        /// <summary>
        /// 计算能让全部箱体（0,0）~（maxX,maxY）恰好填满画布的缩放百分比并应用，随后把视口回正到原点。
        /// </summary>
        private void FitTopologyToView()
        {
            if (!_redesignApplied || dragRectangleGridLayout_Screen == null || hScrollBar1 == null)
            {
                return;
            }

            EnsureZoomMinimum();

            var grids = dragRectangleGridLayout_Screen.CurGridInfoList;
            if (grids == null || grids.Count == 0)
            {
                return;
            }

            // The extent is measured from the origin, so empty space left of or above the cabinets
            // is part of the fitted area.
            int maxX = 0;
            int maxY = 0;
            for (int i = 0; i < grids.Count; i++)
            {
                var grid = grids[i];
                if (grid == null)
                {
                    continue;
                }

                if (grid.Region.Right > maxX)
                {
                    maxX = grid.Region.Right;
                }

                if (grid.Region.Bottom > maxY)
                {
                    maxY = grid.Region.Bottom;
                }
            }

            // Flooring the extent at 1 avoids a division by zero when all grids are empty or sit
            // at the origin with no size.
            if (maxX < 1)
            {
                maxX = 1;
            }

            if (maxY < 1)
            {
                maxY = 1;
            }

            // A ruler size below 1 is replaced by 22 so the available area is still reduced by a
            // ruler margin.
            int rs = dragRectangleGridLayout_Screen.RulerSize;
            if (rs < 1)
            {
                rs = 22;
            }

            var clientSize = dragRectangleGridLayout_Screen.ClientSize;
            // The ruler and PopBtnHeight are subtracted on both axes, and each result is kept at
            // no less than MaxDisplayPort so a tiny control still gets a usable ratio.
            int availableWidth = clientSize.Width - rs - PopBtnHeight;
            int availableHeight = clientSize.Height - rs - PopBtnHeight;
            if (availableWidth < MaxDisplayPort)
            {
                availableWidth = MaxDisplayPort;
            }

            if (availableHeight < MaxDisplayPort)
            {
                availableHeight = MaxDisplayPort;
            }

            // With 960×640 available and cabinets reaching 1920×1080, ratioX is 0.5 and ratioY is
            // about 0.593; the smaller one wins, so both axes fit, giving 50.
            float ratioX = (float)availableWidth / maxX;
            float ratioY = (float)availableHeight / maxY;
            // The tiny addition keeps a ratio that should be exact, such as 0.5, from flooring to
            // 49 because of float rounding.
            int targetPercent = (int)Math.Floor(Math.Min(ratioX, ratioY) * 100f + 0.0001f);
            if (targetPercent < hScrollBar1.Minimum)
            {
                targetPercent = hScrollBar1.Minimum;
            }

            if (targetPercent > hScrollBar1.Maximum)
            {
                targetPercent = hScrollBar1.Maximum;
            }

            // 应用「适配画布」百分比
            if (hScrollBar1.Value != targetPercent)
            {
                hScrollBar1.Value = targetPercent;
                hScrollBar1_Scroll(null, null);
            }
            else
            {
                // 比例未变时仍刷新显示
                hScrollBar1_Scroll(null, null);
            }

            UpdateZoomRatioLabel();
            UpdateZoomButtonEnabled();

            // A failure to reset the view is only logged, so the fitted zoom still stands.
            try
            {
                if (dragRectangleGridLayout_Screen != null)
                {
                    dragRectangleGridLayout_Screen.ResetViewToOrigin();
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> FitTopologyToView >> ResetViewToOrigin >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Each button is disabled at its end of the range, using the same normalized minimum as
        /// AdjustZoom.
        /// </summary>
        private void UpdateZoomButtonEnabled()
        {
            if (hScrollBar1 == null)
            {
                return;
            }

            EnsureZoomMinimum();
            if (_btnZoomOut != null)
            {
                _btnZoomOut.Enabled = hScrollBar1.Value > hScrollBar1.Minimum;
            }

            if (_btnZoomIn != null)
            {
                _btnZoomIn.Enabled = hScrollBar1.Value < hScrollBar1.Maximum;
            }
        }

        /// <summary>
        /// Both stacks are null-checked, so this can run before they are created.
        /// </summary>
        internal void ClearUndoHistory()
        {
            if (_undoStack != null)
            {
                _undoStack.Clear();
            }

            if (_redoStack != null)
            {
                _redoStack.Clear();
            }
        }

        /// <summary>
        /// 切方案前彻底清空拓扑列表与视图内容，禁止空配置沿用上一方案的箱体数据。
        /// </summary>
        internal void ClearContentForScreenSwitch()
        {
            try
            {
                // Undo history is cleared first, so an undo after switching can't bring back
                // cabinets from the previous screen.
                ClearUndoHistory();
                if (_dgvSource != null)
                {
                    _dgvSource.Clear();
                }

                // An existing tempList is cleared in place instead of replaced, so anything
                // already holding it sees the empty list.
                if (tempList != null)
                {
                    tempList.Clear();
                }
                else
                {
                    tempList = new List<ScanBoardRegionInfo>();
                }

                if (dragRectangleGridLayout_Screen != null && !dragRectangleGridLayout_Screen.IsDisposed)
                {
                    // In the redesigned UI the grid deletion is bracketed by a topology edit, and
                    // the empty list is committed so the topology state matches the cleared grid
                    // before the selection is cleared.
                    if (_redesignApplied)
                    {
                        BeginTopologyEdit();
                    }

                    dragRectangleGridLayout_Screen.DeleteAllGrid();
                    if (_redesignApplied)
                    {
                        CommitTopologyList(tempList);
                        EndTopologyEdit(false);
                        ClearTopologySelection(true);
                    }
                }

                // A fresh display info replaces the old one, so no screen-level settings carry
                // over either.
                _ledDisplayInfo = new ComplexLEDDisplayInfo();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a screen switch continues even if
                // clearing fails partway.
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> ClearContentForScreenSwitch >> " + ex.ToString());
            }
        }

        private void PushUndoSnapshot()
        {
            // Each snapshot is a deep copy of the current rows; the stack keeps at most 100 and
            // drops the oldest first.
            _undoStack.Add(CloneCurrentList());
            while (_undoStack.Count > 100)
            {
                _undoStack.RemoveAt(0);
            }

            // Any new edit makes the redo history invalid, so it is discarded.
            _redoStack.Clear();
        }

        private List<ScanBoardRegionInfo> CloneCurrentList()
        {
            var list = new List<ScanBoardRegionInfo>();
            // Rows are cloned one by one, so later edits to live objects don't alter stored
            // snapshots; entries that aren't ScanBoardRegionInfo are skipped.
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                var info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info != null)
                {
                    list.Add((ScanBoardRegionInfo)info.Clone());
                }
            }

            return list;
        }

        private void PerformUndo()
        {
            if (_undoStack.Count == 0)
            {
                return;
            }

            // The current state is saved to redo before restoring, so redo can return to it; that
            // stack is also capped at 100.
            _redoStack.Add(CloneCurrentList());
            while (_redoStack.Count > 100)
            {
                _redoStack.RemoveAt(0);
            }

            // Snapshots are taken last-in, first-out. After edits A, B, C the undo stack holds A
            // and B; undo moves C to redo and restores B.
            var snap = _undoStack[_undoStack.Count - 1];
            _undoStack.RemoveAt(_undoStack.Count - 1);
            RestoreSnapshot(snap);
        }

        private void PerformRedo()
        {
            if (_redoStack.Count == 0)
            {
                return;
            }

            // Redo mirrors undo: the current state goes onto the undo stack before the redo
            // snapshot is applied.
            _undoStack.Add(CloneCurrentList());
            while (_undoStack.Count > 100)
            {
                _undoStack.RemoveAt(0);
            }

            var snap = _redoStack[_redoStack.Count - 1];
            _redoStack.RemoveAt(_redoStack.Count - 1);
            RestoreSnapshot(snap);
        }

        private void RestoreSnapshot(List<ScanBoardRegionInfo> snap)
        {
            // The selection handler is detached while the grid is rebuilt, so deleting and adding
            // grids doesn't fire panel syncs for half-built state.
            dragRectangleGridLayout_Screen.GridSelectionChanged -= new EventHandler(SelectionChangeEventHandle);
            dragRectangleGridLayout_Screen.BeginUpdate();
            try
            {
                _dgvSource.Clear();
                tempList = new List<ScanBoardRegionInfo>();
                // The list, the binding source and the grid are all emptied before the rebuild, so
                // no rows from the replaced state remain.
                dragRectangleGridLayout_Screen.DeleteAllGrid();

                for (int i = 0; i < snap.Count; i++)
                {
                    // Each item is cloned again, so the live objects are separate from the
                    // snapshot.
                    var item = (ScanBoardRegionInfo)snap[i].Clone();
                    tempList.Add(item);
                    _dgvSource.Add(item);

                    var rect = new Rectangle(item.X, item.Y, item.Width, item.Height);
                    var unconfigured = item.SenderIndex == 0
                                       || item.PortIndex == 0
                                       || item.ConnectIndex == 0;
                    var displayName = GetCabinetDisplayName(item);
                    // Colours follow the same unconfigured rule as UpdateGridFromInfo, so a
                    // restored cabinet looks the same as an edited one.
                    var backColor = unconfigured
                        ? UnconfiguredCabinetColor
                        : DragScreenRectangleGrid.GetSenderCabinetBackColor(item.SenderIndex);
                    // The item itself is passed to the grid, so later lookups by CustomObj find
                    // these new instances.
                    dragRectangleGridLayout_Screen.AddGrid(
                        displayName,
                        item.SenderIndex,
                        item.PortIndex,
                        item.ConnectIndex,
                        item.TagInfo,
                        item.TagInfoColor,
                        rect,
                        item,
                        backColor,
                        null,
                        null);
                }

                // The binding source is then pointed at tempList, which holds the same cloned
                // objects as the grids.
                _dgvSource.DataSource = tempList;
                _dgvSource.ResetBindings(false);
            }
            finally
            {
                // EndUpdate runs in finally, so the grid leaves update mode even if the rebuild
                // throws.
                dragRectangleGridLayout_Screen.EndUpdate(true);
            }

            // The handler is re-attached only after the rebuild, and the explicit sync then
            // refreshes the panel once.
            dragRectangleGridLayout_Screen.GridSelectionChanged += new EventHandler(SelectionChangeEventHandle);
            SyncCabinetPanelFromSelection();
        }

        /// <summary>
        /// The label is left-aligned and vertically centred in its given size.
        /// </summary>
        private static Label NewLabel(string text, Point loc, Size size)
        {
            return new Label
            {
                Text = text,
                Location = loc,
                Size = size,
                TextAlign = ContentAlignment.MiddleLeft,
            };
        }

        private void HandleRedesignKeyDown(KeyEventArgs e)
        {
            // Key handling is skipped entirely unless the redesigned UI is active and this control
            // is visible.
            if (!_redesignApplied || e == null)
            {
                return;
            }

            if (!Visible)
            {
                return;
            }

            if (e.Control)
            {
                // Ctrl+Z and Ctrl+Y undo and redo regardless of focus; Ctrl+A selects all cabinets
                // only when no editable input has focus, so text selection still works there.
                if (e.KeyCode == Keys.Z)
                {
                    PerformUndo();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }

                if (e.KeyCode == Keys.Y)
                {
                    PerformRedo();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }

                if (e.KeyCode == Keys.A && !IsEditableInputFocused())
                {
                    SelectAllTopologyCabinets();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                // Other Ctrl combinations are left unhandled, so they aren't treated as arrow
                // navigation below.
                return;
            }

            // 未按 Ctrl 时的方向键
            if ((ModifierKeys & Keys.Control) != Keys.Control
                && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                    || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                && CanHandleTopologyArrowKeys())
            {
                if (TryNavigateAndWireAdjacent(e.KeyCode))
                {
                    // Handled and SuppressKeyPress together stop the key from reaching the focused
                    // control as well.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// 方案界面可见、未在输入框打字时，拓扑可接管方向键
        /// </summary>
        private bool CanHandleTopologyArrowKeys()
        {
            if (!_redesignApplied || !Visible)
            {
                return false;
            }

            // Only text boxes and an open combo dropdown block arrows here, which is narrower than
            // IsEditableInputFocused.
            if (IsPlainTextInputFocused())
            {
                return false;
            }

            // As a side effect, focus is moved to the topology layout so later key events go to
            // it; a failure to focus is logged and the arrows are still taken.
            if (dragRectangleGridLayout_Screen != null && !dragRectangleGridLayout_Screen.ContainsFocus)
            {
                try
                {
                    dragRectangleGridLayout_Screen.Focus();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Warn("UC_LEDScreen_Complex >> CanHandleTopologyArrowKeys >> " + ex.ToString());
                }
            }

            return true;
        }

        private bool IsPlainTextInputFocused()
        {
            var c = GetDeepActiveControl();
            // The walk goes up through the parents, so a focused control nested inside a text-type
            // control also counts.
            while (c != null)
            {
                if (c is TextBox || c is RichTextBox || c is MaskedTextBox)
                {
                    return true;
                }

                // A closed combo box doesn't block, but an open dropdown keeps the arrows for its
                // list.
                if (c is ComboBox && ((ComboBox)c).DroppedDown)
                {
                    return true;
                }

                c = c.Parent;
            }

            return false;
        }

        /// <summary>
        /// 沿容器逐层取得实际拥有焦点的控件
        /// </summary>
        private Control GetDeepActiveControl()
        {
            // The form's active control is the starting point, and this control's own
            // ActiveControl is preferred when set.
            Control active = null;
            var form = FindForm();
            if (form != null)
            {
                active = form.ActiveControl;
            }

            if (ActiveControl != null)
            {
                active = ActiveControl;
            }

            // The walk descends through nested containers until it reaches the innermost control
            // that really holds focus.
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            {
                active = ((ContainerControl)active).ActiveControl;
            }

            return active;
        }

        private void EnsureTopologyArrowKeyFilter(bool enable)
        {
            // Calling this with the same flag again does nothing, so the filter is never
            // registered twice.
            if (enable && _arrowKeyFilter == null)
            {
                _arrowKeyFilter = new TopologyArrowKeyFilter(this);
                // The filter is registered with Application, so it sees messages for the whole UI
                // thread until removed.
                Application.AddMessageFilter(_arrowKeyFilter);
                return;
            }

            if (!enable && _arrowKeyFilter != null)
            {
                // The reference is cleared after removal so a later enable creates and registers a
                // new filter.
                Application.RemoveMessageFilter(_arrowKeyFilter);
                _arrowKeyFilter = null;
            }
        }

        private bool IsPointerOverTopologyArea()
        {
            // A hidden, disposed or handle-less control never counts as being under the pointer.
            if (!_redesignApplied || !Visible || !IsHandleCreated
                || dragRectangleGridLayout_Screen == null || dragRectangleGridLayout_Screen.IsDisposed
                || !dragRectangleGridLayout_Screen.Visible)
            {
                return false;
            }

            try
            {
                var pos = Control.MousePosition;
                // The client rectangle is converted to screen coordinates so it can be compared
                // with Control.MousePosition, which is in screen coordinates.
                var rect = dragRectangleGridLayout_Screen.RectangleToScreen(dragRectangleGridLayout_Screen.ClientRectangle);
                return rect.Contains(pos);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> IsPointerOverTopologyArea >> " + ex.ToString());
                return false;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey runs before the focused control sees the key, and returning true
            // consumes it.
            if (_redesignApplied)
            {
                var key = keyData & Keys.KeyCode;
                var ctrl = (keyData & Keys.Control) == Keys.Control;
                if (ctrl && key == Keys.A && !IsEditableInputFocused())
                {
                    SelectAllTopologyCabinets();
                    return true;
                }

                // Copy and paste are consumed only when their helpers report success; otherwise
                // the key falls through to the base handling.
                if (ctrl && key == Keys.C && !IsEditableInputFocused() && CopySelectedCabinetsToClipboard())
                {
                    return true;
                }

                if (ctrl && key == Keys.V && !IsEditableInputFocused() && PasteCabinetsFromClipboardAtMouse())
                {
                    return true;
                }

                // Ctrl+Z and Ctrl+Y are consumed even when an input has focus, unlike the
                // shortcuts above.
                if (ctrl && key == Keys.Z)
                {
                    PerformUndo();
                    return true;
                }

                if (ctrl && key == Keys.Y)
                {
                    PerformRedo();
                    return true;
                }

                // Delete without Ctrl removes the selected cabinets only when no input has focus
                // and the delete helper succeeds.
                if (!ctrl && key == Keys.Delete && !IsEditableInputFocused() && TryDeleteSelectedTopologyCabinets(true))
                {
                    return true;
                }

                // Ctrl+方向键：微移选中箱体
                if (ctrl && !IsEditableInputFocused()
                    && (key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right))
                {
                    // Ctrl+arrow nudges the selection; when nothing can move, the key continues to
                    // base handling.
                    if (TryNudgeSelectedCabinets(key))
                    {
                        return true;
                    }
                }

                // 本控件自身能收到方向键，走这里
                if (!ctrl && CanHandleTopologyArrowKeys())
                {
                    // Plain arrows navigate here when this control receives them directly;
                    // HandleRedesignKeyDown covers the same keys on the KeyDown path.
                    switch (key)
                    {
                        case Keys.Up:
                        case Keys.Down:
                        case Keys.Left:
                        case Keys.Right:
                            if (TryNavigateAndWireAdjacent(key))
                            {
                                return true;
                            }

                            break;
                    }
                }
            }

            // Every key not consumed above goes through normal WinForms processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 输入类控件有焦点时不抢快捷键；
        /// 仅在非输入控件获得焦点时返回 false。
        /// </summary>
        private bool IsEditableInputFocused()
        {
            // NumericUpDown, UpDownBase and ComboBox count as inputs here whether or not a
            // dropdown is open, so shortcuts are not taken from them; with no focused control the
            // method returns false.
            var c = GetDeepActiveControl();
            while (c != null)
            {
                if (c is TextBox || c is RichTextBox || c is NumericUpDown || c is ComboBox
                    || c is MaskedTextBox || c is UpDownBase)
                {
                    return true;
                }

                c = c.Parent;
            }

            return false;
        }
    }
}
