using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.LctCommon;
using Nova.Control;
using SyveTra.GigabitSystem.Log;
using System.Drawing.Drawing2D;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 网格型屏体类型（像素点级调整）
    /// </summary>
    public partial class UC_LEDScreen_Standard : UserControl, I_UC_LEDScreen
    {
        /// <summary>
        /// 翻译界面语言
        /// </summary>
        /// <param name="hsTable">语言表</param>
        /// <param name="hsProxyTable"></param>
        /// <returns></returns>
        public bool UpdateLanguage(Hashtable hsTable, Hashtable hsProxyTable)
        {
            // Each label changes only when its key is found in the table; otherwise it keeps its
            // current text. The tables are kept for later lookups, such as the error messages in
            // UpdateValueToLedDisplayInfo.
            _hsLangTable = hsTable;
            _hsProtocalTable = hsProxyTable;
            string strLangValue = "";
            if (CustomTransform.GetLanguageString("EditIndex", _hsLangTable, out strLangValue))
            {
                ToolStripMenuItem_EditIndex.Text = strLangValue;
            }
            if (CustomTransform.GetLanguageString("IndexClear", _hsLangTable, out strLangValue))
            {
                ToolStripMenuItem_Clear.Text = strLangValue;
            }

            if (_isSerdes)//增加串行通讯口子
            {
                if (CustomTransform.GetLanguageString("groupBox_PortIndex_ConnnectSerdes", _hsLangTable, out strLangValue))
                {
                    groupBox_PortIndex.Text = strLangValue;//修改透传的lable为连接串行通讯口.
                }
            }
            else
            {
                if (CustomTransform.GetLanguageString("groupBox_PortIndex_ConnectPort", _hsLangTable, out strLangValue))
                {
                    groupBox_PortIndex.Text = strLangValue;
                }
            }



            if (CustomTransform.GetLanguageString("chk_IsEnableSync_ToolTip", _hsLangTable, out strLangValue))
            {
                toolTip1.SetToolTip(chk_IsEnableSync, strLangValue);
            }
            if (CustomTransform.GetLanguageString("lb_ScreenTotalSize_ToolTip", _hsLangTable, out strLangValue))
            {
                toolTip1.SetToolTip(lb_ScreenTotalSize, strLangValue);
            }
            // A virtual sender uses its own keys for the two buttons.
            if (_hwDeviceType == NSCardType.VirtualSender)
            {
                if (CustomTransform.GetLanguageString("crystalButton_ClearPortAllScanInVirtualSender", _hsLangTable, out strLangValue))
                {
                    crystalButton_ClearPortAllScan.Text = strLangValue;
                }
                if (CustomTransform.GetLanguageString("crystalButton_SetSizeInVirtualSender", _hsLangTable, out strLangValue))
                {
                    crystalButton_SetSize.Text = strLangValue;
                }
            }
            else
            {
                if (CustomTransform.GetLanguageString("crystalButton_ClearPortAllScan", _hsLangTable, out strLangValue))
                {
                    crystalButton_ClearPortAllScan.Text = strLangValue;
                }
                if (CustomTransform.GetLanguageString("crystalButton_SetSize", _hsLangTable, out strLangValue))
                {
                    crystalButton_SetSize.Text = strLangValue;
                }

                if (_isSerdes)//增加串行通讯口子
                {
                    if (CustomTransform.GetLanguageString("groupBox_PortIndex_ConnnectSerdes", _hsLangTable, out strLangValue))
                    {
                        groupBox_PortIndex.Text = strLangValue;//修改透传的lable为连接串行通讯口.
                    }
                }
                else
                {
                    if (CustomTransform.GetLanguageString("groupBox_PortIndex_ConnectPort", _hsLangTable, out strLangValue))
                    {
                        groupBox_PortIndex.Text = strLangValue;
                    }
                }


            }

            if (CustomTransform.GetLanguageString("crystalButton_ClearGridOneScan", _hsLangTable, out strLangValue))
            {
                toolTip1.SetToolTip(button_ClearGridOneScan, strLangValue);
            }
            if (CustomTransform.GetLanguageString("crystalButton_ClearPortAllScan", _hsLangTable, out strLangValue))
            {
                toolTip1.SetToolTip(button_ClearPortAllScan, strLangValue);
            }

            // The virtual-mode names are refreshed before the grid and combo boxes are translated.
            UpdateComboBoxLaguage(hsTable, hsProxyTable);
            scannerDataGridView_scannerCollection.UpdateLanguage(hsTable, hsProxyTable);
            this.ChangeComboBoxtagLug();

            return true;
        }
        /// <summary>
        /// 更新服务器语言文件
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Only stores the file names; no text is changed here.
            _proxyLangName = proxyLangName;
            this._langFileName = langFileName;
            return true;
        }
        private void UpdateComboBoxLaguage(Hashtable hsTable, Hashtable hsProxyTable)
        {
            // Slots 0 to 4 must stay in the order VirtualModeToString reads them, with slot 4 for
            // any unrecognised mode. A missing key leaves that slot unchanged.
            string langValue = string.Empty;
            if (CustomTransform.GetLanguageString("NoVirtual", hsTable, out langValue))
            {
                _strVirtualMode[0] = langValue;
            }
            if (CustomTransform.GetLanguageString("ThreeLight", hsTable, out langValue))
            {
                _strVirtualMode[1] = langValue;
            }
            if (CustomTransform.GetLanguageString("FourLightFirst", hsTable, out langValue))
            {
                _strVirtualMode[2] = langValue;
            }
            if (CustomTransform.GetLanguageString("FourLightSecond", hsTable, out langValue))
            {
                _strVirtualMode[3] = langValue;
            }
            if (CustomTransform.GetLanguageString("Unknown", hsTable, out langValue))
            {
                _strVirtualMode[4] = langValue;
            }
        }

        /// <summary>
        /// 将界面数据更新到屏体对象LedDisplayInfo中；
        /// </summary>
        public bool UpdateValueToLedDisplayInfo()
        {
            try
            {
                ushort cols;
                ushort rows;

                #region 总宽度和总高度
                // Column and row counts must resolve before anything is written. On failure the
                // grid size is left unchanged and the user is told the parameters are not
                // supported.
                if (!TryResolveScreenColsRows(out cols, out rows))
                {
                    SystemLogCtrl.Error("UpdateValueToLedDisplayInfo: cannot resolve cols/rows");
                    string msg = string.Empty;
                    if (!CustomTransform.GetLanguageString("NotSupportParameters", _hsLangTable, out msg))
                    {
                        msg = "当前设置的参数不支持!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, msg);
                    return false;
                }
                // Sizes the grid before the loop below indexes it by [i, j].
                this._ledDisplayInfo.SetScreenSbColsAndRows(cols, rows);

                // 设置起始X/Y
                ushort startX;
                ushort startY;
                ResolveScreenXY(out startX, out startY);
                this._ledDisplayInfo.X = startX;
                this._ledDisplayInfo.Y = startY;
                #endregion

                #region 修改每个ScanBoardRegionInfo的数值
                int scanRegionStartX = 0;
                int scanRegionStartY = 0;
                // Columns are outer and rows inner. Each cell's X comes from the cell to its left
                // in the same row, already placed in the previous column pass. Y accumulates down
                // the column from the screen's Y. Two columns of 128 x 64 cells starting at (0,0)
                // place cell (1,1) at X 128, Y 64.
                for (int i = 0; i < cols; i++)
                {
                    // Y restarts at the screen's top for every column.
                    scanRegionStartY = this._ledDisplayInfo.Y;
                    for (int j = 0; j < rows; j++)
                    {
                        ScanBoardRegionInfo scanBoardRegion = null;
                        try
                        {
                            if (i > 0)
                            {
                                scanRegionStartX = this._ledDisplayInfo[i-1, j].X + this._ledDisplayInfo[i-1, j].Width;
                            }
                            else
                            {
                                scanRegionStartX = this._ledDisplayInfo.X;
                            }

                            scanBoardRegion = this._ledDisplayInfo[i, j];

                            // The grid values are applied before the position is set, so the
                            // Height read below for the next Y is whatever this cell holds after
                            // this call.
                            ApplyGridRegionInfoToBusiness(scanBoardRegion, i, j);
                            // The cell's place in the grid, by which the saved screen is read back.
                            scanBoardRegion.ColIndexInScreen = i;
                            scanBoardRegion.RowIndexInScreen = j;

                            // Positions are summed as int so they cannot wrap. A value above 65535
                            // is refused here because Convert.ToUInt16 would throw an
                            // OverflowException. A screen X of 65500 followed by a 100-wide column
                            // gives 65600 and is refused.
                            if (scanRegionStartX > 65535)
                            {
                                string msg = string.Empty;
                                if (!CustomTransform.GetLanguageString("ScanerColumnsOverFlow", _hsLangTable, out msg))
                                {
                                    msg = "接收卡列的总宽度和横向偏移和超出了最大值65535!";
                                }

                                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                                return false;
                            }
                            if (scanRegionStartY > 65535)
                            {
                                string msg = string.Empty;
                                if (!CustomTransform.GetLanguageString("ScanerRowsOverFlow", _hsLangTable, out msg))
                                {
                                    msg = "接收卡行的总高度和纵向偏移之和超出了最大值65535";
                                }

                                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                                return false;
                            }
                            scanBoardRegion.X = Convert.ToUInt16(scanRegionStartX);
                            scanBoardRegion.Y = Convert.ToUInt16(scanRegionStartY);
                            // The next cell down starts where this one ends: Y 64 with Height 64
                            // gives 128.
                            scanRegionStartY = scanBoardRegion.Y + scanBoardRegion.Height;

                            // DviSelect is copied only when sender properties are present.
                            // Otherwise each region keeps its own value.
                            if (null != SenderProp)
                            {
                                scanBoardRegion.DviSelect = this.SenderProp.DviSelect;
                            }
                        }
                        catch (Exception excp)
                        {
                            // A failure inside one cell is only logged and returns false without a
                            // message box. The outer handler shows its message only for errors
                            // outside the per-cell block.
                            SystemLogCtrl.Error(string.Format("UC_LEDScreen_Standard:UpdateValueToLedDisplayInfo:cell({0},{1}) {2}", i, j, excp.ToString()));
                            return false;
                        }
                    }
                }
                
                // Called only once every region has its X and Y.
                ApplyDviOffsetToScanRegionsSafe();

                // A checked box sets zoom-out with scale 2 on that axis. An unchecked or missing
                // box resets that axis to normal with scale 1.
                if (this.checkBox_scaleX != null && this.checkBox_scaleX.Checked)
                {
                    this._ledDisplayInfo.ScrAdjustParams.ScreenXZoomType = ZoomType.ZoomTypeZoomOut;
                    this._ledDisplayInfo.ScrAdjustParams.ScreenXScale = 2;
                }
                else
                {
                    this._ledDisplayInfo.ScrAdjustParams.ScreenXZoomType = ZoomType.None;
                    this._ledDisplayInfo.ScrAdjustParams.ScreenXScale = 1;
                }
                if (this.checkBox_scaleY != null && this.checkBox_scaleY.Checked)
                {
                    this._ledDisplayInfo.ScrAdjustParams.ScreenYZoomType = ZoomType.ZoomTypeZoomOut;
                    this._ledDisplayInfo.ScrAdjustParams.ScreenYScale = 2;
                }
                else
                {
                    this._ledDisplayInfo.ScrAdjustParams.ScreenYZoomType = ZoomType.None;
                    this._ledDisplayInfo.ScrAdjustParams.ScreenYScale = 1;
                }
                #endregion
            }
            catch (Exception ex)
            {

                SystemLogCtrl.Error("UC_LEDScreen_Standard.UpdateValueToLedDisplayInfo: " + ex?.ToString());
                string msg = string.Empty;
                if (!CustomTransform.GetLanguageString("NotSupportParameters", _hsLangTable, out msg))
                {
                    msg = "当前设置的参数不支持!";
                }

                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg);
                return false;
            }
            return true;
        }

        private string VirtualModeToString(VirtualModeType virtualMode)
        {
            string text = "";
            // Any value outside the four listed modes shows the text in slot 4.
            switch (virtualMode)
            {
                case VirtualModeType.None://无虚拟像素
                    text=_strVirtualMode[0];
                    break;
                case VirtualModeType.Led3://1个虚拟3个灯
                    text = _strVirtualMode[1];
                    break;
                case VirtualModeType.Led4Mode1://1个虚拟4个灯方式1
                    text = _strVirtualMode[2];
                    break;
                case VirtualModeType.Led4Mode2://1个虚拟4个灯方式2
                    text = _strVirtualMode[3];
                    break;
                default:
                    text = _strVirtualMode[4];
                    break;
            }

            return text;
        }

        bool FindScannerDataGridViewConfigSendAndPort(out List<string> portInfo)
        {
            // Each sender-port key appears once, in the order first met while scanning column by
            // column. Always returns true, even for an empty grid.
            portInfo = new List<string>();
            ScanBoardRegionInfo scanBoardRegionInfo;
            string key = "";
            int colCount = this.scannerDataGridView_scannerCollection.ColumnCount;
            int rowCount = this.scannerDataGridView_scannerCollection.RowCount;

            for (int i = 0; i < colCount; i++)
            {
                for (int j = 0; j < rowCount; j++)
                {
                    scanBoardRegionInfo = new ScanBoardRegionInfo();
                    if (this.scannerDataGridView_scannerCollection.GetScannerRegionInfo(i, j, ref scanBoardRegionInfo) &&
                        scanBoardRegionInfo != null)
                    {
                        key = GetSenderPortStr(scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex);
                        if (!portInfo.Contains(key))
                        {
                            portInfo.Add(key);
                        }
                    }
                }
            }
            return true;
        }

        bool FindAllScanerInfoList(out Dictionary<string, List<ScanBoardRegionLocation>> scanerInfoList)
        {
            // Groups cells by sender-port key in column-major order; UpdateConnectLine sorts each
            // group by ConnectIndex. Always returns true.
            scanerInfoList = new Dictionary<string, List<ScanBoardRegionLocation>>();
            int colCount = this.scannerDataGridView_scannerCollection.ColumnCount;
            int rowCount = this.scannerDataGridView_scannerCollection.RowCount;
            ScanBoardRegionInfo scanBoardRegionInfo;
            string key = "";
            for (int i = 0; i < colCount; i++)
            {
                for (int j = 0; j < rowCount; j++)
                {
                    scanBoardRegionInfo = new ScanBoardRegionInfo();
                    if (this.scannerDataGridView_scannerCollection.GetScannerRegionInfo(i, j, ref scanBoardRegionInfo) &&
                        scanBoardRegionInfo != null)
                    {
                        key = GetSenderPortStr(scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex);
                        ScanBoardRegionLocation scanBoardRegionLocation = new ScanBoardRegionLocation();
                        scanBoardRegionLocation.colIndex = i;
                        scanBoardRegionLocation.rowIndex = j;
                        scanBoardRegionLocation.sacnBoInfo = (ScanBoardRegionInfo)scanBoardRegionInfo.Clone();

                        if (!scanerInfoList.ContainsKey(key))
                        {
                            List<ScanBoardRegionLocation> tempList = new List<ScanBoardRegionLocation>();
                            tempList.Add(scanBoardRegionLocation);
                            scanerInfoList.Add(key, tempList);
                        }
                        else
                        {
                            scanerInfoList[key].Add(scanBoardRegionLocation);
                        }
                    }
                }
            }
            return true;
        }

