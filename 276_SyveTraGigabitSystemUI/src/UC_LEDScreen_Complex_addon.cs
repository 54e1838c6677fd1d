/*
 * Builds the redesigned editing layout at runtime and manages how cabinets are split across DVI
 * inputs. BuildLeftPanel and EnsureMainPane each create a hosting user control, copy its child
 * controls into this class's fields, and then wire events. BuildCenterToolbarAndTopology lays out
 * the toolbar and moves the existing topology canvas into the centre panel.
 * InitializeRedesignMainLayout expects both panes to exist already and places them in a two-column
 * shell. The DVI part applies only to 1600-family cards in a mixed DVI mode: it normalizes each
 * cabinet's DVIIndex, derives per-DVI offsets from cabinet positions, and shifts cabinets when
 * offsets are edited, reading cabinets from _dgvSource.List or else tempList.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Nova.Control;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.GigabitSystem.UI.Properties;

    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        #region 私有静态工厂（生成常用控件）

        /// <summary>
        /// Minimum and Maximum are assigned before Value in initializer order, so value must
        /// already lie within [min, max]; otherwise the NumericUpDown Value setter throws.
        /// </summary>
        private static NumericUpDown NewNud(decimal value, decimal min, decimal max, Point loc, Size size)
        {
            return new NumericUpDown
            {
                Minimum = min,
                Maximum = max,
                Value   = value,
                Location= loc,
                Size    = size,
            };
        }

        /// <summary>
        /// Pins the button to exactly size by giving it equal MinimumSize and MaximumSize with
        /// AutoSize off. Text that is too long is then cut with an ellipsis instead of growing the
        /// button.
        /// </summary>
        private static CrystalButton NewCrystal(string text, Point loc, Size size)
        {
            return new CrystalButton
            {
                Text        = text,
                Location    = loc,
                Size        = size,
                MinimumSize = size,
                MaximumSize = size,
                AutoSize    = false,
                AutoEllipsis= true,
                Font        = new Font("宋体", 9F, FontStyle.Regular),
                BackColor   = Color.DodgerBlue,
                BottonActivatedColor = Color.LimeGreen,
                ButtonClickColor     = Color.Green,
                ButtonCornorRadius   = 3,
                Transparency         = 50,
                UseVisualStyleBackColor = false,
            };
        }

        /// <summary>
        /// Clamps instead of throwing; for example, with a range of 1–64, a value of 100 is stored
        /// as 64. A null control is ignored.
        /// </summary>
        private static void SetNud(NumericUpDown nud, decimal value)
        {
            if (nud == null) return;
            if (value < nud.Minimum) value = nud.Minimum;
            if (value > nud.Maximum) value = nud.Maximum;
            nud.Value = value;
        }

        /// <summary>
        /// Values below 1 clear the selection. A value is matched by its string form, and a value
        /// not yet listed is appended first. For example, 7 against items "1".."4" adds "7" and
        /// selects index 4. Items stored as non-strings never match and get a string duplicate.
        /// </summary>
        private static void SelectComboValue(ComboBox cmb, int value)
        {
            if (cmb == null) return;
            if (value < 1) { cmb.SelectedIndex = -1; return; }
            string s = value.ToString();
            int idx = cmb.Items.IndexOf(s);
            if (idx < 0) { cmb.Items.Add(s); idx = cmb.Items.IndexOf(s); }
            if (idx >= 0) cmb.SelectedIndex = idx;
        }

        #endregion 私有静态工厂

        /// <summary>
        /// Focuses the canvas only when it can take focus; an exception from Focus is logged rather
        /// than propagated to the caller.
        /// </summary>
        private void FocusTopologyAfterCabinetSync()
        {
            if (dragRectangleGridLayout_Screen == null || !dragRectangleGridLayout_Screen.CanFocus)
                return;
            try { dragRectangleGridLayout_Screen.Focus(); }
            catch (Exception ex) { SystemLogCtrl.Error("UC_LEDScreen_Complex >> FocusTopologyAfterCabinetSync >> " + ex.ToString()); }
        }

        /// <summary>把 Designer 批量栏字段指向实例 _ucLeftBatch。</summary>
        private void BuildLeftPanel()
        {
            // Runs once: a second call returns here, so controls are not recreated and handlers
            // are not attached twice.
            if (_ucLeftBatch != null) return;

            _ucLeftBatch = new UC_ComplexLeftBatch();
            _ucLeftBatch.Dock = DockStyle.Fill;
            _ucLeftBatch.Margin = new Padding(0);

            // Fields must be adopted first, because the wiring and button-building steps that
            // follow dereference these fields.
            AdoptLeftBatchControls(_ucLeftBatch);
            WireLeftBatchStaticEvents();
            BuildDviButtons();
            BuildWirePatternButtons();
            RelayoutLeftLowerGroups();
        }

        /// <summary>将左栏字段绑定到批量栏承载控件。</summary>
        private void AdoptLeftBatchControls(UC_ComplexLeftBatch uc)
        {
            // _panelLeft is the whole batch control, not one of its children, so panelLeft_Resize
            // fires whenever the batch control itself is resized.
            _panelLeft = uc;
            _gbScanSize = uc.gbScanSize;
            _lblCols = uc.lblCols;
            _nudCols = uc.nudCols;
            _lblRows = uc.lblRows;
            _nudRows = uc.nudRows;
            _lblLeftW = uc.lblLeftW;
            _nudCabWidth = uc.nudCabWidth;
            _btnApplyWidth = uc.btnApplyWidth;
            _lblLeftH = uc.lblLeftH;
            _nudCabHeight = uc.nudCabHeight;
            _btnApplyHeight = uc.btnApplyHeight;
            _btnFullReset = uc.btnFullReset;
            _gbSender = uc.gbSender;
            _panelSenderScroll = uc.panelSenderScroll;
            _panelSenderContainer = uc.panelSenderContainer;
            _gbDvi = uc.gbDvi;
            _panelDviContainer = uc.panelDviContainer;
            _gbPort = uc.gbPort;
            _panelPortScroll = uc.panelPortScroll;
            _panelPortContainer = uc.panelPortContainer;
            _gbWire = uc.gbWire;
        }

        /// <summary>Resize、无效值提交、应用按钮。</summary>
        private void WireLeftBatchStaticEvents()
        {
            // These subscriptions use +=, so repeated calls would attach duplicates; the guard in
            // BuildLeftPanel keeps this to a single call.
            _panelLeft.Resize += panelLeft_Resize;

            _nudCols.Leave += nudColsRows_Leave;
            _nudRows.Leave += nudColsRows_Leave;
            _nudCols.KeyDown += nudColsRows_KeyDown;
            _nudRows.KeyDown += nudColsRows_KeyDown;
            _btnApplyWidth.Click += btnApplyWidth_Click;
            _btnApplyHeight.Click += btnApplyHeight_Click;
            _btnFullReset.Click += btnFullReset_Click;
        }

        /// <summary>确保主面板 UC 已挂载（顶栏、画布、信息卡）。</summary>
        private void EnsureMainPane()
        {
            // Same run-once guard as the left panel: the pane and its handlers are created only on
            // the first call.
            if (_ucMainPane != null) return;

            _ucMainPane = new UC_ComplexMainPane();
            _ucMainPane.Dock = DockStyle.Fill;
            _ucMainPane.Margin = new Padding(0);

            // Adoption precedes wiring because WireMainPaneStaticEvents lays out and reparents
            // controls through the adopted fields.
            AdoptMainPaneControls(_ucMainPane);
            WireMainPaneStaticEvents();
            BuildCenterToolbarAndTopology();
        }

        /// <summary>将主面板字段绑定到承载控件。</summary>
        private void AdoptMainPaneControls(UC_ComplexMainPane uc)
        {
            _panelCenter = uc.panelCenter;
            _panelToolbar = uc.panelToolbar;
            _panelTopologyHost = uc.panelTopologyHost;
            _panelRight = uc.panelRight;
            _panelRightContent = uc.panelRightContent;
            _groupBoxCabinetInfo = uc.groupBoxCabinetInfo;
            _lblCabSender = uc.lblCabSender;
            _cmbCabSender = uc.cmbCabSender;
            _lblCabPort = uc.lblCabPort;
            _cmbCabPort = uc.cmbCabPort;
            _lblCabConnect = uc.lblCabConnect;
            _nudCabConnect = uc.nudCabConnect;
            _lblCabX = uc.lblCabX;
            _nudCabX = uc.nudCabX;
            _lblCabY = uc.lblCabY;
            _nudCabY = uc.nudCabY;
            _lblCabW = uc.lblCabW;
            _nudCabW = uc.nudCabW;
            _lblCabH = uc.lblCabH;
            _nudCabH = uc.nudCabH;
            _btnCabApply = uc.btnCabApply;
            _groupBoxScreenInfo = uc.groupBoxScreenInfo;
            _gbScreenTopoSize = uc.gbScreenTopoSize;
            _lblScreenTopoW = uc.lblScreenTopoW;
            _lblScreenTopoFlag = uc.lblScreenTopoFlag;
            _lblScreenTopoH = uc.lblScreenTopoH;
            _panelHotkeysLink = uc.panelHotkeysLink;
            _linkHotkeysHelp = uc.linkHotkeysHelp;
            _mainLayout = uc.tableMain;
        }

        /// <summary>应用、信息卡布局、快捷键提示等非 Designer 事件。</summary>
        private void WireMainPaneStaticEvents()
        {
            _btnCabApply.Click += btnCabApply_Click;
            // Removing the handler before adding it leaves exactly one subscription, even if this
            // method runs more than once.
            _groupBoxCabinetInfo.SizeChanged -= GroupBoxCabinetInfo_SizeChanged;
            _groupBoxCabinetInfo.SizeChanged += GroupBoxCabinetInfo_SizeChanged;
            _groupBoxScreenInfo.SizeChanged -= GroupBoxScreenInfo_SizeChanged;
            _groupBoxScreenInfo.SizeChanged += GroupBoxScreenInfo_SizeChanged;
            // This lambda cannot be unsubscribed later, so it relies on EnsureMainPane calling
            // this method only once.
            _linkHotkeysHelp.LinkClicked += (a, b) => ShowHotkeysHelpDialog();

            // Host controls are reparented before the DVI link is added, because the link's
            // visibility refresh calls LayoutScreenInfoControls and must see the moved controls.
            LayoutCabinetInfoControls(true);
            ReparentScreenInfoHostControls();
            EnsureDviOffsetLinkInScreenInfo();
        }

        /// <summary>ComplexDviOffset 非物理控件，运行时创建并挂到 Screen 容器。</summary>
        private void EnsureDviOffsetLinkInScreenInfo()
        {
            if (_groupBoxScreenInfo == null) return;
            // The link is created only once; later calls just ensure its parent and refresh its
            // visibility.
            if (_linkDviOffset == null)
            {
                _linkDviOffset = new LinkLabel();
                _linkDviOffset.AutoSize = true;
                _linkDviOffset.Text = LangStr("Complex_DviOffset", "DVI坐标");
                _linkDviOffset.Name = "linkLabel_ComplexDVIOffset";
                _linkDviOffset.TabStop = false;
                _linkDviOffset.LinkClicked += linkLabel_ComplexDVIOffset_LinkClicked;
            }
            // Reparents only when needed, so repeated calls leave an already-placed link
            // untouched.
            if (_linkDviOffset.Parent != _groupBoxScreenInfo)
                _linkDviOffset.Parent = _groupBoxScreenInfo;
            // Brings the link to the front of the z-order so it stays above the reparented
            // siblings in the same group box.
            _linkDviOffset.BringToFront();
            RefreshComplexDviOffsetLinkVisibility();
        }

        #region 屏幕信息宿主控件

        /// <summary>把屏幕信息相关的宿主控件挪入 Screen 信息容器。</summary>
        private void ReparentScreenInfoHostControls()
        {
            // Each designer control is null-checked on its own; any that exist are moved into the
            // screen-info group box.
            if (linkLabel1 != null)
            {
                linkLabel1.Parent = _groupBoxScreenInfo;
                linkLabel1.Text = LangStr("Complex_ViewPortLoad", "查看网口带载");
                linkLabel1.AutoSize = false;
                linkLabel1.AutoEllipsis = true;
                linkLabel1.Visible = true;
            }
            if (chk_IsEnableSync != null)
            {
                chk_IsEnableSync.Parent = _groupBoxScreenInfo;
                chk_IsEnableSync.AutoSize = true;
                chk_IsEnableSync.Enabled = true;
            }
            if (lb_ScreenTotalSize != null)
            {
                lb_ScreenTotalSize.Parent = _groupBoxScreenInfo;
            }
            if (numberTextBox_TotalW != null)
            {
                numberTextBox_TotalW.Parent = _groupBoxScreenInfo;
                numberTextBox_TotalW.Size = new System.Drawing.Size(36, 20);
                // The total width and height boxes are editable only when the sync checkbox exists
                // and is checked.
                numberTextBox_TotalW.Enabled = chk_IsEnableSync != null && chk_IsEnableSync.Checked;
            }
            if (label_flag != null) label_flag.Parent = _groupBoxScreenInfo;
            if (numberTextBox_TotalH != null)
            {
                numberTextBox_TotalH.Parent = _groupBoxScreenInfo;
                numberTextBox_TotalH.Size = new System.Drawing.Size(36, 20);
                numberTextBox_TotalH.Enabled = chk_IsEnableSync != null && chk_IsEnableSync.Checked;
            }
        }

        #endregion

        #region 中央工具条 + 拓扑画布

        /// <summary>地基中央工具条按钮 + 复用既有 dragRectangleGridLayout_Screen 拓扑画布。</summary>
        private void BuildCenterToolbarAndTopology()
        {
            // The toolbar is built once; an existing zoom-in button means every control below
            // already exists.
            if (_btnZoomIn != null) return;

            _btnZoomIn = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarZoomIn), LangStr("Complex_ZoomIn", "放大"));
            _btnZoomOut = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarZoomOut), LangStr("Complex_ZoomOut", "缩小"));
            _btnHideLine = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarEye), LangStr("Complex_HideShowWire", "隐藏/显示走线"));
            _btnSnap = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarSnapOn), LangStr("Complex_SnapOnOff", "吸附开/关"));
            _btnUndo = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarUndo), LangStr("Complex_UndoTip", "撤销 Ctrl+Z"));
            _btnRedo = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarRedo), LangStr("Complex_RedoTip", "回退 Ctrl+Y"));
            _btnPanelToggle = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarRightPanel), LangStr("Complex_TogglePanel", "收起/展开信息面板"));
            _btnZoomReset = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarOneToOne), LangStr("Complex_ZoomReset", "复位 1:1"));
            _btnZoomFit = NewRefToolButton(ScaleToolbarIcon(Properties.Resources.ToolbarAdapt), LangStr("Complex_ZoomFit", "自适应（适合窗口）"));

            // Buttons are placed left to right from x = 6. Tracing the offsets gives: zoom-in 6,
            // zoom-out 34, ratio label 62 (46 wide, advance 48), fit 110, reset 140, first
            // separator 170, hide-wire 178, snap 208, second separator 238, undo 246, redo 274,
            // and panel toggle 304.
            const int g = 6;
            int x = g;
            _btnZoomIn.Location = new Point(x, 3); x += 28;
            _btnZoomOut.Location = new Point(x, 3); x += 28;
            _lblZoomRatio = new Label();
            _lblZoomRatio.AutoSize = false;
            _lblZoomRatio.Size = new Size(46, PopBtnHeight);
            _lblZoomRatio.TextAlign = ContentAlignment.MiddleLeft;
            _lblZoomRatio.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            _lblZoomRatio.Font = new System.Drawing.Font("宋体", 9F);
            _lblZoomRatio.Location = new Point(x, 3);
            // This is only a placeholder; UpdateZoomRatioLabel replaces it once all the controls
            // have been added.
            _lblZoomRatio.Text = "0.50x";
            _lblZoomRatio.BackColor = Color.Transparent;
            x += 48;
            _btnZoomFit.Location = new Point(x, 3); x += 30;
            _btnZoomReset.Location = new Point(x, 3); x += 30;
            System.Windows.Forms.Panel sep1 = NewLctToolbarSep();
            sep1.Location = new Point(x, 7);
            x += 8;
            _btnHideLine.Location = new Point(x, 3); x += 30;
            _btnSnap.Location = new Point(x, 3); x += 30;
            System.Windows.Forms.Panel sep2 = NewLctToolbarSep();
            sep2.Location = new Point(x, 7);
            x += 8;
            _btnUndo.Location = new Point(x, 3); x += 28;
            _btnRedo.Location = new Point(x, 3); x += 30;
            _btnPanelToggle.Location = new Point(x, 3);

            // Zoom in and out step by 5 units each way through AdjustZoom.
            _btnZoomIn.Click += (a, b) => AdjustZoom(+5);
            _btnZoomOut.Click += (a, b) => AdjustZoom(-5);
            _btnZoomFit.Click += (a, b) => FitTopologyToView();
            _btnHideLine.Click += (a, b) => { if (checkBox_NotShowLine != null) checkBox_NotShowLine.Checked = !checkBox_NotShowLine.Checked; };
            _btnSnap.Click += (a, b) => ToggleAdsorption();
            _btnUndo.Click += (a, b) => PerformUndo();
            _btnRedo.Click += (a, b) => PerformRedo();
            // Reset aims for a scrollbar value of 100, clamped to the bar's range; with a Maximum
            // of 80, for example, the target becomes 80. Scroll is not raised when Value is set in
            // code, so hScrollBar1_Scroll is called by hand, and only when the value actually
            // changes.
            _btnZoomReset.Click += (a, b) =>
            {
                if (hScrollBar1 == null) return;
                int target = 100;
                if (target < hScrollBar1.Minimum) target = hScrollBar1.Minimum;
                if (target > hScrollBar1.Maximum) target = hScrollBar1.Maximum;
                if (hScrollBar1.Value != target)
                {
                    hScrollBar1.Value = target;
                    hScrollBar1_Scroll(null, null);
                }
                // The label and button states are refreshed even when the value was already at the
                // target.
                UpdateZoomRatioLabel();
                UpdateZoomButtonEnabled();
            };
            _btnPanelToggle.Click += (a, b) => SetRightPanelCollapsed(!_rightCollapsed);

            _panelToolbar.Controls.Add(_btnZoomIn);
            _panelToolbar.Controls.Add(_btnZoomOut);
            _panelToolbar.Controls.Add(_lblZoomRatio);
            _panelToolbar.Controls.Add(_btnZoomFit);
            _panelToolbar.Controls.Add(_btnZoomReset);
            _panelToolbar.Controls.Add(sep1);
            _panelToolbar.Controls.Add(_btnHideLine);
            _panelToolbar.Controls.Add(_btnSnap);
            _panelToolbar.Controls.Add(sep2);
            _panelToolbar.Controls.Add(_btnUndo);
            _panelToolbar.Controls.Add(_btnRedo);
            _panelToolbar.Controls.Add(_btnPanelToggle);
            // Visual states are synced only after every control is in the toolbar, so the snap,
            // hide-wire and zoom buttons start out matching the current settings.
            UpdateSnapButtonVisual();
            UpdateHideLineButtonVisual();
            UpdateZoomButtonEnabled();
            UpdateZoomRatioLabel();

            // The existing canvas is reused. Dock and Anchor are cleared so its bounds come only
            // from LayoutTopologyGridBounds, which runs on every resize of _panelCenter.
            dragRectangleGridLayout_Screen.IsShowRuler = true;
            dragRectangleGridLayout_Screen.Dock = DockStyle.None;
            dragRectangleGridLayout_Screen.Anchor = AnchorStyles.None;
            dragRectangleGridLayout_Screen.Margin = new Padding(0);
            // The former host panel is hidden, because the canvas is now added directly to
            // _panelCenter instead.
            if (_panelTopologyHost != null) _panelTopologyHost.Visible = false;

            _panelCenter.Controls.Add(dragRectangleGridLayout_Screen);
            _panelCenter.Resize += (a, b) => LayoutTopologyGridBounds();
        }

        #endregion

        #region 重绘主内容

        /// <summary>把左侧批量栏与主面板放入两列外壳表格。</summary>
        private void InitializeRedesignMainLayout()
        {
            // The shell gives the left batch column a fixed 200 px width, while the main pane
            // takes all remaining width in a single full-height row.
            TableLayoutPanel shell = new TableLayoutPanel();
            shell.Name = "table_ComplexShell";
            shell.Dock = DockStyle.Fill;
            shell.Margin = new Padding(0);
            shell.Padding = new Padding(0);
            shell.ColumnCount = 2;
            shell.RowCount = 1;
            shell.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            shell.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            shell.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            _ucLeftBatch.Dock = DockStyle.Fill;
            _ucMainPane.Dock = DockStyle.Fill;
            _ucLeftBatch.Margin = new Padding(0);
            _ucMainPane.Margin = new Padding(0);
            shell.Controls.Add(_ucLeftBatch, 0, 0);
            shell.Controls.Add(_ucMainPane, 1, 0);

            // The shell fills the scanner-setting group box, and a reference is kept in
            // _shellLayout.
            groupBox_scannerSettingCP.Controls.Add(shell);
            _shellLayout = shell;
        }

        #endregion

        #region DVI 优化：级联收集

        /// <summary>箱体是否未接线（发送卡、网口或连接序号任一为 0）。</summary>
        private static bool IsUnwiredCabinet(ScanBoardRegionInfo info)
        {
            // A null info counts as wired (returns false). For example, sender 1, port 2, connect
            // 0 counts as unwired.
            return info != null && (info.SenderIndex == 0 || info.PortIndex == 0 || info.ConnectIndex == 0);
        }

        /// <summary>是否 1600 系 DVI 卡。</summary>
        private static bool Is1600FamilyDviCard(NSCardType hwType)
        {
            // Exactly these six hardware types count as the 1600 family.
            return hwType == NSCardType.HW_Is485P_V35_2400
                || hwType == NSCardType.HW_Is485P_V35_2481
                || hwType == NSCardType.HW_Is485P_V42_2400
                || hwType == NSCardType.HW_Is485P_V43_2400
                || hwType == NSCardType.HW_Is485P_V45_2400
                || hwType == NSCardType.HW_Is485P_V45_2481;
        }

        /// <summary>当前发送卡的 DVI 选择模式；无发送卡属性时取默认模式。</summary>
        private DviSelectMode GetCurrentDviSelectMode()
        {
            // Prefers SenderProp and falls back to _senderProp; with neither present, the mode is
            // DVIOneWithNormal.
            SenderProperty sp = SenderProp ?? _senderProp;
            return sp != null ? sp.DviSelect : DviSelectMode.DVIOneWithNormal;
        }

        /// <summary>
        /// Offset mode is active only when both conditions hold: a 1600-family card and one of the
        /// two mixed DVI modes. Every DVI-offset routine below returns early or hides its link
        /// otherwise.
        /// </summary>
        private bool IsComplexDviOffsetModeActive()
        {
            DviSelectMode mode = GetCurrentDviSelectMode();
            return Is1600FamilyDviCard(_hwDeviceType)
                && (mode == DviSelectMode.DVIOneWithNormal || mode == DviSelectMode.DVITwoWithNormal);
        }

        /// <summary>绑定 DataGridView 后 DVIIndex 可能为限制溢出值；混合模式只允许 1～4。</summary>
        private void NormalizeComplexDviIndexOnCabinets(IList source, bool fillInvalidWhenMissing)
        {
            // Leaves the list untouched unless offset mode is active.
            if (source == null || !IsComplexDviOffsetModeActive()) return;
            bool twoDviMode = GetCurrentDviSelectMode() == DviSelectMode.DVITwoWithNormal;
            for (int i = 0; i < source.Count; i++)
            {
                ScanBoardRegionInfo info = source[i] as ScanBoardRegionInfo;
                if (info == null) continue;
                // Unwired cabinets keep whatever DVIIndex they have.
                if (info.SenderIndex == 0 || info.PortIndex == 0 || info.ConnectIndex == 0) continue;

                // Indexes 1–4 are kept, except that two-DVI mode maps 3 or 4 back to 1. For
                // example, 4 becomes 1 in two-DVI mode but stays 4 in one-DVI mode. Values outside
                // 1–4, such as 0 or 7, become 1 only when fillInvalidWhenMissing is true.
                if (info.DVIIndex >= 1 && info.DVIIndex <= 4)
                {
                    if (twoDviMode && info.DVIIndex >= 3)
                        info.DVIIndex = 1;
                    continue;
                }
                if (fillInvalidWhenMissing)
                    info.DVIIndex = 1;
            }
        }

        /// <summary>
        /// The single-argument form always fills invalid indexes with 1.
        /// </summary>
        private void NormalizeComplexDviIndexOnCabinets(IList source)
        {
            NormalizeComplexDviIndexOnCabinets(source, true);
        }

        /// <summary>
        /// Counts wired cabinets and how many of them have a DVIIndex of 1–4, then logs both counts
        /// under the tag. It also warns when there are wired cabinets but none of them has a valid
        /// index. Here 3 and 4 count as valid whatever the mode.
        /// </summary>
        private void LogComplexDviIndexStats(IList source, string tag)
        {
            if (source == null || !IsComplexDviOffsetModeActive()) return;
            int wired = 0;
            int validDvi = 0;
            for (int i = 0; i < source.Count; i++)
            {
                ScanBoardRegionInfo info = source[i] as ScanBoardRegionInfo;
                if (info == null) continue;
                if (info.SenderIndex == 0 || info.PortIndex == 0 || info.ConnectIndex == 0) continue;
                wired++;
                if (info.DVIIndex >= 1 && info.DVIIndex <= 4)
                    validDvi++;
            }
            SystemLogCtrl.Info(string.Format("ComplexDvi {0}: wired={1}, validDvi={2}", tag, wired, validDvi));
            if (wired > 0 && validDvi == 0)
                SystemLogCtrl.Warn(string.Format("ComplexDvi {0}: all wired cabinets missing DVIIndex(1-4); softspace roundtrip likely failed", tag));
        }

        /// <summary>
        /// Guarantees keys 1–4 in the offset dictionary, adding missing keys as (0,0) and leaving
        /// existing entries unchanged.
        /// </summary>
        private void EnsureComplexDviOffsetDict()
        {
            if (_ledDisplayInfo == null) return;
            if (_ledDisplayInfo.DVIOffest == null)
                _ledDisplayInfo.DVIOffest = new Dictionary<int, Point>();
            for (int k = 1; k <= 4; k++)
            {
                if (!_ledDisplayInfo.DVIOffest.ContainsKey(k))
                    _ledDisplayInfo.DVIOffest[k] = new Point(0, 0);
            }
        }

        /// <summary>软复位后 DVIOffest 常为 0；按各 DVI 箱体 X/Y 最小值重算偏移（无箱体者保持原值）。</summary>
        private void RecalcDviOffsetFromTopologySilent()
        {
            if (!IsComplexDviOffsetModeActive() || _ledDisplayInfo == null) return;
            EnsureComplexDviOffsetDict();

            // Two-DVI mode considers only DVI 1 and 2. The arrays have five slots so they can be
            // indexed directly by DVI number, leaving slot 0 unused.
            int maxKey = GetCurrentDviSelectMode() == DviSelectMode.DVITwoWithNormal ? 2 : 4;
            bool[] hasCab = new bool[5];
            int[] minX = new int[5];
            int[] minY = new int[5];
            for (int i = 1; i <= 4; i++)
            {
                // int.MaxValue is a sentinel, so the first cabinet of each DVI always sets the
                // minimum.
                minX[i] = int.MaxValue;
                minY[i] = int.MaxValue;
            }

            // Cabinets come from the bound grid source when present, otherwise from tempList; with
            // neither, offsets are left as they were.
            IList source = (_dgvSource != null) ? _dgvSource.List : null;
            if (source == null && tempList != null) source = tempList;
            if (source == null) return;

            for (int i = 0; i < source.Count; i++)
            {
                ScanBoardRegionInfo info = source[i] as ScanBoardRegionInfo;
                if (info == null) continue;
                int dv = info.DVIIndex;
                // Only DVIIndex is checked here, not wiring, and indexes above maxKey are ignored.
                if (dv < 1 || dv > maxKey) continue;
                hasCab[dv] = true;
                if (info.X < minX[dv]) minX[dv] = info.X;
                if (info.Y < minY[dv]) minY[dv] = info.Y;
            }

            // Each DVI's offset becomes the minimum X and minimum Y of its cabinets. For example,
            // DVI 1 cabinets at (128,64) and (256,0) give an offset of (128,0). A DVI with no
            // cabinets keeps its previous offset.
            for (int dviKey = 1; dviKey <= maxKey; dviKey++)
            {
                if (!hasCab[dviKey]) continue;
                _ledDisplayInfo.DVIOffest[dviKey] = new Point(minX[dviKey], minY[dviKey]);
            }
        }

        /// <summary>将指定 DVI 的箱体批量平移 (dx,dy)，坐标限制在 0～65535。</summary>
        private void ShiftCabinetsOfDvi(int dviIndex, int dx, int dy)
        {
            // A zero shift does nothing at all, not even a redraw.
            if (dx == 0 && dy == 0) return;
            IList source = (_dgvSource != null) ? _dgvSource.List : null;
            if (source == null && tempList != null) source = tempList;
            if (source == null) return;

            for (int i = 0; i < source.Count; i++)
            {
                ScanBoardRegionInfo info = source[i] as ScanBoardRegionInfo;
                if (info == null) continue;
                if (info.DVIIndex != dviIndex) continue;
                // Coordinates are clamped to the ushort range before being stored. For example, X
                // 10 with dx −30 becomes 0, and X 65500 with dx +100 becomes 65535.
                int nx = info.X + dx;
                int ny = info.Y + dy;
                if (nx < 0) nx = 0;
                if (ny < 0) ny = 0;
                if (nx > 65535) nx = 65535;
                if (ny > 65535) ny = 65535;
                info.X = (ushort)nx;
                info.Y = (ushort)ny;
                // Each moved cabinet updates its grid row, while the canvas is redrawn only once
                // after the loop.
                UpdateGridFromInfo(info, false);
            }
            if (dragRectangleGridLayout_Screen != null)
                dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        #endregion

        /// <summary>双 DVI 策略：DVI 选中超过 2 时复位为 1；清除箱体内 DVIIndex=3、4，保留 1/2。</summary>
        private void EnforceDualDviCabinetPolicy(bool refreshNames)
        {
            // Brings the DVI selection back into the two-DVI range and re-highlights the DVI
            // buttons so they match.
            if (_selectedDviUi > 2)
            {
                _selectedDviUi = 1;
                HighlightPopButtons(_panelDviContainer, _selectedDviUi);
            }
            IList enforceSrc = (_dgvSource != null) ? _dgvSource.List : null;
            if (enforceSrc == null && tempList != null) enforceSrc = tempList;
            if (enforceSrc == null) return;
            bool changed = false;
            for (int i = 0; i < enforceSrc.Count; i++)
            {
                ScanBoardRegionInfo info = enforceSrc[i] as ScanBoardRegionInfo;
                // Cabinets on DVI 3 or 4 are set to 0, not remapped to 1 as in
                // NormalizeComplexDviIndexOnCabinets.
                if (info == null || info.DVIIndex < 3 || info.DVIIndex > 4) continue;
                info.DVIIndex = 0;
                changed = true;
            }
            // Display names are rebuilt only if a cabinet actually changed and the caller asked
            // for it.
            if (changed && refreshNames) RefreshAllCabinetDisplayNames();
        }

        /// <summary>DVI 偏移入口仅在 1600 系卡且处于混合 DVI 模式时可见；DVI 切换后须刷新。</summary>
        internal void RefreshComplexDviOffsetLinkVisibility()
        {
            // Visible and Enabled follow the same condition, and the screen-info group is laid out
            // again because showing or hiding the link changes its contents.
            if (_linkDviOffset == null) return;
            bool on = IsComplexDviOffsetModeActive();
            _linkDviOffset.Visible = on;
            _linkDviOffset.Enabled = on;
            if (_groupBoxScreenInfo != null) LayoutScreenInfoControls();
        }

        /// <summary>DVI 偏移提交：按新旧偏移差值平移对应 DVI 的箱体。</summary>
        private void linkLabel_ComplexDVIOffset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Offsets are first recomputed from current cabinet positions, so the dialog opens
            // with the real minimum X/Y of each DVI.
            if (_ledDisplayInfo == null) return;
            EnsureComplexDviOffsetDict();
            RecalcDviOffsetFromTopologySilent();
            DviSelectMode dviMode = GetCurrentDviSelectMode();

            // The dialog is given the live dictionary, so this copy keeps the values from before
            // the dialog, whatever the dialog does with the live one. Shift deltas are measured
            // against this copy.
            Dictionary<int, Point> restoreSelection = new Dictionary<int, Point>(_ledDisplayInfo.DVIOffest);

            using (Frm_DVIOffset frm = new Frm_DVIOffset(
                _ledDisplayInfo.DVIOffest, dviMode, _hwDeviceType, IsPingBossReloadShow))
            {
                frm.ShowDialog(this.ParentForm);
                if (frm.DialogResult != DialogResult.OK) return;
                Dictionary<int, Point> updateDic = frm.GetDviOffset();
                if (updateDic == null) return;

                bool shouldShift = false;
                // One undo snapshot is pushed per confirmed edit, before anything changes, even if
                // no offset actually differs.
                PushUndoSnapshot();
                foreach (KeyValuePair<int, Point> kv in updateDic)
                {
                    Point oldP;
                    // A key missing from the copy is treated as an old offset of (0,0). For
                    // example, old (100,0) and new (150,20) shift that DVI's cabinets by dx 50, dy
                    // 20.
                    if (!restoreSelection.TryGetValue(kv.Key, out oldP)) oldP = new Point(0, 0);
                    int dx = kv.Value.X - oldP.X;
                    int dy = kv.Value.Y - oldP.Y;

                    // The new offset is stored for every returned key, even when its delta is
                    // zero.
                    _ledDisplayInfo.DVIOffest[kv.Key] = new Point(kv.Value.X, kv.Value.Y);

                    if (dx != 0 || dy != 0)
                    {
                        ShiftCabinetsOfDvi(kv.Key, dx, dy);
                        shouldShift = true;
                    }
                }

                if (shouldShift)
                {
                    // ResetBindings(false) refreshes the grid's displayed values without rereading
                    // its column metadata. The names and the cabinet panel are then resynced to
                    // the shifted positions.
                    if (_dgvSource != null)
                        _dgvSource.ResetBindings(false);
                    RefreshAllCabinetDisplayNames();
                    SyncCabinetPanelFromSelection();
                }
            }
        }

    }
}
