/*
 * Lays out and styles the complex-screen editor. It centres the screen-size readout and stacks the
 * cabinet-info rows. It computes pixel bounding boxes of all cabinets or of a selection, and
 * builds pools of numbered sender and port buttons sized to the hardware. It also arms and disarms
 * a quick-wire brush mode, driven by a fast-line popup panel and by grid mouse-ups, and frees the
 * GDI objects it created. Sender and port choices live in _selectedSenderUi and _selectedPortUi,
 * which pool clicks and RefreshSenderPortButtons keep in range before highlighting and refreshing
 * the topology hit filter. Quick-wire state is _quickWireArmed plus a saved cursor, which is
 * restored only when EnterQuickWireMode ran before ExitQuickWireMode.
 */
using Nova.Control;
using Nova.Control.Button;
using Nova.Control.PopButtonPannel;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        #region 布局与外观

        /// <summary>
        /// Centres one row in _gbScreenTopoSize: a width label, a 12-pixel flag label and a height
        /// label. Each side label is MaxDisplayPort wide with 4-pixel gaps, so the row is 2 *
        /// MaxDisplayPort + 20 wide; with a 200-wide client area and a w of 40, totalW is 100 and
        /// x0 is 50. The left edge is clamped to at least 4 and the top to at least 14, so a small
        /// group box pins the row near its corner.
        /// </summary>
        private void LayoutScreenTopoSizeInner()
        {
            if (_gbScreenTopoSize == null) return;
            int cw = _gbScreenTopoSize.ClientSize.Width;
            int ch = _gbScreenTopoSize.ClientSize.Height;
            int w = MaxDisplayPort;
            int flagW = 12;
            int totalW = w + 4 + flagW + 4 + w;
            int x0 = Math.Max(4, (cw - totalW) / 2);
            int y0 = Math.Max(14, (ch - PopBtnVScrollReserve) / 2);
            if (_lblScreenTopoW != null)
            {
                _lblScreenTopoW.Size = new Size(w, PopBtnVScrollReserve);
                _lblScreenTopoW.Location = new Point(x0, y0);
                _lblScreenTopoW.TextAlign = ContentAlignment.MiddleCenter;
            }
            if (_lblScreenTopoFlag != null)
            {
                // The flag label has a fixed height of 16 and sits one pixel below the side
                // labels, which use PopBtnVScrollReserve as their height.
                _lblScreenTopoFlag.Size = new Size(flagW, 16);
                _lblScreenTopoFlag.Location = new Point(x0 + w + 4, y0 + 1);
                _lblScreenTopoFlag.TextAlign = ContentAlignment.MiddleCenter;
            }
            if (_lblScreenTopoH != null)
            {
                _lblScreenTopoH.Size = new Size(w, PopBtnVScrollReserve);
                _lblScreenTopoH.Location = new Point(x0 + w + 4 + flagW + 4, y0);
                _lblScreenTopoH.TextAlign = ContentAlignment.MiddleCenter;
            }
        }

        /// <summary>屏幕画布尺寸：宽高为全部箱体 X/Y/Width/Height 包围盒（像素）。</summary>
        private void SyncScreenTopologySizeDisplay()
        {
            // Nothing is shown until the redesign is applied and both value labels exist; the flag
            // label is not touched here.
            if (!_redesignApplied || _lblScreenTopoW == null || _lblScreenTopoH == null)
            {
                return;
            }
            // With no usable cabinet in either source, both labels show a dash so earlier numbers
            // do not linger.
            if (!TryGetAllCabinetsBoundingSize(out int w, out int h))
            {
                _lblScreenTopoW.Text = "-";
                _lblScreenTopoH.Text = "-";
                return;
            }
            _lblScreenTopoW.Text = w.ToString();
            _lblScreenTopoH.Text = h.ToString();
        }

        /// <summary>tempList 优先，再退 _dgvSource。</summary>
        private bool TryGetAllCabinetsBoundingSize(out int width, out int height)
        {
            // One source is chosen whole, never merged: a non-empty tempList wins, otherwise a
            // non-empty _dgvSource is used. Entries that are not ScanBoardRegionInfo are skipped.
            width = 0;
            height = 0;
            IList list = null;
            if (tempList != null && tempList.Count > 0)
            {
                list = tempList;
            }
            else if (_dgvSource != null && _dgvSource.Count > 0)
            {
                list = _dgvSource;
            }
            if (list == null)
            {
                return false;
            }

            // The sentinels start at opposite extremes so the first region sets all four bounds.
            // The box runs from the smallest X/Y to the largest right/bottom edge: regions
            // (0,0,64,64) and (64,32,64,64) give right 128 and bottom 96, so the result is 128 x
            // 96.
            int minX = int.MaxValue;
            int minY = int.MaxValue;
            int maxRight = int.MinValue;
            int maxBottom = int.MinValue;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] is ScanBoardRegionInfo r)
                {
                    if (r.X < minX) minX = r.X;
                    if (r.Y < minY) minY = r.Y;
                    int right = r.X + r.Width;
                    int bottom = r.Y + r.Height;
                    if (right > maxRight) maxRight = right;
                    if (bottom > maxBottom) maxBottom = bottom;
                }
            }

            // minX still at int.MaxValue means no entry was a ScanBoardRegionInfo, so the list
            // held no usable region.
            if (minX == int.MaxValue)
            {
                return false;
            }
            // Clamping at 0 keeps the reported size non-negative even when regions carry negative
            // widths or heights.
            width = Math.Max(0, maxRight - minX);
            height = Math.Max(0, maxBottom - minY);
            return true;
        }

        /// <summary>
        /// Returns the top-left corner and size of the box enclosing the selected regions, skipping
        /// null entries. It returns false with all outputs 0 for null, empty or all-null input.
        /// Unlike the all-cabinet version, width and height are clamped to at least 1, so zero-size
        /// regions still give a 1x1 box.
        /// </summary>
        private bool TryGetSelectionBounding(List<ScanBoardRegionInfo> selected, out int minX, out int minY, out int width, out int height)
        {
            minX = 0; minY = 0; width = 0; height = 0;
            if (selected == null || selected.Count == 0) return false;
            int left = int.MaxValue;
            int top = int.MaxValue;
            int right = int.MinValue;
            int bottom = int.MinValue;
            for (int i = 0; i < selected.Count; i++)
            {
                ScanBoardRegionInfo r = selected[i];
                if (r == null) continue;
                if (r.X < left) left = r.X;
                if (r.Y < top) top = r.Y;
                int rr = r.X + r.Width;
                int rb = r.Y + r.Height;
                if (rr > right) right = rr;
                if (rb > bottom) bottom = rb;
            }
            if (left == int.MaxValue) return false;
            minX = left;
            minY = top;
            width = Math.Max(1, right - left);
            height = Math.Max(1, bottom - top);
            return true;
        }

        /// <summary>
        /// Empties _gbWire and adds a fresh fill-docked PonButtonPanel whose selection drives
        /// quick-wire. Each call creates a new panel and rebinds _ponWirePanel to it.
        /// </summary>
        private void BuildWirePatternButtons()
        {
            if (_gbWire == null) return;
            _gbWire.Controls.Clear();
            _ponWirePanel = new PonButtonPanel();
            _ponWirePanel.Dock = DockStyle.Fill;
            _ponWirePanel.ItemMargin = 4;
            _ponWirePanel.OnSelectChange += ComplexWire_OnSelectChange;
            _gbWire.Controls.Add(_ponWirePanel);
        }

        /// <summary>
        /// Choosing a fast-line direction stores the mapped pattern and arms the brush cursor. If
        /// cabinets are already selected, the wiring is applied at once and the mode exits with the
        /// panel reset; otherwise the next left mouse-up on the grid applies it. Any other
        /// selection, including FastLineType.None, disarms without resetting the panel.
        /// </summary>
        private void ComplexWire_OnSelectChange(object sender, SelectFastLineEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            if (e.PopType == PopType.PopType_FastLine && e.SelectType != FastLineType.None)
            {
                ComplexWirePattern p = MapFastLineType(e.SelectType);
                _selectedWirePattern = p;
                EnterQuickWireMode();
                // 已有选区时，选择连线方向后直接接线
                List<ScanBoardRegionInfo> selected = GetSelectedScanBoardInfos();
                if (selected != null && selected.Count > 0)
                {
                    ApplyQuickWireToSelection(p, selected, false);
                    // Resetting the popup clears its chosen direction; ExitQuickWireMode detaches
                    // this handler during the reset, so the reset does not come back in here.
                    ExitQuickWireMode(true);
                }
            }
            else
            {
                ExitQuickWireMode(false);
            }
        }

        /// <summary>
        /// Builds the brush cursor only once, from the Formatbrush resource scaled to 32x32 with
        /// its hotspot at (20,20); the temporary bitmap is disposed once the cursor exists. If
        /// building throws, the error is logged and the stock hand cursor is used, which
        /// DisposeRedesignResources then leaves undisposed.
        /// </summary>
        private void EnsureQuickWireBrushCursor()
        {
            if (_quickWireBrushCursor != null)
            {
                return;
            }
            try
            {
                using (Bitmap srcBmp = new Bitmap(Resources.Formatbrush, 32, 32))
                {
                    _quickWireBrushCursor = CursorGenerator.CreateCursor(srcBmp, 20, 20);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> EnsureQuickWireBrushCursor >> " + ex.ToString());
                _quickWireBrushCursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Detaches the image from the button before disposing it, so the button no longer holds a
        /// disposed image. Null buttons and null images are ignored, and a failing Dispose is only
        /// logged.
        /// </summary>
        private static void DisposeOwnedImage(Button btn)
        {
            if (btn == null)
            {
                return;
            }
            Image img = btn.Image;
            if (img == null)
            {
                return;
            }
            btn.Image = null;
            try
            {
                img.Dispose();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> DisposeOwnedImage >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Nulls the grid's focus-style and selected-style fonts only where they point at
        /// _topologyBoldFont, so the grid stops using that font before it is disposed; fonts set
        /// from elsewhere are left alone.
        /// </summary>
        private void ClearTopologyBoldFontReferences()
        {
            if (dragRectangleGridLayout_Screen == null)
            {
                return;
            }
            if (dragRectangleGridLayout_Screen.FocusStyle != null
                && dragRectangleGridLayout_Screen.FocusStyle.GridFont == _topologyBoldFont)
            {
                dragRectangleGridLayout_Screen.FocusStyle.GridFont = null;
            }
            if (dragRectangleGridLayout_Screen.SelectedStyle != null
                && dragRectangleGridLayout_Screen.SelectedStyle.GridFont == _topologyBoldFont)
            {
                dragRectangleGridLayout_Screen.SelectedStyle.GridFont = null;
            }
        }

        /// <summary>
        /// 窗体关闭时释放：快捷键挂钩、光标、截图按钮位图、粗体字体、缩放比例标签字体、撤销快照。
        /// </summary>
        private void DisposeRedesignResources()
        {
            // Removes the arrow-key filter and unhooks the key handlers from the host form.
            // KeyPreview is turned off only when _hostFormKeyPreviewOwned shows this control
            // turned it on, so a form that enabled it itself keeps it.
            EnsureTopologyArrowKeyFilter(false);
            if (_hostForm != null)
            {
                _hostForm.KeyDown -= UC_LEDScreen_Complex_KeyDown;
                _hostForm.KeyUp -= UC_LEDScreen_Complex_KeyUp;
                if (_hostFormKeyPreviewOwned)
                {
                    _hostForm.KeyPreview = false;
                    _hostFormKeyPreviewOwned = false;
                }
                _hostForm = null;
            }

            // The shared Default and Hand cursors, including the Hand fallback from
            // EnsureQuickWireBrushCursor, are excluded; only a generated cursor is disposed.
            if (_quickWireBrushCursor != null
                && _quickWireBrushCursor != Cursors.Default
                && _quickWireBrushCursor != Cursors.Hand)
            {
                try
                {
                    _quickWireBrushCursor.Dispose();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Warn("UC_LEDScreen_Complex >> DisposeRedesignResources >> cursor: " + ex.ToString());
                }
                _quickWireBrushCursor = null;
            }

            // Each toolbar button's bitmap is released here as one this control owns.
            DisposeOwnedImage(_btnZoomIn);
            DisposeOwnedImage(_btnZoomOut);
            DisposeOwnedImage(_btnZoomReset);
            DisposeOwnedImage(_btnZoomFit);
            DisposeOwnedImage(_btnHideLine);
            DisposeOwnedImage(_btnSnap);
            DisposeOwnedImage(_btnUndo);
            DisposeOwnedImage(_btnRedo);
            DisposeOwnedImage(_btnPanelToggle);

            if (_topologyBoldFont != null)
            {
                try
                {
                    // The grid styles are cleared first so they stop referencing the font before
                    // it is disposed.
                    ClearTopologyBoldFontReferences();
                    _topologyBoldFont.Dispose();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Warn("UC_LEDScreen_Complex >> DisposeRedesignResources >> boldFont: " + ex.ToString());
                }
                _topologyBoldFont = null;
            }

            if (_lblZoomRatio != null)
            {
                // The label is switched to the default font before its old font is disposed, so it
                // never holds a disposed font. Neither shared default font is disposed.
                Font zoomFont = _lblZoomRatio.Font;
                try
                {
                    _lblZoomRatio.Font = System.Windows.Forms.Control.DefaultFont;
                    if (zoomFont != null
                        && zoomFont != System.Windows.Forms.Control.DefaultFont
                        && zoomFont != SystemFonts.DefaultFont)
                    {
                        zoomFont.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Warn("UC_LEDScreen_Complex >> DisposeRedesignResources >> zoomFont: " + ex.ToString());
                }
            }

            // Undo snapshots are dropped last, after the input hooks and GDI objects.
            ClearUndoHistory();
        }

        /// <summary>
        /// Arms quick-wire. The current cursor is saved only on the first arm, so a repeated call
        /// does not overwrite it with the brush. The brush is then set on this control, the grid
        /// and the grid's direct children. The mouse-up handler is removed before it is added, so
        /// repeated arming leaves exactly one subscription.
        /// </summary>
        private void EnterQuickWireMode()
        {
            EnsureQuickWireBrushCursor();
            if (!_quickWireArmed)
            {
                _quickWireOldCursor = Cursor;
            }
            _quickWireArmed = true;
            Cursor = _quickWireBrushCursor;
            if (dragRectangleGridLayout_Screen != null)
            {
                dragRectangleGridLayout_Screen.Cursor = _quickWireBrushCursor;
                foreach (System.Windows.Forms.Control c in dragRectangleGridLayout_Screen.Controls)
                {
                    c.Cursor = _quickWireBrushCursor;
                }
                dragRectangleGridLayout_Screen.GridMouseUp -= QuickWire_TopologyGridMouseUp;
                dragRectangleGridLayout_Screen.GridMouseUp += QuickWire_TopologyGridMouseUp;
            }
        }

        /// <summary>
        /// Disarms quick-wire: unhooks the grid mouse-up and resets the cursors of the grid and its
        /// children to Default. The saved control cursor is restored only if the mode was armed,
        /// with Default used when none was saved. With resetPanel true, it clears the popup's
        /// chosen line type while its change handler is detached, re-attaching it in finally so an
        /// exception in the reset cannot leave the handler off.
        /// </summary>
        private void ExitQuickWireMode(bool resetPanel)
        {
            if (dragRectangleGridLayout_Screen != null)
            {
                dragRectangleGridLayout_Screen.GridMouseUp -= QuickWire_TopologyGridMouseUp;
                dragRectangleGridLayout_Screen.Cursor = Cursors.Default;
                foreach (System.Windows.Forms.Control c in dragRectangleGridLayout_Screen.Controls)
                {
                    c.Cursor = Cursors.Default;
                }
            }
            if (_quickWireArmed)
            {
                Cursor = _quickWireOldCursor ?? Cursors.Default;
            }
            _quickWireArmed = false;
            if (resetPanel && _ponWirePanel != null)
            {
                _ponWirePanel.OnSelectChange -= ComplexWire_OnSelectChange;
                try
                {
                    _ponWirePanel.ResetSelectLineType();
                }
                finally
                {
                    _ponWirePanel.OnSelectChange += ComplexWire_OnSelectChange;
                }
            }
        }

        /// <summary>
        /// Acts only while armed, on a left button or when the event carries no mouse details;
        /// other buttons are ignored and the mode stays armed. Selected cabinets are wired with the
        /// stored pattern and the selection is cleared. The mode then exits with the popup reset,
        /// even when nothing was selected.
        /// </summary>
        private void QuickWire_TopologyGridMouseUp(object sender, DragRectGridMouseEventArgs e)
        {
            if (!_quickWireArmed)
            {
                return;
            }
            if (e != null && e.BaseMouseEventArgs != null && e.BaseMouseEventArgs.Button != MouseButtons.Left)
            {
                return;
            }
            List<ScanBoardRegionInfo> selected = GetSelectedScanBoardInfos();
            if (selected != null && selected.Count > 0)
            {
                ApplyQuickWireToSelection(_selectedWirePattern, selected, false);
                ClearTopologySelectionAfterQuickWire();
            }
            ExitQuickWireMode(true);
        }

        /// <summary>接线完成后防止旧框选残留。</summary>
        private void ClearTopologySelectionAfterQuickWire()
        {
            if (dragRectangleGridLayout_Screen == null)
            {
                return;
            }
            // _wiringFromSelection is true only while the selection is cleared, and finally resets
            // it even if the call throws. The cabinet panel is then resynced to the now empty
            // selection.
            _wiringFromSelection = true;
            try
            {
                dragRectangleGridLayout_Screen.SetSelectedGridIndices(new List<int>(), true);
            }
            finally
            {
                _wiringFromSelection = false;
            }
            SyncCabinetPanelFromSelection();
        }

        /// <summary>
        /// Maps seven popup line types one to one onto wiring patterns; every other value, None
        /// included, falls back to HTopLeft.
        /// </summary>
        private static ComplexWirePattern MapFastLineType(FastLineType lineType)
        {
            switch (lineType)
            {
                case FastLineType.TopLeftRight:
                    return ComplexWirePattern.HTopRight;
                case FastLineType.BottomLeft2Right:
                    return ComplexWirePattern.HBottomLeft;
                case FastLineType.BottomRight2Left:
                    return ComplexWirePattern.HBottomRight;
                case FastLineType.LeftTop2Bottom:
                    return ComplexWirePattern.VTopLeft;
                case FastLineType.RightTop2Bottom:
                    return ComplexWirePattern.VTopRight;
                case FastLineType.LeftBottom2Top:
                    return ComplexWirePattern.VBottomLeft;
                case FastLineType.RightBottom2Top:
                    return ComplexWirePattern.VBottomRight;
                default:
                    return ComplexWirePattern.HTopLeft;
            }
        }

        private void HighlightWireButtons()
        {
            // 当前连线模式选择为弹窗控件，无需按钮高亮
        }

        /// <summary>箱体端口个数：对齐标准 Form_LEDScreenConfig，兼容 DVI 支持特性 64 口。</summary>
        private int GetMaxPortCountLikeStandard()
        {
            // Starts at 4 so the value is defined even if an exception is thrown early. In demo
            // mode the configured hardware port count is used, at least 1. Otherwise the count
            // comes from the device type, is adjusted for the sender's load selection, and is
            // halved in DoubleMillion work mode, so 16 becomes 8.
            int maxPort = 4;
            try
            {
                if (_isDemoMode)
                {
                    maxPort = Math.Max(1, Form_LEDScreenConfig.HWPortCount);
                }
                else
                {
                    maxPort = CustomTransform.GetPortNumber(_hwDeviceType);
                    if (SenderProp != null)
                    {
                        maxPort = CustomTransform.UpdatePortCount(maxPort, _hwDeviceType, SenderProp.LoadSelect);
                    }
                    if (global::LCT.Global.Global.CommonGlobal.TwoMillionMode == global::LCT.Global.Global.CurWorkMode.DoubleMillion)
                    {
                        maxPort /= 2;
                    }
                }

                // 勾选分布式时端口上限放宽至 64。
                if (checkBox_Distribute != null && checkBox_Distribute.Checked)
                {
                    // Math.Max only raises the count, so a value already above 64 is kept; the
                    // MaxDisplayPort cap below still applies.
                    maxPort = Math.Max(maxPort, 64);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> GetMaxPortCountLikeStandard >> " + ex.ToString());
                // On any exception the earlier steps are discarded, and the configured hardware
                // count is used, or 4 if that count is not positive.
                maxPort = Form_LEDScreenConfig.HWPortCount > 0 ? Form_LEDScreenConfig.HWPortCount : 4;
            }

            // Every path ends clamped to the range 1 to MaxDisplayPort, and the result is cached
            // in _hWPortCount.
            if (maxPort < 1)
            {
                maxPort = 1;
            }
            // 不超过显示上限。
            if (maxPort > MaxDisplayPort)
            {
                maxPort = MaxDisplayPort;
            }
            _hWPortCount = maxPort;
            return maxPort;
        }

        /// <summary>从标准配置接口刷新发送卡数、端口数按钮。</summary>
        private void RefreshSenderPortButtons()
        {
            if (_panelSenderContainer == null || _panelPortContainer == null)
            {
                return;
            }

            // The sender count is at least 1 and capped at 100; if reading it fails, 1 is used.
            int senderCount = 1;
            int maxPort;
            try
            {
                senderCount = Math.Max(1, Form_LEDScreenConfig.HWSenderCount);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> RefreshSenderPortButtons >> " + ex.ToString());
                senderCount = 1;
            }
            if (senderCount > 100)
            {
                senderCount = 100;
            }

            maxPort = GetMaxPortCountLikeStandard();

            // The pools are first grown, being rebuilt only when too small, and then trimmed by
            // visibility. Lowering a count therefore hides buttons rather than recreating them.
            EnsurePopButtonPool(_panelSenderContainer, senderCount, true);
            EnsurePopButtonPool(_panelPortContainer, maxPort, false);
            SetPopButtonVisibleCount(_panelSenderContainer, senderCount);
            SetPopButtonVisibleCount(_panelPortContainer, maxPort);
            RelayoutLeftLowerGroups();
            RefreshDviPanelVisibility();
            // Selections are pulled back into range. A sender above the count resets to 1, while
            // the port is clamped to 1..maxPort, so port 12 with 8 ports becomes 8.
            if (_selectedSenderUi > senderCount)
            {
                _selectedSenderUi = 1;
            }
            if (_selectedPortUi < 1)
            {
                _selectedPortUi = 1;
            }
            if (_selectedPortUi > maxPort)
            {
                _selectedPortUi = maxPort;
            }
            HighlightPopButtons(_panelSenderContainer, _selectedSenderUi);
            HighlightPopButtons(_panelPortContainer, _selectedPortUi);
            // The hit filter is refreshed after the clamping, so it sees the corrected selections.
            UpdateTopologyPreferredHitFilter();
        }

        /// <summary>
        /// Counts the PopButtons already in the container. When there are enough, it only reapplies
        /// their colours; otherwise it rebuilds the whole pool with exactly count buttons. A count
        /// below 1 leaves the container untouched.
        /// </summary>
        private void EnsurePopButtonPool(Panel container, int count, bool isSender)
        {
            if (container == null || count < 1)
            {
                return;
            }
            int existing = 0;
            foreach (System.Windows.Forms.Control c in container.Controls)
            {
                if (c is PopButton)
                {
                    existing++;
                }
            }
            if (existing >= count)
            {
                ApplyPopButtonPoolColors(container, isSender);
                return;
            }
            RebuildPopButtons(container, count, isSender);
        }

        /// <summary>发送卡/端口池按钮配色，与拓扑网格一致。</summary>
        private static void ApplyPopButtonTopologyColor(PopButton btn, int index1Based, bool isSender)
        {
            // Sender buttons take the grid's per-sender cabinet colour in both states, matching
            // the cabinets on the canvas. Port buttons keep button-face backgrounds and take the
            // grid's per-port text colour. Indices are 1-based, and anything below 1 is ignored.
            if (btn == null || index1Based < 1)
            {
                return;
            }
            if (isSender)
            {
                Color back = Nova.Control.DragScreenRectangleGrid.GetSenderCabinetBackColor(index1Based);
                btn.UpStyleBackColor = back;
                btn.DownStyleBackColor = back;
                btn.ForeColor = SystemColors.ControlText;
            }
            else
            {
                btn.UpStyleBackColor = SystemColors.ButtonFace;
                btn.DownStyleBackColor = SystemColors.ButtonHighlight;
                btn.ForeColor = Nova.Control.DragScreenRectangleGrid.GetPortNameForeColor(index1Based);
            }
        }

        /// <summary>
        /// Recolours each PopButton whose Tag parses as an integer, using that number as its
        /// 1-based index; buttons with missing or non-numeric tags are skipped.
        /// </summary>
        private static void ApplyPopButtonPoolColors(Panel container, bool isSender)
        {
            if (container == null)
            {
                return;
            }
            foreach (System.Windows.Forms.Control c in container.Controls)
            {
                PopButton btn = c as PopButton;
                if (btn == null)
                {
                    continue;
                }
                int idx;
                if (int.TryParse(Convert.ToString(btn.Tag), out idx))
                {
                    ApplyPopButtonTopologyColor(btn, idx, isSender);
                }
            }
        }

        /// <summary>
        /// Shows the buttons tagged 1..visibleCount and hides the rest, then relays out the grid.
        /// Buttons left over from a larger earlier pool stay in the container, hidden.
        /// </summary>
        private void SetPopButtonVisibleCount(Panel container, int visibleCount)
        {
            if (container == null) return;
            foreach (System.Windows.Forms.Control c in container.Controls)
            {
                PopButton btn = c as PopButton;
                if (btn == null) continue;
                int v;
                if (!int.TryParse(Convert.ToString(btn.Tag), out v)) continue;
                btn.Visible = v >= 1 && v <= visibleCount;
            }
            RelayoutPopButtonGrid(container, visibleCount);
        }

        /// <summary>
        /// 按钮池自适应宽度：每行固定 4 个，按钮宽度随面板宽度自动缩放，高度固定。
        /// </summary>
        private void RelayoutPopButtonGrid(Panel container, int visibleCount)
        {
            if (container == null) return;
            int count = Math.Max(0, visibleCount);
            int colCount = 4;
            int rowHeight = 28;
            int btnH = PopBtnHeight;

            // 可用宽度：优先从可视容器 parent 计算，回退到端口/发送卡滚动面板
            int avail = 130;
            // A viewport is used only when it is wider than MaxDisplayPort, and the scroll reserve
            // is subtracted from its width. The width falls back to 130 and is floored at 100.
            Panel viewport = container.Parent as Panel;
            if (viewport != null && viewport.ClientSize.Width > MaxDisplayPort)
            {
                avail = viewport.ClientSize.Width - PopBtnVScrollReserve;
            }
            else if (container == _panelPortContainer && _panelPortScroll != null && _panelPortScroll.ClientSize.Width > MaxDisplayPort)
            {
                avail = _panelPortScroll.ClientSize.Width - PopBtnVScrollReserve;
            }
            else if (container == _panelSenderContainer && _panelSenderScroll != null && _panelSenderScroll.ClientSize.Width > MaxDisplayPort)
            {
                avail = _panelSenderScroll.ClientSize.Width - PopBtnVScrollReserve;
            }
            if (avail < 100) avail = 100;

            int marginX = 4;
            // Four buttons fill a row, with 4-pixel margins at both ends and between them, and the
            // width is then clamped to 22..32. With avail 150 this gives (150 - 8 - 12) / 4 = 32;
            // with avail 100 it gives 80 / 4 = 20, raised to 22.
            int btnW = (avail - 2 * marginX - (colCount - 1) * marginX) / colCount;
            if (btnW < 22) btnW = 22;
            if (btnW > 32) btnW = 32;
            int stride = btnW + marginX;

            // Buttons are indexed by their numeric Tag, so placement follows button number rather
            // than order in Controls. The array is sized to cover both the requested count and
            // every control.
            PopButton[] byIndex = new PopButton[Math.Max(count, container.Controls.Count) + 1];
            foreach (System.Windows.Forms.Control cc in container.Controls)
            {
                PopButton pb = cc as PopButton;
                if (pb == null) continue;
                int idx;
                if (!int.TryParse(Convert.ToString(pb.Tag), out idx)) continue;
                if (idx >= 1 && idx < byIndex.Length) byIndex[idx] = pb;
            }

            int leftX = 4;
            int topY = 2;
            int col = 0;
            // Positions fill left to right and wrap after four buttons onto a new 28-pixel row. A
            // missing number is skipped without keeping its slot, so later buttons move up to fill
            // it.
            for (int i = 1; i <= count; i++)
            {
                PopButton pb = i < byIndex.Length ? byIndex[i] : null;
                if (pb == null) continue;
                pb.Size = new Size(btnW, btnH);
                pb.Location = new Point(leftX, topY);
                col++;
                if (col >= colCount)
                {
                    col = 0;
                    leftX = 4;
                    topY += rowHeight;
                }
                else
                {
                    leftX += stride;
                }
            }

            // Rows come from ceiling division, so 9 buttons make 3 rows and a height of 2 + 84 + 4
            // = 90; zero buttons still reserve one row. The width uses the clamped button width,
            // so at the 22 minimum it is 108 and can exceed avail.
            int rows = count <= 0 ? 1 : (count + colCount - 1) / colCount;
            container.Width = 2 * marginX + colCount * btnW + (colCount - 1) * marginX;
            container.Height = 2 + rows * rowHeight + 4;
        }

        /// <summary>
        /// Removes the existing PopButtons and disposes them, along with any of their fonts other
        /// than the shared default. It then creates count flat buttons numbered 1..count in both
        /// Text and Tag, each with its own bold font. A sender click selects that sender, resets
        /// the port to 1 and refills the cabinet combos; a port click selects only that port; both
        /// then refresh the hit filter. The loop copies i into index so each click handler keeps
        /// its own number.
        /// </summary>
        private void RebuildPopButtons(Panel container, int count, bool isSender)
        {
            List<PopButton> oldButtons = container.Controls.OfType<PopButton>().ToList();
            container.Controls.Clear();
            foreach (PopButton old in oldButtons)
            {
                Font oldFont = old.Font;
                old.Dispose();
                if (oldFont != null && oldFont != System.Windows.Forms.Control.DefaultFont)
                {
                    oldFont.Dispose();
                }
            }
            for (int i = 1; i <= count; i++)
            {
                PopButton btn = new PopButton();
                btn.Size = new Size(29, PopBtnHeight);
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.BorderLineWidth = 4;
                btn.ButtonBorderStyle = ButtonBorderStyleType.Thin;
                btn.Font = new Font("宋体", 9F, FontStyle.Bold);
                ApplyPopButtonTopologyColor(btn, i, isSender);
                btn.Text = i.ToString();
                btn.Tag = i.ToString();
                btn.TabStop = false;
                int index = i;
                bool senderBtn = isSender;
                btn.Click += delegate
                {
                    if (senderBtn)
                    {
                        _selectedSenderUi = index;
                        _selectedPortUi = 1;
                        HighlightPopButtons(_panelSenderContainer, index);
                        HighlightPopButtons(_panelPortContainer, 1);
                        FillCabinetCombos();
                    }
                    else
                    {
                        _selectedPortUi = index;
                        HighlightPopButtons(_panelPortContainer, index);
                    }
                    UpdateTopologyPreferredHitFilter();
                };
                container.Controls.Add(btn);
            }
            RelayoutPopButtonGrid(container, count);
        }

        /// <summary>
        /// Marks the selected button by setting its border to None while the others get Thin; a
        /// value matching no tag leaves every button Thin.
        /// </summary>
        private void HighlightPopButtons(Panel container, int selected)
        {
            if (container == null) return;
            foreach (System.Windows.Forms.Control c in container.Controls)
            {
                PopButton btn = c as PopButton;
                if (btn == null) continue;
                int v;
                if (!int.TryParse(Convert.ToString(btn.Tag), out v)) continue;
                btn.ButtonBorderStyle = v == selected ? ButtonBorderStyleType.None : ButtonBorderStyleType.Thin;
            }
        }

        /// <summary>
        /// Delegates to EnsureMainPane, as BuildCenterPanel does.
        /// </summary>
        private void BuildRightPanel()
        {
            EnsureMainPane();
        }

        private void BuildHotkeysLinkRow()
        {
        }

        /// <summary>
        /// FindForm returns null while the control is not on a form, in which case the help is
        /// shown without an owner.
        /// </summary>
        private void ShowHotkeysHelpDialog()
        {
            Frm_ComplexHotkeysHelp.ShowHelp(FindForm());
        }

        /// <summary>尺寸变化时重新布置箱体信息。</summary>
        private void GroupBoxCabinetInfo_SizeChanged(object sender, EventArgs e)
        {
            if (!_redesignApplied || _fillingCabinetUi)
            {
                return;
            }
            // The wiring rows stay shown if the sender combo is visible or absent, so a resize
            // keeps whichever rows are currently visible.
            bool wiring = _cmbCabSender == null || _cmbCabSender.Visible;
            LayoutCabinetInfoControls(wiring);
        }

        /// <summary>尺寸变化时重新布置屏幕信息。</summary>
        private void GroupBoxScreenInfo_SizeChanged(object sender, EventArgs e)
        {
            if (!_redesignApplied)
            {
                return;
            }
            LayoutScreenInfoControls();
        }

        /// <summary>
        /// Stacks label/input rows 28 pixels apart from y 20, in a 114-wide column centred in the
        /// group box; a client width under MaxDisplayPort is treated as 160. Sender, port and
        /// connect rows appear only with showWiring, followed by X, Y, W, H and an apply button;
        /// the box is then grown to fit, at least 160. With wiring the apply button sits at 220 and
        /// the height is 262, and without wiring 136 and 178. _layoutingCabinetInfo makes any
        /// nested call return at once.
        /// </summary>
        private void LayoutCabinetInfoControls(bool showWiring)
        {
            if (_groupBoxCabinetInfo == null || _layoutingCabinetInfo)
            {
                return;
            }
            _layoutingCabinetInfo = true;
            try
            {
                const int labelColW = 114;
                const int labelW = 42;
                const int inputW = 68;
                int groupW = _groupBoxCabinetInfo.ClientSize.Width;
                if (groupW < MaxDisplayPort)
                {
                    groupW = 160;
                }
                int contentLeft = Math.Max(4, (groupW - labelColW) / 2);
                int inputX = contentLeft + labelW + 4;
                int y = 20;
                if (_lblCabSender != null) _lblCabSender.Visible = showWiring;
                if (_cmbCabSender != null) _cmbCabSender.Visible = showWiring;
                if (_lblCabPort != null) _lblCabPort.Visible = showWiring;
                if (_cmbCabPort != null) _cmbCabPort.Visible = showWiring;
                if (_lblCabConnect != null) _lblCabConnect.Visible = showWiring;
                if (_nudCabConnect != null) _nudCabConnect.Visible = showWiring;

                if (showWiring)
                {
                    PlaceCabRow(_lblCabSender, _cmbCabSender, null, contentLeft, inputX, inputW, labelW, y);
                    y += 28;
                    PlaceCabRow(_lblCabPort, _cmbCabPort, null, contentLeft, inputX, inputW, labelW, y);
                    y += 28;
                    PlaceCabRow(_lblCabConnect, null, _nudCabConnect, contentLeft, inputX, inputW, labelW, y);
                    y += 28;
                }

                PlaceCabRow(_lblCabX, null, _nudCabX, contentLeft, inputX, inputW, labelW, y);
                y += 28;
                PlaceCabRow(_lblCabY, null, _nudCabY, contentLeft, inputX, inputW, labelW, y);
                y += 28;
                PlaceCabRow(_lblCabW, null, _nudCabW, contentLeft, inputX, inputW, labelW, y);
                y += 28;
                PlaceCabRow(_lblCabH, null, _nudCabH, contentLeft, inputX, inputW, labelW, y);
                y += 32;
                if (_btnCabApply != null)
                {
                    // The apply button is pinned to the input column width by fixing its minimum,
                    // maximum and size; a zero height falls back to 23.
                    int btnH = _btnCabApply.Height > 0 ? _btnCabApply.Height : 23;
                    _btnCabApply.MinimumSize = new Size(inputW, btnH);
                    _btnCabApply.MaximumSize = new Size(inputW, btnH);
                    _btnCabApply.Size = new Size(inputW, btnH);
                    _btnCabApply.Location = new Point(inputX, y);
                }
                y += 32;
                _groupBoxCabinetInfo.Height = Math.Max(160, y + 10);
            }
            finally
            {
                _layoutingCabinetInfo = false;
            }
        }

        /// <summary>
        /// Places one row: the label at left, and whichever combo or numeric box is given at
        /// inputX, one pixel above the label's top. Null controls are skipped.
        /// </summary>
        private static void PlaceCabRow(Label lbl, ComboBox cmb, NumericUpDown nud, int left, int inputX, int inputW, int labelW, int y)
        {
            if (lbl != null)
            {
                lbl.Size = new Size(labelW, PopBtnVScrollReserve);
                lbl.Location = new Point(left, y);
                lbl.TextAlign = ContentAlignment.MiddleLeft;
            }
            if (cmb != null)
            {
                cmb.Size = new Size(inputW, 20);
                cmb.Location = new Point(inputX, y - 1);
            }
            if (nud != null)
            {
                nud.Size = new Size(inputW, 20);
                nud.Location = new Point(inputX, y - 1);
            }
        }

        /// <summary>
        /// Collapsing sets the second column width to 0, versus 168 when expanded, and hides the
        /// right panel. The toggle's tooltip then names the opposite action, and the topology grid
        /// is re-fitted to the changed space. The column is changed only when the layout has at
        /// least two column styles.
        /// </summary>
        private void SetRightPanelCollapsed(bool collapsed)
        {
            _rightCollapsed = collapsed;
            if (_mainLayout != null && _mainLayout.ColumnStyles.Count >= 2)
            {
                _mainLayout.ColumnStyles[1].Width = collapsed ? 0f : 168f;
            }
            if (_panelRight != null)
            {
                _panelRight.Visible = !collapsed;
            }
            if (_btnPanelToggle != null && toolTip1 != null)
            {
                toolTip1.SetToolTip(_btnPanelToggle, collapsed ? LangStr("Complex_ExpandPanel", "展开信息面板") : LangStr("Complex_CollapsePanel", "收起信息面板"));
            }
            LayoutTopologyGridBounds();
        }

        private void BuildCenterPanel()
        {
            EnsureMainPane();
        }

        /// <summary>
        /// Shows the scrollbar value as a zoom factor with two decimals, where 100 is 1x and 150
        /// shows 1.50x, then refreshes which zoom buttons are enabled.
        /// </summary>
        private void UpdateZoomRatioLabel()
        {
            if (_lblZoomRatio == null || hScrollBar1 == null) return;
            float ratio = hScrollBar1.Value / 100f;
            _lblZoomRatio.Text = ratio.ToString("0.00") + "x";
            UpdateZoomButtonEnabled();
        }

        /// <summary>
        /// Returns a new 1x16 grey panel for dividing toolbar items; the caller adds and owns it.
        /// </summary>
        private static Panel NewLctToolbarSep()
        {
            return new Panel
            {
                Size = new Size(1, 16),
                BackColor = Color.FromArgb(190, 195, 200)
            };
        }

        #endregion
    }
}
