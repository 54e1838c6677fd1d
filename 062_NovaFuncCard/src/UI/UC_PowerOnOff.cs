/*
 * Provides a two-tab control: one tab edits up to ten daily time points and writes them to a
 * function card, and the other reads temperature, humidity, voltage and power-switch records back
 * from the card, then shows, exports and optionally auto-exports them. Writes and reads are
 * request packages sent through LCTServerMessageProxy, and each completion callback is routed by a
 * tag whose prefix is the card register address. A refresh is a chain of reads: a record count,
 * then data sized from that count, then the same pair for power records, with each step started
 * from the previous step's callback. Parsed rows are merged into DataGridViewSourse and redrawn in
 * dataGridView2. The time list sent for a card is also stored in SetTimes.txt, keyed by the card
 * config's ToString, and reloaded when that card is selected. Callbacks and the export timer may
 * run off the UI thread, so grid and enable-state changes go through Invoke or BeginInvoke.
 */
using Nova.FuncCard.Files;
using Nova.IO;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Policy;
using System.Text;
using System.Data;
using System.Collections;
using Nova.Windows.Forms;
using System.ComponentModel;

namespace Nova.FuncCard.UI
{
    /// <summary> 上断电界面 -- 监测数据  ---- 设置时间 </summary>
    public partial class UC_PowerOnOff : UserControl
    {
        /// <summary>
        /// One row of the monitoring grid. Temperature records fill only the date, temperature,
        /// humidity and voltage; power records fill only the date and the eight power strings. The
        /// fields a record does not set keep their dash defaults, so a temperature record and a
        /// power record never combine into one row.
        /// </summary>
        public class ShowModel
        {
            public DateTime DTStr { get; set; }
            public string TempStr { get; set; } = "_";
            public string HumidityStr { get; set; } = "-";
            public string VoltageStr { get; set; } = "-";
            public string PowerStr1 { get; set; } = "-";
            public string PowerStr2 { get; set; } = "-";
            public string PowerStr3 { get; set; } = "-";
            public string PowerStr4 { get; set; } = "-";
            public string PowerStr5 { get; set; } = "-";
            public string PowerStr6 { get; set; } = "-";
            public string PowerStr7 { get; set; } = "-";
            public string PowerStr8 { get; set; } = "-";
            /// <summary>
            /// Concatenates every field with no separator; ShowModelEquality hashes this string, so
            /// any field added to the class must also be added here and in Equals to keep hashing
            /// consistent.
            /// </summary>
            public override string ToString()
            {
                return DTStr.ToString()
                    + TempStr
                    + HumidityStr
                    + VoltageStr
                    + PowerStr1
                    + PowerStr2
                    + PowerStr3
                    + PowerStr4
                    + PowerStr5
                    + PowerStr6
                    + PowerStr7
                    + PowerStr8;
            }
        }
        /// <summary>
        /// Used by Union in CheckAndBindToDataGridView to drop records that are already shown. Two
        /// models are equal only when the timestamp and all eleven strings match, so a temperature
        /// row and a power row with the same time both stay.
        /// </summary>
        public class ShowModelEquality : IEqualityComparer<ShowModel>
        {
            public bool Equals(ShowModel x, ShowModel y)
            {
                return x.DTStr == y.DTStr
                && x.HumidityStr == y.HumidityStr
                && x.TempStr == y.TempStr
                && x.VoltageStr == y.VoltageStr
                && x.PowerStr1 == y.PowerStr1
                && x.PowerStr2 == y.PowerStr2
                && x.PowerStr3 == y.PowerStr3
                && x.PowerStr4 == y.PowerStr4
                && x.PowerStr5 == y.PowerStr5
                && x.PowerStr6 == y.PowerStr6
                && x.PowerStr7 == y.PowerStr7
                && x.PowerStr8 == y.PowerStr8;
            }
            /// <summary>
            /// Hashes the ToString text, so two models that Equals treats as equal always produce
            /// the same hash; a null model hashes to 0.
            /// </summary>
            public int GetHashCode(ShowModel obj)
            {
                return obj == null ? 0 : obj.ToString().GetHashCode();
            }
        }
        /// <summary>
        /// Set only by the proxy constructor; the write and read request methods call it directly.
        /// </summary>
        private LCTServerMessageProxy _serverProxy = null;
        /// <summary>
        /// Stores the time lists per card, one line each, in the program's base directory; read by
        /// getSaveDT and rewritten by SaveDT.
        /// </summary>
        private readonly string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetTimes.txt");
        private readonly System.Windows.Forms.ToolTip _tabToolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Index of the tab whose title the tooltip currently shows, or -1 when the pointer is over
        /// no tab.
        /// </summary>
        private int _lastToolTipTabIndex = -1;
        /// <summary>
        /// Guards InitializeTabTextEllipsisAndTooltip so the owner-draw setup runs once even if
        /// Load fires again.
        /// </summary>
        private bool _tabUiInitialized = false;
        /// <summary>
        /// Out targets for FuncCard_ParseFuncCardAllStatus2. They are overwritten for every 16-byte
        /// record, so after a parse they hold only the last record's values.
        /// </summary>
        private ValueInfo _tempInfoOfFC = default(ValueInfo);
        private ValueInfo _humidityInfoOfFC = default(ValueInfo);
        private ValueInfo _voltageInfoOfFC = default(ValueInfo);
        private DateTime _dtInfo = default(DateTime);
        /// <summary>
        /// Export folder for the auto-export timer. It starts under the user's application data
        /// folder and changes only through button_SelectPath_Click; typing in textBox_SavePath does
        /// not change it.
        /// </summary>
        private string _saveFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyveTra 2012\\PowerOnOffExport\\");
        /// <summary>
        /// Created lazily on the first change of the auto-export checkbox and reused afterwards.
        /// </summary>
        private System.Threading.Timer _exportTimer;
        public UC_PowerOnOff()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor stores the proxy and sets up dTimePicker as a hidden, time-only,
        /// up/down editor placed inside dataGridView1, so it can later be laid over a date cell.
        /// The parameterless constructor skips all of this.
        /// </summary>
        public UC_PowerOnOff(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            textBox_SavePath.Text = _saveFilePath;
            dTimePicker.Visible = false;
            dTimePicker.Format = DateTimePickerFormat.Time;
            dTimePicker.ShowUpDown = true;
            dTimePicker.TextChanged += DTimePicker_TextChanged;
            dataGridView1.Controls.Add(dTimePicker);
        }

        /// <summary>
        /// Applies localized column and tab titles from StaticValueInfo, then switches the tab
        /// strip to owner drawing.
        /// </summary>
        private void UC_PowerOnOff_Load(object sender, EventArgs e)
        {
            #region 数据绑定
            if (dataGridView2 != null)
            {
                dataGridView2.AutoGenerateColumns = false;// 禁止自动创建列
                dataGridView2.DataSource = null;// 绑定新数据前清空之前数据
                // Routes grid binding errors to dataGridView2_DataError, which logs them and stops
                // the exception.
                dataGridView2.DataError += dataGridView2_DataError;
            }
            #endregion
            // Both time columns take entry 0 of MonitorListHeadNames. Only the first power column
            // gets a header from the list, because power columns 2 to 8 are hidden in the
            // designer.
            Column_date.HeaderText = StaticValueInfo.MonitorListHeadNames[0];
            Column_DTStr.HeaderText = StaticValueInfo.MonitorListHeadNames[0];
            Column_TempStr.HeaderText = StaticValueInfo.MonitorListHeadNames[1];
            Column_HumidityStr.HeaderText = StaticValueInfo.MonitorListHeadNames[2];
            Column_VoltageStr.HeaderText = StaticValueInfo.MonitorListHeadNames[3];
            Column_PowerStr1.HeaderText = StaticValueInfo.MonitorListHeadNames[4];
            tabPage_setTime.Text = StaticValueInfo.MonitorListTabPageName[0];
            tabPage_getData.Text = StaticValueInfo.MonitorListTabPageName[1];
            InitializeTabTextEllipsisAndTooltip();
        }

        /// <summary>
        /// 初始化tab文字标题的控制及鼠标提示
        /// </summary>
        private void InitializeTabTextEllipsisAndTooltip()
        {
            // Returns early on a second call, so the handlers below are never attached twice.
            if (_tabUiInitialized || tabControl_PowerOnOff == null)
            {
                return;
            }
            _tabUiInitialized = true;
            // Owner drawing lets the DrawItem handler clip long translated titles with an ellipsis
            // inside the fixed tab size set in the designer; the tooltip then shows the full
            // title.
            tabControl_PowerOnOff.DrawMode = TabDrawMode.OwnerDrawFixed;
            // Removing each handler before adding it keeps exactly one subscription per event.
            tabControl_PowerOnOff.DrawItem -= tabControl_PowerOnOff_DrawItem;
            tabControl_PowerOnOff.DrawItem += tabControl_PowerOnOff_DrawItem;
            tabControl_PowerOnOff.MouseMove -= tabControl_PowerOnOff_MouseMove;
            tabControl_PowerOnOff.MouseMove += tabControl_PowerOnOff_MouseMove;
            tabControl_PowerOnOff.MouseLeave -= tabControl_PowerOnOff_MouseLeave;
            tabControl_PowerOnOff.MouseLeave += tabControl_PowerOnOff_MouseLeave;

            _tabToolTip.ShowAlways = true;
            _tabToolTip.Active = true;
        }

        /// <summary>
        /// Paints one tab title centred and clipped with an ellipsis. The text is grey while the
        /// tab control is disabled, which EnableAllControl does when IsValidAddr is false.
        /// </summary>
        private void tabControl_PowerOnOff_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (tabControl_PowerOnOff != null
                && e.Index >= 0
                && e.Index < tabControl_PowerOnOff.TabCount)
            {
                TabPage tabPage = tabControl_PowerOnOff.TabPages[e.Index];
                Rectangle bounds = e.Bounds;
                e.DrawBackground();
                TextRenderer.DrawText(
                    e.Graphics,
                    tabPage.Text,
                    tabControl_PowerOnOff.Font,
                    bounds,
                    tabControl_PowerOnOff.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.DrawFocusRectangle();
            }
        }

