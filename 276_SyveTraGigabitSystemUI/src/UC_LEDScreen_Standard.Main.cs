using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.Button;
using Nova.Control.PopButtonPannel;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The grid page of the standard screen: one receiving card per cell. The user picks a sender,
    /// a port and a DVI with the pop buttons, then clicks cells to chain cards on that port (each
    /// click numbers the next card); the fields set the card size, the grid size and the screen
    /// position, and UpdateValueToLedDisplayInfo turns the grid into the screen.
    /// </summary>
    public partial class UC_LEDScreen_Standard : UserControl, I_UC_LEDScreen
    {
        private StandardLEDDisplayInfo _ledDisplayInfo = new StandardLEDDisplayInfo();
        private Hashtable _hsLangTable;
        private Hashtable _hsProtocalTable;
        private string _langFileName;
        private string _proxyLangName;
        /// <summary>Texts of the virtual modes in the order VirtualModeToString reads them; slot 4 for any other mode.</summary>
        private string[] _strVirtualMode = { "无虚拟像素", "1个虚拟3个灯", "1个虚拟4个灯方式1", "1个虚拟4个灯方式2", "未知" };
        private bool _isSerdes;
        private NSCardType _hwDeviceType = NSCardType.NoCard;
        /// <summary>Sender, port and DVI chosen with the pop buttons, all from 1.</summary>
        private int _selectSenderIndex = 1;
        private int _selectedPortIndex = 1;
        private int _selectedDVIIndex = 1;
        /// <summary>Lowest and highest connect index of each sender-port key ("s-p") on the other screens (SetStartConnectIndexInCurrentScreen).</summary>
        private Dictionary<string, int> _minConnectIndex = new Dictionary<string, int>();
        private Dictionary<string, int> _maxConnectIndex = new Dictionary<string, int>();
        /// <summary>Cells marked with a tag colour, keyed "col-row".</summary>
        private Dictionary<string, ScanBoardRegionInfo> _signScanBoardRegionInfoMap = new Dictionary<string, ScanBoardRegionInfo>();
        private VirtualModeType _virtualModeType = VirtualModeType.Disable;
        private int _defalutVideoTotalScreenWidth = 1920;
        private int _defalutVideoTotalScreenHeight = 1080;
        private decimal _oldScannerWidth;
        private decimal _oldScannerHeight;
        private bool _isMouseDown;
        /// <summary>
        /// The cell a left drag began on and the one it is over: the block between them, which the
        /// page keeps (the grid holds one selected cell where its MultiSelect is off) for the fast
        /// line. Equal when no block is dragged.
        /// </summary>
        private Point _dragStartCell;
        private Point _dragEndCell;
        /// <summary>A fast line chosen with no block selected: it wires the next dragged block.</summary>
        private FastLineType _armedFastLine = FastLineType.None;
        private PopButton[] _senderButtons;
        private PopButton[] _portButtons;
        private PopButton[] _dviButtons;
        private Dictionary<byte, bool> _senderSerdesPortInfoDic;

        private static readonly Color[] PortColors =
        {
            Color.LightSkyBlue, Color.LightGreen, Color.Khaki, Color.LightPink, Color.Plum, Color.PaleTurquoise,
            Color.NavajoWhite, Color.LightSalmon,
        };

        public UC_LEDScreen_Standard(LEDDisplyType ledDisplayType)
        {
            InitializeComponent();
            LedDisplayType = ledDisplayType;
            _senderButtons = new PopButton[] { popButton_Sender1, popButton_Sender2, popButton_Sender3, popButton_Sender4, popButton_Sender5,
                popButton_Sender6, popButton_Sender7, popButton_Sender8, popButton_Sender9, popButton_Sender10, popButton1, popButton2,
                popButton3, popButton4, popButton5, popButton6, popButton7, popButton8, popButton9, popButton10 };
            _portButtons = new PopButton[] { popButton_Port1, popButton_Port2, popButton_Port3, popButton_Port4, popButton_Port5, popButton_Port6,
                popButton_Port7, popButton_Port8, popButton_Port9, popButton_Port10, popButton_Port11, popButton_Port12, popButton_Port13,
                popButton_Port14, popButton_Port15, popButton_Port16, popButton_Port17, popButton_Port18, popButton_Port19, popButton_Port20,
                popButton_Port21, popButton_Port22, popButton_Port23, popButton_Port24, popButton_Port25, popButton_Port26, popButton_Port27,
                popButton_Port28, popButton_Port29, popButton_Port30, popButton_Port31, popButton_Port32, popButton_Port33, popButton_Port34,
                popButton_Port35, popButton_Port36, popButton_Port37, popButton_Port38, popButton_Port39, popButton_Port40 };
            _dviButtons = new PopButton[] { popButton_DVI1, popButton_DVI2, popButton_DVI3, popButton_DVI4 };
            // The colour of cleared cells ("0-0", ClearAllOperating), registered before any cell is cleared.
            GetScannerClrKey(0, 0);
            UpdateLanguage(Form_LEDScreenConfig.HsLangTable, Form_LEDScreenConfig.HsProtocalTable);
        }

        #region I_UC_LEDScreen

        public bool IsDemoMode { get; set; }

        /// <summary>A copy of the screen as last taken from the grid; setting it loads the screen into the grid.</summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInf
        {
            get { return (StandardLEDDisplayInfo)_ledDisplayInfo.Clone(); }
            set
            {
                _ledDisplayInfo = value as StandardLEDDisplayInfo ?? new StandardLEDDisplayInfo();
                LoadLEDDisplayInfo();
            }
        }

        public bool UpdateValueToLedInfo()
        {
            return UpdateValueToLedDisplayInfo();
        }

        #endregion

        public LEDDisplyType LedDisplayType { get; set; }

        /// <summary>Real port count per sender, keyed by the zero-based sender index.</summary>
        public Dictionary<int, int> PortDic { get; set; }

        [Browsable(false)]
        public SenderProperty SenderProp { get; set; }

        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; } = new List<SenderRedundancyInfo>();

        /// <summary>Senders whose ports are serial links (serdes); their port group is named so.</summary>
        public Dictionary<byte, bool> SenderSerdesPortInfoDic
        {
            get { return _senderSerdesPortInfoDic; }
            set
            {
                _senderSerdesPortInfoDic = value;
                _isSerdes = value != null && value.ContainsValue(true);
            }
        }

        public NSCardType HwDeviceType
        {
            get { return _hwDeviceType; }
            set
            {
                _hwDeviceType = value;
                scannerDataGridView_scannerCollection.IsVirtualSender = value == NSCardType.VirtualSender;
                // Only senders that sync video show the sync option with its output size.
                bool sync = CustomTransform.IsSupportSync(value);
                chk_IsEnableSync.Visible = sync;
                lb_ScreenTotalSize.Visible = sync;
                numberTextBox_TotalW.Visible = sync;
                label_flag.Visible = sync;
                numberTextBox_TotalH.Visible = sync;
                HidePortPopButton(GetPortCount(_selectSenderIndex));
            }
        }

        public bool IsVideoSync
        {
            get { return chk_IsEnableSync.Checked; }
            set { chk_IsEnableSync.Checked = value; }
        }

        /// <summary>
        /// Takes the virtual option into the screen before it is read: unticked, the screen has no
        /// virtual pixels; ticked, it has the mode last chosen. Returns the option.
        /// </summary>
        public bool GetIsUseVirtual()
        {
            _ledDisplayInfo.VirtualMode = checkBox_IsUseVirtual.Checked ? _virtualModeType : VirtualModeType.Disable;
            return checkBox_IsUseVirtual.Checked;
        }

        /// <summary>Removes the load tips from the port buttons.</summary>
        public void ClearPortToolTip()
        {
            foreach (PopButton button in _portButtons)
            {
                button.ToolTipText = null;
                toolTip1.SetToolTip(button, null);
            }
        }

        /// <summary>The connect indices that the other screens use, per sender-port key; a port with no card in the grid numbers on after them.</summary>
        public void SetStartConnectIndexInCurrentScreen(Dictionary<string, int> maxConnectIndex, Dictionary<string, int> minConnectIndexInfo)
        {
            _maxConnectIndex = maxConnectIndex;
            _minConnectIndex = minConnectIndexInfo;
        }

        /// <summary>
        /// Every card of the grid by "col-row", blank cells (sender 255) included, at the place the
        /// screen last taken from the grid (UpdateValueToLedInfo) gives it.
        /// </summary>
        public Dictionary<string, ScanBoardRegionInfo> FindAllScanerInfoList()
        {
            Dictionary<string, ScanBoardRegionInfo> list = new Dictionary<string, ScanBoardRegionInfo>();
            for (int i = 0; i < scannerDataGridView_scannerCollection.ColumnCount; i++)
            {
                for (int j = 0; j < scannerDataGridView_scannerCollection.RowCount; j++)
                {
                    ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                    if (scannerDataGridView_scannerCollection.GetScannerRegionInfo(i, j, ref info) && info.Width > 0 && info.Height > 0)
                    {
                        info.X = _ledDisplayInfo[i, j] == null ? info.X : _ledDisplayInfo[i, j].X;
                        info.Y = _ledDisplayInfo[i, j] == null ? info.Y : _ledDisplayInfo[i, j].Y;
                        list.Add(GetColRowStr(i, j), info);
                    }
                }
            }
            return list;
        }

        #region Private helpers

        private void LoadLEDDisplayInfo()
        {
            scannerDataGridView_scannerCollection.ScannerCols = Math.Max((int)_ledDisplayInfo.ScanBoardCols, 1);
            scannerDataGridView_scannerCollection.ScannerRows = Math.Max((int)_ledDisplayInfo.ScanBoardRows, 1);
            numberTextBox_scannerCols.Text = scannerDataGridView_scannerCollection.ScannerCols.ToString();
            numberTextBox_scannerRows.Text = scannerDataGridView_scannerCollection.ScannerRows.ToString();
            numberTextBox_screenX.Text = _ledDisplayInfo.X.ToString();
            numberTextBox_screenY.Text = _ledDisplayInfo.Y.ToString();
            ClearAllOperating();
            _dragEndCell = _dragStartCell;
            for (int i = 0; i < _ledDisplayInfo.ScanBoardCols; i++)
            {
                for (int j = 0; j < _ledDisplayInfo.ScanBoardRows; j++)
                {
                    ScanBoardRegionInfo info = _ledDisplayInfo[i, j];
                    if (info == null)
                    {
                        continue;
                    }
                    info = ToGridRegionInfo(info);
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(i, j, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
                    if (info.TagInfo)
                    {
                        _signScanBoardRegionInfoMap[GetColRowStr(i, j)] = info;
                    }
                }
            }
            checkBox_3DEnable.Checked = _ledDisplayInfo.ScrAdjustParams.ThreeD == 0xa8;
            checkBox_scaleX.Checked = _ledDisplayInfo.ScrAdjustParams.ScreenXZoomType == ZoomType.ZoomTypeZoomOut;
            checkBox_scaleY.Checked = _ledDisplayInfo.ScrAdjustParams.ScreenYZoomType == ZoomType.ZoomTypeZoomOut;
            _virtualModeType = _ledDisplayInfo.VirtualMode;
            checkBox_IsUseVirtual.Checked = _virtualModeType != VirtualModeType.Disable;
            label_VirtualMode.Text = VirtualModeToString(_virtualModeType);
            scannerDataGridView_scannerCollection.Invalidate();
        }

        /// <summary>Columns and rows of the grid; false when either is outside 1..65535.</summary>
        private bool TryResolveScreenColsRows(out ushort cols, out ushort rows)
        {
            cols = 0;
            rows = 0;
            int c = scannerDataGridView_scannerCollection.ScannerCols;
            int r = scannerDataGridView_scannerCollection.ScannerRows;
            if (c < 1 || r < 1 || c > ushort.MaxValue || r > ushort.MaxValue)
            {
                return false;
            }
            cols = (ushort)c;
            rows = (ushort)r;
            return true;
        }

        /// <summary>The screen's start X and Y from their boxes; a box that does not parse gives 0.</summary>
        private void ResolveScreenXY(out ushort startX, out ushort startY)
        {
            if (!ushort.TryParse(numberTextBox_screenX.Text, out startX))
            {
                startX = 0;
            }
            if (!ushort.TryParse(numberTextBox_screenY.Text, out startY))
            {
                startY = 0;
            }
        }

        /// <summary>Copies the grid cell's card (wiring, DVI, size, tag) into the screen's cell; its place is set by the caller.</summary>
        private void ApplyGridRegionInfoToBusiness(ScanBoardRegionInfo scanBoardRegion, int col, int row)
        {
            ScanBoardRegionInfo gridInfo = new ScanBoardRegionInfo();
            if (scanBoardRegion != null && scannerDataGridView_scannerCollection.GetScannerRegionInfo(col, row, ref gridInfo))
            {
                gridInfo.CopyTo(scanBoardRegion);
                // The grid numbers senders, ports and cards from 1 (0: not wired; sender 255: blank), the
                // screen info from 0 (an unwired card wraps to 255 / 65535, as the complex page stores it).
                if (scanBoardRegion.SenderIndex != CommonDefine.CONST_NULL_INDEX)
                {
                    scanBoardRegion.SenderIndex = (byte)(scanBoardRegion.SenderIndex - 1);
                }
                scanBoardRegion.PortIndex = (byte)(scanBoardRegion.PortIndex - 1);
                scanBoardRegion.ConnectIndex = (ushort)(scanBoardRegion.ConnectIndex - 1);
            }
        }

        /// <summary>A card of the screen info as the grid numbers it (from 1; see ApplyGridRegionInfoToBusiness).</summary>
        private static ScanBoardRegionInfo ToGridRegionInfo(ScanBoardRegionInfo info)
        {
            ScanBoardRegionInfo gridInfo = (ScanBoardRegionInfo)info.Clone();
            if (info.SenderIndex != CommonDefine.CONST_NULL_INDEX || CustomTransform.IsDefaultScanRegion(info))
            {
                gridInfo.SenderIndex = (byte)(info.SenderIndex + 1);
            }
            gridInfo.PortIndex = (byte)(info.PortIndex + 1);
            gridInfo.ConnectIndex = (ushort)(info.ConnectIndex + 1);
            return gridInfo;
        }

        /// <summary>Moves every card by the offset of its DVI; a card that would pass 65535 keeps its place and is logged.</summary>
        private void ApplyDviOffsetToScanRegionsSafe()
        {
            if (_ledDisplayInfo.DVIOffest == null || _ledDisplayInfo.DVIOffest.Count == 0)
            {
                return;
            }
            foreach (ScanBoardRegionInfo info in _ledDisplayInfo.ScannerRegionList)
            {
                Point offset;
                if (info == null || !_ledDisplayInfo.DVIOffest.TryGetValue(info.DVIIndex, out offset))
                {
                    continue;
                }
                int x = info.X + offset.X;
                int y = info.Y + offset.Y;
                if (x < 0 || y < 0 || x > ushort.MaxValue || y > ushort.MaxValue)
                {
                    SystemLogCtrl.Error(string.Format("UC_LEDScreen_Standard: DVI {0} offset puts a card out of range ({1},{2})", info.DVIIndex, x, y));
                    continue;
                }
                info.X = (ushort)x;
                info.Y = (ushort)y;
            }
        }

        /// <summary>The colour key of a sender and port; the colour is registered with the grid on first use (blank and cleared cells have their own).</summary>
        private string GetScannerClrKey(int senderIndex, int portIndex)
        {
            string key = GetSenderPortStr(senderIndex, portIndex);
            SyveTra.GigabitSystem.Control.ScannerDataGridView.ScannerColor color = new SyveTra.GigabitSystem.Control.ScannerDataGridView.ScannerColor();
            if (senderIndex == 255)
            {
                color.BackColor = Color.LightGray;
            }
            else if (senderIndex == 0 || portIndex == 0)
            {
                color.BackColor = Color.White;
            }
            else
            {
                color.BackColor = PortColors[(portIndex - 1) % PortColors.Length];
            }
            color.ForeColor = Color.Black;
            color.SelBackColor = ControlPaint.Dark(color.BackColor, 0.1f);
            color.SelForeColor = Color.Blue;
            scannerDataGridView_scannerCollection.AddScannerColor(key, color);
            return key;
        }

        /// <summary>The pixel size a card drives: the set size, doubled on an axis that is zoomed out (65535 at most).</summary>
        private void ObtainWAndH(ushort setWidth, ushort setHeight, out ushort width, out ushort height)
        {
            width = (ushort)Math.Min(ushort.MaxValue, checkBox_scaleX.Checked ? setWidth * 2 : setWidth);
            height = (ushort)Math.Min(ushort.MaxValue, checkBox_scaleY.Checked ? setHeight * 2 : setHeight);
        }

        private int GetPortCount(int senderIndex)
        {
            int count;
            if (PortDic != null && PortDic.TryGetValue(senderIndex - 1, out count) && count > 0)
            {
                return count;
            }
            count = IsDemoMode ? Form_LEDScreenConfig.HWPortCount : CustomTransform.GetPortNumber(_hwDeviceType);
            if (!IsDemoMode && SenderProp != null)
            {
                count = CustomTransform.UpdatePortCount(count, _hwDeviceType, SenderProp.LoadSelect);
            }
            return count;
        }

        private static int TagOf(System.Windows.Forms.Control button)
        {
            int index;
            return int.TryParse(Convert.ToString(button.Tag), out index) ? index : 0;
        }

        private static void SetPopButtonStyle(PopButton[] buttons, int selected)
        {
            foreach (PopButton button in buttons)
            {
                button.ButtonBorderStyle = TagOf(button) == selected ? ButtonBorderStyleType.Groove : ButtonBorderStyleType.Raise;
            }
        }

        private void SetSenderPopButtionStyle(int senderIndex)
        {
            SetPopButtonStyle(_senderButtons, senderIndex);
        }

        private void SetPortPopButtonStyle(int portIndex)
        {
            SetPopButtonStyle(_portButtons, portIndex);
        }

        private void SetDVIPopButtonStyle(int dviIndex)
        {
            SetPopButtonStyle(_dviButtons, dviIndex);
        }

        /// <summary>Shows the port buttons 1..portCount and hides the rest.</summary>
        private void HidePortPopButton(int portCount)
        {
            foreach (PopButton button in _portButtons)
            {
                button.Visible = TagOf(button) <= portCount;
            }
        }

        /// <summary>A chosen port beyond the sender's ports falls back to port 1.</summary>
        private void ResetSenderPortPopButtonState(int portCount)
        {
            if (_selectedPortIndex > portCount)
            {
                _selectedPortIndex = 1;
            }
            SetPortPopButtonStyle(_selectedPortIndex);
        }

        private void ChangeComboBoxtagLug()
        {
            // Tag labels are replaced only when the combo box has its three items, in red, green,
            // blue order; without a translation the enum name is shown.
            if (comboBox_tag.Items.Count == 3)
            {
                comboBox_tag.Items[0] = CustomTransform.GetLanguageStringDefault("Red_tag", _hsLangTable, TagColor.Red.ToString());
                comboBox_tag.Items[1] = CustomTransform.GetLanguageStringDefault("Green_tag", _hsLangTable, TagColor.Green.ToString());
                comboBox_tag.Items[2] = CustomTransform.GetLanguageStringDefault("Blue_tag", _hsLangTable, TagColor.Blue.ToString());
            }
        }

        private void NumberTextBox_Total_Validating(Nova.Control.NumberTextBox number, int defaultValue)
        {
            // An empty box takes the default; the video output size is held within 128 to 24576.
            if (string.IsNullOrEmpty(number.Text))
            {
                number.Text = defaultValue.ToString();
            }
            int fieldValue;
            if (int.TryParse(number.Text, out fieldValue))
            {
                if (fieldValue < 128)
                {
                    number.Text = "128";
                }
                else if (fieldValue > 24576)
                {
                    number.Text = "24576";
                }
            }
        }

        private bool GetSelectedCell(out int col, out int row)
        {
            col = -1;
            row = -1;
            int count = scannerDataGridView_scannerCollection.GetCellCount(DataGridViewElementStates.Selected);
            if (count <= 0)
            {
                return false;
            }
            DataGridViewCell cell = scannerDataGridView_scannerCollection.SelectedCells[count - 1];
            col = cell.ColumnIndex;
            row = cell.RowIndex;
            return true;
        }

        private void SelectCell(int col, int row)
        {
            scannerDataGridView_scannerCollection.ClearSelection();
            _dragEndCell = _dragStartCell;
            scannerDataGridView_scannerCollection[col, row].Selected = true;
        }

        /// <summary>Sets the grid to cols x rows; false (with a message) when outside 1..MAX_SCAN_NEW x 1..MAX_SCAN_NEW.</summary>
        private bool ResetScanBoardGrid(string colsText, string rowsText)
        {
            int cols, rows;
            if (int.TryParse(colsText, out cols) && int.TryParse(rowsText, out rows) &&
                cols >= 1 && rows >= 1 && cols <= MaxValue.MAX_SCAN_NEW && rows <= MaxValue.MAX_SCAN_NEW)
            {
                scannerDataGridView_scannerCollection.ScannerCols = cols;
                scannerDataGridView_scannerCollection.ScannerRows = rows;
                _dragEndCell = _dragStartCell;
                scannerDataGridView_scannerCollection.Invalidate();
                return true;
            }
            CustomMessageBox.ShowCustomMessageBox(ParentForm,
                CustomTransform.GetLanguageStringDefault("ScanerColsRowsRange", _hsLangTable, "接收卡行列数必须在范围：") + "1~" + MaxValue.MAX_SCAN_NEW,
                "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            return false;
        }

        /// <summary>Chains the cells of the dragged block on the chosen sender and port in the order of the fast line, numbered on as a clicked cell.</summary>
        private void ApplyFastLine(FastLineType lineType)
        {
            int minCol = Math.Min(_dragStartCell.X, _dragEndCell.X), maxCol = Math.Max(_dragStartCell.X, _dragEndCell.X);
            int minRow = Math.Min(_dragStartCell.Y, _dragEndCell.Y), maxRow = Math.Max(_dragStartCell.Y, _dragEndCell.Y);
            List<Point> order = new List<Point>();
            bool byRows = lineType == FastLineType.TopLeftRight || lineType == FastLineType.BottomLeft2Right || lineType == FastLineType.BottomRight2Left;
            bool fromBottom = lineType == FastLineType.BottomLeft2Right || lineType == FastLineType.BottomRight2Left ||
                lineType == FastLineType.LeftBottom2Top || lineType == FastLineType.RightBottom2Top;
            bool fromRight = lineType == FastLineType.BottomRight2Left || lineType == FastLineType.RightTop2Bottom || lineType == FastLineType.RightBottom2Top;
            int lines = byRows ? maxRow - minRow + 1 : maxCol - minCol + 1;
            int length = byRows ? maxCol - minCol + 1 : maxRow - minRow + 1;
            for (int l = 0; l < lines; l++)
            {
                // Each line runs back the other way (a snake), starting from the chosen corner.
                bool reverse = (l % 2 == 1) != (byRows ? fromRight : fromBottom);
                for (int k = 0; k < length; k++)
                {
                    int along = reverse ? length - 1 - k : k;
                    int line = (byRows ? fromBottom : fromRight) ? lines - 1 - l : l;
                    order.Add(byRows ? new Point(minCol + along, minRow + line) : new Point(minCol + line, minRow + along));
                }
            }
            ushort width, height;
            ObtainWAndH((ushort)numericUpDown_scannerWidth.Value, (ushort)numericUpDown_scannerHeight.Value, out width, out height);
            if (width == 0 || height == 0 || CheckScrReduInfoConflict((byte)(_selectSenderIndex - 1), (byte)(_selectedPortIndex - 1)))
            {
                return;
            }
            ScanBoardRegionInfo last;
            string colRow;
            // As a clicked cell: after the port's last card, else (none in the grid) after the port's other screens when they start at 1.
            string key = GetSenderPortStr(_selectSenderIndex, _selectedPortIndex);
            int index = FindMaxScanerConnectIndexBySenderAndPort(_selectSenderIndex, _selectedPortIndex, out last, out colRow) ? last.ConnectIndex
                : _minConnectIndex.ContainsKey(key) && _minConnectIndex[key] == 1 && _maxConnectIndex.ContainsKey(key) ? _maxConnectIndex[key] : 0;
            foreach (Point p in order)
            {
                ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                scannerDataGridView_scannerCollection.GetScannerRegionInfo(p.X, p.Y, ref info);
                info.SenderIndex = (byte)_selectSenderIndex;
                info.PortIndex = (byte)_selectedPortIndex;
                info.DVIIndex = (byte)_selectedDVIIndex;
                info.ConnectIndex = (ushort)++index;
                info.Width = width;
                info.Height = height;
                scannerDataGridView_scannerCollection.SetScannerRegionInfo(p.X, p.Y, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
            }
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void ShowLoadOfPort()
        {
            UpdateValueToLedInfo();
            LEDLoadInfo info = new LEDLoadInfo();
            info.lEDDisplay = _ledDisplayInfo;
            using (MaxLoadOfPort.LoadOfPort lp = new MaxLoadOfPort.LoadOfPort(_langFileName, info, SenderProp, SenderSerdesPortInfoDic))
            {
                lp.IsDemoMode = IsDemoMode;
                lp.StartPosition = FormStartPosition.CenterParent;
                lp.ShowDialog(ParentForm);
            }
        }

        #endregion

        #region Event handlers

        private void UC_LEDScreen_Standard_Load(object sender, EventArgs e)
        {
            if (comboBox_tag.Items.Count > 0 && comboBox_tag.SelectedIndex < 0)
            {
                comboBox_tag.SelectedIndex = 0;
            }
            // One sender button per sender of the hardware (at least one).
            int senderCount = Math.Max(Form_LEDScreenConfig.HWSenderCount, 1);
            foreach (PopButton button in _senderButtons)
            {
                button.Visible = TagOf(button) <= senderCount;
            }
            HidePortPopButton(GetPortCount(_selectSenderIndex));
            SetSenderPopButtionStyle(_selectSenderIndex);
            SetPortPopButtonStyle(_selectedPortIndex);
            SetDVIPopButtonStyle(_selectedDVIIndex);
            button_VirtualMode.Enabled = checkBox_IsUseVirtual.Checked;
            numberTextBox_TotalW.Enabled = numberTextBox_TotalH.Enabled = chk_IsEnableSync.Checked;
        }

        private void popButton_Sender_Click(object sender, EventArgs e)
        {
            _selectSenderIndex = TagOf((System.Windows.Forms.Control)sender);
            int portCount = GetPortCount(_selectSenderIndex);
            HidePortPopButton(portCount);
            ResetSenderPortPopButtonState(portCount);
            SetSenderPopButtionStyle(_selectSenderIndex);
        }

        private void popButton_Port_Click(object sender, EventArgs e)
        {
            _selectedPortIndex = TagOf((System.Windows.Forms.Control)sender);
            SetPortPopButtonStyle(_selectedPortIndex);
        }

        private void popButton_DVI_Click(object sender, EventArgs e)
        {
            _selectedDVIIndex = TagOf((System.Windows.Forms.Control)sender);
            SetDVIPopButtonStyle(_selectedDVIIndex);
        }

        /// <summary>The arrow buttons (tag 0 right, 1 down, 2 left, 3 up) step to the next cell and chain a card there.</summary>
        private void popButton_right_Click(object sender, EventArgs e)
        {
            ((PopButton)sender).ButtonBorderStyle = ButtonBorderStyleType.Raise;
            int col, row;
            if (!GetSelectedCell(out col, out row))
            {
                return;
            }
            switch (TagOf((System.Windows.Forms.Control)sender))
            {
                case 0: col++; break;
                case 1: row++; break;
                case 2: col--; break;
                default: row--; break;
            }
            if (col < 0 || row < 0 || col >= scannerDataGridView_scannerCollection.ColumnCount || row >= scannerDataGridView_scannerCollection.RowCount)
            {
                return;
            }
            SelectCell(col, row);
            UpdateDisplay(col, row);
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void ponButtonPanel1_OnSelectChange(object sender, SelectFastLineEventArgs e)
        {
            _armedFastLine = FastLineType.None;
            if (e != null && e.PopType == PopType.PopType_FastLine && e.SelectType != FastLineType.None)
            {
                // As the complex page's quick wire: a dragged block is wired at once, else the next drag.
                if (_dragEndCell != _dragStartCell)
                {
                    ApplyFastLine(e.SelectType);
                    ponButtonPanel1.ResetSelectLineType();
                }
                else
                {
                    _armedFastLine = e.SelectType;
                }
            }
        }

        private void scannerDataGridView_scannerCollection_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            _isMouseDown = e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && e.RowIndex >= 0;
            _dragStartCell = _dragEndCell = new Point(e.ColumnIndex, e.RowIndex);
        }

        private void scannerDataGridView_scannerCollection_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Dragging with the left button held from one cell to another selects the block between
            // them (the grid takes one cell at a time); a fast line is then applied to it.
            if (_isMouseDown && e.Button != MouseButtons.Left)
            {
                _isMouseDown = false;
            }
            else if (_isMouseDown && e.ColumnIndex >= 0 && e.RowIndex >= 0 && new Point(e.ColumnIndex, e.RowIndex) != _dragEndCell)
            {
                _dragEndCell = new Point(e.ColumnIndex, e.RowIndex);
                scannerDataGridView_scannerCollection.ClearSelection();
                for (int col = Math.Min(_dragStartCell.X, e.ColumnIndex); col <= Math.Max(_dragStartCell.X, e.ColumnIndex); col++)
                {
                    for (int row = Math.Min(_dragStartCell.Y, e.RowIndex); row <= Math.Max(_dragStartCell.Y, e.RowIndex); row++)
                    {
                        scannerDataGridView_scannerCollection[col, row].Selected = true;
                    }
                }
            }
        }

        private void scannerDataGridView_scannerCollection_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_isMouseDown && _dragEndCell != _dragStartCell && _armedFastLine != FastLineType.None)
            {
                ApplyFastLine(_armedFastLine);
                ponButtonPanel1.ResetSelectLineType();
            }
            _isMouseDown = false;
        }

        /// <summary>A left click on one cell chains a card there (or shows the card it has); a right click opens the menu.</summary>
        private void scannerDataGridView_scannerCollection_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                SelectCell(e.ColumnIndex, e.RowIndex);
                contextMenuStrip.Show(Cursor.Position);
                return;
            }
            if (e.Button == MouseButtons.Left && _dragEndCell == _dragStartCell)
            {
                UpdateDisplay(e.ColumnIndex, e.RowIndex);
                scannerDataGridView_scannerCollection.Invalidate();
            }
        }

        private void scannerDataGridView_scannerCollection_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // A drag goes on into the next cell; one whose button is up ends at the next move.
        }

        private void scannerDataGridView_scannerCollection_MouseDown(object sender, MouseEventArgs e)
        {
            // A click outside the cells drops the selection.
            if (scannerDataGridView_scannerCollection.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None)
            {
                scannerDataGridView_scannerCollection.ClearSelection();
                _dragEndCell = _dragStartCell;
            }
        }

        /// <summary>
        /// A key that moves the grid's selection to one cell drops the dragged block, as a click does: the arrows,
        /// PageUp, PageDown, End, Home, Enter and Tab (which the grid takes as a dialog key, with no KeyDown).
        /// </summary>
        private void scannerDataGridView_scannerCollection_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode >= Keys.PageUp && e.KeyCode <= Keys.Down) || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                _dragEndCell = _dragStartCell;
            }
        }

        /// <summary>Delete clears the selected card; Ctrl+Z takes back the last card of the chosen port.</summary>
        private void scannerDataGridView_scannerCollection_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                SetScannerControlInfo(true);
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                RevocationPreviousOperating(_selectSenderIndex, _selectedPortIndex);
            }
            else
            {
                return;
            }
            e.Handled = true;
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void scannerDataGridView_scannerCollection_Paint(object sender, PaintEventArgs e)
        {
            if (checkBox_ShowLine.Checked)
            {
                UpdateConnectLine(e.Graphics);
            }
        }

        private void scannerDataGridView_scannerCollection_Scroll(object sender, ScrollEventArgs e)
        {
            // The connection lines are drawn over the visible cells, so they follow the scroll.
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void checkBox_ShowLine_CheckedChanged(object sender, EventArgs e)
        {
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void crystalButton_Clear_Click(object sender, EventArgs e)
        {
            ClearAllOperating();
            _dragEndCell = _dragStartCell;
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void crystalButton_ClearPortAllScan_Click(object sender, EventArgs e)
        {
            RevocationAllOperatingByPortAndSenderIndex(_selectSenderIndex, _selectedPortIndex, 0);
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void button_ClearPortAllScan_Click(object sender, EventArgs e)
        {
            crystalButton_ClearPortAllScan_Click(sender, e);
        }

        private void crystalButton_ClearGridOneScan_Click(object sender, EventArgs e)
        {
            RevocationPreviousOperating(_selectSenderIndex, _selectedPortIndex);
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void button_ClearGridOneScan_Click(object sender, EventArgs e)
        {
            crystalButton_ClearGridOneScan_Click(sender, e);
        }

        /// <summary>Gives every card of the chosen sender and port the set width and height.</summary>
        private void crystalButton_SetSize_Click(object sender, EventArgs e)
        {
            ushort width, height;
            ObtainWAndH((ushort)numericUpDown_scannerWidth.Value, (ushort)numericUpDown_scannerHeight.Value, out width, out height);
            Dictionary<string, ScanBoardRegionInfo> list;
            if (width == 0 || height == 0 || !FindScanerInfoBySenderAndPortList(_selectSenderIndex, _selectedPortIndex, out list))
            {
                return;
            }
            foreach (KeyValuePair<string, ScanBoardRegionInfo> kv in list)
            {
                int col, row;
                ParseColRow(kv.Key, out col, out row);
                kv.Value.Width = width;
                kv.Value.Height = height;
                scannerDataGridView_scannerCollection.SetScannerRegionInfo(col, row, GetScannerClrKey(kv.Value.SenderIndex, kv.Value.PortIndex), kv.Value);
            }
            scannerDataGridView_scannerCollection.Invalidate();
        }

        /// <summary>Gives every card in the selected cell's row the set height.</summary>
        private void crystalButton_SetRow_Click(object sender, EventArgs e)
        {
            SetLineSize(false);
        }

        /// <summary>Gives every card in the selected cell's column the set width.</summary>
        private void crystalButton_SetCol_Click(object sender, EventArgs e)
        {
            SetLineSize(true);
        }

        private void SetLineSize(bool isColumn)
        {
            int col, row;
            ushort width, height;
            ObtainWAndH((ushort)numericUpDown_scannerWidth.Value, (ushort)numericUpDown_scannerHeight.Value, out width, out height);
            if (!GetSelectedCell(out col, out row) || width == 0 || height == 0)
            {
                return;
            }
            int count = isColumn ? scannerDataGridView_scannerCollection.RowCount : scannerDataGridView_scannerCollection.ColumnCount;
            for (int k = 0; k < count; k++)
            {
                int c = isColumn ? col : k;
                int r = isColumn ? k : row;
                ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                if (!scannerDataGridView_scannerCollection.GetScannerRegionInfo(c, r, ref info) || info.Width == 0 || info.Height == 0)
                {
                    continue;
                }
                if (isColumn)
                {
                    info.Width = width;
                }
                else
                {
                    info.Height = height;
                }
                scannerDataGridView_scannerCollection.SetScannerRegionInfo(c, r, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
            }
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void numberTextBox_scannerCols_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Moving focus on raises Validating, which applies the new size.
                SendKeys.Send("{TAB}");
            }
        }

        private void numberTextBox_scannerRows_KeyDown(object sender, KeyEventArgs e)
        {
            numberTextBox_scannerCols_KeyDown(sender, e);
        }

        private void numberTextBox_scannerCols_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !ResetScanBoardGrid(numberTextBox_scannerCols.Text, numberTextBox_scannerRows.Text);
        }

        private void numberTextBox_scannerRows_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !ResetScanBoardGrid(numberTextBox_scannerCols.Text, numberTextBox_scannerRows.Text);
        }

        private void numberTextBox_screenX_TextChanged(object sender, EventArgs e)
        {
            ushort x;
            if (ushort.TryParse(numberTextBox_screenX.Text, out x))
            {
                _ledDisplayInfo.X = x;
            }
        }

        private void numberTextBox_screenY_TextChanged(object sender, EventArgs e)
        {
            ushort y;
            if (ushort.TryParse(numberTextBox_screenY.Text, out y))
            {
                _ledDisplayInfo.Y = y;
            }
        }

        /// <summary>The start X and Y must be 0..65535; an empty box becomes 0.</summary>
        private void numberTextBox_screenX_Validating(object sender, CancelEventArgs e)
        {
            ValidatePosition((Nova.Control.NumberTextBox)sender, e);
        }

        private void numberTextBox_screenY_Validating(object sender, CancelEventArgs e)
        {
            ValidatePosition((Nova.Control.NumberTextBox)sender, e);
        }

        private void ValidatePosition(Nova.Control.NumberTextBox box, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(box.Text))
            {
                box.Text = "0";
            }
            ushort value;
            if (!ushort.TryParse(box.Text, out value))
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm,
                    CustomTransform.GetLanguageStringDefault("ScreenPositionRange", _hsLangTable, "屏体起始位置必须在范围：") + "0~65535",
                    "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                e.Cancel = true;
            }
        }

        private void numericUpDown_scannerWidth_Enter(object sender, EventArgs e)
        {
            _oldScannerWidth = numericUpDown_scannerWidth.Value;
        }

        private void numericUpDown_scannerHeight_Enter(object sender, EventArgs e)
        {
            _oldScannerHeight = numericUpDown_scannerHeight.Value;
        }

        /// <summary>A changed width resizes the selected card; an area beyond the card's load is refused and the old value restored.</summary>
        private void numericUpDown_scannerWidth_Validating(object sender, CancelEventArgs e)
        {
            ApplySizeToSelected(numericUpDown_scannerWidth, _oldScannerWidth);
        }

        private void numericUpDown_scannerHeight_Validating(object sender, CancelEventArgs e)
        {
            ApplySizeToSelected(numericUpDown_scannerHeight, _oldScannerHeight);
        }

        private void ApplySizeToSelected(NumericUpDown box, decimal oldValue)
        {
            if (box.Value == oldValue)
            {
                return;
            }
            ushort width, height;
            ObtainWAndH((ushort)numericUpDown_scannerWidth.Value, (ushort)numericUpDown_scannerHeight.Value, out width, out height);
            if (width * height > MaxValue.MAX_SCANNER_AREA)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm,
                    CustomTransform.GetLanguageStringDefault("ScanerSumPixOverFlow", _hsLangTable, "接收卡的总像素点超出了最大带载，请重新核实!"),
                    "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                box.Value = oldValue;
                return;
            }
            int col, row;
            ScanBoardRegionInfo info = new ScanBoardRegionInfo();
            if (GetSelectedCell(out col, out row) && scannerDataGridView_scannerCollection.GetScannerRegionInfo(col, row, ref info) &&
                info.Width != 0 && info.Height != 0)
            {
                info.Width = width;
                info.Height = height;
                scannerDataGridView_scannerCollection.SetScannerRegionInfo(col, row, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
                scannerDataGridView_scannerCollection.Invalidate();
            }
        }

        private void checkBox_IsNull_Click(object sender, EventArgs e)
        {
            // Ticked, the selected cell becomes a blank (a hole in the screen).
            if (checkBox_IsNull.Checked)
            {
                SetScannerControlInfo(false, true);
                scannerDataGridView_scannerCollection.Invalidate();
            }
        }

        private void checkBox_3DEnable_Click(object sender, EventArgs e)
        {
            // 168 marks 3D as on and 0 as off in the screen adjust parameters.
            _ledDisplayInfo.ScrAdjustParams.ThreeD = (byte)(checkBox_3DEnable.Checked ? 168 : 0);
        }

        private void checkBox_IsUseVirtual_CheckedChanged(object sender, EventArgs e)
        {
            button_VirtualMode.Enabled = checkBox_IsUseVirtual.Checked;
        }

        private void checkBox_IsUseVirtual_Click(object sender, EventArgs e)
        {
            GetIsUseVirtual();
            label_VirtualMode.Text = VirtualModeToString(_ledDisplayInfo.VirtualMode);
        }

        private void button_VirtualMode_Click(object sender, EventArgs e)
        {
            using (Frm_VirtualMode frm = new Frm_VirtualMode(_ledDisplayInfo.ScrAdjustParams.VirtualMap,
                Nova.Control.ExchangePicture.PictureStyleType.Style_Irregular, _ledDisplayInfo.VirtualMode))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                if (frm.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    _virtualModeType = frm.VirtualMode;
                    _ledDisplayInfo.VirtualMode = frm.VirtualMode;
                    _ledDisplayInfo.ScrAdjustParams.VirtualMap = frm.VirtualMap;
                    label_VirtualMode.Text = VirtualModeToString(frm.VirtualMode);
                }
            }
        }

        private void chk_IsEnableSync_CheckedChanged(object sender, EventArgs e)
        {
            // The output width and height can only be edited while sync is enabled.
            numberTextBox_TotalW.Enabled = chk_IsEnableSync.Checked;
            numberTextBox_TotalH.Enabled = chk_IsEnableSync.Checked;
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

        private void comboBox_tag_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_tag.SelectedIndex == 0)
            {
                button_Sign.BackgroundImage = Properties.Resources.Redtag;
            }
            else if (comboBox_tag.SelectedIndex == 1)
            {
                button_Sign.BackgroundImage = Properties.Resources.Greentag;
            }
            else if (comboBox_tag.SelectedIndex == 2)
            {
                button_Sign.BackgroundImage = Properties.Resources.Bluetag;
            }
        }

        /// <summary>Marks the selected cards with the tag colour, or unmarks them when they already carry it.</summary>
        private void button_Sign_Click(object sender, EventArgs e)
        {
            Color[] colors = { Color.Red, Color.Green, Color.Blue };
            Color color = colors[Math.Max(0, Math.Min(2, comboBox_tag.SelectedIndex))];
            foreach (DataGridViewCell cell in scannerDataGridView_scannerCollection.SelectedCells)
            {
                ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                if (!scannerDataGridView_scannerCollection.GetScannerRegionInfo(cell.ColumnIndex, cell.RowIndex, ref info) || info.Width == 0 || info.Height == 0)
                {
                    continue;
                }
                string key = GetColRowStr(cell.ColumnIndex, cell.RowIndex);
                bool unmark = info.TagInfo && info.TagInfoColor.ToArgb() == color.ToArgb();
                info.TagInfo = !unmark;
                info.TagInfoColor = color;
                if (unmark)
                {
                    _signScanBoardRegionInfoMap.Remove(key);
                }
                else
                {
                    _signScanBoardRegionInfoMap[key] = info;
                }
                scannerDataGridView_scannerCollection.SetScannerRegionInfo(cell.ColumnIndex, cell.RowIndex, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
            }
            scannerDataGridView_scannerCollection.Invalidate();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowLoadOfPort();
        }

        /// <summary>Edits the start offsets of the DVI inputs; each DVI's cards move with its offset when the screen is taken from the grid.</summary>
        private void linkLabel_DVIOffset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DviSelectMode dviMode = SenderProp != null ? SenderProp.DviSelect : DviSelectMode.DVI;
            using (Frm_DVIOffset frm = new Frm_DVIOffset(_ledDisplayInfo.DVIOffest, dviMode, _hwDeviceType, false))
            {
                if (frm.ShowDialog(ParentForm) == DialogResult.OK && frm.GetDviOffset() != null)
                {
                    _ledDisplayInfo.DVIOffest = frm.GetDviOffset();
                }
            }
        }

        /// <summary>Gives the selected card another connect index.</summary>
        private void ToolStripMenuItem_EditIndex_Click(object sender, EventArgs e)
        {
            int col, row;
            ScanBoardRegionInfo info = new ScanBoardRegionInfo();
            if (!GetSelectedCell(out col, out row) || !scannerDataGridView_scannerCollection.GetScannerRegionInfo(col, row, ref info) ||
                info.Width == 0 || info.Height == 0 || info.SenderIndex == 255)
            {
                return;
            }
            using (Form form = new Form { Text = ToolStripMenuItem_EditIndex.Text, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false,
                MinimizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(200, 70) })
            {
                NumericUpDown index = new NumericUpDown { Minimum = 1, Maximum = ushort.MaxValue, Left = 12, Top = 10, Width = 176 };
                index.Value = Math.Max(1, (int)info.ConnectIndex);
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 113, Top = 40 };
                form.Controls.Add(index);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    info.ConnectIndex = (ushort)index.Value;
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(col, row, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
                    scannerDataGridView_scannerCollection.Invalidate();
                }
            }
        }

        private void ToolStripMenuItem_Clear_Click(object sender, EventArgs e)
        {
            SetScannerControlInfo(true);
            scannerDataGridView_scannerCollection.Invalidate();
        }

        #endregion
    }
}
