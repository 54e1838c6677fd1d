namespace SyveTra.GigabitSystem.UI.NewCorrectionForms
{
    partial class Frm_AbsCustomSendFF
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.crystalButton_openDB = new Nova.Control.CrystalButton();
            this.textBox_databaseName = new System.Windows.Forms.TextBox();
            this.label_databasePath = new System.Windows.Forms.Label();
            this.label_PixColnumInfo = new System.Windows.Forms.Label();
            this.label_PixRowInfo = new System.Windows.Forms.Label();
            this.label_pixelCols = new System.Windows.Forms.Label();
            this.label_pixelRows = new System.Windows.Forms.Label();
            this.crystalButton_SendDbFF = new Nova.Control.CrystalButton();
            this.tabControl_ModeSelect = new System.Windows.Forms.TabControl();
            this.tabPage_comPort = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            this.dataGridViewDeviceList = new System.Windows.Forms.DataGridView();
            this.ColumnIsCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnComportName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeviceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_address = new System.Windows.Forms.TabPage();
            this.dataGridViewBaseEx_ScanBoard = new Nova.Control.DataGridViewBaseEx();
            this.pnlNotice = new System.Windows.Forms.Panel();
            this.label_IndexFrom1 = new System.Windows.Forms.Label();
            this.label_Notice1 = new System.Windows.Forms.Label();
            this.label_Notice2 = new System.Windows.Forms.Label();
            this.label_Notice3 = new System.Windows.Forms.Label();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.comboBox_SerilPort = new Nova.Control.ComboBoxWithTooltip();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_Solidify = new Nova.Control.CrystalButton();
            this.tabControl_ModeSelect.SuspendLayout();
            this.tabPage_comPort.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeviceList)).BeginInit();
            this.tabPage_address.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBaseEx_ScanBoard)).BeginInit();
            this.pnlNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_openDB
            // 
            this.crystalButton_openDB.AutoEllipsis = true;
            this.crystalButton_openDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_openDB.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDB.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDB.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_openDB.ButtonCornorRadius = 5;
            this.crystalButton_openDB.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDB.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDB.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_openDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_openDB.IsButtonFoucs = false;
            this.crystalButton_openDB.Location = new System.Drawing.Point(571, 19);
            this.crystalButton_openDB.Name = "crystalButton_openDB";
            this.crystalButton_openDB.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_openDB.TabIndex = 45;
            this.crystalButton_openDB.Text = "浏览";
            this.crystalButton_openDB.Transparency = 50;
            this.crystalButton_openDB.UseVisualStyleBackColor = false;
            this.crystalButton_openDB.Click += new System.EventHandler(this.crystalButton_openDB_Click);
            // 
            // textBox_databaseName
            // 
            this.textBox_databaseName.Location = new System.Drawing.Point(190, 23);
            this.textBox_databaseName.Name = "textBox_databaseName";
            this.textBox_databaseName.ReadOnly = true;
            this.textBox_databaseName.Size = new System.Drawing.Size(358, 21);
            this.textBox_databaseName.TabIndex = 44;
            // 
            // label_databasePath
            // 
            this.label_databasePath.AutoEllipsis = true;
            this.label_databasePath.Location = new System.Drawing.Point(71, 26);
            this.label_databasePath.Name = "label_databasePath";
            this.label_databasePath.Size = new System.Drawing.Size(113, 20);
            this.label_databasePath.TabIndex = 46;
            this.label_databasePath.Text = "选择数据库：";
            // 
            // label_PixColnumInfo
            // 
            this.label_PixColnumInfo.AutoEllipsis = true;
            this.label_PixColnumInfo.Location = new System.Drawing.Point(71, 104);
            this.label_PixColnumInfo.Name = "label_PixColnumInfo";
            this.label_PixColnumInfo.Size = new System.Drawing.Size(103, 20);
            this.label_PixColnumInfo.TabIndex = 54;
            this.label_PixColnumInfo.Text = "像素列数：";
            // 
            // label_PixRowInfo
            // 
            this.label_PixRowInfo.AutoEllipsis = true;
            this.label_PixRowInfo.Location = new System.Drawing.Point(317, 104);
            this.label_PixRowInfo.Name = "label_PixRowInfo";
            this.label_PixRowInfo.Size = new System.Drawing.Size(90, 20);
            this.label_PixRowInfo.TabIndex = 55;
            this.label_PixRowInfo.Text = "像素行数：";
            // 
            // label_pixelCols
            // 
            this.label_pixelCols.AutoEllipsis = true;
            this.label_pixelCols.Location = new System.Drawing.Point(188, 104);
            this.label_pixelCols.Name = "label_pixelCols";
            this.label_pixelCols.Size = new System.Drawing.Size(77, 20);
            this.label_pixelCols.TabIndex = 56;
            this.label_pixelCols.Text = "未知";
            // 
            // label_pixelRows
            // 
            this.label_pixelRows.AutoEllipsis = true;
            this.label_pixelRows.Location = new System.Drawing.Point(425, 104);
            this.label_pixelRows.Name = "label_pixelRows";
            this.label_pixelRows.Size = new System.Drawing.Size(121, 20);
            this.label_pixelRows.TabIndex = 57;
            this.label_pixelRows.Text = "未知";
            // 
            // crystalButton_SendDbFF
            // 
            this.crystalButton_SendDbFF.AutoEllipsis = true;
            this.crystalButton_SendDbFF.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendDbFF.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendDbFF.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendDbFF.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendDbFF.ButtonCornorRadius = 5;
            this.crystalButton_SendDbFF.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendDbFF.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendDbFF.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendDbFF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendDbFF.IsButtonFoucs = false;
            this.crystalButton_SendDbFF.Location = new System.Drawing.Point(712, 550);
            this.crystalButton_SendDbFF.Name = "crystalButton_SendDbFF";
            this.crystalButton_SendDbFF.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_SendDbFF.TabIndex = 59;
            this.crystalButton_SendDbFF.Text = "发送";
            this.crystalButton_SendDbFF.Transparency = 50;
            this.crystalButton_SendDbFF.UseVisualStyleBackColor = false;
            this.crystalButton_SendDbFF.Click += new System.EventHandler(this.crystalButton_SendDbFF_Click);
            // 
            // tabControl_ModeSelect
            // 
            this.tabControl_ModeSelect.Controls.Add(this.tabPage_comPort);
            this.tabControl_ModeSelect.Controls.Add(this.tabPage_address);
            this.tabControl_ModeSelect.Location = new System.Drawing.Point(50, 138);
            this.tabControl_ModeSelect.Name = "tabControl_ModeSelect";
            this.tabControl_ModeSelect.SelectedIndex = 0;
            this.tabControl_ModeSelect.Size = new System.Drawing.Size(739, 395);
            this.tabControl_ModeSelect.TabIndex = 60;
            // 
            // tabPage_comPort
            // 
            this.tabPage_comPort.Controls.Add(this.panel4);
            this.tabPage_comPort.Location = new System.Drawing.Point(4, 22);
            this.tabPage_comPort.Name = "tabPage_comPort";
            this.tabPage_comPort.Size = new System.Drawing.Size(731, 369);
            this.tabPage_comPort.TabIndex = 1;
            this.tabPage_comPort.Text = "按通讯口发送";
            this.tabPage_comPort.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.checkBoxSelectAll);
            this.panel4.Controls.Add(this.dataGridViewDeviceList);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(725, 363);
            this.panel4.TabIndex = 40;
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSelectAll.Location = new System.Drawing.Point(7, 340);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(129, 16);
            this.checkBoxSelectAll.TabIndex = 38;
            this.checkBoxSelectAll.Text = "全选";
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // dataGridViewDeviceList
            // 
            this.dataGridViewDeviceList.AllowUserToAddRows = false;
            this.dataGridViewDeviceList.AllowUserToDeleteRows = false;
            this.dataGridViewDeviceList.AllowUserToResizeRows = false;
            this.dataGridViewDeviceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDeviceList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDeviceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDeviceList.ColumnHeadersHeight = 30;
            this.dataGridViewDeviceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIsCheck,
            this.ColumnComportName,
            this.ColumnDeviceName,
            this.ColumnDeviceNumber});
            this.dataGridViewDeviceList.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDeviceList.Name = "dataGridViewDeviceList";
            this.dataGridViewDeviceList.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewDeviceList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDeviceList.RowTemplate.Height = 23;
            this.dataGridViewDeviceList.Size = new System.Drawing.Size(717, 319);
            this.dataGridViewDeviceList.TabIndex = 37;
            // 
            // ColumnIsCheck
            // 
            this.ColumnIsCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnIsCheck.DataPropertyName = "Ischecked";
            this.ColumnIsCheck.FillWeight = 10.69374F;
            this.ColumnIsCheck.HeaderText = "选中";
            this.ColumnIsCheck.Name = "ColumnIsCheck";
            // 
            // ColumnComportName
            // 
            this.ColumnComportName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnComportName.DataPropertyName = "Comport";
            this.ColumnComportName.FillWeight = 32.08122F;
            this.ColumnComportName.HeaderText = "通信口";
            this.ColumnComportName.Name = "ColumnComportName";
            this.ColumnComportName.ReadOnly = true;
            // 
            // ColumnDeviceName
            // 
            this.ColumnDeviceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceName.DataPropertyName = "DeviceName";
            this.ColumnDeviceName.FillWeight = 21.38748F;
            this.ColumnDeviceName.HeaderText = "设备";
            this.ColumnDeviceName.Name = "ColumnDeviceName";
            this.ColumnDeviceName.ReadOnly = true;
            // 
            // ColumnDeviceNumber
            // 
            this.ColumnDeviceNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceNumber.DataPropertyName = "DeviceNumber";
            this.ColumnDeviceNumber.FillWeight = 15.83756F;
            this.ColumnDeviceNumber.HeaderText = "设备个数";
            this.ColumnDeviceNumber.Name = "ColumnDeviceNumber";
            this.ColumnDeviceNumber.ReadOnly = true;
            // 
            // tabPage_address
            // 
            this.tabPage_address.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_address.Controls.Add(this.dataGridViewBaseEx_ScanBoard);
            this.tabPage_address.Controls.Add(this.pnlNotice);
            this.tabPage_address.Location = new System.Drawing.Point(4, 22);
            this.tabPage_address.Name = "tabPage_address";
            this.tabPage_address.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_address.Size = new System.Drawing.Size(731, 369);
            this.tabPage_address.TabIndex = 0;
            this.tabPage_address.Text = "按物理地址发送";
            // 
            // dataGridViewBaseEx_ScanBoard
            // 
            this.dataGridViewBaseEx_ScanBoard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBaseEx_ScanBoard.DivideLineColor = System.Drawing.Color.RoyalBlue;
            this.dataGridViewBaseEx_ScanBoard.DivideLineWidth = 1;
            this.dataGridViewBaseEx_ScanBoard.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridViewBaseEx_ScanBoard.EnableHeadersVisualStyles = false;
            this.dataGridViewBaseEx_ScanBoard.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewBaseEx_ScanBoard.Name = "dataGridViewBaseEx_ScanBoard";
            this.dataGridViewBaseEx_ScanBoard.RowHeadersWidth = 51;
            this.dataGridViewBaseEx_ScanBoard.RowTemplate.Height = 23;
            this.dataGridViewBaseEx_ScanBoard.SelectCellBorderColor = System.Drawing.Color.Transparent;
            this.dataGridViewBaseEx_ScanBoard.SelectCellHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(123)))));
            this.dataGridViewBaseEx_ScanBoard.SelectCellLineWidth = 1;
            this.dataGridViewBaseEx_ScanBoard.Size = new System.Drawing.Size(725, 157);
            this.dataGridViewBaseEx_ScanBoard.TabIndex = 2;
            this.dataGridViewBaseEx_ScanBoard.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBaseEx_ScanBoard_CellValidating);
            this.dataGridViewBaseEx_ScanBoard.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBaseEx_ScanBoard_CellValueChanged);
            this.dataGridViewBaseEx_ScanBoard.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewBaseEx_ScanBoard_EditingControlShowing);
            // 
            // pnlNotice
            // 
            this.pnlNotice.Controls.Add(this.label_IndexFrom1);
            this.pnlNotice.Controls.Add(this.label_Notice1);
            this.pnlNotice.Controls.Add(this.label_Notice2);
            this.pnlNotice.Controls.Add(this.label_Notice3);
            this.pnlNotice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNotice.Location = new System.Drawing.Point(3, 191);
            this.pnlNotice.Name = "pnlNotice";
            this.pnlNotice.Size = new System.Drawing.Size(725, 175);
            this.pnlNotice.TabIndex = 16;
            // 
            // label_IndexFrom1
            // 
            this.label_IndexFrom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_IndexFrom1.AutoEllipsis = true;
            this.label_IndexFrom1.BackColor = System.Drawing.Color.Transparent;
            this.label_IndexFrom1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_IndexFrom1.Location = new System.Drawing.Point(12, 9);
            this.label_IndexFrom1.Name = "label_IndexFrom1";
            this.label_IndexFrom1.Size = new System.Drawing.Size(447, 20);
            this.label_IndexFrom1.TabIndex = 15;
            this.label_IndexFrom1.Text = "所有序号均从1开始,*表示全部。";
            // 
            // label_Notice1
            // 
            this.label_Notice1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Notice1.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice1.Location = new System.Drawing.Point(12, 35);
            this.label_Notice1.Name = "label_Notice1";
            this.label_Notice1.Size = new System.Drawing.Size(447, 40);
            this.label_Notice1.TabIndex = 12;
            this.label_Notice1.Text = "1.若接收卡位置设置为:1-*-*,表示第一个发送卡的全部接收卡;";
            this.label_Notice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Notice2
            // 
            this.label_Notice2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Notice2.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice2.Location = new System.Drawing.Point(12, 83);
            this.label_Notice2.Name = "label_Notice2";
            this.label_Notice2.Size = new System.Drawing.Size(447, 40);
            this.label_Notice2.TabIndex = 13;
            this.label_Notice2.Text = "2.若接收卡位置设置为:1-1-*,表示第一个发送卡的第一个网口的全部接收卡;";
            this.label_Notice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Notice3
            // 
            this.label_Notice3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Notice3.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice3.Location = new System.Drawing.Point(12, 130);
            this.label_Notice3.Name = "label_Notice3";
            this.label_Notice3.Size = new System.Drawing.Size(447, 40);
            this.label_Notice3.TabIndex = 14;
            this.label_Notice3.Text = "3.若接收卡位置设置为:1-1-1,表示第一个发送卡的第一个网口的第一个接收卡;";
            this.label_Notice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(61, 67);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(113, 20);
            this.label_CurrentSerialPort.TabIndex = 62;
            this.label_CurrentSerialPort.Text = "当前操作通信口:";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(190, 64);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(358, 20);
            this.comboBox_SerilPort.TabIndex = 61;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged_1);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(568, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 20);
            this.label1.TabIndex = 63;
            this.label1.Text = "注：按物理地址发送请选择此处通讯口";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Ischecked";
            this.dataGridViewCheckBoxColumn1.FillWeight = 10.69374F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "选中";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Comport";
            this.dataGridViewTextBoxColumn1.FillWeight = 32.08122F;
            this.dataGridViewTextBoxColumn1.HeaderText = "通信口";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DeviceName";
            this.dataGridViewTextBoxColumn2.FillWeight = 21.38748F;
            this.dataGridViewTextBoxColumn2.HeaderText = "设备";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "DeviceNumber";
            this.dataGridViewTextBoxColumn3.FillWeight = 15.83756F;
            this.dataGridViewTextBoxColumn3.HeaderText = "设备个数";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // crystalButton_Solidify
            // 
            this.crystalButton_Solidify.AutoEllipsis = true;
            this.crystalButton_Solidify.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Solidify.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Solidify.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Solidify.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Solidify.ButtonCornorRadius = 5;
            this.crystalButton_Solidify.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Solidify.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Solidify.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Solidify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Solidify.IsButtonFoucs = false;
            this.crystalButton_Solidify.Location = new System.Drawing.Point(595, 550);
            this.crystalButton_Solidify.Name = "crystalButton_Solidify";
            this.crystalButton_Solidify.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_Solidify.TabIndex = 64;
            this.crystalButton_Solidify.Text = "固化";
            this.crystalButton_Solidify.Transparency = 50;
            this.crystalButton_Solidify.UseVisualStyleBackColor = false;
            this.crystalButton_Solidify.Click += new System.EventHandler(this.crystalButton_Solidify_Click);
            // 
            // Frm_AbsCustomSendFF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(849, 611);
            this.Controls.Add(this.crystalButton_Solidify);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_CurrentSerialPort);
            this.Controls.Add(this.comboBox_SerilPort);
            this.Controls.Add(this.tabControl_ModeSelect);
            this.Controls.Add(this.crystalButton_SendDbFF);
            this.Controls.Add(this.label_PixColnumInfo);
            this.Controls.Add(this.label_PixRowInfo);
            this.Controls.Add(this.label_pixelCols);
            this.Controls.Add(this.label_pixelRows);
            this.Controls.Add(this.crystalButton_openDB);
            this.Controls.Add(this.textBox_databaseName);
            this.Controls.Add(this.label_databasePath);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AbsCustomSendFF";
            this.Text = "单箱体数据库广播下发";
            this.Load += new System.EventHandler(this.Frm_AbsCustomSendFF_Load);
            this.tabControl_ModeSelect.ResumeLayout(false);
            this.tabPage_comPort.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeviceList)).EndInit();
            this.tabPage_address.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBaseEx_ScanBoard)).EndInit();
            this.pnlNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_openDB;
        private System.Windows.Forms.TextBox textBox_databaseName;
        private System.Windows.Forms.Label label_databasePath;
        private System.Windows.Forms.Label label_PixColnumInfo;
        private System.Windows.Forms.Label label_PixRowInfo;
        private System.Windows.Forms.Label label_pixelCols;
        private System.Windows.Forms.Label label_pixelRows;
        private Nova.Control.CrystalButton crystalButton_SendDbFF;
        private System.Windows.Forms.TabControl tabControl_ModeSelect;
        private System.Windows.Forms.TabPage tabPage_comPort;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBoxSelectAll;
        private System.Windows.Forms.DataGridView dataGridViewDeviceList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnIsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnComportName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDeviceNumber;
        private System.Windows.Forms.TabPage tabPage_address;
        private Nova.Control.DataGridViewBaseEx dataGridViewBaseEx_ScanBoard;
        private System.Windows.Forms.Panel pnlNotice;
        private System.Windows.Forms.Label label_IndexFrom1;
        private System.Windows.Forms.Label label_Notice1;
        private System.Windows.Forms.Label label_Notice2;
        private System.Windows.Forms.Label label_Notice3;
        private System.Windows.Forms.Label label_CurrentSerialPort;
        private Nova.Control.ComboBoxWithTooltip comboBox_SerilPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Nova.Control.CrystalButton crystalButton_Solidify;
    }
}
