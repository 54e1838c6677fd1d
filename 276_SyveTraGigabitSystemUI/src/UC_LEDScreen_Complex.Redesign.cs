/*
 * Implements the screen-type hand-off and connect-index queries for the complex LED screen editor,
 * and rebuilds the editor's original layout into a toolbar, a topology canvas and side panels.
 * ApplyComplexScreenRedesign does the rebuild once, guarded by _redesignApplied, and then
 * registers the VisibleChanged and SizeChanged handlers that re-apply visibility, chrome, rulers
 * and focus. ApplyComplexUiLanguage fills captions, tooltips and menu texts from _hsLangTable,
 * then calls LayoutScreenInfoControls and ApplyTopologyUiFont, so text changes and layout stay in
 * step. The shared state is _redesignApplied, the cached bold font _topologyBoldFont and the
 * re-entrancy flag _layoutingScreenInfo.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        #region I_UC_LEDScreen
        /// <summary>
        /// Carries cabinet regions from the previously shown screen type into this complex screen,
        /// but only while this screen has no content. It then tells an enclosing
        /// UC_LEDScreen_Multiply, if one exists, whether the radio button for the new type is
        /// checked.
        /// </summary>
        public void PreShowSelectDisplay(LEDDisplyType ledDisplayTypeLast,LEDDisplyType ledDisplayTypeNow)
        {
            if (this != null && !IsHasContent)
            {
                // Filled only when the previous type is StandardType, after that editor has pushed
                // its pending edits into its LED info.
                ILEDDisplayInfo lastScreenInfo = null;
                if (ledDisplayTypeLast == LEDDisplyType.StandardType)
                {//当上个界面屏幕信息为简单箱，且为退出修改模式时。可进行
                    (this.Parent.Parent as UC_LEDScreen).UcLedScreenDic.Value[ledDisplayTypeLast].UpdateValueToLedInfo();
                    lastScreenInfo = (this.Parent.Parent as UC_LEDScreen).UcLedScreenDic.Value[ledDisplayTypeLast].LEDDisplayInf;
                }

                // When the previous screen was CommonIrregularType, no regions are carried over
                // and the current display info is left as it is.
                if (ledDisplayTypeLast != LEDDisplyType.CommonIrregularType)
                {
                    // This new info object collects the carried regions. It replaces LEDDisplayInf
                    // even when the previous type matched neither branch, in which case the list
                    // is empty.
                    ComplexLEDDisplayInfo preScreenInfo = new ComplexLEDDisplayInfo();
                    if (ledDisplayTypeLast == LEDDisplyType.StandardType)
                    {
                        // Takes every scanner region the standard editor reports, keyed by string,
                        // and adds a clone of each one to the new list.
                        foreach (KeyValuePair<string,ScanBoardRegionInfo> kv in ((this.Parent.Parent as UC_LEDScreen).UcLedScreenDic.Value[ledDisplayTypeLast] as UC_LEDScreen_Standard).FindAllScanerInfoList())
                        {
                            // Regions whose SenderIndex is 255 are left out, both here and in the
                            // complex branch below.
                            if (kv.Value.SenderIndex == 255)
                            {
                                continue;
                            }
                            preScreenInfo.ScanBoardRegionInfoList.Add(kv.Value.Clone() as ScanBoardRegionInfo);
                        }
                    }
                    else if (ledDisplayTypeLast == LEDDisplyType.ComplexType)
                    {
                        for (int i = 0; i < lastScreenInfo.ScannerCount; i++)
                        {
                            if (lastScreenInfo[i].SenderIndex == 255)
                            {
                                continue;
                            }

                            // 如果为异形屏的信息，大于0.0106版本是从0开始，异形屏在这里加1
                            ScanBoardRegionInfo tempSanBoard = lastScreenInfo[i].Clone() as ScanBoardRegionInfo;
                            // Each copied region is moved up by one on all three indices. For
                            // example, a region at sender 0, port 0, connect 2 becomes 1, 1, 3 in
                            // the list built here.
                            tempSanBoard.SenderIndex += 1;
                            tempSanBoard.PortIndex += 1;
                            tempSanBoard.ConnectIndex += 1;
                            preScreenInfo.ScanBoardRegionInfoList.Add(tempSanBoard);
                        }

                        LEDDisplayInf = preScreenInfo;
                    }

                    // isFormLoad is cleared before LEDDisplayInf is assigned, so the assignment
                    // runs with the form no longer marked as loading.
                    isFormLoad = false;
                    LEDDisplayInf = preScreenInfo;
                }
            }

            // Walks five parents up with null-conditional access, so a missing ancestor gives null
            // and the notification is skipped.
            UC_LEDScreen_Multiply ucMul = this.Parent?.Parent?.Parent?.Parent?.Parent as UC_LEDScreen_Multiply;
            if (ucMul != null)
            {
                // Parent.Parent is cast to UC_LEDScreen to look up the radio button of the newly
                // selected type, and its Checked state is forwarded as the "last setting" enabled
                // value.
                ucMul.SetLastSettingEnabledValue((this.Parent.Parent as UC_LEDScreen).RadioButtonDic.Value[ledDisplayTypeNow].Checked);
            }
        }
        /// <summary>
        /// 获取VCOM所属的最大连接顺序
        /// </summary>
        public void GetMaxAndMinConnectIndexInCurrentScreen(out Dictionary<string, int> maxConnectIndexList,
            out Dictionary<string, int> minConnectIndexList)
        {
            // Both dictionaries are created before any early return, so callers always receive
            // non-null, possibly empty, maps.
            maxConnectIndexList = new Dictionary<string, int>();
            minConnectIndexList = new Dictionary<string, int>();

            if (_dgvSource == null)
            {
                return;
            }

            for (int i = 0; i < _dgvSource.Count; i++)
            {
                // Rows of the grid source that are not ScanBoardRegionInfo are ignored.
                if (!(_dgvSource[i] is ScanBoardRegionInfo config))
                {
                    continue;
                }

                // A region with any index at zero has no complete sender, port or connect
                // assignment and takes no part in the ranges.
                if (config.SenderIndex == 0 ||
                    config.PortIndex == 0 ||
                    config.ConnectIndex == 0)
                {
                    continue;
                }

                if (config.SenderIndex != 0xff)
                {
                    // Regions are grouped per sender and port. For example, regions at sender 1,
                    // port 2 with connect indices 3, 5 and 1 share the key "1-2" and give max 5
                    // and min 1.
                    string key = config.SenderIndex + "-" + config.PortIndex;

                    #region MyRegion
                    // The first region seen for a key sets its initial value, and later regions
                    // only raise the maximum or lower the minimum.
                    if (!maxConnectIndexList.ContainsKey(key))
                    {
                        maxConnectIndexList.Add(key, config.ConnectIndex);
                    }

                    else if (config.ConnectIndex > maxConnectIndexList[key])
                    {
                        maxConnectIndexList[key] = config.ConnectIndex;
                    }
                    #endregion

                    if (!minConnectIndexList.ContainsKey(key))
                    {
                        minConnectIndexList.Add(key, config.ConnectIndex);
                    }
                    else if (config.ConnectIndex < minConnectIndexList[key])
                    {
                        minConnectIndexList[key] = config.ConnectIndex;
                    }
                }
            }
        }

        public void SetStartConnectIndexInCurrentScreen(Dictionary<string, int> maxConnectIndex, Dictionary<string, int> minConnectIndexInfo)
        {
            // Stores the maximum map, or an empty map if null is passed, so later lookups need no
            // null check. The minimum map is not stored.
            _maxConnectIndex = maxConnectIndex != null ? maxConnectIndex : new Dictionary<string, int>();
        }

        public bool IsHaveDefineScannerRegion()
        {
            return false;
        }

        public bool CorrectLEDScreenDefineScannerRegionInfo()
        {
            return false;
        }
        #endregion
        
        #region 复杂屏配置设备加载

        /// <summary>
        /// 加载设备
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Pushes the current editor values into _ledDisplayInfo first, so the load dialog sees
            // the latest layout rather than the last saved one.
            UpdateValueToLedInfo();

            LEDLoadInfo info = new LEDLoadInfo();
            info.lEDDisplay = _ledDisplayInfo;
            info.Server = ServerPro;
            info.ComPort = CommPort;
            info.SupportHDR10ScanGamma = SupportHDR10ScanGamma;
            info.SupportScanHDR10BitGamma = SupportScanHDR10BitGamma;
            // Opens the per-port load dialog modally. The using block disposes the form once
            // ShowDialog returns.
            using (MaxLoadOfPort.LoadOfPort lp = new MaxLoadOfPort.LoadOfPort(Form_LEDScreenConfig.LanguageFileName, info, SenderProp, this.SenderSerdesPortInfoDic))
            {
                // Demo mode is on only when Global.ImagequityIsDemo is exactly the string "Demo".
                lp.IsDemoMode = (Global.ImagequityIsDemo == "Demo" ?true:false);
                lp.StartPosition = FormStartPosition.CenterParent;
                lp.ShowDialog();
            }//using

        }
        #endregion
        #region 快捷配置布局（与 Standard 界面同款）

        /// <summary>
        /// Clears the caption, padding and margin of the outer scanner group box, so the rebuilt
        /// panels fill it edge to edge. Does nothing if that group box is null.
        /// </summary>
        private void ApplyOuterScannerGroupChrome()
        {
            if (groupBox_scannerSettingCP == null)
            {
                return;
            }
            groupBox_scannerSettingCP.Text = string.Empty;
            groupBox_scannerSettingCP.Padding = new Padding(0);
            groupBox_scannerSettingCP.Margin = new Padding(0);
        }

        private void UC_LEDScreen_Complex_VisibleChanged(object sender, EventArgs e)
        {
            // Returns unless the control has just become visible and the redesign has already been
            // built, so hiding the control, or any call before the rebuild, changes nothing.
            if (!Visible || !_redesignApplied)
            {
                return;
            }
            RefreshComplexDviPanelVisibility();
            ApplyOuterScannerGroupChrome();
            UpdateSyncControlsVisibility();
            // BeginInvoke needs a window handle. With a handle, focusing is queued until the
            // current visibility change has been processed; without one, it runs at once.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(FocusTopologyAfterCabinetSync));
            }
            else
            {
                FocusTopologyAfterCabinetSync();
            }
        }

        /// <summary>快捷配置界面文案（key 与 Shifting.ini TempString 一致）。</summary>
        private string LangStr(string key, string fallback)
        {
            // Looks the key up in _hsLangTable and returns the given Chinese fallback text when
            // the key cannot be resolved.
            return CustomTransform.GetLanguageStringDefault(key, _hsLangTable, fallback);
        }

        /// <summary>按当前加载的语言字典重新刷新本 UC 内所有可见文案。</summary>
        private void ApplyComplexUiLanguage()
        {
            // The controls below exist only after the redesign, so nothing is done before it. Each
            // control is also null-checked on its own.
            if (!_redesignApplied)
            {
                return;
            }
            if (_gbScanSize != null)
            {
                _gbScanSize.Text = LangStr("Complex_ScanSetting", "接收卡设置");
            }
            if (_lblCols != null)
            {
                _lblCols.Text = LangStr("Complex_Col", "列");
            }
            if (_lblRows != null)
            {
                _lblRows.Text = LangStr("Complex_Row", "行");
            }
            if (_lblLeftW != null)
            {
                _lblLeftW.Text = LangStr("Width", "宽度");
            }
            if (_lblLeftH != null)
            {
                _lblLeftH.Text = LangStr("Height", "高度");
            }
            if (_btnApplyWidth != null)
            {
                _btnApplyWidth.Text = LangStr("Complex_Apply", "应用");
            }
            if (_btnApplyHeight != null)
            {
                _btnApplyHeight.Text = LangStr("Complex_Apply", "应用");
            }
            if (_btnFullReset != null)
            {
                _btnFullReset.Text = LangStr("Complex_FullReset", "全部重置");
            }
            if (_gbSender != null)
            {
                _gbSender.Text = LangStr("Complex_SenderNo", "发送卡序号");
            }
            if (_gbDvi != null)
            {
                _gbDvi.Text = LangStr("Complex_DviIndex", "DVI序号");
            }
            if (_gbPort != null)
            {
                _gbPort.Text = LangStr("Complex_PortNo", "输出口序号");
            }
            if (_gbWire != null)
            {
                _gbWire.Text = LangStr("Complex_QuickWire", "快捷走线");
            }
            if (_groupBoxCabinetInfo != null)
            {
                _groupBoxCabinetInfo.Text = LangStr("Complex_CabinetInfo", "箱体信息");
            }
            if (_lblCabSender != null)
            {
                _lblCabSender.Text = LangStr("SenderIndex", "发送卡");
            }
            if (_lblCabPort != null)
            {
                _lblCabPort.Text = LangStr("Complex_Port", "网口");
            }
            if (_lblCabConnect != null)
            {
                _lblCabConnect.Text = LangStr("ScannerIndex", "接收卡");
            }
            if (_lblCabX != null)
            {
                _lblCabX.Text = LangStr("StartX", "起始X");
            }
            if (_lblCabY != null)
            {
                _lblCabY.Text = LangStr("StartY", "起始Y");
            }
            if (_lblCabW != null)
            {
                _lblCabW.Text = LangStr("Width", "宽度");
            }
            if (_lblCabH != null)
            {
                _lblCabH.Text = LangStr("Height", "高度");
            }
            if (_btnCabApply != null)
            {
                _btnCabApply.Text = LangStr("Complex_Apply", "应用");
            }
            if (_groupBoxScreenInfo != null)
            {
                _groupBoxScreenInfo.Text = LangStr("Complex_ScreenInfo", "屏体信息");
            }
            if (_gbScreenTopoSize != null)
            {
                _gbScreenTopoSize.Text = LangStr("Complex_Size", "宽高");
            }
            if (linkLabel1 != null)
            {
                linkLabel1.Text = LangStr("Complex_ViewPortLoad", "查看网口带载");
            }
            if (_linkHotkeysHelp != null)
            {
                _linkHotkeysHelp.Text = LangStr("Complex_HotkeyHelp", "快捷键说明");
            }
            // Caption changes alter link text widths, so the screen-info block is laid out again
            // before the tooltips are set.
            LayoutScreenInfoControls();

            if (_btnZoomIn != null)
            {
                toolTip1.SetToolTip(_btnZoomIn, LangStr("Complex_ZoomIn", "放大"));
            }
            if (_btnZoomOut != null)
            {
                toolTip1.SetToolTip(_btnZoomOut, LangStr("Complex_ZoomOut", "缩小"));
            }
            if (_btnHideLine != null)
            {
                toolTip1.SetToolTip(_btnHideLine, LangStr("Complex_HideShowWire", "隐藏/显示走线"));
            }
            if (_btnSnap != null)
            {
                toolTip1.SetToolTip(_btnSnap, LangStr("Complex_SnapOnOff", "吸附开/关"));
            }
            if (_btnUndo != null)
            {
                toolTip1.SetToolTip(_btnUndo, LangStr("Complex_UndoTip", "撤销 Ctrl+Z"));
            }
            if (_btnRedo != null)
            {
                toolTip1.SetToolTip(_btnRedo, LangStr("Complex_RedoTip", "回退 Ctrl+Y"));
            }
            if (_btnPanelToggle != null)
            {
                toolTip1.SetToolTip(_btnPanelToggle, LangStr("Complex_TogglePanel", "收起/展开信息面板"));
            }
            if (_btnZoomReset != null)
            {
                toolTip1.SetToolTip(_btnZoomReset, LangStr("Complex_ZoomReset", "复位 1:1"));
            }
            if (_btnZoomFit != null)
            {
                toolTip1.SetToolTip(_btnZoomFit, LangStr("Complex_ZoomFit", "自适应（适合窗口）"));
            }

            if (_toolStripMenuItem_Clear != null)
            {
                _toolStripMenuItem_Clear.Text = LangStr("Complex_Clear", "清除走线");
            }
            if (_toolStripMenuItem_Copy != null)
            {
                _toolStripMenuItem_Copy.Text = LangStr("Complex_Copy", "复制");
            }
            if (_toolStripMenuItem_Paste != null)
            {
                _toolStripMenuItem_Paste.Text = LangStr("Complex_Paste", "粘贴");
            }
            if (_toolStripMenuItem_SendToBack != null)
            {
                _toolStripMenuItem_SendToBack.Text = LangStr("Complex_SendToBack", "置底");
            }
            if (_toolStripMenuItem_Align != null)
            {
                _toolStripMenuItem_Align.Text = LangStr("Complex_Align", "对齐");
            }
            if (_toolStripMenuItem_AlignTop != null)
            {
                _toolStripMenuItem_AlignTop.Text = LangStr("Complex_AlignTop", "上对齐");
            }
            if (_toolStripMenuItem_AlignBottom != null)
            {
                _toolStripMenuItem_AlignBottom.Text = LangStr("Complex_AlignBottom", "下对齐");
            }
            if (_toolStripMenuItem_AlignLeft != null)
            {
                _toolStripMenuItem_AlignLeft.Text = LangStr("Complex_AlignLeft", "左对齐");
            }
            if (_toolStripMenuItem_AlignRight != null)
            {
                _toolStripMenuItem_AlignRight.Text = LangStr("Complex_AlignRight", "右对齐");
            }
            if (_toolStripMenuItem_Organize != null)
            {
                _toolStripMenuItem_Organize.Text = LangStr("Complex_OrganizeCabinets", "箱体整理");
            }

            // The snap and hide-line button updates are wrapped separately, so a failure in one is
            // logged and does not stop the other or the font step.
            try
            {
                UpdateSnapButtonVisual();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("UC_LEDScreen_Complex >> ApplyComplexUiLanguage >> UpdateSnapButtonVisual >> " + ex);
            }

            try
            {
                UpdateHideLineButtonVisual();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("UC_LEDScreen_Complex >> ApplyComplexUiLanguage >> UpdateHideLineButtonVisual >> " + ex);
            }

            // Runs last, after all menu item texts are set, so the re-applied font covers the
            // final texts.
            ApplyTopologyUiFont();
        }

        /// <summary>
        /// 拓扑右键菜单（清除走线、复制等）由主窗体传入 LanguageNature，与新增箱体清单字体一致。
        /// <see cref="ApplyComplexUiLanguage"/> 会重新加载语言字典，新窗口会无字体继而沿用默认。
        /// </summary>
        private void ApplyTopologyUiFont()
        {
            // The font comes from the main configuration form first, then from this control's own
            // Font. If both are null, nothing is changed.
            Font baseFont = Form_LEDScreenConfig.CurrentFont;
            if (baseFont == null)
            {
                baseFont = this.Font;
            }
            if (baseFont == null)
            {
                return;
            }

            try
            {
                // All three grid styles must exist: the normal style uses the base font, while the
                // focus and selected styles share one bold variant of it.
                if (dragRectangleGridLayout_Screen != null &&
                    dragRectangleGridLayout_Screen.NormalStyle != null &&
                    dragRectangleGridLayout_Screen.FocusStyle != null &&
                    dragRectangleGridLayout_Screen.SelectedStyle != null)
                {
                    EnsureTopologyBoldFont(baseFont);
                    dragRectangleGridLayout_Screen.NormalStyle.GridFont = baseFont;
                    dragRectangleGridLayout_Screen.FocusStyle.GridFont = _topologyBoldFont;
                    dragRectangleGridLayout_Screen.SelectedStyle.GridFont = _topologyBoldFont;
                    // Forces a repaint, so the new grid fonts show without waiting for another
                    // invalidation.
                    dragRectangleGridLayout_Screen.InvallidateDraw();
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("UC_LEDScreen_Complex >> ApplyTopologyUiFont >> GridFont >> " + ex);
            }

            // The context-menu font is set in its own try block, so an error in the grid font step
            // does not keep the menu on its old font.
            try
            {
                ApplyContextMenuFont(baseFont);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("UC_LEDScreen_Complex >> ApplyTopologyUiFont >> ContextMenu >> " + ex);
            }
        }

        /// <summary>
        /// 为右键菜单树（含对齐子菜单）统一设字体，避免仅 DerivedMenu 再次赋默认字体/Font==Tahoma 时跳过。
        /// </summary>
        private void ApplyContextMenuFont(Font baseFont)
        {
            if (contextMenuStrip == null || baseFont == null)
            {
                return;
            }
            // Sets the strip font and then every item explicitly, so items that were given a font
            // earlier do not keep it.
            contextMenuStrip.Font = baseFont;
            ApplyToolStripItemsFont(contextMenuStrip.Items, baseFont);
        }

        /// <summary>
        /// Recursively sets the font on each item and each nested dropdown, such as the align
        /// submenu. Separators are skipped and null items are ignored.
        /// </summary>
        private static void ApplyToolStripItemsFont(ToolStripItemCollection items, Font baseFont)
        {
            if (items == null || baseFont == null)
            {
                return;
            }
            for (int i = 0; i < items.Count; i++)
            {
                ToolStripItem it = items[i];
                if (it == null || it is ToolStripSeparator)
                {
                    continue;
                }
                it.Font = baseFont;
                ToolStripMenuItem sub = it as ToolStripMenuItem;
                if (sub != null && sub.HasDropDownItems)
                {
                    ApplyToolStripItemsFont(sub.DropDownItems, baseFont);
                }
            }
        }

        /// <summary>Focus/Selected 与 Normal 同字族与字号，仅 <see cref="System.Drawing.FontStyle.Bold"/>。</summary>
        private void EnsureTopologyBoldFont(Font baseFont)
        {
            if (baseFont == null)
            {
                return;
            }
            // The cached bold font is reused when its size and family already match the base font,
            // so repeated language or visibility refreshes do not allocate a new Font each time.
            if (_topologyBoldFont != null &&
                _topologyBoldFont.Size == baseFont.Size &&
                object.Equals(_topologyBoldFont.FontFamily, baseFont.FontFamily) &&
                _topologyBoldFont.Style == FontStyle.Bold)
            {
                return;
            }
            // Font wraps a GDI+ resource, so the old cached font is disposed before it is
            // replaced. A failed dispose is only logged as a warning and the field is still
            // cleared.
            if (_topologyBoldFont != null)
            {
                try
                {
                    _topologyBoldFont.Dispose();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Warn("UC_LEDScreen_Complex >> EnsureTopologyBoldFont >> Dispose >> " + ex);
                }
                _topologyBoldFont = null;
            }
            _topologyBoldFont = new Font(baseFont.FontFamily, baseFont.Size, FontStyle.Bold);
        }

        private void ApplyComplexScreenRedesign()
        {
            // Runs at most once: _redesignApplied is set before any building, so a call made while
            // the panels are being built also returns here.
            if (_redesignApplied || groupBox_scannerSettingCP == null)
            {
                return;
            }

            _redesignApplied = true;

            // Layout is suspended on both the control and the group box while controls are
            // created, moved and removed, and resumed with a forced layout afterwards.
            SuspendLayout();
            groupBox_scannerSettingCP.SuspendLayout();

            if (checkBox_NotShowLine != null)
            {
                checkBox_NotShowLine.Visible = false;
            }

            if (groupBox_Zoom != null)
            {
                groupBox_Zoom.Visible = false;
            }

            // Anchor is cleared before Dock is set to Fill, so the group box takes the whole
            // client area and sits above its siblings.
            groupBox_scannerSettingCP.Anchor = AnchorStyles.None;
            groupBox_scannerSettingCP.Dock = DockStyle.Fill;
            groupBox_scannerSettingCP.BringToFront();

            BuildLeftPanel();
            BuildRightPanel();
            BuildCenterPanel();
            // The left, right and center panels are built, and the batch topology hooks attached,
            // before the old controls are removed.
            AttachLeftBatchTopologyHooks();

            // The existing children are copied into a list first, because removing controls while
            // enumerating the Controls collection would change it during the loop.
            List<System.Windows.Forms.Control> listOld = new List<System.Windows.Forms.Control>();
            foreach (System.Windows.Forms.Control c in groupBox_scannerSettingCP.Controls)
            {
                listOld.Add(c);
            }
            foreach (System.Windows.Forms.Control c in listOld)
            {
                c.Visible = false;
                groupBox_scannerSettingCP.Controls.Remove(c);
            }

            // The zoom group box and the hide-line checkbox are reattached to the user control
            // itself and kept hidden, instead of being left without a parent.
            if (groupBox_Zoom != null)
            {
                groupBox_Zoom.Parent = this;
                groupBox_Zoom.Visible = false;
            }
            if (checkBox_NotShowLine != null)
            {
                checkBox_NotShowLine.Parent = this;
                checkBox_NotShowLine.Visible = false;
            }

            ApplyOuterScannerGroupChrome();

            // 先按 Standard 执行：左 SplitContainer（上快捷配置、下新增箱体）+ 右 RightLayoutPanel（屏体信息）
            InitializeRedesignMainLayout();

            AttachTopologyContextMenu();
            ApplyTopologyUiFont();

            AttachGridDraggingLiveXy();
            RefreshSenderPortButtons();
            UpdateSyncControlsVisibility();
            FillCabinetCombos();
            SyncCabinetPanelFromSelection();
            LayoutScreenInfoControls();
            // Removing the handler before adding it keeps a single subscription, so one visibility
            // change triggers a single refresh.
            VisibleChanged -= UC_LEDScreen_Complex_VisibleChanged;
            VisibleChanged += UC_LEDScreen_Complex_VisibleChanged;
            RefreshAllCabinetDisplayNames();
            ClearTopologySelection(true);
            FocusTopologyAfterCabinetSync();

            if (checkBox_Distribute != null)
            {
                // Distribution changes rebuild the sender/port buttons and the cabinet combo
                // boxes, so both list only the choices for the current mode.
                checkBox_Distribute.CheckedChanged += delegate
                {
                    if (_redesignApplied)
                    {
                        RefreshSenderPortButtons();
                        FillCabinetCombos();
                    }
                };
            }

            groupBox_scannerSettingCP.ResumeLayout(true);
            ResumeLayout(true);

            // Zoom, grid bounds and rulers are set after ResumeLayout, when the center panel has
            // its final client size to measure.
            ApplyDefaultZoomHalf();
            LayoutTopologyGridBounds();
            EnsureTopologyRulerVisible();
            UpdateZoomRatioLabel();
            if (dragRectangleGridLayout_Screen != null)
            {
                // As with VisibleChanged, the handler is removed before it is added, so only one
                // subscription exists.
                dragRectangleGridLayout_Screen.SizeChanged -= DragGrid_SizeChanged_RestoreRuler;
                dragRectangleGridLayout_Screen.SizeChanged += DragGrid_SizeChanged_RestoreRuler;
            }

            // If regions were loaded before the rebuild, from either the grid source or tempList,
            // the layout number boxes are synced from the topology.
            if ((_dgvSource != null && _dgvSource.Count > 0) ||
                (tempList != null && tempList.Count > 0))
            {
                SyncLayoutNudFromTopologyAfterExternalLoad();
            }

            // Falls back to the main form's language table when none was set on this control, so
            // the first language pass has a table to read.
            if (_hsLangTable == null && Form_LEDScreenConfig.HsLangTable != null)
            {
                _hsLangTable = Form_LEDScreenConfig.HsLangTable;
            }
            ApplyComplexUiLanguage();
        }

        /// <summary>默认缩放设为一半（滚动条取 50，无滚动条时直接设拓扑比例 0.5）。</summary>
        private void ApplyDefaultZoomHalf()
        {
            if (hScrollBar1 != null)
            {
                // Aims for 50 on the zoom scrollbar, clamped into its range. For example, with
                // Minimum 60 the value becomes 60, and with Maximum 40 it becomes 40.
                int half = 50;
                if (half < hScrollBar1.Minimum)
                {
                    half = hScrollBar1.Minimum;
                }
                if (half > hScrollBar1.Maximum)
                {
                    half = hScrollBar1.Maximum;
                }
                hScrollBar1.Value = half;
                // Setting Value from code does not raise the Scroll event, so the handler is
                // called directly to apply the zoom to the grid.
                hScrollBar1_Scroll(null, null);
            }
            else if (dragRectangleGridLayout_Screen != null)
            {
                dragRectangleGridLayout_Screen.LengthForOnePixel = 0.5f;
            }
        }

        /// <summary>LayoutTopologyGridBounds 会按 L1 重设 rulerPadding，刚挂好的横纵轴易被冲掉。</summary>
        private void DragGrid_SizeChanged_RestoreRuler(object sender, EventArgs e)
        {
            // Restores the rulers after every grid resize, because bounds changes can reset the
            // ruler padding that was just set.
            EnsureTopologyRulerVisible();
        }

        /// <summary>画布区工具条 + 拓扑（Standard 拓扑带上留横纵轴 L）。</summary>
        private void LayoutTopologyGridBounds()
        {
            if (_panelCenter == null || dragRectangleGridLayout_Screen == null)
            {
                return;
            }
            // Uses the toolbar height only when the toolbar is visible, and 30 otherwise.
            int tbH = (_panelToolbar != null && _panelToolbar.Visible) ? _panelToolbar.Height : 0;
            if (tbH <= 0)
            {
                tbH = 30;
            }
            int w = _panelCenter.ClientSize.Width;
            // The toolbar is placed at y = -3 and the grid at tbH - 3, so the two overlap by 3
            // pixels. For example, with a client height of 400 and tbH 30, the grid starts at 27
            // and is 373 high, ending exactly at 400.
            int h = _panelCenter.ClientSize.Height - tbH + 3;
            // In a panel too small to use (under 10 pixels either way, e.g. while collapsed), the
            // current bounds are kept.
            if (w < 10 || h < 10)
            {
                return;
            }

            if (_panelToolbar != null)
            {
                // Docking is turned off so the explicit location and size take effect; the anchors
                // keep the stretching on later resizes.
                _panelToolbar.Dock = DockStyle.None;
                _panelToolbar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                _panelToolbar.Location = new Point(0, -3);
                _panelToolbar.Size = new Size(w, tbH);
                _panelToolbar.BringToFront();
            }

            dragRectangleGridLayout_Screen.Dock = DockStyle.None;
            dragRectangleGridLayout_Screen.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            dragRectangleGridLayout_Screen.Location = new Point(0, tbH - 3);
            dragRectangleGridLayout_Screen.Size = new Size(Math.Max(10, w), h);
            EnsureTopologyRulerVisible();
        }

        private void UpdateSyncControlsVisibility()
        {
            // Sync support depends only on the hardware device type.
            bool supportSync = CustomTransform.IsSupportSync(_hwDeviceType);

            if (_groupBoxScreenInfo != null)
            {
                // Moves the sync checkbox, the total-size label, the two total-size boxes and the
                // flag label into the screen-info group box when they sit elsewhere.
                if (chk_IsEnableSync != null && chk_IsEnableSync.Parent != _groupBoxScreenInfo)
                {
                    chk_IsEnableSync.Parent = _groupBoxScreenInfo;
                }

                if (lb_ScreenTotalSize != null && lb_ScreenTotalSize.Parent != _groupBoxScreenInfo)
                {
                    lb_ScreenTotalSize.Parent = _groupBoxScreenInfo;
                }
                if (numberTextBox_TotalW != null && numberTextBox_TotalW.Parent != _groupBoxScreenInfo)
                {
                    numberTextBox_TotalW.Parent = _groupBoxScreenInfo;
                }
                if (label_flag != null && label_flag.Parent != _groupBoxScreenInfo)
                {
                    label_flag.Parent = _groupBoxScreenInfo;
                }

                if (numberTextBox_TotalH != null && numberTextBox_TotalH.Parent != _groupBoxScreenInfo)
                {
                    numberTextBox_TotalH.Parent = _groupBoxScreenInfo;
                }

                // The sync checkbox appears and is enabled only on hardware that supports sync.
                if (chk_IsEnableSync != null)
                {
                    chk_IsEnableSync.Visible = supportSync;
                    chk_IsEnableSync.Enabled = supportSync;
                }

                if (lb_ScreenTotalSize != null)
                {
                    // The total-size label, both size boxes and the flag label are always hidden
                    // here. The size boxes stay enabled only when sync is supported and the
                    // checkbox is checked.
                    lb_ScreenTotalSize.Visible = false;
                }

                if (numberTextBox_TotalW != null)
                {
                    numberTextBox_TotalW.Visible = false;
                    numberTextBox_TotalW.Enabled = supportSync && chk_IsEnableSync != null && chk_IsEnableSync.Checked;
                }

                if (label_flag != null)
                {
                    label_flag.Visible = false;
                }

                if (numberTextBox_TotalH != null)
                {
                    numberTextBox_TotalH.Visible = false;
                    numberTextBox_TotalH.Enabled = supportSync && chk_IsEnableSync != null && chk_IsEnableSync.Checked;
                }
            }

            if (linkLabel1 != null && _groupBoxScreenInfo != null)
            {
                // Port-load link is hidden for B40S hardware, as in the legacy layout.
                linkLabel1.Visible = _hwDeviceType != NSCardType.B40S;
            }

            // The DVI offset link is placed in the screen-info box before the layout pass, so that
            // pass can position it.
            EnsureDviOffsetLinkInScreenInfo();
            LayoutScreenInfoControls();
        }

        /// <summary>
        /// 「屏体信息」内：勾选/宽高/宽高链（宽、数值、Flag、高）全部 y 对齐；链随窗口伸缩。
        /// </summary>
        private void LayoutScreenInfoControls()
        {
            // The _layoutingScreenInfo flag makes a layout pass started by a move or resize during
            // another pass return at once; the finally block clears the flag even on error.
            if (_groupBoxScreenInfo == null || _layoutingScreenInfo)
            {
                return;
            }
            _layoutingScreenInfo = true;
            try
            {
                const int L0 = 22;
                // y is the running top edge of the next row, starting at 22 inside the group box.
                int y = L0;
                if (chk_IsEnableSync != null && chk_IsEnableSync.Visible)
                {
                    chk_IsEnableSync.AutoSize = true;
                    chk_IsEnableSync.Location = new Point(10, y);
                    chk_IsEnableSync.BringToFront();
                    // Advances by at least 22. For example, a checkbox 17 high moves y by 22, and
                    // one 24 high moves it by 28.
                    y += Math.Max(22, chk_IsEnableSync.Height + 4);
                }
                // This row is laid out only when the total-size label is visible, which
                // UpdateSyncControlsVisibility turns off.
                if (lb_ScreenTotalSize != null && lb_ScreenTotalSize.Visible)
                {
                    lb_ScreenTotalSize.AutoSize = true;
                    lb_ScreenTotalSize.Location = new Point(10, y);
                    lb_ScreenTotalSize.TextAlign = ContentAlignment.MiddleLeft;
                    lb_ScreenTotalSize.BringToFront();
                    y += L0;

                    const int valOnly = 44;
                    // The width box sits at x 10, the flag label 4 pixels to its right, and the
                    // height box at 10 + 44 + PopBtnVScrollReserve, all on one row.
                    if (numberTextBox_TotalW != null)
                    {
                        numberTextBox_TotalW.Size = new Size(valOnly, 20);
                        numberTextBox_TotalW.Location = new Point(10, y-2);
                        numberTextBox_TotalW.Enabled = chk_IsEnableSync != null && chk_IsEnableSync.Checked;
                        numberTextBox_TotalW.BringToFront();
                    }
                    if (label_flag != null)
                    {
                        label_flag.AutoSize = true;
                        label_flag.Location = new Point(10 + valOnly + 4, y + 2);
                        label_flag.BringToFront();
                    }
                    if (numberTextBox_TotalH != null)
                    {
                        numberTextBox_TotalH.Size = new Size(valOnly, 20);
                        numberTextBox_TotalH.Location = new Point(10 + valOnly + PopBtnVScrollReserve, y-2);
                        numberTextBox_TotalH.Enabled = chk_IsEnableSync != null && chk_IsEnableSync.Checked;
                        numberTextBox_TotalH.BringToFront();
                    }
                    y += PopBtnHeight;
                }

                if (_gbScreenTopoSize != null)
                {
                    // The size group box fills the client width minus 16 pixels, but is never
                    // narrower than 120.
                    int gw = Math.Max(120, _groupBoxScreenInfo.ClientSize.Width - 16);
                    _gbScreenTopoSize.Location = new Point(8, y);
                    _gbScreenTopoSize.Size = new Size(gw, 44);
                    LayoutScreenTopoSizeInner();
                    y += _gbScreenTopoSize.Height + 8;
                }

                // Each link is stacked only if it sits inside the screen-info box and is visible,
                // and each advances y through the ref parameter.
                if (linkLabel1 != null && linkLabel1.Parent == _groupBoxScreenInfo && linkLabel1.Visible)
                {
                    LayoutScreenInfoFixedLink(
                        linkLabel1,
                        LangStr("Complex_ViewPortLoad", "查看网口带载"),
                        10,
                        ref y);
                }
                if (_linkDviOffset != null && _linkDviOffset.Parent == _groupBoxScreenInfo && _linkDviOffset.Visible)
                {
                    LayoutScreenInfoFixedLink(
                        _linkDviOffset,
                        LangStr("Complex_DviOffset", "DVI坐标"),
                        10,
                        ref y);
                }

                // Only a group box that is not fill-docked gets its height from the content: y
                // plus 8, but at least 48.
                if (_groupBoxScreenInfo.Dock != DockStyle.Fill)
                {
                    _groupBoxScreenInfo.Height = Math.Max(48, y + 8);
                }
            }
            finally
            {
                _layoutingScreenInfo = false;
            }
        }

        /// <summary>屏体信息内：网口加载/DVI 坐标链（固定「查看网口」样式，随右栏宽随伸缩）。</summary>
        private void LayoutScreenInfoFixedLink(LinkLabel link, string text, int x, ref int y)
        {
            if (link == null || _groupBoxScreenInfo == null)
            {
                return;
            }
            // An empty text argument keeps the link's current text, which is then reused for the
            // tooltip.
            if (string.IsNullOrEmpty(text))
            {
                text = link.Text;
            }
            link.Text = text;
            link.AutoSize = false;
            link.AutoEllipsis = true;
            // The width is the group box client width minus x and an 8-pixel right margin, with a
            // minimum of 60. For example, a client width of 200 with x 10 gives 182.
            int w = _groupBoxScreenInfo.ClientSize.Width - x - 8;
            if (w < 60)
            {
                w = 60;
            }
            // With fixed width and AutoEllipsis, long captions are cut with an ellipsis; the
            // tooltip below shows the full text.
            link.Size = new Size(w, PopBtnVScrollReserve);
            link.Location = new Point(x, y);
            if (toolTip1 != null)
            {
                toolTip1.SetToolTip(link, text);
            }
            link.BringToFront();
            // Moves the caller's y down by LeftGroupChromeH, so the next link starts below this
            // one.
            y += LeftGroupChromeH;
        }
        #endregion
    }
}
