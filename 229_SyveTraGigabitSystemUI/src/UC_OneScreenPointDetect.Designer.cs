namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OneScreenPointDetect : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_OneScreenPointDetect));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_screenTopology = new System.Windows.Forms.GroupBox();
            this.panel_openAndShort = new System.Windows.Forms.Panel();
            this.label_openAndShort = new System.Windows.Forms.Label();
            this.panel_noThreshold = new System.Windows.Forms.Panel();
            this.label_noThreshold = new System.Windows.Forms.Label();
            this.uC_ShowProcess_show = new SyveTra.GigabitSystem.UI.UC_ShowProcess();
            this.dataGridView_showComplex = new System.Windows.Forms.DataGridView();
            this.Column_senderIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_portIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_connectIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_totalErrorPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_detectSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_detectScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_detectSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_pause = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.screenScannerLayout_topologyShow = new SyveTra.GigabitSystem.UI.ScreenScannerLayout();
            this.label_infoShow = new System.Windows.Forms.Label();
            this.panel_scale = new System.Windows.Forms.Panel();
            this.label_detectFailed = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label_normal = new System.Windows.Forms.Label();
            this.label_hasError = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_flagUnknown = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_scale = new System.Windows.Forms.GroupBox();
            this.label_scale = new System.Windows.Forms.Label();
            this.vScrollBar_scale = new System.Windows.Forms.VScrollBar();
            this.groupBox_pdParams = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_thresholdShow = new System.Windows.Forms.Panel();
            this.panel_MBI5036Threshold = new System.Windows.Forms.Panel();
            this.panel_thresholdRange = new System.Windows.Forms.Panel();
            this.panel_Openthreshold = new System.Windows.Forms.Panel();
            this.label_OpenthresholdB = new System.Windows.Forms.Label();
            this.numericUpDown_OpenthresholdB = new System.Windows.Forms.NumericUpDown();
            this.label_label_OpenthresholdG = new System.Windows.Forms.Label();
            this.label_OpenthresholdType = new System.Windows.Forms.Label();
            this.label_OpenthresholdR = new System.Windows.Forms.Label();
            this.numericUpDown_OpenthresholdR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenthresholdG = new System.Windows.Forms.NumericUpDown();
            this.label_displayTreshRange = new System.Windows.Forms.Label();
            this.numericUpDown_thresholdRange = new System.Windows.Forms.NumericUpDown();
            this.radioButton_current8 = new System.Windows.Forms.RadioButton();
            this.radioButton_current5 = new System.Windows.Forms.RadioButton();
            this.radioButton_current7 = new System.Windows.Forms.RadioButton();
            this.radioButton_current6 = new System.Windows.Forms.RadioButton();
            this.radioButton_current4 = new System.Windows.Forms.RadioButton();
            this.radioButton_current1 = new System.Windows.Forms.RadioButton();
            this.radioButton_current3 = new System.Windows.Forms.RadioButton();
            this.radioButton_current2 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_thresholdType = new System.Windows.Forms.Label();
            this.panel_detectType = new System.Windows.Forms.Panel();
            this.panel_detectTypeSelect = new System.Windows.Forms.Panel();
            this.radioButton_RealTime = new System.Windows.Forms.RadioButton();
            this.radioButton_LowElectricity = new System.Windows.Forms.RadioButton();
            this.radioButton_OverTemperature = new System.Windows.Forms.RadioButton();
            this.radioButton_EarlyDeath = new System.Windows.Forms.RadioButton();
            this.radioButton_openAndShortCircuit = new System.Windows.Forms.RadioButton();
            this.radioButton_shortAndOpenCircuit = new System.Windows.Forms.RadioButton();
            this.radioButton_openCircuit = new System.Windows.Forms.RadioButton();
            this.radioButton_shortCircuit = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label_detectTypeInfo = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.linkLabel_changeSetting = new System.Windows.Forms.LinkLabel();
            this.checkBox_enableCurrentGain = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_currentGain = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.checkBox_EnableDetectBlue = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label_DetectBlue = new System.Windows.Forms.Label();
            this.crystalButton_detectScreen = new Nova.Control.CrystalButton();
            this.crystalButton_detectSelected = new Nova.Control.CrystalButton();
            this.crystalButton_pause = new Nova.Control.CrystalButton();
            this.crystalButton_stopDetect = new Nova.Control.CrystalButton();
            this.panel_operateButton = new System.Windows.Forms.Panel();
            this.crystalButton_SaveDetectCfig = new Nova.Control.CrystalButton();
            this.crystalButton_ExtrendSet = new Nova.Control.CrystalButton();
            this.groupBox_screenTopology.SuspendLayout();
            this.panel_openAndShort.SuspendLayout();
            this.panel_noThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_showComplex)).BeginInit();
            this.contextMenuStrip_detectSelect.SuspendLayout();
            this.panel_scale.SuspendLayout();
            this.groupBox_scale.SuspendLayout();
            this.groupBox_pdParams.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_thresholdShow.SuspendLayout();
            this.panel_MBI5036Threshold.SuspendLayout();
            this.panel_thresholdRange.SuspendLayout();
            this.panel_Openthreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenthresholdB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenthresholdR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenthresholdG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_thresholdRange)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel_detectType.SuspendLayout();
            this.panel_detectTypeSelect.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel_operateButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_screenTopology
            // 
            this.groupBox_screenTopology.Controls.Add(this.panel_openAndShort);
            this.groupBox_screenTopology.Controls.Add(this.panel_noThreshold);
            this.groupBox_screenTopology.Controls.Add(this.uC_ShowProcess_show);
            this.groupBox_screenTopology.Controls.Add(this.dataGridView_showComplex);
            this.groupBox_screenTopology.Controls.Add(this.screenScannerLayout_topologyShow);
            this.groupBox_screenTopology.Controls.Add(this.label_infoShow);
            this.groupBox_screenTopology.Controls.Add(this.panel_scale);
            this.groupBox_screenTopology.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_screenTopology.Location = new System.Drawing.Point(0, 0);
            this.groupBox_screenTopology.Name = "groupBox_screenTopology";
            this.groupBox_screenTopology.Size = new System.Drawing.Size(656, 353);
            this.groupBox_screenTopology.TabIndex = 0;
            this.groupBox_screenTopology.TabStop = false;
            this.groupBox_screenTopology.Text = "显示屏拓扑图";
            // 
            // panel_openAndShort
            // 
            this.panel_openAndShort.Controls.Add(this.label_openAndShort);
            this.panel_openAndShort.Location = new System.Drawing.Point(53, 203);
            this.panel_openAndShort.Name = "panel_openAndShort";
            this.panel_openAndShort.Size = new System.Drawing.Size(475, 36);
            this.panel_openAndShort.TabIndex = 13;
            // 
            // label_openAndShort
            // 
            this.label_openAndShort.AutoEllipsis = true;
            this.label_openAndShort.Location = new System.Drawing.Point(16, 8);
            this.label_openAndShort.Name = "label_openAndShort";
            this.label_openAndShort.Size = new System.Drawing.Size(430, 20);
            this.label_openAndShort.TabIndex = 0;
            this.label_openAndShort.Text = "开路及短路检测";
            // 
            // panel_noThreshold
            // 
            this.panel_noThreshold.Controls.Add(this.label_noThreshold);
            this.panel_noThreshold.Location = new System.Drawing.Point(53, 245);
            this.panel_noThreshold.Name = "panel_noThreshold";
            this.panel_noThreshold.Size = new System.Drawing.Size(475, 38);
            this.panel_noThreshold.TabIndex = 12;
            // 
            // label_noThreshold
            // 
            this.label_noThreshold.AutoEllipsis = true;
            this.label_noThreshold.Location = new System.Drawing.Point(16, 9);
            this.label_noThreshold.Name = "label_noThreshold";
            this.label_noThreshold.Size = new System.Drawing.Size(430, 20);
            this.label_noThreshold.TabIndex = 0;
            this.label_noThreshold.Text = "无阈值电流";
            // 
            // uC_ShowProcess_show
            // 
            this.uC_ShowProcess_show.Location = new System.Drawing.Point(42, 53);
            this.uC_ShowProcess_show.Margin = new System.Windows.Forms.Padding(0);
            this.uC_ShowProcess_show.Name = "uC_ShowProcess_show";
            this.uC_ShowProcess_show.Size = new System.Drawing.Size(144, 111);
            this.uC_ShowProcess_show.TabIndex = 4;
            this.uC_ShowProcess_show.Visible = false;
            // 
            // dataGridView_showComplex
            // 
            this.dataGridView_showComplex.AllowUserToAddRows = false;
            this.dataGridView_showComplex.AllowUserToDeleteRows = false;
            this.dataGridView_showComplex.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_showComplex.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_showComplex.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_showComplex.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_senderIndex,
            this.Column_portIndex,
            this.Column_connectIndex,
            this.Column_totalErrorPoint});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_showComplex.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_showComplex.Location = new System.Drawing.Point(296, 20);
            this.dataGridView_showComplex.MultiSelect = false;
            this.dataGridView_showComplex.Name = "dataGridView_showComplex";
            this.dataGridView_showComplex.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_showComplex.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_showComplex.RowTemplate.ContextMenuStrip = this.contextMenuStrip_detectSelect;
            this.dataGridView_showComplex.RowTemplate.Height = 23;
            this.dataGridView_showComplex.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_showComplex.Size = new System.Drawing.Size(223, 120);
            this.dataGridView_showComplex.TabIndex = 1;
            this.dataGridView_showComplex.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_showComplex_CellDoubleClick);
            this.dataGridView_showComplex.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_showComplex_CellFormatting);
            this.dataGridView_showComplex.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_showComplex_CellMouseDown);
            this.dataGridView_showComplex.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_showComplex_Scroll);
            // 
            // Column_senderIndex
            // 
            this.Column_senderIndex.HeaderText = "发送卡序号";
            this.Column_senderIndex.Name = "Column_senderIndex";
            this.Column_senderIndex.ReadOnly = true;
            // 
            // Column_portIndex
            // 
            this.Column_portIndex.HeaderText = "网口序号";
            this.Column_portIndex.Name = "Column_portIndex";
            this.Column_portIndex.ReadOnly = true;
            // 
            // Column_connectIndex
            // 
            this.Column_connectIndex.HeaderText = "接收卡序号";
            this.Column_connectIndex.Name = "Column_connectIndex";
            this.Column_connectIndex.ReadOnly = true;
            // 
            // Column_totalErrorPoint
            // 
            this.Column_totalErrorPoint.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_totalErrorPoint.HeaderText = "故障灯点总数";
            this.Column_totalErrorPoint.MinimumWidth = 40;
            this.Column_totalErrorPoint.Name = "Column_totalErrorPoint";
            this.Column_totalErrorPoint.ReadOnly = true;
            // 
            // contextMenuStrip_detectSelect
            // 
            this.contextMenuStrip_detectSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_detectScreen,
            this.ToolStripMenuItem_detectSelect,
            this.ToolStripMenuItem_pause,
            this.ToolStripMenuItem_stop});
            this.contextMenuStrip_detectSelect.Name = "contextMenuStrip_detectSelect";
            this.contextMenuStrip_detectSelect.Size = new System.Drawing.Size(125, 92);
            // 
            // ToolStripMenuItem_detectScreen
            // 
            this.ToolStripMenuItem_detectScreen.Name = "ToolStripMenuItem_detectScreen";
            this.ToolStripMenuItem_detectScreen.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_detectScreen.Text = "点检全屏";
            this.ToolStripMenuItem_detectScreen.Click += new System.EventHandler(this.ToolStripMenuItem_detectScreen_Click);
            // 
            // ToolStripMenuItem_detectSelect
            // 
            this.ToolStripMenuItem_detectSelect.Name = "ToolStripMenuItem_detectSelect";
            this.ToolStripMenuItem_detectSelect.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_detectSelect.Text = "点检选中";
            this.ToolStripMenuItem_detectSelect.Click += new System.EventHandler(this.ToolStripMenuItem_detectSelect_Click);
            // 
            // ToolStripMenuItem_pause
            // 
            this.ToolStripMenuItem_pause.Enabled = false;
            this.ToolStripMenuItem_pause.Name = "ToolStripMenuItem_pause";
            this.ToolStripMenuItem_pause.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_pause.Text = "暂停";
            this.ToolStripMenuItem_pause.Click += new System.EventHandler(this.ToolStripMenuItem_pause_Click);
            // 
            // ToolStripMenuItem_stop
            // 
            this.ToolStripMenuItem_stop.Enabled = false;
            this.ToolStripMenuItem_stop.Name = "ToolStripMenuItem_stop";
            this.ToolStripMenuItem_stop.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_stop.Text = "停止";
            this.ToolStripMenuItem_stop.Click += new System.EventHandler(this.ToolStripMenuItem_stop_Click);
            // 
            // screenScannerLayout_topologyShow
            // 
            this.screenScannerLayout_topologyShow.BackColor = System.Drawing.Color.AliceBlue;
            this.screenScannerLayout_topologyShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.screenScannerLayout_topologyShow.GridDic = ((System.Collections.Generic.Dictionary<string, Nova.Control.RectangularGridInfo>)(resources.GetObject("screenScannerLayout_topologyShow.GridDic")));
            this.screenScannerLayout_topologyShow.IsCanSelect = true;
            this.screenScannerLayout_topologyShow.IsCanSelectMoreGrid = true;
            this.screenScannerLayout_topologyShow.IsCtrlUse = true;
            this.screenScannerLayout_topologyShow.IsDrawFocusBackColor = true;
            this.screenScannerLayout_topologyShow.IsDrawFocusBoardLine = true;
            this.screenScannerLayout_topologyShow.IsDrawSelectedBackColor = true;
            this.screenScannerLayout_topologyShow.IsDrawSelectedBoardLine = true;
            this.screenScannerLayout_topologyShow.IsRightMouseClickToSelected = false;
            this.screenScannerLayout_topologyShow.LengthForOnePixel = 1F;
            this.screenScannerLayout_topologyShow.Location = new System.Drawing.Point(14, 17);
            this.screenScannerLayout_topologyShow.Name = "screenScannerLayout_topologyShow";
            this.screenScannerLayout_topologyShow.SelectedZoneBorderWidthByMove = 3F;
            this.screenScannerLayout_topologyShow.SelectedZoneColorByMove = System.Drawing.Color.Red;
            this.screenScannerLayout_topologyShow.SelectGridKeyList = ((System.Collections.Generic.List<string>)(resources.GetObject("screenScannerLayout_topologyShow.SelectGridKeyList")));
            this.screenScannerLayout_topologyShow.Size = new System.Drawing.Size(276, 180);
            this.screenScannerLayout_topologyShow.TabIndex = 0;
            this.screenScannerLayout_topologyShow.GridMouseDown += new Nova.Control.RectangularGridMouseEventHandler(this.screenScannerLayout_topologyShow_GridMouseDown);
            this.screenScannerLayout_topologyShow.GridMouseMove += new Nova.Control.RectangularGridMouseEventHandler(this.screenScannerLayout_topologyShow_GridMouseMove);
            this.screenScannerLayout_topologyShow.GridMouseDoubleClick += new Nova.Control.RectangularGridMouseEventHandler(this.screenScannerLayout_topologyShow_GridMouseDoubleClick);
            this.screenScannerLayout_topologyShow.GridScrollEvent += new System.Windows.Forms.ScrollEventHandler(this.screenScannerLayout_topologyShow_GridScrollEvent);
            // 
            // label_infoShow
            // 
            this.label_infoShow.AutoEllipsis = true;
            this.label_infoShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_infoShow.ForeColor = System.Drawing.Color.Green;
            this.label_infoShow.Location = new System.Drawing.Point(323, 172);
            this.label_infoShow.Name = "label_infoShow";
            this.label_infoShow.Size = new System.Drawing.Size(122, 63);
            this.label_infoShow.TabIndex = 2;
            this.label_infoShow.Tag = "CannotGetChipInfo";
            this.label_infoShow.Text = "无法获取驱动芯片信息";
            this.label_infoShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_scale
            // 
            this.panel_scale.Controls.Add(this.label_detectFailed);
            this.panel_scale.Controls.Add(this.panel9);
            this.panel_scale.Controls.Add(this.label_normal);
            this.panel_scale.Controls.Add(this.label_hasError);
            this.panel_scale.Controls.Add(this.panel4);
            this.panel_scale.Controls.Add(this.panel3);
            this.panel_scale.Controls.Add(this.label_flagUnknown);
            this.panel_scale.Controls.Add(this.panel1);
            this.panel_scale.Controls.Add(this.groupBox_scale);
            this.panel_scale.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_scale.Location = new System.Drawing.Point(534, 17);
            this.panel_scale.Name = "panel_scale";
            this.panel_scale.Size = new System.Drawing.Size(119, 333);
            this.panel_scale.TabIndex = 13;
            // 
            // label_detectFailed
            // 
            this.label_detectFailed.AutoEllipsis = true;
            this.label_detectFailed.Location = new System.Drawing.Point(40, 179);
            this.label_detectFailed.Name = "label_detectFailed";
            this.label_detectFailed.Size = new System.Drawing.Size(71, 27);
            this.label_detectFailed.TabIndex = 7;
            this.label_detectFailed.Text = "No Monitor Card";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Yellow;
            this.panel9.Location = new System.Drawing.Point(14, 176);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(16, 16);
            this.panel9.TabIndex = 6;
            // 
            // label_normal
            // 
            this.label_normal.AutoEllipsis = true;
            this.label_normal.Location = new System.Drawing.Point(40, 157);
            this.label_normal.Name = "label_normal";
            this.label_normal.Size = new System.Drawing.Size(71, 12);
            this.label_normal.TabIndex = 5;
            this.label_normal.Text = "正常";
            // 
            // label_hasError
            // 
            this.label_hasError.AutoEllipsis = true;
            this.label_hasError.Location = new System.Drawing.Point(40, 135);
            this.label_hasError.Name = "label_hasError";
            this.label_hasError.Size = new System.Drawing.Size(71, 12);
            this.label_hasError.TabIndex = 5;
            this.label_hasError.Text = "有坏点";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Lime;
            this.panel4.Location = new System.Drawing.Point(14, 154);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(16, 16);
            this.panel4.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Red;
            this.panel3.Location = new System.Drawing.Point(14, 132);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(16, 16);
            this.panel3.TabIndex = 4;
            // 
            // label_flagUnknown
            // 
            this.label_flagUnknown.AutoEllipsis = true;
            this.label_flagUnknown.Location = new System.Drawing.Point(40, 113);
            this.label_flagUnknown.Name = "label_flagUnknown";
            this.label_flagUnknown.Size = new System.Drawing.Size(71, 12);
            this.label_flagUnknown.TabIndex = 3;
            this.label_flagUnknown.Text = "未知";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Location = new System.Drawing.Point(14, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(16, 16);
            this.panel1.TabIndex = 2;
            // 
            // groupBox_scale
            // 
            this.groupBox_scale.Controls.Add(this.label_scale);
            this.groupBox_scale.Controls.Add(this.vScrollBar_scale);
            this.groupBox_scale.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_scale.Location = new System.Drawing.Point(0, 0);
            this.groupBox_scale.Name = "groupBox_scale";
            this.groupBox_scale.Size = new System.Drawing.Size(119, 104);
            this.groupBox_scale.TabIndex = 1;
            this.groupBox_scale.TabStop = false;
            this.groupBox_scale.Text = "缩放比例";
            // 
            // label_scale
            // 
            this.label_scale.AutoSize = true;
            this.label_scale.Location = new System.Drawing.Point(34, 78);
            this.label_scale.Name = "label_scale";
            this.label_scale.Size = new System.Drawing.Size(23, 12);
            this.label_scale.TabIndex = 1;
            this.label_scale.Text = "1.0";
            // 
            // vScrollBar_scale
            // 
            this.vScrollBar_scale.LargeChange = 1;
            this.vScrollBar_scale.Location = new System.Drawing.Point(13, 27);
            this.vScrollBar_scale.Maximum = 15;
            this.vScrollBar_scale.Minimum = 5;
            this.vScrollBar_scale.Name = "vScrollBar_scale";
            this.vScrollBar_scale.Size = new System.Drawing.Size(17, 63);
            this.vScrollBar_scale.TabIndex = 0;
            this.vScrollBar_scale.Value = 10;
            this.vScrollBar_scale.ValueChanged += new System.EventHandler(this.vScrollBar_scale_ValueChanged);
            // 
            // groupBox_pdParams
            // 
            this.groupBox_pdParams.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_pdParams.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_pdParams.Enabled = false;
            this.groupBox_pdParams.Location = new System.Drawing.Point(0, 353);
            this.groupBox_pdParams.Name = "groupBox_pdParams";
            this.groupBox_pdParams.Size = new System.Drawing.Size(656, 138);
            this.groupBox_pdParams.TabIndex = 1;
            this.groupBox_pdParams.TabStop = false;
            this.groupBox_pdParams.Text = "点检参数";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_thresholdShow, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_detectType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(650, 118);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_thresholdShow
            // 
            this.panel_thresholdShow.Controls.Add(this.panel_MBI5036Threshold);
            this.panel_thresholdShow.Controls.Add(this.panel2);
            this.panel_thresholdShow.Location = new System.Drawing.Point(3, 32);
            this.panel_thresholdShow.Name = "panel_thresholdShow";
            this.panel_thresholdShow.Size = new System.Drawing.Size(644, 23);
            this.panel_thresholdShow.TabIndex = 5;
            // 
            // panel_MBI5036Threshold
            // 
            this.panel_MBI5036Threshold.Controls.Add(this.panel_thresholdRange);
            this.panel_MBI5036Threshold.Controls.Add(this.radioButton_current8);
            this.panel_MBI5036Threshold.Controls.Add(this.radioButton_current5);
            this.panel_MBI5036Threshold.Controls.Add(this.radioButton_current7);
            this.panel_MBI5036Threshold.Controls.Add(this.radioButton_current6);
            this.panel_MBI5036Threshold.Controls.Add(this.radioButton_current4);
            this.panel_MBI5036Threshold.Controls.Add(this.radioButton_current1);
            this.panel_MBI5036Threshold.Controls.Add(this.radioButton_current3);
            this.panel_MBI5036Threshold.Controls.Add(this.radioButton_current2);
            this.panel_MBI5036Threshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MBI5036Threshold.Location = new System.Drawing.Point(142, 0);
            this.panel_MBI5036Threshold.Name = "panel_MBI5036Threshold";
            this.panel_MBI5036Threshold.Size = new System.Drawing.Size(502, 23);
            this.panel_MBI5036Threshold.TabIndex = 10;
            this.panel_MBI5036Threshold.Visible = false;
            // 
            // panel_thresholdRange
            // 
            this.panel_thresholdRange.Controls.Add(this.panel_Openthreshold);
            this.panel_thresholdRange.Controls.Add(this.label_displayTreshRange);
            this.panel_thresholdRange.Controls.Add(this.numericUpDown_thresholdRange);
            this.panel_thresholdRange.Location = new System.Drawing.Point(0, 0);
            this.panel_thresholdRange.Name = "panel_thresholdRange";
            this.panel_thresholdRange.Size = new System.Drawing.Size(502, 27);
            this.panel_thresholdRange.TabIndex = 14;
            this.panel_thresholdRange.Visible = false;
            // 
            // panel_Openthreshold
            // 
            this.panel_Openthreshold.Controls.Add(this.label_OpenthresholdB);
            this.panel_Openthreshold.Controls.Add(this.numericUpDown_OpenthresholdB);
            this.panel_Openthreshold.Controls.Add(this.label_label_OpenthresholdG);
            this.panel_Openthreshold.Controls.Add(this.label_OpenthresholdType);
            this.panel_Openthreshold.Controls.Add(this.label_OpenthresholdR);
            this.panel_Openthreshold.Controls.Add(this.numericUpDown_OpenthresholdR);
            this.panel_Openthreshold.Controls.Add(this.numericUpDown_OpenthresholdG);
            this.panel_Openthreshold.Location = new System.Drawing.Point(168, 0);
            this.panel_Openthreshold.Name = "panel_Openthreshold";
            this.panel_Openthreshold.Size = new System.Drawing.Size(318, 26);
            this.panel_Openthreshold.TabIndex = 14;
            // 
            // label_OpenthresholdB
            // 
            this.label_OpenthresholdB.AutoEllipsis = true;
            this.label_OpenthresholdB.Location = new System.Drawing.Point(249, 3);
            this.label_OpenthresholdB.Name = "label_OpenthresholdB";
            this.label_OpenthresholdB.Size = new System.Drawing.Size(19, 20);
            this.label_OpenthresholdB.TabIndex = 10;
            this.label_OpenthresholdB.Text = "B:";
            this.label_OpenthresholdB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OpenthresholdB
            // 
            this.numericUpDown_OpenthresholdB.Location = new System.Drawing.Point(274, 3);
            this.numericUpDown_OpenthresholdB.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_OpenthresholdB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_OpenthresholdB.Name = "numericUpDown_OpenthresholdB";
            this.numericUpDown_OpenthresholdB.Size = new System.Drawing.Size(38, 21);
            this.numericUpDown_OpenthresholdB.TabIndex = 7;
            this.numericUpDown_OpenthresholdB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_label_OpenthresholdG
            // 
            this.label_label_OpenthresholdG.AutoEllipsis = true;
            this.label_label_OpenthresholdG.Location = new System.Drawing.Point(170, 3);
            this.label_label_OpenthresholdG.Name = "label_label_OpenthresholdG";
            this.label_label_OpenthresholdG.Size = new System.Drawing.Size(19, 20);
            this.label_label_OpenthresholdG.TabIndex = 9;
            this.label_label_OpenthresholdG.Text = "G:";
            this.label_label_OpenthresholdG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenthresholdType
            // 
            this.label_OpenthresholdType.AutoEllipsis = true;
            this.label_OpenthresholdType.Location = new System.Drawing.Point(3, 3);
            this.label_OpenthresholdType.Name = "label_OpenthresholdType";
            this.label_OpenthresholdType.Size = new System.Drawing.Size(94, 20);
            this.label_OpenthresholdType.TabIndex = 4;
            this.label_OpenthresholdType.Text = "开路电压阈值：";
            this.label_OpenthresholdType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenthresholdR
            // 
            this.label_OpenthresholdR.AutoEllipsis = true;
            this.label_OpenthresholdR.Location = new System.Drawing.Point(95, 3);
            this.label_OpenthresholdR.Name = "label_OpenthresholdR";
            this.label_OpenthresholdR.Size = new System.Drawing.Size(19, 20);
            this.label_OpenthresholdR.TabIndex = 8;
            this.label_OpenthresholdR.Text = "R:";
            this.label_OpenthresholdR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OpenthresholdR
            // 
            this.numericUpDown_OpenthresholdR.Location = new System.Drawing.Point(120, 3);
            this.numericUpDown_OpenthresholdR.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_OpenthresholdR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_OpenthresholdR.Name = "numericUpDown_OpenthresholdR";
            this.numericUpDown_OpenthresholdR.Size = new System.Drawing.Size(38, 21);
            this.numericUpDown_OpenthresholdR.TabIndex = 5;
            this.numericUpDown_OpenthresholdR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_OpenthresholdG
            // 
            this.numericUpDown_OpenthresholdG.Location = new System.Drawing.Point(192, 3);
            this.numericUpDown_OpenthresholdG.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_OpenthresholdG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_OpenthresholdG.Name = "numericUpDown_OpenthresholdG";
            this.numericUpDown_OpenthresholdG.Size = new System.Drawing.Size(38, 21);
            this.numericUpDown_OpenthresholdG.TabIndex = 6;
            this.numericUpDown_OpenthresholdG.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_displayTreshRange
            // 
            this.label_displayTreshRange.AutoSize = true;
            this.label_displayTreshRange.Location = new System.Drawing.Point(97, 6);
            this.label_displayTreshRange.Name = "label_displayTreshRange";
            this.label_displayTreshRange.Size = new System.Drawing.Size(59, 12);
            this.label_displayTreshRange.TabIndex = 1;
            this.label_displayTreshRange.Text = "100~800mV";
            // 
            // numericUpDown_thresholdRange
            // 
            this.numericUpDown_thresholdRange.Location = new System.Drawing.Point(18, 2);
            this.numericUpDown_thresholdRange.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_thresholdRange.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_thresholdRange.Name = "numericUpDown_thresholdRange";
            this.numericUpDown_thresholdRange.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_thresholdRange.TabIndex = 0;
            this.numericUpDown_thresholdRange.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // radioButton_current8
            // 
            this.radioButton_current8.AutoEllipsis = true;
            this.radioButton_current8.Location = new System.Drawing.Point(441, 1);
            this.radioButton_current8.Name = "radioButton_current8";
            this.radioButton_current8.Size = new System.Drawing.Size(53, 20);
            this.radioButton_current8.TabIndex = 14;
            this.radioButton_current8.Text = "8";
            this.radioButton_current8.UseVisualStyleBackColor = true;
            this.radioButton_current8.Click += new System.EventHandler(this.radioButton_detectThreshold_Click);
            // 
            // radioButton_current5
            // 
            this.radioButton_current5.AutoEllipsis = true;
            this.radioButton_current5.Location = new System.Drawing.Point(262, 1);
            this.radioButton_current5.Name = "radioButton_current5";
            this.radioButton_current5.Size = new System.Drawing.Size(53, 20);
            this.radioButton_current5.TabIndex = 11;
            this.radioButton_current5.Text = "5";
            this.radioButton_current5.UseVisualStyleBackColor = true;
            this.radioButton_current5.Click += new System.EventHandler(this.radioButton_detectThreshold_Click);
            // 
            // radioButton_current7
            // 
            this.radioButton_current7.AutoEllipsis = true;
            this.radioButton_current7.Location = new System.Drawing.Point(380, 1);
            this.radioButton_current7.Name = "radioButton_current7";
            this.radioButton_current7.Size = new System.Drawing.Size(53, 20);
            this.radioButton_current7.TabIndex = 13;
            this.radioButton_current7.Text = "7";
            this.radioButton_current7.UseVisualStyleBackColor = true;
            this.radioButton_current7.Click += new System.EventHandler(this.radioButton_detectThreshold_Click);
            // 
            // radioButton_current6
            // 
            this.radioButton_current6.AutoEllipsis = true;
            this.radioButton_current6.Checked = true;
            this.radioButton_current6.Location = new System.Drawing.Point(321, 1);
            this.radioButton_current6.Name = "radioButton_current6";
            this.radioButton_current6.Size = new System.Drawing.Size(53, 20);
            this.radioButton_current6.TabIndex = 12;
            this.radioButton_current6.TabStop = true;
            this.radioButton_current6.Text = "6";
            this.radioButton_current6.UseVisualStyleBackColor = true;
            this.radioButton_current6.Click += new System.EventHandler(this.radioButton_detectThreshold_Click);
            // 
            // radioButton_current4
            // 
            this.radioButton_current4.AutoEllipsis = true;
            this.radioButton_current4.Location = new System.Drawing.Point(203, 1);
            this.radioButton_current4.Name = "radioButton_current4";
            this.radioButton_current4.Size = new System.Drawing.Size(53, 20);
            this.radioButton_current4.TabIndex = 10;
            this.radioButton_current4.Text = "最高";
            this.radioButton_current4.UseVisualStyleBackColor = true;
            this.radioButton_current4.Click += new System.EventHandler(this.radioButton_detectThreshold_Click);
            // 
            // radioButton_current1
            // 
            this.radioButton_current1.AutoEllipsis = true;
            this.radioButton_current1.Location = new System.Drawing.Point(18, 1);
            this.radioButton_current1.Name = "radioButton_current1";
            this.radioButton_current1.Size = new System.Drawing.Size(53, 20);
            this.radioButton_current1.TabIndex = 7;
            this.radioButton_current1.Text = "最低";
            this.radioButton_current1.UseVisualStyleBackColor = true;
            this.radioButton_current1.Click += new System.EventHandler(this.radioButton_detectThreshold_Click);
            // 
            // radioButton_current3
            // 
            this.radioButton_current3.AutoEllipsis = true;
            this.radioButton_current3.Location = new System.Drawing.Point(143, 1);
            this.radioButton_current3.Name = "radioButton_current3";
            this.radioButton_current3.Size = new System.Drawing.Size(53, 20);
            this.radioButton_current3.TabIndex = 9;
            this.radioButton_current3.Text = "中高";
            this.radioButton_current3.UseVisualStyleBackColor = true;
            this.radioButton_current3.Click += new System.EventHandler(this.radioButton_detectThreshold_Click);
            // 
            // radioButton_current2
            // 
            this.radioButton_current2.AutoEllipsis = true;
            this.radioButton_current2.Checked = true;
            this.radioButton_current2.Location = new System.Drawing.Point(79, 1);
            this.radioButton_current2.Name = "radioButton_current2";
            this.radioButton_current2.Size = new System.Drawing.Size(53, 20);
            this.radioButton_current2.TabIndex = 8;
            this.radioButton_current2.TabStop = true;
            this.radioButton_current2.Text = "中低";
            this.radioButton_current2.UseVisualStyleBackColor = true;
            this.radioButton_current2.Click += new System.EventHandler(this.radioButton_detectThreshold_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_thresholdType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(142, 23);
            this.panel2.TabIndex = 13;
            // 
            // label_thresholdType
            // 
            this.label_thresholdType.AutoEllipsis = true;
            this.label_thresholdType.Location = new System.Drawing.Point(12, 1);
            this.label_thresholdType.Name = "label_thresholdType";
            this.label_thresholdType.Size = new System.Drawing.Size(124, 20);
            this.label_thresholdType.TabIndex = 3;
            this.label_thresholdType.Text = "阈值电压：";
            this.label_thresholdType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_detectType
            // 
            this.panel_detectType.Controls.Add(this.panel_detectTypeSelect);
            this.panel_detectType.Controls.Add(this.panel6);
            this.panel_detectType.Location = new System.Drawing.Point(3, 3);
            this.panel_detectType.Name = "panel_detectType";
            this.panel_detectType.Size = new System.Drawing.Size(641, 23);
            this.panel_detectType.TabIndex = 4;
            // 
            // panel_detectTypeSelect
            // 
            this.panel_detectTypeSelect.Controls.Add(this.radioButton_RealTime);
            this.panel_detectTypeSelect.Controls.Add(this.radioButton_LowElectricity);
            this.panel_detectTypeSelect.Controls.Add(this.radioButton_OverTemperature);
            this.panel_detectTypeSelect.Controls.Add(this.radioButton_EarlyDeath);
            this.panel_detectTypeSelect.Controls.Add(this.radioButton_openAndShortCircuit);
            this.panel_detectTypeSelect.Controls.Add(this.radioButton_shortAndOpenCircuit);
            this.panel_detectTypeSelect.Controls.Add(this.radioButton_openCircuit);
            this.panel_detectTypeSelect.Controls.Add(this.radioButton_shortCircuit);
            this.panel_detectTypeSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_detectTypeSelect.Location = new System.Drawing.Point(142, 0);
            this.panel_detectTypeSelect.Name = "panel_detectTypeSelect";
            this.panel_detectTypeSelect.Size = new System.Drawing.Size(499, 23);
            this.panel_detectTypeSelect.TabIndex = 14;
            // 
            // radioButton_RealTime
            // 
            this.radioButton_RealTime.AutoEllipsis = true;
            this.radioButton_RealTime.Location = new System.Drawing.Point(346, 2);
            this.radioButton_RealTime.Name = "radioButton_RealTime";
            this.radioButton_RealTime.Size = new System.Drawing.Size(79, 20);
            this.radioButton_RealTime.TabIndex = 6;
            this.radioButton_RealTime.TabStop = true;
            this.radioButton_RealTime.Text = "实时侦测";
            this.radioButton_RealTime.UseVisualStyleBackColor = true;
            this.radioButton_RealTime.Click += new System.EventHandler(this.radioButton_detectMode_Click);
            // 
            // radioButton_LowElectricity
            // 
            this.radioButton_LowElectricity.AutoEllipsis = true;
            this.radioButton_LowElectricity.Location = new System.Drawing.Point(268, 2);
            this.radioButton_LowElectricity.Name = "radioButton_LowElectricity";
            this.radioButton_LowElectricity.Size = new System.Drawing.Size(73, 20);
            this.radioButton_LowElectricity.TabIndex = 5;
            this.radioButton_LowElectricity.TabStop = true;
            this.radioButton_LowElectricity.Text = "漏电侦测";
            this.radioButton_LowElectricity.UseVisualStyleBackColor = true;
            this.radioButton_LowElectricity.Click += new System.EventHandler(this.radioButton_detectMode_Click);
            // 
            // radioButton_OverTemperature
            // 
            this.radioButton_OverTemperature.AutoEllipsis = true;
            this.radioButton_OverTemperature.Location = new System.Drawing.Point(192, 1);
            this.radioButton_OverTemperature.Name = "radioButton_OverTemperature";
            this.radioButton_OverTemperature.Size = new System.Drawing.Size(71, 20);
            this.radioButton_OverTemperature.TabIndex = 4;
            this.radioButton_OverTemperature.TabStop = true;
            this.radioButton_OverTemperature.Text = "过温侦测";
            this.radioButton_OverTemperature.UseVisualStyleBackColor = true;
            this.radioButton_OverTemperature.Click += new System.EventHandler(this.radioButton_detectMode_Click);
            // 
            // radioButton_EarlyDeath
            // 
            this.radioButton_EarlyDeath.AutoEllipsis = true;
            this.radioButton_EarlyDeath.Location = new System.Drawing.Point(428, 2);
            this.radioButton_EarlyDeath.Name = "radioButton_EarlyDeath";
            this.radioButton_EarlyDeath.Size = new System.Drawing.Size(77, 20);
            this.radioButton_EarlyDeath.TabIndex = 3;
            this.radioButton_EarlyDeath.TabStop = true;
            this.radioButton_EarlyDeath.Text = "早夭检测";
            this.radioButton_EarlyDeath.UseVisualStyleBackColor = true;
            this.radioButton_EarlyDeath.Visible = false;
            this.radioButton_EarlyDeath.Click += new System.EventHandler(this.radioButton_detectMode_Click);
            // 
            // radioButton_openAndShortCircuit
            // 
            this.radioButton_openAndShortCircuit.AutoEllipsis = true;
            this.radioButton_openAndShortCircuit.Location = new System.Drawing.Point(321, 1);
            this.radioButton_openAndShortCircuit.Name = "radioButton_openAndShortCircuit";
            this.radioButton_openAndShortCircuit.Size = new System.Drawing.Size(110, 20);
            this.radioButton_openAndShortCircuit.TabIndex = 8;
            this.radioButton_openAndShortCircuit.Text = "开路短路检测";
            this.radioButton_openAndShortCircuit.UseVisualStyleBackColor = true;
            this.radioButton_openAndShortCircuit.Visible = false;
            this.radioButton_openAndShortCircuit.Click += new System.EventHandler(this.radioButton_detectMode_Click);
            // 
            // radioButton_shortAndOpenCircuit
            // 
            this.radioButton_shortAndOpenCircuit.AutoEllipsis = true;
            this.radioButton_shortAndOpenCircuit.Location = new System.Drawing.Point(211, 1);
            this.radioButton_shortAndOpenCircuit.Name = "radioButton_shortAndOpenCircuit";
            this.radioButton_shortAndOpenCircuit.Size = new System.Drawing.Size(110, 20);
            this.radioButton_shortAndOpenCircuit.TabIndex = 7;
            this.radioButton_shortAndOpenCircuit.Text = "短路开路检测";
            this.radioButton_shortAndOpenCircuit.UseVisualStyleBackColor = true;
            this.radioButton_shortAndOpenCircuit.Visible = false;
            this.radioButton_shortAndOpenCircuit.Click += new System.EventHandler(this.radioButton_detectMode_Click);
            // 
            // radioButton_openCircuit
            // 
            this.radioButton_openCircuit.AutoEllipsis = true;
            this.radioButton_openCircuit.Location = new System.Drawing.Point(107, 1);
            this.radioButton_openCircuit.Name = "radioButton_openCircuit";
            this.radioButton_openCircuit.Size = new System.Drawing.Size(79, 20);
            this.radioButton_openCircuit.TabIndex = 1;
            this.radioButton_openCircuit.Text = "开路检测";
            this.radioButton_openCircuit.UseVisualStyleBackColor = true;
            this.radioButton_openCircuit.Click += new System.EventHandler(this.radioButton_detectMode_Click);
            // 
            // radioButton_shortCircuit
            // 
            this.radioButton_shortCircuit.AutoEllipsis = true;
            this.radioButton_shortCircuit.Checked = true;
            this.radioButton_shortCircuit.Location = new System.Drawing.Point(17, 1);
            this.radioButton_shortCircuit.Name = "radioButton_shortCircuit";
            this.radioButton_shortCircuit.Size = new System.Drawing.Size(84, 20);
            this.radioButton_shortCircuit.TabIndex = 0;
            this.radioButton_shortCircuit.TabStop = true;
            this.radioButton_shortCircuit.Text = "短路检测";
            this.radioButton_shortCircuit.UseVisualStyleBackColor = true;
            this.radioButton_shortCircuit.Click += new System.EventHandler(this.radioButton_detectMode_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label_detectTypeInfo);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(142, 23);
            this.panel6.TabIndex = 14;
            // 
            // label_detectTypeInfo
            // 
            this.label_detectTypeInfo.AutoEllipsis = true;
            this.label_detectTypeInfo.Location = new System.Drawing.Point(8, 1);
            this.label_detectTypeInfo.Name = "label_detectTypeInfo";
            this.label_detectTypeInfo.Size = new System.Drawing.Size(124, 20);
            this.label_detectTypeInfo.TabIndex = 4;
            this.label_detectTypeInfo.Text = "检测类型：";
            this.label_detectTypeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 61);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(644, 23);
            this.panel5.TabIndex = 6;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.linkLabel_changeSetting);
            this.panel8.Controls.Add(this.checkBox_enableCurrentGain);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(142, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(502, 23);
            this.panel8.TabIndex = 15;
            // 
            // linkLabel_changeSetting
            // 
            this.linkLabel_changeSetting.AutoEllipsis = true;
            this.linkLabel_changeSetting.Enabled = false;
            this.linkLabel_changeSetting.Location = new System.Drawing.Point(133, 1);
            this.linkLabel_changeSetting.Name = "linkLabel_changeSetting";
            this.linkLabel_changeSetting.Size = new System.Drawing.Size(104, 20);
            this.linkLabel_changeSetting.TabIndex = 1;
            this.linkLabel_changeSetting.TabStop = true;
            this.linkLabel_changeSetting.Text = "更改设置";
            this.linkLabel_changeSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_changeSetting_LinkClicked);
            // 
            // checkBox_enableCurrentGain
            // 
            this.checkBox_enableCurrentGain.AutoEllipsis = true;
            this.checkBox_enableCurrentGain.Location = new System.Drawing.Point(18, 1);
            this.checkBox_enableCurrentGain.Name = "checkBox_enableCurrentGain";
            this.checkBox_enableCurrentGain.Size = new System.Drawing.Size(99, 20);
            this.checkBox_enableCurrentGain.TabIndex = 0;
            this.checkBox_enableCurrentGain.Text = "启用";
            this.checkBox_enableCurrentGain.UseVisualStyleBackColor = true;
            this.checkBox_enableCurrentGain.CheckedChanged += new System.EventHandler(this.checkBox_enableCurrentGain_CheckedChanged);
            this.checkBox_enableCurrentGain.Click += new System.EventHandler(this.checkBox_enableCurrentGain_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label_currentGain);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(142, 23);
            this.panel7.TabIndex = 14;
            // 
            // label_currentGain
            // 
            this.label_currentGain.AutoEllipsis = true;
            this.label_currentGain.Location = new System.Drawing.Point(12, 1);
            this.label_currentGain.Name = "label_currentGain";
            this.label_currentGain.Size = new System.Drawing.Size(124, 20);
            this.label_currentGain.TabIndex = 3;
            this.label_currentGain.Text = "电流增益：";
            this.label_currentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.panel12);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 90);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(644, 25);
            this.panel10.TabIndex = 7;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.checkBox_EnableDetectBlue);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(142, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(502, 25);
            this.panel12.TabIndex = 1;
            // 
            // checkBox_EnableDetectBlue
            // 
            this.checkBox_EnableDetectBlue.Location = new System.Drawing.Point(18, 3);
            this.checkBox_EnableDetectBlue.Name = "checkBox_EnableDetectBlue";
            this.checkBox_EnableDetectBlue.Size = new System.Drawing.Size(99, 20);
            this.checkBox_EnableDetectBlue.TabIndex = 0;
            this.checkBox_EnableDetectBlue.Text = "启用";
            this.checkBox_EnableDetectBlue.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label_DetectBlue);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(142, 25);
            this.panel11.TabIndex = 0;
            // 
            // label_DetectBlue
            // 
            this.label_DetectBlue.Location = new System.Drawing.Point(12, 3);
            this.label_DetectBlue.Name = "label_DetectBlue";
            this.label_DetectBlue.Size = new System.Drawing.Size(124, 20);
            this.label_DetectBlue.TabIndex = 0;
            this.label_DetectBlue.Text = "双色点检：";
            this.label_DetectBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_detectScreen
            // 
            this.crystalButton_detectScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_detectScreen.AutoEllipsis = true;
            this.crystalButton_detectScreen.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_detectScreen.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_detectScreen.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_detectScreen.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_detectScreen.ButtonCornorRadius = 5;
            this.crystalButton_detectScreen.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_detectScreen.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_detectScreen.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_detectScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_detectScreen.IsButtonFoucs = false;
            this.crystalButton_detectScreen.Location = new System.Drawing.Point(277, 10);
            this.crystalButton_detectScreen.Name = "crystalButton_detectScreen";
            this.crystalButton_detectScreen.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_detectScreen.TabIndex = 0;
            this.crystalButton_detectScreen.Text = "点检全屏";
            this.crystalButton_detectScreen.Transparency = 50;
            this.crystalButton_detectScreen.UseVisualStyleBackColor = false;
            this.crystalButton_detectScreen.Click += new System.EventHandler(this.crystalButton_detectScreen_Click);
            // 
            // crystalButton_detectSelected
            // 
            this.crystalButton_detectSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_detectSelected.AutoEllipsis = true;
            this.crystalButton_detectSelected.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_detectSelected.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_detectSelected.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_detectSelected.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_detectSelected.ButtonCornorRadius = 5;
            this.crystalButton_detectSelected.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_detectSelected.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_detectSelected.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_detectSelected.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_detectSelected.IsButtonFoucs = false;
            this.crystalButton_detectSelected.Location = new System.Drawing.Point(373, 10);
            this.crystalButton_detectSelected.Name = "crystalButton_detectSelected";
            this.crystalButton_detectSelected.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_detectSelected.TabIndex = 1;
            this.crystalButton_detectSelected.Text = "点检选中";
            this.crystalButton_detectSelected.Transparency = 50;
            this.crystalButton_detectSelected.UseVisualStyleBackColor = false;
            this.crystalButton_detectSelected.Click += new System.EventHandler(this.crystalButton_detectSelected_Click);
            // 
            // crystalButton_pause
            // 
            this.crystalButton_pause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_pause.AutoEllipsis = true;
            this.crystalButton_pause.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_pause.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_pause.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_pause.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_pause.ButtonCornorRadius = 5;
            this.crystalButton_pause.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_pause.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_pause.Enabled = false;
            this.crystalButton_pause.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_pause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_pause.IsButtonFoucs = false;
            this.crystalButton_pause.Location = new System.Drawing.Point(467, 10);
            this.crystalButton_pause.Name = "crystalButton_pause";
            this.crystalButton_pause.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_pause.TabIndex = 2;
            this.crystalButton_pause.Text = "暂停";
            this.crystalButton_pause.Transparency = 50;
            this.crystalButton_pause.UseVisualStyleBackColor = false;
            this.crystalButton_pause.Click += new System.EventHandler(this.crystalButton_pause_Click);
            // 
            // crystalButton_stopDetect
            // 
            this.crystalButton_stopDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_stopDetect.AutoEllipsis = true;
            this.crystalButton_stopDetect.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_stopDetect.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_stopDetect.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_stopDetect.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_stopDetect.ButtonCornorRadius = 5;
            this.crystalButton_stopDetect.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_stopDetect.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_stopDetect.Enabled = false;
            this.crystalButton_stopDetect.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_stopDetect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_stopDetect.IsButtonFoucs = false;
            this.crystalButton_stopDetect.Location = new System.Drawing.Point(559, 10);
            this.crystalButton_stopDetect.Name = "crystalButton_stopDetect";
            this.crystalButton_stopDetect.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_stopDetect.TabIndex = 3;
            this.crystalButton_stopDetect.Text = "停止";
            this.crystalButton_stopDetect.Transparency = 50;
            this.crystalButton_stopDetect.UseVisualStyleBackColor = false;
            this.crystalButton_stopDetect.Click += new System.EventHandler(this.crystalButton_stopDetect_Click);
            // 
            // panel_operateButton
            // 
            this.panel_operateButton.Controls.Add(this.crystalButton_SaveDetectCfig);
            this.panel_operateButton.Controls.Add(this.crystalButton_ExtrendSet);
            this.panel_operateButton.Controls.Add(this.crystalButton_stopDetect);
            this.panel_operateButton.Controls.Add(this.crystalButton_detectScreen);
            this.panel_operateButton.Controls.Add(this.crystalButton_pause);
            this.panel_operateButton.Controls.Add(this.crystalButton_detectSelected);
            this.panel_operateButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_operateButton.Enabled = false;
            this.panel_operateButton.Location = new System.Drawing.Point(0, 491);
            this.panel_operateButton.Name = "panel_operateButton";
            this.panel_operateButton.Size = new System.Drawing.Size(656, 48);
            this.panel_operateButton.TabIndex = 2;
            // 
            // crystalButton_SaveDetectCfig
            // 
            this.crystalButton_SaveDetectCfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SaveDetectCfig.AutoEllipsis = true;
            this.crystalButton_SaveDetectCfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveDetectCfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveDetectCfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveDetectCfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveDetectCfig.ButtonCornorRadius = 5;
            this.crystalButton_SaveDetectCfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveDetectCfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveDetectCfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveDetectCfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveDetectCfig.IsButtonFoucs = false;
            this.crystalButton_SaveDetectCfig.Location = new System.Drawing.Point(194, 10);
            this.crystalButton_SaveDetectCfig.Name = "crystalButton_SaveDetectCfig";
            this.crystalButton_SaveDetectCfig.Size = new System.Drawing.Size(71, 28);
            this.crystalButton_SaveDetectCfig.TabIndex = 5;
            this.crystalButton_SaveDetectCfig.Text = "保存配置";
            this.crystalButton_SaveDetectCfig.Transparency = 50;
            this.crystalButton_SaveDetectCfig.UseVisualStyleBackColor = false;
            this.crystalButton_SaveDetectCfig.Click += new System.EventHandler(this.crystalButton_SaveDetectCfig_Click);
            // 
            // crystalButton_ExtrendSet
            // 
            this.crystalButton_ExtrendSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_ExtrendSet.AutoEllipsis = true;
            this.crystalButton_ExtrendSet.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ExtrendSet.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ExtrendSet.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ExtrendSet.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ExtrendSet.ButtonCornorRadius = 5;
            this.crystalButton_ExtrendSet.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ExtrendSet.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ExtrendSet.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ExtrendSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ExtrendSet.IsButtonFoucs = false;
            this.crystalButton_ExtrendSet.Location = new System.Drawing.Point(6, 10);
            this.crystalButton_ExtrendSet.Name = "crystalButton_ExtrendSet";
            this.crystalButton_ExtrendSet.Size = new System.Drawing.Size(68, 28);
            this.crystalButton_ExtrendSet.TabIndex = 4;
            this.crystalButton_ExtrendSet.Text = "更多设置";
            this.crystalButton_ExtrendSet.Transparency = 50;
            this.crystalButton_ExtrendSet.UseVisualStyleBackColor = false;
            this.crystalButton_ExtrendSet.Visible = false;
            this.crystalButton_ExtrendSet.Click += new System.EventHandler(this.crystalButton_ExtrendSet_Click);
            // 
            // UC_OneScreenPointDetect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_screenTopology);
            this.Controls.Add(this.groupBox_pdParams);
            this.Controls.Add(this.panel_operateButton);
            this.Name = "UC_OneScreenPointDetect";
            this.Size = new System.Drawing.Size(656, 539);
            this.Load += new System.EventHandler(this.UC_OneScreenPointDetect_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_OneScreenPointDetect_VisibleChanged);
            this.groupBox_screenTopology.ResumeLayout(false);
            this.panel_openAndShort.ResumeLayout(false);
            this.panel_noThreshold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_showComplex)).EndInit();
            this.contextMenuStrip_detectSelect.ResumeLayout(false);
            this.panel_scale.ResumeLayout(false);
            this.groupBox_scale.ResumeLayout(false);
            this.groupBox_scale.PerformLayout();
            this.groupBox_pdParams.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_thresholdShow.ResumeLayout(false);
            this.panel_MBI5036Threshold.ResumeLayout(false);
            this.panel_thresholdRange.ResumeLayout(false);
            this.panel_thresholdRange.PerformLayout();
            this.panel_Openthreshold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenthresholdB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenthresholdR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenthresholdG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_thresholdRange)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel_detectType.ResumeLayout(false);
            this.panel_detectTypeSelect.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel_operateButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox_screenTopology;
        private System.Windows.Forms.Panel panel_openAndShort;
        private System.Windows.Forms.Label label_openAndShort;
        private System.Windows.Forms.Panel panel_noThreshold;
        private System.Windows.Forms.Label label_noThreshold;
        private SyveTra.GigabitSystem.UI.UC_ShowProcess uC_ShowProcess_show;
        private System.Windows.Forms.DataGridView dataGridView_showComplex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_senderIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_portIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_connectIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_totalErrorPoint;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_detectSelect;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_detectScreen;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_detectSelect;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_pause;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_stop;
        private SyveTra.GigabitSystem.UI.ScreenScannerLayout screenScannerLayout_topologyShow;
        private System.Windows.Forms.Label label_infoShow;
        private System.Windows.Forms.Panel panel_scale;
        private System.Windows.Forms.Label label_detectFailed;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label_normal;
        private System.Windows.Forms.Label label_hasError;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_flagUnknown;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_scale;
        private System.Windows.Forms.Label label_scale;
        private System.Windows.Forms.VScrollBar vScrollBar_scale;
        private System.Windows.Forms.GroupBox groupBox_pdParams;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_thresholdShow;
        private System.Windows.Forms.Panel panel_MBI5036Threshold;
        private System.Windows.Forms.Panel panel_thresholdRange;
        private System.Windows.Forms.Panel panel_Openthreshold;
        private System.Windows.Forms.Label label_OpenthresholdB;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenthresholdB;
        private System.Windows.Forms.Label label_label_OpenthresholdG;
        private System.Windows.Forms.Label label_OpenthresholdType;
        private System.Windows.Forms.Label label_OpenthresholdR;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenthresholdR;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenthresholdG;
        private System.Windows.Forms.Label label_displayTreshRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_thresholdRange;
        private System.Windows.Forms.RadioButton radioButton_current8;
        private System.Windows.Forms.RadioButton radioButton_current5;
        private System.Windows.Forms.RadioButton radioButton_current7;
        private System.Windows.Forms.RadioButton radioButton_current6;
        private System.Windows.Forms.RadioButton radioButton_current4;
        private System.Windows.Forms.RadioButton radioButton_current1;
        private System.Windows.Forms.RadioButton radioButton_current3;
        private System.Windows.Forms.RadioButton radioButton_current2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_thresholdType;
        private System.Windows.Forms.Panel panel_detectType;
        private System.Windows.Forms.Panel panel_detectTypeSelect;
        private System.Windows.Forms.RadioButton radioButton_RealTime;
        private System.Windows.Forms.RadioButton radioButton_LowElectricity;
        private System.Windows.Forms.RadioButton radioButton_OverTemperature;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label_detectTypeInfo;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.LinkLabel linkLabel_changeSetting;
        private System.Windows.Forms.CheckBox checkBox_enableCurrentGain;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_currentGain;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.CheckBox checkBox_EnableDetectBlue;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label_DetectBlue;
        private Nova.Control.CrystalButton crystalButton_detectScreen;
        private Nova.Control.CrystalButton crystalButton_detectSelected;
        private Nova.Control.CrystalButton crystalButton_pause;
        private Nova.Control.CrystalButton crystalButton_stopDetect;
        private System.Windows.Forms.Panel panel_operateButton;
        private Nova.Control.CrystalButton crystalButton_SaveDetectCfig;
        private Nova.Control.CrystalButton crystalButton_ExtrendSet;
        private System.Windows.Forms.RadioButton radioButton_EarlyDeath;
        private System.Windows.Forms.RadioButton radioButton_openAndShortCircuit;
        private System.Windows.Forms.RadioButton radioButton_shortAndOpenCircuit;
        private System.Windows.Forms.RadioButton radioButton_openCircuit;
        private System.Windows.Forms.RadioButton radioButton_shortCircuit;
    }
}
