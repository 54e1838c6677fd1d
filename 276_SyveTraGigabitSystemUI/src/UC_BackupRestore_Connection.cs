/*
 * Builds one tab per screen in ScreensList, each holding a ScannerDataGridView filled with that
 * screen's scan-board grid, and draws the sender/port connection paths over those grids. UpdateUI
 * creates the tabs and grids, registers two colour keys, and hands each screen to
 * LoadLEDDisplayInfo. LoadLEDDisplayInfo copies every board into the grid with its sender, port
 * and connection indices shifted to start at 1, and applies device-dependent grid flags plus
 * default virtual-map and DVI offset values. Every Paint of a grid runs UpdateConnectLine, which
 * regroups the grid's boards by sender-port key, orders each group by ConnectIndex and draws
 * arrowed lines between neighbours, clipping lines that reach under the headers. ScreensList and
 * HwDeviceType, and _senderProp for the Mercury and Gemini types, are read inside UpdateUI, so
 * they must be set before it runs.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_BackupRestore_Connection : UserControl
    {
        /// <summary>
        /// Overwritten by LoadLEDDisplayInfo for every screen it loads, so after UpdateUI it holds
        /// the VirtualMode of the last screen whose info was a StandardLEDDisplayInfo.
        /// </summary>
        VirtualModeType _virtualModeType;
        /// <summary>
        /// Only its DviSelect is read, and only when HwDeviceType is one of the Mercury or Gemini
        /// types; the short-circuit in LoadLEDDisplayInfo's conditions skips it for every other
        /// device type.
        /// </summary>
        SenderProperty _senderProp;
        /// <summary>
        /// 空白格点
        /// </summary>
        const byte BLANK_VALUE = 255;
        /// <summary>
        /// Starts at 1, the lowest of the keys 1 to 4 that InitLEDDisplayInfoDVIPoint creates;
        /// LoadLEDDisplayInfo passes it to SetDVIPoint.
        /// </summary>
        private byte _selectedDVIIndex = 1;
        /// <summary>
        /// Receives one grid per tab in the order UpdateUI creates them, which follows ScreensList
        /// order; nothing in this class removes entries.
        /// </summary>
        private List<ScannerDataGridView> _dataGridViewList = new List<ScannerDataGridView>();

        /// <summary>
        /// Decides, in LoadLEDDisplayInfo, whether the grid's Is1600AndDP flag is cleared or set
        /// and whether default DVI offsets are filled in.
        /// </summary>
        public NSCardType HwDeviceType { get; set; }

        public string SelectedPortName { get; set; }

        /// <summary>
        /// Read by UpdateUI with no null check, so it must be assigned first; an item that is not a
        /// StandardLEDDisplayInfo still gets a tab, but its grid gets no boards.
        /// </summary>
        public List<ILEDDisplayInfo> ScreensList { get; set; }


        /// <summary>
        /// 构造
        /// </summary>
        public UC_BackupRestore_Connection()
        {
            // Builds the fixed layout: a 50 px tip row, the tab control filling the middle row,
            // and a 90 px row holding the send button; UpdateUI later adds pages to the tab
            // control.
            InitializeComponent();
        }


        /// <summary>
        /// 设置连接连接图界面
        /// </summary>
        public void UpdateUI()
        {

            // Tab pages are appended to whatever the tab control already holds, so each call adds
            // one new page and one new grid per screen.
            for (int screenIndex = 0; screenIndex < ScreensList.Count; screenIndex++)
            {
                var item = ScreensList[screenIndex];
                TabPage tabPage = new TabPage();
                // Captions count from 1, so ScreensList[0] is shown as 屏1.
                tabPage.Text = "屏" + (screenIndex + 1).ToString();
                tabControl.TabPages.Add(tabPage);

                TableLayoutPanel tableLayoutPanel = new TableLayoutPanel
                {
                    RowCount = 2,
                    Dock = DockStyle.Fill,
                };
                // Row 0 is a fixed 30 px strip that nothing is put into; the grid goes into row 1,
                // whose style is AutoSize.
                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));

                System.Windows.Forms.RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
                tableLayoutPanel.RowStyles.Add(rowStyle);
                tabPage.Controls.Add(tableLayoutPanel);

                #region 设置扫描板集合表格
                // ScannerCols and ScannerRows start at 0 and are replaced with the screen's
                // scan-board counts in LoadLEDDisplayInfo.
                ScannerDataGridView scannerDataGridView_scannerCollection = new ScannerDataGridView
                {
                    DivideLineColor = System.Drawing.Color.RoyalBlue,
                    DivideLineWidth = 1,
                    EnableHeadersVisualStyles = false,
                    IsScannerGridAutoSize = true,
                    IsVirtualSender = false,
                    Location = new System.Drawing.Point(253, 104),
                    MultiSelect = true,
                    RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
                    {
                        Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter,
                        BackColor = System.Drawing.SystemColors.Control,
                        Font = new System.Drawing.Font("宋体", 9F,
                        System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                       134),
                        ForeColor = System.Drawing.SystemColors.WindowText,
                        SelectionBackColor = System.Drawing.SystemColors.Highlight,
                        SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                        WrapMode = System.Windows.Forms.DataGridViewTriState.True
                    },
                    RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders,
                    RowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
                    {
                        WrapMode = System.Windows.Forms.DataGridViewTriState.True,
                        Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter
                    },
                    ScannerCols = 0,
                    ScannerGridHeight = 80,
                    ScannerGridWidth = 95,
                    ScannerRows = 0,
                    ScreenModel = ScreenConfigModle.ScanBrdConnect,
                    SelectCellLineWidth = 3,
                    SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect,
                    DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
                    {
                        Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter,
                        BackColor = System.Drawing.Color.White,
                        Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                       134),
                        ForeColor = System.Drawing.Color.DarkGray,
                        SelectionBackColor = System.Drawing.Color.DarkGray,
                        SelectionForeColor = System.Drawing.Color.DarkGreen,
                        WrapMode = System.Windows.Forms.DataGridViewTriState.False
                    },
                    AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None,
                    Dock = DockStyle.Fill,
                    AllowUserToAddRows = false,
                    AllowUserToResizeColumns = false,
                    AllowUserToResizeRows = false,
                    CellBorderStyle = DataGridViewCellBorderStyle.Raised,
                    ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                    SelectCellBorderColor = System.Drawing.Color.Green
                };
                scannerDataGridView_scannerCollection.RowTemplate.Height = 23;
                // Connection lines are not stored anywhere; this handler recomputes them from the
                // grid's cells, header sizes and scroll values on each repaint, so scrolling
                // redraws them in the right place.
                scannerDataGridView_scannerCollection.Paint += ScannerDataGridView_scannerCollection_Paint;
                tableLayoutPanel.Controls.Add(scannerDataGridView_scannerCollection, 0, 1);
                _dataGridViewList.Add(scannerDataGridView_scannerCollection);

                SyveTra.GigabitSystem.Control.ScannerDataGridView.ScannerColor scannerClr = new SyveTra.GigabitSystem.Control.ScannerDataGridView.ScannerColor
                {
                    BackColor = System.Drawing.Color.White,
                    ForeColor = System.Drawing.Color.DarkGray,
                    SelBackColor = System.Drawing.Color.FromArgb(63, 0, 0),
                    SelForeColor = System.Drawing.Color.FromArgb(64, 127, 127)
                };
                // Colour set for key "0-0", which is also the key UpdateConnectLine skips, so
                // boards keyed 0-0 are coloured but never joined by a line.
                scannerDataGridView_scannerCollection.AddScannerColor(GetScannerClrKey(0, 0), scannerClr);

                SyveTra.GigabitSystem.Control.ScannerDataGridView.ScannerColor virtualSenderClr = new SyveTra.GigabitSystem.Control.ScannerDataGridView.ScannerColor()
                {
                    BackColor = System.Drawing.Color.DarkGray,
                    ForeColor = System.Drawing.Color.Black,
                    SelBackColor = System.Drawing.Color.FromArgb(63, 0, 0),
                    SelForeColor = System.Drawing.Color.FromArgb(192, 255, 255)
                };
                // Key "255-1" is the one LoadLEDDisplayInfo gives every board whose SenderIndex
                // equals BLANK_VALUE, so empty positions show dark grey with black text.
                scannerDataGridView_scannerCollection.AddScannerColor(GetScannerClrKey(BLANK_VALUE, 1), virtualSenderClr);
                #endregion


                // The as cast yields null for any other display-info type, and LoadLEDDisplayInfo
                // then returns at once, leaving this grid at the 0 × 0 scanner size set above.
                LoadLEDDisplayInfo(item as SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo, scannerDataGridView_scannerCollection);

            }
        }

        private void ScannerDataGridView_scannerCollection_Paint(object sender, PaintEventArgs e)
        {
            // Only grids created in UpdateUI subscribe to this handler, so sender is one of those
            // grids.
            UpdateConnectLine(e.Graphics, sender as SyveTra.GigabitSystem.Control.ScannerDataGridView);
        }
        /// <summary>
        /// Builds the "sender-port" key, e.g. (2, 3) gives "2-3"; the format matches
        /// GetSenderPortStr, which lets UpdateConnectLine compare keys made by either method.
        /// </summary>
        private string GetScannerClrKey(byte senderIndex, byte portIndex)
        {
            return senderIndex.ToString() + "-" + portIndex.ToString();
        }

        /// <summary>
        /// Copies one screen's scan-board layout into its grid and applies the per-device settings.
        /// The boards written into the grid carry 1-based sender, port and connection indices, the
        /// form that FindAllScanerInfoList and UpdateConnectLine later read back. A null
        /// ledDisplayInfo returns before anything, including the grid flags, is touched.
        /// </summary>
        private void LoadLEDDisplayInfo(SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo ledDisplayInfo, SyveTra.GigabitSystem.Control.ScannerDataGridView scannerDataGridView_scannerCollection)
        {
            if (ledDisplayInfo == null)
            {
                return;
            }
            // True when HwDeviceType is a Mercury or Gemini type with DviSelect set to Visual or
            // Small, or when it is ProUHD_Jr, NovaProHD or Nova_PRO_500; Is1600AndDP ends up false
            // in that case and true otherwise. The same test is repeated before the DVI offsets
            // are initialised.
            if ((((HwDeviceType == NSCardType.Mercury_B) || (HwDeviceType == NSCardType.Mercury_Q) || (HwDeviceType == NSCardType.Gemini_B) || (HwDeviceType == NSCardType.Gemini_Q) || (HwDeviceType == NSCardType.Mercury_Q_II))
               && (_senderProp.DviSelect == DviSelectMode.Visual))
                || ((((HwDeviceType == NSCardType.Mercury_B) || (HwDeviceType == NSCardType.Mercury_Q) || (HwDeviceType == NSCardType.Gemini_B) || (HwDeviceType == NSCardType.Gemini_Q) || (HwDeviceType == NSCardType.Mercury_Q_II))
               && (_senderProp.DviSelect == DviSelectMode.Small)) || (HwDeviceType == NSCardType.ProUHD_Jr || HwDeviceType == NSCardType.NovaProHD || HwDeviceType == NSCardType.Nova_PRO_500)))//当设备为星光、单灵、双灵和单灵II时并且可视模式为大显或小显模式，或设备为Pro系列时该组件才不能直接选中
            {
                if (scannerDataGridView_scannerCollection.Is1600AndDP)
                {
                    scannerDataGridView_scannerCollection.Is1600AndDP = false;
                }
            }
            else if (!scannerDataGridView_scannerCollection.Is1600AndDP)
            {
                scannerDataGridView_scannerCollection.Is1600AndDP = true;
            }

            scannerDataGridView_scannerCollection.ScannerCols = ledDisplayInfo.ScanBoardCols;
            scannerDataGridView_scannerCollection.ScannerRows = ledDisplayInfo.ScanBoardRows;
            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo firstBrd = new SyveTra.GigabitSystem.Common.ScanBoardRegionInfo();
            // Walks column by column; positions that are null in ledDisplayInfo are not passed to
            // the grid at all.
            for (int colIndex = 0; colIndex < ledDisplayInfo.ScanBoardCols; colIndex++)
            {
                for (int rowIndex = 0; rowIndex < ledDisplayInfo.ScanBoardRows; rowIndex++)
                {
                    if (ledDisplayInfo[colIndex, rowIndex] != null)
                    {
                        // The index shift below acts on the object Clone() returns rather than on
                        // the entry read from ledDisplayInfo.
                        SyveTra.GigabitSystem.Common.ScanBoardRegionInfo tempBrdInfo = ledDisplayInfo[colIndex, rowIndex].Clone() as SyveTra.GigabitSystem.Common.ScanBoardRegionInfo;
                        string senderPortKey = "";
                        // Real boards get their 1-based key, e.g. SenderIndex 0 and PortIndex 2
                        // become 1 and 3 and the key "1-3"; blank boards keep SenderIndex 255 and
                        // get the "255-1" key registered in UpdateUI.
                        if (tempBrdInfo.SenderIndex != BLANK_VALUE)
                        {
                            tempBrdInfo = BusinessRegionInfoTransformToShowRegionInfo(tempBrdInfo);
                            senderPortKey = GetScannerClrKey(tempBrdInfo.SenderIndex, tempBrdInfo.PortIndex);
                        }
                        else
                        {
                            senderPortKey = GetScannerClrKey(BLANK_VALUE, 1);

                        }
                        scannerDataGridView_scannerCollection.SetScannerRegionInfo(colIndex, rowIndex, senderPortKey, tempBrdInfo);

                        // When the top-left position holds a board, the first entry of
                        // SelectedCells is deselected and cell [0, 0] becomes selected.
                        if ((colIndex == 0) && (rowIndex == 0))
                        {
                            if (scannerDataGridView_scannerCollection.SelectedCells.Count > 0)
                            {
                                scannerDataGridView_scannerCollection.SelectedCells[0].Selected = false;
                            }

                            scannerDataGridView_scannerCollection[0, 0].Selected = true;
                        }
                    }
                }
            }

            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanBoardRegionInfo = null;
            ledDisplayInfo.GetFirstScanBoardInList(out scanBoardRegionInfo);
            if (scanBoardRegionInfo != null)
            {
                scanBoardRegionInfo = scanBoardRegionInfo.Clone() as SyveTra.GigabitSystem.Common.ScanBoardRegionInfo;
                scanBoardRegionInfo = BusinessRegionInfoTransformToShowRegionInfo(scanBoardRegionInfo);

            }

            // Each loaded screen overwrites this field.
            _virtualModeType = ledDisplayInfo.VirtualMode;
            // A VirtualMap of 0 is replaced with 0xE4 and written back into the screen's
            // ScrAdjustParams, so the new value stays on the object held in ScreensList; any other
            // value is run through IntToVirtualMap.
            if (ledDisplayInfo.ScrAdjustParams.VirtualMap == 0)
            {
                ledDisplayInfo.ScrAdjustParams.VirtualMap = 0xE4;
            }
            else
            {
                IntToVirtualMap(ledDisplayInfo.ScrAdjustParams.VirtualMap);
            }
            scannerDataGridView_scannerCollection.CurrentCell = null;//不设置当前扫描板，用于清屏控制时

            // 初始化DVI偏移坐标
            if ((((HwDeviceType == NSCardType.Mercury_B) || (HwDeviceType == NSCardType.Mercury_Q) || (HwDeviceType == NSCardType.Gemini_B) || (HwDeviceType == NSCardType.Gemini_Q) || (HwDeviceType == NSCardType.Mercury_Q_II))
               && (_senderProp.DviSelect == DviSelectMode.Visual))
                || ((((HwDeviceType == NSCardType.Mercury_B) || (HwDeviceType == NSCardType.Mercury_Q) || (HwDeviceType == NSCardType.Gemini_B) || (HwDeviceType == NSCardType.Gemini_Q) || (HwDeviceType == NSCardType.Mercury_Q_II))
               && (_senderProp.DviSelect == DviSelectMode.Small)) || (HwDeviceType == NSCardType.ProUHD_Jr || HwDeviceType == NSCardType.NovaProHD || HwDeviceType == NSCardType.Nova_PRO_500)))
            {
                // Only in the device cases above are missing or wrongly sized DVI offsets replaced
                // with four zero points.
                SetDVIPoint(ledDisplayInfo, _selectedDVIIndex);
                if (scannerDataGridView_scannerCollection.Is1600AndDP)//如果是1600点和并且该组件为能选中时则让其可以让其被选中
                {
                    scannerDataGridView_scannerCollection.Is1600AndDP = false;
                }
            }
        }

        /// <summary>
        /// 将从硬件获取到的DVI坐标转换成显示坐标 并传到相关控件
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="flag"></param>
        private void SetDVIPoint(SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo ledDisplayInfo, byte flag)
        {
            // A collection that exists but holds any count other than 4 is reset; a null DVIOffest
            // is passed on as well, but InitLEDDisplayInfoDVIPoint acts only on a non-null one, so
            // it stays null.
            if (ledDisplayInfo != null)
            {
                if (ledDisplayInfo.DVIOffest == null || ledDisplayInfo.DVIOffest.Count != 4)
                {
                    InitLEDDisplayInfoDVIPoint(ledDisplayInfo);
                }
            }
        }
        /// <summary>
        /// 如果组件和数据为null就初始化
        /// </summary>
        /// <param name="_ledDisplayInfo"></param>
        private void InitLEDDisplayInfoDVIPoint(SyveTra.GigabitSystem.Common.StandardLEDDisplayInfo _ledDisplayInfo)
        {
            if (_ledDisplayInfo != null && _ledDisplayInfo.DVIOffest != null)
            {
                // Clear runs first so the four Add calls start from an empty collection and end
                // with exactly the keys 1 to 4, each at (0, 0).
                _ledDisplayInfo.DVIOffest.Clear();
                _ledDisplayInfo.DVIOffest.Add(1, new Point(0, 0));
                _ledDisplayInfo.DVIOffest.Add(2, new Point(0, 0));
                _ledDisplayInfo.DVIOffest.Add(3, new Point(0, 0));
                _ledDisplayInfo.DVIOffest.Add(4, new Point(0, 0));
            }
        }


        /// <summary>
        /// 将扫描板情况后业务层回传上来的扫描板数据中发送与端口的序号全部都加1
        /// </summary>
        /// <param name="sinfo">需要转换得扫描板</param>
        /// <returns>转换后的扫描板</returns>
        private ScanBoardRegionInfo BusinessRegionInfoTransformToShowRegionInfo(ScanBoardRegionInfo sinfo)
        {
            // Changes sinfo in place and returns the same object, which is why both callers pass a
            // Clone() result. Default regions, as CustomTransform.IsDefaultScanRegion judges them,
            // and blank boards keep their values; otherwise e.g. SenderIndex 0, PortIndex 2,
            // ConnectIndex 5 become 1, 3, 6.
            if (CustomTransform.IsDefaultScanRegion(sinfo) || sinfo.SenderIndex == BLANK_VALUE)
            {
                return sinfo;
            }
            sinfo.SenderIndex++;
            sinfo.PortIndex++;
            sinfo.ConnectIndex++;//! 从0开始变成从1开始
            return sinfo;
        }

        /// <summary>
        /// Inverts a packed mapping: bits 2i and 2i+1 of virtualMap name the slot that receives i,
        /// and the list returns slots 0 to 3. Only the low 8 bits are read. For 0x1B the pairs from
        /// the low end are 3, 2, 1, 0, so the result is [3, 2, 1, 0]. Repeated pair values let the
        /// later i overwrite the earlier one and leave unnamed slots at 0, e.g. 0 gives [3, 0, 0,
        /// 0].
        /// </summary>
        private List<int> IntToVirtualMap(int virtualMap)
        {
            List<int> virtualMapList = new List<int>();
            int[] mapIndex = new int[4];
            int i = 0;
            for (i = 0; i < 4; i++)
            {
                // 01, 10, 11, 00
                int regionValue = (virtualMap >> (i * 2)) & 0x3;
                // 值转换  
                // 原始数据：01, 10, 11, 00 ==> mapIndex[0] = 3; mapIndex[1] = 0; mapIndex[2] = 1; mapIndex[3] = 2;
                // 例如： mapIndex[0] 等于 3 意思就是第1个灯板数据 0,1 脚实际是第4个灯板的数据 6,7脚
                mapIndex[regionValue] = i;
            }

            for (i = 0; i < 4; i++)
            {
                virtualMapList.Add(mapIndex[i]);
            }

            return virtualMapList;
        }

        /// <summary>
        /// 画连线线
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="scannerDataGridView_scannerCollection"></param>
        /// <returns></returns>
        private bool UpdateConnectLine(Graphics graphics, SyveTra.GigabitSystem.Control.ScannerDataGridView scannerDataGridView_scannerCollection)
        {
            // Boards are regrouped from the grid's current cells on every paint, keyed by the
            // 1-based sender-port values LoadLEDDisplayInfo stored; FindAllScanerInfoList always
            // creates the dictionary, so it is non-null here.
            Dictionary<string, List<ScanBoardRegionLocation>> scanerInfoList;
            FindAllScanerInfoList(scannerDataGridView_scannerCollection, out scanerInfoList);
            if (scanerInfoList != null)
            {
                int senderIndex = 0;
                int portIndex = 0;
                // Diameter in pixels of the start and end marker circles drawn on the first and
                // last board of each path.
                int markSize = 16;
                Pen myPen = null;
                Color color = Color.Black;
                Rectangle rectangle;
                Rectangle rectangle1;

                int x1 = 0;
                int y1 = 0;
                int x2 = 0;
                int y2 = 0;
                int cellHeight = 0;
                int cellWidth = 0;
                int columnHeadersHeight = 0;
                int rowHeadersWidth = 0;
                Point intersection = new Point(0, 0);
                foreach (string key in scanerInfoList.Keys)
                {
                    ParseSenderPort(key, scannerDataGridView_scannerCollection, out senderIndex, out portIndex);
                    // Groups keyed 0-0, groups with a blank sender or port (255) and single-board
                    // groups produce no line, since a path needs at least two boards.
                    if (key == GetSenderPortStr(0, 0))
                        continue;
                    if (senderIndex == BLANK_VALUE || portIndex == BLANK_VALUE)
                    {
                        continue;
                    }
                    if (scanerInfoList[key].Count == 1)
                    {
                        continue;
                    }
                    // The grid is scanned column by column, so group order follows screen
                    // position; sorting by ConnectIndex puts the boards in wiring order, e.g.
                    // ConnectIndex 3, 1, 2 are joined 1→2→3. Equal indices compare as 0, and
                    // List.Sort does not keep their input order.
                    scanerInfoList[key].Sort(delegate (ScanBoardRegionLocation first, ScanBoardRegionLocation second)
                    {
                        if (first.sacnBoInfo.ConnectIndex < second.sacnBoInfo.ConnectIndex)
                        {
                            return -1;
                        }
                        else if (first.sacnBoInfo.ConnectIndex > second.sacnBoInfo.ConnectIndex)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    });
                    // Ports are 1-based here because of the shift in
                    // BusinessRegionInfoTransformToShowRegionInfo. The colour repeats every four
                    // ports: port 5 is green like port 1, and port 4 gives a remainder of 0, which
                    // selects cyan.
                    switch (portIndex % 4)
                    {
                        case 1://第一个端口合法 连线颜色为绿色
                            color = Color.FromArgb(58, 179, 0);
                            break;
                        case 2://第二个端口合法 连线颜色为黄色
                            color = Color.Yellow;
                            break;
                        case 3://第三个端口合法 连线颜色为蓝色
                            color = Color.Blue;
                            break;
                        case 0://第四个端口合法 连线颜色为青色
                            color = Color.Cyan;
                            break;
                        default://连线颜色为黑色
                            color = Color.Black;
                            break;
                    }
                    // One 3 px pen per group, disposed in the finally block even if drawing
                    // throws.
                    myPen = new Pen(color, 3);
                    try
                    {
                        int count = scanerInfoList[key].Count;
                        columnHeadersHeight = scannerDataGridView_scannerCollection.ColumnHeadersHeight;
                        rowHeadersWidth = scannerDataGridView_scannerCollection.RowHeadersWidth;
                        // Draws count − 1 segments between neighbours; a group of 3 boards gives
                        // segments 0→1 and 1→2.
                        for (int i = 0; i < count - 1; i++)
                        {
                            // GetCellDisplayRectangle returns an empty rectangle for a cell that
                            // is not displayed; throughout this loop a rectangle with X or Y of 0
                            // counts as off-screen, and its centre is computed from indices
                            // instead.
                            rectangle = scannerDataGridView_scannerCollection.GetCellDisplayRectangle(scanerInfoList[key][i].colIndex, scanerInfoList[key][i].rowIndex, false);
                            rectangle1 = scannerDataGridView_scannerCollection.GetCellDisplayRectangle(scanerInfoList[key][i + 1].colIndex, scanerInfoList[key][i + 1].rowIndex, false);
                            // Both ends off-screen: the centres are computed, but the continue
                            // skips drawing, clipping and the S/E markers for this segment.
                            if ((rectangle.X == 0 || rectangle.Y == 0) && (rectangle1.X == 0 || rectangle1.Y == 0))
                            {
                                cellWidth = scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i].colIndex].Width;
                                cellHeight = scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i].rowIndex].Height;
                                // Off-screen centre from indices, treating every earlier column as
                                // this column's width: colIndex 2, width 95, horizontal scroll 0
                                // and 40 px row headers give x1 = 3·95 − 0 − 47 + 40 = 278; y uses
                                // row height, vertical scroll and column header height the same
                                // way.
                                x1 = ((scanerInfoList[key][i].colIndex + 1) * cellWidth - scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value) - cellWidth / 2 + rowHeadersWidth;
                                y1 = ((scanerInfoList[key][i].rowIndex + 1) * cellHeight - scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value) - cellHeight / 2 + columnHeadersHeight;

                                cellWidth = scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i + 1].colIndex].Width;
                                cellHeight = scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i + 1].rowIndex].Height;
                                x2 = ((scanerInfoList[key][i + 1].colIndex + 1) * cellWidth - scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value) - cellWidth / 2 + rowHeadersWidth;
                                y2 = ((scanerInfoList[key][i + 1].rowIndex + 1) * cellHeight - scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value) - cellHeight / 2 + columnHeadersHeight;
                                continue;
                            }
                            else if ((rectangle.X == 0 || rectangle.Y == 0) && (rectangle1.X != 0 && rectangle1.Y != 0))
                            {
                                x2 = rectangle1.X + rectangle1.Width / 2;
                                y2 = rectangle1.Y + rectangle1.Height / 2;

                                cellWidth = scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i].colIndex].Width;
                                cellHeight = scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i].rowIndex].Height;
                                // One end visible: its real centre is used, and a shared column or
                                // row copies that coordinate so the line stays exactly vertical or
                                // horizontal instead of using the computed estimate.
                                if (scanerInfoList[key][i].colIndex == scanerInfoList[key][i + 1].colIndex)
                                {
                                    x1 = x2;
                                }
                                else
                                {
                                    x1 = ((scanerInfoList[key][i].colIndex + 1) * cellWidth - scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value) - cellWidth / 2 + rowHeadersWidth;
                                }

                                if (scanerInfoList[key][i].rowIndex == scanerInfoList[key][i + 1].rowIndex)
                                {
                                    y1 = y2;
                                }
                                else
                                {
                                    y1 = ((scanerInfoList[key][i].rowIndex + 1) * cellHeight - scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value) - cellHeight / 2 + columnHeadersHeight;
                                }

                            }
                            else if ((rectangle1.X == 0 || rectangle1.Y == 0) && (rectangle.X != 0 && rectangle.Y != 0))
                            {
                                // Mirror of the branch above, with the first board visible and the
                                // second off-screen.
                                x1 = rectangle.X + rectangle.Width / 2;
                                y1 = rectangle.Y + rectangle.Height / 2;

                                cellWidth = scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i + 1].colIndex].Width;
                                cellHeight = scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i + 1].rowIndex].Height;

                                if (scanerInfoList[key][i + 1].colIndex == scanerInfoList[key][i].colIndex)
                                {
                                    x2 = x1;
                                }
                                else
                                {
                                    x2 = ((scanerInfoList[key][i + 1].colIndex + 1) * cellWidth - scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value) - cellWidth / 2 + rowHeadersWidth;
                                }
                                if (scanerInfoList[key][i + 1].rowIndex == scanerInfoList[key][i].rowIndex)
                                {
                                    y2 = y1;
                                }
                                else
                                {
                                    y2 = ((scanerInfoList[key][i + 1].rowIndex + 1) * cellHeight - scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value) - cellHeight / 2 + columnHeadersHeight;
                                }

                            }
                            else
                            {
                                // Both visible: the line runs centre to centre of the two cell
                                // rectangles.
                                x1 = rectangle.X + rectangle.Width / 2;
                                y1 = rectangle.Y + rectangle.Height / 2;
                                x2 = rectangle1.X + rectangle1.Width / 2;
                                y2 = rectangle1.Y + rectangle1.Height / 2;
                            }

                            //! 处理连线交叉或者不通过连接块的情况
                            if (((rectangle1.X == 0 || rectangle1.Y == 0) || (rectangle.X == 0 || rectangle.Y == 0)))
                            {
                                //判断连线与列头的交点
                                if (GetLineIntersectionOfColHead(new Point(x1, y1), new Point(x2, y2), scannerDataGridView_scannerCollection, ref intersection))
                                {
                                    // Clipping against the column-header edge (y =
                                    // ColumnHeadersHeight): the endpoint higher on screen is
                                    // replaced by the intersection, but only if that endpoint's
                                    // cell is off-screen, so a visible endpoint is never moved.
                                    if (y1 > y2)
                                    {
                                        if ((rectangle1.X == 0 || rectangle1.Y == 0))
                                        {
                                            x2 = intersection.X;
                                            y2 = intersection.Y;
                                        }
                                    }
                                    else
                                    {
                                        if ((rectangle.X == 0 || rectangle.Y == 0))
                                        {
                                            x1 = intersection.X;
                                            y1 = intersection.Y;
                                        }
                                    }
                                }

                                //判断连线与行表头的交点
                                if (GetLineIntersectionOfRowHead(new Point(x1, y1), new Point(x2, y2), scannerDataGridView_scannerCollection, ref intersection))
                                {
                                    // Same rule against the row-header edge (x = RowHeadersWidth),
                                    // using the endpoint further left; it works on the points
                                    // already clipped above.
                                    if (x1 > x2)
                                    {
                                        if ((rectangle1.X == 0 || rectangle1.Y == 0))
                                        {
                                            x2 = intersection.X;
                                            y2 = intersection.Y;
                                        }
                                    }
                                    else
                                    {
                                        if ((rectangle.X == 0 || rectangle.Y == 0))
                                        {
                                            x1 = intersection.X;
                                            y1 = intersection.Y;
                                        }
                                    }
                                }
                            }
                            // A segment is drawn only if both endpoints lie right of the row
                            // headers and below the column headers; e.g. with 40 px row headers,
                            // an endpoint at x = 30 suppresses the whole segment.
                            if (x1 >= rowHeadersWidth && y1 >= columnHeadersHeight && x2 >= rowHeadersWidth && y2 >= columnHeadersHeight)
                            {
                                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                graphics.DrawLine(myPen, x1, y1, x2, y2);

                                cellWidth = scannerDataGridView_scannerCollection.Columns[scanerInfoList[key][i].colIndex].Width;
                                cellHeight = scannerDataGridView_scannerCollection.Rows[scanerInfoList[key][i].rowIndex].Height;
                                // The arrow on the segment's midpoint shows the wiring direction
                                // from board i to board i + 1.
                                DrawArrowsForConnectLine(graphics, new Point(x1, y1), new Point(x2, y2), cellHeight, cellWidth, color);
                            }

                            // The S marker goes on the path's first board (i = 0) and the E marker
                            // on its last (i = count − 2 is the final segment); each is drawn only
                            // if its cell is on screen.
                            if (i == 0)
                            {
                                using (System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(Color.GreenYellow))
                                {
                                    if (!(rectangle.X == 0 || rectangle.Y == 0))
                                    {
                                        RectangleF rectangleF = new RectangleF(rectangle.X + rectangle.Width / 2 - markSize / 2, rectangle.Y + rectangle.Height / 2 - markSize / 2, markSize, markSize);
                                        graphics.FillEllipse(myBrush, rectangleF);
                                        DrawString(graphics, rectangleF, "S", Color.Magenta);
                                    }
                                }
                            }

                            if (i == count - 2)
                            {
                                using (System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(Color.Magenta))
                                {
                                    if (!(rectangle1.X == 0 || rectangle1.Y == 0))
                                    {
                                        RectangleF rectangleF = new RectangleF(rectangle1.X + rectangle1.Width / 2 - markSize / 2, rectangle1.Y + rectangle1.Height / 2 - markSize / 2, markSize, markSize);
                                        graphics.FillEllipse(myBrush, rectangleF);
                                        DrawString(graphics, rectangleF, "E", Color.GreenYellow);
                                    }
                                }
                            }
                        }

                    }
                    finally
                    {
                        if (myPen != null)
                        {
                            myPen.Dispose();
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 将所有的扫描板按照所连的发送卡和端口进行逻辑分类
        /// </summary>
        /// <param name="scannerDataGridView_scannerCollection">扫描板集合</param>
        /// <param name="scanerInfoList">分类后的数据</param>
        /// <returns></returns>
        private bool FindAllScanerInfoList(SyveTra.GigabitSystem.Control.ScannerDataGridView scannerDataGridView_scannerCollection, out Dictionary<string, List<ScanBoardRegionLocation>> scanerInfoList)
        {
            // A fresh dictionary per call keeps the result in step with the grid's current
            // contents; cells for which GetScannerRegionInfo returns false or a null info are left
            // out.
            scanerInfoList = new Dictionary<string, List<ScanBoardRegionLocation>>();
            int colCount = scannerDataGridView_scannerCollection.ColumnCount;
            int rowCount = scannerDataGridView_scannerCollection.RowCount;
            SyveTra.GigabitSystem.Common.ScanBoardRegionInfo scanBoardRegionInfo;
            string key = "";
            for (int colIndex = 0; colIndex < colCount; colIndex++)
            {
                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    scanBoardRegionInfo = new ScanBoardRegionInfo();
                    //! 获取端子板所在的发送卡和端口信息
                    if (scannerDataGridView_scannerCollection.GetScannerRegionInfo(colIndex, rowIndex, ref scanBoardRegionInfo) && scanBoardRegionInfo != null)
                    {
                        // Key built from the values stored in the grid, which LoadLEDDisplayInfo
                        // already shifted to 1-based, or 255 for blank boards.
                        key = GetSenderPortStr(scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex);
                        ScanBoardRegionLocation temp = new ScanBoardRegionLocation();
                        temp.colIndex = colIndex;
                        temp.rowIndex = rowIndex;
                        temp.sacnBoInfo = (ScanBoardRegionInfo)scanBoardRegionInfo.Clone();
                        // The first board for a key creates its list and later ones append,
                        // keeping column-major scan order until UpdateConnectLine sorts.
                        if (!scanerInfoList.ContainsKey(key))
                        {
                            List<ScanBoardRegionLocation> scanerInfo = new List<ScanBoardRegionLocation>();
                            scanerInfo.Add(temp);
                            scanerInfoList.Add(key, scanerInfo);
                        }
                        else
                        {
                            scanerInfoList[key].Add(temp);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 解析发送卡和端口
        /// </summary>
        /// <param name="info"></param>
        /// <param name="scannerDataGridView_scannerCollection"></param>
        /// <param name="sender">发送卡号</param>
        /// <param name="port">端口号</param>
        /// <returns></returns>
        private bool ParseSenderPort(string info, SyveTra.GigabitSystem.Control.ScannerDataGridView scannerDataGridView_scannerCollection, out int sender, out int port)
        {
            sender = 0;
            port = 0;
            // Expects exactly one '-', as in "3-2"; any other number of parts returns false with
            // both outputs at 0.
            string[] strList = info.Split('-');
            if (strList.Length == 2)
            {
                try
                {
                    // If the sender parses but the port does not, e.g. "3-x", sender keeps 3, port
                    // stays 0 and false is returned.
                    sender = int.Parse(strList[0]);
                    port = int.Parse(strList[1]);
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取发送卡和端口的字符串形式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        private string GetSenderPortStr(int sender, int port)
        {
            return sender.ToString() + "-" + port.ToString();
        }

        /// <summary>
        /// 判断直线与行表头的交点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="scannerDataGridView_scannerCollection"></param>
        /// <param name="intersection"></param>
        /// <returns></returns>
        private bool GetLineIntersectionOfRowHead(Point p1, Point p2, SyveTra.GigabitSystem.Control.ScannerDataGridView scannerDataGridView_scannerCollection, ref Point intersection)
        {
            //! 获取表格行表头宽度
            int rowHeadersWidth = scannerDataGridView_scannerCollection.RowHeadersWidth;

            //! 获取表格列表头高度
            int columnHeadersHeight = scannerDataGridView_scannerCollection.ColumnHeadersHeight;

            //! 获取表格的高度
            int scannerDataGridViewHeight = scannerDataGridView_scannerCollection.Height;

            // Finds where segment p1–p2 crosses the vertical line x = RowHeadersWidth between the
            // column headers and the grid's height; a vertical segment never crosses it, and
            // neither does one lying wholly to its right.
            if (p1.X == p2.X)//平行于Y轴
            {
                return false;
            }
            //如果两个点的横左表都大于表格上行表头的宽度则说明不会交于行表头
            if (p1.X > rowHeadersWidth && p2.X > rowHeadersWidth)
            {
                return false;
            }

            // Horizontal segment: the crossing is at p1's height, rejected only when p2 lies below
            // the grid.
            if (p1.Y == p2.Y)//平行于X轴
            {
                if (p2.Y > scannerDataGridViewHeight)
                {
                    return false;
                }

                intersection = new Point(rowHeadersWidth, p1.Y);
                return true;
            }

            //直线公式y=kx+b;
            //k=(p2.Y-p1.Y)/(p2.X-p1.X);
            //intersection.X=rowHeadersWidth;垂直于X轴的直线与列表头的交点
            //将两个垂直于X周直线做差值能求出b值
            //(p2.X-p1.X)*intersection.Y-(p1.X*p2.Y-p1.Y*p2.X)=0--方程1
            //(p2.Y-p1.Y)*intersection.X-(p1.X*p2.Y-p1.Y*p2.X)=0--方程2
            //方程1=方程2
            int Y = (rowHeadersWidth * (p1.Y - p2.Y) + (p1.X * p2.Y - p1.Y * p2.X)) / (p1.X - p2.X);//垂直于X轴直线和表格上行表

            //如果交点落在表格外则返回false
            if (Y > scannerDataGridViewHeight || Y < columnHeadersHeight)
            {
                return false;
            }
            // Y comes from the two-point line evaluated at x = RowHeadersWidth with integer
            // division; e.g. p1 (10, 100), p2 (110, 200) and 40 px row headers give Y = (40·(−100)
            // + 2000 − 11000) / (−100) = 130, which lies in range and is kept.
            intersection = new Point(rowHeadersWidth, Y);
            return true;
        }

        /// <summary>
        /// 获取直线与列表头的焦点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="scannerDataGridView_scannerCollection"></param>
        /// <param name="intersection"></param>
        /// <returns></returns>
        private bool GetLineIntersectionOfColHead(Point p1, Point p2, SyveTra.GigabitSystem.Control.ScannerDataGridView scannerDataGridView_scannerCollection, ref Point intersection)
        {
            //! 获取表格行表头宽度
            int rowHeadersWidth = scannerDataGridView_scannerCollection.RowHeadersWidth;

            //! 获取表格列表头高度
            int columnHeadersHeight = scannerDataGridView_scannerCollection.ColumnHeadersHeight;

            //! 获取表格的宽度
            int scannerDataGridViewWidth = scannerDataGridView_scannerCollection.Width;

            // Mirror of GetLineIntersectionOfRowHead for the line y = ColumnHeadersHeight,
            // accepted between RowHeadersWidth and the grid's width; a horizontal segment or one
            // wholly below the headers cannot cross it.
            if (p1.Y == p2.Y)//平行于X轴
            {
                return false;
            }
            //如果两个点的横左表都大于表格列行表头的高度则说明不会交于列行表头
            if (p1.Y > columnHeadersHeight && p2.Y > columnHeadersHeight)
            {
                return false;
            }

            if (p1.X == p2.X)//平行于Y轴
            {
                if (p2.X > scannerDataGridViewWidth)
                {
                    return false;
                }
                // Vertical segment: crosses at its own x, rejected only when p2 lies right of the
                // grid.
                intersection = new Point(p1.X, columnHeadersHeight);
                return true;
            }

            //直线公式x=ky+b;
            //k=(p2.X-p1.X)/(p2.Y-p1.Y);
            //intersection.Y=columnHeadersHeight;垂直于y轴的直线与列表头的交点
            //将两个垂直于y周直线做差值能求出b值
            //(p2.X-p1.X)*intersection.Y-p1.X*p2.Y+p1.Y*p2.X=0--方程1
            //(p2.Y-p1.Y)*intersection.X-p1.X*p2.Y+p1.Y*p2.X=0--方程2
            //方程1=方程2
            int X = (columnHeadersHeight * (p1.X - p2.X) - p1.X * p2.Y + p1.Y * p2.X) / (p1.Y - p2.Y);//垂直于Y轴直线和表格上列头列外框的交点

            //如果交点落在表格外则返回false
            if (X > scannerDataGridViewWidth || X < rowHeadersWidth)
            {
                return false;
            }
            // X is the line evaluated at y = ColumnHeadersHeight; e.g. p1 (100, 10), p2 (200, 110)
            // and 30 px headers give X = (30·(−100) − 11000 + 2000) / (−100) = 120.
            intersection = new Point(X, columnHeadersHeight);
            return true;
        }

        /// <summary>
        /// 对连与线两端进行修饰
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="cellHeight"></param>
        /// <param name="cellWidth"></param>
        /// <returns></returns>
        private bool DrawArrowsForConnectLine(Graphics graphics, Point p1, Point p2, int cellHeight, int cellWidth, Color clr)
        {

            // Fills a 10 px isosceles triangle near the segment's midpoint, rotated so its tip
            // points from p1 towards p2; when p1 equals p2 it returns false without drawing.
            Point[] p = new Point[3];
            int distance = 10;//修饰区间距
            Size sz = new Size(distance, distance);
            Point p3 = new Point(0, 0);

            // The path, the matrix and the brush are all disposed when drawing ends.
            using (System.Drawing.Drawing2D.GraphicsPath transPath = new System.Drawing.Drawing2D.GraphicsPath())
            using (System.Drawing.Drawing2D.Matrix myMatrix = new System.Drawing.Drawing2D.Matrix())
            {

            System.Drawing.PointF rotatePoint;
            using (System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(Color.Tomato))
            {
                // Dividing as double makes a vertical segment give ±Infinity, and Atan returns
                // ±90° instead of throwing; after Abs the angle lies in 0–90 and the quadrant
                // tests restore direction, positive angles turning clockwise on screen. Moving
                // right gives 90 (tip right), straight down 180, and up-right at 45° gives 45.
                double angle = System.Math.Atan(((p2.Y - p1.Y) / (double)(p2.X - p1.X))) * 180 / Math.PI;
                angle = System.Math.Abs(angle);
                double rotateAngle = 0;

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

                // Axis-aligned segments move the triangle's base 10 px back from the midpoint so
                // that after rotation the tip lands exactly on it; diagonal segments keep the base
                // centre on the midpoint, putting the tip 10 px beyond it.
                if (p1.X == p2.X)//如果连线线垂直于X轴
                {
                    if (p1.Y > p2.Y)
                    {
                        p3 = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 + distance);
                    }
                    else if (p1.Y < p2.Y)
                    {
                        p3 = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 - distance);
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (p1.Y == p2.Y)//如果连线线垂直于Y周
                {
                    if (p1.X > p2.X)
                    {
                        p3 = new Point((p1.X + p2.X) / 2 + distance, (p1.Y + p2.Y) / 2);
                    }
                    else if (p1.X < p2.X)
                    {
                        p3 = new Point((p1.X + p2.X) / 2 - distance, (p1.Y + p2.Y) / 2);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    p3 = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                }

                // Before rotation the triangle points up: the tip is 10 px above p3 and a 10 px
                // base runs through p3.
                p[0].X = p3.X;
                p[0].Y = p3.Y - sz.Height;
                p[1].X = p3.X - sz.Width / 2;
                p[1].Y = p3.Y;
                p[2].X = p3.X + sz.Width / 2;
                p[2].Y = p3.Y;

                transPath.AddPolygon(p);
                rotatePoint = new PointF(p3.X, p3.Y);
                // Rotating about p3, the base centre, keeps the base in place while the tip swings
                // to the computed direction.
                myMatrix.RotateAt((float)rotateAngle, rotatePoint);
                transPath.Transform(myMatrix);
                graphics.FillPath(myBrush, transPath);
            }
            return true;
            }
        }

        /// <summary>
        /// 绘制连接线两端的标志
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rectangleF"></param>
        /// <param name="str"></param>
        /// <param name="clr"></param>
        private void DrawString(Graphics graphics, RectangleF rectangleF, string str, Color clr)
        {
            // Text is centred both ways in rectangleF, so a single letter sits in the middle of
            // the 16 px marker circle.
            using (System.Drawing.Font myFont = new System.Drawing.Font("宋体", 13, FontStyle.Bold))
            {
                using (System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(clr))
                {
                    using (StringFormat sf = new System.Drawing.StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        graphics.DrawString(str, myFont, myBrush, rectangleF, sf);
                    }
                }
            }
        }
    }
}