#if UC_LEDSCREEN_STANDARD_COPY // repeats members that UC_LEDScreen_Standard.ConnectLines.cs holds fuller
        bool UpdateConnectLine(Graphics graphics)
        {
            Dictionary<string, List<ScanBoardRegionLocation>> scanerInfoList;
            FindAllScanerInfoList(out scanerInfoList);
            if (scanerInfoList != null)
            {
                int count = 0;//包含的网口信息个数
                int sender = 0;
                int port = 0;
                int circleWidth = 16;
                Rectangle rect;
                Rectangle rect2;
                RectangleF rectF;
                Color connectColor = Color.Black;

                int startX;
                int startY;
                int endX;
                int endY;
                int width = 0;
                int height = 0;
                int scanBoardRegionX = 0;
                int scanBoardRegionY = 0;
                int scanBoardRegionWidth = 0;
                int scanBoardRegionHeight = 0;
                Point pointIntersection = new Point(0, 0);
                foreach (string key in scanerInfoList.Keys)
                {
                    ParseSenderPort(key, out sender, out port);
                    // The sender 0, port 0 key marks cells with no assignment, and 255 marks an
                    // invalid sender or port; neither gets a line. A chain of one cell has no
                    // segment to draw.
                    if (key == GetSenderPortStr(0, 0))
                    {//key=0-0 是默认值
                        continue;
                    }
                    if (sender == 255 || port == 255)
                    {//无效的值
                        continue;
                    }
                    if (scanerInfoList[key].Count == 1)
                    {
                        //只有1个灯板连接信息，不连线
                        continue;
                    }
                    // Segments join each cell to the next in ConnectIndex order. List.Sort is not
                    // stable, so cells with equal ConnectIndex may be joined in either order.
                    scanerInfoList[key].Sort((ScanBoardRegionLocation first, ScanBoardRegionLocation second) =>//排序
                    {
                        if (first.sacnBoInfo.ConnectIndex < second.sacnBoInfo.ConnectIndex)
                        {
                            return -1;
                        }
                        else if (first.sacnBoInfo.ConnectIndex == second.sacnBoInfo.ConnectIndex)
                        {
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    });


                    // Ports 1, 2 and 3 get green, yellow and blue. Any port whose remainder is 0,
                    // such as 4 or 8, falls to the default black.
                    switch (port % 4)
                    {
                        case 1:
                            connectColor = Color.FromArgb(58, 179, 0);
                            break;
                        case 2:
                            connectColor = Color.Yellow;
                            break;
                        case 3:
                            connectColor = Color.Blue;
                            break;
                        case 4:
                            connectColor = Color.Cyan;
                            break;
                        default:
                            connectColor = Color.Black;
                            break;
                    }

                    using (Pen connectPen = new Pen(connectColor, 3))//连接线画笔
                    {
                        count = scanerInfoList[key].Count;
                        // The header sizes are the left and top limits of the cell area. They
                        // serve as offsets in the estimates and as the visibility bounds below.
                        height = this.scannerDataGridView_scannerCollection.ColumnHeadersHeight;
                        width = this.scannerDataGridView_scannerCollection.RowHeadersWidth;
                        for (int i = 0; i < count - 1; i++)
                        {
                            //起点和终点
                            rect = this.scannerDataGridView_scannerCollection.GetCellDisplayRectangle(scanerInfoList[key][i].colIndex,
                                scanerInfoList[key][i].rowIndex, false);
                            rect2 = this.scannerDataGridView_scannerCollection.GetCellDisplayRectangle(scanerInfoList[key][i + 1].colIndex,
                                scanerInfoList[key][i + 1].rowIndex, false);
                            // GetCellDisplayRectangle returns an empty rectangle for a cell that
                            // is not on screen, so a zero X or Y is taken to mean the cell is
                            // hidden. When both ends of a pair are hidden, the pair is skipped and
                            // nothing is drawn between them.
                            if ((rect.X == 0 || rect.Y == 0) && (rect2.X == 0 || rect2.Y == 0))
                            {//都不可见
                                 //下一个连接的灯板	
                                scanBoardRegionWidth = this.scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i].colIndex].Width;//调整
                                scanBoardRegionHeight = this.scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i].rowIndex].Height;//调整

                                startX = (scanerInfoList[key][i].colIndex + 1) * scanBoardRegionWidth - this.scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value - scanBoardRegionWidth / 2 + width;
                                startY = (scanerInfoList[key][i].rowIndex + 1) * scanBoardRegionHeight - this.scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value - scanBoardRegionHeight / 2 + height;

                                scanBoardRegionWidth = this.scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i + 1].colIndex].Width;//调整
                                scanBoardRegionHeight = this.scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i + 1].rowIndex].Height;//调整
                                endX = (scanerInfoList[key][i + 1].colIndex + 1) * scanBoardRegionWidth - this.scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value - scanBoardRegionWidth / 2 + width;
                                endY = (scanerInfoList[key][i + 1].rowIndex + 1) * scanBoardRegionHeight - this.scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value - scanBoardRegionHeight / 2 + height;
                                continue;
                            }
                            else if ((rect.X == 0 || rect.Y == 0) && (rect2.X != 0 && rect2.Y != 0))
                            {//rect不可见
                                endX = rect2.X + rect2.Width / 2;
                                endY = rect2.Y + rect2.Height / 2;

                                //下一个连接的灯板	
                                scanBoardRegionWidth = this.scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i].colIndex].Width;//调整
                                scanBoardRegionHeight = this.scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i].rowIndex].Height;//调整

                                // When the hidden start shares a column with the visible end, it
                                // reuses the end's X so the line stays exactly vertical. Otherwise
                                // its X is estimated from column index, width and scroll position.
                                // Rows are handled the same way below.
                                if (scanerInfoList[key][i].colIndex == scanerInfoList[key][i + 1].colIndex)
                                {
                                    startX = endX;
                                }
                                else
                                {
                                    // Estimated centre of a hidden cell, assuming every column has
                                    // this cell's column width: (col + 1) * w - scroll - w / 2 +
                                    // row header width. Column 3, width 40, scrolled 100 and row
                                    // headers 50 give 160 - 100 - 20 + 50 = 90.
                                    startX = (scanerInfoList[key][i].colIndex + 1) * scanBoardRegionWidth - this.scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value - scanBoardRegionWidth / 2 + width;
                                }
                                if (scanerInfoList[key][i].rowIndex == scanerInfoList[key][i + 1].rowIndex)
                                {
                                    startY = endY;
                                }
                                else
                                {
                                    startY = (scanerInfoList[key][i].rowIndex + 1) * scanBoardRegionHeight - this.scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value - scanBoardRegionHeight / 2 + height;
                                }
                            }
                            else if ((rect2.X == 0 || rect2.Y == 0) && (rect.X != 0 && rect.Y != 0))
                            {//rect2不可见
                                startX = rect.X + rect.Width / 2;
                                startY = rect.Y + rect.Height / 2;

                                //下一个连接的灯板	
                                scanBoardRegionWidth = this.scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i + 1].colIndex].Width;//调整
                                scanBoardRegionHeight = this.scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i + 1].rowIndex].Height;//调整

                                // This mirrors the case above. The hidden end is estimated from
                                // its own column width and row height, and it reuses the start's X
                                // or Y when both cells share a column or row.
                                if (scanerInfoList[key][i + 1].colIndex == scanerInfoList[key][i].colIndex)
                                {
                                    endX = startX;
                                }
                                else
                                {
                                    endX = (scanerInfoList[key][i + 1].colIndex + 1) * scanBoardRegionWidth - this.scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value - scanBoardRegionWidth / 2 + width;
                                }
                                if (scanerInfoList[key][i + 1].rowIndex == scanerInfoList[key][i].rowIndex)
                                {
                                    endY = startY;
                                }
                                else
                                {
                                    endY = (scanerInfoList[key][i + 1].rowIndex + 1) * scanBoardRegionHeight - this.scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value - scanBoardRegionHeight / 2 + height;
                                }

                            }
                            else
                            {
                                startX = rect.X + rect.Width / 2;
                                startY = rect.Y + rect.Height / 2;

                                endX = rect2.X + rect2.Width / 2;
                                endY = rect2.Y + rect2.Height / 2;
                            }

                            // When either end was estimated, the segment is cut where it crosses
                            // the column-header or row-header edge. The visible part then stops at
                            // the header instead of running over it. Only a hidden end is ever
                            // replaced.
                            if ((rect2.X == 0 || rect2.Y == 0 || rect.X == 0 || rect.Y == 0))
                            {
                                if (GetLineIntersectionOfColHead(new Point(startX, startY), new Point(endX, endY), ref pointIntersection))
                                {//有交点
                                    // The end with the smaller Y lies above the header edge. It is
                                    // replaced only if its cell is hidden.
                                    if (startY > endY)
                                    {//不相等
                                        if (rect2.X == 0 || rect2.Y == 0)
                                        {
                                            endX = pointIntersection.X;
                                            endY = pointIntersection.Y;
                                        }
                                    }
                                    else
                                    {
                                        if (rect.X == 0 || rect.Y == 0)
                                        {
                                            startX = pointIntersection.X;
                                            startY = pointIntersection.Y;
                                        }
                                    }
                                }
                                if (GetLineIntersectionOfRowHead(new Point(startX, startY), new Point(endX, endY), ref pointIntersection))
                                {//有交点
                                    // The row headers work the same way: the end with the smaller
                                    // X is replaced, and only when its cell is hidden.
                                    if (startX > endX)
                                    {
                                        if (rect2.X == 0 || rect2.Y == 0)
                                        {
                                            endX = pointIntersection.X;
                                            endY = pointIntersection.Y;
                                        }
                                    }
                                    else
                                    {
                                        if (rect.X == 0 || rect.Y == 0)
                                        {
                                            startX = pointIntersection.X;
                                            startY = pointIntersection.Y;
                                        }
                                    }
                                }
                            }

                            // A segment is drawn only when both ends lie right of the row headers
                            // and below the column headers. Otherwise it is dropped without
                            // further clipping.
                            if (startX >= width && startY >= height)
                            {//在可视范围内才进行更新

                                if (endX >= width && endY >= height)
                                {
                                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    graphics.DrawLine(connectPen, startX, startY, endX, endY);//画线
                                    scanBoardRegionWidth = this.scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i].colIndex].Width;//调整
                                    scanBoardRegionHeight = this.scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i].rowIndex].Height;//调整
                                    DrawArrowsForConnectLine(graphics, new Point(startX, startY), new Point(endX, endY), scanBoardRegionHeight, scanBoardRegionWidth, connectColor);//画箭头
                                }
                            }
                            // The start mark goes on the first cell of the chain and the end mark
                            // on the last, each only when that cell is displayed. With count
                            // cells, the last pair is i = count - 2.
                            if (i == 0)
                            {
                                using (SolidBrush sd = new SolidBrush(Color.GreenYellow))
                                {
                                    if (rect.X != 0 && rect.Y != 0)
                                    {
                                        // A 16 px circle is centred on the cell. For a cell at X
                                        // 100 with width 40, the circle spans 112 to 128.
                                        rectF = new RectangleF(rect.X + rect.Width / 2 - circleWidth / 2, rect.Y + rect.Height / 2 - circleWidth / 2, circleWidth, circleWidth);
                                        graphics.FillEllipse(sd, rectF);
                                        DrawString(graphics, rectF, "S", Color.Magenta);
                                    }
                                }
                            }
                            if (i == count - 2)
                            {
                                using (SolidBrush sd = new SolidBrush(Color.Magenta))
                                {
                                    if (rect2.X != 0 && rect2.Y != 0)
                                    {
                                        rectF = new RectangleF(rect2.X + rect2.Width / 2 - circleWidth / 2, rect2.Y + rect2.Height / 2 - circleWidth / 2, circleWidth, circleWidth);
                                        graphics.FillEllipse(sd, rectF);
                                        DrawString(graphics, rectF, "E", Color.GreenYellow);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 计算连线与列头的交点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="intersection"></param>
        /// <returns></returns>
        private bool GetLineIntersectionOfColHead(Point p1, Point p2, ref Point intersection)
        {
            int rowHeaderWidth = this.scannerDataGridView_scannerCollection.RowHeadersWidth;
            int colHeaderHeight = this.scannerDataGridView_scannerCollection.ColumnHeadersHeight;
            int scannerWidth = this.scannerDataGridView_scannerCollection.Width;
            if (p1.Y == p2.Y)
            {//相同
                return false;
            }
            // If both ends are below the header edge, the line never reaches it. Equal Y is
            // rejected first because the formula below divides by p1.Y - p2.Y.
            if (p1.Y > colHeaderHeight && p2.Y > colHeaderHeight)
            {//没有交点
                return false;
            }

            // A vertical line meets the edge at its own X. Only an X beyond the control's width is
            // rejected.
            if (p1.X == p2.X)
            {//是垂线,相交在同一个点,不在边上就是不相交
                if (p2.X > scannerWidth)
                {
                    return false;
                }
                intersection = new Point(p1.X, colHeaderHeight);
                return true;
            }

            //有交点,计算交点:在列头的横坐标
            int x = (colHeaderHeight * (p1.X - p2.X) - p1.X * p2.Y + p1.Y * p2.X) / (p1.Y - p2.Y);
            // x is where the line through p1 and p2 meets y = colHeaderHeight, truncated by
            // integer division. p1 (100,10), p2 (200,60) and a header height of 30 give 140. A
            // point left of the row headers or past the control's width does not count.
            if (x > scannerWidth || x < rowHeaderWidth)
            {//不在列头范围
                return false;
            }
            intersection = new Point(x, colHeaderHeight);
            return true;
        }

        /// <summary>
        /// 计算连线与行头的交点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="intersection"></param>
        /// <returns></returns>
        private bool GetLineIntersectionOfRowHead(Point p1, Point p2, ref Point intersection)
        {
            int rowHeaderWidth = this.scannerDataGridView_scannerCollection.RowHeadersWidth;
            int colHeaderHeight = this.scannerDataGridView_scannerCollection.ColumnHeadersHeight;
            int scannerHeight = this.scannerDataGridView_scannerCollection.Height;
            // Equal X is rejected first because the formula below divides by p1.X - p2.X.
            if (p1.X == p2.X)
            {//相同
                return false;
            }
            if (p1.X > rowHeaderWidth && p2.X > rowHeaderWidth)
            {//没有交点
                return false;
            }
            // A horizontal line meets the edge at its own Y. Only a Y beyond the control's height
            // is rejected.
            if (p1.Y == p2.Y)
            {//是水平线,相交在同一个点,不在边上就是不相交
                if (p2.Y > scannerHeight)
                {
                    return false;
                }
                intersection = new Point(rowHeaderWidth, p1.Y);
                return true;
            }

            //有交点,计算交点:在行头的纵坐标
            int y = (rowHeaderWidth * (p1.Y - p2.Y) + p1.X * p2.Y - p1.Y * p2.X) / (p1.X - p2.X);
            // y is where the line meets x = rowHeaderWidth, truncated by integer division. p1
            // (20,100), p2 (120,300) and a row header width of 50 give 160. A point above the
            // column headers or below the control's height does not count.
            if (y > scannerHeight || y < colHeaderHeight)
            {//不在行头范围内
                return false;
            }
            intersection = new Point(rowHeaderWidth, y);
            return true;
        }


        private void DrawString(Graphics graphics, RectangleF rectangleF, string str, Color clr)
        {
            // The font, brush and format are created on each call and disposed on return.
            using (Font font = new Font("宋体", 13, System.Drawing.FontStyle.Bold))
            {
                using (SolidBrush sb = new SolidBrush(clr))
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        graphics.DrawString(str, font, sb, rectangleF, sf);
                    }
                }
            }
        }
#endif

        /// <summary>
        /// Draws one filled triangle in the middle of the segment, pointing from p1 to p2.
        /// </summary>
        private bool DrawArrowsForConnectLine(Graphics graphics, Point p1, Point p2, int cellHeight, int cellWidth, Color clr)
        {
            Point[] arrowCoordinate = new Point[3];//箭头三个顶点
            int startEndDistance = 10; //箭头的线与正中间的距离
            Size sz = new Size(10, 10);//箭头的尺寸
            Point symbolsPoint = new Point(10, 10);//正中央的箭头的顶点坐标
            GraphicsPath path = new GraphicsPath();
            Matrix m = new Matrix();
            PointF ptF;

            using (SolidBrush sb = new SolidBrush(Color.Tomato))
            {
                try
                {
                    //直线的角度
                    double angle = Math.Atan((p2.Y - p1.Y) / (double)(p2.X - p1.X)) * 180 / Math.PI;
                    // Math.Abs folds the slope to 0 to 90 degrees, and the quadrant tests below
                    // restore the direction. For a vertical line the double division by zero gives
                    // infinity and an angle of 90, not an exception.
                    angle = Math.Abs(angle);
                    double rotateAngle = 0;
                    // The direction is mapped to a clockwise angle from north to match the
                    // upward-pointing triangle: east is 90, south 180, west -90 and north 0. A
                    // line from (0,0) to (10,10) has an angle of 45, is rotated 135 and points
                    // south-east.
                    if (p2.Y >= p1.Y && p2.X >= p1.X)
                    {
                        rotateAngle = angle + 90;
                    }
                    else if (p2.Y >= p1.Y && p2.X < p1.X)
                    {
                        rotateAngle = -(angle + 90);
                    }
                    else if (p2.Y < p1.Y && p2.X >= p1.X)
                    {
                        rotateAngle = 90 - angle;
                    }
                    else if (p2.Y < p1.Y && p2.X < p1.X)
                    {
                        rotateAngle = -(90 - angle);
                    }

                    //中间点的坐标

                    //中间点的坐标只有上下可能并且离startEndDistance的距离就是中间的箭头位置 
                    if (p1.X == p2.X)
                    {
                        // For a vertical or horizontal line, the base is moved 10 px back toward
                        // the start. After rotation the tip then sits on the midpoint. Coincident
                        // points draw nothing and return false.
                        if (p1.Y > p2.Y)
                        {
                            symbolsPoint = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 + startEndDistance);
                        }
                        else if (p1.Y < p2.Y)
                        {
                            symbolsPoint = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 - startEndDistance);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (p1.Y == p2.Y)
                    {
                        if (p1.X > p2.X)
                        {
                            symbolsPoint = new Point((p1.X + p2.X) / 2 + startEndDistance, (p1.Y + p2.Y) / 2);
                        }
                        else if (p1.X < p2.X)
                        {
                            symbolsPoint = new Point((p1.X + p2.X) / 2 - startEndDistance, (p1.Y + p2.Y) / 2);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // For a diagonal line the base sits on the midpoint, so the tip lies just
                        // past it.
                        symbolsPoint = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                    }


                    //这条线上的箭头坐标
                    arrowCoordinate[0].X = symbolsPoint.X;
                    // The triangle is built pointing up, with its tip 10 px above symbolsPoint and
                    // its base centred on it, so a rotation of 0 means north.
                    arrowCoordinate[0].Y = symbolsPoint.Y - sz.Height;


                    arrowCoordinate[1].X = symbolsPoint.X - sz.Width / 2;
                    arrowCoordinate[1].Y = symbolsPoint.Y;


                    arrowCoordinate[2].X = symbolsPoint.X + sz.Width / 2;
                    arrowCoordinate[2].Y = symbolsPoint.Y;

                    //画该箭头
                    path.AddPolygon(arrowCoordinate);
                    ptF = new PointF(symbolsPoint.X, symbolsPoint.Y);
                    m.RotateAt((float)rotateAngle, ptF); //这里设置为计算所得的角度（正北为0度，顺时针，即正东为90度，单位为度）
                    path.Transform(m);
                    graphics.FillPath(sb, path);
                }
                finally
                {
                    if (sb != null)
                        sb.Dispose();
                    path.Dispose();
                    m.Dispose();
                }
            }
            return true;

        }

        /// <summary>
        /// 通过sender和port获取信息列表
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanerInfoList"></param>
        /// <returns></returns>
        private bool FindScanerInfoBySenderAndPortList(int senderIndex, int portIndex,
            out Dictionary<string, ScanBoardRegionInfo> scanerInfoList)
        {
            // Keys are GetColRowStr(i, j), and each cell is visited once. Returns true even when
            // nothing matches, so callers check for an empty result.
            scanerInfoList = new Dictionary<string, ScanBoardRegionInfo>();
            int colCount = this.scannerDataGridView_scannerCollection.ColumnCount;
            int rowCount = this.scannerDataGridView_scannerCollection.RowCount;
            ScanBoardRegionInfo scanBoardRegionInfo;

            for (int i = 0; i < colCount; i++)
            {
                for (int j = 0; j < rowCount; j++)
                {
                    scanBoardRegionInfo = new ScanBoardRegionInfo();
                    if (this.scannerDataGridView_scannerCollection.GetScannerRegionInfo(i, j, ref scanBoardRegionInfo) &&
                        scanBoardRegionInfo != null)
                    {
                        if (scanBoardRegionInfo.SenderIndex == senderIndex && scanBoardRegionInfo.PortIndex == portIndex)
                        {
                            scanerInfoList.Add(GetColRowStr(i, j), scanBoardRegionInfo);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 通过sender和port找到该路连接中ConnectIndex最大的位置
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="maxScanerIndexInfo"></param>
        /// <param name="colRow"></param>
        /// <returns></returns>
#if UC_LEDSCREEN_STANDARD_COPY // repeats members that UC_LEDScreen_Standard.ConnectLines.cs holds fuller
        private bool FindMaxScanerConnectIndexBySenderAndPort(int senderIndex, int portIndex,
            out ScanBoardRegionInfo maxScanerIndexInfo, out string colRow)
        {
            // When no cell matches, false is returned, colRow stays "0-0" and the result is a
            // fresh object. With <=, a later key in dictionary order wins a tie.
            maxScanerIndexInfo = new ScanBoardRegionInfo();
            colRow = "0-0";
            Dictionary<string, ScanBoardRegionInfo> scanerInfoList;
            if (!FindScanerInfoBySenderAndPortList(senderIndex, portIndex, out scanerInfoList))
            {
                return false;
            }
            if (scanerInfoList == null || scanerInfoList.Count == 0)
            {
                return false;
            }
            foreach (string key in scanerInfoList.Keys)
            {
                if (maxScanerIndexInfo.ConnectIndex <= scanerInfoList[key].ConnectIndex)
                {
                    maxScanerIndexInfo = scanerInfoList[key];
                    colRow = key;
                }
            }
            return true;
        }
#endif

        /// <summary>
        /// 通过sender和port找到该路连接中ConnectIndex最小的位置
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="minScanerIndexInfo"></param>
        /// <param name="colRow"></param>
        /// <returns></returns>
        private bool FindMixScanerConnectIndexBySenderAndPort(int senderIndex, int portIndex,
            out ScanBoardRegionInfo minScanerIndexInfo, out string colRow)
        {
            // The first entry seeds the minimum, and with >= a later key wins a tie. An empty
            // result returns false with colRow "0-0".
            minScanerIndexInfo = new ScanBoardRegionInfo();
            colRow = "0-0";
            Dictionary<string, ScanBoardRegionInfo> scanerInfoList;
            if (!FindScanerInfoBySenderAndPortList(senderIndex, portIndex, out scanerInfoList))
            {
                return false;
            }
            if (scanerInfoList == null || scanerInfoList.Count == 0)
            {
                return false;
            }
            bool flag = true;
            foreach (string key in scanerInfoList.Keys)
            {
                if (flag)
                {
                    flag = false;
                    minScanerIndexInfo = scanerInfoList[key];
                    colRow = key;
                }
                else
                {
                    if (minScanerIndexInfo.ConnectIndex >= scanerInfoList[key].ConnectIndex)
                    {
                        minScanerIndexInfo = scanerInfoList[key];
                        colRow = key;
                    }
                }
            }
            return true;
        }
    }
}
