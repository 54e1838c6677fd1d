/*
 * Drives the left-hand controls of the complex LED topology editor and rebuilds the cabinet grid
 * shown in the DragScreenRectangleGrid preview. Card type and DVI select mode decide whether the
 * DVI group and its buttons 3 and 4 appear, and RelayoutLeftLowerGroups then splits the left
 * panel's height between the sender and port groups and stacks every group. Changing columns or
 * rows, a full reset, or applying a size to an empty canvas first pushes an undo snapshot and
 * clears redo. The grid is then either rebuilt blank or enlarged while keeping existing cabinets.
 * Each rebuild runs between BeginTopologyEdit and EndTopologyEdit, with CommitTopologyList
 * swapping in the new list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Complex LED 拓扑 UI：单一 DragScreenRectangleGrid 预览，左侧深分组（统一 PopButton 风格）。
    /// </summary>
    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        /// <summary>
        /// Clears the container and adds four buttons at x = 2, 44, 86 and 128: each is 40 wide and
        /// steps 42, leaving a 2 px gap. Each button's Tag holds its DVI number as text, and
        /// RefreshDviPanelVisibility parses that Tag to show or hide buttons 3 and 4.
        /// </summary>
        private void BuildDviButtons()
        {
            _panelDviContainer.Controls.Clear();
            int x = 2;
            for (int i = 1; i <= 4; i++)
            {
                var btn = new PopButton
                {
                    Size = new Size(40, 22),
                    Location = new Point(x, 2),
                    FlatStyle = FlatStyle.Flat,
                    FlatAppearance = { BorderSize = 0 },
                    BorderLineWidth = 3,
                    ButtonBorderStyle = ButtonBorderStyleType.Rectangle,
                    Font = new Font("宋体", 8F, FontStyle.Bold),
                    Text = i.ToString(),
                    Tag = i.ToString(),
                    TabStop = false,
                    UpStyleBackColor = SystemColors.ButtonFace,
                    DownStyleBackColor = SystemColors.ButtonHighlight
                };
                // In a C# for loop every iteration shares the one variable i, so without this copy
                // each handler would see i's final value of 5.
                int dvi = i;
                btn.Click += (a, b) =>
                {
                    // Even when buttons 3 and 4 are visible, their clicks are ignored while the
                    // DVI select mode is None.
                    if (!AllowDvi34Buttons() && dvi >= 3)
                    {
                        return;
                    }
                    _selectedDviUi = dvi;
                    HighlightPopButtons(_panelDviContainer, dvi);
                };
                _panelDviContainer.Controls.Add(btn);
                x += 42;
            }
            // Rebuilding loses the highlight, so the stored selection is marked again.
            HighlightPopButtons(_panelDviContainer, _selectedDviUi);
        }

        /// <summary>DVI 选择模式不为 None 时允许使用 DVI3/4 按钮。</summary>
        private bool AllowDvi34Buttons()
        {
            return GetCurrentDviSelectMode() != DviSelectMode.None;
        }

        /// <summary>
        /// Returns the DVI number used for wiring, always in 1..4. If 3 or 4 is stored but no
        /// longer allowed, both the field and the highlight fall back to 1. A value outside 1..4 is
        /// only mapped to 1 in the result: a stored 0 returns 1 and the field stays 0.
        /// </summary>
        private byte ResolveWiringDviIndex()
        {
            int d = _selectedDviUi;
            if (!AllowDvi34Buttons() && d >= 3)
            {
                d = 1;
                _selectedDviUi = 1;
                HighlightPopButtons(_panelDviContainer, 1);
            }
            if (d < 1 || d > 4)
            {
                d = 1;
            }
            return (byte)d;
        }

        /// <summary>
        /// DVI 单/双口行：1600 类双口卡、29957 与 30279 类卡、30280 类卡时显示；常规卡时隐藏。
        /// 非 Complex/未套用布局时勿调用（见 RefreshComplexDviPanelVisibility）。
        /// </summary>
        private void RefreshDviPanelVisibility()
        {
            // Called before the layout has built the DVI group, it does nothing.
            if (_gbDvi == null)
            {
                return;
            }
            bool show = false;
            bool show34 = true;
            DviSelectMode mode = GetCurrentDviSelectMode();
            NSCardType t = _hwDeviceType;
            // A 1600-family card shows the group only in Dual_DVI or None mode, and None hides
            // buttons 3 and 4. In any other mode the card type is checked against the branches
            // below, and if none matches the group stays hidden.
            if (Is1600FamilyDviCard(t) && (mode == DviSelectMode.Dual_DVI || mode == DviSelectMode.None))
            {
                show = true;
                show34 = mode != DviSelectMode.None;
            }
            else if (t == NSCardType.Send5CategoryDoubleDvi || t == NSCardType.Talrerex30279)
            {
                show = true;
                show34 = false;
            }
            else if (t == NSCardType.Talrerex30280MCTRL880)
            {
                show = true;
                show34 = true;
            }

            // A hidden group resets the selection to 1, so later wiring does not use a DVI the
            // user can no longer see.
            _gbDvi.Visible = show;
            if (!show)
            {
                _selectedDviUi = 1;
            }
            if (_panelDviContainer != null)
            {
                foreach (System.Windows.Forms.Control c in _panelDviContainer.Controls)
                {
                    var b = c as PopButton;
                    int n;
                    // Buttons are found by their numeric Tag, so controls that are not PopButtons
                    // and tags that do not parse are left alone.
                    if (b != null && int.TryParse(Convert.ToString(b.Tag), out n) && n >= 3)
                    {
                        b.Visible = show34;
                    }
                }
            }

            // Runs only when the group shows DVI 1 and 2 alone; the dual-DVI cabinet policy is
            // then applied with true.
            if (show && !show34)
            {
                EnforceDualDviCabinetPolicy(true);
            }
            if (show)
            {
                EnsureComplexDviOffsetDict();
                // With no binding source, the DVI indices are normalized on tempList, the last
                // list committed by CommitTopologyList.
                IList il = _dgvSource != null ? _dgvSource.List : tempList;
                NormalizeComplexDviIndexOnCabinets(il, false);
                RefreshAllCabinetDisplayNames();
                if (dragRectangleGridLayout_Screen != null)
                {
                    dragRectangleGridLayout_Screen.InvallidateDraw();
                }
            }
            // These two calls run whether or not the group is shown, because hiding it frees 46 px
            // that the left layout must give back to the other groups.
            RefreshComplexDviOffsetLinkVisibility();
            RelayoutLeftLowerGroups();
        }

        /// <summary>已套用布局时刷新发送卡/端口按钮与 DVI 面板。</summary>
        internal void RefreshComplexDviPanelVisibility()
        {
            // Before the layout is applied the groups may not exist, so the call does nothing.
            if (!_redesignApplied)
            {
                return;
            }
            RefreshSenderPortButtons();
            RefreshDviPanelVisibility();
            // The width is clamped last, after the button refreshes may have changed what the
            // containers hold.
            ClampLeftPanelContentWidth();
        }

        /// <summary>容器内可见按钮数量（按钮可能被隐藏，不能简单用控件总数）。</summary>
        private static int CountVisiblePopButtons(System.Windows.Forms.Panel container)
        {
            // Counts every visible child, not only PopButtons. WinForms reports Visible as false
            // while an ancestor is hidden, so a hidden container gives 0.
            if (container == null)
            {
                return 0;
            }
            int n = 0;
            foreach (System.Windows.Forms.Control c in container.Controls)
            {
                if (c.Visible)
                {
                    n++;
                }
            }
            return n;
        }

        /// <summary>
        /// Sizes a group for four buttons per row: 28 px per row plus 6 px of padding, plus the
        /// group's chrome, and never less than LeftGroupMinH. For example, 10 visible buttons need
        /// (10+3)/4 = 3 rows, so gridH = 6 + 84 = 90. Zero visible buttons are counted as one,
        /// which gives one row and gridH = 34.
        /// </summary>
        private static int DesiredSenderPortGroupHeight(int visibleCount)
        {
            int cnt = System.Math.Max(1, visibleCount);
            int rowsNeeded = (cnt + 3) / 4;
            int gridH = 6 + rowsNeeded * 28;
            return System.Math.Max(LeftGroupMinH, LeftGroupChromeH + gridH);
        }

        private static void SetInnerAutoScroll(Panel scrollPanel, bool enable)
        {
            if (scrollPanel == null)
            {
                return;
            }
            // The horizontal scroll bar is switched off after AutoScroll is set, so only vertical
            // scrolling remains.
            scrollPanel.AutoScroll = enable;
            // 宽内容不应触发横向 ScrollBar
            scrollPanel.HorizontalScroll.Enabled = false;
            scrollPanel.HorizontalScroll.Visible = false;
            if (!enable)
            {
                // A panel that no longer scrolls is scrolled back to the top, so its content is
                // not left shifted out of view.
                scrollPanel.AutoScrollPosition = new Point(0, 0);
            }
        }

        /// <summary>按可用高度分配发送卡/端口分组高度并依次排布各分组；左侧不显示横向滚动条。</summary>
        private void RelayoutLeftLowerGroups()
        {
            // Changing group heights and positions can raise resize callbacks, and the busy flag
            // stops them from re-entering this method. The flag is cleared in finally, so an
            // exception cannot leave relayout disabled for good.
            if (_leftRelayoutBusy || _gbScanSize == null || _gbSender == null || _gbPort == null || _gbWire == null)
            {
                return;
            }
            _leftRelayoutBusy = true;
            try
            {
                ClampLeftPanelContentWidth();
                int senderDesired = DesiredSenderPortGroupHeight(CountVisiblePopButtons(_panelSenderContainer));
                int portDesired = DesiredSenderPortGroupHeight(CountVisiblePopButtons(_panelPortContainer));

                // Space taken above and below the two flexible groups: scan size and wire heights,
                // 46 for a visible DVI group, 6 px per gap (four gaps with DVI, otherwise three),
                // and 4 more. For example, scan 60 and wire 80 with DVI shown give 60 + 80 + 46 +
                // 24 + 4 = 214.
                int dviH = _gbDvi != null && _gbDvi.Visible ? 46 : 0;
                int gaps = (_gbDvi != null && _gbDvi.Visible) ? 4 : 3;
                int topFixed = _gbScanSize.Height + _gbWire.Height + dviH + 6 * gaps + 4;
                int avail = 0;
                if (_panelLeft != null)
                {
                    avail = _panelLeft.ClientSize.Height - topFixed;
                }
                // A short panel still gets 108 px for sender and port, so the heights below never
                // go negative; the left panel then overflows and scrolls.
                if (avail < 108)
                {
                    avail = 108;
                }

                int senderH = senderDesired;
                int portH = portDesired;

                // When both groups cannot have their desired heights, the port group is sized
                // first, up to avail minus the sender minimum and at least its own minimum. The
                // sender takes what is left, and the later checks cap either group at its desired
                // height. Example with a minimum of 60: avail 200, sender wants 150, port wants
                // 120, so port = min(120, 140) = 120 and sender = 80. If both minimums exceed
                // avail, the sum can still go past it.
                if (senderDesired + portDesired > avail)
                {
                    int minS = LeftGroupMinH;
                    int minP = LeftGroupMinH;
                    portH = System.Math.Min(portDesired, avail - minS);
                    if (portH < minP)
                    {
                        portH = minP;
                    }
                    senderH = avail - portH;
                    if (senderH > senderDesired)
                    {
                        senderH = senderDesired;
                        portH = System.Math.Min(portDesired, avail - senderH);
                    }
                    if (senderH < minS)
                    {
                        senderH = minS;
                        portH = avail - senderH;
                        if (portH < minP)
                        {
                            portH = minP;
                            senderH = System.Math.Max(minS, avail - portH);
                        }
                    }
                    if (portH > portDesired)
                    {
                        portH = portDesired;
                        senderH = System.Math.Min(senderDesired, avail - portH);
                    }
                }

                _gbSender.Height = senderH;
                _gbPort.Height = portH;
                // Inner scrolling is turned on only for a group that got less than its desired
                // height.
                SetInnerAutoScroll(_panelSenderScroll, senderH < senderDesired);
                SetInnerAutoScroll(_panelPortScroll, portH < portDesired);
                // The button grids are laid out after the heights are set, so they fit the new
                // group sizes.
                RelayoutPopButtonGrid(_panelSenderContainer, CountVisiblePopButtons(_panelSenderContainer));
                RelayoutPopButtonGrid(_panelPortContainer, CountVisiblePopButtons(_panelPortContainer));

                // Groups are stacked top to bottom at x = 2 with 6 px gaps: scan size, sender, DVI
                // when visible, port, wire.
                int y = _gbScanSize.Bottom + 6;
                _gbSender.Location = new Point(2, y);
                y = _gbSender.Bottom + 6;
                if (_gbDvi != null && _gbDvi.Visible)
                {
                    _gbDvi.Height = 46;
                    _gbDvi.Location = new Point(2, y);
                    y = _gbDvi.Bottom + 6;
                }
                _gbPort.Location = new Point(2, y);
                y = _gbPort.Bottom + 6;
                _gbWire.Location = new Point(2, y);
                // The z-order is raised in stacking order, so the wire group ends on top where
                // groups overlap.
                if (_gbDvi != null && _gbDvi.Visible)
                {
                    _gbDvi.BringToFront();
                }

                _gbPort.BringToFront();
                _gbWire.BringToFront();

                if (_panelLeft != null)
                {
                    // Suppressed again here because changing child sizes can bring the left
                    // panel's horizontal bar back.
                    _panelLeft.HorizontalScroll.Enabled = false;
                    _panelLeft.HorizontalScroll.Visible = false;
                }
            }
            finally
            {
                _leftRelayoutBusy = false;
            }
        }

        private void panelLeft_Resize(object sender, EventArgs e)
        {
            RelayoutLeftLowerGroups();
        }

        /// <summary>
        /// Sets every left group to the panel's client width minus 6, clamped to 140..176. The
        /// button containers are only narrowed, to that width minus 20 but not below 120, and are
        /// never widened. Example: a client width of 300 gives 294, clamped to 176, so containers
        /// wider than 156 shrink to 156.
        /// </summary>
        private void ClampLeftPanelContentWidth()
        {
            if (_panelLeft == null)
            {
                return;
            }
            int panelW = _panelLeft.ClientSize.Width - 6;
            if (panelW < 140)
            {
                panelW = 140;
            }
            if (panelW > 176)
            {
                panelW = 176;
            }
            if (_gbScanSize != null)
            {
                _gbScanSize.Width = panelW;
            }
            if (_gbSender != null)
            {
                _gbSender.Width = panelW;
            }
            if (_gbDvi != null)
            {
                _gbDvi.Width = panelW;
            }
            if (_gbPort != null)
            {
                _gbPort.Width = panelW;
            }
            if (_gbWire != null)
            {
                _gbWire.Width = panelW;
            }
            if (_panelSenderContainer != null && _panelSenderContainer.Width > panelW - 20)
            {
                _panelSenderContainer.Width = System.Math.Max(120, panelW - 20);
            }
            if (_panelPortContainer != null && _panelPortContainer.Width > panelW - 20)
            {
                _panelPortContainer.Width = System.Math.Max(120, panelW - 20);
            }
        }

        private void nudColsRows_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits at once, and SuppressKeyPress stops the key from going on to the
            // numeric box's own key handling.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                CommitColsRowsTopology();
            }
        }

        private void nudColsRows_Leave(object sender, EventArgs e)
        {
            CommitColsRowsTopology();
        }

        /// <summary>行列变更：放大保留交集/尽量保留原屏；缩小强制清空。</summary>
        private void CommitColsRowsTopology()
        {
            // _suppressColsRowsCommit is set while the boxes are written from code, so those
            // writes do not rebuild the grid.
            if (!_redesignApplied || _suppressColsRowsCommit || _nudCols == null || _nudRows == null)
            {
                return;
            }
            int newCols = (int)_nudCols.Value;
            int newRows = (int)_nudRows.Value;
            // With no cabinet size boxes, the default size is 128 x 128.
            int w = _nudCabWidth != null ? (int)_nudCabWidth.Value : 128;
            int h = _nudCabHeight != null ? (int)_nudCabHeight.Value : 128;
            // On an invalid size or an over-large cabinet area it returns with no change, and the
            // boxes keep the values typed.
            if (newCols < 1 || newRows < 1 || w < 1 || h < 1 || !EnsureCabinetPixelAreaValid(w, h))
            {
                return;
            }
            int oldCols = _layoutCols;
            int oldRows = _layoutRows;
            // A non-positive stored layout size is inferred from the cabinet positions in the
            // current list.
            if (oldCols <= 0)
            {
                oldCols = InferLayoutCols(w);
            }
            if (oldRows <= 0)
            {
                oldRows = InferLayoutRows(h);
            }
            // Returns only when the size is unchanged and the list holds exactly cols x rows
            // cabinets. A mismatched count, for example after an external load, goes on and
            // re-tiles the grid.
            if (newCols == oldCols && newRows == oldRows && _dgvSource != null && _dgvSource.Count == newCols * newRows)
            {
                return;
            }
            // The snapshot comes before any change, so undo restores the old grid. Redo is cleared
            // because a new edit starts a new branch.
            PushUndoSnapshot();
            _redoStack.Clear();
            // Shrinking either dimension wipes all wiring. For example, 4x3 to 5x2 rebuilds blank
            // because rows went down, even though columns grew.
            bool shrinkOrEmpty = newCols < oldCols || newRows < oldRows || _dgvSource == null || _dgvSource.Count == 0;
            if (shrinkOrEmpty)
            {
                RebuildEmptyTopology(newCols, newRows, w, h);
            }
            else
            {
                EnlargeTopologyPreserveWire(oldCols, oldRows, newCols, newRows, w, h);
            }
            // The new size is stored only after the rebuild, so the snapshot and the rebuild both
            // saw the old values.
            _layoutCols = newCols;
            _layoutRows = newRows;
        }

        /// <summary>
        /// Column count is the largest (X - minX) / cellW + 1 over all cabinets, measured from the
        /// leftmost cabinet. Cabinet widths are ignored. With cellW 128, cabinets at X = 0, 128 and
        /// 300 give indices 0, 1 and 2, so 3 columns. With no source, no cabinets or a non-positive
        /// cell width, it falls back to the stored count, at least 1.
        /// </summary>
        private int InferLayoutCols(int cellW)
        {
            if (_dgvSource == null || cellW <= 0)
            {
                return System.Math.Max(1, _layoutCols);
            }
            int minX = int.MaxValue;
            int maxColIdx = 0;
            bool any = false;
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                var info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info != null && info.X < minX)
                {
                    minX = info.X;
                    any = true;
                }
            }
            if (!any)
            {
                return System.Math.Max(1, _layoutCols);
            }
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                var info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info != null)
                {
                    int c = (info.X - minX) / cellW;
                    if (c < 0)
                    {
                        c = 0;
                    }
                    if (c + 1 > maxColIdx)
                    {
                        maxColIdx = c + 1;
                    }
                }
            }
            return maxColIdx > 0 ? maxColIdx : System.Math.Max(1, _layoutCols);
        }

        /// <summary>
        /// Rows are found the same way as columns, from Y and cellH relative to the topmost
        /// cabinet.
        /// </summary>
        private int InferLayoutRows(int cellH)
        {
            if (_dgvSource == null || cellH <= 0)
            {
                return System.Math.Max(1, _layoutRows);
            }
            int minY = int.MaxValue;
            int maxRowIdx = 0;
            bool any = false;
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                var info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info != null && info.Y < minY)
                {
                    minY = info.Y;
                    any = true;
                }
            }
            if (!any)
            {
                return System.Math.Max(1, _layoutRows);
            }
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                var info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info != null)
                {
                    int r = (info.Y - minY) / cellH;
                    if (r < 0)
                    {
                        r = 0;
                    }
                    if (r + 1 > maxRowIdx)
                    {
                        maxRowIdx = r + 1;
                    }
                }
            }
            return maxRowIdx > 0 ? maxRowIdx : System.Math.Max(1, _layoutRows);
        }

        /// <summary>
        /// Non-positive sizes pass; callers check those. The product is taken in long so large
        /// values cannot overflow int before the comparison.
        /// </summary>
        private bool EnsureCabinetPixelAreaValid(int width, int height)
        {
            if (width < 1 || height < 1)
            {
                return true;
            }
            if ((long)width * height <= MaxValue.MAX_SCANNER_AREA)
            {
                return true;
            }
            string sMsg;
            // Uses the localized message when the language table has it, otherwise the built-in
            // text.
            if (!CustomTransform.GetLanguageString("ScanerSumPixOverFlow", _hsLangTable, out sMsg) || string.IsNullOrEmpty(sMsg))
            {
                sMsg = "接收卡的总像素点超出了最大值1024 * 1024!";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sMsg, "Error", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            return false;
        }

        /// <summary>
        /// 清空后按 cols x rows 满铺箱体，均为空白（SenderIndex/PortIndex/ConnectIndex/DVIIndex = 0）。
        /// </summary>
        private void RebuildEmptyTopology(int cols, int rows, int w, int h)
        {
            // Fills the grid in row-major order, so list index = row * cols + col. With cols 3,
            // the cabinet at row 1, column 2 has index 5, X = 2w and Y = h.
            BeginTopologyEdit();
            try
            {
                dragRectangleGridLayout_Screen.DeleteAllGrid();
                var list = new List<ScanBoardRegionInfo>();
                for (int row = 0; row < rows; row++)
                {
                    for (int col = 0; col < cols; col++)
                    {
                        ScanBoardRegionInfo info = CreateEmptyCabinet(col, row, w, h);
                        list.Add(info);
                        AddCabinetToGrid(info);
                    }
                }
                CommitTopologyList(list);
            }
            finally
            {
                // In finally, so canvas updates, list notifications and selection handlers come
                // back even if a rebuild step throws.
                EndTopologyEdit(true);
            }
            // Selection is cleared after the handlers are back, and the view returns to the origin
            // because the whole grid changed.
            ClearTopologySelection(false);
            if (dragRectangleGridLayout_Screen != null)
            {
                dragRectangleGridLayout_Screen.InvallidateDraw();
                dragRectangleGridLayout_Screen.ResetViewToOrigin();
            }
        }

        /// <summary>
        /// 放大：按新网格尽量从旧表保留箱体数据；无对应格则补空白箱体。
        /// </summary>
        private void EnlargeTopologyPreserveWire(int oldCols, int oldRows, int newCols, int newRows, int w, int h)
        {
            // The old cabinets must be captured before the list is replaced. Unlike a blank
            // rebuild, the view position is kept.
            Dictionary<string, ScanBoardRegionInfo> keep = SnapshotKeepCells(oldCols, oldRows, newCols, newRows, w, h);
            BeginTopologyEdit();
            try
            {
                dragRectangleGridLayout_Screen.DeleteAllGrid();
                List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
                for (int row = 0; row < newRows; row++)
                {
                    for (int col = 0; col < newCols; col++)
                    {
                        ScanBoardRegionInfo info = ResolveCellOnEnlarge(keep, col, row, w, h);
                        list.Add(info);
                        AddCabinetToGrid(info);
                    }
                }
                CommitTopologyList(list);
            }
            finally
            {
                EndTopologyEdit(true);
            }
            ClearTopologySelection(true);
        }

        /// <summary>按「旧行列 + 箱体左上角整数格」缓存旧数据，供放大时重建。</summary>
        private Dictionary<string, ScanBoardRegionInfo> SnapshotKeepCells(int oldCols, int oldRows, int newCols, int newRows, int w, int h)
        {
            // Maps each cabinet to a cell by integer division of its absolute X and Y, unlike the
            // inference methods, which measure from the minimum. Cells outside either the old or
            // the new grid are dropped, and the first cabinet in list order wins a cell. It stores
            // Clone() results rather than the list's own objects.
            Dictionary<string, ScanBoardRegionInfo> d = new Dictionary<string, ScanBoardRegionInfo>();
            if (_dgvSource == null)
            {
                return d;
            }
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                var info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info == null)
                {
                    continue;
                }
                int c = w > 0 ? info.X / w : 0;
                int r = h > 0 ? info.Y / h : 0;
                if (c < 0)
                {
                    c = 0;
                }
                if (r < 0)
                {
                    r = 0;
                }
                if (c >= oldCols || r >= oldRows || c >= newCols || r >= newRows)
                {
                    continue;
                }
                // Key example: X = 300, Y = 130 with w = h = 128 give c = 2, r = 1 and key "2,1".
                string key = c + "," + r;
                if (!d.ContainsKey(key))
                {
                    d[key] = (ScanBoardRegionInfo)info.Clone();
                }
            }
            return d;
        }

        /// <summary>放大时单格：旧表命中则对齐网格坐标，未布线箱体恢复满宽高；未命中则新建空白箱体。</summary>
        private ScanBoardRegionInfo ResolveCellOnEnlarge(Dictionary<string, ScanBoardRegionInfo> keep, int c, int r, int w, int h)
        {
            // A kept cabinet is moved to its cell's exact corner. Only unwired cabinets are also
            // reset to the full cell size; wired ones keep their width and height.
            string key = c + "," + r;
            ScanBoardRegionInfo o;
            if (keep != null && keep.TryGetValue(key, out o) && o != null)
            {
                o.X = (ushort)(c * w);
                o.Y = (ushort)(r * h);
                if (IsUnwiredCabinet(o))
                {
                    o.Width = (ushort)w;
                    o.Height = (ushort)h;
                }
                return o;
            }
            return CreateEmptyCabinet(c, r, w, h);
        }

        /// <summary>
        /// Blank cabinet with every index 0, placed at (col * w, row * h) and sized w x h.
        /// </summary>
        private static ScanBoardRegionInfo CreateEmptyCabinet(int col, int row, int w, int h)
        {
            return new ScanBoardRegionInfo
            {
                SenderIndex = 0,
                PortIndex = 0,
                ConnectIndex = 0,
                DVIIndex = 0,
                X = (ushort)(col * w),
                Y = (ushort)(row * h),
                Width = (ushort)w,
                Height = (ushort)h
            };
        }

        /// <summary>
        /// The cabinet object is passed to the grid as its data item, along with the display name
        /// and background color derived from it.
        /// </summary>
        private void AddCabinetToGrid(ScanBoardRegionInfo info)
        {
            var r = new Rectangle(info.X, info.Y, info.Width, info.Height);
            string name = GetCabinetDisplayName(info);
            var bRect = ResolveCabinetBackgroundColor(info);
            dragRectangleGridLayout_Screen.AddGrid(name, info.SenderIndex, info.PortIndex,
                info.ConnectIndex, info.TagInfo, info.TagInfoColor, r, info, bRect, null, null);
        }

        /// <summary>
        /// Null and unwired cabinets get the unconfigured color; the rest take the color of their
        /// sender index.
        /// </summary>
        private static System.Drawing.Color ResolveCabinetBackgroundColor(ScanBoardRegionInfo info)
        {
            if (info == null || IsUnwiredCabinet(info))
            {
                return UnconfiguredCabinetColor;
            }
            return DragScreenRectangleGrid.GetSenderCabinetBackColor(info.SenderIndex);
        }

        /// <summary>批量改动拓扑前：暂停选中事件、画布刷新与数据源通知。</summary>
        private void BeginTopologyEdit()
        {
            // Both selection handlers are removed so rebuilding the grid does not fire selection
            // logic on a half-built list. BeginUpdate pairs with EndUpdate in EndTopologyEdit. The
            // scroll bar value is divided by 100 to set LengthForOnePixel, so 150 gives 1.5.
            if (dragRectangleGridLayout_Screen != null)
            {
                dragRectangleGridLayout_Screen.GridSelectionChanged -= this.SelectionChangeEventHandle;
                dragRectangleGridLayout_Screen.GridSelectionChanged -= this.LeftBatch_GridSelectionChanged;
                dragRectangleGridLayout_Screen.BeginUpdate();
                if (hScrollBar1 != null)
                {
                    dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100f;
                }
            }
            if (_dgvSource != null)
            {
                _dgvSource.RaiseListChangedEvents = false;
            }
        }

        private void CommitTopologyList(List<ScanBoardRegionInfo> list)
        {
            // A null list becomes empty, and tempList is replaced even without a binding source,
            // so tempList is the fallback list for callers that have none.
            tempList = list ?? new List<ScanBoardRegionInfo>();
            if (_dgvSource == null)
            {
                return;
            }
            // DataSource is cleared and set again, with notifications off, so the source binds the
            // new list instance. ResetBindings(false) then reports one list reset with no schema
            // change.
            _dgvSource.RaiseListChangedEvents = false;
            _dgvSource.DataSource = null;
            _dgvSource.DataSource = tempList;
            _dgvSource.RaiseListChangedEvents = true;
            _dgvSource.ResetBindings(false);
        }

        /// <summary>批量改动拓扑后：恢复数据源通知、画布刷新与选中事件。</summary>
        private void EndTopologyEdit(bool invalidate = true)
        {
            // Notifications come back before EndUpdate repaints the canvas.
            if (_dgvSource != null)
            {
                _dgvSource.RaiseListChangedEvents = true;
            }
            if (dragRectangleGridLayout_Screen != null)
            {
                dragRectangleGridLayout_Screen.EndUpdate(invalidate);
                // Each handler is removed before it is added. Removing a handler that is not
                // attached does nothing, so this leaves exactly one subscription either way.
                dragRectangleGridLayout_Screen.GridSelectionChanged -= this.SelectionChangeEventHandle;
                dragRectangleGridLayout_Screen.GridSelectionChanged += this.SelectionChangeEventHandle;
                dragRectangleGridLayout_Screen.GridSelectionChanged -= this.LeftBatch_GridSelectionChanged;
                dragRectangleGridLayout_Screen.GridSelectionChanged += this.LeftBatch_GridSelectionChanged;
            }
        }

        /// <summary>外部载入拓扑后，按首个箱体尺寸推算行列并同步到输入框（不触发行列提交）。</summary>
        private void SyncLayoutNudFromTopologyAfterExternalLoad()
        {
            // Cabinet size comes from the first cabinet in tempList, otherwise the first in the
            // binding source, and falls back to the size boxes or 128 for any zero dimension.
            // Columns and rows are then inferred from that size and written to the boxes.
            if (!_redesignApplied)
            {
                return;
            }
            int w = _nudCabWidth != null ? (int)_nudCabWidth.Value : 128;
            int h = _nudCabHeight != null ? (int)_nudCabHeight.Value : 128;
            ScanBoardRegionInfo first = null;
            if (tempList != null && tempList.Count > 0)
            {
                first = tempList[0];
            }
            if (first == null && _dgvSource != null && _dgvSource.Count > 0)
            {
                first = _dgvSource[0] as ScanBoardRegionInfo;
            }
            if (first != null)
            {
                if (first.Width > 0)
                {
                    w = first.Width;
                }
                if (first.Height > 0)
                {
                    h = first.Height;
                }
            }
            _layoutCols = InferLayoutCols(w);
            _layoutRows = InferLayoutRows(h);
            // Held while SetNud writes the boxes, so CommitColsRowsTopology ignores any commit
            // those writes trigger.
            _suppressColsRowsCommit = true;
            try
            {
                if (_nudCabWidth != null)
                {
                    SetNud(_nudCabWidth, w);
                }
                if (_nudCabHeight != null)
                {
                    SetNud(_nudCabHeight, h);
                }
                if (_nudCols != null)
                {
                    SetNud(_nudCols, _layoutCols);
                }
                if (_nudRows != null)
                {
                    SetNud(_nudRows, _layoutRows);
                }
            }
            finally
            {
                _suppressColsRowsCommit = false;
            }
        }

        /// <summary>取消当前选中并同步箱体面板。</summary>
        private void ClearTopologySelection(bool invalidate = true)
        {
            if (dragRectangleGridLayout_Screen == null)
            {
                return;
            }
            // _wiringFromSelection is set while the panel syncs and restored in finally to its
            // earlier value, not forced false.
            bool oldW = _wiringFromSelection;
            _wiringFromSelection = true;
            try
            {
                // Setting SelectedGridIndex to -1 with the handlers removed keeps the change from
                // firing them. The panel is then synced by the explicit call below. The handlers
                // are added back even if they were not attached before.
                dragRectangleGridLayout_Screen.GridSelectionChanged -= this.SelectionChangeEventHandle;
                dragRectangleGridLayout_Screen.GridSelectionChanged -= this.LeftBatch_GridSelectionChanged;
                dragRectangleGridLayout_Screen.SelectedGridIndex = -1;
                dragRectangleGridLayout_Screen.GridSelectionChanged += this.SelectionChangeEventHandle;
                dragRectangleGridLayout_Screen.GridSelectionChanged += this.LeftBatch_GridSelectionChanged;
                if (invalidate)
                {
                    dragRectangleGridLayout_Screen.InvallidateDraw();
                }
                SyncCabinetPanelFromSelection();
            }
            finally
            {
                _wiringFromSelection = oldW;
            }
        }

        /// <summary>
        /// Always rebuilds a blank grid, with no check for an unchanged size, and pushes an undo
        /// snapshot. Columns and rows below 1 become 1. Sender, port and DVI selections go back to
        /// 1, and the wire pattern goes back to HTopLeft.
        /// </summary>
        private void btnFullReset_Click(object sender, EventArgs e)
        {
            if (_nudCols == null || _nudRows == null)
            {
                return;
            }
            int cols = (int)_nudCols.Value;
            int rows = (int)_nudRows.Value;
            int w = _nudCabWidth != null ? (int)_nudCabWidth.Value : 128;
            int h = _nudCabHeight != null ? (int)_nudCabHeight.Value : 128;
            if (cols < 1)
            {
                cols = 1;
            }
            if (rows < 1)
            {
                rows = 1;
            }
            if (!EnsureCabinetPixelAreaValid(w, h))
            {
                return;
            }
            PushUndoSnapshot();
            _redoStack.Clear();
            RebuildEmptyTopology(cols, rows, w, h);
            _layoutCols = cols;
            _layoutRows = rows;
            _selectedSenderUi = 1;
            _selectedPortUi = 1;
            _selectedDviUi = 1;
            _selectedWirePattern = ComplexWirePattern.HTopLeft;
            HighlightPopButtons(_panelSenderContainer, 1);
            HighlightPopButtons(_panelPortContainer, 1);
            HighlightPopButtons(_panelDviContainer, 1);
            HighlightWireButtons();
            RefreshSenderPortButtons();
            RefreshDviPanelVisibility();
            UpdateTopologyPreferredHitFilter();
            ClampLeftPanelContentWidth();
            if (_panelLeft != null)
            {
                _panelLeft.HorizontalScroll.Enabled = false;
                _panelLeft.HorizontalScroll.Visible = false;
            }
        }

        private void btnApplyWidth_Click(object sender, EventArgs e)
        {
            // -1 marks the dimension that stays unchanged: here height.
            ApplySizeToSelected((int)_nudCabWidth.Value, -1);
        }

        private void btnApplyHeight_Click(object sender, EventArgs e)
        {
            ApplySizeToSelected(-1, (int)_nudCabHeight.Value);
        }

        /// <summary>
        /// Every selected cabinet's resulting area is checked before any change, so one failure
        /// leaves all of them as they were. Only Width and Height change; positions stay. With
        /// nothing selected and no cabinets, it builds a blank grid from the boxes instead. For
        /// example, width 64 with a height box of 128 on a 4x2 layout gives 8 cabinets of 64 x 128.
        /// With nothing selected but cabinets present, it shows the select-first error.
        /// </summary>
        private void ApplySizeToSelected(int width, int height)
        {
            var list = GetSelectedScanBoardInfos();
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    var info = list[i];
                    int wChk = width > 0 ? width : info.Width;
                    int hChk = height > 0 ? height : info.Height;
                    if (!EnsureCabinetPixelAreaValid(wChk, hChk))
                    {
                        return;
                    }
                }
                PushUndoSnapshot();
                _redoStack.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    var info = list[i];
                    if (width > 0)
                    {
                        info.Width = (ushort)width;
                    }
                    if (height > 0)
                    {
                        info.Height = (ushort)height;
                    }
                    UpdateGridFromInfo(info, false);
                }
                // One binding reset and one repaint after the loop, rather than one per cabinet.
                _dgvSource.ResetBindings(false);
                if (dragRectangleGridLayout_Screen != null)
                {
                    dragRectangleGridLayout_Screen.InvallidateDraw();
                }
                SyncCabinetPanelFromSelection();
                return;
            }
            if (_dgvSource == null || _dgvSource.Count == 0)
            {
                // 画布尚无箱体时，按当前行列与宽高从 (0,0) 起重建空白拓扑
                int nCols = _nudCols != null ? (int)_nudCols.Value : System.Math.Max(1, _layoutCols);
                int nRows = _nudRows != null ? (int)_nudRows.Value : System.Math.Max(1, _layoutRows);
                int wArg = width;
                int hArg = height;
                if (wArg <= 0)
                {
                    wArg = _nudCabWidth != null ? (int)_nudCabWidth.Value : 128;
                }
                if (hArg <= 0)
                {
                    hArg = _nudCabHeight != null ? (int)_nudCabHeight.Value : 128;
                }
                if (nCols < 1)
                {
                    nCols = 1;
                }
                if (nRows < 1)
                {
                    nRows = 1;
                }
                if (wArg < 1)
                {
                    wArg = 128;
                }
                if (hArg < 1)
                {
                    hArg = 128;
                }
                if (!EnsureCabinetPixelAreaValid(wArg, hArg))
                {
                    return;
                }
                PushUndoSnapshot();
                _redoStack.Clear();
                RebuildEmptyTopology(nCols, nRows, wArg, hArg);
                _layoutCols = nCols;
                _layoutRows = nRows;
                SyncCabinetPanelFromSelection();
                return;
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, LangStr("Complex_SelectCabinetFirst", "请先选中拓扑中的箱体！"),
                "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
        }

        /// <summary>
        /// 无选中单块时也取集合：Ctrl 多选，否则为当前 SelectedGridIndex 这一个。
        /// </summary>
        private List<ScanBoardRegionInfo> GetSelectedScanBoardInfos()
        {
            // The multi-select indices win when multi-select is enabled and non-empty. Otherwise
            // an applied layout uses SelectedGridIndex, and an unapplied one uses
            // GetSelectedScanBoardInfo. Grid indices that map to the same cabinet are added once,
            // and unresolved indices are skipped.
            List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
            if (dragRectangleGridLayout_Screen != null
                && dragRectangleGridLayout_Screen.EnableMultiSelect
                && dragRectangleGridLayout_Screen.SelectedGridIndices != null
                && dragRectangleGridLayout_Screen.SelectedGridIndices.Count > 0)
            {
                for (int i = 0; i < dragRectangleGridLayout_Screen.SelectedGridIndices.Count; i++)
                {
                    int gi = dragRectangleGridLayout_Screen.SelectedGridIndices[i];
                    ScanBoardRegionInfo s = GetScanBoardInfoByGridIndex(gi);
                    if (s != null && !list.Contains(s))
                    {
                        list.Add(s);
                    }
                }
                return list;
            }
            // 已套用布局时按当前 SelectedGridIndex 取箱体
            if (_redesignApplied)
            {
                if (dragRectangleGridLayout_Screen != null && dragRectangleGridLayout_Screen.SelectedGridIndex >= 0)
                {
                    ScanBoardRegionInfo s = GetScanBoardInfoByGridIndex(dragRectangleGridLayout_Screen.SelectedGridIndex);
                    if (s != null)
                    {
                        list.Add(s);
                    }
                }
                return list;
            }
            // 未套用布局时直接取当前选中一块
            ScanBoardRegionInfo one = GetSelectedScanBoardInfo();
            if (one != null)
            {
                list.Add(one);
            }
            return list;
        }
    }
}
