/*
 * Shows custom power-control operation logs kept as files in one directory: Load lists the files
 * in a combo box, choosing a file loads its per-address records into the left grid, and clicking
 * an address shows that address's power operations in the right grid. Load localizes the header
 * and result tables before building the detail columns, then selects the first file while
 * _isLoadInfoInFrmLoading is set, so the automatic load shows no error boxes. The detail grid is
 * bound to the nested SortableBindingList, whose rows are LogInfoBindingSource wrappers that turn
 * each operation into display strings through shared static string tables. Result cells of failed
 * operations are painted red, both when the rows are filled and again after a header click.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nova.FuncCard.Files;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using Nova.Control.DoubleBufferControl;
using System.Collections.Generic;
using System.IO;
using Nova.Windows.Forms;
using SyveTra.Message.Client;
using Nova.Resource.Language;

namespace Nova.FuncCard.UI
{
    public class Frm_CustomPowerLogPreview : Form
    {
        /// <summary>
        /// Index into _fileNames; it matches the combo index because Load adds the items in
        /// _fileNames order.
        /// </summary>
        private int _selectLogIndex = 0;
        /// <summary>
        /// Created in InitDataGridView during Load, so UpdateLogInfo and the empty-log branch of
        /// the combo handler need Load to have run first.
        /// </summary>
        private SortableBindingList<LogInfoBindingSource> _bindingSource = null;
        /// <summary>
        /// 日志列表的列标题
        /// </summary>
        private static string[] ColumnHeadFiled = new string[] { "操作类型", "电源路数", "操作时间", "操作结果" };
        /// <summary>
        /// Starting width of each of the four detail columns; the last column is then stretched to
        /// fill the rest of the grid.
        /// </summary>
        private static int ColWidth = 90;
        /// <summary>
        /// 操作记录文件
        /// </summary>
        private FCCustomPowerOperLogFiles _logFiles = null;
        /// <summary>
        /// 操作的记录
        /// </summary>
        private List<OneFuncCardOperInfo> _operList = null;

        /// <summary>
        /// Set by the FCCustomPowerOperLogFiles constructor through its out parameter; the combo
        /// handler loads records only when it is true.
        /// </summary>
        private bool _bScuse = false;

        /// <summary>
        /// Row of the address grid last shown in detail; it indexes _operList, since row i holds
        /// record i.
        /// </summary>
        private int _selectAddrIndex = 0;

        private string _directoryName = "";

        /// <summary>
        /// Files as returned by DirectoryInfo.GetFiles; entry i backs combo item i.
        /// </summary>
        FileInfo[] _fileNames = null;

        /// <summary>
        /// True only while Load runs, so the first automatic file selection fails silently instead
        /// of raising a message box.
        /// </summary>
        private bool _isLoadInfoInFrmLoading = false;

        /// <summary>
        /// Its EquipmentTable supplies the module id used to pick the card type for addresses that
        /// are not direct port connections.
        /// </summary>
        LCTServerMessageProxy _serverProxy = null;

        private IContainer components = null;
        /// <param name="directoryName">保存日志信息的抬头</param>
        /// <param name="serverProxy">连接网络主服务信息对象</param>
        public Frm_CustomPowerLogPreview(string directoryName,LCTServerMessageProxy serverProxy)
        {
            // Must run first because it creates label_WeekDay and every other control used below.
            InitializeComponent();
            _serverProxy = serverProxy;
            label_WeekDay.Text = "";
            _directoryName = directoryName;
        }
        /// <summary>
        /// 用于初始化datagridview
        /// </summary>
        private void InitDataGridView()
        {
            // 向 DataGridView 添加列
            doublebufferDataGridView_Log.Columns.Clear();

            // Each column binds by DataPropertyName to a LogInfoBindingSource property, and the
            // result column must stay fourth because index 3 is used to colour failed results.
            DataGridViewTextBoxColumn Column_Type = new DataGridViewTextBoxColumn();
            Column_Type.DataPropertyName = "OperType";
            // Header text comes from ColumnHeadFiled, which UpdateLanguage has already localized,
            // so this method has to run after UpdateLanguage.
            Column_Type.HeaderText = ColumnHeadFiled[0];
            Column_Type.Name = ColumnHeadFiled[0];
            Column_Type.ReadOnly = true;
            Column_Type.Width = ColWidth;
            doublebufferDataGridView_Log.Columns.Add(Column_Type);

            DataGridViewTextBoxColumn Column_Ways = new DataGridViewTextBoxColumn();
            Column_Ways.DataPropertyName = "WayInfo";
            Column_Ways.HeaderText = ColumnHeadFiled[1];
            Column_Ways.Name = ColumnHeadFiled[1];
            Column_Ways.ReadOnly = true;
            Column_Ways.Width = ColWidth;
            doublebufferDataGridView_Log.Columns.Add(Column_Ways);

            DataGridViewTextBoxColumn Column_OperateTime = new DataGridViewTextBoxColumn();
            Column_OperateTime.DataPropertyName = "OperateTime";
            Column_OperateTime.HeaderText = ColumnHeadFiled[2];
            Column_OperateTime.Name = ColumnHeadFiled[2];
            Column_OperateTime.ReadOnly = true;
            Column_OperateTime.Width = ColWidth;
            doublebufferDataGridView_Log.Columns.Add(Column_OperateTime);

            DataGridViewTextBoxColumn Column_RES = new DataGridViewTextBoxColumn();
            Column_RES.DataPropertyName = "OperRes";
            Column_RES.HeaderText = ColumnHeadFiled[3];
            Column_RES.Name = ColumnHeadFiled[3];
            Column_RES.ReadOnly = true;
            Column_RES.Width = ColWidth;
            Column_RES.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            doublebufferDataGridView_Log.Columns.Add(Column_RES);

            doublebufferDataGridView_Log.AllowUserToAddRows = false;
            // With automatic columns off, only the four columns built here appear.
            doublebufferDataGridView_Log.AutoGenerateColumns = false;
            // The grid keeps this list as its DataSource; UpdateLogInfo refills it on each address
            // click.
            _bindingSource = new SortableBindingList<LogInfoBindingSource>();
            doublebufferDataGridView_Log.DataSource = _bindingSource;
        }
        /// <summary>
        /// 刷新日志详细列表
        /// </summary>
        private void UpdateLogInfo(OneFuncCardOperInfo operInf)
        {
            // A null record leaves the current detail rows as they are.
            if (operInf == null)
                return;
            LogInfoBindingSource oneInfo = null;
            _bindingSource.Clear();
            
            // Any exception ends the fill, leaving the rows added so far, with no message.
            try
            {
                for (int i = 0; i < operInf.OperInfoList.Count; i++)
                {

                    oneInfo = new LogInfoBindingSource(operInf.OperInfoList[i]);
                    _bindingSource = (SortableBindingList<LogInfoBindingSource>)doublebufferDataGridView_Log.DataSource;
                    _bindingSource.Add(oneInfo);
                    // Grid row i belongs to item i because items are appended in order; for
                    // example, with three operations where the second failed, only cell [3,1]
                    // turns red.
                    if (operInf.OperInfoList[i].OperRes != OperResult.OperOK)
                    {
                        doublebufferDataGridView_Log[3, i].Style.BackColor = Color.Red;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 多语言处理
        /// </summary>
        private void UpdateLanguage()
        {
            // Localizes the controls from the language file, then overwrites the shared static
            // text tables used by this form's grids.
            MultiLanguageUtils.UpdateLanguage(Frm_FuncCardManagement.LanFileName, this);
            ColumnHeadFiled[0] = Frm_FuncCardManagement.GetLangControlText("List_OperType", "操作类型");
            ColumnHeadFiled[1] = Frm_FuncCardManagement.GetLangControlText("List_Power", "电源路数");
            ColumnHeadFiled[2] = Frm_FuncCardManagement.GetLangControlText("List_OperateTime", "操作时间");
            ColumnHeadFiled[3] = Frm_FuncCardManagement.GetLangControlText("List_OperRes", "操作结果");

            // Entry i is shown for the result whose integer value is i, because
            // LogInfoBindingSource.OperRes indexes this array with the cast enum.
            LogInfoBindingSource.OperResStr[0] = Frm_FuncCardManagement.GetLangControlText("OperResStr_OK", "操作成功");
            LogInfoBindingSource.OperResStr[1] = Frm_FuncCardManagement.GetLangControlText("OperResStr_SendDataError", "发送数据失败");
            LogInfoBindingSource.OperResStr[2] = Frm_FuncCardManagement.GetLangControlText("OperResStr_CanNotConnect", "未连接多功能卡");
            LogInfoBindingSource.OperResStr[3] = Frm_FuncCardManagement.GetLangControlText("OperResStr_ComNoDevice", "未检测到硬件");
            LogInfoBindingSource.OperResStr[4] = Frm_FuncCardManagement.GetLangControlText("OperResStr_AutoMode", "电源控制模式为自动");
            LogInfoBindingSource.OperResStr[5] = Frm_FuncCardManagement.GetLangControlText("OperResStr_SeverInvalid", "服务退出");
            // OperTypeStr is indexed the same way by the cast operation type, so it has two
            // entries, start and stop.
            LogInfoBindingSource.OperTypeStr[0] = Frm_FuncCardManagement.GetLangControlText("OperTypeStr_Start", "启动");
            LogInfoBindingSource.OperTypeStr[1] = Frm_FuncCardManagement.GetLangControlText("OperTypeStr_Stop", "停止");
            // Column 1 of the address grid is the address column; column 0 holds only the row
            // number.
            doublebufferDataGridView_FCList.Columns[1].HeaderText = Frm_FuncCardManagement.GetLangControlText("FuncCardAddr", "操作地址");
        }

        private void Frm_LogOperate_Load(object sender, EventArgs e)
        {
            // Localizing before InitDataGridView lets the new columns pick up the translated
            // headers.
            UpdateLanguage();
            InitDataGridView();
            Frm_FuncCardManagement.AdjusterFontObj.Attach(this);

            // Set before SelectedIndex is assigned, so the load it triggers shows no message
            // boxes.
            _isLoadInfoInFrmLoading = true;
            try
            {
                // A missing or unreadable directory throws; the handler then returns with an empty
                // combo box.
                DirectoryInfo TheFolder = new DirectoryInfo(_directoryName);
                _fileNames = TheFolder.GetFiles();
            }
            catch
            {
                return;
            }
            if (_fileNames != null && _fileNames.Length>0)
            {
                for (int i = 0; i < _fileNames.Length; i++)
                {
                    // Only the file name without extension is shown; the full path stays in
                    // _fileNames.
                    comboBox_LogList.Items.Add(Path.GetFileNameWithoutExtension(_fileNames[i].FullName));
                }
                label_WeekDay.Visible = true;
                // Assigning the index raises SelectedIndexChanged at once, so the first file loads
                // here, still inside Load.
                comboBox_LogList.SelectedIndex = 0;
            }
            else
            {
                // With no log files the weekday label is hidden and both grids stay empty.
                label_WeekDay.Visible = false;
            }
            _isLoadInfoInFrmLoading = false;
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBox_LogList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when nothing is selected, and there is no file to open.
            if (comboBox_LogList.SelectedIndex < 0)
                return;
            
            

            _selectLogIndex = comboBox_LogList.SelectedIndex;
            // Each selection reopens the chosen file read-only; _bScuse tells whether the open
            // succeeded.
            _logFiles = new FCCustomPowerOperLogFiles(_fileNames[_selectLogIndex].FullName , Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out _bScuse);
            if (_bScuse)
            {
                // Fills _operList with one record per address; a false result shows the
                // load-failed message instead.
                if (_logFiles.LoadAllOperLogInfoInfo(out _operList))
                {
                    // Old address rows go before the new file's rows are added.
                    doublebufferDataGridView_FCList.Rows.Clear();
                    // With an empty log the address grid, the weekday label and the detail grid
                    // are all cleared.
                    if (_operList == null || _operList.Count <= 0)
                    {
                        label_WeekDay.Text = "";
                        _bindingSource.Clear();
                        return;
                    }
                    // The weekday comes from the first record only; its integer value indexes
                    // StaticValueInfo.WeekDay.
                    label_WeekDay.Text = StaticValueInfo.WeekDay[(int)_operList[0].weekDay];
                    // Setting RowCount makes exactly one row per record, so row i matches
                    // _operList[i].
                    doublebufferDataGridView_FCList.RowCount = _operList.Count;
                    string HardWareAddr = "";
                    for (int i = 0; i < _operList.Count; i++)
                    {
                        // Direct port records build the address from port name and card address;
                        // the others also use sender and port addresses plus a card type.
                        if (_operList[i].AddrInfo.IsDirectConnectPort)
                        {
                            HardWareAddr = SaticFunction.GetOutDeviceAddr(_operList[i].AddrInfo.PortName, _operList[i].AddrInfo.FuncCardAddr, _operList[i].FuncCardName);
                        }
                        else
                        {
                            // kkType stays Unknown when the port name has no entry in the server's
                            // equipment table.
                            NSCardType kkType = NSCardType.Unknown;
                            if (_serverProxy.EquipmentTable.ContainsKey(_operList[i].AddrInfo.PortName))
                            {
                                int infoModelid = _serverProxy.EquipmentTable[_operList[i].AddrInfo.PortName].ModuleID;
                                kkType = CustomTransform.ModelIdToNSCarType(infoModelid);
                            }
                            HardWareAddr = SaticFunction.GetOutDeviceAddr(_operList[i].AddrInfo.PortName, _operList[i].AddrInfo.SenderAddr, _operList[i].AddrInfo.PortAddr, _operList[i].AddrInfo.FuncCardAddr, _operList[i].FuncCardName , kkType);
                        }
                        // The first cell shows a 1-based number; for example, the third record's
                        // row shows "3".
                        doublebufferDataGridView_FCList.Rows[i].SetValues((i + 1).ToString(), HardWareAddr);
                    }
                    // Simulates a click on row 0, so the detail grid shows the first address of
                    // the newly loaded file.
                    doublebufferDataGridView_FCList_CellClick(null, new DataGridViewCellEventArgs(0, 0));
                }
                else
                {
                    // During Load the failure is silent; the grids keep whatever they held.
                    if (_isLoadInfoInFrmLoading)
                        return;
                    string tipStr = Frm_FuncCardManagement.GetLangControlText("LogLoadFailed", "日志信息载入失败,路径为:");
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, tipStr + _fileNames[_selectLogIndex].FullName, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                if (_isLoadInfoInFrmLoading)
                    return;
                string tipStr = Frm_FuncCardManagement.GetLangControlText("LogOpenFailed", "日志文件打开失败,路径为:");
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, tipStr + _fileNames[_selectLogIndex].FullName, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void doublebufferDataGridView_FCList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header clicks and can exceed the record count, so both cases are
            // ignored.
            if (_operList == null || _operList.Count <= e.RowIndex||e.RowIndex<0)
                return;
            _selectAddrIndex = e.RowIndex;
            UpdateLogInfo(_operList[_selectAddrIndex]);
        }

        private void doublebufferDataGridView_Log_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Looks up each row's DataBoundItem rather than its list position, so the red marking
            // follows each failed item wherever the sort has moved its row.
            for (int i = 0; i < doublebufferDataGridView_Log.RowCount; i++)
            {
                LogInfoBindingSource rowInfo = doublebufferDataGridView_Log.Rows[i].DataBoundItem as LogInfoBindingSource;
                if (rowInfo != null && !rowInfo.IsOperOK)
                {
                    doublebufferDataGridView_Log[3, i].Style.BackColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing; the grids and other controls are
        /// children of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, which also wires the exit click, combo selection, address cell click,
        /// detail header click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.crystalButton_Exit = new CrystalButton();
            this.comboBox_LogList = new ComboBoxWithTooltip();
            this.doublebufferDataGridView_Log = new DoublebufferDataGridView();
            this.label_WeekDay = new Label();
            this.doublebufferDataGridView_FCList = new DoublebufferDataGridView();
            this.Column_Index = new DataGridViewTextBoxColumn();
            this.Column_FuncCardAddr = new DataGridViewTextBoxColumn();
            this.label_SelectLog = new Label();
            this.groupBox_LogInfo = new GroupBox();
            ((ISupportInitialize)(this.doublebufferDataGridView_Log)).BeginInit();
            ((ISupportInitialize)(this.doublebufferDataGridView_FCList)).BeginInit();
            this.groupBox_LogInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Exit
            // 
            this.crystalButton_Exit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.crystalButton_Exit.AutoEllipsis = true;
            this.crystalButton_Exit.BackColor = Color.DodgerBlue;
            this.crystalButton_Exit.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Exit.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Exit.ButtonClickColor = Color.Green;
            this.crystalButton_Exit.ButtonCornorRadius = 3;
            this.crystalButton_Exit.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Exit.ButtonSelectedColor = Color.DodgerBlue;
            this.crystalButton_Exit.ForeColor = Color.Black;
            this.crystalButton_Exit.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Exit.IsButtonFoucs = false;
            this.crystalButton_Exit.Location = new Point(604, 517);
            this.crystalButton_Exit.Name = "crystalButton_Exit";
            this.crystalButton_Exit.Size = new Size(80, 30);
            this.crystalButton_Exit.TabIndex = 100;
            this.crystalButton_Exit.Text = "退出";
            this.crystalButton_Exit.Transparency = 50;
            this.crystalButton_Exit.UseVisualStyleBackColor = false;
            this.crystalButton_Exit.Click += new EventHandler(this.crystalButton_Exit_Click);
            // 
            // comboBox_LogList
            // 
            this.comboBox_LogList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_LogList.FormattingEnabled = true;
            this.comboBox_LogList.Location = new Point(153, 9);
            this.comboBox_LogList.Name = "comboBox_LogList";
            this.comboBox_LogList.Size = new Size(117, 20);
            this.comboBox_LogList.TabIndex = 103;
            this.comboBox_LogList.SelectedIndexChanged += new EventHandler(this.comboBox_LogList_SelectedIndexChanged);
            // 
            // doublebufferDataGridView_Log
            // 
            this.doublebufferDataGridView_Log.AllowUserToAddRows = false;
            this.doublebufferDataGridView_Log.AllowUserToDeleteRows = false;
            this.doublebufferDataGridView_Log.AllowUserToResizeColumns = false;
            this.doublebufferDataGridView_Log.AllowUserToResizeRows = false;
            this.doublebufferDataGridView_Log.BackgroundColor = Color.AliceBlue;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.LightSkyBlue;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.doublebufferDataGridView_Log.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.doublebufferDataGridView_Log.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.AliceBlue;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.doublebufferDataGridView_Log.DefaultCellStyle = dataGridViewCellStyle2;
            this.doublebufferDataGridView_Log.EnableHeadersVisualStyles = false;
            this.doublebufferDataGridView_Log.GridColor = Color.FromArgb(130, 150, 200);
            this.doublebufferDataGridView_Log.Location = new Point(206, 20);
            this.doublebufferDataGridView_Log.MultiSelect = false;
            this.doublebufferDataGridView_Log.Name = "doublebufferDataGridView_Log";
            this.doublebufferDataGridView_Log.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.AliceBlue;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.doublebufferDataGridView_Log.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.doublebufferDataGridView_Log.RowHeadersVisible = false;
            this.doublebufferDataGridView_Log.RowTemplate.Height = 23;
            this.doublebufferDataGridView_Log.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.doublebufferDataGridView_Log.Size = new Size(471, 449);
            this.doublebufferDataGridView_Log.TabIndex = 104;
            this.doublebufferDataGridView_Log.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.doublebufferDataGridView_Log_ColumnHeaderMouseClick);
            // 
            // label_WeekDay
            // 
            this.label_WeekDay.AutoSize = true;
            this.label_WeekDay.BackColor = Color.Transparent;
            this.label_WeekDay.Location = new Point(273, 14);
            this.label_WeekDay.Name = "label_WeekDay";
            this.label_WeekDay.Size = new Size(29, 12);
            this.label_WeekDay.TabIndex = 107;
            this.label_WeekDay.Text = "星期";
            // 
            // doublebufferDataGridView_FCList
            // 
            this.doublebufferDataGridView_FCList.AllowUserToAddRows = false;
            this.doublebufferDataGridView_FCList.AllowUserToDeleteRows = false;
            this.doublebufferDataGridView_FCList.AllowUserToResizeColumns = false;
            this.doublebufferDataGridView_FCList.AllowUserToResizeRows = false;
            this.doublebufferDataGridView_FCList.BackgroundColor = Color.AliceBlue;
            this.doublebufferDataGridView_FCList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.LightSkyBlue;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.doublebufferDataGridView_FCList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.doublebufferDataGridView_FCList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.doublebufferDataGridView_FCList.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_Index,
            this.Column_FuncCardAddr});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.AliceBlue;
            dataGridViewCellStyle5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.doublebufferDataGridView_FCList.DefaultCellStyle = dataGridViewCellStyle5;
            this.doublebufferDataGridView_FCList.EnableHeadersVisualStyles = false;
            this.doublebufferDataGridView_FCList.GridColor = Color.FromArgb(130, 150, 200);
            this.doublebufferDataGridView_FCList.Location = new Point(7, 22);
            this.doublebufferDataGridView_FCList.MultiSelect = false;
            this.doublebufferDataGridView_FCList.Name = "doublebufferDataGridView_FCList";
            this.doublebufferDataGridView_FCList.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.AliceBlue;
            dataGridViewCellStyle6.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.doublebufferDataGridView_FCList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.doublebufferDataGridView_FCList.RowHeadersVisible = false;
            this.doublebufferDataGridView_FCList.RowTemplate.Height = 23;
            this.doublebufferDataGridView_FCList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.doublebufferDataGridView_FCList.Size = new Size(193, 447);
            this.doublebufferDataGridView_FCList.TabIndex = 108;
            this.doublebufferDataGridView_FCList.CellClick += new DataGridViewCellEventHandler(this.doublebufferDataGridView_FCList_CellClick);
            // 
            // Column_Index
            // 
            this.Column_Index.FillWeight = 24F;
            this.Column_Index.HeaderText = "";
            this.Column_Index.Name = "Column_Index";
            this.Column_Index.ReadOnly = true;
            this.Column_Index.Resizable = DataGridViewTriState.True;
            this.Column_Index.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_Index.Width = 24;
            // 
            // Column_FuncCardAddr
            // 
            this.Column_FuncCardAddr.FillWeight = 300F;
            this.Column_FuncCardAddr.HeaderText = "操作地址";
            this.Column_FuncCardAddr.Name = "Column_FuncCardAddr";
            this.Column_FuncCardAddr.ReadOnly = true;
            this.Column_FuncCardAddr.Resizable = DataGridViewTriState.False;
            this.Column_FuncCardAddr.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_FuncCardAddr.Width = 300;
            // 
            // label_SelectLog
            // 
            this.label_SelectLog.AutoEllipsis = true;
            this.label_SelectLog.BackColor = Color.Transparent;
            this.label_SelectLog.Location = new Point(12, 12);
            this.label_SelectLog.Name = "label_SelectLog";
            this.label_SelectLog.Size = new Size(135, 24);
            this.label_SelectLog.TabIndex = 109;
            this.label_SelectLog.Text = "选择日志文件:";
            // 
            // groupBox_LogInfo
            // 
            this.groupBox_LogInfo.BackColor = Color.Transparent;
            this.groupBox_LogInfo.Controls.Add(this.doublebufferDataGridView_FCList);
            this.groupBox_LogInfo.Controls.Add(this.doublebufferDataGridView_Log);
            this.groupBox_LogInfo.ForeColor = Color.Black;
            this.groupBox_LogInfo.Location = new Point(7, 39);
            this.groupBox_LogInfo.Name = "groupBox_LogInfo";
            this.groupBox_LogInfo.Size = new Size(683, 472);
            this.groupBox_LogInfo.TabIndex = 110;
            this.groupBox_LogInfo.TabStop = false;
            this.groupBox_LogInfo.Text = "日志信息";
            // 
            // Frm_CustomPowerLogPreview
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(694, 562);
            this.Controls.Add(this.groupBox_LogInfo);
            this.Controls.Add(this.label_SelectLog);
            this.Controls.Add(this.label_WeekDay);
            this.Controls.Add(this.comboBox_LogList);
            this.Controls.Add(this.crystalButton_Exit);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ImeMode = ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_CustomPowerLogPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自定义日志查看";
            this.Load += new EventHandler(this.Frm_LogOperate_Load);
            ((ISupportInitialize)(this.doublebufferDataGridView_Log)).EndInit();
            ((ISupportInitialize)(this.doublebufferDataGridView_FCList)).EndInit();
            this.groupBox_LogInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created in InitializeComponent and used by the handlers above.
        /// </summary>
        private CrystalButton crystalButton_Exit;
        private ComboBoxWithTooltip comboBox_LogList;
        private DoublebufferDataGridView doublebufferDataGridView_Log;
        private Label label_WeekDay;
        private DoublebufferDataGridView doublebufferDataGridView_FCList;
        private Label label_SelectLog;
        private GroupBox groupBox_LogInfo;
        private DataGridViewTextBoxColumn Column_Index;
        private DataGridViewTextBoxColumn Column_FuncCardAddr;
        /// <summary>
        /// 排序GirdView的数据源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public class SortableBindingList<T> : BindingList<T>
        {

            /// <summary>
            /// Property name used as a tie-breaker in CompareCore; it is looked up
            /// case-insensitively and ignored if null or unmatched.
            /// </summary>
            private string defaultSortItem;
            /// <summary>
            /// Starts true, so the list reports itself sorted before any sort is applied, and the
            /// first RemoveSortCore call does re-sort.
            /// </summary>
            private bool isSortedCore = true;

            private ListSortDirection sortDirectionCore =
                ListSortDirection.Ascending;

            private PropertyDescriptor sortPropertyCore = null;

            public SortableBindingList()
            {
            }

            public SortableBindingList(IList<T> list)
                : base(list)
            { }

            /// <summary>
            /// Returning true lets a bound DataGridView sort by a column header click, which calls
            /// ApplySortCore.
            /// </summary>
            protected override bool SupportsSortingCore
            {
                get
                {
                    return true;
                }
            }

            protected override bool SupportsSearchingCore
            {
                get
                {
                    return true;
                }
            }

            protected override bool IsSortedCore
            {
                get
                {
                    return isSortedCore;
                }
            }

            protected override ListSortDirection SortDirectionCore
            {
                get
                {
                    return sortDirectionCore;
                }
            }

            protected override PropertyDescriptor SortPropertyCore
            {
                get
                {
                    return sortPropertyCore;
                }
            }

            /// <summary>
            /// Linear search comparing each item's property value with object.Equals; returns -1
            /// when nothing matches.
            /// </summary>
            protected override int FindCore(PropertyDescriptor prop,
                                                object key)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (object.Equals(prop.GetValue(this[i]), key))
                        return i;
                }
                return -1;
            }

            /// <summary>
            /// Stores the column and direction first, because CompareCore reads them through the
            /// Core properties during Sort.
            /// </summary>
            protected override void ApplySortCore(PropertyDescriptor prop,
                                                    ListSortDirection direction)
            {
                isSortedCore = true;
                sortPropertyCore = prop;
                sortDirectionCore = direction;

                Sort();
            }

            /// <summary>
            /// After the reset, ordering depends only on DefaultSortItem, ascending.
            /// </summary>
            protected override void RemoveSortCore()
            {
                if (isSortedCore)
                {
                    isSortedCore = false;
                    sortPropertyCore = null;
                    sortDirectionCore = ListSortDirection.Ascending;

                    Sort();
                }
            }

            /// <summary>
            /// Changing the tie-breaker re-sorts at once; assigning the same value does nothing.
            /// </summary>
            public string DefaultSortItem
            {
                get
                {
                    return defaultSortItem;
                }
                set
                {
                    if (defaultSortItem != value)
                    {
                        defaultSortItem = value;
                        Sort();
                    }
                }
            }

            private void Sort()
            {
                // Sorts the underlying list in place, then ResetBindings makes bound controls
                // redraw every row.
                List<T> list = this.Items as List<T>;
                list.Sort(CompareCore);
                ResetBindings();
            }

            /// <summary>
            /// Compares by the sort property, falls back to DefaultSortItem on a tie, and negates
            /// the whole result for descending order, tie-break included.
            /// </summary>
            private int CompareCore(T o1, T o2)
            {
                int result = 0;
                if (SortPropertyCore != null)
                {
                    result = CompareValue(SortPropertyCore.GetValue(o1),
                                SortPropertyCore.GetValue(o2),
                                SortPropertyCore.PropertyType);
                }
                if (result == 0 && DefaultSortItem != null)
                {
                    // The property is looked up by reflection on every tied comparison.
                    System.Reflection.PropertyInfo defaultSortProperty
                        = typeof(T).GetProperty(DefaultSortItem,
                                                System.Reflection.BindingFlags.IgnoreCase
                                              | System.Reflection.BindingFlags.Instance
                                              | System.Reflection.BindingFlags.Public
                                              | System.Reflection.BindingFlags.GetProperty,
                                                null, null, new Type[0], null);
                    if (defaultSortProperty != null)
                    {
                        result = CompareValue(defaultSortProperty.GetValue(o1, null),
                                    defaultSortProperty.GetValue(o2, null),
                                    defaultSortProperty.PropertyType);
                    }
                }

                if (SortDirectionCore == ListSortDirection.Descending)
                {
                    result = -result;
                }

                return result;
            }
            /// <summary>
            /// 对象比较
            /// </summary>
            /// <param name="o1"></param>
            /// <param name="o2"></param>
            /// <param name="type"></param>
            /// <returns></returns>
            private static int CompareValue(object o1, object o2, Type type)
            {
                // Nulls sort before any value, and two nulls are equal.
                if (o1 == null)
                    return o2 == null ? 0 : -1;
                else if (o2 == null)
                    return 1;
                else if (type.IsPrimitive || type.IsEnum)
                    return Convert.ToDouble(o1).CompareTo(Convert.ToDouble(o2));
                else if (type == typeof(DateTime))
                    return Convert.ToDateTime(o1).CompareTo(o2);
                // Other types compare by trimmed text length first, then by text; for example "9"
                // sorts before "10" because it is shorter, and "10" before "12" by text.
                int len = o1.ToString().Trim().Length.CompareTo(o2.ToString().Trim().Length);
                if (len != 0) return len;
                return string.Compare(o1.ToString().Trim(), o2.ToString().Trim());
            }
        }
        /// <summary>
        /// 日志的信息单元
        /// </summary>
        public class LogInfoBindingSource
        {
            /// <summary>
            /// The wrapped operation record; every display property reads from it.
            /// </summary>
            private OnePowerOperInfo _oneOperInfo;

            public string OperateTime
            {
                get
                {
                    // Only the time of day is shown, in the current culture's long time format.
                    return _oneOperInfo.StartTime.ToLongTimeString();
                }
            }

            public string WayInfo
            {
                get
                {
                    // WayIndex is 0-based and shown 1-based; for example, WayIndex 2 shows "3", or
                    // "3(A)" when PowerNote is "A".
                    if (_oneOperInfo.PowerNote == "" || _oneOperInfo.PowerNote == null)
                    {
                        return (_oneOperInfo.WayIndex + 1).ToString();
                    }
                    else
                    {
                        return (_oneOperInfo.WayIndex + 1).ToString() + "(" + _oneOperInfo.PowerNote + ")";
                    }
                }
            }

            public string OperType
            {
                get
                {
                    // The cast operation type picks the localized text, so its integer value must
                    // fall within the two entries of OperTypeStr.
                    return OperTypeStr[(int)_oneOperInfo.OperType];
                }
            }

            public string OperRes
            {
                get
                {
                    // The cast result picks the localized text, so its integer value must fall
                    // within the six entries of OperResStr.
                    return OperResStr[(int)_oneOperInfo.OperRes];
                }
            }

            /// <summary>
            /// Internal, so it is not a grid column; the header click handler uses it to find
            /// failed rows to paint red.
            /// </summary>
            internal bool IsOperOK
            {
                get
                {
                    return _oneOperInfo.OperRes == OperResult.OperOK;
                }
            }
            public LogInfoBindingSource(OnePowerOperInfo oneInfo)
            {
                _oneOperInfo = oneInfo;
            }
            /// <summary>
            /// 本地化前的操作结果
            /// </summary>
            public static string[] OperResStr  = {  "操作成功", 
                                                    "发送数据失败", 
                                                    "未连接多功能卡", 
                                                    "未检测到硬件", 
                                                    "电源控制模式为自动",
                                                    "服务未启动" };
            /// <summary>
            /// 本地化前的操作内容
            /// </summary>
            public static string[] OperTypeStr={
                                                "启动",
                                                "停止"
                            };
        }
    }
}
