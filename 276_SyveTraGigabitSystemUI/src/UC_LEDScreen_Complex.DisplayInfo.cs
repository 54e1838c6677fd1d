/*
 * Loads an LED display description into a draggable cabinet canvas and a binding source, and
 * writes the edited cabinets back out. The first load after the control loads shifts each sender,
 * port and connect index up by one. UpdateValueToLedInfo always shifts them down by one on the way
 * out. Two code paths run side by side, chosen by _redesignApplied: a topology-edit path with undo
 * and redo stacks, and a path that binds tempList straight to _dgvSource. The same code also
 * handles virtual-mode image ordering from a packed integer map, language text, Ctrl+wheel zoom,
 * host-form key hooks, clamping of the total-size boxes and writing drag positions back to the
 * data.
 */
using System;
using Nova.Control.ExchangePicture;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异型屏/复杂屏图形化接线 UC。
    /// </summary>
    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        #region 私有方法

        /// <summary>
        /// 把显示信息加载到画布与数据源。
        /// </summary>
        private void LoadLEDDisplayInfo()
        {
            // With no display info nothing is rebuilt, but the control hiding at the end still
            // runs.
            if (_ledDisplayInfo != null)
            {   // 显示信息
                // Clearing the binding source first keeps stale rows from showing while the grids
                // are rebuilt.
                _dgvSource.Clear();
                SortGridView();

                // The redesign path opens a topology edit here, and EndTopologyEdit(false) closes
                // it further down. The other path detaches the selection handler so DeleteAllGrid
                // does not fire SelectionChangeEventHandle, then reattaches it once the grids are
                // gone.
                if (_redesignApplied)
                    BeginTopologyEdit();
                else
                    dragRectangleGridLayout_Screen.GridSelectionChanged -= new System.EventHandler(this.SelectionChangeEventHandle);
                dragRectangleGridLayout_Screen.DeleteAllGrid();
                if (!_redesignApplied)
                    dragRectangleGridLayout_Screen.GridSelectionChanged += new System.EventHandler(this.SelectionChangeEventHandle);

                // tempList holds clones, so canvas and grid edits do not reach _ledDisplayInfo
                // until UpdateValueToLedInfo copies them back. GetTopologyCabinetsForExport also
                // reads this list.
                tempList = new List<ScanBoardRegionInfo>();
                // Only a load with isFormLoad set shifts indices. That flag is set by
                // UC_LEDScreen_Complex_Load and SetLedDisplayInfoAux. Later reloads take the
                // stored list as it is.
                if (isFormLoad)
                {
                    for (int i = 0; i < _ledDisplayInfo.ScanBoardRegionInfoList.Count; i++)
                    {
                        ScanBoardRegionInfo temp = (ScanBoardRegionInfo)_ledDisplayInfo.ScanBoardRegionInfoList[i].Clone();
                        // The byte and ushort casts wrap around. A stored sender of 255 becomes 0,
                        // which the background check below paints white. Subtracting 1 in
                        // UpdateValueToLedInfo turns 0 back into 255.
                        temp.SenderIndex = (byte)(temp.SenderIndex + 1);
                        temp.PortIndex = (byte)(temp.PortIndex + 1);
                        temp.ConnectIndex = (ushort)(temp.ConnectIndex + 1);

                        tempList.Add(temp);
                    }

                    // DVI indices are normalised on the clones before any grid is drawn, and the
                    // counts are logged under the tag "formLoad".
                    NormalizeComplexDviIndexOnCabinets(tempList, false);
                    LogComplexDviIndexStats(tempList, "formLoad");

                    for (int i = 0; i < tempList.Count; i++)
                    {
                        ScanBoardRegionInfo gridInfo = tempList[i];
                        Rectangle rect = new Rectangle(gridInfo.X, gridInfo.Y, gridInfo.Width, gridInfo.Height);
                        string name = GetCabinetDisplayName(gridInfo);
                        var tagInfo1 = gridInfo.TagInfo;
                        var tagInfoColor1 = gridInfo.TagInfoColor;
                        // A cabinet is drawn white when any of its three indices is 0. Otherwise
                        // it takes its sender's colour, so sender 2, port 1, connect 3 gets sender
                        // 2's colour.
                        Color bg = gridInfo.SenderIndex == 0 || gridInfo.PortIndex == 0 || gridInfo.ConnectIndex == 0
                            ? Color.White
                            : DragScreenRectangleGrid.GetSenderCabinetBackColor(gridInfo.SenderIndex);
                        // Each grid gets the cabinet's display name, indices, tag text and colour,
                        // and its rectangle. The clone itself is also passed in.
                        dragRectangleGridLayout_Screen.AddGrid(
                            name,
                            gridInfo.SenderIndex,
                            gridInfo.PortIndex,
                            gridInfo.ConnectIndex,
                            tagInfo1,
                            tagInfoColor1,
                            rect,
                            gridInfo,
                            bg,
                            default(bool?),
                            null);
                    }
                    // Clearing the flag makes later reloads skip the +1 shift, so they expect
                    // indices that are already one-based.
                    isFormLoad = false;
                }
                else
                {
                    for (int i = 0; i < _ledDisplayInfo.ScanBoardRegionInfoList.Count; i++)
                    {
                        ScanBoardRegionInfo temp = (ScanBoardRegionInfo)_ledDisplayInfo.ScanBoardRegionInfoList[i].Clone();
                        tempList.Add(temp);
                    }

                    // The same normalisation runs on this path, but with no stats logged.
                    NormalizeComplexDviIndexOnCabinets(tempList, false);

                    for (int i = 0; i < tempList.Count; i++)
                    {
                        ScanBoardRegionInfo gridInfo = tempList[i];
                        Rectangle rect = new Rectangle(gridInfo.X, gridInfo.Y, gridInfo.Width, gridInfo.Height);
                        string name = GetCabinetDisplayName(gridInfo);
                        var tagInfo1 = gridInfo.TagInfo;
                        var tagInfoColor1 = gridInfo.TagInfoColor;
                        Color bg = gridInfo.SenderIndex == 0 || gridInfo.PortIndex == 0 || gridInfo.ConnectIndex == 0
                            ? Color.White
                            : DragScreenRectangleGrid.GetSenderCabinetBackColor(gridInfo.SenderIndex);
                        dragRectangleGridLayout_Screen.AddGrid(
                            name,
                            gridInfo.SenderIndex,
                            gridInfo.PortIndex,
                            gridInfo.ConnectIndex,
                            tagInfo1,
                            tagInfoColor1,
                            rect,
                            gridInfo,
                            bg,
                            default(bool?),
                            null);
                    }
                }

                // 重设计路径：从 tempList 写入拓扑，并刷新选中状态、撤销栈与机箱名称
                if (_redesignApplied)
                {
                    // The reloaded list becomes the topology. The undo and redo stacks are emptied
                    // afterwards, so an undo cannot bring back cabinets from before the reload.
                    CommitTopologyList(tempList);
                    SyncLayoutNudFromTopologyAfterExternalLoad();
                    EndTopologyEdit(false);
                    ClearTopologySelection(true);
                    // Both stacks are null-checked because either may not have been created yet.
                    if (_undoStack != null) _undoStack.Clear();
                    if (_redoStack != null) _redoStack.Clear();
                    // The DVI offset is recalculated from the new topology, and then link
                    // visibility and cabinet names are refreshed from it.
                    RecalcDviOffsetFromTopologySilent();
                    RefreshComplexDviOffsetLinkVisibility();
                    RefreshAllCabinetDisplayNames();
                    if (this.dragRectangleGridLayout_Screen != null)
                        this.dragRectangleGridLayout_Screen.InvallidateDraw();
                }
                else
                {
                    // This path binds tempList itself, so the rows of _dgvSource are the same
                    // objects that were handed to the canvas grids.
                    _dgvSource.DataSource = tempList;
                    _dgvSource.ResetBindings(false);

                    dragRectangleGridLayout_Screen.InvallidateDraw();
                    // The scroll value is read as hundredths, so a value of 150 gives 1.5 for
                    // LengthForOnePixel and shows "1.5" in zoom_count.
                    dragRectangleGridLayout_Screen.LengthForOnePixel = this.hScrollBar1.Value / 100f;
                }
                this.zoom_count.Text = (hScrollBar1.Value / 100f).ToString();
                // 3D 开关
                if (_ledDisplayInfo.ScrAdjustParams.ThreeD == RightColExpanded)
                {
                    checkBox_3DEnable.Checked = true;
                }
                else
                {
                    checkBox_3DEnable.Checked = false;
                }
                _virtualModeType = _ledDisplayInfo.VirtualMode;
                // The box starts checked, and only VirtualMode None unchecks it further down.
                checkBox_IsUseVirtual.Checked = true;
                // A VirtualMap of 0 is treated as unset. The order becomes 0,1,2,3 and 228 (0xE4)
                // is stored, and IntToVirtualMap decodes 228 back into that same 0,1,2,3 order.
                if (_ledDisplayInfo.ScrAdjustParams.VirtualMap == 0)
                {   // 表示按入参显示
                    // 虚拟图片显示(为空则是按原图显示)
                    _displaySeriationList.Clear();
                    _displaySeriationList.Add(0);
                    _displaySeriationList.Add(1);
                    _displaySeriationList.Add(2);
                    _displaySeriationList.Add(3);
                    _ledDisplayInfo.ScrAdjustParams.VirtualMap = 228;
                }
                else
                {   // 表示按虚拟方式显示
                    // 虚拟图片显示(为空则是按原图显示)
                    _displaySeriationList = IntToVirtualMap(_ledDisplayInfo.ScrAdjustParams.VirtualMap);
                }

                // Row mode, column mode and None keep at most three entries by removing the value
                // 3. The two four-picture modes keep all four. Remove(3) removes the value 3, not
                // the item at index 3.
                if (_ledDisplayInfo.VirtualMode == VirtualModeType.ModeOneRow)
                {
                    _pictureStyleType = PictureStyleType.PICTURE_STYLE_TYPE_LEVEL_MEDIUM;
                    if (_displaySeriationList.Count > 3)
                    {
                        _displaySeriationList.Remove(3);
                    }
                }
                else if (_ledDisplayInfo.VirtualMode == VirtualModeType.ModeOneCol)
                {
                    _pictureStyleType = PictureStyleType.PICTURE_STYLE_TYPE_LEVEL_SMALL;
                    if (_displaySeriationList.Count > 3)
                    {
                        _displaySeriationList.Remove(3);
                    }
                }
                else if ((_ledDisplayInfo.VirtualMode == VirtualModeType.Mode4Alternat)
                     || (_ledDisplayInfo.VirtualMode == VirtualModeType.Mode4Orig))
                {
                    _pictureStyleType = PictureStyleType.PICTURE_STYLE_TYPE_LEVEL_LARGER;
                }
                else if (_ledDisplayInfo.VirtualMode == VirtualModeType.None)
                {
                    if (_displaySeriationList.Count > 3)
                    {
                        _displaySeriationList.Remove(3);
                    }
                    _pictureStyleType = PictureStyleType.PICTURE_STYLE_TYPE_LEVEL_MEDIUM;
                    checkBox_IsUseVirtual.Checked = false;
                }
                // Called directly so the enabled state of the virtual-mode button matches the
                // checkbox value set above.
                checkBox_IsUseVirtual_CheckedChanged(null, null);
                // Images are loaded for the final, possibly trimmed, order.
                AddImageList(_displaySeriationList);
            }

            // This runs even when _ledDisplayInfo is null, so the control visibility always
            // follows _isPingBossReloadShow.
            HideCtrl_UC_LEDScreen_Complex(_isPingBossReloadShow);
        }

        /// <summary>
        /// Set Cabinet Uuid
        /// </summary>
        /// <param name="uuid"></param>
        public void SetUUidToUI(string uuid)
        {
            // Writes straight into the current display info, so one must be set before this is
            // called.
            _ledDisplayInfo.UUID = uuid;

            return;
        }

        /// <summary>
        /// 将界面数据传到接口
        /// </summary>
        public bool UpdateValueToLedInfo()
        {
            // With no cabinet list the method returns false and changes nothing. Every other path
            // returns true.
            if (_ledDisplayInfo.ScanBoardRegionInfoList == null)
            {
                return false;
            }

            // The dual-DVI policy is enforced only when offset mode is active and DVI selection is
            // ON. It runs before normalisation, so the normalised indices reflect the policy.
            if (IsComplexDviOffsetModeActive()
                && GetCurrentDviSelectMode() == DviSelectMode.ON)
                EnforceDualDviCabinetPolicy(false);

            if (_dgvSource != null)
            {
                // Indices are normalised and logged on the live bound rows themselves, not on
                // copies.
                NormalizeComplexDviIndexOnCabinets(_dgvSource.List);
                LogComplexDviIndexStats(_dgvSource.List, "beforeSend");
            }

            // The offset is recalculated after normalisation so it is computed from the final
            // indices.
            if (IsComplexDviOffsetModeActive())
                RecalcDviOffsetFromTopologySilent();

            // The stored list is rebuilt in binding-source order from clones, each shifted down by
            // one. For example, sender 1, port 2, connect 5 is stored as 0, 1, 4.
            _ledDisplayInfo.ScanBoardRegionInfoList.Clear();
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                // Each bound row is cast to ScanBoardRegionInfo directly, so every item in
                // _dgvSource must be of that type here.
                ScanBoardRegionInfo temp = (ScanBoardRegionInfo)((ScanBoardRegionInfo)_dgvSource[i]).Clone();
                temp.SenderIndex = (byte)(temp.SenderIndex - 1);
                temp.PortIndex = (byte)(temp.PortIndex - 1);
                temp.ConnectIndex = (ushort)(temp.ConnectIndex - 1);

                _ledDisplayInfo.ScanBoardRegionInfoList.Add(temp);
            }
            return true;
        }

        /// <summary>
        /// 构建拓扑机箱列表的副本（界面当前数据）。
        /// </summary>
        public List<ScanBoardRegionInfo> GetTopologyCabinetsForExport()
        {
            // The copy comes from tempList when it has items. The helper clones them, so the
            // caller cannot change the cabinets shown on the canvas.
            if (tempList != null && tempList.Count > 0)
                return ScreenTopologyExportHelper.CloneDisplayCabinets(tempList);

            // tempList 尚未构建（未走 LoadLEDDisplayInfo）时的兜底
            if (_dgvSource == null || _dgvSource.Count == 0)
                return new List<ScanBoardRegionInfo>();

            // This fallback clones the bound rows and skips any item that is not a
            // ScanBoardRegionInfo.
            List<ScanBoardRegionInfo> list = new List<ScanBoardRegionInfo>();
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                ScanBoardRegionInfo info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info != null)
                    list.Add((ScanBoardRegionInfo)info.Clone());
            }
            return list;
        }

        /// <summary>
        /// 语言表更新
        /// </summary>
        /// <param name="hsLangTable">语言项</param>
        /// <param name="hsProxyLangTable">协议项</param>
        public bool UpdateLanguage(Hashtable hsLangTable, Hashtable hsProxyLangTable)
        {
            _hsLangTable = hsLangTable;
            _hsProtocalTable = hsProxyLangTable;
            string str = string.Empty;
            // Each text is applied only when its key is found. Otherwise the control keeps its
            // current text.
            if (CustomTransform.GetLanguageString("chk_IsEnableSync_ToolTip", hsLangTable, out str))
                this.toolTip1.SetToolTip(this.chk_IsEnableSync, str);
            if (CustomTransform.GetLanguageString("lb_ScreenTotalSize_ToolTip", hsLangTable, out str))
                this.toolTip1.SetToolTip(this.lb_ScreenTotalSize, str);
            if (CustomTransform.GetLanguageString("Add", hsLangTable, out str))
                this.ToolStripMenuItem_Add.Text = str;
            if (CustomTransform.GetLanguageString("Edit", hsLangTable, out str))
                this.ToolStripMenuItem_Edit.Text = str;
            if (CustomTransform.GetLanguageString("Delete", hsLangTable, out str))
                this.ToolStripMenuItem_Delete.Text = str;
            UpdateComboBoxLaguage(hsLangTable, hsProxyLangTable);

            ApplyTopologyUiFont();

            // The redesign path reapplies its own language, chrome and cabinet names. The other
            // path passes width and height labels to the canvas, with built-in bilingual defaults
            // when the keys are missing.
            if (_redesignApplied)
            {
                ApplyComplexUiLanguage();
                ApplyOuterScannerGroupChrome();
                RefreshAllCabinetDisplayNames();
            }
            else
            {
                string labelW;
                if (!CustomTransform.GetLanguageString("Width", hsLangTable, out labelW))
                    labelW = "宽度Width";
                string labelH;
                if (!CustomTransform.GetLanguageString("Height", hsLangTable, out labelH))
                    labelH = "高度Height";
                this.dragRectangleGridLayout_Screen.InvaChangeNameShow(labelW, labelH);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds every grid's name, indices and background from its matching cabinet. A grid
        /// with no match is renamed from its own indices and region size. The canvas is redrawn
        /// once, after the loop.
        /// </summary>
        private void RefreshAllCabinetDisplayNames()
        {
            if (this.dragRectangleGridLayout_Screen == null || this.dragRectangleGridLayout_Screen.CurGridInfoList == null)
                return;

            for (int i = 0; i < this.dragRectangleGridLayout_Screen.CurGridInfoList.Count; i++)
            {
                DragRectGridInfo grid = this.dragRectangleGridLayout_Screen.CurGridInfoList[i];
                if (grid == null)
                    continue;

                ScanBoardRegionInfo info = FindInfoForGrid(grid);
                if (info != null)
                {
                    grid.Name = GetCabinetDisplayName(info);

                    // Copying the indices from the matched cabinet brings the grid into line with
                    // later index edits made to the data.
                    grid.SenderIndex = info.SenderIndex;
                    grid.PortIndex = info.PortIndex;
                    grid.ConnectIndex = info.ConnectIndex;

                    grid.BackgroundColor = ResolveCabinetBackgroundColor(info);
                }
                else
                {
                    // The region's width and height are cast to ushort for the name text.
                    grid.Name = GetNameStr(grid.SenderIndex, grid.PortIndex, grid.ConnectIndex,
                        (ushort)grid.Region.Width, (ushort)grid.Region.Height);
                }
            }

            this.dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        /// <summary>
        /// 依据 grid 的几何矩形从 _dgvSource 中找到对应的 ScanBoardRegionInfo。未命中返回 null。
        /// 已接卡的条目还须 sender/port/connect 一致；未接卡只比较几何。
        /// </summary>
        private ScanBoardRegionInfo FindInfoForGrid(DragRectGridInfo grid)
        {
            // Scans the rows in order and returns the first match. Two unwired cabinets with the
            // same rectangle therefore both resolve to the first one.
            if (grid == null || _dgvSource == null)
                return null;
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                ScanBoardRegionInfo info = _dgvSource[i] as ScanBoardRegionInfo;
                if (info == null) continue;
                if (info.X != grid.Region.X) continue;
                if (info.Y != grid.Region.Y) continue;
                if (info.Width != grid.Region.Width) continue;
                if (info.Height != grid.Region.Height) continue;
                // A wired cabinet must also match on all three indices. An unwired one matches on
                // geometry alone.
                if (!IsUnwiredCabinet(info) &&
                    (info.SenderIndex != grid.SenderIndex
                    || info.PortIndex != grid.PortIndex
                    || info.ConnectIndex != grid.ConnectIndex))
                {
                    continue;
                }
                return info;
            }
            return null;
        }
        /// <summary>
        /// Returns true, after showing a warning, at the first other row with the same sender, port
        /// and connect triple. Geometry is ignored. Passing -1 as curIndex compares against every
        /// row.
        /// </summary>
        private bool CheckLEDDisplayInfoExist(ScanBoardRegionInfo  scanBoardInfo, int curIndex)
        {
            ScanBoardRegionInfo data;
            for (int i = 0; i < this._dgvSource.Count; i++)
            {
                if (i == curIndex)
                {
                    continue;
                }
                // Each row is cloned before the comparison, so the check never changes the bound
                // data.
                data = (ScanBoardRegionInfo)((ScanBoardRegionInfo)_dgvSource[i]).Clone();

                if (null != data)
                {
                    if ((data.SenderIndex == scanBoardInfo.SenderIndex)
                        && (data.PortIndex == scanBoardInfo.PortIndex)
                        && (data.ConnectIndex == scanBoardInfo.ConnectIndex) )
                    {
                        string strTmp = "";
                        // If the language table has no entry, a built-in Chinese message is used.
                        if (!CustomTransform.GetLanguageString("LEDDisplayInfoExist", _hsLangTable, out strTmp))
                        {
                            strTmp = "信息已经存在，不允许重复";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTmp, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                        return true;
                    }
                }
            }

            return false;
        }

        private void comboBox_VirtualType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 虚拟化改造按钮
        /// </summary>
        private void button_VirtualMode_Click(object sender, EventArgs e)
        {
            // The current images are disposed before the dialog opens. The dialog receives the
            // current map, picture style and mode, and on OK all three are written back to the
            // model and the images are rebuilt.
            int i;
            if (null != this._imageList)
            {
                for (i = 0; i < this._imageList.Count; i++)
                {
                    this._imageList[i].Dispose();
                }
            }

            Frm_VirtualMode frmVirtualMode = _frmVirtualMode = new Frm_VirtualMode(this._ledDisplayInfo.ScrAdjustParams.VirtualMap, this._pictureStyleType, _ledDisplayInfo.VirtualMode);
            try
            {
                _frmVirtualMode.StartPosition = FormStartPosition.CenterParent;
                _frmVirtualMode.ShowInTaskbar = false;
                if (_frmVirtualMode.ShowDialog() == DialogResult.OK)
                {
                    _virtualModeType = _frmVirtualMode.VirtualMode;
                    this._ledDisplayInfo.VirtualMode = _frmVirtualMode.VirtualMode;
                    this._ledDisplayInfo.ScrAdjustParams.VirtualMap = _frmVirtualMode.VirtualMap;
                    this._image = _frmVirtualMode.pixture;
                    _pictureStyleType = _frmVirtualMode.pictureStyleType;
                    // AddImageList runs before the value 3 is trimmed. In the three-picture styles
                    // the loaded images can therefore include the fourth picture even though the
                    // order list no longer does.
                    _displaySeriationList = this.IntToVirtualMap(_ledDisplayInfo.ScrAdjustParams.VirtualMap);
                    AddImageList(_displaySeriationList);
                    if (_pictureStyleType != PictureStyleType.PICTURE_STYLE_TYPE_LEVEL_LARGER)
                    {
                        if (_displaySeriationList.Count > 3)
                        {
                            _displaySeriationList.Remove(3);
                        }
                    }

                    // A new picture control and data object are built on every OK. They are used
                    // only to render the button's thumbnail.
                    _exchangePicture_UC = new UCExchangePicture();
                    _exchangePictureData = new ExchangePictureData();
                    _exchangePictureData.PictureDataList = this._imageList;
                    _exchangePictureData.PictureStyle = _pictureStyleType;
                    _exchangePicture_UC.ExchangeIcon = _exchangeIcon;
                    // The order is copied entry by entry into the data's own DisplaySeriationList.
                    for (int i1 = 0; i1 < _displaySeriationList.Count; i1++)
                    {
                        _exchangePictureData.DisplaySeriationList.Add(_displaySeriationList[i1]);
                    }
                    _exchangePicture_UC.SetDisplayUCData(_exchangePictureData);

                    // 绘制
                    this.button_VirtualMode.BackgroundImage = _exchangePicture_UC.GetThumbnailImage_UC();
                    this.button_VirtualMode.BackgroundImageLayout = ImageLayout.Stretch;

                    // Once the thumbnail is set, the loaded images are disposed.
                    if (null != this._imageList)
                    {
                        for (int i1 = 0; i1 < this._imageList.Count; i1++)
                        {
                            this._imageList[i1].Dispose();
                        }
                    }
                }
            }
            finally
            {
                // The dialog is disposed in the finally block whatever the dialog result,
                // including when an exception is thrown.
                if (frmVirtualMode != null)
                    frmVirtualMode.Dispose();
            }
        }

        private void checkBox_IsUseVirtual_CheckedChanged(object sender, EventArgs e)
        {
            // The virtual-mode button's enabled state simply follows the checkbox.
            if (!checkBox_IsUseVirtual.Checked)
            {
                this.button_VirtualMode.Enabled = false;
            }
            else
            {
                this.button_VirtualMode.Enabled = true;
            }
        }

        private void checkBox_IsUseVirtual_Click(object sender, EventArgs e)
        {
            // Unlike CheckedChanged, a user click changes the model. Unchecking sets VirtualMode
            // to None, but _virtualModeType keeps the previous mode.
            if (!checkBox_IsUseVirtual.Checked)
            {
                this._ledDisplayInfo.VirtualMode = VirtualModeType.None;
                this.button_VirtualMode.Enabled = false;
            }
            else
            {
                // Re-checking restores the remembered mode. If that mode is None, it falls back to
                // ModeOneRow with the map 0xE4, the same value LoadLEDDisplayInfo stores for an
                // unset map.
                if (this._virtualModeType == VirtualModeType.None)
                {
                    this._ledDisplayInfo.VirtualMode = VirtualModeType.ModeOneRow;
                    this._ledDisplayInfo.ScrAdjustParams.VirtualMap = 0xE4;
                }
                else
                {
                    this._ledDisplayInfo.VirtualMode = _virtualModeType;
                }
                this.button_VirtualMode.Enabled = true;
            }
        }

        /// <summary>
        /// 表示图片
        /// </summary>
        /// <param name="displaySeriationList"></param>
        private void AddImageList(List<int> displaySeriationList)
        {
            // Old images are disposed before the list is cleared so their file handles are
            // released.
            if (null != this._imageList)
            {
                for (int i = 0; i < this._imageList.Count; i++)
                {
                    this._imageList[i].Dispose();
                }
            }
            this._imageList.Clear();

            _pathName = System.IO.Path.Combine(_imagePath, "Refresh.png");
            // One image is loaded per order entry, keyed by the entry's value, and any value
            // outside 0 to 3 is skipped. Image.FromFile throws if a file is missing under
            // _imagePath.
            for (int i = 0; i < displaySeriationList.Count; i++)
            {
                switch (displaySeriationList[i])
                {
                    case 0:
                        this._imageList.Add(0, Image.FromFile(System.IO.Path.Combine(_imagePath, "Red.png")));
                        break;

                    case 1:
                        this._imageList.Add(1, Image.FromFile(System.IO.Path.Combine(_imagePath, "Green.png")));
                        break;

                    case 2:
                        this._imageList.Add(2, Image.FromFile(System.IO.Path.Combine(_imagePath, "Blue.png")));
                        break;

                    case 3:
                        this._imageList.Add(3, Image.FromFile(System.IO.Path.Combine(_imagePath, "VRed.png")));
                        break;

                    default:
                        break;
                }
            }
            // The exchange icon is disposed and reloaded on every call, so repeated calls do not
            // pile up icon images.
            if (null != _exchangeIcon)
            {
                _exchangeIcon.Dispose();
            }
            _exchangeIcon = Image.FromFile(_pathName);
        }

        /// <summary>
        /// 将int类型的映射关系转化成map型
        /// </summary>
        /// <param name="virtualMap"></param>
        /// <returns></returns>
        private List<int> IntToVirtualMap(int virtualMap)
        {
            // Reads four 2-bit fields from the low bits. When field i holds v, orig[v] = i, so the
            // result is the inverse mapping. For example, 0xE1 gives fields 1,0,2,3, which makes
            // orig[1]=0 and orig[0]=1, giving [1,0,2,3].
            List<int> temp = new List<int>();
            int[] orig = new int[4];
            for (int i = 0; i < 4; i++)
            {
                int value = (virtualMap >> i * 2) & 3;

                // If two fields hold the same value, the later one overwrites the earlier, and an
                // unfilled slot stays 0. Bits above the lowest eight are ignored.
                orig[value] = i;
            }

            for (int i = 0; i < 4; i++)
            {
                temp.Add(orig[i]);
            }
            return temp;
        }

        /// <summary>
        /// A checked box forces 64 ports. Otherwise the port count comes from the screen-config
        /// form's HWPortCount. The redesign path then rebuilds the port buttons and cabinet combos
        /// for the new count.
        /// </summary>
        private void checkBox_Distribute_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Distribute.Checked)
            {
                _hWPortCount = 64;
            }
            else
            {
                _hWPortCount = Form_LEDScreenConfig.HWPortCount;
            }
            IsDistribute = checkBox_Distribute.Checked;
            if (_redesignApplied)
            {
                RefreshSenderPortButtons();
                FillCabinetCombos();
            }
        }

        private void UC_LEDScreen_Complex_Load(object sender, EventArgs e)
        {
            checkBox_Distribute.Checked = this.IsDistribute;
            // Setting isFormLoad here makes the next LoadLEDDisplayInfo apply the +1 index shift.
            isFormLoad = true;

            // Removing each handler before adding it keeps a handler from being attached twice if
            // Load runs again.
            this.MouseWheel -= HScrollBar_zoom_MouseWheel;
            this.MouseWheel += HScrollBar_zoom_MouseWheel;

            Form host = this.FindForm();
            if (host != null)
            {
                _hostForm = host;
                // KeyPreview is switched on only if it was off, and _hostFormKeyPreviewOwned
                // records that this control turned it on.
                if (!host.KeyPreview)
                {
                    host.KeyPreview = true;
                    _hostFormKeyPreviewOwned = true;
                }
                host.KeyDown -= UC_LEDScreen_Complex_KeyDown;
                host.KeyUp -= UC_LEDScreen_Complex_KeyUp;
                host.KeyDown += UC_LEDScreen_Complex_KeyDown;
                host.KeyUp += UC_LEDScreen_Complex_KeyUp;
            }

            HideCtrl_UC_LEDScreen_Complex(_isPingBossReloadShow);

            // The redesign is applied last, after visibility is set, so it starts from the final
            // control layout.
            ApplyComplexScreenRedesign();
        }

        /// <summary>
        /// 滚动条缩放（Ctrl+鼠标滚轮）
        /// <para>重设计路径：步长 ±5。</para>
        /// <para>旧路径：步长 ±1。</para>
        /// </summary>
        private void HScrollBar_zoom_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel zooms only while Ctrl is held. The redesign path steps the zoom by 5 per
            // notch through AdjustZoom.
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != Keys.Control)
                return;

            if (_redesignApplied && this.hScrollBar1 != null)
            {
                AdjustZoom(e.Delta > 0 ? 5 : -5);
                return;
            }

            // 旧路径：原始行为
            if (!isDoCtrl && (System.Windows.Forms.Control.ModifierKeys & Keys.Control) != Keys.Control)
                return;

            // On this path, wheel up lowers the scroll value by 1 and wheel down raises it by 1,
            // kept within 30 to 200. At 31, wheel up gives 30 and further notches change nothing.
            // The scroll handler then applies the new value.
            if (e.Delta > 0)
            {
                if (this.hScrollBar1 != null && this.hScrollBar1.Value > 30)
                    this.hScrollBar1.Value -= 1;
            }
            else if (e.Delta < 0)
            {
                if (this.hScrollBar1 != null && this.hScrollBar1.Value < 200)
                    this.hScrollBar1.Value += 1;
            }

            if (this.hScrollBar1 != null)
                hScrollBar1_Scroll(null, null);
        }

        private void UC_LEDScreen_Complex_KeyDown(object sender, KeyEventArgs e)
        {
            // isDoCtrl follows Ctrl on each key press. KeyUp clears it on any key release, not
            // only when Ctrl is released.
            if (e.Control) isDoCtrl = true;
            else isDoCtrl = false;
            HandleRedesignKeyDown(e);
        }

        private void UC_LEDScreen_Complex_KeyUp(object sender, KeyEventArgs e)
        {
            isDoCtrl = false;
        }

        private void checkBox_3DEnable_Click(object sender, EventArgs e)
        {
            // The check state maps to RightColExpanded or 0, the same test LoadLEDDisplayInfo uses
            // to set the box.
            if (checkBox_3DEnable.Checked)
                _ledDisplayInfo.ScrAdjustParams.ThreeD = RightColExpanded;
            else
                _ledDisplayInfo.ScrAdjustParams.ThreeD = 0;
        }

        #region 屏幕总览尺寸
        private void numberTextBox_TotalW_MouseDown(object sender, MouseEventArgs e)
        {
            NumberTextBox_Total_Validating(numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
        }

        private void numberTextBox_TotalW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NumberTextBox_Total_Validating(numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
            }
        }

        private void numberTextBox_TotalW_Leave(object sender, EventArgs e)
        {
            NumberTextBox_Total_Validating(numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
        }

        private void numberTextBox_TotalH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NumberTextBox_Total_Validating(numberTextBox_TotalH, _defalutVideoTotalScreenHeight);
            }
        }

        private void numberTextBox_TotalH_Leave(object sender, EventArgs e)
        {
            NumberTextBox_Total_Validating(numberTextBox_TotalH, _defalutVideoTotalScreenHeight);
        }

        private void NumberTextBox_Total_Validating(Nova.Control.NumberTextBox number, int defaultValue)
        {
            // Empty text is replaced with the default before parsing.
            if (string.IsNullOrEmpty(number.Text) || number.Text == "")
            {
                number.Text = defaultValue.ToString();
            }

            int value;
            // A parsed value is clamped to 128..24576: 100 becomes 128 and 30000 becomes 24576.
            // Text that does not parse is left unchanged. The result lives only in the box's Text.
            if (int.TryParse(number.Text, out value))
            {
                if (value < 128)
                {
                    number.Text = "128";
                    value = 128;
                }
                else if (value > 24576)         //屏全局宽度最大值为24576
                {
                    number.Text = "24576";
                    value = 24576;
                }
            }
        }

        private void chk_IsEnableSync_CheckedChanged(object sender, EventArgs e)
        {
            // Both total-size boxes can be edited only while sync is checked.
            numberTextBox_TotalW.Enabled = chk_IsEnableSync.Checked;
            numberTextBox_TotalH.Enabled = chk_IsEnableSync.Checked;
        }
        #endregion

        private void checkBox_NotShowLine_CheckedChanged(object sender, EventArgs e)
        {
            // The line flag is the inverse of the checkbox. The canvas is redrawn so the change
            // shows at once.
            if (checkBox_NotShowLine.Checked)
            {
                dragRectangleGridLayout_Screen.IsConnectLine = false;
            }
            else
            {
                dragRectangleGridLayout_Screen.IsConnectLine = true;
            }

            dragRectangleGridLayout_Screen.InvallidateDraw();
            if (_redesignApplied)
                UpdateHideLineButtonVisual();
        }

        /// <summary>
        /// 画布上机箱位置变化后，把新位置写回数据源。
        /// </summary>
        private void dragRectangleGridLayout_Screen_GridPositonChanged(object sender, DragRectGridMouseEventArgs e)
        {
            // On the redesign path an undo snapshot is pushed only if some grid actually moved. It
            // is pushed before the positions are written back, so undoing returns to the pre-drag
            // layout.
            if (_redesignApplied
                && this.dragRectangleGridLayout_Screen != null
                && this.dragRectangleGridLayout_Screen.CurGridInfoList != null)
            {
                if (AnyGridRegionDiffersFromInfo())
                {
                    PushUndoSnapshot();
                    WriteBackGridRegionsToInfos();
                    RecalcDviOffsetFromTopologySilent();
                    if (_dgvSource != null)
                        _dgvSource.ResetBindings(false);
                }
                // The cabinet panel is re-synced from the selection even when nothing moved.
                SyncCabinetPanelFromSelection();
                return;
            }

            // ── 旧逻辑保留 ──
            List<ScanBoardRegionInfo> list = this._dgvSource.DataSource as List<ScanBoardRegionInfo>;
            if (null != list && e != null && e.GridInfo != null)
            {
                ScanBoardRegionInfo info = list.Find((ScanBoardRegionInfo item) =>
                    item.SenderIndex == e.GridInfo.SenderIndex
                    && item.PortIndex == e.GridInfo.PortIndex
                    && item.ConnectIndex == e.GridInfo.ConnectIndex);
                if (null != info)
                {
                    info.X = (ushort)e.GridInfo.Region.X;
                    info.Y = (ushort)e.GridInfo.Region.Y;
                    this._dgvSource.ResetBindings(false);
                }
            }
        }

        /// <summary>检查 grid 区域是否与 info 不一致（用户拖拽发生的判定依据）</summary>
        private bool AnyGridRegionDiffersFromInfo()
        {
            // Only X and Y are compared. A size change alone does not count as a move.
            for (int i = 0; i < this.dragRectangleGridLayout_Screen.CurGridInfoList.Count; i++)
            {
                DragRectGridInfo grid = this.dragRectangleGridLayout_Screen.CurGridInfoList[i];
                if (grid == null) continue;
                ScanBoardRegionInfo info = grid.CustomObj as ScanBoardRegionInfo;
                if (info == null) continue;
                if (info.X != (ushort)grid.Region.X || info.Y != (ushort)grid.Region.Y)
                    return true;
            }
            return false;
        }

        /// <summary>把 grid.Region 的位置写回 grid.CustomObj</summary>
        private void WriteBackGridRegionsToInfos()
        {
            // Positions are written into each grid's CustomObj. Grids without a
            // ScanBoardRegionInfo attached are skipped.
            for (int i = 0; i < this.dragRectangleGridLayout_Screen.CurGridInfoList.Count; i++)
            {
                DragRectGridInfo grid = this.dragRectangleGridLayout_Screen.CurGridInfoList[i];
                if (grid == null) continue;
                ScanBoardRegionInfo info = grid.CustomObj as ScanBoardRegionInfo;
                if (info == null) continue;

                ushort newX = (ushort)grid.Region.X;
                ushort newY = (ushort)grid.Region.Y;
                if (info.X != newX || info.Y != newY)
                {
                    info.X = newX;
                    info.Y = newY;
                }
            }
        }
        #endregion

        #region I_UC_LEDScreen
        /// <summary>
        /// 语言表更新
        /// </summary>
        /// <param name="args">语言项</param>
        /// <returns>成功返回True,否则返回False.</returns>
        public bool UpdateLanguage(object[] args)
        {
            // args must hold the language table at index 0 and the protocol table at index 1, both
            // as Hashtable.
            return UpdateLanguage((Hashtable)args[0], (Hashtable)args[1]);
        }

        /// <summary>
        /// 创建更新异形屏
        /// </summary>
        /// <param name="graphicsDviInf">原拓扑图DVI信息</param>
        /// <param name="displayInfo">拓扑图信息</param>
        public void SetLedDisplayInfoAux(GraphicsDVIPortInfo graphicsDviInf, ILEDDisplayInfo displayInfo)
        {
            // Only sets isFormLoad so the next load shifts indices. Both parameters go unused
            // here.
            isFormLoad = true;
        }

        #endregion I_UC_LEDScreen
    }
}
