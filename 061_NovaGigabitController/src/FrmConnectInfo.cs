/*
 * Shows, in a borderless rounded popup, one grid row per communication port with its device type,
 * device count and serial numbers, plus an Action cell. UpdateConnectInfo rebuilds the grid from
 * the proxy's equipment dictionary and lays a LinkLabel over the Action cell of qualifying rows: a
 * take-over link for network ports whose sender reports support, or a device-type switch link in
 * demo mode. The link handlers send one-shot read or write packages through ServerProxy and block
 * on an AutoResetEvent until the completion callback fires or the timeout passes. The localized
 * strings loaded by UpdateLanguage are used both as link text and as the keys ClearConnectInfo
 * uses to find and dispose those links, which it does whenever the window hides.
 */
using Nova.GigabitController.Bll;
using Nova.GigabitController.Mode;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary>
    /// 通信参数信息
    /// </summary>
    public partial class FrmConnectInfo : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Entries 0 to 4 are the headers of grid columns 0 to 4, in the order
        /// InitializationDataGridView adds them; UpdateLanguage overwrites all but index 3.
        /// </summary>
        private string[] _listHeadNames = new string[] { "Serial Port", "Type", "Count", "SN", "Action" };                                  //DataGridView表头名称
        /// <summary>
        /// Static, so every instance shares the language table from the most recent UpdateLanguage
        /// call; UpdateConnectInfo reads the total-count caption from it.
        /// </summary>
        private static Hashtable _hsLangTable;                                                                                              //语言文件
        /// <summary>
        /// Must be set before UpdateConnectInfo runs outside demo mode, and before any link is
        /// clicked, because the sender queries, take-over writes and device switch all go through
        /// it.
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;                                                                  //服务代理
        /// <summary>
        /// One menu reused for every demo click; its items are disposed and rebuilt each time it
        /// opens.
        /// </summary>
        private ContextMenuStrip _deviceeSetting = new ContextMenuStrip();                                                                  //右键菜单显示设备类型
        private DemoDeviceLogic _logic = new DemoDeviceLogic();                                                                             //BLL
        /// <summary>
        /// Used as link text and also matched by text in ClearConnectInfo to find take-over links
        /// to remove.
        /// </summary>
        private string _takeoverstring = string.Empty;                                                                                      //接管显示内容
        /// <summary>
        /// Used as the demo link text and matched by ClearConnectInfo in the same way as the
        /// take-over text.
        /// </summary>
        private string _changeDeviceType = string.Empty;                                                                                    //切换设备类型
        /// <summary>
        /// Set from column 0 of the clicked row just before the take-over writes are sent.
        /// </summary>
        private string _currentComort = string.Empty;                                                                                       //获取当前设备的通信口
        private string _success = string.Empty;                                                                                             //设备切换或接管成功
        private string _failed = string.Empty;                                                                                              //设备切换或接管失败
        /// <summary>
        /// Overwritten for each demo row, so it holds the location of the last demo link created;
        /// the device-type menu opens relative to it.
        /// </summary>
        private Point _linkLabelPiont;                                                                                                      //文本位置
        /// <summary>
        /// Retry limit for the take-over write: with 5, the failure box appears only after the
        /// fifth unsuccessful attempt.
        /// </summary>
        private int _maxSendTime = 5;                                                                                                       //接管命令最大发送次数
        /// <summary>
        /// Each wait is SENDER_SIMPLYCOMMAND_TIMEOUT times this value, so one read or write can
        /// block for up to six command timeouts.
        /// </summary>
        private int _timeoutMultiple = 6;                                                                                                   //超时倍增数
        /// <summary>
        /// Passed to CommonSendCommand as the write address; it fits in 16 bits, so the high
        /// address half sent is 0 and the low half is 78.
        /// </summary>
        private const int _takeOverFlag = 78;                                                                                               //接管标志
        /// <summary>
        /// 获取或设置服务代理
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return this._serverProxy;
            }
            set
            {
                this._serverProxy = value;
            }
        }

        /// <summary>
        /// 获取或设置是否演示模式
        /// </summary>
        public bool isDemoMode { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmConnectInfo()
        {
            // Painting styles are applied first, then the designer builds the controls, then the
            // grid columns are replaced.
            this.SetStyles();
            InitializeComponent();

            InitializationDataGridView();
        }
        /// <summary>
        /// 初始化为DataGridView控件
        /// </summary>
        public void InitializationDataGridView()
        {
            // Clearing first lets this method be called again without adding a second set of
            // columns.
            this.dataGridView_ConnectInfo.Columns.Clear();
            this.dataGridView_ConnectInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //通信口
            DataGridViewTextBoxColumn dataGridView_column_Port = new DataGridViewTextBoxColumn();
            // Rows are filled by index in UpdateConnectInfo and AutoGenerateColumns is turned off
            // below, so the property names only matter if a data source is bound.
            dataGridView_column_Port.DataPropertyName = "Port";                //数据源绑定列名
            dataGridView_column_Port.Name = "Port";
            // Headers take the current array values, which are the English defaults until
            // UpdateLanguage replaces them.
            dataGridView_column_Port.HeaderText = _listHeadNames[0];
            this.dataGridView_ConnectInfo.Columns.Add(dataGridView_column_Port);

            //设备类型
            DataGridViewTextBoxColumn dataGridView_column_EquipType = new DataGridViewTextBoxColumn();
            dataGridView_column_EquipType.DataPropertyName = "EquipType";    //数据源绑定列名
            dataGridView_column_EquipType.Name = "EquipType";
            dataGridView_column_EquipType.HeaderText = _listHeadNames[1];
            this.dataGridView_ConnectInfo.Columns.Add(dataGridView_column_EquipType);

            //设备个数
            DataGridViewTextBoxColumn dataGridView_column_EquipCount = new DataGridViewTextBoxColumn();
            dataGridView_column_EquipCount.DataPropertyName = "ConnectCount"; //数据源绑定列名
            dataGridView_column_EquipCount.Name = "ConnectCount";
            dataGridView_column_EquipCount.HeaderText = _listHeadNames[2];
            this.dataGridView_ConnectInfo.Columns.Add(dataGridView_column_EquipCount);

            //设备个数SN
            DataGridViewTextBoxColumn dataGridView_column_SN = new DataGridViewTextBoxColumn();
            dataGridView_column_SN.DataPropertyName = "SN"; //数据源绑定列名
            dataGridView_column_SN.Name = "SN";
            dataGridView_column_SN.HeaderText = _listHeadNames[3];
            this.dataGridView_ConnectInfo.Columns.Add(dataGridView_column_SN);

            //操作
            DataGridViewTextBoxColumn dataGridView_column_Operate = new DataGridViewTextBoxColumn();
            dataGridView_column_Operate.DataPropertyName = "DeviceOperate";//数据源绑定列名
            dataGridView_column_Operate.Name = "DeviceOperate";
            dataGridView_column_Operate.HeaderText = _listHeadNames[4];
            this.dataGridView_ConnectInfo.Columns.Add(dataGridView_column_Operate);

            // The grid is only for display; the Action column's links are separate controls placed
            // over it, not cell editors.
            this.dataGridView_ConnectInfo.ReadOnly = true;    //未选中时，表格不可编辑
            this.dataGridView_ConnectInfo.ColumnHeadersDefaultCellStyle.Font = this.Font;
            this.dataGridView_ConnectInfo.DefaultCellStyle.Font = this.Font;//设定字体
            this.dataGridView_ConnectInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_ConnectInfo.AutoGenerateColumns = false;
            this.dataGridView_ConnectInfo.AllowUserToAddRows = false;
            this.dataGridView_ConnectInfo.AllowUserToResizeRows = false;
            this.dataGridView_ConnectInfo.AllowUserToResizeColumns = false;
            this.dataGridView_ConnectInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;//设置标题底边框是单线
            // Header height is fitted once here, after resizing was disabled, so later header text
            // changes keep this height.
            this.dataGridView_ConnectInfo.AutoResizeColumnHeadersHeight();
        }
        /// <summary>
        /// 更新语言显示
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">代理语言文件名</param>
        /// <returns>true：更新成功；false：更新失败</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Translates the form's own controls, then loads the FormMain_String section into the
            // shared table for the grid texts. It always returns true.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangTable);
            UpdateDataGridViewLanguage(_hsLangTable);
            return true;
        }
        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="font">字体</param>
        /// <returns>true：更新成功；false：更新失败</returns>
        public bool UpdateFont(Font font)
        {
            return true;
        }
        /// <summary>
        /// 更新DataGridView的Text语言
        /// </summary>
        /// <param name="_hsTable">语言文件</param>
        private void UpdateDataGridViewLanguage(Hashtable _hsTable)
        {
            // Header names are stored here and also applied to the columns already created. The
            // SN header (index 3) is not localized.
            this._listHeadNames[0] = CustomTransform.GetLanguageStringDefault("DevicePort", _hsTable, "通信口");
            this._listHeadNames[1] = CustomTransform.GetLanguageStringDefault("DeviceType", _hsTable, "设备");
            this._listHeadNames[2] = CustomTransform.GetLanguageStringDefault("DeviceCount", _hsTable, "设备个数");
            this._listHeadNames[4] = CustomTransform.GetLanguageStringDefault("DeviceOperate", _hsTable, "操作");
            // Any label already shown with the old text will no longer match in ClearConnectInfo
            // after these strings change, so refresh the grid after switching language.
            _takeoverstring = CustomTransform.GetLanguageStringDefault("TakeOver", _hsTable, "接管");
            _changeDeviceType = CustomTransform.GetLanguageStringDefault("ChangeDeviceType", _hsTable, "修改设备类型");
            _success = CustomTransform.GetLanguageStringDefault("SendSuccess", _hsTable, "操作成功");
            _failed = CustomTransform.GetLanguageStringDefault("SendFailed", _hsTable, "操作失败");
            // Bounded by both lengths, so a grid with fewer columns than names is updated without
            // an index error.
            for (int i = 0; i < this.dataGridView_ConnectInfo.Columns.Count && i < this._listHeadNames.Length; i++)
            {
                this.dataGridView_ConnectInfo.Columns[i].HeaderText = this._listHeadNames[i];
            }
        }
        /// <summary>
        /// 更新链接状态
        /// </summary>
        /// <param name="equipmentTable">链接状态Table</param>
        public void UpdateConnectInfo(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            // Clearing comes first so old rows and overlaid links go even when the new table is
            // null; in that case the count caption keeps its previous text.
            this.ClearConnectInfo();

            if (equipmentTable == null)
                return;

            int currentRowIndex = 0;
            // Keys are copied to an array so that row order follows the dictionary's key order and
            // commIndex can serve as a row number.
            string[] commPorts = new string[equipmentTable.Keys.Count];
            equipmentTable.Keys.CopyTo(commPorts, 0);
            string deviceCount = "";
            if (!CustomTransform.GetLanguageString("DeviceTotalCount", _hsLangTable, out deviceCount))
                deviceCount = "设备类型总个数:";

            // One row is added per key. Because the grid was emptied above, commIndex always
            // equals the new row's index, which the link placement and LinkData below rely on.
            for (int commIndex = 0; commIndex < commPorts.Length; commIndex++)
            {
                this.dataGridView_ConnectInfo.Rows.Add(1);
                currentRowIndex = this.dataGridView_ConnectInfo.RowCount - 1;
                // Moving the current cell to the new row's first column makes the grid scroll so
                // that row is shown before its cell rectangle is measured.
                this.dataGridView_ConnectInfo.CurrentCell = this.dataGridView_ConnectInfo.Rows[currentRowIndex].Cells[0];
                // Cells are filled only when the port has at least one device type; otherwise the
                // row stays blank but is still counted in the total.
                if (equipmentTable.ContainsKey(commPorts[commIndex]) && equipmentTable[commPorts[commIndex]].EquipTypeCount > 0)
                {
                    this.dataGridView_ConnectInfo[0, currentRowIndex].Value = commPorts[commIndex];
                    this.dataGridView_ConnectInfo[2, currentRowIndex].Value = equipmentTable[commPorts[commIndex]].EquipTypeCount;
                    if (string.IsNullOrEmpty(equipmentTable[commPorts[commIndex]].SenderName))
                    {
                        // With no sender name, the type column shows the localized device type
                        // derived from the module ID.
                        this.dataGridView_ConnectInfo[1, currentRowIndex].Value = CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType(equipmentTable[commPorts[commIndex]].ModuleID));
                    }
                    else
                    {
                        string _name = "";
                        // A named sender shows its name alone, unless its module ID counts as
                        // asynchronous, where the type is prefixed: for a type text T and name N
                        // the cell reads "T:N".
                        if (!SyveTra.GigabitSystem.Common.HardwareInfo.HardwareInfoList.IsAsynchronous(equipmentTable[commPorts[commIndex]].ModuleID))
                        {
                            _name = equipmentTable[commPorts[commIndex]].SenderName;
                        }
                        else
                        {
                            _name = string.Format("{0}:{1}", CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType(equipmentTable[commPorts[commIndex]].ModuleID)), equipmentTable[commPorts[commIndex]].SenderName);
                        }
                        this.dataGridView_ConnectInfo[1, currentRowIndex].Value = _name;
                    }
                    // Several entries produce a comma list: serials "A" and "B" build "A,B," and
                    // the last character is removed, giving "A,B".
                    if (equipmentTable[commPorts[commIndex]].EquipmentInfoList.Count > 1)
                    {
                        StringBuilder snString = new StringBuilder();
                        equipmentTable[commPorts[commIndex]].EquipmentInfoList.ForEach(x =>
                            {
                                snString.Append(x.FirstSenderSN);
                                snString.Append(",");
                            });
                        this.dataGridView_ConnectInfo[3, currentRowIndex].Value = snString.Remove(snString.Length - 1, 1);
                    }
                    else
                    {
                        this.dataGridView_ConnectInfo[3, currentRowIndex].Value = equipmentTable[commPorts[commIndex]].FirstSenderSN;
                    }

                    //验证设备是否支持接管
                    if (isDemoMode)
                    {
                        LinkLabel linkLabel_operate = new LinkLabel();
                        linkLabel_operate.Text = _changeDeviceType;
                        this.dataGridView_ConnectInfo.Controls.Add(linkLabel_operate);
                        // The link is sized to the Action cell's visible rectangle and moved down
                        // 3 pixels; the stored row index string is what the click handler parses
                        // back.
                        Rectangle rec = this.dataGridView_ConnectInfo.GetCellDisplayRectangle(4, commIndex, true);
                        linkLabel_operate.Size = new Size(rec.Width, rec.Height);
                        linkLabel_operate.Location = new Point(rec.Left, rec.Top + 3);
                        _linkLabelPiont = linkLabel_operate.Location;
                        linkLabel_operate.BackColor = Color.FromArgb(230, 240, 255);
                        linkLabel_operate.Links[0].LinkData = commIndex.ToString();
                        linkLabel_operate.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabel_EquipmentClicked);
                        linkLabel_operate.TextAlign = ContentAlignment.MiddleCenter;
                        linkLabel_operate.AutoEllipsis = true;
                        linkLabel_operate.AutoSize = false;

                    }
                    else if (GetSenderFunctionList(commPorts[commIndex]) && IsNetPort(commPorts[commIndex]))
                    {
                        SystemLogCtrl.Info("是否支持设备独占：是");
                        LinkLabel linkLabel_operate = new LinkLabel();
                        linkLabel_operate.Text = _takeoverstring;
                        this.dataGridView_ConnectInfo.Controls.Add(linkLabel_operate);
                        // Same placement as the demo link; LinkData holds the row index that
                        // linkLabel_operate_LinkClicked uses to read the port name from column 0.
                        Rectangle rec = this.dataGridView_ConnectInfo.GetCellDisplayRectangle(4, commIndex, true);
                        linkLabel_operate.Size = new Size(rec.Width, rec.Height);
                        linkLabel_operate.Location = new Point(rec.Left, rec.Top + 3);
                        linkLabel_operate.BackColor = Color.FromArgb(230, 240, 255);
                        linkLabel_operate.Links[0].LinkData = commIndex.ToString();
                        linkLabel_operate.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_operate_LinkClicked);
                        linkLabel_operate.TextAlign = ContentAlignment.MiddleCenter;
                        linkLabel_operate.AutoEllipsis = true;
                        linkLabel_operate.AutoSize = false;
                    }
                    else
                    {
                        SystemLogCtrl.Info("是否支持设备独占：否;" +
                            "【RowCount】" + this.dataGridView_ConnectInfo.RowCount + 
                            "【currentRowIndex】" + currentRowIndex + 
                            "【ColumnCount】" +  this.dataGridView_ConnectInfo.ColumnCount);

                        // Rows that do not qualify for a link get a plain "-" in the Action cell.
                        if (this.dataGridView_ConnectInfo.RowCount > 0 && this.dataGridView_ConnectInfo.RowCount > currentRowIndex)
                        {
                            this.dataGridView_ConnectInfo[4, currentRowIndex].Value = "-";
                        }
                    }
                }
            }
            // The caption shows the default or localized text followed by the grid's row count,
            // one per dictionary key.
            deviceCount += dataGridView_ConnectInfo.RowCount.ToString();
            seperatePanel_ConnectInfo.Text = deviceCount;
            this.dataGridView_ConnectInfo.Font = this.Font;
        }
        /// <summary>
        /// 接管功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_operate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData was set from the row index, so parsing it gives the row whose column 0
            // holds the port name.
            int commport = int.Parse(e.Link.LinkData.ToString());
            this._currentComort = this.dataGridView_ConnectInfo.Rows[commport].Cells[0].Value.ToString();
            // Each attempt blocks the UI thread until the write completes or times out; the first
            // success shows the success box and stops, and only a failure on the last attempt
            // shows the failure box.
            for (int i = 0; i < _maxSendTime; i++)
            {
                if (SendTakeOverCmd(_currentComort, true))
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _success, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Alert);
                    return;
                }
                else if (i == _maxSendTime - 1)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _failed, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }
        /// <summary>
        /// 切换设备类型响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinkLabel_EquipmentClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Items are removed from the end and disposed, so menu items from earlier clicks do
            // not pile up.
            while (_deviceeSetting.Items.Count != 0)
            {
                ToolStripItem ttpr = _deviceeSetting.Items[_deviceeSetting.Items.Count - 1];
                _deviceeSetting.Items.Remove(ttpr);
                ttpr.Dispose();
            }
            List<DemoDevice> allDemoSendCard;
            allDemoSendCard = _logic.GetAllDemoSendCard();
            // The null-conditional count makes the comparison false when the list is null, so the
            // menu then opens with no items.
            for (int i = 0; i < allDemoSendCard?.Count; i++)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(allDemoSendCard[i].CardName);
                menuItem.Tag = allDemoSendCard[i].CardType;
                menuItem.Click += new EventHandler(ShowDeviceList);
                _deviceeSetting.Items.Add(menuItem);
            }
            // Shown relative to the last demo link's location, offset by 110 and 28 pixels.
            _deviceeSetting.Show(this, new Point(_linkLabelPiont.X + 110, _linkLabelPiont.Y + 28));
        }
        /// <summary>
        /// 选择切换设备类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowDeviceList(object sender, EventArgs e)
        {
            // Tag holds the CardType stored by LinkLabel_EquipmentClicked; this unboxing cast only
            // succeeds if that value was boxed as a ushort.
            ushort deviceType = (ushort)(sender as ToolStripMenuItem).Tag;
            // The device is switched first, the grid is rebuilt from the proxy's updated equipment
            // table, and only then is the new module ID saved to configuration.
            _logic.ChangeDevice(ServerProxy, deviceType);
            this.UpdateConnectInfo(ServerProxy.EquipmentTable);
            _logic.UpdateConfig("SenderCardModuleID", deviceType.ToString());
        }
        /// <summary>
        /// 驱动程序是否支持多发送卡设备独占
        /// </summary>
        /// <param name="commPort">通信口</param>
        /// <returns></returns>
        private bool GetSenderFunctionList(string commPort)
        {
            // Reads the sender's function area at sender, port and scan board index 0, asking for
            // SenderFunctionOccupancy bytes of reply.
            byte[] data = this.CommonReceiveCommand(ServerProxy, commPort, DeviceTypes.SendingBox, new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 }, (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.SenderFunctionAddr, "GetSenderFunctionList", Equipment.Protocol.TGProtocol.AddressMapping.SenderFunctionOccupancy);
            if (data != null && data.Length > 0)
            {
                // Support is taken from the high bit of the fifth returned byte; a null or empty
                // reply, including a timeout, counts as unsupported.
                if ((data[4] & 0x80) > 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 右键菜单发送读命令公共接口
        /// </summary>
        /// <param name="serverProxy">发送命令通讯服务端</param>
        /// <param name="commPort">通信口</param>
        /// <param name="deviceTypes">设备类型</param>
        /// <param name="scanBoardPosition">扫描板位置信息</param>
        /// <param name="addr">读命令地址</param>
        /// <param name="strTag">自定义字符串</param>
        /// <param name="replayDataLen">返回数据的长度</param>
        /// <returns>读到的数据，失败或超时为null</returns>
        private byte[] CommonReceiveCommand(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes, ScanBoardPosition scanBoardPosition, int addr, string strTag, int replayDataLen)
        {
            // The event starts unsignalled; either the completion callback or a failed send sets
            // it, and the wait below ends on whichever comes first, or on the timeout.
            System.Threading.AutoResetEvent locker = new System.Threading.AutoResetEvent(false);
            // The 32-bit address is split into two 16-bit halves: 0x00120034 gives addrH 0x0012
            // and addrL 0x0034.
            int addrH = addr >> 16;
            int addrL = addr & 0xFFFF;
            byte[] data = null;
            Nova.Message.Common.PackageRequestReadData readData = new Nova.Message.Common.PackageRequestReadData(commPort,
                                                        0xFE, (byte)scanBoardPosition.SenderIndex,
                                                        (byte)deviceTypes, (byte)scanBoardPosition.PortIndex,
                                                        (ushort)scanBoardPosition.ScanBdIndex, (ushort)addrH,
                                                        (ushort)addrL, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null,
                                                        new Nova.Message.Common.CompletePackageRequestEventHandler(
                                                            (sender, readResult) =>
                                                            {
                                                                // The callback copies the reply bytes out of the
                                                                // completed request; if it never runs before the
                                                                // wait ends, null is returned.
                                                                data = (readResult.Request as
                                                                    Nova.Message.Common.PackageRequestReadData).Data;
                                                                locker.Set();
                                                            }));

            // When the proxy refuses the request, the event is set at once so the caller is not
            // held for the full timeout, and data stays null.
            if (false == serverProxy.SendRequestReadData(readData))
            {
                locker.Set();
            }

            // Waits up to six command timeouts, as set by _timeoutMultiple.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * _timeoutMultiple, false);
            return data;
        }
        /// <summary>
        /// 发送使能接管功能开启/关闭命令
        /// </summary>
        /// <returns>true:成功;false:失败</returns>
        private bool SendTakeOverCmd(string commPort, bool flag)
        {
            // The flag selects one of two single-byte payloads; the same address and zero position
            // are used for both.
            byte[] data = flag ? new byte[] { 168 } : new byte[] { 138 };
            return CommonSendCommand(ServerProxy, commPort, DeviceTypes.SendingBox, new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 }, _takeOverFlag, "SendTakeOverFlag", data);
        }
        /// <summary>
        /// 执行发送请求的公共接口
        /// </summary>
        /// <param name="serverProxy">发送命令通讯服务端</param>
        /// <param name="commPort">通信口</param>
        /// <param name="deviceTypes">设备类型</param>
        /// <param name="scanBoardPosition">扫描板位置信息</param>       
        /// <param name="addr">命令请求地址</param>
        /// <param name="strTag">命令标识</param>
        /// <param name="data">数据主体</param>
        /// <returns>执行结果，成功为true，否则为false</returns>
        private bool CommonSendCommand(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes, ScanBoardPosition scanBoardPosition, int addr, string strTag, byte[] data)
        {
            bool bRes = false;
            var locker = new System.Threading.AutoResetEvent(false);

            // Masking before shifting keeps only the upper 16 bits; for the take-over address 78
            // this gives addrH 0 and addrL 78.
            int addrH = (int)((addr & 0xFFFF0000) >> 16);
            int addrL = addr & 0xFFFF;
            Nova.Message.Common.PackageRequestWriteData readData = new Nova.Message.Common.PackageRequestWriteData(commPort,
                                                        0xFE, (byte)scanBoardPosition.SenderIndex,
                                                        (byte)deviceTypes, (byte)scanBoardPosition.PortIndex,
                                                        (ushort)scanBoardPosition.ScanBdIndex, (ushort)addrH,
                                                        (ushort)addrL, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data == null ? 0 : data.Length/*具体的长度*/, null,
                                                        new Nova.Message.Common.CompletePackageRequestEventHandler(
                                                            (sender, readResult) =>
                                                            {
                                                                Nova.Message.Common.PackageBase pack =
                                                                    readResult.Request;
                                                                // The result is true only when IsCompleteOK accepts
                                                                // the completed package.
                                                                bRes = IsCompleteOK(readResult.Request);
                                                                locker.Set();
                                                            }));
            // A refused send reports false immediately instead of waiting for a callback that will
            // not come.
            if (false == serverProxy.SendRequestWriteData(readData))
            {
                bRes = false;
                locker.Set();
            }

            // If neither the callback nor a refused send sets the event, the wait ends after six
            // command timeouts and the method returns false.
            locker.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT * _timeoutMultiple, false);
            return bRes;
        }
        /// <summary>
        /// 返回结果是否成功
        /// </summary>
        /// <param name="pack">Package</param>
        /// <returns>发送成功、通信成功、应答码=0时，返回真</returns>
        private bool IsCompleteOK(Nova.Message.Common.PackageBase pack)
        {
            // All three checks must pass: package result OK, communication result OK and an
            // acknowledgement code of zero; any other combination returns false.
            if (pack.PackResult == Nova.Message.Common.PackageResults.OK
                            && pack.CommResult == Nova.IO.Port.CommResults.OK
                            && pack.AckCode == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否是网络口
        /// </summary>
        /// <param name="port">通信口</param>
        /// <returns></returns>
        private bool IsNetPort(string port)
        {
            string com = "COM";
            string usb = "USB";
            // The test is case-sensitive: "COM3" or a name containing "USB" returns false, and any
            // name containing neither substring is treated as a network port.
            if (port.Contains(com) || port.Contains(usb))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 清除链接信息
        /// </summary>
        public void ClearConnectInfo()
        {
            // Rows go first; the overlaid LinkLabels are separate child controls of the grid and
            // must be removed on their own.
            this.dataGridView_ConnectInfo.Rows.Clear();
            // Walking backwards keeps the indices still to be visited valid while controls are
            // removed.
            for (int i = this.dataGridView_ConnectInfo.Controls.Count - 1; i > 0; i--)
            {
                // Links are recognised only by their text, which must equal the current take-over
                // or device-type strings.
                if (this.dataGridView_ConnectInfo.Controls[i].Text == this._takeoverstring || this.dataGridView_ConnectInfo.Controls[i].Text == this._changeDeviceType)
                {
                    System.Windows.Forms.Control linkControl = this.dataGridView_ConnectInfo.Controls[i];
                    this.dataGridView_ConnectInfo.Controls.Remove(linkControl);
                    linkControl.Dispose();
                }
            }
        }
        /// <summary>
        /// 设置窗口属性
        /// </summary>
        private void SetStyles()
        {
            // Painting is done by the form itself, entirely in WM_PAINT and through an off-screen
            // buffer; UpdateStyles applies the changed styles.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            this.UpdateStyles();
        }
        /// <summary>
        /// 设置窗口区域
        /// </summary>
        public void SetFrmRegion()
        {
            // Clips the form to the rounded outline so the corners outside the arcs are not shown.
            GraphicsPath path = this.CreatePath();
            this.Region = new Region(path);
        }
        /// <summary>
        /// 创建窗体路径
        /// </summary>
        /// <returns></returns>
        private GraphicsPath CreatePath()
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle rect = new Rectangle();
            rect.X = 0;
            rect.Y = 0;
            rect.Width = this.Width;
            rect.Height = this.Height;
            // Each corner is a 10-pixel-diameter quarter arc; with a 531×172 form the right arcs
            // start at x = 521 and the bottom arcs at y = 162.
            int arc = 10;
            int broadside = 0;

            path.AddArc(rect.X, rect.Y, arc, arc, 180, 90);//左上角
            path.AddArc(rect.Right - arc - broadside, rect.Y, arc, arc, 270f, 90f);//右上角
            path.AddArc(rect.Right - arc - broadside, rect.Bottom - arc - broadside, arc, arc, 0f, 90f);//右下角
            path.AddArc(rect.X, rect.Bottom - arc - broadside, arc, arc, 90f, 90f);//左下角

            // Closing the figure adds the straight edges, joining the last arc back to the first.
            path.CloseFigure();
            return path;
        }
        private void label_Close_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void label_Close_MouseLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 失去焦隐藏通信参数窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmConnectInfo_Deactivate(object sender, EventArgs e)
        {
            // Losing activation hides the popup and drops its rows and links, so the next display
            // starts empty until UpdateConnectInfo fills it again.
            this.Hide();
            this.ClearConnectInfo();
        }
        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmConnectInfo_Paint(object sender, PaintEventArgs e)
        {
            // The border follows the same rounded path that SetFrmRegion uses for the window
            // shape, drawn with a 4-pixel pen.
            using (GraphicsPath path = this.CreatePath())
            using (Pen p = new Pen(Color.FromArgb(150, 199, 250), 4f))
            {
                e.Graphics.DrawPath(p, path);
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Close_Click(object sender, EventArgs e)
        {
            // Does the same as deactivation: hide, then remove rows and links.
            this.Hide();
            this.ClearConnectInfo();
        }
        /// <summary>
        /// 截获消息进行消息过滤
        /// </summary>
        /// <param name="m">传入的Message类型的参数</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x0014 is WM_ERASEBKGND; returning without calling the base handler skips the
            // background erase, leaving all drawing to the double-buffered paint.
            if (m.Msg == 0x0014)  // 禁掉清除背景消息
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