        private void tabControl_PowerOnOff_MouseMove(object sender, MouseEventArgs e)
        {
            if (tabControl_PowerOnOff == null)
            {
                return;
            }
            // Hit-tests each tab rectangle. The tooltip text changes only when the pointer enters
            // a different tab, so SetToolTip runs once per tab entered rather than on every mouse
            // move.
            for (int i = 0; i < tabControl_PowerOnOff.TabCount; i++)
            {
                if (tabControl_PowerOnOff.GetTabRect(i).Contains(e.Location))
                {
                    if (_lastToolTipTabIndex == i)
                    {
                        return;
                    }
                    _lastToolTipTabIndex = i;
                    string text = tabControl_PowerOnOff.TabPages[i].Text ?? string.Empty;
                    _tabToolTip.SetToolTip(tabControl_PowerOnOff, text);
                    return;
                }
            }
            // The pointer is over the control but outside every tab header, so the tooltip is
            // cleared once and the index reset.
            if (_lastToolTipTabIndex != -1)
            {
                _lastToolTipTabIndex = -1;
                _tabToolTip.SetToolTip(tabControl_PowerOnOff, string.Empty);
            }
        }

        private void tabControl_PowerOnOff_MouseLeave(object sender, EventArgs e)
        {
            // Resetting the index makes the tooltip appear again when the pointer comes back to
            // the same tab.
            _lastToolTipTabIndex = -1;
            _tabToolTip.SetToolTip(tabControl_PowerOnOff, string.Empty);
        }
        /// <summary>
        /// 用于更新 GetData ==》 DataGridView2
        /// </summary>
        public List<ShowModel> DataGridViewSourse { get; set; }
        private bool _isValidAddr = false;
        /// <summary>
        /// The setter logs the new value and enables or disables the whole tab control. Set this
        /// before CurCardConfigInfo, because that setter reads it to decide whether to load saved
        /// times.
        /// </summary>
        public bool IsValidAddr
        {
            get { return _isValidAddr; }
            set
            {
                _isValidAddr = value;
                string log = string.Format("当前选中多功能卡>>>【可用性:{0}】", value);
                SystemLogCtrl.Info(log);
                EnableAllControl(_isValidAddr);
            }
        }
        private FuncCardConfigInfo _curCardConfigInfo = null;
        /// <summary>
        /// The setter logs the card address. When IsValidAddr is already true and the address
        /// fields pass the checks, it loads the times last sent to this card from SetTimes.txt. If
        /// nothing is stored, dataGridView1 keeps whatever rows it already had.
        /// </summary>
        public FuncCardConfigInfo CurCardConfigInfo
        {
            get { return _curCardConfigInfo; }
            set
            {
                _curCardConfigInfo = value;
                string log = string.Format("当前选中多功能卡>>>PortName:{0},PortAddr:{1},SenderAddr:{2},FuncCardAddr:{3},IsDirectConnectPort:{4}",
                   _curCardConfigInfo.AddrInfo.PortName, _curCardConfigInfo.AddrInfo.PortAddr, _curCardConfigInfo.AddrInfo.SenderAddr, _curCardConfigInfo.AddrInfo.FuncCardAddr, _curCardConfigInfo.AddrInfo.IsDirectConnectPort);
                SystemLogCtrl.Info(log);
                if (IsValidAddr
                    && _curCardConfigInfo.AddrInfo.FuncCardAddr >= 0
                    && _curCardConfigInfo.AddrInfo.PortAddr >= 0
                    && _curCardConfigInfo.AddrInfo.SenderAddr >= 0
                    && !string.IsNullOrWhiteSpace(_curCardConfigInfo.AddrInfo.PortName))
                {
                    // getSaveDT creates an empty SetTimes.txt if none exists, so the first
                    // selection of any card returns an empty list.
                    List<string> dtList = getSaveDT(_curCardConfigInfo);

                    if (dtList.Count > 0 && dataGridView1 != null)//没有交互过的不显示 根据历史设置读取
                    {
                        UpdateDataGridView1(dtList);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces all rows of dataGridView1 with one row per stored time string. Calls from other
        /// threads re-enter on the UI thread through BeginInvoke.
        /// </summary>
        private void UpdateDataGridView1(List<string> dtList)
        {
            if (dataGridView1 == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<string>>(UpdateDataGridView1), dtList);
            }
            else
            {
                // While this flag is set, Rows.Add and the clearing of the current cell can raise
                // CurrentCellChanged, but the handlers only hide the picker and write nothing
                // back.
                _isPopulatingGridView1 = true;
                try
                {
                    if (dTimePicker != null)
                    {
                        dTimePicker.Visible = false;
                    }
                    dataGridView1.SuspendLayout();

                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < dtList.Count; i++)
                    {
                        int index = dataGridView1.Rows.Add();
                        dataGridView1.Rows[index].Cells[0].Value = dtList[i];
                    }

                    // Clears the selection and current cell and resets the target indices, so no
                    // row looks selected and the picker has no stale cell to write into.
                    dataGridView1.ClearSelection();
                    dataGridView1.CurrentCell = null;
                    _timePickerTargetRowIndex = -1;
                    _timePickerTargetColumnIndex = -1;
                }
                finally
                {
                    // The finally block clears the flag even if adding a row throws, so later user
                    // edits are not ignored.
                    dataGridView1.ResumeLayout();
                    _isPopulatingGridView1 = false;
                }
            }
        }
        /// <summary>
        /// 如果点击DTimePicker控件修改了，那么DataGridView1的值也需要对应修改
        /// </summary>
        private void DTimePicker_TextChanged(object sender, EventArgs e)
        {
            // Copies the picker text into its target cell only for user edits. It does nothing
            // while the grid is being filled or while SettingTimePicker loads the picker's text.
            if (_isPopulatingGridView1 || _isSettingTimePickerText)
            {
                return;
            }
            if (dataGridView1 == null || dTimePicker == null)
            {
                return;
            }
            // -1 is the "no target" value, set whenever the picker is hidden.
            if (_timePickerTargetRowIndex < 0 || _timePickerTargetColumnIndex < 0)
            {
                return;
            }
            // The stored indices can point past the grid after rows are cleared or deleted, so
            // they are checked against the current counts.
            if (_timePickerTargetRowIndex >= dataGridView1.Rows.Count || _timePickerTargetColumnIndex >= dataGridView1.Columns.Count)
            {
                return;
            }
            DataGridViewCell targetCell = dataGridView1.Rows[_timePickerTargetRowIndex].Cells[_timePickerTargetColumnIndex];
            // Only Column_date cells receive picker text.
            if (targetCell != null && targetCell.OwningColumn != null && targetCell.OwningColumn.Name == "Column_date")
            {
                targetCell.Value = dTimePicker.Text;
            }
        }

        /// <summary>
        /// 当dataGridView中单元格发生变化时
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // During UpdateDataGridView1, current-cell changes come from the refill, so the picker
            // is hidden instead of moved.
            if (_isPopulatingGridView1)
            {
                if (dTimePicker != null)
                {
                    dTimePicker.Visible = false;
                }
                _timePickerTargetRowIndex = -1;
                _timePickerTargetColumnIndex = -1;
                return;
            }
            DataGridViewCell currnetCell = dataGridView1.CurrentCell;
            // A current cell in the date column gets the picker laid over it; any other cell, or
            // no cell, hides the picker and clears its target.
            if (currnetCell != null && currnetCell.OwningColumn.Name == "Column_date")
            {
                SettingTimePicker(currnetCell);
            }
            else
            {
                dTimePicker.Visible = false;
                _timePickerTargetRowIndex = -1;
                _timePickerTargetColumnIndex = -1;
            }
        }

        /// <summary>
        /// 将时间选择控件放到当前单元格上
        /// </summary>
        private void SettingTimePicker(DataGridViewCell CurrnetCell)
        {
            // The target is recorded before the picker becomes visible, so any TextChanged after
            // this point writes back into this cell.
            _timePickerTargetRowIndex = CurrnetCell.RowIndex;
            _timePickerTargetColumnIndex = CurrnetCell.ColumnIndex;
            // With cutOverflow set to true, the rectangle covers only the visible part of the
            // cell, and the picker is sized to that area.
            Rectangle rect = dataGridView1.GetCellDisplayRectangle(CurrnetCell.ColumnIndex, CurrnetCell.RowIndex, true);
            dTimePicker.Visible = true;
            dTimePicker.Top = rect.Top;
            dTimePicker.Left = rect.Left;
            dTimePicker.Height = rect.Height;
            dTimePicker.Width = rect.Width;
            var value = dataGridView1.Rows[CurrnetCell.RowIndex].Cells[CurrnetCell.ColumnIndex].Value;
            if (value != null)
            {
                DateTime temp;
                // Parseable cell text is loaded into the picker with _isSettingTimePickerText set,
                // so TextChanged does not echo it back. Unparseable text such as "abc" is replaced
                // in the cell by the picker's current text.
                if (DateTime.TryParse(value.ToString(), out temp))
                {
                    _isSettingTimePickerText = true;
                    try
                    {
                        dTimePicker.Text = temp.ToString();
                    }
                    finally
                    {
                        _isSettingTimePickerText = false;
                    }
                }
                else
                {
                    dataGridView1.Rows[CurrnetCell.RowIndex].Cells[CurrnetCell.ColumnIndex].Value = dTimePicker.Text;
                }
            }
        }
        #region 当单元格的大小和位置发说改变时，让DTimePicker隐藏

        /// <summary>
        /// A width change moves the cell, so the overlaid picker would be misplaced. It is hidden
        /// and reappears on the next current-cell change.
        /// </summary>
        private void dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            dTimePicker.Visible = false;
            _timePickerTargetRowIndex = -1;
            _timePickerTargetColumnIndex = -1;
        }

        /// <summary>
        /// Scrolling moves the cell away from the picker in the same way, so the picker is hidden
        /// and its target cleared.
        /// </summary>
        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            dTimePicker.Visible = false;
            _timePickerTargetRowIndex = -1;
            _timePickerTargetColumnIndex = -1;
        }

