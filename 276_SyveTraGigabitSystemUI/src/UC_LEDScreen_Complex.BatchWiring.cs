/*
 * Adds batch wiring, selection, zoom, nudging and copy/paste of cabinets to the complex-screen
 * topology canvas. AttachLeftBatchTopologyHooks subscribes the handlers. Clicks, double-clicks,
 * arrow keys and the quick-wire command then edit the ScanBoardRegionInfo entries, assigning the
 * current _selectedSenderUi/_selectedPortUi and increasing ConnectIndex values. Each edit pushes
 * an undo snapshot and clears the redo stack first, then refreshes the grid, the bound list and
 * the cabinet panel. The _wiringFromSelection flag is raised around selection changes made in
 * code, so LeftBatch_GridSelectionChanged does not treat them as user clicks and auto-wire again.
 */
using System;
using System.Reflection;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.LctCommon;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

//复杂屏视图

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        /// <summary>
        /// Can be called more than once: each handler is removed before it is added, so repeated
        /// calls never stack duplicate subscriptions. Arrow-key item movement on the canvas is
        /// switched off while an arrow-key filter is installed, so arrow keys reach the
        /// nudge/navigate logic instead.
        /// </summary>
        private void AttachLeftBatchTopologyHooks()
        {
            if (dragRectangleGridLayout_Screen == null) return;

            dragRectangleGridLayout_Screen.EnableMultiSelect = true;
            dragRectangleGridLayout_Screen.IsSupportDragItem = true;
            dragRectangleGridLayout_Screen.ArrowKeysMoveItem = false;
            dragRectangleGridLayout_Screen.EnableAdsorption = _adsorbEnabled;
            UpdateTopologyPreferredHitFilter();
            EnsureTopologyArrowKeyFilter(true);

            dragRectangleGridLayout_Screen.GridSelectionChanged -= LeftBatch_GridSelectionChanged;
            dragRectangleGridLayout_Screen.GridSelectionChanged += LeftBatch_GridSelectionChanged;
            dragRectangleGridLayout_Screen.GridMouseDoubleClick -= LeftBatch_GridMouseDoubleClick;
            dragRectangleGridLayout_Screen.GridMouseDoubleClick += LeftBatch_GridMouseDoubleClick;
            dragRectangleGridLayout_Screen.GridMouseWheel -= LeftBatch_GridMouseWheel;
            dragRectangleGridLayout_Screen.GridMouseWheel += LeftBatch_GridMouseWheel;
            dragRectangleGridLayout_Screen.MouseEnter -= TopologyDraw_MouseEnterFocus;
            dragRectangleGridLayout_Screen.MouseEnter += TopologyDraw_MouseEnterFocus;
            if (_panelCenter != null)
            {
                _panelCenter.MouseEnter -= TopologyDraw_MouseEnterFocus;
                _panelCenter.MouseEnter += TopologyDraw_MouseEnterFocus;
                _panelCenter.MouseWheel -= LeftBatch_GridMouseWheel;
                _panelCenter.MouseWheel += LeftBatch_GridMouseWheel;
            }

            RefreshSenderPortButtons();
            RefreshDviPanelVisibility();
            // BeginInvoke runs the refresh again after pending window messages are processed, when
            // layout sizes are settled. It only runs if a handle already exists, and it re-checks
            // _redesignApplied because that may change before the delegate runs.
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    if (!_redesignApplied) return;
                    RefreshSenderPortButtons();
                    RefreshDviPanelVisibility();
                    ClampLeftPanelContentWidth();
                    UpdateTopologyPreferredHitFilter(); 
                });
            }

            // Initialize layout NUD fields from physical matrix extremums on load
            if (_dgvSource != null && _dgvSource.Count > 0)
            {
                // Only runs when the bound list already holds rows, so an empty screen leaves the
                // layout fields untouched.
                SyncLayoutNudFromTopologyAfterExternalLoad();
            }
        }

        /// <summary>清除拓扑画布的优先命中过滤</summary>
        private void UpdateTopologyPreferredHitFilter()
        {
            if (dragRectangleGridLayout_Screen == null) return;

            
            // Leaves the canvas with no preferred hit filter, so hit-testing uses the canvas's
            // default rule.
            dragRectangleGridLayout_Screen.PreferredHitFilter = null;
        }

        /// <summary>鼠标进入拓扑画布时使其获得焦点</summary>
        private void TopologyDraw_MouseEnterFocus(object sender, EventArgs e)
        {
            // Gives the canvas keyboard focus on hover, so arrow keys and shortcuts go to it
            // without a prior click. A focus failure is only logged.
            if (!_redesignApplied || dragRectangleGridLayout_Screen == null) return;
            try
            {
                if (dragRectangleGridLayout_Screen.CanFocus)
                    dragRectangleGridLayout_Screen.Focus();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> TopologyDraw_MouseEnterFocus >> " + ex.ToString());
            }
        }

        #region 左侧批量布线

        /// <summary>双击箱体：选中与其同一 Sender/Port 的全部已布线箱体</summary>
        private void LeftBatch_GridMouseDoubleClick(object sender, DragRectGridMouseEventArgs e)
        {
            // The clicked grid is found by matching position plus sender/port/connect values, not
            // by reference. If nothing matches, the current SelectedGridIndex is used instead.
            if (!_redesignApplied || dragRectangleGridLayout_Screen == null || dragRectangleGridLayout_Screen.CurGridInfoList == null)
                return;
            int hit = -1;
            if (e != null && e.GridInfo != null)
            {
                for (int i = 0; i < dragRectangleGridLayout_Screen.CurGridInfoList.Count; i++)
                {
                    var g = dragRectangleGridLayout_Screen.CurGridInfoList[i];
                    if (g == null) continue;
                    if (g.Region.X == e.GridInfo.Region.X && g.Region.Y == e.GridInfo.Region.Y
                        && g.SenderIndex == e.GridInfo.SenderIndex && g.PortIndex == e.GridInfo.PortIndex
                        && g.ConnectIndex == e.GridInfo.ConnectIndex)
                    {
                        hit = i;
                        break;
                    }
                }
            }
            if (hit < 0) hit = dragRectangleGridLayout_Screen.SelectedGridIndex;
            var info = GetScanBoardInfoByGridIndex(hit);
            if (info == null) return;

            byte senderUi;
            byte portUi;
            // For an unwired cabinet the group is taken from the sender/port currently chosen in
            // the panel. Double-clicking an empty cabinet therefore selects everything already
            // wired to that port.
            if (!IsUnwiredCabinet(info))
            {
                senderUi = info.SenderIndex;
                portUi = info.PortIndex;
            }
            else
            {
                senderUi = (byte)_selectedSenderUi;
                portUi = (byte)_selectedPortUi;
            }

            var indices = new List<int>();
            for (int i = 0; i < dragRectangleGridLayout_Screen.CurGridInfoList.Count; i++)
            {
                var ix = GetScanBoardInfoByGridIndex(i);
                // Unwired cabinets are skipped, so the resulting selection holds only cabinets
                // wired to that exact sender/port pair. If none exist, the selection is left as it
                // was.
                if (ix == null || IsUnwiredCabinet(ix)) continue;
                if (ix.SenderIndex == senderUi && ix.PortIndex == portUi)
                    indices.Add(i);
            }
            if (indices.Count == 0) return;

            // Raising the flag keeps LeftBatch_GridSelectionChanged from acting on this change.
            // The finally block lowers it even if the selection call throws.
            _wiringFromSelection = true;
            try
            {
                dragRectangleGridLayout_Screen.SetSelectedGridIndices(indices, true);
            }
            finally
            {
                _wiringFromSelection = false;
            }
            SyncCabinetPanelFromSelection();
        }

        /// <summary>Ctrl + 滚轮缩放</summary>
        private void LeftBatch_GridMouseWheel(object sender, MouseEventArgs e)
        {
            if (!_redesignApplied || hScrollBar1 == null) return;
            // Works only with Ctrl held. Any wheel notch, however large its Delta, changes zoom by
            // exactly 5 in or out. Marking the event handled keeps the panel from also scrolling.
            if ((ModifierKeys & Keys.Control) != Keys.Control) return;
            int delta = e.Delta > 0 ? 5 : -5;
            AdjustZoom(delta);
            HandledMouseEventArgs he = e as HandledMouseEventArgs;
            if (he != null) he.Handled = true;
        }

        /// <summary>全选拓扑中的箱体。</summary>
        private void SelectAllTopologyCabinets()
        {
            if (!_redesignApplied || dragRectangleGridLayout_Screen == null) return;
            _wiringFromSelection = true;
            try
            {
                // The flag stops the select-all from being seen as a single click that would
                // auto-wire a cabinet.
                dragRectangleGridLayout_Screen.SelectAllGrids(true);
            }
            finally
            {
                _wiringFromSelection = false;
            }
            SyncCabinetPanelFromSelection();
        }

        /// <summary>单击选中单个未布线箱体时自动布线</summary>
        private void LeftBatch_GridSelectionChanged(object sender, EventArgs e)
        {
            // Ignores selection changes made in code while _wiringFromSelection is set. While
            // quick-wire is armed it only refreshes the panel, so clicks build up a selection
            // instead of wiring.
            if (!_redesignApplied || _wiringFromSelection) return;
            if (_quickWireArmed)
            {
                SyncCabinetPanelFromSelection();
                return;
            }
            if (dragRectangleGridLayout_Screen == null)
            {
                SyncCabinetPanelFromSelection();
                return;
            }

            // Counts selected grids from the index list when present, otherwise from the single
            // SelectedGridIndex. Auto-wiring happens only for exactly one grid selected by a mouse
            // click, not by box-drag or code.
            int selectionCount = 0;
            if (dragRectangleGridLayout_Screen.SelectedGridIndices != null)
                selectionCount = dragRectangleGridLayout_Screen.SelectedGridIndices.Count;
            else if (dragRectangleGridLayout_Screen.SelectedGridIndex >= 0)
                selectionCount = 1;

            if (selectionCount == 1 && dragRectangleGridLayout_Screen.LastSelectionSource == GridSelectionSource.Click)
            {
                TryWireSelectedEmptyCabinet();
            }
            SyncCabinetPanelFromSelection();
        }

        private void TryWireSelectedEmptyCabinet()
        {
            var info = GetSelectedScanBoardInfo();
            // Wires only a selected cabinet that IsUnwiredCabinet reports as unwired; clicking a
            // wired cabinet just selects it.
            if (!IsUnwiredCabinet(info)) return;
            WireCabinet(info);
        }

        private void WireCabinet(ScanBoardRegionInfo info)
        {
            if (info == null || dragRectangleGridLayout_Screen == null) return;
            // The conflict check receives the UI indices minus one. If it reports a conflict, the
            // cabinet stays unwired and no undo snapshot is taken.
            if (CheckScrReduInfoConflict((byte)(_selectedSenderUi - 1), (byte)(_selectedPortUi - 1))) return;

            _wiringFromSelection = true;
            // Both selection handlers are unsubscribed while the grid is rebuilt and reselected.
            // Setting SelectedGridIndex below therefore does not re-enter this wiring path. The
            // finally block re-subscribes each one with -=/+= so it is attached exactly once
            // again.
            dragRectangleGridLayout_Screen.GridSelectionChanged -= SelectionChangeEventHandle;
            dragRectangleGridLayout_Screen.GridSelectionChanged -= LeftBatch_GridSelectionChanged;
            dragRectangleGridLayout_Screen.BeginUpdate();
            try
            {
                // The snapshot is taken before any field changes, so undo restores the unwired
                // state. Clearing redo discards history that no longer follows from the new state.
                PushUndoSnapshot();
                _redoStack.Clear();
                // The connect index is computed before this cabinet is assigned the port, so it
                // never counts itself.
                ushort ci = GetNextConnectIndex(_selectedSenderUi, _selectedPortUi);
                info.SenderIndex = (byte)_selectedSenderUi;
                info.PortIndex = (byte)_selectedPortUi;
                info.ConnectIndex = ci;
                info.DVIIndex = ResolveWiringDviIndex();
                // A cabinet with zero width or height takes the size from the cabinet size fields.
                // Non-zero sizes are kept.
                if (_nudCabWidth != null && info.Width == 0) info.Width = (ushort)_nudCabWidth.Value;
                if (_nudCabHeight != null && info.Height == 0) info.Height = (ushort)_nudCabHeight.Value;
                UpdateGridFromInfo(info, false);
                // After sorting, the cabinet's grid index may differ, so it is looked up again by
                // FindGridIndexForInfo before reselecting it.
                SortTempList();
                _dgvSource.ResetBindings(false);
                int gi = FindGridIndexForInfo(info);
                if (gi >= 0) dragRectangleGridLayout_Screen.SelectedGridIndex = gi;
                GetGridViewPosition(info);
                SyncCabinetPanelFromSelection();
            }
            finally
            {
                dragRectangleGridLayout_Screen.EndUpdate(true);
                dragRectangleGridLayout_Screen.GridSelectionChanged -= SelectionChangeEventHandle;
                dragRectangleGridLayout_Screen.GridSelectionChanged += SelectionChangeEventHandle;
                dragRectangleGridLayout_Screen.GridSelectionChanged -= LeftBatch_GridSelectionChanged;
                dragRectangleGridLayout_Screen.GridSelectionChanged += LeftBatch_GridSelectionChanged;
                _wiringFromSelection = false;
            }
        }

        /// <summary>同 Sender+Port 下已连 ConnectIndex 的最大值 + 1（避免 0 号「空槽位」视觉与逻辑冲突）</summary>
        private ushort GetNextConnectIndex(int senderUi, int portUi)
        {
            // Returns one more than the highest ConnectIndex already used on this sender/port.
            // Example: rows with indices 1, 2 and 5 give 6; no rows give 1, so index 0 stays the
            // unwired value.
            ushort max = 0;
            if (_dgvSource != null)
            {
                for (int i = 0; i < _dgvSource.Count; i++)
                {
                    ScanBoardRegionInfo info = _dgvSource[i] as ScanBoardRegionInfo;
                    if (info == null) continue;
                    if (info.SenderIndex != senderUi || info.PortIndex != portUi) continue;
                    if (info.ConnectIndex > max) max = info.ConnectIndex;
                }
            }
            // _maxConnectIndex is keyed as "sender-port", e.g. "1-2". A larger value recorded
            // there overrides the scanned maximum.
            string key = senderUi.ToString() + "-" + portUi.ToString();
            if (_maxConnectIndex != null && _maxConnectIndex.ContainsKey(key) && _maxConnectIndex[key] > max)
                max = (ushort)_maxConnectIndex[key];
            int next = max + 1;
            // The result saturates at 65535, so once that value is reached every further call
            // returns 65535 again.
            if (next > 65535) next = 65535;
            return (ushort)next;
        }

        /// <summary>按布线方式的顺序，将选中箱体依次布到当前 Sender/Port</summary>
        private void ApplyQuickWireToSelection(ComplexWirePattern pattern, List<ScanBoardRegionInfo> selected, bool animateWireFlash)
        {
            if (selected == null || selected.Count == 0 || _dgvSource == null) return;
            // A conflict aborts before the snapshot, so nothing changes and no undo entry is
            // added.
            if (CheckScrReduInfoConflict((byte)(_selectedSenderUi - 1), (byte)(_selectedPortUi - 1))) return;

            List<ScanBoardRegionInfo> ordered = OrderSelectedByWirePattern(selected, pattern);
            if (ordered == null || ordered.Count == 0) return;

            PushUndoSnapshot();
            _redoStack.Clear();
            // The whole port is cleared first, so the selection replaces that port's previous
            // chain rather than extending it. No redraw is done here because the grid is refreshed
            // once at the end.
            ClearWiringForSenderPort(_selectedSenderUi, _selectedPortUi, false);

            for (int i = 0; i < ordered.Count; i++)
            {
                ScanBoardRegionInfo info = ordered[i];
                if (info == null) continue;
                // Selected cabinets wired to other ports are also reset. They then no longer count
                // toward any port's maximum, and each one is rewired below.
                info.SenderIndex = 0;
                info.PortIndex = 0;
                info.ConnectIndex = 0;
            }

            // With the port now empty, numbering normally starts at 1, unless _maxConnectIndex
            // records a higher value for this key. Each cabinet in pattern order then receives the
            // next consecutive index.
            ushort ci = GetNextConnectIndex(_selectedSenderUi, _selectedPortUi);
            for (int i = 0; i < ordered.Count; i++)
            {
                ScanBoardRegionInfo info = ordered[i];
                if (info == null) continue;
                info.SenderIndex = (byte)_selectedSenderUi;
                info.PortIndex = (byte)_selectedPortUi;
                info.ConnectIndex = ci++;
                info.DVIIndex = ResolveWiringDviIndex();
                GetGridViewPosition(info);
                UpdateGridFromInfo(info, false);
            }

            // Sorting and rebinding happen once after the loop, not per cabinet, so grid indices
            // stay stable while UpdateGridFromInfo runs.
            SortTempList();
            _dgvSource.ResetBindings(false);

            if (dragRectangleGridLayout_Screen != null)
                dragRectangleGridLayout_Screen.InvallidateDraw();
            SyncCabinetPanelFromSelection();
        }

        private void ClearWiringForSenderPort(int senderUi, int portUi, bool invalidate)
        {
            // Sender or port below 1 is rejected, since 0 marks an unwired cabinet and clearing
            // "port 0" would touch every unwired cabinet.
            if (_dgvSource == null || senderUi < 1 || portUi < 1) return;
            bool any = false;
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                ScanBoardRegionInfo info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info == null) continue;
                if (info.SenderIndex != senderUi || info.PortIndex != portUi) continue;
                info.SenderIndex = 0;
                info.PortIndex = 0;
                info.ConnectIndex = 0;
                UpdateGridFromInfo(info, false);
                any = true;
            }
            // The redraw is only requested when at least one cabinet was cleared and the caller
            // asked for it.
            if (any && invalidate && dragRectangleGridLayout_Screen != null)
                dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        /// <summary>按箱体中心所在的行列及布线方式对选中箱体排序。</summary>
        private static List<ScanBoardRegionInfo> OrderSelectedByWirePattern(
            List<ScanBoardRegionInfo> selected, ComplexWirePattern pattern)
        {
            // Maps cabinets to a logical grid by ranking their distinct center coordinates.
            // Example: centers x 50, 150, 150 and y 25, 25, 75 give columns [50,150] and rows
            // [25,75], so the cells are (0,0), (1,0) and (1,1).
            var ordered = new List<ScanBoardRegionInfo>();
            if (selected == null || selected.Count == 0) return ordered;

            var xCenters = new List<int>();
            var yCenters = new List<int>();
            foreach (ScanBoardRegionInfo info in selected)
            {
                if (info == null) continue;
                int cx = info.X + info.Width / 2;
                int cy = info.Y + info.Height / 2;
                if (!xCenters.Contains(cx)) xCenters.Add(cx);
                if (!yCenters.Contains(cy)) yCenters.Add(cy);
            }
            xCenters.Sort();
            yCenters.Sort();
            // Only reachable when every selected entry is null; the result is then an empty list.
            if (xCenters.Count == 0 || yCenters.Count == 0) return ordered;

            var cellToInfo = new Dictionary<string, ScanBoardRegionInfo>();
            var allCellIndex = new List<Tuple<int, int>>();
            foreach (ScanBoardRegionInfo info in selected)
            {
                if (info == null) continue;
                int cx = info.X + info.Width / 2;
                int cy = info.Y + info.Height / 2;
                int ix = xCenters.IndexOf(cx);
                int iy = yCenters.IndexOf(cy);
                string key = ix.ToString() + "," + iy.ToString();
                // When two cabinets share the same center cell, only the first is kept. The later
                // ones are left out of the ordered result and are not wired.
                if (cellToInfo.ContainsKey(key)) continue;
                cellToInfo[key] = info;
                allCellIndex.Add(new Tuple<int, int>(ix, iy));
            }

            List<Tuple<int, int>> allCells = MarkRunLinesLikeStandard(allCellIndex, pattern);
            for (int i = 0; i < allCells.Count; i++)
            {
                Tuple<int, int> cell = allCells[i];
                string key = cell.Item1.ToString() + "," + cell.Item2.ToString();
                ScanBoardRegionInfo info;
                if (cellToInfo.TryGetValue(key, out info) && info != null)
                    ordered.Add(info);
            }
            return ordered;
        }

        /// <summary>
        /// Produces a serpentine order over the cells. The start corner comes from the pattern, and
        /// every second line is walked in the opposite direction. Patterns other than the four
        /// vertical ones take the horizontal path.
        /// </summary>
        private static List<Tuple<int, int>> MarkRunLinesLikeStandard(
            List<Tuple<int, int>> allCellIndex, ComplexWirePattern pattern)
        {
            var allCells = new List<Tuple<int, int>>();
            if (allCellIndex == null || allCellIndex.Count == 0) return allCells;

            bool verticalSweep = pattern == ComplexWirePattern.VTopLeft
                || pattern == ComplexWirePattern.VTopRight
                || pattern == ComplexWirePattern.VBottomLeft
                || pattern == ComplexWirePattern.VBottomRight;

            if (verticalSweep)
            {
                var colToRow = new SortedDictionary<int, List<int>>();
                for (int i = 0; i < allCellIndex.Count; i++)
                {
                    int ix = allCellIndex[i].Item1;
                    int iy = allCellIndex[i].Item2;
                    if (!colToRow.ContainsKey(ix)) colToRow[ix] = new List<int>();
                    colToRow[ix].Add(iy);
                }
                List<int> colKeys = new List<int>(colToRow.Keys);
                colKeys.Sort();
                // Right-start vertical patterns walk columns from the highest index down.
                if (pattern == ComplexWirePattern.VTopRight || pattern == ComplexWirePattern.VBottomRight)
                    colKeys.Reverse();

                for (int ck = 0; ck < colKeys.Count; ck++)
                {
                    int ix = colKeys[ck];
                    List<int> ys = colToRow[ix];
                    ys.Sort();
                    if (pattern == ComplexWirePattern.VBottomRight || pattern == ComplexWirePattern.VBottomLeft)
                        ys.Reverse();
                    // Alternation uses the position in the walk, not the column index. Columns
                    // with no selected cabinets therefore do not break the back-and-forth. Example
                    // VTopLeft on a full 2×2: (0,0), (0,1), (1,1), (1,0).
                    if (ck % 2 == 1)
                        ys.Reverse();
                    for (int k = 0; k < ys.Count; k++)
                        allCells.Add(new Tuple<int, int>(ix, ys[k]));
                }
                return allCells;
            }

            var rowToCol = new SortedDictionary<int, List<int>>();
            for (int i = 0; i < allCellIndex.Count; i++)
            {
                int ix = allCellIndex[i].Item1;
                int iy = allCellIndex[i].Item2;
                if (!rowToCol.ContainsKey(iy)) rowToCol[iy] = new List<int>();
                rowToCol[iy].Add(ix);
            }
            List<int> rowKeys = new List<int>(rowToCol.Keys);
            rowKeys.Sort();
            // Bottom-start patterns walk rows from the lowest row upward, i.e. from the highest
            // row index.
            if (pattern == ComplexWirePattern.HBottomLeft || pattern == ComplexWirePattern.HBottomRight)
                rowKeys.Reverse();

            for (int rk = 0; rk < rowKeys.Count; rk++)
            {
                int iy = rowKeys[rk];
                List<int> xs = rowToCol[iy];
                xs.Sort();
                if (pattern == ComplexWirePattern.HTopRight || pattern == ComplexWirePattern.HBottomRight)
                    xs.Reverse();
                // Example HTopLeft on a full 2×3 area: row 0 gives (0,0), (1,0), (2,0); row 1 is
                // reversed to (2,1), (1,1), (0,1).
                if (rk % 2 == 1)
                    xs.Reverse();
                for (int k = 0; k < xs.Count; k++)
                    allCells.Add(new Tuple<int, int>(xs[k], iy));
            }
            return allCells;
        }

        #endregion 左侧批量布线

        #region 平移 / 复制粘贴 / 空箱连续布线

        /// <summary>方向键：整块箱体平移（像素）。</summary>
        private bool TryNudgeSelectedCabinets(Keys key)
        {
            if (!_redesignApplied || dragRectangleGridLayout_Screen == null) return false;
            var list = GetSelectedScanBoardInfos();
            if (list == null || list.Count == 0) return false;

            // Each press moves by one pixel; keys other than the four arrows return false so the
            // caller can handle them.
            int dx = 0, dy = 0;
            if (key == Keys.Left) dx = -1;
            else if (key == Keys.Right) dx = 1;
            else if (key == Keys.Up) dy = -1;
            else if (key == Keys.Down) dy = 1;
            else return false;

            int minX = int.MaxValue, minY = int.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                var info = list[i];
                if (info == null) continue;
                if (info.X < minX) minX = info.X;
                if (info.Y < minY) minY = info.Y;
            }
            if (minX == int.MaxValue) return false;

            // The shift is limited by the group's top-left extent, so the block moves as a unit
            // and never below 0. Example: minX 0 with Left gives dx 0.
            if (dx < 0 && minX + dx < 0) dx = -minX;
            if (dy < 0 && minY + dy < 0) dy = -minY;
            // At the edge the key is still reported as handled, but no undo snapshot is recorded
            // because nothing moves.
            if (dx == 0 && dy == 0) return true;

            PushUndoSnapshot();
            _redoStack.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                var info = list[i];
                if (info == null) continue;
                int nx = info.X + dx;
                int ny = info.Y + dy;
                if (nx < 0) nx = 0;
                if (ny < 0) ny = 0;
                // The upper clamp is applied to each cabinet separately at 65535.
                if (nx > ushort.MaxValue) nx = ushort.MaxValue;
                if (ny > ushort.MaxValue) ny = ushort.MaxValue;
                info.X = (ushort)nx;
                info.Y = (ushort)ny;
                UpdateGridFromInfo(info, false);
            }
            if (_dgvSource != null) _dgvSource.ResetBindings(false);
            dragRectangleGridLayout_Screen.InvallidateDraw();
            SyncCabinetPanelFromSelection();
            return true;
        }

        /// <summary>方向键：导航至相邻空箱体并立即布线。</summary>
        private bool TryNavigateAndWireAdjacent(Keys key)
        {
            if (dragRectangleGridLayout_Screen == null || dragRectangleGridLayout_Screen.CurGridInfoList == null ||
                dragRectangleGridLayout_Screen.CurGridInfoList.Count == 0) return false;

            var gridList = dragRectangleGridLayout_Screen.CurGridInfoList;
            // If the grid has no single selected index, the anchor comes from the selected cabinet
            // info. With no anchor at all, the center stays at (-1,-1).
            int currIdx = dragRectangleGridLayout_Screen.SelectedGridIndex;
            if (currIdx < 0)
            {
                var anchor = GetSelectedScanBoardInfo();
                if (anchor != null)
                    currIdx = FindGridIndexForInfo(anchor);
            }

            int currCenterX = -1, currCenterY = -1;
            if (currIdx >= 0 && currIdx < gridList.Count)
            {
                var r = gridList[currIdx].Region;
                currCenterX = r.X + r.Width / 2;
                currCenterY = r.Y + r.Height / 2;
            }

            int bestIdx = -1;
            long bestScore = long.MaxValue;
            for (int i = 0; i < gridList.Count; i++)
            {
                if (i == currIdx) continue;
                var info = GetScanBoardInfoByGridIndex(i);
                // Only unwired cabinets are candidates, so navigation skips over cabinets that are
                // already wired.
                if (!IsUnwiredCabinet(info)) continue;

                var r = gridList[i].Region;
                int candX = r.X + r.Width / 2;
                int candY = r.Y + r.Height / 2;

                int dx = candX - currCenterX;
                int dy = candY - currCenterY;

                bool dirMatch = false;
                long primary = 0, secondary = 0;
                if (key == Keys.Left)
                {
                    // A candidate must lie more than 2 pixels in the key's direction, so cabinets
                    // in the same column or row with small offsets are not picked.
                    dirMatch = dx < -2;
                    primary = -dx;
                    secondary = Math.Abs(dy);
                }
                else if (key == Keys.Right)
                {
                    dirMatch = dx > 2;
                    primary = dx;
                    secondary = Math.Abs(dy);
                }
                else if (key == Keys.Up)
                {
                    dirMatch = dy < -2;
                    primary = -dy;
                    secondary = Math.Abs(dx);
                }
                else if (key == Keys.Down)
                {
                    dirMatch = dy > 2;
                    primary = dy;
                    secondary = Math.Abs(dx);
                }
                else return false;

                if (dirMatch)
                {
                    // Distance along the direction dominates and the sideways offset breaks ties.
                    // Example for Right: dx 100, dy 40 scores 10,000,040 and beats dx 200, dy 0 at
                    // 20,000,000.
                    long score = primary * 100000L + secondary;
                    if (score < bestScore)
                    {
                        bestScore = score;
                        bestIdx = i;
                    }
                }
            }

            // Runs only when no anchor exists and the directional search found nothing. It then
            // picks the unwired cabinet with the smallest Y, then the smallest X.
            if (bestIdx < 0 && currIdx < 0)
            {
                bestScore = long.MaxValue;
                for (int i = 0; i < gridList.Count; i++)
                {
                    var info = GetScanBoardInfoByGridIndex(i);
                    if (!IsUnwiredCabinet(info)) continue;
                    var r = gridList[i].Region;
                    long score = r.Y * 100000L + r.X;
                    if (score < bestScore)
                    {
                        bestScore = score;
                        bestIdx = i;
                    }
                }
            }
            if (bestIdx < 0) return false;

            var target = GetScanBoardInfoByGridIndex(bestIdx);
            if (target == null || !IsUnwiredCabinet(target)) return false;

            dragRectangleGridLayout_Screen.SetSelectedGridIndices(
                new List<int> { bestIdx }, false);
            GetGridViewPosition(target);
            // WireCabinet applies the current sender/port and the next connect index, so repeated
            // arrow presses build a chain.
            WireCabinet(target);
            SyncCabinetPanelFromSelection();
            return true;
        }

        /// <summary>拷贝所选箱体空间位置信息</summary>
        private bool CopySelectedCabinetsToClipboard()
        {
            // The clipboard is emptied first, so a failed copy leaves it empty rather than holding
            // the previous content.
            _cabinetClipboard.Clear();
            var list = GetSelectedScanBoardInfos();
            if (list == null || list.Count == 0) return false;

            int minX = int.MaxValue, minY = int.MaxValue;
            for (int i = 0; i < list.Count; i++)
            {
                var info = list[i];
                if (info == null) continue;
                if (info.X < minX) minX = info.X;
                if (info.Y < minY) minY = info.Y;
            }
            if (minX == int.MaxValue) return false;
            for (int i = 0; i < list.Count; i++)
            {
                var info = list[i];
                if (info == null) continue;
                var item = new CabinetClipItem();
                // Positions are stored relative to the selection's top-left corner; wiring is not
                // copied. Example: cabinets at (100,50) and (228,50) become (0,0) and (128,0).
                item.RelX = info.X - minX;
                item.RelY = info.Y - minY;
                item.Width = info.Width;
                item.Height = info.Height;
                // Zero sizes are raised to 1, so pasted cabinets always have a visible area.
                if (item.Width < 1) item.Width = 1;
                if (item.Height < 1) item.Height = 1;
                _cabinetClipboard.Add(item);
            }
            return _cabinetClipboard.Count > 0;
        }

        /// <summary>以鼠标位置为原点粘贴箱体</summary>
        private bool PasteCabinetsFromClipboardAtMouse()
        {
            return PasteCabinetsFromClipboardAt(TryGetTopologyMouseLogicPoint());
        }

        private bool HasCabinetClipboard()
        {
            return _cabinetClipboard != null && _cabinetClipboard.Count > 0;
        }

        /// <summary>以指定逻辑坐标为原点粘贴箱体</summary>
        private bool PasteCabinetsFromClipboardAt(Point? logicPt)
        {
            // The paste stops on an empty clipboard or a missing mouse point. Both checks come
            // before the undo snapshot, so a failed paste leaves no undo entry.
            if (_cabinetClipboard.Count == 0 || dragRectangleGridLayout_Screen == null || tempList == null) return false;

            int ox;
            int oy;
            if (!logicPt.HasValue)
            {
                return false;
            }
            ox = logicPt.Value.X;
            oy = logicPt.Value.Y;
            if (ox < 0) ox = 0;
            if (oy < 0) oy = 0;

            PushUndoSnapshot();
            _redoStack.Clear();

            var combined = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < tempList.Count; i++)
            {
                var info = tempList[i];
                if (info == null) continue;
                // Existing cabinets are cloned, so the rebuild below works on a new list instead
                // of the one currently bound.
                combined.Add((ScanBoardRegionInfo)info.Clone());
            }
            // startIdx counts only the non-null existing entries. Because the grid is rebuilt from
            // combined in order, pasted cabinets land at these indices. Example: 3 existing and 2
            // pasted give indices 3 and 4.
            int startIdx = combined.Count;

            var pasteIndices = new List<int>();
            for (int i = 0; i < _cabinetClipboard.Count; i++)
            {
                var item = _cabinetClipboard[i];
                int nx = ox + item.RelX;
                int ny = oy + item.RelY;
                if (nx < 0) nx = 0;
                if (ny < 0) ny = 0;
                if (nx > ushort.MaxValue) nx = ushort.MaxValue;
                if (ny > ushort.MaxValue) ny = ushort.MaxValue;
                var nc = new ScanBoardRegionInfo();
                // Pasted cabinets are always unwired and need to be wired afterwards.
                nc.SenderIndex = 0;
                nc.PortIndex = 0;
                nc.ConnectIndex = 0;
                nc.DVIIndex = 0; 
                nc.X = (ushort)nx;
                nc.Y = (ushort)ny;
                nc.Width = item.Width;
                nc.Height = item.Height;
                combined.Add(nc);
                pasteIndices.Add(startIdx + i);
            }

            BeginTopologyEdit();
            try
            {
                // The grid is cleared and refilled from the combined list, so grid indices match
                // list positions exactly.
                dragRectangleGridLayout_Screen.DeleteAllGrid();
                for (int i = 0; i < combined.Count; i++)
                    AddCabinetToGrid(combined[i]);
                CommitTopologyList(combined);
            }
            finally
            {
                EndTopologyEdit(true);
            }

            // The previous flag value is restored rather than set to false. A paste made while the
            // flag is already raised therefore keeps it raised.
            bool prevWiring = _wiringFromSelection;
            _wiringFromSelection = true;
            try
            {
                dragRectangleGridLayout_Screen.SetSelectedGridIndices(pasteIndices, true);
                dragRectangleGridLayout_Screen.InvallidateDraw();
                SyncCabinetPanelFromSelection();
            }
            finally
            {
                _wiringFromSelection = prevWiring;
            }
            return true;
        }

        #endregion 平移 / 复制粘贴 / 空箱连续布线

        /// <summary>
        /// Reflection fallback when the inner drawing panel is not exposed by the library.
        /// </summary>
        private static void EnsureTopologyDrawPanelField()
        {
            // The lookup runs once per process because the field and flag are static. The resolved
            // flag is set even when the field is missing, so the lookup and its warning are not
            // repeated.
            if (_topologyDrawPanelFieldResolved) return;
            _topologyDrawPanelField = typeof(DragScreenRectangleGrid).GetField(
                "doubleBufferPanel_Draw",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            _topologyDrawPanelFieldResolved = true;
            if (_topologyDrawPanelField == null)
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> TryGetTopologyDrawPanel >> field doubleBufferPanel_Draw not found");
        }
    }
}
