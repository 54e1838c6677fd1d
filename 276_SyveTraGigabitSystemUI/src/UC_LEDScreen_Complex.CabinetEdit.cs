/*
 * Implements cabinet editing for the complex LED screen control: gap and alignment geometry over
 * cabinet rectangles, collection of selected and unselected cabinets, send-to-back reordering, and
 * the add, edit, delete and clear-wiring commands from the topology context menu. Cabinets are
 * ScanBoardRegionInfo objects held in tempList and shown through the table binding _dgvSource,
 * while dragRectangleGridLayout_Screen draws them as grids in list order. Add and delete rebuild
 * the whole grid from a new list inside BeginTopologyEdit/EndTopologyEdit and commit it; edits and
 * wiring clears change objects in place and refresh the bindings, the grid and the side panel. The
 * add, delete, send-to-back, edit and clear-wiring commands push an undo snapshot and clear the
 * redo stack before changing data.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Windows.Forms;
using Nova.Xml.Serialization;
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Complex : System.Windows.Forms.UserControl, I_UC_LEDScreen
    {
        // ---- 自由移动编辑 helper ----

        private static int FindEnvelopeSnapGap(List<ScanBoardRegionInfo> selected, List<ScanBoardRegionInfo> others, CabinetAlignEdge edge)
        {
            // Builds one bounding envelope over all other cabinets and one over all selected
            // cabinets, then returns how far the selected envelope sits from the others' envelope
            // toward edge. Every other cabinet counts, whether or not it lines up with the
            // selection. Math.Max(0, ...) keeps a right or bottom edge from landing left of or
            // above its own origin.
            int othersMinX = int.MaxValue;
            int othersMinY = int.MaxValue;
            int othersMaxRight = int.MinValue;
            int othersMaxBottom = int.MinValue;
            for (int i = 0; i < others.Count; i++)
            {
                ScanBoardRegionInfo o = others[i];
                int oL = o.X;
                int oT = o.Y;
                int oR = o.X + Math.Max(0, (int)o.Width);
                int oB = o.Y + Math.Max(0, (int)o.Height);
                if (oL < othersMinX) othersMinX = oL;
                if (oT < othersMinY) othersMinY = oT;
                if (oR > othersMaxRight) othersMaxRight = oR;
                if (oB > othersMaxBottom) othersMaxBottom = oB;
            }
            // Still int.MaxValue only when others is empty, so there is nothing to snap to;
            // int.MaxValue is the same no-match value the other gap helpers return.
            if (othersMinX == int.MaxValue) return int.MaxValue;

            int selMinX = int.MaxValue;
            int selMinY = int.MaxValue;
            int selMaxRight = int.MinValue;
            int selMaxBottom = int.MinValue;
            for (int i = 0; i < selected.Count; i++)
            {
                ScanBoardRegionInfo s = selected[i];
                int selL = s.X;
                int selT = s.Y;
                int selR = s.X + Math.Max(0, (int)s.Width);
                int selB = s.Y + Math.Max(0, (int)s.Height);
                if (selL < selMinX) selMinX = selL;
                if (selT < selMinY) selMinY = selT;
                if (selR > selMaxRight) selMaxRight = selR;
                if (selB > selMaxBottom) selMaxBottom = selB;
            }

            // Only a strictly clear side yields a gap, and touching edges give 0. Example for Top:
            // a selected envelope top of 200 and an others' bottom of 150 give 50, while a
            // selected top of 100 lies inside the others' span and gives int.MaxValue.
            switch (edge)
            {
                case UC_LEDScreen_Complex.CabinetAlignEdge.Top:
                    return selMinY >= othersMaxBottom ? selMinY - othersMaxBottom : int.MaxValue;
                case UC_LEDScreen_Complex.CabinetAlignEdge.Bottom:
                    return othersMinY >= selMaxBottom ? othersMinY - selMaxBottom : int.MaxValue;
                case UC_LEDScreen_Complex.CabinetAlignEdge.Left:
                    return selMinX >= othersMaxRight ? selMinX - othersMaxRight : int.MaxValue;
                case UC_LEDScreen_Complex.CabinetAlignEdge.Right:
                    return othersMinX >= selMaxRight ? othersMinX - selMaxRight : int.MaxValue;
            }
            // Reached for any edge value other than the four sides.
            return int.MaxValue;
        }

        private static int FindNearestSnapGap(List<ScanBoardRegionInfo> selected, List<ScanBoardRegionInfo> others, CabinetAlignEdge edge)
        {
            // Keeps the smallest gap over every selected/other pair. ComputeAlignSnapGap returns
            // either a non-negative gap or int.MaxValue, so best stays int.MaxValue when no pair
            // faces the given side. Work grows with selected.Count times others.Count.
            int best = int.MaxValue;
            for (int si = 0; si < selected.Count; si++)
            {
                for (int oi = 0; oi < others.Count; oi++)
                {
                    int g = ComputeAlignSnapGap(edge, selected[si], others[oi]);
                    if (g >= 0 && g < best) best = g;
                }
            }
            return best;
        }

        /// <summary>
        /// Gap between one selected and one other cabinet on the given side. It counts only when
        /// their spans on the perpendicular axis overlap, so a cabinet lying diagonally off to the
        /// side is not a target.
        /// </summary>
        private static int ComputeAlignSnapGap(CabinetAlignEdge edge, ScanBoardRegionInfo sel, ScanBoardRegionInfo other)
        {
            int selL = sel.X;
            int selT = sel.Y;
            int selR = sel.X + Math.Max(0, (int)sel.Width);
            int selB = sel.Y + Math.Max(0, (int)sel.Height);
            int othL = other.X;
            int othT = other.Y;
            int othR = other.X + Math.Max(0, (int)other.Width);
            int othB = other.Y + Math.Max(0, (int)other.Height);

            // Example for Left: the selected cabinet covers X 300..400 and Y 0..100, the other
            // covers X 100..250 and Y 50..150. The Y spans overlap and the other's right edge 250
            // is at or left of 300, so the gap is 50. If the other overlapped horizontally, the
            // result would be int.MaxValue.
            switch (edge)
            {
                case CabinetAlignEdge.Top:
                    if (RangesOverlap(selL, selR, othL, othR) && othB <= selT) return selT - othB;
                    break;
                case CabinetAlignEdge.Bottom:
                    if (RangesOverlap(selL, selR, othL, othR) && othT >= selB) return othT - selB;
                    break;
                case CabinetAlignEdge.Left:
                    if (RangesOverlap(selT, selB, othT, othB) && othR <= selL) return selL - othR;
                    break;
                case CabinetAlignEdge.Right:
                    if (RangesOverlap(selT, selB, othT, othB) && othL >= selR) return othL - selR;
                    break;
            }
            return int.MaxValue;
        }

        /// <summary>
        /// Finds how far the selection must move sideways so that its left or right edge lines up
        /// with the outermost edge of the other cabinets sharing its columns. It returns a strictly
        /// positive distance, or int.MaxValue when there is nothing to align to.
        /// </summary>
        private static int FindVerticalNeighborSideAlignMove(
            List<ScanBoardRegionInfo> selected, List<ScanBoardRegionInfo> others, CabinetAlignEdge edge)
        {
            int othMin = int.MaxValue;
            int othMax = int.MinValue;
            bool any = false;

            for (int oi = 0; oi < others.Count; oi++)
            {
                ScanBoardRegionInfo o = others[oi];
                bool pairRelation = false;
                int oL = o.X;
                int oT = o.Y;
                int oR = o.X + Math.Max(0, (int)o.Width);
                int oB = o.Y + Math.Max(0, (int)o.Height);

                for (int si = 0; si < selected.Count; si++)
                {
                    ScanBoardRegionInfo s = selected[si];
                    ushort sL = s.X;
                    int sT = s.Y;
                    int sR = s.X + Math.Max(0, (int)s.Width);
                    int sB = s.Y + Math.Max(0, (int)s.Height);
                    // A pair counts only when the horizontal spans overlap. The two following
                    // tests cover vertically separated pairs and vertically touching or
                    // overlapping ones, so any horizontal overlap is enough to count the pair.
                    if (!RangesOverlap(sL, sR, oL, oR)) continue;
                    bool separated = (oB <= sT || oT >= sB);
                    if (separated || CabinetsVerticalTouchOrOverlap(s, o))
                    {
                        pairRelation = true;
                        break;
                    }
                }

                if (!pairRelation) continue;

                // othMin and othMax collect the leftmost left edge and the rightmost right edge
                // over the counted others only.
                any = true;
                int oX0 = o.X;
                int oX1 = oX0 + Math.Max(0, (int)o.Width);
                if (oX0 < othMin) othMin = oX0;
                if (oX1 > othMax) othMax = oX1;
            }

            // No other cabinet shares a column with the selection. This also holds when selected
            // is empty, because the inner loop then never sets pairRelation.
            if (!any) return int.MaxValue;

            // Left gives the distance from the selection's leftmost X back to the column's
            // leftmost X. Example: a selected left of 120 with counted others starting at 100 and
            // 110 gives othMin 100 and a move of 20. A selection already at or beyond that edge
            // gives int.MaxValue.
            if (edge == CabinetAlignEdge.Left)
            {
                int selMinX = int.MaxValue;
                for (int i = 0; i < selected.Count; i++)
                {
                    if (selected[i].X < selMinX) selMinX = selected[i].X;
                }
                return selMinX > othMin ? selMinX - othMin : int.MaxValue;
            }
            // Right mirrors Left using right edges: others reaching 500 and a selection ending at
            // 460 give 40. Top and Bottom fall through to int.MaxValue.
            if (edge == CabinetAlignEdge.Right)
            {
                int selMaxX = int.MinValue;
                for (int i = 0; i < selected.Count; i++)
                {
                    int selR = selected[i].X + Math.Max(0, (int)selected[i].Width);
                    if (selR > selMaxX) selMaxX = selR;
                }
                return othMax > selMaxX ? othMax - selMaxX : int.MaxValue;
            }
            return int.MaxValue;
        }

        /// <summary>
        /// True when the vertical spans overlap, or when one cabinet's bottom equals the other's
        /// top. RangesOverlap alone rejects that touching case. Null inputs give false.
        /// </summary>
        private static bool CabinetsVerticalTouchOrOverlap(ScanBoardRegionInfo a, ScanBoardRegionInfo b)
        {
            if (a == null || b == null) return false;
            int aT = a.Y;
            int aB = a.Y + Math.Max(0, (int)a.Height);
            int bT = b.Y;
            int bB = b.Y + Math.Max(0, (int)b.Height);
            return RangesOverlap(aT, aB, bT, bB) || aB == bT || bB == aT;
        }

        /// <summary>
        /// Half-open overlap test, so the ranges must share interior length. [0,10) and [10,20)
        /// give false because 10 &lt; 10 fails, which is why callers test touching edges
        /// separately.
        /// </summary>
        private static bool RangesOverlap(int a0, int a1, int b0, int b1)
        {
            return a0 < b1 && b0 < a1;
        }

        /// <summary>对齐结果回填 UI（数据源刷新 + 网格重绘 + 面板同步）。</summary>
        private void ApplyAlignResultToUi()
        {
            // The table rows are refreshed first, then the grid is repainted, then the selection's
            // values are pushed into the side panel. Each refresh step is skipped when its target
            // is null.
            if (_dgvSource != null) _dgvSource.ResetBindings(false);
            if (dragRectangleGridLayout_Screen != null) dragRectangleGridLayout_Screen.InvallidateDraw();
            SyncCabinetPanelFromSelection();
        }

        /// <summary>取当前有效选区（多选优先；无多选时退到单选箱体）。</summary>
        private List<ScanBoardRegionInfo> CollectAlignTargetCabinets()
        {
            // Returns a list in every case, empty when there is no grid or no valid selection.
            List<ScanBoardRegionInfo> result = new List<ScanBoardRegionInfo>();
            if (dragRectangleGridLayout_Screen == null) return result;

            // Multi-select wins when it is enabled and non-empty. Indices that map to no cabinet
            // are skipped, and repeats are dropped with Contains.
            if (dragRectangleGridLayout_Screen.EnableMultiSelect
                && dragRectangleGridLayout_Screen.SelectedGridIndices != null
                && dragRectangleGridLayout_Screen.SelectedGridIndices.Count > 0)
            {
                for (int i = 0; i < dragRectangleGridLayout_Screen.SelectedGridIndices.Count; i++)
                {
                    int idx = dragRectangleGridLayout_Screen.SelectedGridIndices[i];
                    ScanBoardRegionInfo sb = GetScanBoardInfoByGridIndex(idx);
                    if (sb != null && !result.Contains(sb)) result.Add(sb);
                }
                // When none of the multi-selected indices resolve, this falls through to the
                // single SelectedGridIndex instead of returning empty.
                if (result.Count > 0) return result;
            }

            if (dragRectangleGridLayout_Screen.SelectedGridIndex >= 0)
            {
                ScanBoardRegionInfo sb = GetScanBoardInfoByGridIndex(dragRectangleGridLayout_Screen.SelectedGridIndex);
                if (sb != null) result.Add(sb);
            }

            return result;
        }

        /// <summary>取除 selected 列表之外的其余箱体。</summary>
        private List<ScanBoardRegionInfo> CollectNonSelectedCabinets(List<ScanBoardRegionInfo> selected)
        {
            List<ScanBoardRegionInfo> others = new List<ScanBoardRegionInfo>();
            IList src = null;
            // Prefers tempList when it has items and falls back to the table binding otherwise.
            // Items that are not ScanBoardRegionInfo are skipped. Membership uses
            // selected.Contains, a linear scan for each item.
            if (tempList != null && tempList.Count > 0) src = tempList;
            else if (_dgvSource != null) src = _dgvSource;
            if (src == null) return others;
            for (int i = 0; i < src.Count; i++)
            {
                ScanBoardRegionInfo info = src[i] as ScanBoardRegionInfo;
                if (info != null && !selected.Contains(info)) others.Add(info);
            }
            return others;
        }

        /// <summary>将拓扑箱体置底：目标箱体移到 tempList 开头，并同步网格与表格。</summary>
        private void SendTopologyCabinetToBack()
        {
            // Runs only under the redesigned layout, and only with the grid, tempList and binding
            // present.
            if (!_redesignApplied)
            {
                return;
            }

            if (dragRectangleGridLayout_Screen == null || tempList == null || _dgvSource == null)
            {
                return;
            }

            // The target comes from the right-click context grid index. When that is negative, a
            // hit test at the cursor supplies one, and the logical point it returns is discarded.
            int targetGridIdx = _topologyContextGridIndex;
            bool hasTarget = targetGridIdx >= 0;
            // 无上下文命中时，取鼠标位置命中的箱体
            if (!hasTarget
                && TryHitTopologyCabinetAtCursor(out int cursorHitGrid, out System.Drawing.Point _logicPointIgnored2))
            {
                targetGridIdx = cursorHitGrid;
                hasTarget = true;
            }

            System.Collections.Generic.List<int> indicesAscending = CollectTopologySendToBackIndices(hasTarget, targetGridIdx);
            // The grid is asked first whether these indices can move to the back; an empty list or
            // a refusal leaves everything unchanged.
            if (indicesAscending.Count == 0 || !dragRectangleGridLayout_Screen.CanSendGridsToBack(indicesAscending))
            {
                return;
            }

            // Indices outside tempList or outside the grid's CurGridInfoList are dropped, and so
            // are duplicates. The rest are sorted ascending, so the list and the grid receive the
            // same positions in the same order.
            var sortedUnique = new System.Collections.Generic.List<int>();
            for (int i = 0; i < indicesAscending.Count; i++)
            {
                int idx = indicesAscending[i];
                if (idx < 0 || idx >= tempList.Count) continue;
                if (idx >= dragRectangleGridLayout_Screen.CurGridInfoList.Count) continue;
                if (sortedUnique.Contains(idx)) continue;     // 去重：同 idx 不重复
                sortedUnique.Add(idx);
            }
            sortedUnique.Sort();

            if (sortedUnique.Count == 0)
            {
                return;
            }

            // The snapshot is taken only after every check passes, so a refused send-to-back
            // leaves no undo entry. The new edit also discards any redo history.
            PushUndoSnapshot();
            _redoStack.Clear();

            // Cabinets are captured before removal because RemoveAt shifts every later index.
            System.Collections.Generic.List<ScanBoardRegionInfo> toSendBack = new System.Collections.Generic.List<ScanBoardRegionInfo>();
            for (int i = 0; i < sortedUnique.Count; i++)
            {
                toSendBack.Add(tempList[sortedUnique[i]]);
            }

            // 倒序移除，再按原顺序插入到开头
            for (int i = sortedUnique.Count - 1; i >= 0; i--)
            {
                // Removing from the highest index down keeps each remaining index valid. Example:
                // indices [2,5] on A B C D E F remove F and then C, leaving A B D E. The inserts
                // below then give C F A B D E, keeping C ahead of F.
                tempList.RemoveAt(sortedUnique[i]);
            }
            for (int i = 0; i < toSendBack.Count; i++)
            {
                tempList.Insert(i, toSendBack[i]);
            }

            // The grid applies the same sorted indices so its order matches tempList. The
            // selection is cleared because the indices of the moved cabinets and of those behind
            // them have shifted. -1 refreshes the table without selecting a row.
            dragRectangleGridLayout_Screen.SendGridsToBack(sortedUnique);
            dragRectangleGridLayout_Screen.SetSelectedGridIndices(new System.Collections.Generic.List<int>(), true);
            RefreshDgvAfterZOrderChange(-1);

            dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        /// <summary>
        /// 调整拓扑箱体 Z-order 后重新同步发送卡设定表的显示顺序.
        /// </summary>
        private void RefreshDgvAfterZOrderChange(int selectRow)
        {
            if (_dgvSource == null) return;

            // 临时禁用列表变更事件，重新绑定数据源
            _dgvSource.RaiseListChangedEvents = false;
            // Events stay off while DataSource is nulled and reassigned, so bound views are not
            // told about the temporary empty source. ResetBindings then sends one full refresh
            // once events are back on.
            _dgvSource.DataSource = null;
            _dgvSource.DataSource = tempList;
            _dgvSource.RaiseListChangedEvents = true;

            _dgvSource.ResetBindings(false);
            // Position is set only for a row inside the rebound list; -1 or an out-of-range row
            // leaves the current position alone.
            if (selectRow >= 0 && selectRow < _dgvSource.Count)
            {
                _dgvSource.Position = selectRow;
            }
        }

        /// <summary>拓扑右键「新增箱体」对话框.</summary>
        /// <remarks>
        /// 单选时以选中箱体为参考，多选时以右下方箱体为参考填充默认值；无选中时使用默认值.
        /// </remarks>
        private void ShowAddCabinetDialogFromTopologyContext()
        {
            ScanBoardRegionInfo scanBdRegionInfo = new ScanBoardRegionInfo();
            List<ScanBoardRegionInfo> selected = GetSelectedScanBoardInfos();
            ScanBoardRegionInfo reference = null;
            if (selected != null && selected.Count == 1)
            {
                reference = selected[0];
            }
            else if (selected != null && selected.Count > 1)
            {
                reference = PickBottomRightCabinet(selected);
            }

            if (reference != null)
            {
                FillAddDefaultsFromReference(scanBdRegionInfo, reference);
            }
            else
            {
                FillAddDefaultsNoSelection(scanBdRegionInfo);
            }

            // The dialog opens in Add mode with row -1. Demo mode is set when the global string
            // equals "Demo". NextConnectIndexResolver gives the dialog the same
            // GetNextConnectIndex that filled the defaults.
            Frm_ComplexSetting frmScanBdComplexSetting = new Frm_ComplexSetting(
                scanBdRegionInfo, Frm_ComplexSetting.ComplexSettingType.Add, -1, SenderProp.LoadSelect)
            {
                HWDeviceType = _hwDeviceType,
                PortDic = PortDic,
                IsDemoMode = Nova.Lct.Framework.Global.Global.ImagequityIsDemo == "Demo",
                NextConnectIndexResolver = GetNextConnectIndex
            };
            // The handler is attached only for the modal call and removed before Dispose, so the
            // disposed form keeps no reference back to this control.
            frmScanBdComplexSetting.ComplexSettingCompelete += TopologyAdd_Complete;
            frmScanBdComplexSetting.ShowDialog();
            frmScanBdComplexSetting.ComplexSettingCompelete -= TopologyAdd_Complete;
            frmScanBdComplexSetting.Dispose();
        }

        /// <summary>选取右边界最大的箱体，右边界相同时取下边界更大的.</summary>
        private static ScanBoardRegionInfo PickBottomRightCabinet(List<ScanBoardRegionInfo> list)
        {
            if (list == null || list.Count == 0) return null;
            ScanBoardRegionInfo best = null;
            int bestRight = int.MinValue;
            int bestBottom = int.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                ScanBoardRegionInfo b = list[i];
                if (b == null) continue;
                int r = b.X + b.Width;
                int bm = b.Y + b.Height;
                // Example: A ends at right 300 and bottom 100, B at right 300 and bottom 200, C at
                // right 250 and bottom 400. A is taken first, B replaces it on the bottom
                // tie-break, and C loses on its smaller right edge. Null entries are skipped, so
                // an all-null list returns null.
                if (best == null || r > bestRight || (r == bestRight && bm > bestBottom))
                {
                    best = b;
                    bestRight = r;
                    bestBottom = bm;
                }
            }
            return best;
        }

        /// <summary>以参考箱体填充新增箱体默认值：沿用参考箱体的布线（未完整布线时取 1/1），位置紧贴参考箱体右侧，尺寸同参考箱体.</summary>
        private void FillAddDefaultsFromReference(ScanBoardRegionInfo target, ScanBoardRegionInfo reference)
        {
            if (target == null || reference == null) return;

            // Wiring counts as complete only when sender, port and connect index are all non-zero.
            // A wired reference passes its sender and port to the new cabinet, with the connect
            // index taken from GetNextConnectIndex. Otherwise the new cabinet starts on sender 1,
            // port 1.
            bool referenceWired = reference.SenderIndex != 0 && reference.PortIndex != 0 && reference.ConnectIndex != 0;
            if (referenceWired)
            {
                target.SenderIndex = reference.SenderIndex;
                target.PortIndex = reference.PortIndex;
                target.ConnectIndex = GetNextConnectIndex(reference.SenderIndex, reference.PortIndex);
            }
            else
            {
                target.SenderIndex = 1;
                target.PortIndex = 1;
                target.ConnectIndex = GetNextConnectIndex(1, 1);
            }

            // The new cabinet is placed against the reference's right edge at the same Y. Values
            // are clamped to 0..65535 so the ushort casts cannot wrap. Example: X 65500 plus width
            // 128 gives 65628, which is clamped to 65535.
            int x = reference.X + reference.Width;
            int y = reference.Y;
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            if (x > 65535) x = 65535;
            if (y > 65535) y = 65535;
            target.X = (ushort)x;
            target.Y = (ushort)y;

            // A zero or negative reference size falls back to 128, and larger sizes are capped at
            // 65535.
            int width = reference.Width <= 0 ? 128 : reference.Width;
            int height = reference.Height <= 0 ? 128 : reference.Height;
            if (width > 65535) width = 65535;
            if (height > 65535) height = 65535;
            target.Width = (ushort)width;
            target.Height = (ushort)height;
        }

        /// <summary>无选中箱体时的新增默认值：布线 1/1，位置取右键记录的逻辑坐标（无则取鼠标位置，再无则 0,0），尺寸取面板宽高.</summary>
        private void FillAddDefaultsNoSelection(ScanBoardRegionInfo target)
        {
            if (target == null) return;

            target.SenderIndex = 1;
            target.PortIndex = 1;
            target.ConnectIndex = GetNextConnectIndex(1, 1);

            // Prefers the logical point recorded at the right-click, then the current mouse point,
            // and finally (0,0).
            System.Nullable<System.Drawing.Point> logicPoint = _topologyContextLogicPoint;
            if (!logicPoint.HasValue)
            {
                logicPoint = TryGetTopologyMouseLogicPoint();
            }

            int x = logicPoint.HasValue ? logicPoint.Value.X : 0;
            int y = logicPoint.HasValue ? logicPoint.Value.Y : 0;
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            if (x > 65535) x = 65535;
            if (y > 65535) y = 65535;
            target.X = (ushort)x;
            target.Y = (ushort)y;

            // Size comes from the panel's width and height inputs, or 128 when those controls are
            // absent. It is clamped to at least 1 and at most 65535.
            int width = _nudCabWidth != null ? (int)_nudCabWidth.Value : 128;
            int height = _nudCabHeight != null ? (int)_nudCabHeight.Value : 128;
            if (width < 1) width = 1;
            if (height < 1) height = 1;
            if (width > 65535) width = 65535;
            if (height > 65535) height = 65535;
            target.Width = (ushort)width;
            target.Height = (ushort)height;
        }

        /// <summary>
        /// 新增箱体对话框确认回调.
        /// </summary>
        private bool TopologyAdd_Complete(object sender, Frm_ComplexSetting.ComplexSettingCompleteEventArgs e)
        {
            // Returning false rejects the dialog's result and leaves the topology and undo history
            // unchanged; every check runs before the undo snapshot.
            if (e == null || e.ScanBdRegionInfo == null || dragRectangleGridLayout_Screen == null)
            {
                return false;
            }

            // Works on a clone, so the dialog's own object is not stored.
            ScanBoardRegionInfo newSbInfo = (ScanBoardRegionInfo)e.ScanBdRegionInfo.Clone();

            // Passes -1 as the row index, where the single-edit path passes the row being edited;
            // a reported match rejects the new cabinet.
            if (CheckLEDDisplayInfoExist(newSbInfo, -1))
            {
                return false;
            }

            // The redundancy check takes zero-based sender and port numbers, hence the subtraction
            // from the one-based indices.
            if (CheckScrReduInfoConflict((byte)(newSbInfo.SenderIndex - 1), (byte)(newSbInfo.PortIndex - 1)))
            {
                return false;
            }

            PushUndoSnapshot();
            _redoStack.Clear();

            // The next list holds clones of every non-null existing cabinet plus the new one at
            // the end. The grid is refilled in the same order, so newIndex is also the new
            // cabinet's grid index.
            List<ScanBoardRegionInfo> nextInfos = new List<ScanBoardRegionInfo>();
            if (tempList != null)
            {
                for (int i = 0; i < tempList.Count; i++)
                {
                    ScanBoardRegionInfo item = tempList[i];
                    if (item != null)
                    {
                        nextInfos.Add((ScanBoardRegionInfo)item.Clone());
                    }
                }
            }

            nextInfos.Add(newSbInfo);
            int newIndex = nextInfos.Count - 1;

            // The grid is cleared and refilled inside BeginTopologyEdit. The finally block makes
            // sure EndTopologyEdit(true) runs even if a grid call or CommitTopologyList throws.
            BeginTopologyEdit();
            try
            {
                dragRectangleGridLayout_Screen.DeleteAllGrid();

                for (int i = 0; i < nextInfos.Count; i++)
                {
                    AddCabinetToGrid(nextInfos[i]);
                }

                CommitTopologyList(nextInfos);
            }
            finally
            {
                EndTopologyEdit(true);
            }

            // 选中新增箱体并同步面板
            bool wasFromSelection = _wiringFromSelection;
            // Selection runs with _wiringFromSelection set to true. The previous value is restored
            // in finally, so an exception cannot leave the flag changed.
            _wiringFromSelection = true;
            try
            {
                System.Collections.Generic.List<int> idx = new System.Collections.Generic.List<int>();
                idx.Add(newIndex);
                dragRectangleGridLayout_Screen.SetSelectedGridIndices(idx, true);
                dragRectangleGridLayout_Screen.InvallidateDraw();
                SyncCabinetPanelFromSelection();
                SyncScreenTopologySizeDisplay();
            }
            finally
            {
                _wiringFromSelection = wasFromSelection;
            }

            return true;
        }

        /// <summary>
        /// 删除选中的拓扑箱体；无选中箱体时不做删除.
        /// </summary>
        private bool TryDeleteSelectedTopologyCabinets(bool confirm)
        {
            // Needs the redesigned layout, the grid and tempList. Returns false when nothing is
            // selected or the user cancels the confirmation, and true once the deletion has run.
            if (!_redesignApplied || dragRectangleGridLayout_Screen == null || tempList == null)
            {
                return false;
            }

            var inputSelected = GetSelectedScanBoardInfos();

            if (inputSelected == null || inputSelected.Count == 0)
            {
                return false;
            }

            if (confirm)
            {
                DialogResult result = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(
                    this.ParentForm,
                    LangStr("Complex_DeleteCabinetsConfirm", "确定删除选中的箱体？"),
                    "",
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    Nova.Windows.Forms.MessageBoxIconType.Question);
                if (result != DialogResult.OK)
                {
                    return false;
                }
            }

            PushUndoSnapshot();
            _redoStack.Clear();

            // Keeps every non-null cabinet that is not in the selection, matched by reference.
            // Unlike the add path, the kept objects are the same instances, not clones. Null
            // entries in tempList are dropped from the rebuilt list.
            List<ScanBoardRegionInfo> nextInfos = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < tempList.Count; i++)
            {
                ScanBoardRegionInfo info = tempList[i];
                if (info == null) continue;
                bool found = false;
                for (int k = 0; k < inputSelected.Count; k++)
                {
                    if (inputSelected[k] == info) { found = true; break; }
                }
                if (found) continue;
                nextInfos.Add(info);
            }

            // Follows the same rebuild pattern as adding: clear the grid, re-add the survivors in
            // order, commit, and end the edit in finally.
            BeginTopologyEdit();
            try
            {
                dragRectangleGridLayout_Screen.DeleteAllGrid();
                for (int i = 0; i < nextInfos.Count; i++)
                {
                    AddCabinetToGrid(nextInfos[i]);
                }
                CommitTopologyList(nextInfos);
            }
            finally
            {
                EndTopologyEdit(true);
            }

            // The selection is cleared afterwards because the old grid indices no longer point at
            // the same cabinets.
            ClearTopologySelection(true);
            return true;
        }

        /// <summary>
        /// 清除选中箱体的布线（发送卡、网口、连接序号与 DVI 序号置 0）.
        /// </summary>
        private void ClearSelectedTopologyCabinetsWiring()
        {
            // Changes the selected objects in place. No list rebuild is needed, because no cabinet
            // is added, removed or reordered.
            List<ScanBoardRegionInfo> toClearInfos = GetSelectedScanBoardInfos();
            if (toClearInfos == null || toClearInfos.Count == 0) return;

            PushUndoSnapshot();
            _redoStack.Clear();

            for (int i = 0; i < toClearInfos.Count; i++)
            {
                ScanBoardRegionInfo s = toClearInfos[i];
                if (s == null) continue;

                // Zero is the unwired value, the same value FillAddDefaultsFromReference tests
                // when deciding whether a reference is wired.
                s.SenderIndex = 0;
                s.PortIndex = 0;
                s.ConnectIndex = 0;
                s.DVIIndex = 0;

                // Each grid entry is updated inside the loop, but the table and grid are refreshed
                // only once after it.
                UpdateGridFromInfo(s, false);
            }

            if (_dgvSource != null) _dgvSource.ResetBindings(false);
            if (dragRectangleGridLayout_Screen != null) dragRectangleGridLayout_Screen.InvallidateDraw();

            SyncCabinetPanelFromSelection();
        }

        /// <summary>
        /// 编辑选中箱体：单选时编辑该箱体，多选时整体编辑位置.
        /// </summary>
        private void EditSelectedTopologyCabinets()
        {
            List<ScanBoardRegionInfo> selected = GetSelectedScanBoardInfos();
            // An empty selection shows a localized prompt and returns. One cabinet opens the full
            // single editor, and several open the group editor.
            if (selected == null || selected.Count == 0)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(
                    this.ParentForm,
                    LangStr("Complex_SelectCabinetFirst", "请先选中拓扑中的箱体！"),
                    "", System.Windows.Forms.MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }

            if (selected.Count == 1)
            {
                EditSingleTopologyCabinet(selected[0]);
                return;
            }

            EditMultiTopologyCabinets(selected);
        }

        /// <summary> 编辑单个箱体. </summary>
        private void EditSingleTopologyCabinet(ScanBoardRegionInfo info)
        {
            if (info == null) return;

            // The row index from IndexOfInfo goes to the dialog, and the callback reads the row
            // back from args.SettingRowIndex. The dialog gets a clone, so cancelling leaves info
            // unchanged; wiring fields are locked.
            int index = IndexOfInfo(info);
            Frm_ComplexSetting frm = new Frm_ComplexSetting(
                (ScanBoardRegionInfo)info.Clone(),
                Frm_ComplexSetting.ComplexSettingType.Edit,
                index,
                SenderProp.LoadSelect)
            {
                HWDeviceType = _hwDeviceType,
                IsDemoMode = Nova.Lct.Framework.Global.Global.ImagequityIsDemo == "Demo",
                PortDic= PortDic,
                LockWiringFields = true
            };
            frm.ComplexSettingCompelete += TopologyEdit_SingleComplete;
            frm.ShowDialog();
            frm.ComplexSettingCompelete -= TopologyEdit_SingleComplete;
            frm.Dispose();
        }

        /// <summary>单个箱体编辑确认回调：校验后写回对应行并刷新.</summary>
        private bool TopologyEdit_SingleComplete(object sender, Frm_ComplexSetting.ComplexSettingCompleteEventArgs args)
        {
            if (args == null || args.ScanBdRegionInfo == null)
            {
                return false;
            }

            ScanBoardRegionInfo newInfo = (ScanBoardRegionInfo)args.ScanBdRegionInfo.Clone();

            // The duplicate check passes the edited row's index along with the new values.
            if (CheckLEDDisplayInfoExist(newInfo, args.SettingRowIndex))
            {
                return false;
            }

            // A row index outside the bound rows, including -1, rejects the result before any undo
            // snapshot is taken.
            if (args.SettingRowIndex < 0 || args.SettingRowIndex >= _dgvSource.Count)
            {
                return false;
            }

            ScanBoardRegionInfo existing = (ScanBoardRegionInfo)_dgvSource[args.SettingRowIndex];
            PushUndoSnapshot();
            _redoStack.Clear();

            // Values are copied into the existing bound object instead of replacing it, so the
            // same instance stays in tempList and the grid. The grid entry is then updated from
            // it.
            args.ScanBdRegionInfo.CopyTo(existing);
            UpdateGridFromInfo(existing, true);

            // tempList is re-sorted after the change, and the table is then refreshed so the rows
            // show the sorted order.
            SortTempList();
            _dgvSource.ResetBindings(false);
            SyncCabinetPanelFromSelection();
            return true;
        }

        /// <summary>
        /// 多选编辑箱体：以选区外接矩形预填对话框，确认后按位置偏移整体平移选中箱体.
        /// </summary>
        private void EditMultiTopologyCabinets(List<ScanBoardRegionInfo> selected)
        {
            // Computes the bounding box of the selection. Nulls are skipped, and an all-null
            // selection returns without opening a dialog.
            int minX = int.MaxValue, minY = int.MaxValue, maxRight = int.MinValue, maxBottom = int.MinValue;
            for (int i = 0; i < selected.Count; i++)
            {
                ScanBoardRegionInfo info = selected[i];
                if (info == null) continue;
                if (info.X < minX) minX = info.X;
                if (info.Y < minY) minY = info.Y;
                int right = info.X + info.Width;
                int bottom = info.Y + info.Height;
                if (right > maxRight) maxRight = right;
                if (bottom > maxBottom) maxBottom = bottom;
            }
            if (minX == int.MaxValue) return;

            // The box size is kept between 1 and 65535 for the ushort fields. The dialog shows it
            // with wiring and size fields locked.
            int width = Math.Max(1, maxRight - minX);
            int height = Math.Max(1, maxBottom - minY);
            if (width > 65535) width = 65535;
            if (height > 65535) height = 65535;

            ScanBoardRegionInfo prefill = new ScanBoardRegionInfo();

            // Wiring values are copied from the first selected cabinet for display; when that
            // entry is null they keep the new object's defaults.
            ScanBoardRegionInfo refForRouting = selected[0];
            if (refForRouting != null)
            {
                prefill.SenderIndex = refForRouting.SenderIndex;
                prefill.PortIndex = refForRouting.PortIndex;
                prefill.ConnectIndex = refForRouting.ConnectIndex;
                prefill.DVIIndex = refForRouting.DVIIndex;
            }
            prefill.X = (ushort)minX;
            prefill.Y = (ushort)minY;
            prefill.Width = (ushort)width;
            prefill.Height = (ushort)height;

            Frm_ComplexSetting frm = new Frm_ComplexSetting(
                prefill,
                Frm_ComplexSetting.ComplexSettingType.Edit,
                -1,
                SenderProp.LoadSelect)
            {
                HWDeviceType = _hwDeviceType,
                IsDemoMode = Nova.Lct.Framework.Global.Global.ImagequityIsDemo == "Demo",
                PortDic = this.PortDic,
                LockWiringFields = true,
                LockSizeFields = true
            };

            // The original corner is copied into locals that the lambda captures. The delegate is
            // kept in selfRef so the same instance can be removed after ShowDialog.
            int originMinX = minX;
            int originMinY = minY;
            Frm_ComplexSetting.ComplexSettingCompleteEventHandler selfRef = null;
            selfRef = (s, args) =>
            {
                if (args == null || args.ScanBdRegionInfo == null)
                {
                    return false;
                }

                // The offset between the dialog's X/Y and the original corner moves every selected
                // cabinet. Example: corner (100,50) and dialog (130,40) give (30,-10); a cabinet
                // at (120,5) lands at (150,-5) and is clamped to (150,0). Clamping is done per
                // cabinet, so cabinets pushed past 0 or 65535 change their spacing.
                int deltaX = args.ScanBdRegionInfo.X - originMinX;
                int deltaY = args.ScanBdRegionInfo.Y - originMinY;
                // No movement accepts the dialog without adding an undo entry.
                if (deltaX == 0 && deltaY == 0)
                {
                    return true;
                }

                PushUndoSnapshot();
                _redoStack.Clear();

                for (int i = 0; i < selected.Count; i++)
                {
                    ScanBoardRegionInfo info = selected[i];
                    if (info == null) continue;
                    int nx = info.X + deltaX;
                    int ny = info.Y + deltaY;
                    if (nx < 0) nx = 0;
                    if (ny < 0) ny = 0;
                    if (nx > 65535) nx = 65535;
                    if (ny > 65535) ny = 65535;
                    info.X = (ushort)nx;
                    info.Y = (ushort)ny;
                    UpdateGridFromInfo(info, false);
                }

                if (_dgvSource != null) _dgvSource.ResetBindings(false);
                if (dragRectangleGridLayout_Screen != null) dragRectangleGridLayout_Screen.InvallidateDraw();
                SyncCabinetPanelFromSelection();
                return true;
            };
            frm.ComplexSettingCompelete += selfRef;
            frm.ShowDialog();
            frm.ComplexSettingCompelete -= selfRef;
            frm.Dispose();
        }

        /// <summary>填充面板上的发送卡与网口下拉框.</summary>
        private void FillCabinetCombos()
        {
            if (_cmbCabSender == null || _cmbCabPort == null) return;

            // The sender count defaults to 1 and keeps that value when reading
            // Form_LEDScreenConfig.HWSenderCount throws; the exception is logged as a warning. The
            // count is then capped at 100.
            int senderCount = 1;
            int portCount = GetMaxPortCountLikeStandard();
            try
            {
                senderCount = Math.Max(1, Form_LEDScreenConfig.HWSenderCount);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> FillCabinetCombos >> " + ex.ToString());
            }

            if (senderCount > 100) senderCount = 100;

            _cmbCabSender.Items.Clear();
            for (int i = 1; i <= senderCount; i++)
            {
                _cmbCabSender.Items.Add(i.ToString());
            }
            if (_cmbCabSender.Items.Count > 0)
            {
                // _selectedSenderUi is one-based, so subtracting one gives the item index, capped
                // at the last item. Example: _selectedSenderUi 5 with three senders selects index
                // 2, the item "3".
                _cmbCabSender.SelectedIndex = Math.Min(_selectedSenderUi - 1, _cmbCabSender.Items.Count - 1);
            }

            // The port count comes from GetMaxPortCountLikeStandard. A count below 1 leaves the
            // port box empty and sets no index.
            _cmbCabPort.Items.Clear();
            for (int i = 1; i <= portCount; i++)
            {
                _cmbCabPort.Items.Add(i.ToString());
            }
            if (_cmbCabPort.Items.Count > 0)
            {
                _cmbCabPort.SelectedIndex = Math.Min(_selectedPortUi - 1, _cmbCabPort.Items.Count - 1);
            }
        }

        /// <summary>挂接拖动事件，拖动箱体时实时同步面板 X/Y.</summary>
        private void AttachGridDraggingLiveXy()
        {
            if (dragRectangleGridLayout_Screen == null) return;
            // Removing before adding keeps a single subscription however often this runs. A new
            // EventHandler for the same target and method compares equal to the existing one, so
            // it is removed.
            dragRectangleGridLayout_Screen.GridDragging -= new EventHandler(SyncCabinetXYWhileDragging);
            dragRectangleGridLayout_Screen.GridDragging += new EventHandler(SyncCabinetXYWhileDragging);
        }
    }
}
