/*
 * Keeps the receiver-card region list of an irregular LED screen in step across the region table,
 * the drag-and-drop drawing and the screen record, and sets up the colour-order (virtual mode)
 * picker. LoadLEDDisplayInfo reads the stored regions, turns their zero-based sender, port and
 * connect indices into one-based ones for display, and draws them. The table buttons open a
 * settings dialog whose completion callback checks for duplicates and conflicts before it changes
 * the bound rows and drawn grids. UpdateValueToLedInfo writes the drawn grids back to the record
 * with the indices made zero-based again. The shared state is _dgvSource,
 * dragRectangleGridLayout_Screen, _ledDisplayInfo and the image list used by the picker.
 */
using System;
using Nova.Control.ExchangePicture;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Windows.Forms;
using Lx.CSharp.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_CommonIrregular : UC_ScreenConfigBase, I_UC_LEDScreen
    {
        #region independent.变量声明区

        /// <summary>
        /// Language table passed to every CustomTransform.GetLanguageString call in this class;
        /// when a key is not found, each caller falls back to its own built-in literal.
        /// </summary>
        private static Hashtable _hsLangTable;

        #endregion.

        /// <summary>
        /// Selects the first bound row whose sender, port and connect index all match the given
        /// region and moves the binding position to it. If no row matches, the selection is left as
        /// it was.
        /// </summary>
        private void GetGridViewPosition(ScanBoardRegionInfo _scanBoardRegionInfo)
        {
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                ScanBoardRegionInfo info = (ScanBoardRegionInfo)_dgvSource[i];
                if (info.SenderIndex == _scanBoardRegionInfo.SenderIndex &&
                    info.PortIndex == _scanBoardRegionInfo.PortIndex &&
                    info.ConnectIndex == _scanBoardRegionInfo.ConnectIndex)
                {
                    // The selection handler is detached while the row and position are set, so
                    // this programmatic selection does not run it; it is attached again before the
                    // loop ends.
                    this.dataGridView_scanBdInfo.SelectionChanged -= GridSlectChangeEventHandle;
                    this.dataGridView_scanBdInfo.Rows[i].Selected = true;
                    _dgvSource.Position = i;
                    this.dataGridView_scanBdInfo.SelectionChanged += GridSlectChangeEventHandle;
                    break;
                }
            }
        }

        private void GridSlectChangeEventHandle(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a grid label of the form "sender-port-connect,&lt;width label&gt;：W,&lt;height
        /// label&gt;：H". For example, sender 1, port 2, connect 3 and a size of 128×64, with both
        /// lookups failing, give "1-2-3,宽度width：128,高度height：64".
        /// </summary>
        private string GetNameStr(byte SenderIndex, byte PortIndex, ushort ConnectIndex, ushort Width, ushort Height)
        {
            string strWidth = "";
            string strHeight = "";
            if (!CustomTransform.GetLanguageString("BoxWidth", _hsLangTable, out strWidth))
            {
                strWidth = "宽度width";
            }

            if (!CustomTransform.GetLanguageString("BoxHeight", _hsLangTable, out strHeight))
            {
                strHeight = "高度height";
            }

            return (SenderIndex + "-" + PortIndex + "-" + ConnectIndex + "," + strWidth + "：" + Width + "," + strHeight +
                    "：" + Height);
        }

        /// <summary>
        /// Sorts the stored region list in place by sender, then port, then connect index, all
        /// ascending. Two entries with the same triple compare as 0, and List.Sort does not keep
        /// their original order. Example: (0,1,0) comes before (0,1,2), which comes before (1,0,0).
        /// </summary>
        private void SortGridView()
        {
            if (_ledDisplayInfo == null)
            {
                return;
            }

            _ledDisplayInfo.ScanBoardRegionInfoList.Sort(
                (ScanBoardRegionInfo first, ScanBoardRegionInfo second) =>
                    first.SenderIndex > second.SenderIndex
                        ? 1
                        : first.SenderIndex < second.SenderIndex
                            ? -1
                            : first.PortIndex > second.PortIndex
                                ? 1
                                : first.PortIndex < second.PortIndex
                                    ? -1
                                    : first.ConnectIndex > second.ConnectIndex
                                        ? 1
                                        : first.ConnectIndex < second.ConnectIndex
                                            ? -1
                                            : 0);
        }

        /// <summary>
        /// Applies the same sender/port/connect ordering to tempList and does nothing while it is
        /// null.
        /// </summary>
        private void SortTempList()
        {
            if (tempList == null)
            {
                return;
            }

            tempList.Sort(
                (ScanBoardRegionInfo first, ScanBoardRegionInfo second) =>
                    first.SenderIndex > second.SenderIndex
                        ? 1
                        : first.SenderIndex < second.SenderIndex
                            ? -1
                            : first.PortIndex > second.PortIndex
                                ? 1
                                : first.PortIndex < second.PortIndex
                                    ? -1
                                    : first.ConnectIndex > second.ConnectIndex
                                        ? 1
                                        : first.ConnectIndex < second.ConnectIndex
                                            ? -1
                                            : 0);
        }

        /// <summary>
        /// The scroll value is a zoom percentage: a value of 150 sets 1.5 as the length per pixel
        /// and shows "1.5" in the zoom box. The same division is used when loading and when adding
        /// a grid.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100.0f;
            zoom_count.Text = (hScrollBar1.Value / 100.0f).ToString();
        }

        /// <summary>
        /// 加载接收卡信息
        /// </summary>
        private void LoadLEDDisplayInfo()
        {
            // With no display record there is nothing to load, and the table, drawing and controls
            // keep whatever they showed before.
            if (_ledDisplayInfo == null)
            {
                return;
            }

            // Clears the bound rows before the drawing is rebuilt from the record.
            _dgvSource.Clear();

            // Sorting first makes the grids below get added in sender, port, connect order.
            SortGridView();

            // Removes the old grids so a repeated load does not draw them twice.
            dragRectangleGridLayout_Screen.RemoveAllGridInfo();
            tempList = new List<ScanBoardRegionInfo>();
            // Grids are drawn from the record only when the screen was not switched here from
            // another type, or on the first load. Clearing _isFirstLoad means later switched loads
            // leave the drawing empty.
            if (!_isOtherTypeToThis || _isFirstLoad)
            {
                _isFirstLoad = false;
                for (int displayIndex = 0; displayIndex < _ledDisplayInfo.ScanBoardRegionInfoList.Count; displayIndex++)
                {
                    // Each entry is cloned so that the increments below change only the copy and
                    // not the stored list. Stored indices are zero-based and the drawing shows
                    // them one-based (stored 0/0/0 is drawn as 1/1/1). UpdateValueToLedInfo
                    // subtracts the 1 again.
                    ScanBoardRegionInfo info =
                        (ScanBoardRegionInfo) _ledDisplayInfo.ScanBoardRegionInfoList[displayIndex].Clone();
                    info.SenderIndex++;
                    info.PortIndex++;
                    info.ConnectIndex++;
                    Rectangle rect = new Rectangle(info.X, info.Y, info.Width, info.Height);
                    string rcfgxName = "";
                    if (!string.IsNullOrWhiteSpace(info.RcfgxName))
                        rcfgxName = info.RcfgxName;

                    // Irregular grids are labelled with the entry's file name (empty when blank)
                    // and carry its outline points, cabinet coordinate string and board
                    // properties. The dialog-added grids in the completion callback use a size
                    // label instead.
                    dragRectangleGridLayout_Screen.AddGridNew(rcfgxName, info.SenderIndex, info.PortIndex,
                        info.ConnectIndex, info.TagInfo, info.TagInfoColor, rect, customObj: null,
                        backgroundColor: null, isShowModle: null,
                        moduleInfos: null, screenPoint: null,
                        isAlienScreen: true, isShowPortIndex: false,
                        vectorList: info.ScreenPointList,
                        coordinateForCabinetJsonStr: info.ScanBoardProperty.CoordinateForCabinetJsonStr, isBox: true,
                        scanBoardProperty: info.ScanBoardProperty);
                }
            }

            // Applies the current zoom before redrawing. The redraw runs only when at least one
            // grid exists.
            dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100.0f;
            if (dragRectangleGridLayout_Screen.CurGridInfoList != null &&
                dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                dragRectangleGridLayout_Screen.InvallidateDraw(true);
            }

            zoom_count.Text = (hScrollBar1.Value / 100.0f).ToString();
            // The 3D check box is checked only when the stored byte equals this exact value; any
            // other value unchecks it.
            if (_ledDisplayInfo.ScrAdjustParams.ThreeD == 0xa8)
            {
                checkBox_3DEnable.Checked = true;
            }
            else
            {
                checkBox_3DEnable.Checked = false;
            }

            // Remembers the record's mode so that re-checking the virtual check box can restore it
            // after it was switched off.
            _virtualModeType = _ledDisplayInfo.VirtualMode;
            // Virtual mode starts checked; of the branches below, only the NoVirtualWithoutColor
            // one unchecks it.
            checkBox_IsUseVirtual.Checked = true;
            // A zero map counts as unset. It becomes the order 0,1,2,3 and is stored as 0xe4,
            // which IntToVirtualMap decodes to the same order: the 2-bit fields read from the low
            // end are 00, 01, 10 and 11.
            if (_ledDisplayInfo.ScrAdjustParams.VirtualMap == 0)
            {
                _displaySeriationList.Clear();
                _displaySeriationList.Add(0);
                _displaySeriationList.Add(1);
                _displaySeriationList.Add(2);
                _displaySeriationList.Add(3);
                _ledDisplayInfo.ScrAdjustParams.VirtualMap = 0xe4;
            }
            else
            {
                _displaySeriationList = IntToVirtualMap(_ledDisplayInfo.ScrAdjustParams.VirtualMap);
            }

            // Remove(3) removes the value 3, not the item at index 3. So NonStandard, VirtualX and
            // NoVirtualWithoutColor keep a three-entry order, while the two NonStandardX modes
            // keep all four entries.
            if (_ledDisplayInfo.VirtualMode == VirtualModeType.NonStandard)
            {
                _pictureStyleType = PictureStyleType.Style_Irregular;
                if (_displaySeriationList.Count > 3)
                {
                    _displaySeriationList.Remove(3);
                }
            }
            else if (_ledDisplayInfo.VirtualMode == VirtualModeType.VirtualX)
            {
                _pictureStyleType = PictureStyleType.Style_Square;
                if (_displaySeriationList.Count > 3)
                {
                    _displaySeriationList.Remove(3);
                }
            }
            else if (_ledDisplayInfo.VirtualMode == VirtualModeType.NonStandardX ||
                     _ledDisplayInfo.VirtualMode == VirtualModeType.NonStandardX_2)
            {
                _pictureStyleType = PictureStyleType.Style_Non_Square;
            }
            else if (_ledDisplayInfo.VirtualMode == VirtualModeType.NoVirtualWithoutColor)
            {
                if (_displaySeriationList.Count > 3)
                {
                    _displaySeriationList.Remove(3);
                }

                _pictureStyleType = PictureStyleType.Style_Irregular;
                checkBox_IsUseVirtual.Checked = false;
            }

            // Calls the handler directly so that the mode button's Enabled state matches the check
            // box value just set.
            checkBox_IsUseVirtual_CheckedChanged(null, null);

            // Loads one image per order entry before they are handed to the picker data. A new
            // picker control and data object are built on each load, and the order is copied entry
            // by entry.
            AddImageList(_displaySeriationList);
            _exchangePicture_UC = new UCExchangePicture();
            _exchangePictureData = new ExchangePictureData();
            _exchangePictureData.PictureDataList = _imageList;
            _exchangePictureData.PictureStyle = _pictureStyleType;
            _exchangePicture_UC.ExchangeIcon = _exchangeIcon;
            for (int i = 0; i < _displaySeriationList.Count; i++)
            {
                _exchangePictureData.DisplaySeriationList.Add(_displaySeriationList[i]);
            }

            _exchangePicture_UC.SetDisplayUCData(_exchangePictureData);
            // The picker's thumbnail becomes the mode button's background, stretched to fit.
            button_VirtualMode.BackgroundImage = _exchangePicture_UC.GetThumbnailImage_UC();
            button_VirtualMode.BackgroundImageLayout = ImageLayout.Stretch;
        }

        #region 表格操作

        /// <summary>
        /// With no current row, the dialog starts from sender, port and connect 1 at (0,0) with a
        /// size of 128×128. Otherwise it is seeded with the current row's own bound object, not a
        /// copy.
        /// </summary>
        private void crystalButton_addScanBoard_Click(object sender, EventArgs e)
        {
            ScanBoardRegionInfo scanBdRegionInfo = new ScanBoardRegionInfo();
            if (dataGridView_scanBdInfo.CurrentRow == null)
            {
                scanBdRegionInfo.SenderIndex = 1;
                scanBdRegionInfo.PortIndex = 1;
                scanBdRegionInfo.ConnectIndex = 1;
                scanBdRegionInfo.X = 0;
                scanBdRegionInfo.Y = 0;
                scanBdRegionInfo.Width = 128;
                scanBdRegionInfo.Height = 128;
            }
            else
            {
                scanBdRegionInfo =
                    (ScanBoardRegionInfo) _dgvSource[dataGridView_scanBdInfo.CurrentRow.Index];
            }

            // Opens in Add mode with row index -1, so the completion callback compares the new
            // values against every row. The device type's hash and the port-count dictionary go
            // along for port checks.
            Frm_ComplexSetting_CommonIrregular frmSetting =
                new Frm_ComplexSetting_CommonIrregular(scanBdRegionInfo, Frm_ComplexSetting_CommonIrregular.ComplexSettingType.Add,
                    -1, SenderProp.LoadSelect) { ModelId = _hwDeviceType.GetHashCode(), PortDic = PortDic};
            // The callback is attached only while the modal dialog is open and detached right
            // after, so opening the dialog again does not add a second subscription.
            frmSetting.ComplexSettingCompelete += frmSetting_ComplexSettingCompelete;
            frmSetting.ShowDialog();
            frmSetting.ComplexSettingCompelete -= frmSetting_ComplexSettingCompelete;
        }

        /// <summary>
        /// Editing needs a current row; without one an information message is shown and nothing
        /// opens.
        /// </summary>
        private void crystalButton_editScanBoard_Click(object sender, EventArgs e)
        {
            if (dataGridView_scanBdInfo.CurrentRow == null)
            {
                string notifyMsg = string.Empty;
                if (!CustomTransform.GetLanguageString("ChooseEditRow", _hsLangTable, out notifyMsg))
                {
                    notifyMsg = "请选择要编辑的行！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, notifyMsg, "", MessageBoxButtons.OK,
                    MessageBoxIconType.Information);
                return;
            }

            // The row index is passed so that the duplicate check can skip the row being edited.
            int rowIndex = dataGridView_scanBdInfo.CurrentRow.Index;
            Frm_ComplexSetting_CommonIrregular frmSetting =
                new Frm_ComplexSetting_CommonIrregular((ScanBoardRegionInfo) _dgvSource[rowIndex],
                    Frm_ComplexSetting_CommonIrregular.ComplexSettingType.Edit, rowIndex, SenderProp.LoadSelect) { ModelId= _hwDeviceType.GetHashCode(), PortDic = PortDic};
            frmSetting.ComplexSettingCompelete += frmSetting_ComplexSettingCompelete;
            frmSetting.ShowDialog();
            frmSetting.ComplexSettingCompelete -= frmSetting_ComplexSettingCompelete;
        }

        /// <summary>
        /// Returns false when the new values duplicate another row or conflict, leaving the table
        /// and drawing unchanged. Returns true once they have been applied.
        /// </summary>
        private bool frmSetting_ComplexSettingCompelete(object sender,
            Frm_ComplexSetting_CommonIrregular.ComplexSettingCompleteEventArgs args)
        {
            if (args.SettingType == Frm_ComplexSetting_CommonIrregular.ComplexSettingType.Add)
            {
                // The dialog returns one-based indices, and the conflict check below takes
                // zero-based ones. For example, sender 2 and port 1 are checked as (1,0).
                ScanBoardRegionInfo tempScanBoardInfo = (ScanBoardRegionInfo) args.ScanBdRegionInfo.Clone();
                // 判断是否已存在该接收卡信息 存在则提示并返回
                if (CheckLEDDisplayInfoExist(tempScanBoardInfo, -1))
                {
                    return false;
                }
                if (CheckScrReduInfoConflict((byte) (tempScanBoardInfo.SenderIndex - 1), (byte) (tempScanBoardInfo.PortIndex - 1)))
                {
                    return false;
                }
                // A separate clone goes into the table so that the row does not share an object
                // with the dialog arguments or the local copy used to draw.
                _dgvSource.Add(args.ScanBdRegionInfo.Clone());

                Rectangle rect = new Rectangle(tempScanBoardInfo.X, tempScanBoardInfo.Y, tempScanBoardInfo.Width,
                    tempScanBoardInfo.Height);
                // A dialog-added grid is labelled with indices and size and drawn as a plain box
                // without outline points or board properties.
                string nameStr = GetNameStr(tempScanBoardInfo.SenderIndex, tempScanBoardInfo.PortIndex,
                    tempScanBoardInfo.ConnectIndex, tempScanBoardInfo.Width, tempScanBoardInfo.Height);

                dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100.0f;
                dragRectangleGridLayout_Screen.AddGrid(nameStr, tempScanBoardInfo.SenderIndex,
                    tempScanBoardInfo.PortIndex, tempScanBoardInfo.ConnectIndex, tempScanBoardInfo.TagInfo,
                    tempScanBoardInfo.TagInfoColor, rect, customObj: null, backgroundColor: null, isShowModle: null,
                    moduleInfos: null, screenPoint: null, isAlienScreen: false, isShowPortIndex: false,
                    vectorList: null, isBox: false, scanBoardProperty: null);
            }
            else
            {
                // For an edit, the row's own index is skipped in the duplicate check, so keeping
                // the same sender/port/connect triple is not reported as a duplicate.
                int rowIndex = args.SettingRowIndex;
                ScanBoardRegionInfo tempScanBoardInfo = (ScanBoardRegionInfo) args.ScanBdRegionInfo.Clone();
                // 判断是否已存在该接收卡信息 存在则提示并返回
                if (CheckLEDDisplayInfoExist(tempScanBoardInfo, args.SettingRowIndex))
                {
                    return false;
                }
                if (CheckScrReduInfoConflict((byte)(tempScanBoardInfo.SenderIndex - 1), (byte)(tempScanBoardInfo.PortIndex - 1)))
                {
                    return false;
                }
                // The grid lookup uses the row's old triple, so it has to run before CopyTo
                // overwrites the row. Once the triple changes, it would no longer match.
                ScanBoardRegionInfo curScanBoardInfo = ((ScanBoardRegionInfo) _dgvSource[rowIndex]);
                // The row's drawn cabinet (same sender, port and connect index), which 发送 reads (UpdateValueToLedInfo).
                var grid = dragRectangleGridLayout_Screen.CurGridInfoList.Find(g => g.SenderIndex == curScanBoardInfo.SenderIndex
                    && g.PortIndex == curScanBoardInfo.PortIndex && g.ConnectIndex == curScanBoardInfo.ConnectIndex);

                // 以下通过复制新值到源数据来刷新表格
                args.ScanBdRegionInfo.CopyTo(curScanBoardInfo);
                // The grid is relabelled, moved and resized, keeping its custom object, only when
                // one was found; the table row is updated in either case.
                if (grid != null)
                {
                    dragRectangleGridLayout_Screen.UpdateGridInfo(grid, GetNameStr(curScanBoardInfo.SenderIndex, curScanBoardInfo.PortIndex,
                        curScanBoardInfo.ConnectIndex, curScanBoardInfo.Width, curScanBoardInfo.Height), curScanBoardInfo.SenderIndex,
                        curScanBoardInfo.PortIndex, curScanBoardInfo.ConnectIndex, curScanBoardInfo.X, curScanBoardInfo.Y,
                        new Size(curScanBoardInfo.Width, curScanBoardInfo.Height), grid.CustomObj);
                    dragRectangleGridLayout_Screen.InvallidateDraw(false);
                }
            }

            // After either path, the row holding the dialog's values is reselected and the binding
            // is refreshed so the table shows the change.
            SortTempList();

            GetGridViewPosition(args.ScanBdRegionInfo);
            _dgvSource.ResetBindings(false);
            return true;
        }

        /// <summary>
        /// 表格单元格完成编辑事件
        /// </summary>
        private void dataGridView_scanBdInfo_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Deleting needs a current row and an OK on the confirmation; cancelling returns with
        /// nothing removed.
        /// </summary>
        private void crystalButton_deleteScanBoard_Click(object sender, EventArgs e)
        {
            string notifyMsg = string.Empty;
            if (dataGridView_scanBdInfo.CurrentRow == null)
            {
                if (!CustomTransform.GetLanguageString("ChooseDeleteRow", _hsLangTable, out notifyMsg))
                {
                    notifyMsg = "请选择要删除的行！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, notifyMsg, "", MessageBoxButtons.OK,
                    MessageBoxIconType.Information);
                return;
            }

            if (!CustomTransform.GetLanguageString("SureToDeleteRow", _hsLangTable, out notifyMsg))
            {
                notifyMsg = "确定删除这一行数据？";
            }

            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, notifyMsg, "", MessageBoxButtons.OKCancel,
                    MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }

            // Removes the row from the binding source, which also removes it from the table.
            _dgvSource.RemoveAt(dataGridView_scanBdInfo.CurrentRow.Index);

            // The drawn grids are removed and redrawn empty only when this deletion left the table
            // with no rows.
            if (dataGridView_scanBdInfo.Rows != null && dataGridView_scanBdInfo.Rows.Count == 0)
            {
                dragRectangleGridLayout_Screen.RemoveAllGridInfo();
                dragRectangleGridLayout_Screen.InvallidateDraw(false);
            }

            _dgvSource.ResetBindings(false);
        }

        /// <summary>
        /// After confirmation, empties both the table rows and the drawn grids, then refreshes the
        /// binding.
        /// </summary>
        private void crystalButton_clearScanBoard_Click(object sender, EventArgs e)
        {
            string notifyMsg;
            if (!CustomTransform.GetLanguageString("SureToClearRows", _hsLangTable, out notifyMsg))
            {
                notifyMsg = "确定清空接收卡的信息？";
            }

            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, notifyMsg, "", MessageBoxButtons.OKCancel,
                    MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }

            _dgvSource.Clear();

            //清空界面中的显示单元
            dragRectangleGridLayout_Screen.RemoveAllGridInfo();
            dragRectangleGridLayout_Screen.InvallidateDraw(false);

            _dgvSource.ResetBindings(false);
        }

        /// <summary>
        /// 更新显视屏数据属性
        /// </summary>
        public bool UpdateValueToLedInfo()
        {
            // A null region list returns false and nothing is written.
            if (_ledDisplayInfo.ScanBoardRegionInfoList == null)
            {
                return false;
            }

            // The list is rebuilt from the drawn grids, not the table rows. A null or empty grid
            // list leaves it empty and still returns true.
            _ledDisplayInfo.ScanBoardRegionInfoList.Clear();

            //更新接收卡区域数据
            // 添加所配置的接收卡信息
            if (dragRectangleGridLayout_Screen.CurGridInfoList != null &&
                dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                foreach (var gridInfo in dragRectangleGridLayout_Screen.CurGridInfoList)
                {
                    ScanBoardRegionInfo scanBdRegionInfo = new ScanBoardRegionInfo();
                    // Converts the one-based indices back to zero-based, so a grid showing 1/1/1
                    // is stored as 0/0/0. Under default unchecked arithmetic, an index of 0 wraps
                    // to 255 for the byte fields.
                    scanBdRegionInfo.SenderIndex = (byte) (gridInfo.SenderIndex - 1);
                    scanBdRegionInfo.PortIndex = (byte) (gridInfo.PortIndex - 1);
                    scanBdRegionInfo.ConnectIndex = (ushort) (gridInfo.ConnectIndex - 1);
                    scanBdRegionInfo.Width = (ushort) gridInfo.Region.Width;
                    scanBdRegionInfo.Height = (ushort) gridInfo.Region.Height;
                    scanBdRegionInfo.X = (ushort) gridInfo.Region.X;
                    scanBdRegionInfo.Y = (ushort) gridInfo.Region.Y;
                    // The outline points, board properties and file name are copied by reference
                    // from the grid, and the cabinet coordinate string is set to empty.
                    scanBdRegionInfo.ScreenPointList = gridInfo.ScreenVectorList;
                    scanBdRegionInfo.CoordinateForCabinetJsonStr = "";
                    scanBdRegionInfo.ScanBoardProperty = gridInfo.ScanBoardProperty;
                    scanBdRegionInfo.RcfgxName = gridInfo.RcfgxName;
                    _ledDisplayInfo.ScanBoardRegionInfoList.Add(scanBdRegionInfo);
                }
            }

            return true;
        }

        /// <summary>
        /// Compares the triple with every row except curIndex (-1 skips none). On the first match
        /// it shows a warning and returns true. Example: editing row 2 with index 2 leaves that row
        /// out of the comparison.
        /// </summary>
        private bool CheckLEDDisplayInfoExist(ScanBoardRegionInfo scanBoardInfo, int curIndex)
        {
            for (int i = 0; i < _dgvSource.Count; i++)
            {
                if (i == curIndex) continue;
                ScanBoardRegionInfo info = (ScanBoardRegionInfo) ((ScanBoardRegionInfo) _dgvSource[i]).Clone();
                if (info != null && info.SenderIndex == scanBoardInfo.SenderIndex &&
                    info.PortIndex == scanBoardInfo.PortIndex && info.ConnectIndex == scanBoardInfo.ConnectIndex)
                {
                    string notifyMsg = "";
                    if (!CustomTransform.GetLanguageString("LEDDisplayInfoExist", _hsLangTable, out notifyMsg))
                    {
                        notifyMsg = "信息已经存在，不允许重复";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, notifyMsg, "", MessageBoxButtons.OK,
                        MessageBoxIconType.Warning);
                    return true;
                }
            }

            return false;
        }

        private void dataGridView_scanBdInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on row or column headers (index -1) are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }

            // The flag ensures the validating handler is attached only on the first cell click and
            // not once per click.
            if (!_isSelectItem)
            {
                _isSelectItem = true;
                this.dataGridView_scanBdInfo.CellValidating += dataGridView_scanBdInfo_CellValidating;
            }

            // Starts editing the clicked cell without selecting all of its text.
            this.dataGridView_scanBdInfo.BeginEdit(false);
        }

        /// <summary>
        /// Shares the grid width among the columns after a 4-pixel row header and a 10-pixel
        /// margin; the last column takes the remainder minus 2. Example: a width of 400 with 4
        /// columns gives (400-4-10)/4 = 96 each, and 400-4-288-2 = 106 for the last column.
        /// </summary>
        private void dataGridView_scanBdInfo_SizeChanged(object sender, EventArgs e)
        {
            int columnCount = dataGridView_scanBdInfo.Columns.Count;

            dataGridView_scanBdInfo.RowHeadersWidth = 4;

            if (columnCount != 0)
            {
                int eachColumnWidth = (dataGridView_scanBdInfo.Width - dataGridView_scanBdInfo.RowHeadersWidth -
                                              10) / columnCount;

                for (int i = 0; i < columnCount; i++)
                {
                    if (i == columnCount - 1)
                    {
                        eachColumnWidth = dataGridView_scanBdInfo.Width - dataGridView_scanBdInfo.RowHeadersWidth -
                                          (eachColumnWidth * i) - 2;
                    }

                    dataGridView_scanBdInfo.Columns[i].Width = eachColumnWidth;
                }
            }
        }

        /// <summary>
        /// The context-menu items run the button handlers with null arguments, which those handlers
        /// never read.
        /// </summary>
        private void ToolStripMenuItem_Add_Click(object sender, EventArgs e)
        {
            crystalButton_addScanBoard_Click(null, null);
        }

        private void ToolStripMenuItem_Edit_Click(object sender, EventArgs e)
        {
            crystalButton_editScanBoard_Click(null, null);
        }

        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            crystalButton_deleteScanBoard_Click(null, null);
        }

        private void dataGridView_scanBdInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click on the current cell shows no menu. On any other data cell, the menu
            // appears only if that cell's row is already selected.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo rect = dataGridView_scanBdInfo.HitTest(e.X, e.Y);
                if (rect.RowIndex >= 0 && rect.ColumnIndex >= 0)
                {
                    if (rect.RowIndex == dataGridView_scanBdInfo.CurrentCell.RowIndex &&
                        rect.ColumnIndex == dataGridView_scanBdInfo.CurrentCell.ColumnIndex)
                    {
                        return;
                    }

                    if (dataGridView_scanBdInfo.Rows[rect.RowIndex].Selected)
                    {
                        contextMenuStrip.Show(dataGridView_scanBdInfo, e.Location);
                    }
                }
            }
        }

        private void dataGridView_scanBdInfo_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // Gives the in-place editor the configured input background colour.
            e.CellStyle.BackColor = _cellInputBackColor;
        }

        private void dataGridView_scanBdInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells are skipped; the row's bound region is read to check indices against
            // the hardware.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }

            ScanBoardRegionInfo info = (ScanBoardRegionInfo) _dgvSource[e.RowIndex];

            if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].Name == "PortIndex")
            {
                byte portIndex = 0;
                object value = dataGridView_scanBdInfo[e.ColumnIndex, e.RowIndex].Value;

                // A port cell that is empty or does not parse as a byte is shown in red.
                if (value == null || string.IsNullOrEmpty(value.ToString()) ||
                    !byte.TryParse(value.ToString(), out portIndex))
                {
                    e.CellStyle.BackColor = Color.Red;
                    return;
                }
                // The port count comes from PortDic keyed by the zero-based sender
                // (SenderIndex-1). Without an entry, it comes from the device type, adjusted by
                // the load selection when SenderProp is set. For example, PortDic {0:4} with
                // sender 1 and port 5 marks the cell red.
                int senderRealPortCount = 0;
                if (PortDic.ContainsKey(info.SenderIndex - 1))
                {
                    senderRealPortCount = PortDic[info.SenderIndex - 1];
                }
                else
                {
                    senderRealPortCount = CustomTransform.GetPortNumber(_hwDeviceType);
                    if (SenderProp != null)
                    {
                        senderRealPortCount = CustomTransform.UpdatePortCount(senderRealPortCount, _hwDeviceType, SenderProp.LoadSelect);
                    }
                }
                if ( info.PortIndex > senderRealPortCount)
                {
                    e.CellStyle.BackColor = Color.Red;
                    return;
                }

                e.CellStyle.BackColor = Color.White;

                return;
            }
            else if (dataGridView_scanBdInfo.Columns[e.ColumnIndex].Name == "SenderIndex")
            {
                // A sender index above the hardware sender count is red; otherwise the cell is
                // white. Other columns keep their default style.
                if (info.SenderIndex > Form_LEDScreenConfig.HWSenderCount)
                {
                    e.CellStyle.BackColor = Color.Red;
                    return;
                }

                e.CellStyle.BackColor = Color.White;
            }
        }

        #endregion

        #region VirtualMode设置

        /// <summary>
        /// Disposes the current picker images before the dialog opens. The dialog is seeded with
        /// the stored map, picture style and mode, and is disposed when the using block ends.
        /// </summary>
        private void button_VirtualMode_Click(object sender, EventArgs e)
        {
            //释放内存
            if (_imageList != null)
            {
                for (int i = 0; i < _imageList.Count; i++)
                {
                    _imageList[i].Dispose();
                }
            }

            using (Frm_VirtualMode frmVirtualMode = _frmVirtualMode = new Frm_VirtualMode(_ledDisplayInfo.ScrAdjustParams.VirtualMap,
                _pictureStyleType, _ledDisplayInfo.VirtualMode))
            {
                _frmVirtualMode.StartPosition = FormStartPosition.CenterParent;
                _frmVirtualMode.ShowInTaskbar = false;
                // On OK the record takes the chosen mode and map, and the map is decoded into a
                // new order. Images are loaded for all decoded entries before value 3 is removed;
                // value 3 is kept only for the non-square style.
                if (_frmVirtualMode.ShowDialog() == DialogResult.OK)
                {
                    _virtualModeType = _frmVirtualMode.VirtualMode;
                    _ledDisplayInfo.VirtualMode = _frmVirtualMode.VirtualMode;
                    _ledDisplayInfo.ScrAdjustParams.VirtualMap = _frmVirtualMode.VirtualMap;
                    _image = _frmVirtualMode.pixture;
                    _pictureStyleType = _frmVirtualMode.pictureStyleType;
                    //将虚拟映射值转化为换序后的顺序存储至list
                    _displaySeriationList = IntToVirtualMap(_ledDisplayInfo.ScrAdjustParams.VirtualMap);
                    AddImageList(_displaySeriationList);
                    if (_pictureStyleType != PictureStyleType.Style_Non_Square && _displaySeriationList.Count > 3)
                    {
                        _displaySeriationList.Remove(3);
                    }
                    _exchangePicture_UC = new UCExchangePicture();
                    _exchangePictureData = new ExchangePictureData();
                    _exchangePictureData.PictureDataList = _imageList;
                    _exchangePictureData.PictureStyle = _pictureStyleType;
                    _exchangePicture_UC.ExchangeIcon = _exchangeIcon;
                    for (int i = 0; i < _displaySeriationList.Count; i++)
                    {
                        _exchangePictureData.DisplaySeriationList.Add(_displaySeriationList[i]);
                    }

                    _exchangePicture_UC.SetDisplayUCData(_exchangePictureData);
                    button_VirtualMode.BackgroundImage = _exchangePicture_UC.GetThumbnailImage_UC();
                    button_VirtualMode.BackgroundImageLayout = ImageLayout.Stretch;
                    // The loaded images are disposed once the thumbnail has been taken.
                    if (_imageList != null)
                    {
                        for (int i = 0; i < _imageList.Count; i++)
                        {
                            _imageList[i].Dispose();
                        }
                    }
                }
            }
        }

        private void checkBox_IsUseVirtual_CheckedChanged(object sender, EventArgs e)
        {
            // The mode button is enabled exactly when the virtual check box is checked.
            if (checkBox_IsUseVirtual.Checked)
            {
                button_VirtualMode.Enabled = true;
            }
            else
            {
                button_VirtualMode.Enabled = false;
            }
        }

        private void checkBox_IsUseVirtual_Click(object sender, EventArgs e)
        {
            // Re-checking restores the remembered mode. If that mode was NoVirtualWithoutColor, it
            // switches to NonStandard with the identity map instead. Unchecking stores
            // NoVirtualWithoutColor but leaves the remembered mode alone, so a later re-check can
            // restore it.
            if (checkBox_IsUseVirtual.Checked)
            {
                if (_virtualModeType == VirtualModeType.NoVirtualWithoutColor)
                {
                    _ledDisplayInfo.VirtualMode = VirtualModeType.NonStandard;
                    _ledDisplayInfo.ScrAdjustParams.VirtualMap = 0xE4;
                }
                else
                {
                    _ledDisplayInfo.VirtualMode = _virtualModeType;
                }
                button_VirtualMode.Enabled = true;
            }
            else
            {
                _ledDisplayInfo.VirtualMode = VirtualModeType.NoVirtualWithoutColor;
                button_VirtualMode.Enabled = false;
            }
        }

        //生成换色图片UC的list
        private void AddImageList(List<int> displaySeriationList)
        {
            //释放内存
            if (_imageList != null)
            {
                // Old images are disposed before the list is cleared so their file handles and
                // memory are released.
                for (int i = 0; i < _imageList.Count; i++)
                {
                    _imageList[i].Dispose();
                }
            }

            _imageList.Clear();
            _pathName = System.IO.Path.Combine(_imagePath, "Refresh.png");
            // Images are keyed by channel value: 0 red, 1 green, 2 blue, 3 the VRed file. Any
            // other value adds nothing. Image.FromFile throws if a file is missing.
            for (int i = 0; i < displaySeriationList.Count; i++)
            {
                switch (displaySeriationList[i])
                {
                    case 0:
                        _imageList.Add(0, Image.FromFile(System.IO.Path.Combine(_imagePath, "Red.png")));
                        break;
                    case 1:
                        _imageList.Add(1, Image.FromFile(System.IO.Path.Combine(_imagePath, "Green.png")));
                        break;
                    case 2:
                        _imageList.Add(2, Image.FromFile(System.IO.Path.Combine(_imagePath, "Blue.png")));
                        break;
                    case 3:
                        _imageList.Add(3, Image.FromFile(System.IO.Path.Combine(_imagePath, "VRed.png")));
                        break;
                }
            }

            // The previous refresh icon is disposed before it is loaded again from Refresh.png.
            if (_exchangeIcon != null)
            {
                _exchangeIcon.Dispose();
            }

            _exchangeIcon = Image.FromFile(_pathName);
        }

        /// <summary>
        /// 将虚拟映射值转化为换序后的顺序存储至list中返回
        /// </summary>
        private List<int> IntToVirtualMap(int virtualMap)
        {
            // Each 2-bit field i of the map, read from the low end, names the slot that channel i
            // goes to, and the result lists the channel in each slot. Example: 0x1B has fields 3,
            // 2, 1, 0, which gives [3,2,1,0]. Only the low eight bits are read. If two fields name
            // the same slot, the later one wins, and a slot nobody names stays 0.
            List<int> displaySeriationList = new List<int>();
            int[] resultTemp = new int[4];
            for (int i = 0; i < 4; i++)
            {
                int index = (virtualMap >> (i * 2)) & 3;
                resultTemp[index] = i;
            }

            for (int i = 0; i < 4; i++)
            {
                displaySeriationList.Add(resultTemp[i]);
            }

            return displaySeriationList;
        }

        #endregion

        private void checkBox_Distribute_CheckedChanged(object sender, EventArgs e)
        {
            // Checking distribution sets the port count to 64; unchecking restores the hardware
            // port count. IsDistribute mirrors the check box either way.
            if (checkBox_Distribute.Checked)
            {
                _hWPortCount = 64;
            }
            else
            {
                _hWPortCount = Form_LEDScreenConfig.HWPortCount;
            }

            IsDistribute = checkBox_Distribute.Checked;
        }
    }
}
