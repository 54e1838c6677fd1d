/*
 * Sets up the left toolbar's snap and hide-wire toggle buttons, whose icon and tooltip are swapped
 * to match the current state. Builds the right-click menu for the topology preview and, each time
 * it opens, shows or enables items according to the cabinet under the right-click and the current
 * selection. Runs the organize and align-to-edge commands on the selected cabinets. Those commands
 * work out target coordinates first, skip or stop when nothing would move, then push one undo
 * snapshot, write each cabinet back through UpdateGridFromInfo and refresh once with
 * ApplyAlignResultToUi. The _topoMenuG* flags set by the menu setters decide which separators are
 * shown, and the point and grid index captured on opening are used later by Paste and Send to
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Properties;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        /// <summary>
        /// 左侧工具条按钮：贴合左列框体（见 <see cref="LeftGroupChromeH"/>）、紧凑内边距、Hover/Pressed 反馈。
        /// 文本清空后必须再设 <c>Padding=0</c>：<see cref="Button"/> 的 AutoSize 仅按「文本+内边距」估算，
        /// 忽略自定义 <c>Size</c>，默认横向内边距会把 26px 宽按钮撑宽并在右侧重叠。
        /// </summary>
        private Button NewRefToolButton(Image img, string tip)
        {
            // The button is fixed-size and image-only; the caller still has to place it in a
            // container.
            Button b = new Button();
            b.Size = new Size(LeftGroupChromeH, PopBtnHeight);
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 1;
            b.FlatAppearance.BorderColor = Color.FromArgb(195, 198, 202);
            b.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 238, 246);
            b.FlatAppearance.MouseDownBackColor = Color.FromArgb(210, 220, 235);
            b.BackColor = Color.FromArgb(248, 248, 248);
            // Turning off visual-style back color is what lets the flat BackColor and
            // hover/pressed colors below actually show.
            b.UseVisualStyleBackColor = false;
            if (img != null)
            {
                b.Image = img;
                b.ImageAlign = ContentAlignment.MiddleCenter;
            }
            // No text, so the image alone fills the button; the tooltip below carries the meaning.
            b.Text = string.Empty;
            b.TabStop = false;
            b.Cursor = Cursors.Hand;
            b.Margin = new Padding(0);
            // h-5  20260510 必须与 Size 一致；否则 AutoSize 会把按钮撑宽，盖住粉标后左侧工具组
            b.Padding = new Padding(0);
            // When toolTip1 does not exist yet, the button is returned without a tooltip and none
            // is added later by this method.
            if (toolTip1 != null)
                toolTip1.SetToolTip(b, tip);
            return b;
        }
        // h-1  20260510 工具条图标统一缩放为 16×16
        private static Image ScaleToolbarIcon(Image src)
        {
            // A null source yields null, so a missing resource leaves the button without an image
            // instead of throwing.
            if (src == null) return null;
            // Creates a new 16×16 bitmap each call; the caller owns it, which is why the update
            // methods dispose the image they replace.
            return new Bitmap(src, 16, 16);
        }
        private void ToggleAdsorption()
        {
            // _adsorbEnabled is the state the button reflects; when the layout control is absent,
            // only the flag and the button change.
            _adsorbEnabled = !_adsorbEnabled;
            if (dragRectangleGridLayout_Screen != null)
                dragRectangleGridLayout_Screen.EnableAdsorption = _adsorbEnabled;
            UpdateSnapButtonVisual();
        }
        // h-8  20260510 吸附开关：库窗口 SnapOn / SnapOff
        private void UpdateSnapButtonVisual()
        {
            if (_btnSnap == null) return;
            // The previous image is kept so it can be disposed after the swap; every refresh
            // allocates a fresh scaled bitmap.
            Image old = _btnSnap.Image;
            if (_adsorbEnabled)
            {
                _btnSnap.Image = ScaleToolbarIcon(Resources.ToolbarSnapOn);
                // Both branches use the same colors, so on and off differ only by icon and
                // tooltip.
                _btnSnap.BackColor = Color.FromArgb(248, 248, 248);
                _btnSnap.FlatAppearance.BorderColor = Color.FromArgb(195, 198, 202);
                if (toolTip1 != null)
                    toolTip1.SetToolTip(_btnSnap, LangStr("Complex_SnapOnTip", "吸附：开（点击关闭）"));
            }
            else
            {
                _btnSnap.Image = ScaleToolbarIcon(Resources.ToolbarSnapOff);
                _btnSnap.BackColor = Color.FromArgb(248, 248, 248);
                _btnSnap.FlatAppearance.BorderColor = Color.FromArgb(195, 198, 202);
                if (toolTip1 != null)
                    toolTip1.SetToolTip(_btnSnap, LangStr("Complex_SnapOffTip", "吸附：关（点击开启）"));
            }
            // Disposes the replaced bitmap only when it is a different object from the one now
            // shown.
            if (old != null && !ReferenceEquals(old, _btnSnap.Image))
                old.Dispose();
        }
        // h-8  20260510 隐藏走线：库窗口 Eye / EyeOff
        private void UpdateHideLineButtonVisual()
        {
            if (_btnHideLine == null) return;
            // A missing checkbox counts as "not hidden", so the Eye icon and the hide-wire tooltip
            // are shown.
            bool hide = checkBox_NotShowLine != null && checkBox_NotShowLine.Checked;
            Image old = _btnHideLine.Image;
            // The tooltip names the action a click will take: while wires are hidden it offers to
            // show them, and the other way round.
            _btnHideLine.Image = ScaleToolbarIcon(hide ? Resources.ToolbarEyeOff : Resources.ToolbarEye);
            if (toolTip1 != null)
                toolTip1.SetToolTip(_btnHideLine, hide ? LangStr("Complex_ShowWire", "显示走线") : LangStr("Complex_HideWire", "隐藏走线"));
            if (old != null && !ReferenceEquals(old, _btnHideLine.Image))
                old.Dispose();
        }
        /// <summary>
        /// 打开拓扑画规的标尺，刷新标尺叠加层并整控件重绘。
        /// </summary>
        private void EnsureTopologyRulerVisible()
        {
            if (dragRectangleGridLayout_Screen == null)
                return;
            try
            {
                // Turning the ruler on is followed by an overlay refresh and a full repaint
                // including children, so the ruler appears at once.
                dragRectangleGridLayout_Screen.IsShowRuler = true;
                dragRectangleGridLayout_Screen.RefreshRulerOverlay();
                dragRectangleGridLayout_Screen.Invalidate(true);
            }
            catch (Exception ex)
            {
                // Any exception is logged as a warning and swallowed, so callers carry on even
                // when the ruler cannot be shown.
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> EnsureTopologyRulerVisible >> " + ex.ToString());
            }
        }
        /// <summary>
        /// 将右键菜单绑定到拓扑预览控件（添加/编辑/删除、复制/粘贴、清除走线、置底、对齐、箱体整理）。
        /// 仅改 dragRectangleGridLayout_Screen 的 ContextMenuStrip，不接管画规的鼠标事件。
        /// </summary>
        private void AttachTopologyContextMenu()
        {
            // Without both the menu and the preview control there is nothing to bind, and the
            // method does nothing.
            if (contextMenuStrip == null || dragRectangleGridLayout_Screen == null)
                return;

            // Only the preview's ContextMenuStrip changes; its mouse handling is left as it is.
            dragRectangleGridLayout_Screen.ContextMenuStrip = contextMenuStrip;
            // Each extra item is created and given its Click handler only once, so the method can
            // run again without adding a second handler.
            if (_toolStripMenuItem_Clear == null)
            {
                _toolStripMenuItem_Clear = new ToolStripMenuItem();
                _toolStripMenuItem_Clear.Name = "ToolStripMenuItem_Clear";
                _toolStripMenuItem_Clear.Text = LangStr("Complex_Clear", "清除走线");
                _toolStripMenuItem_Clear.Click += new EventHandler(TopologyMenu_Clear_Click);
            }

            if (_toolStripMenuItem_Copy == null)
            {
                _toolStripMenuItem_Copy = new ToolStripMenuItem();
                _toolStripMenuItem_Copy.Name = "ToolStripMenuItem_Copy";
                _toolStripMenuItem_Copy.Text = LangStr("Complex_Copy", "复制");
                _toolStripMenuItem_Copy.Click += new EventHandler(TopologyMenu_Copy_Click);
            }

            if (_toolStripMenuItem_Paste == null)
            {
                _toolStripMenuItem_Paste = new ToolStripMenuItem();
                _toolStripMenuItem_Paste.Name = "ToolStripMenuItem_Paste";
                _toolStripMenuItem_Paste.Text = LangStr("Complex_Paste", "粘贴");
                _toolStripMenuItem_Paste.Click += new EventHandler(TopologyMenu_Paste_Click);
            }

            if (_toolStripMenuItem_SendToBack == null)
            {
                _toolStripMenuItem_SendToBack = new ToolStripMenuItem();
                _toolStripMenuItem_SendToBack.Name = "ToolStripMenuItem_SendToBack";
                _toolStripMenuItem_SendToBack.Text = LangStr("Complex_SendToBack", "置底");
                _toolStripMenuItem_SendToBack.Click += new EventHandler(TopologyMenu_SendToBack_Click);
            }

            if (_toolStripMenuItem_AlignTop == null)
            {
                _toolStripMenuItem_AlignTop = new ToolStripMenuItem();
                _toolStripMenuItem_AlignTop.Name = "ToolStripMenuItem_AlignTop";
                _toolStripMenuItem_AlignTop.Text = LangStr("Complex_AlignTop", "上对齐");
                _toolStripMenuItem_AlignTop.Click += new EventHandler(TopologyMenu_AlignTop_Click);
            }

            if (_toolStripMenuItem_AlignBottom == null)
            {
                _toolStripMenuItem_AlignBottom = new ToolStripMenuItem();
                _toolStripMenuItem_AlignBottom.Name = "ToolStripMenuItem_AlignBottom";
                _toolStripMenuItem_AlignBottom.Text = LangStr("Complex_AlignBottom", "下对齐");
                _toolStripMenuItem_AlignBottom.Click += new EventHandler(TopologyMenu_AlignBottom_Click);
            }

            if (_toolStripMenuItem_AlignLeft == null)
            {
                _toolStripMenuItem_AlignLeft = new ToolStripMenuItem();
                _toolStripMenuItem_AlignLeft.Name = "ToolStripMenuItem_AlignLeft";
                _toolStripMenuItem_AlignLeft.Text = LangStr("Complex_AlignLeft", "左对齐");
                _toolStripMenuItem_AlignLeft.Click += new EventHandler(TopologyMenu_AlignLeft_Click);
            }

            if (_toolStripMenuItem_AlignRight == null)
            {
                _toolStripMenuItem_AlignRight = new ToolStripMenuItem();
                _toolStripMenuItem_AlignRight.Name = "ToolStripMenuItem_AlignRight";
                _toolStripMenuItem_AlignRight.Text = LangStr("Complex_AlignRight", "右对齐");
                _toolStripMenuItem_AlignRight.Click += new EventHandler(TopologyMenu_AlignRight_Click);
            }

            // The Align parent has no Click handler; it only holds the four edge items as a
            // submenu.
            if (_toolStripMenuItem_Align == null)
            {
                _toolStripMenuItem_Align = new ToolStripMenuItem();
                _toolStripMenuItem_Align.Name = "ToolStripMenuItem_Align";
                _toolStripMenuItem_Align.Text = LangStr("Complex_Align", "对齐");
            }
            // The dropdown is cleared before refilling, so repeated calls do not duplicate the
            // edge items.
            _toolStripMenuItem_Align.DropDownItems.Clear();
            _toolStripMenuItem_Align.DropDownItems.AddRange(new ToolStripItem[]
            {
                _toolStripMenuItem_AlignTop,
                _toolStripMenuItem_AlignBottom,
                _toolStripMenuItem_AlignLeft,
                _toolStripMenuItem_AlignRight
            });

            if (_toolStripMenuItem_Organize == null)
            {
                _toolStripMenuItem_Organize = new ToolStripMenuItem();
                _toolStripMenuItem_Organize.Name = "ToolStripMenuItem_Organize";
                _toolStripMenuItem_Organize.Text = LangStr("Complex_OrganizeCabinets", "箱体整理");
                _toolStripMenuItem_Organize.Click += new EventHandler(TopologyMenu_Organize_Click);
            }

            // h-8  20260629 拓扑页右键菜单项排列顺序：添加编辑删除 / 复制粘贴 / 清除走线 置底 / 对齐 箱体整理
            if (_toolStripSeparator_AfterEdit == null)
            {
                _toolStripSeparator_AfterEdit = new ToolStripSeparator();
                _toolStripSeparator_AfterEdit.Name = "ToolStripSeparator_AfterEdit";
            }
            if (_toolStripSeparator_AfterPaste == null)
            {
                _toolStripSeparator_AfterPaste = new ToolStripSeparator();
                _toolStripSeparator_AfterPaste.Name = "ToolStripSeparator_AfterPaste";
            }
            if (_toolStripSeparator_AfterSendToBack == null)
            {
                _toolStripSeparator_AfterSendToBack = new ToolStripSeparator();
                _toolStripSeparator_AfterSendToBack.Name = "ToolStripSeparator_AfterSendToBack";
            }
            // The whole menu is rebuilt in a fixed order: Add/Edit/Delete, separator, Copy/Paste,
            // separator, Clear/Send to back, separator, Align/Organize. Separator visibility later
            // depends on this grouping.
            contextMenuStrip.Items.Clear();
            contextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                ToolStripMenuItem_Add,
                ToolStripMenuItem_Edit,
                ToolStripMenuItem_Delete,
                _toolStripSeparator_AfterEdit,
                _toolStripMenuItem_Copy,
                _toolStripMenuItem_Paste,
                _toolStripSeparator_AfterPaste,
                _toolStripMenuItem_Clear,
                _toolStripMenuItem_SendToBack,
                _toolStripSeparator_AfterSendToBack,
                _toolStripMenuItem_Align,
                _toolStripMenuItem_Organize
            });

            // The Opening handler and the Add/Edit/Delete handlers are subscribed only on the
            // first call, so they never fire twice however often the menu is reattached.
            if (!_topologyContextMenuWired)
            {
                _topologyContextMenuWired = true;
                contextMenuStrip.Opening += new CancelEventHandler(TopologyContextMenu_Opening);
                ToolStripMenuItem_Add.Click += new EventHandler(TopologyMenu_Add_Click);
                ToolStripMenuItem_Edit.Click += new EventHandler(TopologyMenu_Edit_Click);
                ToolStripMenuItem_Delete.Click += new EventHandler(TopologyMenu_Delete_Click);
            }

            if (ToolStripMenuItem_Add != null)
                ToolStripMenuItem_Add.Visible = true;
        }

        private void TopologyContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // The logical point under the cursor at opening time is stored for Paste, which runs
            // later when the item is clicked.
            _topologyContextLogicPoint = TryGetTopologyMouseLogicPoint();
            _topologyContextGridIndex = -1;

            // Before the redesign is applied, only Add, Edit and Delete are offered, and every
            // other group is hidden.
            if (!_redesignApplied || contextMenuStrip == null)
            {
                SetTopologyMenuVisibility(add: true, delete: true, clear: false, edit: true, copy: false, paste: false);
                SetTopologyZOrderMenu(visible: false, enableSendToBack: false);
                SetTopologyAlignMenu(visible: false, enabled: false);
                SetTopologyOrganizeMenu(visible: false, enabled: false);
                return;
            }

            int gridIndex;
            Point hitPoint;
            // First hit test: the cabinet under the cursor when the menu opens.
            bool hit = TryHitTopologyCabinetAtCursor(out gridIndex, out hitPoint);
            // h-3  20260629 最近一次右键的像素位置能解析到箱体时，以该箱体为准
            Point pRight = default(Point);
            int gridFromCtx;
            // When the last right-click pixel resolves to a cabinet, that cabinet overrides the
            // cursor hit test, even if the cursor test missed.
            if (dragRectangleGridLayout_Screen != null
                && dragRectangleGridLayout_Screen.TryGetLastRightClickPixel(out pRight)
                && dragRectangleGridLayout_Screen.TryGetGridIndexAtPixel(pRight.X, pRight.Y, out gridFromCtx))
            {
                hit = true;
                gridIndex = gridFromCtx;
            }
            // -1 means "no cabinet under the right-click"; CollectTopologySendToBackIndices reads
            // this field.
            _topologyContextGridIndex = hit ? gridIndex : -1;

            // Delete, Clear, Edit and Copy need a hit cabinet; Add and Paste are always shown,
            // though Paste is enabled only when the cabinet clipboard has content.
            SetTopologyMenuVisibility(
                add: true,
                delete: hit,
                clear: hit,
                edit: hit,
                copy: hit,
                paste: true);

            // Must run after _topologyContextGridIndex is set above, because it uses that field as
            // a fallback.
            List<int> zIndices = CollectTopologySendToBackIndices(hit, gridIndex);
            // The item is enabled only when there are targets and the layout confirms they can go
            // further back.
            bool enableSendToBack = zIndices.Count > 0 && dragRectangleGridLayout_Screen != null
                && dragRectangleGridLayout_Screen.CanSendGridsToBack(zIndices);
            // The item can be visible but disabled, for example when a selected cabinet is already
            // at the back.
            bool showSendToBack = hit || zIndices.Count > 0;
            SetTopologyZOrderMenu(visible: showSendToBack, enableSendToBack: enableSendToBack);

            // Align needs at least one target and Organize at least two, the same thresholds their
            // commands check. One selected cabinet gives Align enabled and Organize disabled.
            int alignCount = CollectAlignTargetCabinets().Count;
            SetTopologyAlignMenu(visible: true, enabled: alignCount >= 1);
            SetTopologyOrganizeMenu(visible: true, enabled: alignCount >= 2);
        }

        private List<int> CollectTopologySendToBackIndices(bool hitCabinet, int hitIndex)
        {
            // Order of preference: a multi-selection, then the hit cabinet, then the stored
            // context index, then the single selection; the list is empty when none applies.
            List<int> indices = new List<int>();
            if (dragRectangleGridLayout_Screen == null)
                return indices;

            // 多选时整批框选一起置底
            if (dragRectangleGridLayout_Screen.EnableMultiSelect
                && dragRectangleGridLayout_Screen.SelectedGridIndices != null
                && dragRectangleGridLayout_Screen.SelectedGridIndices.Count > 1)
            {
                for (int i = 0; i < dragRectangleGridLayout_Screen.SelectedGridIndices.Count; i++)
                    indices.Add(dragRectangleGridLayout_Screen.SelectedGridIndices[i]);
                return indices;
            }

            // Example: with no hit and the context index at -1, a single selection at index 3
            // yields [3].
            if (hitCabinet && hitIndex >= 0)
                indices.Add(hitIndex);
            else if (_topologyContextGridIndex >= 0)
                indices.Add(_topologyContextGridIndex);
            else if (dragRectangleGridLayout_Screen.SelectedGridIndex >= 0)
                indices.Add(dragRectangleGridLayout_Screen.SelectedGridIndex);

            return indices;
        }

        private void SetTopologyMenuVisibility(bool add, bool delete, bool clear, bool edit, bool copy, bool paste)
        {
            if (ToolStripMenuItem_Add != null)
            {
                // Available and Visible are always set together, so a hidden item also takes no
                // room in the menu layout.
                ToolStripMenuItem_Add.Available = add;
                ToolStripMenuItem_Add.Visible = add;
            }

            if (ToolStripMenuItem_Edit != null)
            {
                ToolStripMenuItem_Edit.Available = edit;
                ToolStripMenuItem_Edit.Visible = edit;
            }

            if (ToolStripMenuItem_Delete != null)
            {
                ToolStripMenuItem_Delete.Available = delete;
                ToolStripMenuItem_Delete.Visible = delete;
            }

            if (_toolStripMenuItem_Copy != null)
            {
                _toolStripMenuItem_Copy.Available = copy;
                _toolStripMenuItem_Copy.Visible = copy;
            }

            if (_toolStripMenuItem_Paste != null)
            {
                _toolStripMenuItem_Paste.Available = paste;
                _toolStripMenuItem_Paste.Visible = paste;
                // Paste's enabled state comes from the clipboard check, whatever the paste
                // visibility flag says.
                _toolStripMenuItem_Paste.Enabled = HasCabinetClipboard();
            }

            if (_toolStripMenuItem_Clear != null)
            {
                _toolStripMenuItem_Clear.Available = clear;
                _toolStripMenuItem_Clear.Visible = clear;
            }

            // Group flags: G1 is Add/Edit/Delete, G2 is Copy/Paste, G3 is Clear or Send to back,
            // G4 is Align or Organize. G3 and G4 also read flags that the other setters own.
            _topoMenuG1 = add || edit || delete;
            _topoMenuG2 = copy || paste;
            _topoMenuG3Clear = clear;
            _topoMenuG3 = _topoMenuG3Clear || _topoMenuG3SendToBack;
            _topoMenuG4 = _topoMenuG4Align || _topoMenuG4Organize;
            // Separators are recomputed after every setter; the Opening handler calls all four
            // setters, so the state after the last call is the correct one.
            RefreshTopologyMenuSeparators();
        }

        private void SetTopologyZOrderMenu(bool visible, bool enableSendToBack)
        {
            // The send-to-back flag is stored before the null check, so G3 reflects it even when
            // the menu item does not exist.
            _topoMenuG3SendToBack = visible;
            if (_toolStripMenuItem_SendToBack != null)
            {
                _toolStripMenuItem_SendToBack.Available = visible;
                _toolStripMenuItem_SendToBack.Visible = visible;
                _toolStripMenuItem_SendToBack.Enabled = enableSendToBack;
            }

            _topoMenuG3 = _topoMenuG3Clear || _topoMenuG3SendToBack;
            _topoMenuG4 = _topoMenuG4Align || _topoMenuG4Organize;
            RefreshTopologyMenuSeparators();
        }

        private void SetTopologyAlignMenu(bool visible, bool enabled)
        {
            _topoMenuG4Align = visible;
            if (_toolStripMenuItem_Align != null)
            {
                _toolStripMenuItem_Align.Available = visible;
                _toolStripMenuItem_Align.Visible = visible;
                _toolStripMenuItem_Align.Enabled = enabled;
            }

            // The four edge items copy the parent's visible and enabled state.
            SetOneAlignMenuItem(_toolStripMenuItem_AlignTop, visible, enabled);
            SetOneAlignMenuItem(_toolStripMenuItem_AlignBottom, visible, enabled);
            SetOneAlignMenuItem(_toolStripMenuItem_AlignLeft, visible, enabled);
            SetOneAlignMenuItem(_toolStripMenuItem_AlignRight, visible, enabled);

            _topoMenuG4 = _topoMenuG4Align || _topoMenuG4Organize;
            RefreshTopologyMenuSeparators();
        }

        private void SetTopologyOrganizeMenu(bool visible, bool enabled)
        {
            // As with Align, the flag is stored first so G4 stays right even without the item.
            _topoMenuG4Organize = visible;
            if (_toolStripMenuItem_Organize != null)
            {
                _toolStripMenuItem_Organize.Available = visible;
                _toolStripMenuItem_Organize.Visible = visible;
                _toolStripMenuItem_Organize.Enabled = enabled;
            }

            _topoMenuG4 = _topoMenuG4Align || _topoMenuG4Organize;
            RefreshTopologyMenuSeparators();
        }

        private static void SetOneAlignMenuItem(ToolStripMenuItem item, bool visible, bool enabled)
        {
            if (item == null)
                return;

            item.Available = visible;
            item.Visible = visible;
            item.Enabled = enabled;
        }

        private void RefreshTopologyMenuSeparators()
        {
            // A separator appears only when the group before it is visible and at least one later
            // group is. Example: no hit and no selection gives G1 and G2 true, G3 false and G4
            // true, so AfterEdit and AfterPaste show and AfterSendToBack hides.
            bool afterEdit = _topoMenuG1 && (_topoMenuG2 || _topoMenuG3 || _topoMenuG4);
            bool afterPaste = _topoMenuG2 && (_topoMenuG3 || _topoMenuG4);
            bool afterSendToBack = _topoMenuG3 && _topoMenuG4;

            if (_toolStripSeparator_AfterEdit != null)
            {
                _toolStripSeparator_AfterEdit.Available = afterEdit;
                _toolStripSeparator_AfterEdit.Visible = afterEdit;
            }

            if (_toolStripSeparator_AfterPaste != null)
            {
                _toolStripSeparator_AfterPaste.Available = afterPaste;
                _toolStripSeparator_AfterPaste.Visible = afterPaste;
            }

            if (_toolStripSeparator_AfterSendToBack != null)
            {
                _toolStripSeparator_AfterSendToBack.Available = afterSendToBack;
                _toolStripSeparator_AfterSendToBack.Visible = afterSendToBack;
            }
        }

        private void TopologyMenu_Add_Click(object sender, EventArgs e)
        {
            ShowAddCabinetDialogFromTopologyContext();
        }

        private void TopologyMenu_Copy_Click(object sender, EventArgs e)
        {
            CopySelectedCabinetsToClipboard();
        }

        private void TopologyMenu_Paste_Click(object sender, EventArgs e)
        {
            // Pastes at the point captured when the menu opened, not at the cursor's position at
            // click time.
            PasteCabinetsFromClipboardAt(_topologyContextLogicPoint);
        }

        private void TopologyMenu_Delete_Click(object sender, EventArgs e)
        {
            TryDeleteSelectedTopologyCabinets(true);
        }

        private void TopologyMenu_Clear_Click(object sender, EventArgs e)
        {
            ClearSelectedTopologyCabinetsWiring();
        }

        private void TopologyMenu_Edit_Click(object sender, EventArgs e)
        {
            EditSelectedTopologyCabinets();
        }

        private void TopologyMenu_SendToBack_Click(object sender, EventArgs e)
        {
            // Runs the send-to-back command; CollectTopologySendToBackIndices shows which cabinets
            // were picked when the menu opened.
            SendTopologyCabinetToBack();
        }

        private void TopologyMenu_AlignTop_Click(object sender, EventArgs e)
        {
            // The four align handlers differ only in the edge they pass to
            // AlignSelectedCabinetsToEdge.
            AlignSelectedCabinetsToEdge(CabinetAlignEdge.Top);
        }

        private void TopologyMenu_AlignBottom_Click(object sender, EventArgs e)
        {
            AlignSelectedCabinetsToEdge(CabinetAlignEdge.Bottom);
        }

        private void TopologyMenu_AlignLeft_Click(object sender, EventArgs e)
        {
            AlignSelectedCabinetsToEdge(CabinetAlignEdge.Left);
        }

        private void TopologyMenu_AlignRight_Click(object sender, EventArgs e)
        {
            AlignSelectedCabinetsToEdge(CabinetAlignEdge.Right);
        }

        private void TopologyMenu_Organize_Click(object sender, EventArgs e)
        {
            OrganizeSelectedCabinets();
        }

        /// <summary>
        /// 箱体整理：按顶边把框选箱体聚成行，各行自最高箱体的顶边起上下紧贴排列，
        /// 行内自左向右紧排，上下相接的行再统一左边。
        /// </summary>
        private void OrganizeSelectedCabinets()
        {
            // Works only on the redesigned layout with a live preview control.
            if (!_redesignApplied || dragRectangleGridLayout_Screen == null)
                return;

            List<ScanBoardRegionInfo> selected = CollectAlignTargetCabinets();
            // With fewer than two cabinets there is nothing to arrange, the same threshold that
            // disables the menu item.
            if (selected.Count < 2)
                return;

            // rowOf[i] is the row of selected[i]; rows are numbered from top to bottom because
            // clustering walks cabinets in rising top order.
            int[] rowOf = new int[selected.Count];
            int rowCount = ClusterCabinetsByTop(selected, rowOf);
            if (rowCount <= 0)
                return;

            // Targets start at the current positions, so anything not changed below stays where it
            // is.
            int[] targetX = new int[selected.Count];
            int[] targetY = new int[selected.Count];
            for (int i = 0; i < selected.Count; i++)
            {
                targetX[i] = selected[i].X;
                targetY[i] = selected[i].Y;
            }

            // A row's height is its tallest member, with negative heights treated as 0. minTop is
            // also the top of row 0, because row 0 holds the smallest top.
            int[] rowHeight = new int[rowCount];
            int minTop = int.MaxValue;
            for (int i = 0; i < selected.Count; i++)
            {
                int height = Math.Max(0, (int)selected[i].Height);
                if (height > rowHeight[rowOf[i]])
                    rowHeight[rowOf[i]] = height;
                if (selected[i].Y < minTop)
                    minTop = selected[i].Y;
            }

            int[] rowTop = new int[rowCount];
            // Rows are stacked with no gaps. Example: tops 100, 105 and 300 with heights 50, 60
            // and 40 form rows {100,105} and {300}; row 0 is 60 tall, so row 1 moves to 160.
            rowTop[0] = minTop;
            for (int row = 1; row < rowCount; row++)
                rowTop[row] = rowTop[row - 1] + rowHeight[row - 1];

            // Every cabinet takes its row's top, so all members of a row line up on one top edge.
            for (int i = 0; i < selected.Count; i++)
                targetY[i] = rowTop[rowOf[i]];

            for (int row = 0; row < rowCount; row++)
                PackOrganizeRowLeftToRight(selected, rowOf, row, targetX);

            // Runs after stacking and packing, because it reads the final target positions.
            UnifyOrganizeRowGroupLeftEdges(selected, rowOf, rowCount, targetX, targetY);

            // When nothing would move, the method returns before pushing an undo snapshot, so no
            // empty undo step is recorded.
            bool changed = false;
            for (int i = 0; i < selected.Count; i++)
            {
                if (selected[i].X != targetX[i] || selected[i].Y != targetY[i])
                {
                    changed = true;
                    break;
                }
            }
            if (!changed)
                return;

            // The snapshot is taken before any cabinet changes, so one undo reverts the whole
            // organize.
            PushUndoSnapshot();
            for (int i = 0; i < selected.Count; i++)
            {
                ScanBoardRegionInfo info = selected[i];
                // Coordinates pass through ClampUShortCoord before they are written. The grid is
                // updated per cabinet, and the UI refreshes once afterwards.
                info.X = ClampUShortCoord(targetX[i]);
                info.Y = ClampUShortCoord(targetY[i]);
                UpdateGridFromInfo(info, false);
            }

            ApplyAlignResultToUi();
        }

        /// <summary>按顶边稳定排序后聚类：与当前行首顶边相差不超过 16 的归入同一行，返回行数。</summary>
        private static int ClusterCabinetsByTop(List<ScanBoardRegionInfo> items, int[] clusterOf)
        {
            // The caller must pass at least one item, since order[0] is read unconditionally;
            // OrganizeSelectedCabinets guarantees two.
            int count = items.Count;
            int[] order = new int[count];
            for (int i = 0; i < count; i++)
                order[i] = i;

            // Insertion sort on Y using a strict greater-than, so cabinets with equal tops keep
            // their list order.
            for (int i = 1; i < count; i++)
            {
                int current = order[i];
                int top = items[current].Y;
                int j = i - 1;
                while (j >= 0 && items[order[j]].Y > top)
                {
                    order[j + 1] = order[j];
                    j--;
                }
                order[j + 1] = current;
            }

            int cluster = 0;
            // Each item is compared with the top of the first item in its row, not the previous
            // one. Example: tops 0, 10 and 20 give rows {0,10} and {20}, because 20 - 0 = 20 > 16.
            int clusterTop = items[order[0]].Y;
            clusterOf[order[0]] = 0;
            for (int i = 1; i < count; i++)
            {
                int index = order[i];
                int top = items[index].Y;
                if (top - clusterTop > 16)
                {
                    cluster++;
                    clusterTop = top;
                }
                clusterOf[index] = cluster;
            }

            // Clusters are numbered from 0, so the count is the last index plus one; clusterOf is
            // filled for every item.
            return cluster + 1;
        }

        /// <summary>行内箱体按 X 排序后，从最左箱体起依次紧贴排列。</summary>
        private static void PackOrganizeRowLeftToRight(List<ScanBoardRegionInfo> items, int[] rowOf, int row, int[] targetX)
        {
            List<int> members = new List<int>();
            for (int i = 0; i < items.Count; i++)
            {
                if (rowOf[i] == row)
                    members.Add(i);
            }
            if (members.Count == 0)
                return;

            // Sorted by current X with the original index as tie-break, so the packing order is
            // the same on every run.
            members.Sort((left, right) =>
            {
                int cmp = items[left].X.CompareTo(items[right].X);
                if (cmp != 0)
                    return cmp;
                return left.CompareTo(right);
            });

            // The row keeps its leftmost X and the others are placed right after it. Example: X 0
            // and 70 with width 64 become 0 and 64.
            int x = items[members[0]].X;
            for (int i = 0; i < members.Count; i++)
            {
                int index = members[i];
                targetX[index] = x;
                // Negative widths count as 0, so the running X never moves backwards.
                x += Math.Max(0, (int)items[index].Width);
            }
        }

        /// <summary>上下重叠或相接的行归为一组，组内各行整体平移，使左边与组内最左的行对齐。</summary>
        private static void UnifyOrganizeRowGroupLeftEdges(List<ScanBoardRegionInfo> items, int[] rowOf, int rowCount, int[] targetX, int[] targetY)
        {
            if (rowCount <= 1)
                return;

            int[] rowTop = new int[rowCount];
            int[] rowBottom = new int[rowCount];
            int[] rowLeft = new int[rowCount];
            bool[] rowHas = new bool[rowCount];
            // Sentinels that the first member of each row overwrites; rowHas records which rows
            // actually have members.
            for (int row = 0; row < rowCount; row++)
            {
                rowTop[row] = int.MaxValue;
                rowBottom[row] = int.MinValue;
                rowLeft[row] = int.MaxValue;
            }

            // Bounds come from the target positions, not the original ones. After the stacking in
            // OrganizeSelectedCabinets each row's bottom equals the next row's top, so
            // neighbouring rows always join.
            for (int i = 0; i < items.Count; i++)
            {
                int row = rowOf[i];
                rowHas[row] = true;
                int top = targetY[i];
                int bottom = targetY[i] + Math.Max(0, (int)items[i].Height);
                if (top < rowTop[row])
                    rowTop[row] = top;
                if (bottom > rowBottom[row])
                    rowBottom[row] = bottom;
                if (targetX[i] < rowLeft[row])
                    rowLeft[row] = targetX[i];
            }

            // Union-find over row indices: each row starts as its own group.
            int[] parent = new int[rowCount];
            for (int row = 0; row < rowCount; row++)
                parent[row] = row;

            // All pairs are checked, so groups form even when the touching rows are not next to
            // each other in index order.
            for (int first = 0; first < rowCount; first++)
            {
                for (int second = first + 1; second < rowCount; second++)
                    MergeOrganizeRowsIfVerticallyTouching(parent, rowHas, rowTop, rowBottom, first, second);
            }

            int[] groupLeft = new int[rowCount];
            for (int row = 0; row < rowCount; row++)
                groupLeft[row] = int.MaxValue;

            for (int row = 0; row < rowCount; row++)
            {
                if (!rowHas[row])
                    continue;
                // A group's left edge is the smallest left edge among its rows.
                int root = FindOrganizeRoot(parent, row);
                if (rowLeft[row] < groupLeft[root])
                    groupLeft[root] = rowLeft[row];
            }

            // The shift is never positive, because the group left is a minimum, so rows only move
            // left. Example: row lefts 100 and 300 in one group move row 1 by -200.
            int[] rowShift = new int[rowCount];
            for (int row = 0; row < rowCount; row++)
            {
                if (!rowHas[row])
                    continue;
                int root = FindOrganizeRoot(parent, row);
                if (groupLeft[root] != int.MaxValue)
                    rowShift[row] = groupLeft[root] - rowLeft[row];
            }

            for (int i = 0; i < items.Count; i++)
            {
                int shift = rowShift[rowOf[i]];
                if (shift != 0)
                    targetX[i] += shift;
            }
        }

        private static void MergeOrganizeRowsIfVerticallyTouching(int[] parent, bool[] rowHas, int[] rowTop, int[] rowBottom, int a, int b)
        {
            // Rows without members never join a group.
            if (!rowHas[a] || !rowHas[b])
                return;

            // Rows join when their vertical ranges overlap or when one row's bottom edge exactly
            // meets the other's top.
            if (!RangesOverlap(rowTop[a], rowBottom[a], rowTop[b], rowBottom[b])
                && rowBottom[a] != rowTop[b]
                && rowBottom[b] != rowTop[a])
                return;

            int rootA = FindOrganizeRoot(parent, a);
            int rootB = FindOrganizeRoot(parent, b);
            // B's root is hung under A's root, merging the two groups.
            if (rootA != rootB)
                parent[rootB] = rootA;
        }

        private static int FindOrganizeRoot(int[] parent, int index)
        {
            // First pass walks the parent links up to the root.
            int root = index;
            while (parent[root] != root)
                root = parent[root];

            // Second pass points every node on the path straight at the root, which makes later
            // lookups shorter.
            int node = index;
            while (parent[node] != node)
            {
                int next = parent[node];
                parent[node] = root;
                node = next;
            }

            return root;
        }

        /// <summary>将框选箱体整体朝指定方向移动，贴到其它箱体的对应边上。</summary>
        private void AlignSelectedCabinetsToEdge(CabinetAlignEdge edge)
        {
            if (!_redesignApplied || dragRectangleGridLayout_Screen == null)
                return;

            // Needs at least one selected cabinet, the same threshold that enables the Align menu.
            List<ScanBoardRegionInfo> selected = CollectAlignTargetCabinets();
            if (selected.Count < 1)
                return;

            // There must be other cabinets to align against; with none, nothing moves.
            List<ScanBoardRegionInfo> others = CollectNonSelectedCabinets(selected);
            if (others.Count < 1)
                return;

            int distance = ResolveAlignMoveDistance(selected, others, edge);
            // int.MaxValue means no candidate was found, and zero or less means nothing to move;
            // in both cases the method leaves without an undo snapshot.
            if (distance <= 0 || distance == int.MaxValue)
                return;

            int deltaX = 0;
            int deltaY = 0;
            // Top and Left move by a negative delta (up or left), and Bottom and Right by a
            // positive one.
            switch (edge)
            {
                case CabinetAlignEdge.Top:
                    deltaY = -distance;
                    break;
                case CabinetAlignEdge.Bottom:
                    deltaY = distance;
                    break;
                case CabinetAlignEdge.Left:
                    deltaX = -distance;
                    break;
                case CabinetAlignEdge.Right:
                    deltaX = distance;
                    break;
            }

            // The snapshot is taken only once a real move is certain, so one undo reverts the
            // whole step.
            PushUndoSnapshot();
            for (int i = 0; i < selected.Count; i++)
            {
                ScanBoardRegionInfo info = selected[i];
                // Every selected cabinet moves by the same delta, so their layout relative to each
                // other is kept, apart from clamping.
                info.X = ClampUShortCoord(info.X + deltaX);
                info.Y = ClampUShortCoord(info.Y + deltaY);
                UpdateGridFromInfo(info, false);
            }

            ApplyAlignResultToUi();
        }

        /// <summary>取各候选移动距离中最小的正值；无候选时返回 int.MaxValue。</summary>
        private static int ResolveAlignMoveDistance(List<ScanBoardRegionInfo> selected, List<ScanBoardRegionInfo> others, CabinetAlignEdge edge)
        {
            // Starts at the "no candidate" value; each source can only lower it.
            int best = int.MaxValue;
            PreferSmallerPositive(ref best, FindNearestSnapGap(selected, others, edge));
            PreferSmallerPositive(ref best, FindEnvelopeSnapGap(selected, others, edge));
            // The vertical-neighbour side candidate is used only for horizontal moves. Example:
            // candidates 30, 0 and 12 give 12, because 0 is ignored.
            if (edge == CabinetAlignEdge.Left || edge == CabinetAlignEdge.Right)
                PreferSmallerPositive(ref best, FindVerticalNeighborSideAlignMove(selected, others, edge));
            return best;
        }

        private static void PreferSmallerPositive(ref int best, int candidate)
        {
            // Zero and negative candidates are ignored, so a source that finds nothing cannot
            // block or reverse the move.
            if (candidate > 0 && candidate < best)
                best = candidate;
        }
    }
}
