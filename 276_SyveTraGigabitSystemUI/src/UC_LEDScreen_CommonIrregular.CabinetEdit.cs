using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Message;
using System.Drawing;
using SyveTra.GigabitSystem.Log;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using Nova.Lct.Framework.Common;
using MathNet.Numerics.LinearAlgebra;
using Nova.SampleFrameWork.Utilities.Helper;
using Nova.ComplexControl;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_CommonIrregular : UC_ScreenConfigBase, I_UC_LEDScreen
    {
        #region 私有变量

#if UC_LEDSCREEN_COMMONIRREGULAR_COPY // repeats members that UC_LECD_Screen_Fiterul.Designer.Fin.cs holds fuller
        private static Hashtable _hsLangTable;
#endif

        #endregion

        #region 成员方法

        #region 事件处理器

        #region Public


        /// <summary>
        /// Handles the settings dialog result: Add builds RowCount x ColCount unrouted cabinets
        /// from a board file, any other type edits the row at SettingRowIndex. Every exit sets
        /// IsAddFinished so the dialog is released; returns false when nothing was applied.
        /// </summary>
        private bool FrmSetting_ComplexSettingCompelete(object sender, Frm_ComplexSetting_CommonIrregular.ComplexSettingCompleteEventArgs args)
        {
            SystemLogCtrl.Info("tsbAdd_Click 1: " + CommonHelper.GetCurrentProcessMemory());
            // 添加
            if (args.SettingType == Frm_ComplexSetting_CommonIrregular.ComplexSettingType.Add)
            {
                // With Number of zero or less nothing is built, but the list is still re-sorted
                // and rebound below.
                if (args.Number > 0)
                {
                    string jsonStrInfo = string.Empty;
                    ScanBoardProperty scanBdProperty;
                    // A missing config file ends the add quietly with no message.
                    if (File.Exists(args.ConfigFile))
                    {
                        string error = "";
                        if (!RcfgxOperation.GetScanBordInfo(args.ConfigFile, _hsLangTable, out error, out scanBdProperty))
                        {
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, error, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            frmSetting.IsAddFinished = true;
                            return false;
                        }
                        jsonStrInfo = scanBdProperty.CoordinateForCabinetJsonStr;

                        // A board file without cabinet coordinates cannot be laid out, so the add
                        // stops here.
                        if (string.IsNullOrEmpty(jsonStrInfo))
                        {
                            string message;
                            if (!CustomTransform.GetLanguageString("pro_LoadFileFailAgain", _hsLangTable, out message))
                            {
                                message = "文件加载失败，请重新加载！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            frmSetting.IsAddFinished = true;
                            return false;
                        }
                        SystemLogCtrl.Info("tsbAdd_Click 2: " + CommonHelper.GetCurrentProcessMemory());
                    }
                    else
                    {
                        frmSetting.IsAddFinished = true;
                        return false;
                    }

                    // The file's JSON is read as row to column to point list; the transform
                    // returns one matrix of 2-element vectors per block, where element 0 is the
                    // column (X) and element 1 the row (Y).
                    List<Vector<double>[,]> boxCoordList = ConcreteOperate.CoordinateConstructTransform(
                    JsonConvert.DeserializeObject<Dictionary<int, Dictionary<int, List<Point>>>>(jsonStrInfo));

                    List<Point> coordinateList = new List<Point>();

                    foreach (var boxCoord in boxCoordList)
                    {
                        int rowCount = boxCoord.GetLength(0);
                        int colCount = boxCoord.GetLength(1);
                        for (int actualRow = 0; actualRow < rowCount; actualRow++)
                        {
                            for (int actualCol = 0; actualCol < colCount; actualCol++)
                            {
                                // 万年魔法数
                                if (boxCoord[actualRow, actualCol][0] != -1 && boxCoord[actualRow, actualCol][1] != -1)
                                {
                                    // Values are rounded half away from zero before truncating to
                                    // int, so 2.5 becomes 3 and -2.5 becomes -3 instead of
                                    // banker's rounding to 2 and -2.
                                    int col = (int)Math.Round(boxCoord[actualRow, actualCol][0], MidpointRounding.AwayFromZero);
                                    int row = (int)Math.Round(boxCoord[actualRow, actualCol][1], MidpointRounding.AwayFromZero);
                                    coordinateList.Add(new Point(col, row));
                                }
                            }
                        }
                    }

                    string scanBordName = Path.GetFileNameWithoutExtension(args.ConfigFile);
                    // The pattern strips a leading "digits-digits-digits_" prefix from the board
                    // file name before it is used as the grid label; [1-255] is a character class,
                    // so each part matches exactly two digits, the second being 1, 2 or 5, e.g.
                    // "01-02-05_Cab" becomes "Cab" while "1-2-3_Cab" is left unchanged.
                    string pattern = @"^\d[1-255]-\d[1-255]-\d[1-255]_";
                    Match matchResult = Regex.Match(scanBordName, pattern);
                    // The pattern is anchored with ^, so a successful match always starts at index
                    // 0; the IndexOf check repeats that rule and only removes the prefix when it
                    // is at the very start.
                    if (matchResult.Success && scanBordName.IndexOf(matchResult.Value) == 0)
                    {
                        scanBordName = scanBordName.Substring(matchResult.Value.Length);
                    }
                    // 添加网格
                    // 循环次数= 添加的 列数 x 行数
                    for (int col = 0; col < args.ColCount; col++)
                    {
                        for (int row = 0; row < args.RowCount; row++)
                        {
                            ScanBoardRegionInfo senderInfo = (ScanBoardRegionInfo)args.ScanBdRegionInfo.Clone();
                            // New cabinets start unrouted: 255 in sender, port and connect index
                            // is the marker the up/down handlers reject as "not routed" and the
                            // backup handler writes back when undoing a route.
                            senderInfo.SenderIndex = 255;
                            senderInfo.PortIndex = 255;
                            senderInfo.ConnectIndex = 255;

                            SystemLogCtrl.Info("tsbAdd_Click : (" + col + "_" + row + ")" + CommonHelper.GetCurrentProcessMemory());
                            // Each copy is offset by whole cabinet sizes from the template origin,
                            // e.g. X=0, Width=128, col=2 gives a left edge of 256.
                            Rectangle rect = new Rectangle(senderInfo.X + senderInfo.Width * col, senderInfo.Y + senderInfo.Height * row, senderInfo.Width, senderInfo.Height);

                            // The scroll offset is forced to 300 when grids already exist or when
                            // this is the first cabinet and it is at least BIG_MULTIPLE wide or
                            // tall; otherwise the current zoom is kept.
                            if ((dragRectangleGridLayout_Screen.CurGridInfoList != null && dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0) ||
                                (dragRectangleGridLayout_Screen.CurGridInfoList.Count == 0 && (senderInfo.Width >= BIG_MULTIPLE || senderInfo.Height >= BIG_MULTIPLE)))
                            {
                                hScrollBar1.Value = 300;
                                dragRectangleGridLayout_Screen.OffsetValue = hScrollBar1.Value;
                            }

                            // One pixel's drawn length is the scroll value divided by
                            // BIG_MULTIPLE, so this must follow the scroll update above to use the
                            // new zoom.
                            dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value * 1.0f / BIG_MULTIPLE;
                            SystemLogCtrl.Info("tsbAdd_Click : AddGrid (" + col + "_" + row + ")" + CommonHelper.GetCurrentProcessMemory());
                            // Each grid gets its own clone of the board property so later edits to
                            // one cabinet do not change the others.
                            dragRectangleGridLayout_Screen.AddGridNew(scanBordName, senderInfo.SenderIndex, senderInfo.PortIndex, senderInfo.ConnectIndex,
                                senderInfo.TagInfo, senderInfo.TagInfoColor, rect, null, null, null, null, null, true, false, coordinateList, jsonStrInfo, true, (ScanBoardProperty)scanBdProperty.Clone());
                        }
                    }

                    SystemLogCtrl.Info("tsbAdd_Click 3: " + CommonHelper.GetCurrentProcessMemory());

                    // 更新扫描图边界
                    dragRectangleGridLayout_Screen.InvallidateDraw(true);
                }
                // 编辑
            }
            else
            {
                // Edit path: the clone is checked first so a rejected edit leaves the bound row
                // untouched.
                ScanBoardRegionInfo setblScanBoardInfo = (ScanBoardRegionInfo)args.ScanBdRegionInfo.Clone();

                if (CheckLEDDisplayInfoExist(setblScanBoardInfo, args.SettingRowIndex))
                {
                    frmSetting.IsAddFinished = true;
                    return false;
                }

                // Indexes in the edited row are 1-based, the conflict check takes 0-based ones; a
                // value of 0 wraps to 255 in the byte cast.
                if (CheckScrReduInfoConflict((byte)(setblScanBoardInfo.SenderIndex - 1), (byte)(setblScanBoardInfo.PortIndex - 1)))
                {
                    frmSetting.IsAddFinished = true;
                    return false;
                }

                ScanBoardRegionInfo selectedItem = (ScanBoardRegionInfo)_dgvSource[args.SettingRowIndex];
                // Values are copied into the existing bound object instead of replacing it, so the
                // binding source keeps the same item.
                args.ScanBdRegionInfo.CopyTo(selectedItem);
            }
            SystemLogCtrl.Info("tsbAdd_Click 4: " + CommonHelper.GetCurrentProcessMemory());

            // The list is sorted before the view position is found and bindings are reset, so the
            // grid shows the new order.
            SortTempList();

            GetGridViewPosition(args.ScanBdRegionInfo);

            _dgvSource.ResetBindings(false);
            // Pushes the edited rows back into the LED info only after the view is refreshed.
            UpdateValueToLedInfo();        //将值更新到 LedInfo变量

            SystemLogCtrl.Info("tsbAdd_Click end: " + CommonHelper.GetCurrentProcessMemory());

            frmSetting.IsAddFinished = true;
            return true;
        }

        //删除选中箱体
        private void button_clear_Click(object sender, EventArgs e)
        {
            if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList != null && dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count > 0)
            {
                // Enters routing mode over the selected cabinets; dragging is turned off so clicks
                // route instead of moving cabinets.
                isReLine = true;
                dragRectangleGridLayout_Screen.IsSupportDragItem = false;
                dragRectangleGridLayout_Screen.DrawAllGrid(dragRectangleGridLayout_Screen.CurSelectedGridInfoList);
                dragRectangleGridLayout_Screen.InvallidateDraw(false);
                this.Cursor = getCursor();
                labInfo.Visible = true;
            }
            else
            {
                 string message = "";
                if (!CustomTransform.GetLanguageString("NullBoxMessage", _hsLangTable, out message))
                {
                    message = "无箱体";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                labInfo.Visible = false;
            }
        }

        /// <summary>
        /// Steps the port selection by one, stopping at the first and last items instead of
        /// wrapping.
        /// </summary>
        private void SetCursor(bool isAdd)
        {
            if (isAdd)
            {
                if (comboBox_port.SelectedIndex < comboBox_port.Items.Count - 1)
                {
                    comboBox_port.SelectedIndex = comboBox_port.SelectedIndex + 1;
                }
            }
            else
            {
                if (comboBox_port.SelectedIndex > 0)
                {
                    comboBox_port.SelectedIndex = comboBox_port.SelectedIndex - 1;
                }
            }
        }

        /// <summary>
        /// Builds the routing cursor for the selected port; ports 1 to 16 have their own image,
        /// anything else and an unselected sender or port fall back to the port 1 image.
        /// </summary>
        private Cursor getCursor()
        {
            _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P1__, 32, 32), 20, 20);
            if (comboBox_sender.SelectedItem != null && Convert.ToInt32(comboBox_sender.SelectedItem) > 0 && comboBox_port.SelectedItem != null && Convert.ToInt32(comboBox_port.SelectedItem) > 0)
            {
                switch (Convert.ToByte(comboBox_port.Text))
                {
                    case 1:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P1__, 32, 32), 20, 20);
                        break;
                    case 2:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P2__, 32, 32), 20, 20);
                        break;
                    case 3:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P3__, 32, 32), 20, 20);
                        break;
                    case 4:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P4__, 32, 32), 20, 20);
                        break;
                    case 5:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P5__, 32, 32), 20, 20);
                        break;
                    case 6:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P6__, 32, 32), 20, 20);
                        break;
                    case 7:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P7__, 32, 32), 20, 20);
                        break;
                    case 8:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P8__, 32, 32), 20, 20);
                        break;
                    case 9:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P9__, 32, 32), 20, 20);
                        break;
                    case 10:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P10__, 32, 32), 20, 20);
                        break;
                    case 11:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P11__, 32, 32), 20, 20);
                        break;
                    case 12:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P12__, 32, 32), 20, 20);
                        break;
                    case 13:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P13__, 32, 32), 20, 20);
                        break;
                    case 14:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P14__, 32, 32), 20, 20);
                        break;
                    case 15:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P15__, 32, 32), 20, 20);
                        break;
                    case 16:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P16__, 32, 32), 20, 20);
                        break;
                    default:
                        _brushCursor = CursorGenerator.CreateCursor(new Bitmap(Properties.Resources.P1__, 32, 32), 20, 20);
                        break;
                }
            }

            return _brushCursor;
        }


        //下一箱体
        private void button_backup_Click(object sender, EventArgs e)
        {
            if (dragRectangleGridLayout_Screen.CurGridInfoList != null && dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                if (comboBox_sender.SelectedItem != null && Convert.ToInt32(comboBox_sender.SelectedItem) > 0 && comboBox_port.SelectedItem != null && Convert.ToInt32(comboBox_port.SelectedItem) > 0)
                {
                    byte senderText = Convert.ToByte(comboBox_sender.Text);
                    byte portText = Convert.ToByte(comboBox_port.Text);

                    List<DragRectGridInfo> infos = dragRectangleGridLayout_Screen.CurGridInfoList.FindAll(c => { return c.SenderIndex == senderText && c.PortIndex == portText; });
                    // The sort is by the item's own comparison; only the last element's
                    // ConnectIndex is used, as the most recently routed cabinet on this sender and
                    // port.
                    infos.Sort();
                    if (infos != null && infos.Count > 0)
                    {

                        isReLine = true;
                        // The button is disabled while the undo runs so a second click cannot undo
                        // two cabinets at once.
                        button_backup.Enabled = false;
                        DragRectGridInfo item = dragRectangleGridLayout_Screen.CurGridInfoList.Find(itemRect => { return itemRect.SenderIndex == senderText && itemRect.PortIndex == portText && itemRect.ConnectIndex == infos[infos.Count - 1].ConnectIndex; });
                        if (item != null)
                        {
                            // Resetting the last cabinet to 255/255/255 returns it to the unrouted
                            // state, and routing mode is resumed from that point.
                            dragRectangleGridLayout_Screen.updateGridInfo(item, 255, 255, 255, item);
                            dragRectangleGridLayout_Screen.IsSupportDragItem = false;
                            dragRectangleGridLayout_Screen.InvallidateDraw(false);
                            this.Cursor = getCursor();
                            labInfo.Visible = true;
                        }
                        button_backup.Enabled = true;
                    }
                    else
                    {
                        string message = "";
                        if (!CustomTransform.GetLanguageString("CurrentCardNullBoxMessage", _hsLangTable, out message))
                        {
                            message = "当前发送卡、网口已无箱体;";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        labInfo.Visible = false;
                    }
                }
                else
                {
                    string message = "";
                    if (!CustomTransform.GetLanguageString("SelectCardOrPortMessage", _hsLangTable, out message))
                    {
                        message = "请选择发送卡，网口";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    labInfo.Visible = false;
                }

            }
            else
            {
                 string message = "";
                if (!CustomTransform.GetLanguageString("NullBoxMessage", _hsLangTable, out message))
                {
                    message = "无箱体";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                labInfo.Visible = false;
            }
        }

        /// <summary>
        /// Orders by sender, then port, then connect index, all ascending; equal triples compare as
        /// 0, and null or empty lists are left as they are.
        /// </summary>
        private void SortListbySendPortScanASC(List<DragRectGridInfo> list)
        {
            if (list != null && list.Count > 0)
            {
                list.Sort((DragRectGridInfo first, DragRectGridInfo second) =>
                {

                    if (first.SenderIndex > second.SenderIndex)
                    {
                        return 1;
                    }
                    else if (first.SenderIndex < second.SenderIndex)
                    {
                        return -1;
                    }
                    else
                    {
                        if (first.PortIndex > second.PortIndex)
                        {
                            return 1;
                        }
                        else if (first.PortIndex < second.PortIndex)
                        {
                            return -1;
                        }
                        else
                        {
                            if (first.ConnectIndex > second.ConnectIndex)
                            {
                                return 1;
                            }
                            else if (first.ConnectIndex < second.ConnectIndex)
                            {
                                return -1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                });
            }
        }

        //取消走线
        private void button_esc_Click(object sender, EventArgs e)
        {
            if (isReLine)
            {
                // Routing is only left without asking when every cabinet is routed; otherwise the
                // operator must confirm dropping the unfinished route.
                if (dragRectangleGridLayout_Screen.CheckLineEnd())
                {
                    isReLine = false;
                    dragRectangleGridLayout_Screen.IsSupportDragItem = true;
                    dragRectangleGridLayout_Screen.InvallidateDraw(false);
                    this.Cursor = LocalCursor;

                }
                else
                {
                     string message = "";
                    if (!CustomTransform.GetLanguageString("ConfirmExitMessage", _hsLangTable, out message))
                    {
                        message = "走线未完成，放弃走线退出？";
                    }
                    if (CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.Yes)
                    {
                        isReLine = false;
                        dragRectangleGridLayout_Screen.IsSupportDragItem = true;
                        dragRectangleGridLayout_Screen.InvallidateDraw(false);
                        this.Cursor = LocalCursor;
                    }
                }
            }

            // The hint label is hidden even when not in routing mode.
            labInfo.Visible = false;
        }

        //走线
        private void button_Route_Click(object sender, EventArgs e)
        {
            if (dragRectangleGridLayout_Screen.CurGridInfoList != null && dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                isReLine = true;
                this.Cursor = getCursor();
                dragRectangleGridLayout_Screen.IsSupportDragItem = false;
                labInfo.Visible = true;
            }
            else
            {

                SystemLogCtrl.Info("无箱体");
            }
        }

        //箱体上移
        private void button_cabinetUp_Click(object sender, EventArgs e)
        {
            if (dragRectangleGridLayout_Screen.CurGridInfoList != null && dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList != null && dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count > 0)
                {
                    // Moving is refused if any selected cabinet still carries the 255 unrouted
                    // marker in sender, port or connect index.
                    if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.FindIndex(p => (p.SenderIndex == 255 || p.PortIndex == 255 || p.ConnectIndex == 255)) <= -1)
                    {
                        dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Sort();
                        DragRectGridInfo topDragRectangleGrid = dragRectangleGridLayout_Screen.CurSelectedGridInfoList[0];

                        // All selected cabinets must share the sender and port of the first one,
                        // since connect indexes only form one chain per port.
                        if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.TrueForAll(p => p.SenderIndex == topDragRectangleGrid.SenderIndex && p.PortIndex == topDragRectangleGrid.PortIndex))
                        {
                            // Connect indexes start at 1, so a block whose first cabinet is
                            // already 1 cannot move up.
                            if (topDragRectangleGrid.ConnectIndex > 1)
                            {
                                for (int i = 0; i < dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count; i++)
                                {
                                    // The selection must be a gap-free run, e.g. first index 4
                                    // with three items needs 4, 5, 6.
                                    if (topDragRectangleGrid.ConnectIndex + i != dragRectangleGridLayout_Screen.CurSelectedGridInfoList[i].ConnectIndex)
                                    {
                                        string message;
                                        if (!CustomTransform.GetLanguageString("pro_selectBoxContinuity", _hsLangTable, out message))
                                        {
                                            message = "请选择连续箱体！";
                                        }
                                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                                        return;
                                    }
                                }

                                // The cabinet just above the block is moved below it: with block
                                // 4..6 it goes from 3 to 6, and the block then becomes 3..5,
                                // keeping each index unique.
                                DragRectGridInfo dragRect = dragRectangleGridLayout_Screen.CurGridInfoList.Find(p => p.SenderIndex == topDragRectangleGrid.SenderIndex && p.PortIndex == topDragRectangleGrid.PortIndex && p.ConnectIndex == topDragRectangleGrid.ConnectIndex - 1);
                                if (dragRect != null)
                                {
                                    dragRect.ConnectIndex += (ushort)dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count;
                                }

                                for (int i = 0; i < dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count; i++)
                                {
                                    dragRectangleGridLayout_Screen.CurSelectedGridInfoList[i].ConnectIndex--;
                                }

                                dragRectangleGridLayout_Screen.InvallidateDraw(false);
                            }
                            else
                            {
                                string message;
                                if (!CustomTransform.GetLanguageString("pro_firstAccept", _hsLangTable, out message))
                                {
                                    message = "已经为首接收卡，不能移动！";
                                }
                                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                            }
                        }
                        else
                        {
                            string message;
                            if (!CustomTransform.GetLanguageString("pro_portDifferent", _hsLangTable, out message))
                            {
                                message = "不同网口不能移动！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                    }
                    else
                    {
                        string message;
                        if (!CustomTransform.GetLanguageString("pro_includingNonRouting", _hsLangTable, out message))
                        {
                            message = "包含未走线箱体不能移动！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                }
                else
                {
                    string message;
                    if (!CustomTransform.GetLanguageString("pro_selectBox", _hsLangTable, out message))
                    {
                        message = "请选择箱体再移动！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
        }


        //箱体下移
        private void button_cabinetDown_Click(object sender, EventArgs e)
        {
            if (dragRectangleGridLayout_Screen.CurGridInfoList != null && dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList != null && dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count > 0)
                {
                    if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.FindIndex(p => (p.SenderIndex == 255 || p.PortIndex == 255 || p.ConnectIndex == 255)) <= -1)
                    {
                        dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Sort();
                        // For moving down the last selected cabinet is the anchor, and the run
                        // must end at it, e.g. anchor 6 with three items needs 4, 5, 6.
                        DragRectGridInfo topDragRectangleGrid = dragRectangleGridLayout_Screen.CurSelectedGridInfoList[dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count - 1];

                        if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.TrueForAll(p => p.SenderIndex == topDragRectangleGrid.SenderIndex && p.PortIndex == topDragRectangleGrid.PortIndex))
                        {
                            for (int i = 0; i < dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count; i++)
                            {
                                if (topDragRectangleGrid.ConnectIndex - (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count - 1 - i) != dragRectangleGridLayout_Screen.CurSelectedGridInfoList[i].ConnectIndex)
                                {
                                    string message;
                                    if (!CustomTransform.GetLanguageString("pro_selectBoxContinuity", _hsLangTable, out message))
                                    {
                                        message = "请选择连续箱体！";
                                    }
                                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                                    return;
                                }
                            }

                            // The cabinet just below the block goes above it: with block 4..6 it
                            // goes from 7 to 4 and the block becomes 5..7. If there is no such
                            // cabinet the block already ends the chain and cannot move down.
                            DragRectGridInfo dragRect = dragRectangleGridLayout_Screen.CurGridInfoList.Find(p => p.SenderIndex == topDragRectangleGrid.SenderIndex && p.PortIndex == topDragRectangleGrid.PortIndex && p.ConnectIndex == topDragRectangleGrid.ConnectIndex + 1);
                            if (dragRect != null)
                            {
                                dragRect.ConnectIndex -= (ushort)dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count;
                            }
                            else
                            {
                                string message;
                                if (!CustomTransform.GetLanguageString("pro_lastAccept", _hsLangTable, out message))
                                {
                                    message = "已经为末接收卡，不能移动！";
                                }
                                CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                                return;
                            }

                            for (int i = 0; i < dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count; i++)
                            {
                                dragRectangleGridLayout_Screen.CurSelectedGridInfoList[i].ConnectIndex++;
                            }

                            dragRectangleGridLayout_Screen.InvallidateDraw(false);
                        }
                        else
                        {
                            string message;
                            if (!CustomTransform.GetLanguageString("pro_portDifferent", _hsLangTable, out message))
                            {
                                message = "不同网口不能移动！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                    }
                    else
                    {
                        string message;
                        if (!CustomTransform.GetLanguageString("pro_includingNonRouting", _hsLangTable, out message))
                        {
                            message = "包含未走线箱体不能移动！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    string message;
                    if (!CustomTransform.GetLanguageString("pro_selectBox", _hsLangTable, out message))
                    {
                        message = "请选择箱体再移动！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
        }


        #endregion

        #endregion
        
        #endregion
    }
}