        #endregion
        /// <summary> 增加设置时间点 </summary>
        private void button_add_Click(object sender, EventArgs e)
        {
            if (dataGridView1 != null)
            {
                // The list holds at most ten time points. A new row gets the current time with
                // seconds set to zero, for example 14:35:27 becomes "14:35:00".
                if (dataGridView1.Rows.Count < 10)
                {
                    int rowIndex = dataGridView1.Rows.Add();

                    dataGridView1.Rows[rowIndex].Cells[0].Value = DateTime.Now.ToString("HH:mm:00");
                }
                else
                {
                    MessageBox.Show(Frm_FuncCardManagement.GetLangControlText("SamplingCount", "最多支持10个采样点"));
                }
            }
        }
        /// <summary> 删除选中的时间点 </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            // MultiSelect is off and selection is by full row, so at most one row is selected, and
            // that row is removed.
            if (dataGridView1 != null
                && dataGridView1.Rows.Count > 0
                && dataGridView1.SelectedRows.Count > 0)
            {
                dataGridView1.Rows.RemoveAt(dataGridView1.SelectedRows[0].Index);
            }
        }
        /// <summary> 设置上下电时间 竞争指令 </summary>
        private void button_setTimes_Click(object sender, EventArgs e)
        {
            // Builds the time-point frame from dataGridView1, sends it as a write to register
            // 0x19000000 of the selected card, and then stores the sent list for this card. The
            // grids are disabled while this runs and re-enabled before returning, without waiting
            // for the write's completion callback.
            string LogStr = "";
            #region 获取数据
			if (dataGridView1 == null)
			{
				SystemLogCtrl.Error("设置时间列表:dataGridView1 is null");
				return;
			}

            setControlEnabled(false);//禁用
            SystemLogCtrl.Info("执行中...");
            LogStr = Frm_FuncCardManagement.GetLangControlText("InProgress", "执行中...");  //执行中...
            InfoDisplay_Info.WriteNetInfoToList(LogStr, Color.Green);
            // The port name and port address are read from _curCardConfigInfo before the check
            // below; an empty port name is caught there.
            string remotedev = _curCardConfigInfo.AddrInfo.PortName;
            byte uartMachNo = _curCardConfigInfo.AddrInfo.PortAddr;
            DataGridViewRowCollection rows = dataGridView1.Rows;
            #endregion

            #region 数据处理	
            byte[] bytes;
            string savedstr = "";
            LogStr = Frm_FuncCardManagement.GetLangControlText("CollectionStrategy", "温湿度采集策略;"); //温湿度采集策略;
            string log = LogStr;
            // Without a proxy or a port name, the method logs, re-enables the grids and returns;
            // nothing is sent or saved.
            if (_serverProxy == null || string.IsNullOrEmpty(remotedev))
            {
                LogStr = Frm_FuncCardManagement.GetLangControlText("NoDeviceService", "未选择设备或服务为空!!!"); //未选择设备或服务为空!!!
                log += LogStr;
                SystemLogCtrl.Info(log);
                setControlEnabled(true);//启用
                return;
            }
            // An empty list still sends a frame: 43 bytes of 0xFF with header bytes 0, the port
            // address and 10. savedstr stays empty, so SaveDT then blanks the settings file.
            if (dataGridView1.Rows.Count <= 0)
            {
                SystemLogCtrl.Info("采集策略为空");
                LogStr = Frm_FuncCardManagement.GetLangControlText("StrategyEmpty", "采集策略为空"); //采集策略为空
                InfoDisplay_Info.WriteNetInfoToList(LogStr, Color.Green);
                bytes = Enumerable.Repeat((byte)(0xff), 43).ToArray();
                bytes[0] = Convert.ToByte(0x00);
                bytes[1] = Convert.ToByte(uartMachNo);
                bytes[2] = Convert.ToByte(10);
            }
            else
            {
                // Frame layout: byte 0 is a flag, byte 1 is the port address, byte 2 is the row
                // count, then four bytes per row. For example, rows "08:00:00" and "20:30:15" give
                // 11 bytes: flag, address, 2, then 0,0x08,0x00,0x00, then 1,0x20,0x30,0x15.
                bytes = new byte[3 + rows.Count * 4];
                // The flag byte is 90 when IsValidAddr is true, otherwise 0.
                bytes[0] = Convert.ToByte(IsValidAddr ? 90 : 0);
                bytes[1] = Convert.ToByte(uartMachNo);
                bytes[2] = Convert.ToByte(rows.Count);
                StringBuilder strs = new StringBuilder();
                for (int i = 0; i < rows.Count; i++)
                {
                    // A row with a null cell is skipped, but byte 2 still counts it, and its four
                    // bytes stay 0 from the array's zero initialisation.
                    if (rows[i].Cells[0].Value != null)
                    {
                        strs.Append(rows[i].Cells[0].Value.ToString() + ";");
                        // The cell text is parsed as a time and rewritten as HH:mm:ss before splitting.
                        // Rows added by button_add_Click always have the "HH:mm:00" form.
                        DateTime parsedTime;
                        // One unparseable row aborts the whole send. Nothing is sent or saved, and
                        // the grids are re-enabled.
                        if (!DateTime.TryParse(rows[i].Cells[0].Value.ToString(), out parsedTime))
                        {
                            SystemLogCtrl.Error("设置时间列表:时间格式无效 " + rows[i].Cells[0].Value.ToString());
                            InfoDisplay_Info.WriteNetInfoToList(rows[i].Cells[0].Value.ToString(), Color.Red);
                            setControlEnabled(true);//启用
                            return;
                        }
                        // Each two-digit field is parsed as hexadecimal, which stores it as packed
                        // BCD: "20" becomes 0x20, not 20. The first byte of each four-byte group
                        // is the row index.
                        string[] times = parsedTime.ToString(@"HH\:mm\:ss").Split(':');
                        bytes[3 + i * 4] = Convert.ToByte(i);
                        bytes[3 + i * 4 + 1] = Convert.ToByte(Convert.ToInt32(times[0].ToString(), 16));
                        bytes[3 + i * 4 + 2] = Convert.ToByte(Convert.ToInt32(times[1].ToString(), 16));
                        bytes[3 + i * 4 + 3] = Convert.ToByte(Convert.ToInt32(times[2].ToString(), 16));
                    }
                }
                // savedstr has the form "t1;t2;"; SaveDT removes the trailing semicolon before
                // storing it.
                savedstr = strs.ToString();
            }
            ushort tempAddr, voltageAddr;
            // The 32-bit register address is split into its high 16 bits (0x1900) and low 16 bits
            // (0x0000) for the request's two address arguments.
            uint FuncCard_TemperatureHumidityStatus_Addr = 0x19000000;
            tempAddr = (ushort)(FuncCard_TemperatureHumidityStatus_Addr >> 16);
            voltageAddr = (ushort)FuncCard_TemperatureHumidityStatus_Addr;
            // completePackageRequestEventHandler_write recognises the reply by the "0x19000000_"
            // prefix; the tick count makes each tag distinct.
            string tag = "0x19000000_" + DateTime.Now.Ticks.ToString();
            LogStr = Frm_FuncCardManagement.GetLangControlText("Tags", "标签");
            log += string.Format(LogStr + "【" + tag + "】;");	//标签;
            /************************************* (数据有效,设备ID,测试点数,20字节数据,总数据长度) //设置上下电时间 竞争指令 */
            PackageRequestWriteData writeData = new PackageRequestWriteData(
                remotedev, 254, 0xff, 0, 0, 0, tempAddr, voltageAddr, 0, 1000, tag, CommResults.PENDING, false, bytes, bytes.Length, null,
                completePackageRequestEventHandler_write);
            LogStr = Frm_FuncCardManagement.GetLangControlText("SendRequest", "发送请求");
            log = log + LogStr + ";";
            // The return value only picks the success or failure word for the log. The outcome of
            // the write arrives later in completePackageRequestEventHandler_write.
            if (_serverProxy.SendRequestWriteData(writeData))
            {
                LogStr = Frm_FuncCardManagement.GetLangControlText("SendSuccess", "成功");
                log = log + ("【" + LogStr + "】;");
            }
            else
            {
                LogStr = Frm_FuncCardManagement.GetLangControlText("SendFail", "失败");
                log = log + ("【" + LogStr + "】;");
            }
            #endregion

            SystemLogCtrl.Info(log);
            InfoDisplay_Info.WriteNetInfoToList(log, Color.Green);

            #region 保存发送的时间值
            // The list is saved after every send attempt, whether or not the request was queued.
            SaveDT(savedstr);
            #endregion
            setControlEnabled(true);
        }
        /// <summary>
        /// Handles the reply to the time-point write. Any of a non-ok package result, a non-Normal
        /// comm result or a non-zero ack code is reported with the timeout message and the
        /// request's Timeout. It does not touch the enabled state of the grids.
        /// </summary>
        private void completePackageRequestEventHandler_write(object sender, CompletePackageRequestEventArgs e)
        {
            string logStr;
            string log = "";
            #region 处理数据        
            if (e.Request.PackResult != PackageResults.ok
                || e.Request.CommResult != CommResults.Normal
                || e.Request.AckCode != 0)//failue
            {
                logStr = Frm_FuncCardManagement.GetLangControlText("RequestTimeout", "请求执行超时,超时设置【{0}】;");
                log += string.Format(logStr, e.Request.Timeout);//请求执行超时,超时设置【{0}】
                SystemLogCtrl.Info(log);
                InfoDisplay_Info.WriteNetInfoToList(log, Color.Red);
                return;
            }
            //成功
            PackageRequestWriteData requestData = (PackageRequestWriteData)e.Request;
            if (requestData != null)
            {
                string tag = e.Request.Tag;
                // Only tags from button_setTimes_Click are reported as a successful time setting;
                // any other tag is logged as unhandled.
                if (tag.IndexOf("0x19000000_") != -1)
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SetTimeSuccessfully", "设置时间点指令【{0}】执行【成功】;");
                    log += string.Format(logStr, e.Request.Tag);//设置时间点指令【{0}】执行【成功】;
                    SystemLogCtrl.Info(log);
                    InfoDisplay_Info.WriteNetInfoToList(log, Color.Green);
                }
                else
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SetTimeFail", "指令【{0}】未处理!!!;");
                    log += string.Format(logStr, e.Request.Tag);
                    SystemLogCtrl.Info(log);
                    InfoDisplay_Info.WriteNetInfoToList(log, Color.Red);
                }
            }
            else
            {
                logStr = Frm_FuncCardManagement.GetLangControlText("RequestException", "请求执行返回转换异常");
                log += string.Format(logStr + ";");//请求执行返回转换异常;
                SystemLogCtrl.Info(log);
                InfoDisplay_Info.WriteNetInfoToList(log, Color.Red);
            }
            #endregion
        }
        /// <summary>
        /// 刷新监测数据
        /// </summary>
        private void button_refrash_Click(object sender, EventArgs e)
        {
            // Starts the refresh chain by sending only the first read. The grids stay disabled
            // until the chain ends: in Parse0x19200003Data, in Parse0x19200000Data with no power
            // data, or on a failure path that re-enables them. TimerExport also calls this from a
            // thread-pool thread with null arguments.
            string logStr = "";
            try
            {
                setControlEnabled(false);//禁用
                SystemLogCtrl.Info("执行中...");
                logStr = Frm_FuncCardManagement.GetLangControlText("InProgress", "执行中...");//"执行中...
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Green);

                // The field is passed on to the read methods; each read method's parameter shadows
                // the field under the same name.
                getTotalCount(_curCardConfigInfo);
            }
            catch (Exception ex)
            {
                setControlEnabled(true);//启用
                SystemLogCtrl.Info(string.Format("刷新异常...:{0}", ex));
                logStr = Frm_FuncCardManagement.GetLangControlText("RefreshException", "刷新异常...");
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Red);
            }
        }
        #region 读取温湿度数量，温湿度内容，读取电压数量，读取电压内容
        /// <summary>
        /// Reads 3 bytes at register 0x1910:0x0000: the temperature record count, low byte first,
        /// followed by one byte of record length. The reply arrives in
        /// completePackageRequestEventHandler_read, which calls Parse0x19100000Data.
        /// </summary>
        private void getTotalCount(FuncCardConfigInfo _curCardConfigInfo)
        {
            string logStr = "";
            try
            {
                string remotedev = _curCardConfigInfo.AddrInfo.PortName;
                uint FuncCard_TemperatureData_Addr = 0x19100000;
                //发送 读取请求
                ushort ret_ds_Num_Addr = (ushort)(FuncCard_TemperatureData_Addr >> 16);
                ushort ret_ds_Data_Addr = (ushort)(FuncCard_TemperatureData_Addr);

                logStr = Frm_FuncCardManagement.GetLangControlText("TemperatureHumidityData", "获取温湿度数据量");
                string log = logStr + ";";
                // The "0x19100000_" prefix routes the reply to Parse0x19100000Data.
                string tag = "0x19100000_" + DateTime.Now.Ticks.ToString();
                logStr = Frm_FuncCardManagement.GetLangControlText("Tags", "标签");
                log += (logStr + "【" + tag + "】;");	//标签;

                //卡
                PackageRequestReadData dataRequest = new PackageRequestReadData(remotedev, 254, 0, 0, 0, 0, ret_ds_Num_Addr, ret_ds_Data_Addr, 0, 1000, tag, CommResults.PENDING, 3, null, completePackageRequestEventHandler_read);

                logStr = Frm_FuncCardManagement.GetLangControlText("SendRequest", "发送请求");
                log = log + logStr + ";";
                if (_serverProxy.SendRequestReadData(dataRequest))
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SendSuccess", "成功");
                    log = log + ("【" + logStr + "】;");
                }
                else
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SendFail", "失败");
                    log = log + ("【" + logStr + "】;");
                }
                SystemLogCtrl.Info(log);
                InfoDisplay_Info.WriteNetInfoToList(log, Color.Green);
            }
            catch (Exception ex)
            {
                // Sending threw, so the chain cannot continue and the grids are re-enabled here.
                setControlEnabled(true);//启用
                SystemLogCtrl.Error("获取温湿度数据量:" + ex.ToString());
                logStr = Frm_FuncCardManagement.GetLangControlText("TemperatureHumidityDataException", "获取温湿度数据量异常");
                InfoDisplay_Info.WriteNetInfoToList(logStr + ":", Color.Red);
            }
        }
        /// <summary>
        /// Reads _Length bytes of temperature records at register 0x1910:0x0003. The reply is
        /// routed to Parse0x19100003Data by the "0x19100003_" tag prefix.
        /// </summary>
        private void getTotalData(FuncCardConfigInfo _curCardConfigInfo, int _Length)
        {
            string logStr = "";
            try
            {
                string remotedev = _curCardConfigInfo.AddrInfo.PortName;
                uint FuncCard_TemperatureData_Addr = 0x19100003;
                //发送 读取请求
                ushort ret_ds_Ctrl_Addr = (ushort)(FuncCard_TemperatureData_Addr >> 16);
                ushort ret_ds_data_Addr = (ushort)FuncCard_TemperatureData_Addr;

                logStr = Frm_FuncCardManagement.GetLangControlText("GetTemperatureHumidityData", "获取温湿度数据");
                string log = logStr + ";";
                string tag = "0x19100003_" + DateTime.Now.Ticks.ToString();
                logStr = Frm_FuncCardManagement.GetLangControlText("Tags", "标签");
                log += (logStr + "【" + tag + "】;");	//标签;

                //卡 
                PackageRequestReadData dataRequest = new PackageRequestReadData(remotedev, 254, 0, 0, 0, 0, ret_ds_Ctrl_Addr, ret_ds_data_Addr, 0, 1000, tag, CommResults.PENDING, _Length, null, completePackageRequestEventHandler_read);

                logStr = Frm_FuncCardManagement.GetLangControlText("SendRequest", "发送请求");
                log = log + logStr + ";";
                if (_serverProxy.SendRequestReadData(dataRequest))
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SendSuccess", "成功");
                    log = log + ("【" + logStr + "】;");
                }
                else
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SendFail", "失败");
                    log = log + ("【" + logStr + "】;");
                }
                SystemLogCtrl.Info(log);
                InfoDisplay_Info.WriteNetInfoToList(log, Color.Green);
            }
            catch (Exception ex)
            {
                setControlEnabled(true);//启用
                SystemLogCtrl.Error("获取温湿度数据:" + ex.ToString());
                logStr = Frm_FuncCardManagement.GetLangControlText("GetTemperatureHumidityDataException", "获取温湿度数据异常");
                InfoDisplay_Info.WriteNetInfoToList(logStr + ":", Color.Red);
            }
        }

        /// <summary>
        /// Reads the 3-byte power record count at register 0x1920:0x0000, in the same layout as the
        /// temperature count. The reply is routed to Parse0x19200000Data.
        /// </summary>
        private void getTotalCount2(FuncCardConfigInfo _curCardConfigInfo)
        {
            string logStr = "";
            try
            {
                string remotedev = _curCardConfigInfo.AddrInfo.PortName;
                uint FuncCard_TemperatureData_Addr = 0x19200000;
                //发送 读取请求
                ushort ret_ds_Ctrl_Addr = (ushort)(FuncCard_TemperatureData_Addr >> 16);
                ushort ret_ds_data_Addr = (ushort)FuncCard_TemperatureData_Addr;

                logStr = Frm_FuncCardManagement.GetLangControlText("GetPowerDataCount", "获取电源开关数据量");
                string log = logStr + ";";
                string tag = "0x19200000_" + DateTime.Now.Ticks.ToString();
                logStr = Frm_FuncCardManagement.GetLangControlText("Tags", "标签");
                log += (logStr + "【" + tag + "】;");	//标签;

                //卡 
                PackageRequestReadData dataRequest = new PackageRequestReadData(remotedev, 254, 0, 0, 0, 0, ret_ds_Ctrl_Addr, ret_ds_data_Addr, 0, 1000, tag, CommResults.PENDING, 3, null, completePackageRequestEventHandler_read);

                logStr = Frm_FuncCardManagement.GetLangControlText("SendRequest", "发送请求");
                log = log + logStr + ";";
                if (_serverProxy.SendRequestReadData(dataRequest))
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SendSuccess", "成功");
                    log = log + ("【" + logStr + "】;");
                }
                else
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SendFail", "失败");
                    log = log + ("【" + logStr + "】;");
                }
                SystemLogCtrl.Info(log);
                InfoDisplay_Info.WriteNetInfoToList(log, Color.Green);
            }
            catch (Exception ex)
            {
                setControlEnabled(true);//启用
                SystemLogCtrl.Error("获取电源开关数据量:" + ex.ToString());
                logStr = Frm_FuncCardManagement.GetLangControlText("GetPowerDataCountException", "获取电源开关数据量异常");
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Red);
            }
        }
        /// <summary>
        /// Reads _Length bytes of power records at register 0x1920:0x0003. The reply is routed to
        /// Parse0x19200003Data.
        /// </summary>
        private void getTotalData2(FuncCardConfigInfo _curCardConfigInfo, int _Length)
        {
            string logStr = "";
            try
            {
                string remotedev = _curCardConfigInfo.AddrInfo.PortName;
                uint FuncCard_TemperatureData_Addr = 0x19200003;
                //发送 读取请求
                ushort ret_ds_Ctrl_Addr = (ushort)(FuncCard_TemperatureData_Addr >> 16);
                ushort ret_ds_data_Addr = (ushort)FuncCard_TemperatureData_Addr;

                logStr = Frm_FuncCardManagement.GetLangControlText("GetPowerData", "获取电源开关数据");
                string log = logStr + ";";
                string tag = "0x19200003_" + DateTime.Now.Ticks.ToString();
                logStr = Frm_FuncCardManagement.GetLangControlText("Tags", "标签");
                log += (logStr + "【" + tag + "】;");	//标签;

                //卡 
                PackageRequestReadData dataRequest = new PackageRequestReadData(remotedev, 254, 0, 0, 0, 0, ret_ds_Ctrl_Addr, ret_ds_data_Addr, 0, 1000, tag, CommResults.PENDING, _Length, null, completePackageRequestEventHandler_read);

                logStr = Frm_FuncCardManagement.GetLangControlText("SendRequest", "发送请求");
                log = log + logStr + ";";
                if (_serverProxy.SendRequestReadData(dataRequest))
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SendSuccess", "成功");
                    log = log + ("【" + logStr + "】;");
                }
                else
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("SendFail", "失败");
                    log = log + ("【" + logStr + "】;");
                }
                SystemLogCtrl.Info(log);
                InfoDisplay_Info.WriteNetInfoToList(log, Color.Green);
            }
            catch (Exception ex)
            {
                setControlEnabled(true);//启用
                SystemLogCtrl.Error("获取电源开关数据:" + ex.ToString());
                logStr = Frm_FuncCardManagement.GetLangControlText("GetPowerDataException", "获取电源开关数据异常");
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Red);
            }
        }
        /// <summary>
        /// Handles every read reply of the refresh chain. It checks the result codes and empty
        /// data, then dispatches on the tag prefix to one of four parsers, each of which starts the
        /// next read or ends the chain.
        /// </summary>
        private void completePackageRequestEventHandler_read(object sender, CompletePackageRequestEventArgs e)
        {
            string logStr = "";
            string log = "";
            #region 处理数据        
            // A failed read ends the chain here: the grids are re-enabled and the timeout is
            // logged, and no later read is sent.
            if (e.Request.PackResult != PackageResults.ok
                || e.Request.CommResult != CommResults.Normal
                || e.Request.AckCode != 0)//failue
            {
                setControlEnabled(true);//启用
                logStr = Frm_FuncCardManagement.GetLangControlText("RequestTimeOUt", "请求执行超时,超时设置【{0}】");
                log += string.Format(logStr + ";", e.Request.Timeout);//请求执行超时,超时设置【{0}】;
                SystemLogCtrl.Info(log);
                InfoDisplay_Info.WriteNetInfoToList(log, Color.Red);
                return;
            }
            try
            {//OK
                PackageRequestReadData readData = (PackageRequestReadData)e.Request;
                if (readData != null)
                {
                    byte[] ds = readData.Data;//返回的字节值
                    int ReadDataLength = readData.DataLength;
                    // A reply with no bytes also ends the chain and re-enables the grids.
                    if (ds == null || ReadDataLength <= 0)
                    {
                        setControlEnabled(true);//启用
                        logStr = Frm_FuncCardManagement.GetLangControlText("ReturnedEmptyData", "请求执行返回数据为空");
                        log += string.Format(logStr + ";");//请求执行返回数据为空;
                        SystemLogCtrl.Info(log);
                        InfoDisplay_Info.WriteNetInfoToList(log, Color.Red);
                        return;
                    }
                    string tag = e.Request.Tag;
                    // The four prefixes all differ, so at most one branch matches. An unknown tag
                    // re-enables the grids and logs it as unhandled.
                    if (tag.IndexOf("0x19100000_") != -1)
                    {
                        Parse0x19100000Data(ds, tag);
                    }
                    else if (tag.IndexOf("0x19100003_") != -1)
                    {
                        Parse0x19100003Data(ds);
                    }
                    else if (tag.IndexOf("0x19200000_") != -1)
                    {
                        Parse0x19200000Data(ds, tag);
                    }
                    else if (tag.IndexOf("0x19200003_") != -1)
                    {
                        Parse0x19200003Data(ds);
                    }
                    else
                    {
                        setControlEnabled(true);//启用
                        logStr = Frm_FuncCardManagement.GetLangControlText("SetTimeFail", "指令【{0}】未处理!!!;");
                        log += string.Format(logStr, e.Request.Tag);
                        SystemLogCtrl.Error(log);
                        InfoDisplay_Info.WriteNetInfoToList(log, Color.Red);
                    }
                }
                else
                {
                    setControlEnabled(true);//启用
                    logStr = Frm_FuncCardManagement.GetLangControlText("RequestException", "请求执行返回转换异常");
                    log += string.Format(logStr + ";");//请求执行返回转换异常;
                    SystemLogCtrl.Error(log);
                    InfoDisplay_Info.WriteNetInfoToList(log, Color.Red);
                }
            }
            catch (Exception exs)
            {
                // An exception thrown in any parser that is not caught there also ends up here and
                // re-enables the grids.
                setControlEnabled(true);//启用
                SystemLogCtrl.Error(exs.ToString());
                logStr = Frm_FuncCardManagement.GetLangControlText("RequestReturnException", "请求执行返回异常!!!");
                InfoDisplay_Info.WriteNetInfoToList(string.Format(logStr ?? ""), Color.Red);
            }
            #endregion
        }

        /// <summary> 解析温湿度数量返回数据 </summary>
        private void Parse0x19100000Data(byte[] retData, string tag)//返回字节值
        {
            string logStr = "";
            // Bytes 0 and 1 are the record count, low byte first; byte 2 is the bytes per record.
            // For example, [0x05,0x00,0x10] gives 5 records of 16 bytes, so 80 bytes are requested
            // next. A count above 32767 turns negative in the short and takes the no-data branch.
            short _pointNum = (short)(retData[1] << 8 | retData[0]);
            short _length = retData[2];
            if (_pointNum > 0)
            {
                SystemLogCtrl.Info("标签【" + tag + "】存在温湿度数据【" + _pointNum.ToString() + "】条");
                logStr = Frm_FuncCardManagement.GetLangControlText("ExistTemperatureHumidityData", string.Format("标签【{0}】存在温湿度数据【{1}】条", tag, _pointNum));
                logStr = string.Format(logStr, tag, _pointNum);
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Green);
                if (_pointNum * _length > (decimal)(int.MaxValue))
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("DataTruncated", "数据存在截断，请注意");
                    InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Red);
                }
                getTotalData(_curCardConfigInfo, _pointNum * _length);
            }
            else
            {
                SystemLogCtrl.Info("无温湿度记录数据");
                logStr = Frm_FuncCardManagement.GetLangControlText("NoData", "无温湿度记录数据");
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Red);
                // With no temperature records, the chain skips straight to the power count; rows
                // already shown stay.
                getTotalCount2(_curCardConfigInfo);
            }
        }
        /// <summary> 当前点击发送按钮触发解析温湿度数据</summary>
        private void Parse0x19100003Data(byte[] retData)//返回字节值
        {
            string logStr = "";
            #region 解析温湿度
            try
            {
                // Walks the reply in fixed 16-byte chunks regardless of the record-length byte
                // from the count reply. For example, 80 bytes give five chunks and five rows.
                int _length = retData.Length;
                List<ShowModel> list_showModel = new List<ShowModel>();
                SystemLogCtrl.Info("温湿度数据长度：" + _length.ToString());
                SystemLogCtrl.Info("温湿度数据：" + string.Join<byte>(",", retData));
                int index = 0;
                while (_length > 0)
                {
                    // When the reply length is not a multiple of 16, the last chunk is shorter. If
                    // it has fewer than 10 bytes, the parser's index read throws and the catch
                    // below runs, so none of this reply's rows are bound.
                    byte[] buffer = retData.Skip(index * 16).Take(16).ToArray();
                    // An invalid BCD date, such as a month byte of 0x00, makes the DateTime
                    // constructor throw, which also lands in the catch below.
                    if (FuncCard_ParseFuncCardAllStatus2(buffer, out _tempInfoOfFC, out _humidityInfoOfFC, out _voltageInfoOfFC, out _dtInfo))
                    {
                        // A value whose valid bit is clear is shown as "-".
                        list_showModel.Add(
              new ShowModel
              {
                  DTStr = _dtInfo,
                  TempStr = _tempInfoOfFC.IsValid ? _tempInfoOfFC.Value.ToString() : "-",
                  HumidityStr = _humidityInfoOfFC.IsValid ? _humidityInfoOfFC.Value.ToString() : "-",
                  VoltageStr = _voltageInfoOfFC.IsValid ? _voltageInfoOfFC.Value.ToString() : "-",
              }
          );

                        _length -= 16;
                        index += 1;
                    }
                    else
                    {
                        SystemLogCtrl.Info("处理数据：解析失败");
                        logStr = Frm_FuncCardManagement.GetLangControlText("ParsingFailed", "处理数据：解析失败");
                        InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Green);
                        break;
                    }
                }
                if (list_showModel.Count > 0)
                {
                    SystemLogCtrl.Info("绑定数据");
                    CheckAndBindToDataGridView(list_showModel);
                }
                SystemLogCtrl.Info("获取电压数量");
                // The chain continues to the power count whether or not any temperature rows were
                // parsed.
                getTotalCount2(_curCardConfigInfo);//可以获取到电源数量
            }
            catch (Exception ex)
            {
                // A parse exception stops the chain here, before the power reads, and re-enables
                // the grids.
                setControlEnabled(true);//启用
                SystemLogCtrl.Error("处理数据异常：" + ex.ToString());
                logStr = Frm_FuncCardManagement.GetLangControlText("ParsingException", "处理数据异常");
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Green);
            }
            #endregion
        }
        /// <summary> 解析电源返回数量数据 </summary>
        private void Parse0x19200000Data(byte[] retData, string tag)//返回字节值
        {
            string logStr = "";
            // Same count layout as the temperature count: two bytes of count, low byte first, then
            // the record length.
            short _pointNum = (short)(retData[1] << 8 | retData[0]);
            short _length = retData[2];
            if (_pointNum > 0)
            {
                SystemLogCtrl.Info("标签【" + tag + "】存在电源数据【" + _pointNum.ToString() + "】条");
                logStr = Frm_FuncCardManagement.GetLangControlText("ExistPowerData", string.Format("标签【{0}】存在电源数据【{1}】条", tag, _pointNum));
                logStr = string.Format(logStr, tag, _pointNum);
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Green);
                if (_pointNum * _length > (decimal)(int.MaxValue))
                {
                    logStr = Frm_FuncCardManagement.GetLangControlText("DataTruncated", "数据存在截断，请注意");
                    InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Red);
                }
                getTotalData2(_curCardConfigInfo, _pointNum * _length);
            }
            else
            {
                // No power records: this is one of the normal ends of the refresh chain.
                setControlEnabled(true);//启用
                SystemLogCtrl.Info("无电压记录数据");
                logStr = Frm_FuncCardManagement.GetLangControlText("NoPowerData", "无电压记录数据");
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Red);
            }
        }
        /// <summary> 当前点击发送按钮触发解析电源数据</summary>
        private void Parse0x19200003Data(byte[] retData)//返回字节值
        {
            string logStr = "";
            #region 解析电源状态
            try
            {
                int _length = retData.Length;
                List<ShowModel> list_showModel = new List<ShowModel>();
                SystemLogCtrl.Info("电源数据长度：" + _length.ToString());
                SystemLogCtrl.Info("电源数据：" + string.Join<byte>(",", retData));
                int index = 0;
                while (_length > 0)
                {
                    // Each 16-byte chunk is decoded by FuncCard_ParseAllPowerPortCtrl into a
                    // timestamp and a list of port states.
                    byte[] buffer = retData.Skip(index * 16).Take(16).ToArray();
                    List<PowerOperateType> powerCtrlMode;
                    DateTime dtInfo;
                    if (FuncCard_ParseAllPowerPortCtrl(buffer, out powerCtrlMode, out dtInfo))
                    {
                        // The display strings for the on and off states come from
                        // StaticValueInfo.MonitorListPower, entries 0 and 1.
                        string OnStr = StaticValueInfo.MonitorListPower[0];
                        string OffStr = StaticValueInfo.MonitorListPower[1];
                        list_showModel.Add(
         new ShowModel
         {
             DTStr = dtInfo,
             PowerStr1 = powerCtrlMode[0] == PowerOperateType.PowerUp ? OnStr : OffStr,
             PowerStr2 = powerCtrlMode[1] == PowerOperateType.PowerUp ? OnStr : OffStr,
             PowerStr3 = powerCtrlMode[2] == PowerOperateType.PowerUp ? OnStr : OffStr,
             PowerStr4 = powerCtrlMode[3] == PowerOperateType.PowerUp ? OnStr : OffStr,
             PowerStr5 = powerCtrlMode[4] == PowerOperateType.PowerUp ? OnStr : OffStr,
             PowerStr6 = powerCtrlMode[5] == PowerOperateType.PowerUp ? OnStr : OffStr,
             PowerStr7 = powerCtrlMode[6] == PowerOperateType.PowerUp ? OnStr : OffStr,
             PowerStr8 = powerCtrlMode[7] == PowerOperateType.PowerUp ? OnStr : OffStr
         }
     );
                        _length -= 16;
                        index += 1;
                    }
                    else
                    {
                        SystemLogCtrl.Info("处理数据：解析失败");
                        logStr = Frm_FuncCardManagement.GetLangControlText("ParsingFailed", "处理数据：解析失败");
                        InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Green);
                        break;
                    }
                }
                if (list_showModel.Count > 0)
                {
                    SystemLogCtrl.Info("绑定数据");
                    CheckAndBindToDataGridView(list_showModel);
                }
                // End of a successful refresh chain: the grids are enabled again.
                setControlEnabled(true);//启用
            }
            catch (Exception ex)
            {
                setControlEnabled(true);//启用
                SystemLogCtrl.Error("处理数据异常：" + ex.ToString());
                logStr = Frm_FuncCardManagement.GetLangControlText("ParsingException", "处理数据异常");
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Green);
            }
            #endregion
        }
        #endregion

        /// <summary> 更新监测数据表  DataGridViewSourse</summary>
        private void CheckAndBindToDataGridView(List<ShowModel> listModel)
        {
            // Merges a batch of parsed rows into DataGridViewSourse, orders it newest first, and
            // rebuilds dataGridView2 when the row count changed.
            string logStr = "";
            // An empty or null batch leaves the grid untouched.
            if (listModel == null || listModel.Count <= 0)
            {
                return;
            }
            // Before the control's handle exists, or after it is disposed, the batch is dropped.
            if (Created && !IsDisposed)
            {

                // Callbacks can arrive on other threads; the method re-enters itself on the UI
                // thread and returns.
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<List<ShowModel>>(CheckAndBindToDataGridView), listModel);
                    return;
                }

                #region 数据绑定
                // 取消绑定  
                if (dataGridView2 != null)
                {
                    // The grid is filled by hand in ReBindingDataGridView, so any data source is
                    // detached first.
                    dataGridView2.DataSource = null; // 解除绑定

                    int beforeCount = 0;
                    int afterCount = 0;
                    if (DataGridViewSourse != null && DataGridViewSourse.Count > 0)
                    {
                        beforeCount = DataGridViewSourse.Count;

                        // Union keeps the existing rows in order and then appends only batch rows
                        // that are not already present under ShowModelEquality.
                        DataGridViewSourse = DataGridViewSourse.Union(listModel, new ShowModelEquality()).ToList();

                        afterCount = DataGridViewSourse.Count;
                    }
                    else
                    {
                        // The first batch is stored as given, the same list object, so duplicates
                        // inside that batch are not removed.
                        DataGridViewSourse = listModel;

                        afterCount = DataGridViewSourse.Count;
                    }
                    // Sorts by timestamp in descending order, so the newest record comes first.
                    DataGridViewSourse.Sort(new Comparison<ShowModel>((ShowModel p, ShowModel y) =>
                    {
                        return y.DTStr.CompareTo(p.DTStr);
                    }));

                    // 重新刷新绑定
                    if (beforeCount != afterCount)
                    {
                        // Rows are rebuilt only when the count changed. For example, if 5 rows
                        // exist and a refresh returns the same 5, Union still yields 5 and only
                        // the count message is written.
                        ReBindingDataGridView();
                    }
                    else
                    {
                        logStr = Frm_FuncCardManagement.GetLangControlText("RefreshbindingCount", "刷新绑定:【{0}】条");
                        InfoDisplay_Info.WriteNetInfoToList(string.Format(logStr, DataGridViewSourse.Count), Color.Green);
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Clears dataGridView2 and adds one row per model in DataGridViewSourse, filling cells by
        /// column name. It runs on the UI thread, because its only caller has already marshalled
        /// there.
        /// </summary>
        private void ReBindingDataGridView()
        {
            string logStr = "";

            #region 
            //自定义添加行，设置属性
            try
            {
                dataGridView2.Rows.Clear();
                for (int i = 0; i < DataGridViewSourse.Count; i++)
                {
                    // Rows were cleared first, so the new row index equals i and also indexes
                    // DataGridViewSourse.
                    int index = dataGridView2.Rows.Add();
                    dataGridView2.Rows[index].Cells["Column_DTStr"].Value = DataGridViewSourse[index].DTStr;
                    dataGridView2.Rows[index].Cells["Column_HumidityStr"].Value = DataGridViewSourse[index].HumidityStr;
                    dataGridView2.Rows[index].Cells["Column_TempStr"].Value = DataGridViewSourse[index].TempStr;
                    dataGridView2.Rows[index].Cells["Column_VoltageStr"].Value = DataGridViewSourse[index].VoltageStr;
                    dataGridView2.Rows[index].Cells["Column_PowerStr1"].Value = DataGridViewSourse[index].PowerStr1;
                    dataGridView2.Rows[index].Cells["Column_PowerStr2"].Value = DataGridViewSourse[index].PowerStr2;
                    dataGridView2.Rows[index].Cells["Column_PowerStr3"].Value = DataGridViewSourse[index].PowerStr3;
                    dataGridView2.Rows[index].Cells["Column_PowerStr4"].Value = DataGridViewSourse[index].PowerStr4;
                    dataGridView2.Rows[index].Cells["Column_PowerStr5"].Value = DataGridViewSourse[index].PowerStr5;
                    dataGridView2.Rows[index].Cells["Column_PowerStr6"].Value = DataGridViewSourse[index].PowerStr6;
                    dataGridView2.Rows[index].Cells["Column_PowerStr7"].Value = DataGridViewSourse[index].PowerStr7;
                    dataGridView2.Rows[index].Cells["Column_PowerStr8"].Value = DataGridViewSourse[index].PowerStr8;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("重新绑定" + ex.ToString());
                logStr = Frm_FuncCardManagement.GetLangControlText("RebindingException", "重新绑定异常");
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Green);
            }
            #endregion
            // The count message is written even after a failure, so it reports the source count,
            // which may differ from the rows actually shown.
            logStr = Frm_FuncCardManagement.GetLangControlText("RebindingCount", "重新绑定:【{0}】条");
            InfoDisplay_Info.WriteNetInfoToList(string.Format(logStr, DataGridViewSourse.Count), Color.Green);
        }

        /// <summary> 数据绑定异常 </summary>
        private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string logStr = "";
            // Stops the grid from raising the error, so only the log entry and the red message
            // remain.
            e.ThrowException = false;
            string ss = "数据绑定异常:" + e.Exception?.Message;
            SystemLogCtrl.Error(ss);
            logStr = Frm_FuncCardManagement.GetLangControlText("DatabindingExpection", "数据绑定异常");
            InfoDisplay_Info.WriteNetInfoToList(logStr, Color.Red);
        }


        /// <summary> 导出 </summary>
        private void button_export_Click(object sender, EventArgs e)
        {
            // Writes one line per row of dataGridView2 to a chosen text file. Only visible cells
            // are written, so hidden power columns 2 to 8 are left out; each cell is followed by
            // four spaces.
            if (dataGridView2 != null && dataGridView2.Rows.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                int totalRows = dataGridView2.Rows.Count; // 获取数据网格视图的行数
                int totalColumns = dataGridView2.Columns.Count; // 获取数据网格视图的列数

                // 循环遍历每一行和每一列
                for (int i = 0; i < totalRows; i++)
                {
                    for (int j = 0; j < totalColumns; j++)
                    {
                        DataGridViewCell currentCell = dataGridView2.Rows[i].Cells[j];

                        // 检查单元格是否可见
                        if (currentCell.Visible)
                        {
                            sb.Append(currentCell.Value?.ToString() + "    ");
                        }
                    }

                    sb.AppendLine();
                }
                string contentStr = sb.ToString();
                // 弹出保存文件对话框
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // 设置对话框的属性  
                saveFileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件|*.*"; // 设置保存类型为txt文本格式  
                // The suggested name is the current date as yyyyMMdd, and AddExtension adds
                // ".txt".
                saveFileDialog.FileName = DateTime.Now.ToString("yyyyMMdd"); // 设置默认文件名为当前日期  
                saveFileDialog.DefaultExt = "txt"; // 设置默认文件类型为txt文本格式  
                saveFileDialog.AddExtension = true; // 设置自动添加扩展名为true  
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //将数据文件写入到txt文本中  
                    File.WriteAllText(saveFileDialog.FileName, contentStr);
                }
            }
            else
            {
                // With no rows, nothing is exported and the user gets no message.
                Console.WriteLine("NO");
            }
        }
        #region 解析函数
        /// <summary>
        /// Bit 0 of the temperature flag byte marks a negative value.
        /// </summary>
        private static int DeleteSymbolsParamter = 1;
        /// <summary>
        /// Masks the low seven bits, which hold the humidity and voltage values.
        /// </summary>
        private static int DeleteValidParamter = 127;
        /// <summary>
        /// Bit 7 of a flag or value byte marks the reading as valid.
        /// </summary>
        private static int MonitorValueValidParamter = 128;
        /// <summary> 解析--功能卡--监测状态  获取tempinfo，humidityinfo,voltageinfo,dtInfo</summary>
        public static bool FuncCard_ParseFuncCardAllStatus2(byte[] pack, out ValueInfo tempInfo, out ValueInfo humidityInfo, out ValueInfo voltageInfo, out DateTime dtInfo)
        {
            // Record layout: bytes 0 to 5 hold the timestamp as BCD yy MM dd HH mm ss; byte 6 is
            // the temperature flags, byte 7 the temperature magnitude, byte 8 humidity and byte 9
            // voltage. Bytes 10 to 15 are not read. It returns true whenever it returns, and
            // failures surface as exceptions.
            int idx = 0;
            tempInfo = default(ValueInfo);
            humidityInfo = default(ValueInfo);
            voltageInfo = default(ValueInfo);
            dtInfo = default(DateTime);

            // BCD decoding: the byte's hex text is read as decimal, so 0x24 gives "24", then 24,
            // then year 2024. A nibble above 9, as in 0x1A, makes Convert.ToInt32 throw
            // FormatException.
            int year = Convert.ToInt32(pack[idx++].ToString("X2"), 10) + 2000;
            int month = Convert.ToInt32(pack[idx++].ToString("X2"), 10);
            int day = Convert.ToInt32(pack[idx++].ToString("X2"), 10);
            int hour = Convert.ToInt32(pack[idx++].ToString("X2"), 10);
            int minute = Convert.ToInt32(pack[idx++].ToString("X2"), 10);
            int second = Convert.ToInt32(pack[idx++].ToString("X2"), 10);
            dtInfo = new DateTime(year, month, day, hour, minute, second);

            int idx1 = 6;
            int temperature = 0;
            int temperatureData = 0;
            ParseDataByLength(pack, idx1, 1, out temperature);
            idx1 = idx1 + 1;
            ParseDataByLength(pack, idx1, 1, out temperatureData);
            idx1 = idx1 + 1;
            // Valid comes from bit 7 of the flag byte, the magnitude counts half degrees, and bit
            // 0 sets the sign. For example, flag 0x81 with data 0x32 (50) gives a valid reading of
            // -25.0.
            tempInfo.IsValid = InfoIsValid(temperature);
            tempInfo.Value = temperatureData * 0.5f;
            if ((temperature & DeleteSymbolsParamter) == 1)
            {
                tempInfo.Value = -tempInfo.Value;
            }
            int humidity = 0;
            ParseDataByLength(pack, idx1, 1, out humidity);
            idx1 = idx1 + 1;
            // Bit 7 marks the reading valid and the low seven bits are the value. For example,
            // 0xB7 (183) gives valid and 55.
            humidityInfo.IsValid = InfoIsValid(humidity);
            humidityInfo.Value = humidity & DeleteValidParamter;
            int voltage = 0;
            ParseDataByLength(pack, idx1, 1, out voltage);
            // The same bit layout with a scale of 0.1. For example, 0xB2 (178) gives valid and
            // about 5.0.
            voltageInfo.IsValid = InfoIsValid(voltage);
            voltageInfo.Value = ((voltage & DeleteValidParamter) * 0.1f);
            return true;
        }
        /// <summary>
        /// Builds a little-endian integer from dataLength bytes starting at beginIdnex. For
        /// example, [0x34,0x12] with a length of 2 gives 0x1234; with a length of 1 it is simply
        /// the byte.
        /// </summary>
        private static void ParseDataByLength(byte[] dataBytes, int beginIdnex, int dataLength, out int data)
        {
            data = 0;
            int bitIndex = 0;
            for (int i = 0; i < dataLength; i++)
            {
                data += dataBytes[i + beginIdnex] << bitIndex;
                bitIndex += 8;
            }
        }
        /// <summary>
        /// True only when bit 7 (128) is set.
        /// </summary>
        private static bool InfoIsValid(int data)
        {
            if ((data & MonitorValueValidParamter) == MonitorValueValidParamter)
            {
                return true;
            }
            return false;
        }
        /// <summary> 解析--电源--监测数据获取 获取powerCtrlMode, dtInfo</summary>
        public static bool FuncCard_ParseAllPowerPortCtrl(byte[] pack, out List<PowerOperateType> powerCtrlMode, out DateTime dtInfo)
        {
            // Uses the same six-byte BCD timestamp as the temperature records, in bytes 0 to 5.
            int year = Convert.ToInt32(pack[0].ToString("X2"), 10) + 2000;
            int month = Convert.ToInt32(pack[1].ToString("X2"), 10);
            int day = Convert.ToInt32(pack[2].ToString("X2"), 10);
            int hour = Convert.ToInt32(pack[3].ToString("X2"), 10);
            int minute = Convert.ToInt32(pack[4].ToString("X2"), 10);
            int second = Convert.ToInt32(pack[5].ToString("X2"), 10);
            dtInfo = new DateTime(year, month, day, hour, minute, second);
            // From byte 6 on, it reads FuncCard_PowerPortCtrlNum port states, each
            // FuncCard_PowerPortCtrlOccupancy bytes wide starting at byte i. A value of 0 means
            // PowerUp and any other value means PowerDown.
            powerCtrlMode = new List<PowerOperateType>();
            int mode;
            for (int i = 6; i < Nova.Equipment.Protocol.TGProtocol.AddressMapping.FuncCard_PowerPortCtrlNum + 6; i++)
            {
                ParseDataByLength(pack, i, Nova.Equipment.Protocol.TGProtocol.AddressMapping.FuncCard_PowerPortCtrlOccupancy, out mode);
                if (mode == 0)
                {
                    powerCtrlMode.Add(PowerOperateType.PowerUp);
                }
                else
                {
                    powerCtrlMode.Add(PowerOperateType.PowerDown);
                }
            }
            return true;
        }
        #endregion

        #region 作用：dataGridView1保存发送的实际数据
        /// <summary> 处理记录的时间点 </summary>
        private List<string> getSaveDT(FuncCardConfigInfo _curCardConfigInfo)
        {
            // Returns the time strings stored for this card, or an empty list if there are none.
            // It matches the first line that contains the config's ToString text, removes that
            // text and the "&&&&" separator, and splits on ';'. For example,
            // "X&&&&08:00:00;20:30:00" gives two entries.
            List<string> list = new List<string>();
            //判断文件是否存在，如果没有就创建Create
            if (!File.Exists(filePath))
            {
                // A missing settings file is created empty and nothing is returned for it.
                File.Create(filePath).Dispose();
                return list;
            }
            #region 读取文件 查看当前选择功能卡配置是否存在配置；返回配置赋值给DT
            var datelist = File.ReadAllLines(filePath).ToList();
            string _funcCardConfigInfo = _curCardConfigInfo.ToString();
            for (int i = 0; i < datelist.Count; i++)
            {
                if (datelist[i].Contains(_funcCardConfigInfo))
                {
                    return datelist[i].Replace(_funcCardConfigInfo, "").Replace("&&&&", "").Split(';').ToList();
                }
            }
            #endregion
            return list;
        }
        /// <summary> 保存发送的实际数据 </summary>
        private void SaveDT(string values)
        {
            // Stores the sent list under the current card. An empty list blanks the whole file,
            // which removes the stored lists of every card, not only this one.
            if (string.IsNullOrEmpty(values))
            {
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.WriteAllText(filePath, string.Empty);
                }
            }
            else
            {
                // button_setTimes_Click ends every entry with ';', so the last character is always
                // a semicolon and is cut off here.
                values = values.Substring(0, values.Length - 1);
                #region 保存实际DT
                //判断文件是否存在，如果没有就创建Create eg：2023-08-21-10:14-192.168.2.200-12-0-1-1
                List<string> txtList = new List<string>();
                if (!File.Exists(filePath))
                {
                    File.Create(filePath).Dispose();
                }
                else
                {
                    txtList = File.ReadAllLines(filePath).ToList();
                }
                string funcCardConfigInfoStr = _curCardConfigInfo.ToString();
                bool isAddNew = false;
                // 修改内容
                for (int i = 0; i < txtList.Count; i++)
                {
                    // The first line containing this card's config text is replaced; otherwise a
                    // new line is appended. Each line has the form "<config>&&&&t1;t2".
                    if (txtList[i].Contains(funcCardConfigInfoStr))
                    {
                        txtList[i] = funcCardConfigInfoStr + "&&&&" + values;
                        isAddNew = true;
                        break;
                    }
                }
                if (isAddNew == false)
                {
                    // 添加新内容  
                    txtList.Add(funcCardConfigInfoStr + "&&&&" + values);
                }
                // 将更改后的内容重新写入文件  
                System.IO.File.WriteAllText(filePath, string.Join(Environment.NewLine, txtList));
                #endregion
            }
        }
        #endregion

        #region 线程安全
        /// <summary> 启用禁用所有控件 改为禁用 tabControl_PowerOnOff</summary>
        private void EnableAllControl(bool isEnable)
        {
            // Enables or disables the whole tab control. Invoke blocks the calling thread until
            // the UI thread has applied the change; before the handle exists, the call does
            // nothing.
            if (Created && !IsDisposed)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<bool>(EnableAllControl), isEnable);
                }
                else
                {
                    tabControl_PowerOnOff.Enabled = isEnable;
                }
            }
        }
        /// <summary> 启用禁用DataGridView表</summary>
        private void setControlEnabled(bool statue)
        {
            // Toggles only the two grids, not the buttons, so the buttons stay clickable while a
            // request is in flight.
            if (Created && !IsDisposed)
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<bool>(setControlEnabled), statue);
                }
                else
                {
                    dataGridView1.Enabled = statue;
                    dataGridView2.Enabled = statue;
                }
            }
        }
        #endregion

        private void checkBox_AutoExport_CheckedChanged(object sender, EventArgs e)
        {
            // Checking shows the folder panel and starts the timer: the first tick comes after 2
            // seconds, then one every 60 seconds. Unchecking stops the timer with Infinite due
            // times, but the timer object is kept.
            CheckBox cb = (sender as CheckBox);
            bool isSetAutoExport = cb.Checked;
            panelPath.Visible = isSetAutoExport;
            if (_exportTimer == null)
            {
                _exportTimer = new System.Threading.Timer(TimerExport);
            }
            if (isSetAutoExport)
            {
                _exportTimer.Change(2000, 60000);
            }
            else
            {
                _exportTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread. The refresh call only sends the first read, and its
        /// replies arrive later, so this tick exports the rows dataGridView2 already holds; this
        /// tick's data appears in a later export. The export is marshalled because it reads the
        /// grid.
        /// </summary>
        private void TimerExport(object state)
        {
            try
            {
                string logStr = Frm_FuncCardManagement.GetLangControlText("TimeRefreshData", "定时刷新监测数据！");//"定时刷新监测数据！"
                InfoDisplay_Info.WriteNetInfoToList(logStr, Color.LightBlue);
                button_refrash_Click(null, null);
                if (InvokeRequired)
                {
                    Invoke(new Action(ExportMonitorData));
                }
                else
                {
                    ExportMonitorData();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                SystemLogCtrl.Error(string.Format("定时导出监测数据异常：{0}", ex));
                InfoDisplay_Info.WriteNetInfoToList(ex.Message, Color.Red);
            }
        }
        private string _lastExportContent;
        /// <summary>
        /// Exports the grid in the same text format as the manual export. A file is written only
        /// when the text is non-empty and differs from the last export, which is remembered only in
        /// memory.
        /// </summary>
        private void ExportMonitorData()
        {
            string logStr = "";
            string contentStr = "";
            if (dataGridView2 != null && dataGridView2.Rows.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                int totalRows = dataGridView2.Rows.Count; // 获取数据网格视图的行数
                int totalColumns = dataGridView2.Columns.Count; // 获取数据网格视图的列数

                // 循环遍历每一行和每一列
                for (int i = 0; i < totalRows; i++)
                {
                    for (int j = 0; j < totalColumns; j++)
                    {
                        DataGridViewCell currentCell = dataGridView2.Rows[i].Cells[j];

                        // 检查单元格是否可见
                        if (currentCell.Visible)
                        {
                            sb.Append(currentCell.Value?.ToString() + "    ");
                        }
                    }
                    sb.AppendLine();
                }
                contentStr = sb.ToString();
            }
            if (!string.IsNullOrEmpty(contentStr) && contentStr != _lastExportContent)
            {
                // This local filePath is the export target and shadows the field of the same name
                // that points to SetTimes.txt.
                string filePath = GetExportFilePath(_saveFilePath, MaxExportFileCount);
                logStr = Frm_FuncCardManagement.GetLangControlText("TimeExportData",
                                                   string.Format("定时导出监测数据:{0}", filePath));//"定时导出监测数据:{0}"
                InfoDisplay_Info.WriteNetInfoToList(string.Format(logStr, filePath), Color.LightBlue);
                System.IO.File.WriteAllText(filePath, contentStr);
                _lastExportContent = contentStr;
            }
        }
        private const int MaxExportFileCount = 5000;
        /// <summary>
        /// Returns the path for a new timestamp-named export file and keeps the folder at no more
        /// than maxFileCount export files. A blank folder gives a bare file name, relative to the
        /// process's current directory.
        /// </summary>
        private string GetExportFilePath(string exportDir, int maxFileCount)
        {
            if (string.IsNullOrWhiteSpace(exportDir))
            {
                return string.Format("{0:yyyyMMddHHmmss}.txt", DateTime.Now);
            }
            if (!Directory.Exists(exportDir))
            {
                Directory.CreateDirectory(exportDir);
            }
            // The name comes from the current second, so two exports within the same second use
            // the same path and the second overwrites the first.
            string filePath = Path.Combine(exportDir, string.Format("{0:yyyyMMddHHmmss}.txt", DateTime.Now));
            // The list is oldest first, because 14-digit yyyyMMddHHmmss names sort by name in time
            // order.
            List<string> files = GetSortedExportFiles(exportDir);
            if (files.Count < maxFileCount)
            {
                return filePath;
            }
            // 只为「本次」新文件腾位置；不可每次发送都再删一轮，否则历史条数多于 5000 时会一直回卷重复写同一批旧 txt，生成时间被卡在「几分钟前」。
            int removeCount = (files.Count - maxFileCount) + 1;
            // Deletes just enough of the oldest files to leave room for one new file. For example,
            // 5000 files with a limit of 5000 remove 1, and 5003 files remove 4. Files that fail
            // to delete are logged and skipped.
            int deleted = 0;
            for (int i = 0; i < removeCount && i < files.Count; i++)
            {
                try
                {
                    File.Delete(files[i]);
                    deleted++;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(string.Format("导出监测数据中删除数据异常：{0}", ex));
                }
            }
            if (deleted >= removeCount)
            {
                return filePath;
            }
            // 未能腾出名额时，覆盖最早的导出文件
            for (int i = 0; i < files.Count; i++)
            {
                // When not enough files could be deleted, the oldest file that still exists is
                // returned and overwritten instead of adding a new file.
                if (File.Exists(files[i]))
                {
                    return files[i];
                }
            }
            return filePath;
        }
        /// <summary>
        /// Lists only top-level .txt files whose names match the export pattern, in name order. Any
        /// I/O error returns an empty list, which the caller treats as being under the limit.
        /// </summary>
        private List<string> GetSortedExportFiles(string exportDir)
        {
            try
            {
                return Directory.GetFiles(exportDir, "*.txt", SearchOption.TopDirectoryOnly)
                    .Where(IsMonitorExportFilePath)
                    .OrderBy(p => Path.GetFileName(p), StringComparer.OrdinalIgnoreCase)
                    .ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Only names made of exactly 14 digits count as export files, so other text files in the
        /// folder are never counted or deleted.
        /// </summary>
        private static bool IsMonitorExportFilePath(string filePath)
        {
            string stem = Path.GetFileNameWithoutExtension(filePath);
            if (string.IsNullOrEmpty(stem) || stem.Length != 14)
            {
                return false;
            }
            return stem.All(char.IsDigit);
        }
        private void button_SelectPath_Click(object sender, EventArgs e)
        {
            // 创建一个文件夹选择对话框对象  
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // 设置提示信息  
            fbd.Description = "选择导出监测数据目录";
            // 是否有新建文件夹的按钮  
            fbd.ShowNewFolderButton = true;
            // 如果选择了磁盘驱动器或者其子文件夹时  
            if (DialogResult.OK == fbd.ShowDialog())
            {
                // 将选择的路径显示在文本框中  
                textBox_SavePath.Text = fbd.SelectedPath;
                // The chosen folder is used by the next timer export.
                _saveFilePath = fbd.SelectedPath;
            }
        }
        /// <summary>
        /// Set by UpdateDataGridView1 while it refills the grid, so the picker handlers ignore
        /// those changes.
        /// </summary>
        private bool _isPopulatingGridView1 = false;
        /// <summary>
        /// The single picker shared by all date cells; the proxy constructor adds it to
        /// dataGridView1.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dTimePicker = new DateTimePicker();
        /// <summary>
        /// Hides the picker, ends any cell edit, clears the current cell and selection, and moves
        /// focus to the tab control, or to this control if the tab control cannot take focus.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        private void ClearGridView1Focus()
        {
            try
            {
                if (dTimePicker != null)
                {
                    dTimePicker.Visible = false;
                }
                if (dataGridView1 != null)
                {
                    if (dataGridView1.IsCurrentCellInEditMode)
                    {
                        dataGridView1.EndEdit();
                    }
                    dataGridView1.ClearSelection();
                    dataGridView1.CurrentCell = null;
                }
                if (tabControl_PowerOnOff != null && tabControl_PowerOnOff.CanFocus)
                {
                    tabControl_PowerOnOff.Focus();
                }
                else if (CanFocus)
                {
                    Focus();
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("ClearDataGridView1FocusOnHostClosing异常：{0}", ex));
            }
        }

		/// <summary>
		/// 在宿主窗体关闭前调用
		/// 清理 dataGridView1 的编辑 焦点和行选中状态 防止关闭时触发editComplete事件
		/// </summary>
		public void ClearDataGridView1FocusOnHostClosing()
		{
			// Without a handle there is no grid state to clear. Calls from other threads are
			// queued with BeginInvoke and return at once.
			if (IsDisposed || !IsHandleCreated)
			{
				return;
			}

			if (InvokeRequired)
			{
				BeginInvoke(new Action(ClearGridView1Focus));
				return;
			}

			ClearGridView1Focus();
		}

		/// <summary>
		/// Set while SettingTimePicker writes the picker's text, so DTimePicker_TextChanged does
		/// not copy it back into the cell.
		/// </summary>
		private bool _isSettingTimePickerText = false;
		/// <summary>
		/// Row and column of the cell the picker edits; -1 means no target.
		/// </summary>
		private int _timePickerTargetRowIndex = -1;
		private int _timePickerTargetColumnIndex = -1;
    }
}
