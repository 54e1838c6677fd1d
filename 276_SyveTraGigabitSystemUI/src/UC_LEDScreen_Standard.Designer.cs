namespace SyveTra.GigabitSystem.UI 
{ 
    public partial class UC_LEDScreen_Standard : System.Windows.Forms.UserControl, I_UC_LEDScreen
    { 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_LEDScreen_Standard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_scannerWidthSD = new System.Windows.Forms.Label();
            this.label_scannerHeightSD = new System.Windows.Forms.Label();
            this.label_XSD = new System.Windows.Forms.Label();
            this.numberTextBox_screenX = new Nova.Control.NumberTextBox();
            this.label_YSD = new System.Windows.Forms.Label();
            this.numberTextBox_screenY = new Nova.Control.NumberTextBox();
            this.lb_ScreenTotalSize = new System.Windows.Forms.Label();
            this.label_flag = new System.Windows.Forms.Label();
            this.numberTextBox_TotalH = new Nova.Control.NumberTextBox();
            this.numberTextBox_TotalW = new Nova.Control.NumberTextBox();
            this.chk_IsEnableSync = new System.Windows.Forms.CheckBox();
            this.button_VirtualMode = new System.Windows.Forms.Button();
            this.checkBox_IsUseVirtual = new System.Windows.Forms.CheckBox();
            this.checkBox_scaleY = new System.Windows.Forms.CheckBox();
            this.checkBox_scaleX = new System.Windows.Forms.CheckBox();
            this.label_VirtualMode = new System.Windows.Forms.Label();
            this.checkBox_3DEnable = new System.Windows.Forms.CheckBox();
            this.label_scannerRowsSD = new System.Windows.Forms.Label();
            this.numberTextBox_scannerRows = new Nova.Control.NumberTextBox();
            this.label_scannerColumnsSD = new System.Windows.Forms.Label();
            this.numberTextBox_scannerCols = new Nova.Control.NumberTextBox();
            this.numericUpDown_scannerWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scannerHeight = new System.Windows.Forms.NumericUpDown();
            this.label_alartSD = new System.Windows.Forms.Label();
            this.crystalButton_Clear = new Nova.Control.CrystalButton();
            this.crystalButton_ClearPortAllScan = new Nova.Control.CrystalButton();
            this.checkBox_IsNull = new System.Windows.Forms.CheckBox();
            this.groupBox_ScaneSize = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetRows = new Nova.Control.CrystalButton();
            this.crystalButton_SetCols = new Nova.Control.CrystalButton();
            this.crystalButton_SetSize = new Nova.Control.CrystalButton();
            this.groupBox_PortIndex = new System.Windows.Forms.GroupBox();
            this.panel_portScrollCT = new System.Windows.Forms.Panel();
            this.panel_portContainer = new System.Windows.Forms.Panel();
            this.popButton_Port40 = new Nova.Control.Button.PopButton();
            this.popButton_Port39 = new Nova.Control.Button.PopButton();
            this.popButton_Port38 = new Nova.Control.Button.PopButton();
            this.popButton_Port37 = new Nova.Control.Button.PopButton();
            this.popButton_Port36 = new Nova.Control.Button.PopButton();
            this.popButton_Port35 = new Nova.Control.Button.PopButton();
            this.popButton_Port34 = new Nova.Control.Button.PopButton();
            this.popButton_Port33 = new Nova.Control.Button.PopButton();
            this.popButton_Port30 = new Nova.Control.Button.PopButton();
            this.popButton_Port31 = new Nova.Control.Button.PopButton();
            this.popButton_Port32 = new Nova.Control.Button.PopButton();
            this.popButton_Port29 = new Nova.Control.Button.PopButton();
            this.popButton_Port26 = new Nova.Control.Button.PopButton();
            this.popButton_Port27 = new Nova.Control.Button.PopButton();
            this.popButton_Port28 = new Nova.Control.Button.PopButton();
            this.popButton_Port25 = new Nova.Control.Button.PopButton();
            this.popButton_Port22 = new Nova.Control.Button.PopButton();
            this.popButton_Port23 = new Nova.Control.Button.PopButton();
            this.popButton_Port24 = new Nova.Control.Button.PopButton();
            this.popButton_Port21 = new Nova.Control.Button.PopButton();
            this.popButton_Port18 = new Nova.Control.Button.PopButton();
            this.popButton_Port19 = new Nova.Control.Button.PopButton();
            this.popButton_Port20 = new Nova.Control.Button.PopButton();
            this.popButton_Port17 = new Nova.Control.Button.PopButton();
            this.popButton_Port16 = new Nova.Control.Button.PopButton();
            this.popButton_Port15 = new Nova.Control.Button.PopButton();
            this.popButton_Port14 = new Nova.Control.Button.PopButton();
            this.popButton_Port13 = new Nova.Control.Button.PopButton();
            this.popButton_Port12 = new Nova.Control.Button.PopButton();
            this.popButton_Port11 = new Nova.Control.Button.PopButton();
            this.popButton_Port10 = new Nova.Control.Button.PopButton();
            this.popButton_Port9 = new Nova.Control.Button.PopButton();
            this.popButton_Port6 = new Nova.Control.Button.PopButton();
            this.popButton_Port7 = new Nova.Control.Button.PopButton();
            this.popButton_Port8 = new Nova.Control.Button.PopButton();
            this.popButton_Port5 = new Nova.Control.Button.PopButton();
            this.popButton_Port4 = new Nova.Control.Button.PopButton();
            this.popButton_Port3 = new Nova.Control.Button.PopButton();
            this.popButton_Port2 = new Nova.Control.Button.PopButton();
            this.popButton_Port1 = new Nova.Control.Button.PopButton();
            this.groupBox_CurSenderIndex = new System.Windows.Forms.GroupBox();
            this.panel_senderScrollCT = new System.Windows.Forms.Panel();
            this.panel_senderContainer = new System.Windows.Forms.Panel();
            this.popButton1 = new Nova.Control.Button.PopButton();
            this.popButton2 = new Nova.Control.Button.PopButton();
            this.popButton3 = new Nova.Control.Button.PopButton();
            this.popButton4 = new Nova.Control.Button.PopButton();
            this.popButton5 = new Nova.Control.Button.PopButton();
            this.popButton6 = new Nova.Control.Button.PopButton();
            this.popButton7 = new Nova.Control.Button.PopButton();
            this.popButton8 = new Nova.Control.Button.PopButton();
            this.popButton9 = new Nova.Control.Button.PopButton();
            this.popButton10 = new Nova.Control.Button.PopButton();
            this.popButton_Sender1 = new Nova.Control.Button.PopButton();
            this.popButton_Sender10 = new Nova.Control.Button.PopButton();
            this.popButton_Sender2 = new Nova.Control.Button.PopButton();
            this.popButton_Sender9 = new Nova.Control.Button.PopButton();
            this.popButton_Sender3 = new Nova.Control.Button.PopButton();
            this.popButton_Sender8 = new Nova.Control.Button.PopButton();
            this.popButton_Sender4 = new Nova.Control.Button.PopButton();
            this.popButton_Sender7 = new Nova.Control.Button.PopButton();
            this.popButton_Sender5 = new Nova.Control.Button.PopButton();
            this.popButton_Sender6 = new Nova.Control.Button.PopButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl_Screen = new System.Windows.Forms.TabControl();
            this.groupBox_FastLine = new System.Windows.Forms.TabPage();
            this.ponButtonPanel1 = new Nova.Control.PopButtonPannel.PonButtonPanel();
            this.tabPage_Auto = new System.Windows.Forms.TabPage();
            this.popButton_up = new Nova.Control.Button.PopButton();
            this.popButton_down = new Nova.Control.Button.PopButton();
            this.popButton_left = new Nova.Control.Button.PopButton();
            this.popButton_right = new Nova.Control.Button.PopButton();
            this.panel_SourceConfig = new System.Windows.Forms.Panel();
            this.popButton_DVI4 = new Nova.Control.Button.PopButton();
            this.popButton_DVI3 = new Nova.Control.Button.PopButton();
            this.popButton_DVI2 = new Nova.Control.Button.PopButton();
            this.popButton_DVI1 = new Nova.Control.Button.PopButton();
            this.checkBox_ShowLine = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_EditIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_ClearGridOneScan = new System.Windows.Forms.Button();
            this.button_ClearPortAllScan = new System.Windows.Forms.Button();
            this.comboBox_tag = new Nova.Control.ComboBoxWithTooltip();
            this.label_zoom = new System.Windows.Forms.Label();
            this.zoom_count = new System.Windows.Forms.Label();
            this.tabBaseInfo2 = new System.Windows.Forms.TableLayoutPanel();
            this.crystalButton_ClearGridOneScan = new Nova.Control.CrystalButton();
            this.button_Sign = new System.Windows.Forms.Button();
            this.linkLabel_Daizai = new System.Windows.Forms.LinkLabel();
            this.groupBox_startPositionSD = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabBaseInfo1 = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabel_DVIOffset = new System.Windows.Forms.LinkLabel();
            this.scannerDataGridView_scannerCollection = new SyveTra.GigabitSystem.Control.ScannerDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerHeight)).BeginInit();
            this.groupBox_ScaneSize.SuspendLayout();
            this.groupBox_PortIndex.SuspendLayout();
            this.panel_portScrollCT.SuspendLayout();
            this.panel_portContainer.SuspendLayout();
            this.groupBox_CurSenderIndex.SuspendLayout();
            this.panel_senderScrollCT.SuspendLayout();
            this.panel_senderContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl_Screen.SuspendLayout();
            this.groupBox_FastLine.SuspendLayout();
            this.tabPage_Auto.SuspendLayout();
            this.panel_SourceConfig.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.tabBaseInfo2.SuspendLayout();
            this.groupBox_startPositionSD.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabBaseInfo1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scannerDataGridView_scannerCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // label_scannerWidthSD
            // 
            this.label_scannerWidthSD.AutoEllipsis = true;
            this.label_scannerWidthSD.Location = new System.Drawing.Point(6, 22);
            this.label_scannerWidthSD.Name = "label_scannerWidthSD";
            this.label_scannerWidthSD.Size = new System.Drawing.Size(55, 20);
            this.label_scannerWidthSD.TabIndex = 9;
            this.label_scannerWidthSD.Text = "宽度:";
            // 
            // label_scannerHeightSD
            // 
            this.label_scannerHeightSD.AutoEllipsis = true;
            this.label_scannerHeightSD.Location = new System.Drawing.Point(6, 48);
            this.label_scannerHeightSD.Name = "label_scannerHeightSD";
            this.label_scannerHeightSD.Size = new System.Drawing.Size(55, 20);
            this.label_scannerHeightSD.TabIndex = 11;
            this.label_scannerHeightSD.Text = "高度:";
            // 
            // label_XSD
            // 
            this.label_XSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_XSD.AutoSize = true;
            this.label_XSD.Location = new System.Drawing.Point(50, 11);
            this.label_XSD.Name = "label_XSD";
            this.label_XSD.Size = new System.Drawing.Size(17, 12);
            this.label_XSD.TabIndex = 3;
            this.label_XSD.Text = "X:";
            // 
            // numberTextBox_screenX
            // 
            this.numberTextBox_screenX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberTextBox_screenX.IsTrimZeroBefore = true;
            this.numberTextBox_screenX.Location = new System.Drawing.Point(73, 6);
            this.numberTextBox_screenX.Name = "numberTextBox_screenX";
            this.numberTextBox_screenX.Size = new System.Drawing.Size(40, 21);
            this.numberTextBox_screenX.TabIndex = 0;
            this.numberTextBox_screenX.Text = "0";
            this.numberTextBox_screenX.TextChanged += new System.EventHandler(this.numberTextBox_screenX_TextChanged);
            this.numberTextBox_screenX.Validating += new System.ComponentModel.CancelEventHandler(this.numberTextBox_screenX_Validating);
            // 
            // label_YSD
            // 
            this.label_YSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_YSD.AutoSize = true;
            this.label_YSD.Location = new System.Drawing.Point(119, 11);
            this.label_YSD.Name = "label_YSD";
            this.label_YSD.Size = new System.Drawing.Size(17, 12);
            this.label_YSD.TabIndex = 1;
            this.label_YSD.Text = "Y:";
            // 
            // numberTextBox_screenY
            // 
            this.numberTextBox_screenY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberTextBox_screenY.IsTrimZeroBefore = true;
            this.numberTextBox_screenY.Location = new System.Drawing.Point(142, 6);
            this.numberTextBox_screenY.Name = "numberTextBox_screenY";
            this.numberTextBox_screenY.Size = new System.Drawing.Size(40, 21);
            this.numberTextBox_screenY.TabIndex = 1;
            this.numberTextBox_screenY.Text = "0";
            this.numberTextBox_screenY.TextChanged += new System.EventHandler(this.numberTextBox_screenY_TextChanged);
            this.numberTextBox_screenY.Validating += new System.ComponentModel.CancelEventHandler(this.numberTextBox_screenY_Validating);
            // 
            // lb_ScreenTotalSize
            // 
            this.lb_ScreenTotalSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_ScreenTotalSize.AutoEllipsis = true;
            this.lb_ScreenTotalSize.Location = new System.Drawing.Point(653, 7);
            this.lb_ScreenTotalSize.Name = "lb_ScreenTotalSize";
            this.lb_ScreenTotalSize.Size = new System.Drawing.Size(70, 20);
            this.lb_ScreenTotalSize.TabIndex = 34;
            this.lb_ScreenTotalSize.Text = "总屏大小:";
            this.lb_ScreenTotalSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_flag
            // 
            this.label_flag.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_flag.AutoSize = true;
            this.label_flag.Location = new System.Drawing.Point(782, 11);
            this.label_flag.Name = "label_flag";
            this.label_flag.Size = new System.Drawing.Size(11, 12);
            this.label_flag.TabIndex = 32;
            this.label_flag.Text = "x";
            // 
            // numberTextBox_TotalH
            // 
            this.numberTextBox_TotalH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberTextBox_TotalH.Enabled = false;
            this.numberTextBox_TotalH.IsTrimZeroBefore = true;
            this.numberTextBox_TotalH.Location = new System.Drawing.Point(799, 6);
            this.numberTextBox_TotalH.Name = "numberTextBox_TotalH";
            this.numberTextBox_TotalH.Size = new System.Drawing.Size(47, 21);
            this.numberTextBox_TotalH.TabIndex = 31;
            this.numberTextBox_TotalH.Text = "128";
            this.numberTextBox_TotalH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_TotalH_KeyDown);
            this.numberTextBox_TotalH.Leave += new System.EventHandler(this.numberTextBox_TotalH_Leave);
            // 
            // numberTextBox_TotalW
            // 
            this.numberTextBox_TotalW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberTextBox_TotalW.Enabled = false;
            this.numberTextBox_TotalW.IsTrimZeroBefore = true;
            this.numberTextBox_TotalW.Location = new System.Drawing.Point(729, 6);
            this.numberTextBox_TotalW.Name = "numberTextBox_TotalW";
            this.numberTextBox_TotalW.Size = new System.Drawing.Size(47, 21);
            this.numberTextBox_TotalW.TabIndex = 30;
            this.numberTextBox_TotalW.Text = "128";
            this.numberTextBox_TotalW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_TotalW_KeyDown);
            this.numberTextBox_TotalW.Leave += new System.EventHandler(this.numberTextBox_TotalW_Leave);
            // 
            // chk_IsEnableSync
            // 
            this.chk_IsEnableSync.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk_IsEnableSync.AutoEllipsis = true;
            this.chk_IsEnableSync.Location = new System.Drawing.Point(369, 7);
            this.chk_IsEnableSync.Name = "chk_IsEnableSync";
            this.chk_IsEnableSync.Size = new System.Drawing.Size(75, 20);
            this.chk_IsEnableSync.TabIndex = 29;
            this.chk_IsEnableSync.Text = "启用同步";
            this.chk_IsEnableSync.UseVisualStyleBackColor = true;
            this.chk_IsEnableSync.CheckedChanged += new System.EventHandler(this.chk_IsEnableSync_CheckedChanged);
            // 
            // button_VirtualMode
            // 
            this.button_VirtualMode.Enabled = false;
            this.button_VirtualMode.Location = new System.Drawing.Point(319, 3);
            this.button_VirtualMode.Name = "button_VirtualMode";
            this.button_VirtualMode.Size = new System.Drawing.Size(44, 28);
            this.button_VirtualMode.TabIndex = 3;
            this.button_VirtualMode.UseVisualStyleBackColor = true;
            this.button_VirtualMode.Click += new System.EventHandler(this.button_VirtualMode_Click);
            // 
            // checkBox_IsUseVirtual
            // 
            this.checkBox_IsUseVirtual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_IsUseVirtual.AutoEllipsis = true;
            this.checkBox_IsUseVirtual.Location = new System.Drawing.Point(263, 7);
            this.checkBox_IsUseVirtual.Name = "checkBox_IsUseVirtual";
            this.checkBox_IsUseVirtual.Size = new System.Drawing.Size(50, 20);
            this.checkBox_IsUseVirtual.TabIndex = 2;
            this.checkBox_IsUseVirtual.Text = "启用";
            this.checkBox_IsUseVirtual.UseVisualStyleBackColor = true;
            this.checkBox_IsUseVirtual.CheckedChanged += new System.EventHandler(this.checkBox_IsUseVirtual_CheckedChanged);
            this.checkBox_IsUseVirtual.Click += new System.EventHandler(this.checkBox_IsUseVirtual_Click);
            // 
            // checkBox_scaleY
            // 
            this.checkBox_scaleY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_scaleY.AutoSize = true;
            this.checkBox_scaleY.Location = new System.Drawing.Point(521, 9);
            this.checkBox_scaleY.Name = "checkBox_scaleY";
            this.checkBox_scaleY.Size = new System.Drawing.Size(60, 16);
            this.checkBox_scaleY.TabIndex = 5;
            this.checkBox_scaleY.Text = "Y: 2×";
            this.checkBox_scaleY.UseVisualStyleBackColor = true;
            this.checkBox_scaleY.Visible = false;
            // 
            // checkBox_scaleX
            // 
            this.checkBox_scaleX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_scaleX.AutoSize = true;
            this.checkBox_scaleX.Location = new System.Drawing.Point(587, 9);
            this.checkBox_scaleX.Name = "checkBox_scaleX";
            this.checkBox_scaleX.Size = new System.Drawing.Size(60, 16);
            this.checkBox_scaleX.TabIndex = 4;
            this.checkBox_scaleX.Text = "X: 2×";
            this.checkBox_scaleX.UseVisualStyleBackColor = true;
            this.checkBox_scaleX.Visible = false;
            // 
            // label_VirtualMode
            // 
            this.label_VirtualMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_VirtualMode.AutoEllipsis = true;
            this.label_VirtualMode.Location = new System.Drawing.Point(188, 7);
            this.label_VirtualMode.Name = "label_VirtualMode";
            this.label_VirtualMode.Size = new System.Drawing.Size(69, 20);
            this.label_VirtualMode.TabIndex = 24;
            this.label_VirtualMode.Text = "虚拟模式:";
            this.label_VirtualMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_3DEnable
            // 
            this.checkBox_3DEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_3DEnable.AutoEllipsis = true;
            this.checkBox_3DEnable.Location = new System.Drawing.Point(450, 7);
            this.checkBox_3DEnable.Name = "checkBox_3DEnable";
            this.checkBox_3DEnable.Size = new System.Drawing.Size(65, 20);
            this.checkBox_3DEnable.TabIndex = 29;
            this.checkBox_3DEnable.Text = "启用3D";
            this.checkBox_3DEnable.UseVisualStyleBackColor = true;
            this.checkBox_3DEnable.Visible = false;
            this.checkBox_3DEnable.Click += new System.EventHandler(this.checkBox_3DEnable_Click);
            // 
            // label_scannerRowsSD
            // 
            this.label_scannerRowsSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_scannerRowsSD.AutoEllipsis = true;
            this.label_scannerRowsSD.Location = new System.Drawing.Point(135, 7);
            this.label_scannerRowsSD.Name = "label_scannerRowsSD";
            this.label_scannerRowsSD.Size = new System.Drawing.Size(80, 20);
            this.label_scannerRowsSD.TabIndex = 10;
            this.label_scannerRowsSD.Text = "接收卡行数:";
            this.label_scannerRowsSD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numberTextBox_scannerRows
            // 
            this.numberTextBox_scannerRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberTextBox_scannerRows.IsTrimZeroBefore = true;
            this.numberTextBox_scannerRows.Location = new System.Drawing.Point(221, 6);
            this.numberTextBox_scannerRows.Name = "numberTextBox_scannerRows";
            this.numberTextBox_scannerRows.Size = new System.Drawing.Size(40, 21);
            this.numberTextBox_scannerRows.TabIndex = 7;
            this.numberTextBox_scannerRows.Text = "1";
            this.numberTextBox_scannerRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_scannerRows_KeyDown);
            this.numberTextBox_scannerRows.Validating += new System.ComponentModel.CancelEventHandler(this.numberTextBox_scannerRows_Validating);
            // 
            // label_scannerColumnsSD
            // 
            this.label_scannerColumnsSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_scannerColumnsSD.AutoEllipsis = true;
            this.label_scannerColumnsSD.Location = new System.Drawing.Point(3, 7);
            this.label_scannerColumnsSD.Name = "label_scannerColumnsSD";
            this.label_scannerColumnsSD.Size = new System.Drawing.Size(80, 20);
            this.label_scannerColumnsSD.TabIndex = 5;
            this.label_scannerColumnsSD.Text = "接收卡列数:";
            this.label_scannerColumnsSD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numberTextBox_scannerCols
            // 
            this.numberTextBox_scannerCols.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberTextBox_scannerCols.IsTrimZeroBefore = true;
            this.numberTextBox_scannerCols.Location = new System.Drawing.Point(89, 6);
            this.numberTextBox_scannerCols.Name = "numberTextBox_scannerCols";
            this.numberTextBox_scannerCols.Size = new System.Drawing.Size(40, 21);
            this.numberTextBox_scannerCols.TabIndex = 6;
            this.numberTextBox_scannerCols.Text = "1";
            this.numberTextBox_scannerCols.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_scannerCols_KeyDown);
            this.numberTextBox_scannerCols.Validating += new System.ComponentModel.CancelEventHandler(this.numberTextBox_scannerCols_Validating);
            // 
            // numericUpDown_scannerWidth
            // 
            this.numericUpDown_scannerWidth.Location = new System.Drawing.Point(67, 18);
            this.numericUpDown_scannerWidth.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numericUpDown_scannerWidth.Name = "numericUpDown_scannerWidth";
            this.numericUpDown_scannerWidth.Size = new System.Drawing.Size(54, 21);
            this.numericUpDown_scannerWidth.TabIndex = 0;
            this.numericUpDown_scannerWidth.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_scannerWidth.Enter += new System.EventHandler(this.numericUpDown_scannerWidth_Enter);
            this.numericUpDown_scannerWidth.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_scannerWidth_Validating);
            // 
            // numericUpDown_scannerHeight
            // 
            this.numericUpDown_scannerHeight.Location = new System.Drawing.Point(67, 46);
            this.numericUpDown_scannerHeight.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numericUpDown_scannerHeight.Name = "numericUpDown_scannerHeight";
            this.numericUpDown_scannerHeight.Size = new System.Drawing.Size(54, 21);
            this.numericUpDown_scannerHeight.TabIndex = 1;
            this.numericUpDown_scannerHeight.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_scannerHeight.Enter += new System.EventHandler(this.numericUpDown_scannerHeight_Enter);
            this.numericUpDown_scannerHeight.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_scannerHeight_Validating);
            // 
            // label_alartSD
            // 
            this.label_alartSD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_alartSD.AutoEllipsis = true;
            this.label_alartSD.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_alartSD.Location = new System.Drawing.Point(538, 619);
            this.label_alartSD.Name = "label_alartSD";
            this.label_alartSD.Size = new System.Drawing.Size(634, 19);
            this.label_alartSD.TabIndex = 33;
            this.label_alartSD.Text = "提示：设置好宽度和高度后，点击鼠标左键或者方向键可以按顺序设置每张接收卡信息,右键可撤销!";
            // 
            // crystalButton_Clear
            // 
            this.crystalButton_Clear.AutoEllipsis = true;
            this.crystalButton_Clear.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Clear.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Clear.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Clear.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Clear.ButtonCornorRadius = 3;
            this.crystalButton_Clear.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Clear.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Clear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalButton_Clear.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Clear.IsButtonFoucs = false;
            this.crystalButton_Clear.Location = new System.Drawing.Point(267, 3);
            this.crystalButton_Clear.Name = "crystalButton_Clear";
            this.crystalButton_Clear.Size = new System.Drawing.Size(60, 28);
            this.crystalButton_Clear.TabIndex = 8;
            this.crystalButton_Clear.Text = "全部重置";
            this.crystalButton_Clear.Transparency = 50;
            this.crystalButton_Clear.UseVisualStyleBackColor = false;
            this.crystalButton_Clear.Click += new System.EventHandler(this.crystalButton_Clear_Click);
            // 
            // crystalButton_ClearPortAllScan
            // 
            this.crystalButton_ClearPortAllScan.AutoEllipsis = true;
            this.crystalButton_ClearPortAllScan.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ClearPortAllScan.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ClearPortAllScan.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearPortAllScan.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_ClearPortAllScan.ButtonCornorRadius = 3;
            this.crystalButton_ClearPortAllScan.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearPortAllScan.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_ClearPortAllScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalButton_ClearPortAllScan.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ClearPortAllScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ClearPortAllScan.IsButtonFoucs = false;
            this.crystalButton_ClearPortAllScan.Location = new System.Drawing.Point(611, 3);
            this.crystalButton_ClearPortAllScan.Name = "crystalButton_ClearPortAllScan";
            this.crystalButton_ClearPortAllScan.Size = new System.Drawing.Size(20, 28);
            this.crystalButton_ClearPortAllScan.TabIndex = 3;
            this.crystalButton_ClearPortAllScan.Text = "撤销";
            this.crystalButton_ClearPortAllScan.Transparency = 50;
            this.crystalButton_ClearPortAllScan.UseVisualStyleBackColor = false;
            this.crystalButton_ClearPortAllScan.Visible = false;
            this.crystalButton_ClearPortAllScan.Click += new System.EventHandler(this.crystalButton_ClearPortAllScan_Click);
            // 
            // checkBox_IsNull
            // 
            this.checkBox_IsNull.AutoEllipsis = true;
            this.checkBox_IsNull.Location = new System.Drawing.Point(6, 76);
            this.checkBox_IsNull.Name = "checkBox_IsNull";
            this.checkBox_IsNull.Size = new System.Drawing.Size(93, 20);
            this.checkBox_IsNull.TabIndex = 4;
            this.checkBox_IsNull.Text = "位置留空";
            this.checkBox_IsNull.UseVisualStyleBackColor = false;
            this.checkBox_IsNull.Click += new System.EventHandler(this.checkBox_IsNull_Click);
            // 
            // groupBox_ScaneSize
            // 
            this.groupBox_ScaneSize.Controls.Add(this.crystalButton_SetRows);
            this.groupBox_ScaneSize.Controls.Add(this.crystalButton_SetCols);
            this.groupBox_ScaneSize.Controls.Add(this.checkBox_IsNull);
            this.groupBox_ScaneSize.Controls.Add(this.crystalButton_SetSize);
            this.groupBox_ScaneSize.Controls.Add(this.numericUpDown_scannerWidth);
            this.groupBox_ScaneSize.Controls.Add(this.numericUpDown_scannerHeight);
            this.groupBox_ScaneSize.Controls.Add(this.label_scannerHeightSD);
            this.groupBox_ScaneSize.Controls.Add(this.label_scannerWidthSD);
            this.groupBox_ScaneSize.Location = new System.Drawing.Point(3, 280);
            this.groupBox_ScaneSize.Name = "groupBox_ScaneSize";
            this.groupBox_ScaneSize.Size = new System.Drawing.Size(234, 105);
            this.groupBox_ScaneSize.TabIndex = 3;
            this.groupBox_ScaneSize.TabStop = false;
            this.groupBox_ScaneSize.Text = "接收卡大小";
            // 
            // crystalButton_SetRows
            // 
            this.crystalButton_SetRows.AutoEllipsis = true;
            this.crystalButton_SetRows.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetRows.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_SetRows.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SetRows.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_SetRows.ButtonCornorRadius = 3;
            this.crystalButton_SetRows.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SetRows.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_SetRows.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetRows.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetRows.IsButtonFoucs = false;
            this.crystalButton_SetRows.Location = new System.Drawing.Point(141, 44);
            this.crystalButton_SetRows.Name = "crystalButton_SetRows";
            this.crystalButton_SetRows.Size = new System.Drawing.Size(84, 23);
            this.crystalButton_SetRows.TabIndex = 13;
            this.crystalButton_SetRows.Text = "应用至整行";
            this.crystalButton_SetRows.Transparency = 50;
            this.crystalButton_SetRows.UseVisualStyleBackColor = false;
            this.crystalButton_SetRows.Click += new System.EventHandler(this.crystalButton_SetRow_Click);
            // 
            // crystalButton_SetCols
            // 
            this.crystalButton_SetCols.AutoEllipsis = true;
            this.crystalButton_SetCols.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetCols.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_SetCols.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SetCols.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_SetCols.ButtonCornorRadius = 3;
            this.crystalButton_SetCols.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SetCols.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_SetCols.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetCols.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetCols.IsButtonFoucs = false;
            this.crystalButton_SetCols.Location = new System.Drawing.Point(141, 17);
            this.crystalButton_SetCols.Name = "crystalButton_SetCols";
            this.crystalButton_SetCols.Size = new System.Drawing.Size(84, 23);
            this.crystalButton_SetCols.TabIndex = 12;
            this.crystalButton_SetCols.Text = "应用至整列";
            this.crystalButton_SetCols.Transparency = 50;
            this.crystalButton_SetCols.UseVisualStyleBackColor = false;
            this.crystalButton_SetCols.Click += new System.EventHandler(this.crystalButton_SetCol_Click);
            // 
            // crystalButton_SetSize
            // 
            this.crystalButton_SetSize.AutoEllipsis = true;
            this.crystalButton_SetSize.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetSize.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_SetSize.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SetSize.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_SetSize.ButtonCornorRadius = 3;
            this.crystalButton_SetSize.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SetSize.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_SetSize.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetSize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetSize.IsButtonFoucs = false;
            this.crystalButton_SetSize.Location = new System.Drawing.Point(114, 71);
            this.crystalButton_SetSize.Name = "crystalButton_SetSize";
            this.crystalButton_SetSize.Size = new System.Drawing.Size(112, 25);
            this.crystalButton_SetSize.TabIndex = 2;
            this.crystalButton_SetSize.Text = "应用到当前网口";
            this.crystalButton_SetSize.Transparency = 50;
            this.crystalButton_SetSize.UseVisualStyleBackColor = false;
            this.crystalButton_SetSize.Click += new System.EventHandler(this.crystalButton_SetSize_Click);
            // 
            // groupBox_PortIndex
            // 
            this.groupBox_PortIndex.Controls.Add(this.panel_portScrollCT);
            this.groupBox_PortIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_PortIndex.Location = new System.Drawing.Point(3, 120);
            this.groupBox_PortIndex.MaximumSize = new System.Drawing.Size(0, 140);
            this.groupBox_PortIndex.Name = "groupBox_PortIndex";
            this.groupBox_PortIndex.Size = new System.Drawing.Size(234, 140);
            this.groupBox_PortIndex.TabIndex = 1;
            this.groupBox_PortIndex.TabStop = false;
            this.groupBox_PortIndex.Text = "网口序号";
            // 
            // panel_portScrollCT
            // 
            this.panel_portScrollCT.AutoScroll = true;
            this.panel_portScrollCT.Controls.Add(this.panel_portContainer);
            this.panel_portScrollCT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_portScrollCT.Location = new System.Drawing.Point(3, 17);
            this.panel_portScrollCT.MaximumSize = new System.Drawing.Size(0, 130);
            this.panel_portScrollCT.Name = "panel_portScrollCT";
            this.panel_portScrollCT.Size = new System.Drawing.Size(228, 120);
            this.panel_portScrollCT.TabIndex = 71;
            // 
            // panel_portContainer
            // 
            this.panel_portContainer.AutoScroll = true;
            this.panel_portContainer.Controls.Add(this.popButton_Port40);
            this.panel_portContainer.Controls.Add(this.popButton_Port39);
            this.panel_portContainer.Controls.Add(this.popButton_Port38);
            this.panel_portContainer.Controls.Add(this.popButton_Port37);
            this.panel_portContainer.Controls.Add(this.popButton_Port36);
            this.panel_portContainer.Controls.Add(this.popButton_Port35);
            this.panel_portContainer.Controls.Add(this.popButton_Port34);
            this.panel_portContainer.Controls.Add(this.popButton_Port33);
            this.panel_portContainer.Controls.Add(this.popButton_Port30);
            this.panel_portContainer.Controls.Add(this.popButton_Port31);
            this.panel_portContainer.Controls.Add(this.popButton_Port32);
            this.panel_portContainer.Controls.Add(this.popButton_Port29);
            this.panel_portContainer.Controls.Add(this.popButton_Port26);
            this.panel_portContainer.Controls.Add(this.popButton_Port27);
            this.panel_portContainer.Controls.Add(this.popButton_Port28);
            this.panel_portContainer.Controls.Add(this.popButton_Port25);
            this.panel_portContainer.Controls.Add(this.popButton_Port22);
            this.panel_portContainer.Controls.Add(this.popButton_Port23);
            this.panel_portContainer.Controls.Add(this.popButton_Port24);
            this.panel_portContainer.Controls.Add(this.popButton_Port21);
            this.panel_portContainer.Controls.Add(this.popButton_Port18);
            this.panel_portContainer.Controls.Add(this.popButton_Port19);
            this.panel_portContainer.Controls.Add(this.popButton_Port20);
            this.panel_portContainer.Controls.Add(this.popButton_Port17);
            this.panel_portContainer.Controls.Add(this.popButton_Port16);
            this.panel_portContainer.Controls.Add(this.popButton_Port15);
            this.panel_portContainer.Controls.Add(this.popButton_Port14);
            this.panel_portContainer.Controls.Add(this.popButton_Port13);
            this.panel_portContainer.Controls.Add(this.popButton_Port12);
            this.panel_portContainer.Controls.Add(this.popButton_Port11);
            this.panel_portContainer.Controls.Add(this.popButton_Port10);
            this.panel_portContainer.Controls.Add(this.popButton_Port9);
            this.panel_portContainer.Controls.Add(this.popButton_Port6);
            this.panel_portContainer.Controls.Add(this.popButton_Port7);
            this.panel_portContainer.Controls.Add(this.popButton_Port8);
            this.panel_portContainer.Controls.Add(this.popButton_Port5);
            this.panel_portContainer.Controls.Add(this.popButton_Port4);
            this.panel_portContainer.Controls.Add(this.popButton_Port3);
            this.panel_portContainer.Controls.Add(this.popButton_Port2);
            this.panel_portContainer.Controls.Add(this.popButton_Port1);
            this.panel_portContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_portContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_portContainer.Name = "panel_portContainer";
            this.panel_portContainer.Size = new System.Drawing.Size(228, 120);
            this.panel_portContainer.TabIndex = 71;
            // 
            // popButton_Port40
            // 
            this.popButton_Port40.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port40.BackgroundImage")));
            this.popButton_Port40.BorderLineWidth = 4;
            this.popButton_Port40.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port40.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port40.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port40.FlatAppearance.BorderSize = 0;
            this.popButton_Port40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port40.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port40.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port40.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port40.Location = new System.Drawing.Point(157, 280);
            this.popButton_Port40.Name = "popButton_Port40";
            this.popButton_Port40.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port40.TabIndex = 59;
            this.popButton_Port40.TabStop = false;
            this.popButton_Port40.Tag = "40";
            this.popButton_Port40.Text = "40";
            this.popButton_Port40.ToolTipText = null;
            this.popButton_Port40.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port40.UseVisualStyleBackColor = true;
            this.popButton_Port40.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port39
            // 
            this.popButton_Port39.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port39.BackgroundImage")));
            this.popButton_Port39.BorderLineWidth = 4;
            this.popButton_Port39.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port39.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port39.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port39.FlatAppearance.BorderSize = 0;
            this.popButton_Port39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Port39.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port39.Location = new System.Drawing.Point(108, 280);
            this.popButton_Port39.Name = "popButton_Port39";
            this.popButton_Port39.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port39.TabIndex = 58;
            this.popButton_Port39.TabStop = false;
            this.popButton_Port39.Tag = "39";
            this.popButton_Port39.Text = "39";
            this.popButton_Port39.ToolTipText = null;
            this.popButton_Port39.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port39.UseVisualStyleBackColor = true;
            this.popButton_Port39.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port38
            // 
            this.popButton_Port38.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port38.BackgroundImage")));
            this.popButton_Port38.BorderLineWidth = 4;
            this.popButton_Port38.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port38.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port38.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port38.FlatAppearance.BorderSize = 0;
            this.popButton_Port38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port38.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port38.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port38.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port38.Location = new System.Drawing.Point(58, 280);
            this.popButton_Port38.Name = "popButton_Port38";
            this.popButton_Port38.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port38.TabIndex = 57;
            this.popButton_Port38.TabStop = false;
            this.popButton_Port38.Tag = "38";
            this.popButton_Port38.Text = "38";
            this.popButton_Port38.ToolTipText = null;
            this.popButton_Port38.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port38.UseVisualStyleBackColor = true;
            this.popButton_Port38.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port37
            // 
            this.popButton_Port37.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port37.BackgroundImage")));
            this.popButton_Port37.BorderLineWidth = 4;
            this.popButton_Port37.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port37.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port37.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port37.FlatAppearance.BorderSize = 0;
            this.popButton_Port37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port37.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port37.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port37.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port37.Location = new System.Drawing.Point(14, 280);
            this.popButton_Port37.Name = "popButton_Port37";
            this.popButton_Port37.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port37.TabIndex = 56;
            this.popButton_Port37.TabStop = false;
            this.popButton_Port37.Tag = "37";
            this.popButton_Port37.Text = "37";
            this.popButton_Port37.ToolTipText = null;
            this.popButton_Port37.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port37.UseVisualStyleBackColor = true;
            this.popButton_Port37.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port36
            // 
            this.popButton_Port36.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port36.BackgroundImage")));
            this.popButton_Port36.BorderLineWidth = 4;
            this.popButton_Port36.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port36.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port36.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port36.FlatAppearance.BorderSize = 0;
            this.popButton_Port36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port36.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port36.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port36.Location = new System.Drawing.Point(157, 250);
            this.popButton_Port36.Name = "popButton_Port36";
            this.popButton_Port36.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port36.TabIndex = 55;
            this.popButton_Port36.TabStop = false;
            this.popButton_Port36.Tag = "36";
            this.popButton_Port36.Text = "36";
            this.popButton_Port36.ToolTipText = null;
            this.popButton_Port36.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port36.UseVisualStyleBackColor = true;
            this.popButton_Port36.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port35
            // 
            this.popButton_Port35.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port35.BackgroundImage")));
            this.popButton_Port35.BorderLineWidth = 4;
            this.popButton_Port35.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port35.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port35.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port35.FlatAppearance.BorderSize = 0;
            this.popButton_Port35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Port35.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port35.Location = new System.Drawing.Point(108, 250);
            this.popButton_Port35.Name = "popButton_Port35";
            this.popButton_Port35.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port35.TabIndex = 54;
            this.popButton_Port35.TabStop = false;
            this.popButton_Port35.Tag = "35";
            this.popButton_Port35.Text = "35";
            this.popButton_Port35.ToolTipText = null;
            this.popButton_Port35.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port35.UseVisualStyleBackColor = true;
            this.popButton_Port35.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port34
            // 
            this.popButton_Port34.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port34.BackgroundImage")));
            this.popButton_Port34.BorderLineWidth = 4;
            this.popButton_Port34.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port34.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port34.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port34.FlatAppearance.BorderSize = 0;
            this.popButton_Port34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port34.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port34.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port34.Location = new System.Drawing.Point(58, 250);
            this.popButton_Port34.Name = "popButton_Port34";
            this.popButton_Port34.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port34.TabIndex = 53;
            this.popButton_Port34.TabStop = false;
            this.popButton_Port34.Tag = "34";
            this.popButton_Port34.Text = "34";
            this.popButton_Port34.ToolTipText = null;
            this.popButton_Port34.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port34.UseVisualStyleBackColor = true;
            this.popButton_Port34.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port33
            // 
            this.popButton_Port33.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port33.BackgroundImage")));
            this.popButton_Port33.BorderLineWidth = 4;
            this.popButton_Port33.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port33.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port33.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port33.FlatAppearance.BorderSize = 0;
            this.popButton_Port33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port33.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port33.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port33.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port33.Location = new System.Drawing.Point(14, 250);
            this.popButton_Port33.Name = "popButton_Port33";
            this.popButton_Port33.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port33.TabIndex = 52;
            this.popButton_Port33.TabStop = false;
            this.popButton_Port33.Tag = "33";
            this.popButton_Port33.Text = "33";
            this.popButton_Port33.ToolTipText = null;
            this.popButton_Port33.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port33.UseVisualStyleBackColor = true;
            this.popButton_Port33.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port30
            // 
            this.popButton_Port30.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port30.BackgroundImage")));
            this.popButton_Port30.BorderLineWidth = 4;
            this.popButton_Port30.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port30.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port30.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port30.FlatAppearance.BorderSize = 0;
            this.popButton_Port30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port30.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port30.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port30.Location = new System.Drawing.Point(58, 220);
            this.popButton_Port30.Name = "popButton_Port30";
            this.popButton_Port30.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port30.TabIndex = 49;
            this.popButton_Port30.TabStop = false;
            this.popButton_Port30.Tag = "30";
            this.popButton_Port30.Text = "30";
            this.popButton_Port30.ToolTipText = null;
            this.popButton_Port30.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port30.UseVisualStyleBackColor = true;
            this.popButton_Port30.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port31
            // 
            this.popButton_Port31.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port31.BackgroundImage")));
            this.popButton_Port31.BorderLineWidth = 4;
            this.popButton_Port31.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port31.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port31.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port31.FlatAppearance.BorderSize = 0;
            this.popButton_Port31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Port31.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port31.Location = new System.Drawing.Point(108, 220);
            this.popButton_Port31.Name = "popButton_Port31";
            this.popButton_Port31.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port31.TabIndex = 50;
            this.popButton_Port31.TabStop = false;
            this.popButton_Port31.Tag = "31";
            this.popButton_Port31.Text = "31";
            this.popButton_Port31.ToolTipText = null;
            this.popButton_Port31.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port31.UseVisualStyleBackColor = true;
            this.popButton_Port31.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port32
            // 
            this.popButton_Port32.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port32.BackgroundImage")));
            this.popButton_Port32.BorderLineWidth = 4;
            this.popButton_Port32.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port32.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port32.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port32.FlatAppearance.BorderSize = 0;
            this.popButton_Port32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port32.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port32.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port32.Location = new System.Drawing.Point(157, 220);
            this.popButton_Port32.Name = "popButton_Port32";
            this.popButton_Port32.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port32.TabIndex = 51;
            this.popButton_Port32.TabStop = false;
            this.popButton_Port32.Tag = "32";
            this.popButton_Port32.Text = "32";
            this.popButton_Port32.ToolTipText = null;
            this.popButton_Port32.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port32.UseVisualStyleBackColor = true;
            this.popButton_Port32.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port29
            // 
            this.popButton_Port29.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port29.BackgroundImage")));
            this.popButton_Port29.BorderLineWidth = 4;
            this.popButton_Port29.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port29.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port29.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port29.FlatAppearance.BorderSize = 0;
            this.popButton_Port29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port29.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port29.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port29.Location = new System.Drawing.Point(14, 220);
            this.popButton_Port29.Name = "popButton_Port29";
            this.popButton_Port29.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port29.TabIndex = 48;
            this.popButton_Port29.TabStop = false;
            this.popButton_Port29.Tag = "29";
            this.popButton_Port29.Text = "29";
            this.popButton_Port29.ToolTipText = null;
            this.popButton_Port29.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port29.UseVisualStyleBackColor = true;
            this.popButton_Port29.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port26
            // 
            this.popButton_Port26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port26.BackgroundImage")));
            this.popButton_Port26.BorderLineWidth = 4;
            this.popButton_Port26.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port26.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port26.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port26.FlatAppearance.BorderSize = 0;
            this.popButton_Port26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port26.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port26.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port26.Location = new System.Drawing.Point(58, 191);
            this.popButton_Port26.Name = "popButton_Port26";
            this.popButton_Port26.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port26.TabIndex = 45;
            this.popButton_Port26.TabStop = false;
            this.popButton_Port26.Tag = "26";
            this.popButton_Port26.Text = "26";
            this.popButton_Port26.ToolTipText = null;
            this.popButton_Port26.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port26.UseVisualStyleBackColor = true;
            this.popButton_Port26.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port27
            // 
            this.popButton_Port27.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port27.BackgroundImage")));
            this.popButton_Port27.BorderLineWidth = 4;
            this.popButton_Port27.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port27.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port27.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port27.FlatAppearance.BorderSize = 0;
            this.popButton_Port27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Port27.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port27.Location = new System.Drawing.Point(108, 191);
            this.popButton_Port27.Name = "popButton_Port27";
            this.popButton_Port27.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port27.TabIndex = 46;
            this.popButton_Port27.TabStop = false;
            this.popButton_Port27.Tag = "27";
            this.popButton_Port27.Text = "27";
            this.popButton_Port27.ToolTipText = null;
            this.popButton_Port27.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port27.UseVisualStyleBackColor = true;
            this.popButton_Port27.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port28
            // 
            this.popButton_Port28.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port28.BackgroundImage")));
            this.popButton_Port28.BorderLineWidth = 4;
            this.popButton_Port28.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port28.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port28.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port28.FlatAppearance.BorderSize = 0;
            this.popButton_Port28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port28.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port28.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port28.Location = new System.Drawing.Point(157, 191);
            this.popButton_Port28.Name = "popButton_Port28";
            this.popButton_Port28.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port28.TabIndex = 47;
            this.popButton_Port28.TabStop = false;
            this.popButton_Port28.Tag = "28";
            this.popButton_Port28.Text = "28";
            this.popButton_Port28.ToolTipText = null;
            this.popButton_Port28.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port28.UseVisualStyleBackColor = true;
            this.popButton_Port28.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port25
            // 
            this.popButton_Port25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port25.BackgroundImage")));
            this.popButton_Port25.BorderLineWidth = 4;
            this.popButton_Port25.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port25.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port25.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port25.FlatAppearance.BorderSize = 0;
            this.popButton_Port25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port25.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port25.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port25.Location = new System.Drawing.Point(14, 190);
            this.popButton_Port25.Name = "popButton_Port25";
            this.popButton_Port25.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port25.TabIndex = 44;
            this.popButton_Port25.TabStop = false;
            this.popButton_Port25.Tag = "25";
            this.popButton_Port25.Text = "25";
            this.popButton_Port25.ToolTipText = null;
            this.popButton_Port25.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port25.UseVisualStyleBackColor = true;
            this.popButton_Port25.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port22
            // 
            this.popButton_Port22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port22.BackgroundImage")));
            this.popButton_Port22.BorderLineWidth = 4;
            this.popButton_Port22.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port22.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port22.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port22.FlatAppearance.BorderSize = 0;
            this.popButton_Port22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port22.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port22.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port22.Location = new System.Drawing.Point(58, 161);
            this.popButton_Port22.Name = "popButton_Port22";
            this.popButton_Port22.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port22.TabIndex = 41;
            this.popButton_Port22.TabStop = false;
            this.popButton_Port22.Tag = "22";
            this.popButton_Port22.Text = "22";
            this.popButton_Port22.ToolTipText = null;
            this.popButton_Port22.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port22.UseVisualStyleBackColor = true;
            this.popButton_Port22.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port23
            // 
            this.popButton_Port23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port23.BackgroundImage")));
            this.popButton_Port23.BorderLineWidth = 4;
            this.popButton_Port23.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port23.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port23.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port23.FlatAppearance.BorderSize = 0;
            this.popButton_Port23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Port23.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port23.Location = new System.Drawing.Point(108, 161);
            this.popButton_Port23.Name = "popButton_Port23";
            this.popButton_Port23.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port23.TabIndex = 42;
            this.popButton_Port23.TabStop = false;
            this.popButton_Port23.Tag = "23";
            this.popButton_Port23.Text = "23";
            this.popButton_Port23.ToolTipText = null;
            this.popButton_Port23.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port23.UseVisualStyleBackColor = true;
            this.popButton_Port23.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port24
            // 
            this.popButton_Port24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port24.BackgroundImage")));
            this.popButton_Port24.BorderLineWidth = 4;
            this.popButton_Port24.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port24.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port24.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port24.FlatAppearance.BorderSize = 0;
            this.popButton_Port24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port24.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port24.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port24.Location = new System.Drawing.Point(157, 161);
            this.popButton_Port24.Name = "popButton_Port24";
            this.popButton_Port24.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port24.TabIndex = 43;
            this.popButton_Port24.TabStop = false;
            this.popButton_Port24.Tag = "24";
            this.popButton_Port24.Text = "24";
            this.popButton_Port24.ToolTipText = null;
            this.popButton_Port24.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port24.UseVisualStyleBackColor = true;
            this.popButton_Port24.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port21
            // 
            this.popButton_Port21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port21.BackgroundImage")));
            this.popButton_Port21.BorderLineWidth = 4;
            this.popButton_Port21.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port21.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port21.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port21.FlatAppearance.BorderSize = 0;
            this.popButton_Port21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port21.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port21.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port21.Location = new System.Drawing.Point(14, 160);
            this.popButton_Port21.Name = "popButton_Port21";
            this.popButton_Port21.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port21.TabIndex = 40;
            this.popButton_Port21.TabStop = false;
            this.popButton_Port21.Tag = "21";
            this.popButton_Port21.Text = "21";
            this.popButton_Port21.ToolTipText = null;
            this.popButton_Port21.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port21.UseVisualStyleBackColor = true;
            this.popButton_Port21.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port18
            // 
            this.popButton_Port18.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port18.BackgroundImage")));
            this.popButton_Port18.BorderLineWidth = 4;
            this.popButton_Port18.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port18.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port18.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port18.FlatAppearance.BorderSize = 0;
            this.popButton_Port18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port18.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port18.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port18.Location = new System.Drawing.Point(58, 130);
            this.popButton_Port18.Name = "popButton_Port18";
            this.popButton_Port18.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port18.TabIndex = 37;
            this.popButton_Port18.TabStop = false;
            this.popButton_Port18.Tag = "18";
            this.popButton_Port18.Text = "18";
            this.popButton_Port18.ToolTipText = null;
            this.popButton_Port18.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port18.UseVisualStyleBackColor = true;
            this.popButton_Port18.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port19
            // 
            this.popButton_Port19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port19.BackgroundImage")));
            this.popButton_Port19.BorderLineWidth = 4;
            this.popButton_Port19.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port19.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port19.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port19.FlatAppearance.BorderSize = 0;
            this.popButton_Port19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Port19.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port19.Location = new System.Drawing.Point(108, 130);
            this.popButton_Port19.Name = "popButton_Port19";
            this.popButton_Port19.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port19.TabIndex = 38;
            this.popButton_Port19.TabStop = false;
            this.popButton_Port19.Tag = "19";
            this.popButton_Port19.Text = "19";
            this.popButton_Port19.ToolTipText = null;
            this.popButton_Port19.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port19.UseVisualStyleBackColor = true;
            this.popButton_Port19.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port20
            // 
            this.popButton_Port20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port20.BackgroundImage")));
            this.popButton_Port20.BorderLineWidth = 4;
            this.popButton_Port20.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port20.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port20.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port20.FlatAppearance.BorderSize = 0;
            this.popButton_Port20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port20.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port20.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port20.Location = new System.Drawing.Point(157, 130);
            this.popButton_Port20.Name = "popButton_Port20";
            this.popButton_Port20.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port20.TabIndex = 39;
            this.popButton_Port20.TabStop = false;
            this.popButton_Port20.Tag = "20";
            this.popButton_Port20.Text = "20";
            this.popButton_Port20.ToolTipText = null;
            this.popButton_Port20.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port20.UseVisualStyleBackColor = true;
            this.popButton_Port20.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port17
            // 
            this.popButton_Port17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port17.BackgroundImage")));
            this.popButton_Port17.BorderLineWidth = 4;
            this.popButton_Port17.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port17.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port17.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port17.FlatAppearance.BorderSize = 0;
            this.popButton_Port17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port17.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port17.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port17.Location = new System.Drawing.Point(14, 130);
            this.popButton_Port17.Name = "popButton_Port17";
            this.popButton_Port17.Size = new System.Drawing.Size(29, 25);
            this.popButton_Port17.TabIndex = 36;
            this.popButton_Port17.TabStop = false;
            this.popButton_Port17.Tag = "17";
            this.popButton_Port17.Text = "17";
            this.popButton_Port17.ToolTipText = null;
            this.popButton_Port17.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port17.UseVisualStyleBackColor = true;
            this.popButton_Port17.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port16
            // 
            this.popButton_Port16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port16.BackgroundImage")));
            this.popButton_Port16.BorderLineWidth = 4;
            this.popButton_Port16.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port16.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port16.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port16.FlatAppearance.BorderSize = 0;
            this.popButton_Port16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port16.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port16.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port16.Location = new System.Drawing.Point(156, 100);
            this.popButton_Port16.Name = "popButton_Port16";
            this.popButton_Port16.Size = new System.Drawing.Size(29, 25);
            this.popButton_Port16.TabIndex = 35;
            this.popButton_Port16.TabStop = false;
            this.popButton_Port16.Tag = "16";
            this.popButton_Port16.Text = "16";
            this.popButton_Port16.ToolTipText = null;
            this.popButton_Port16.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port16.UseVisualStyleBackColor = true;
            this.popButton_Port16.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port15
            // 
            this.popButton_Port15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port15.BackgroundImage")));
            this.popButton_Port15.BorderLineWidth = 4;
            this.popButton_Port15.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port15.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port15.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port15.FlatAppearance.BorderSize = 0;
            this.popButton_Port15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port15.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port15.Location = new System.Drawing.Point(107, 100);
            this.popButton_Port15.Name = "popButton_Port15";
            this.popButton_Port15.Size = new System.Drawing.Size(29, 25);
            this.popButton_Port15.TabIndex = 34;
            this.popButton_Port15.TabStop = false;
            this.popButton_Port15.Tag = "15";
            this.popButton_Port15.Text = "15";
            this.popButton_Port15.ToolTipText = null;
            this.popButton_Port15.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port15.UseVisualStyleBackColor = true;
            this.popButton_Port15.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port14
            // 
            this.popButton_Port14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port14.BackgroundImage")));
            this.popButton_Port14.BorderLineWidth = 4;
            this.popButton_Port14.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port14.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port14.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port14.FlatAppearance.BorderSize = 0;
            this.popButton_Port14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port14.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port14.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port14.Location = new System.Drawing.Point(57, 100);
            this.popButton_Port14.Name = "popButton_Port14";
            this.popButton_Port14.Size = new System.Drawing.Size(29, 25);
            this.popButton_Port14.TabIndex = 33;
            this.popButton_Port14.TabStop = false;
            this.popButton_Port14.Tag = "14";
            this.popButton_Port14.Text = "14";
            this.popButton_Port14.ToolTipText = null;
            this.popButton_Port14.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port14.UseVisualStyleBackColor = true;
            this.popButton_Port14.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port13
            // 
            this.popButton_Port13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port13.BackgroundImage")));
            this.popButton_Port13.BorderLineWidth = 4;
            this.popButton_Port13.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port13.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port13.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port13.FlatAppearance.BorderSize = 0;
            this.popButton_Port13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port13.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port13.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port13.Location = new System.Drawing.Point(13, 100);
            this.popButton_Port13.Name = "popButton_Port13";
            this.popButton_Port13.Size = new System.Drawing.Size(29, 25);
            this.popButton_Port13.TabIndex = 32;
            this.popButton_Port13.TabStop = false;
            this.popButton_Port13.Tag = "13";
            this.popButton_Port13.Text = "13";
            this.popButton_Port13.ToolTipText = null;
            this.popButton_Port13.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port13.UseVisualStyleBackColor = true;
            this.popButton_Port13.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port12
            // 
            this.popButton_Port12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port12.BackgroundImage")));
            this.popButton_Port12.BorderLineWidth = 4;
            this.popButton_Port12.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port12.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port12.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port12.FlatAppearance.BorderSize = 0;
            this.popButton_Port12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port12.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port12.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port12.Location = new System.Drawing.Point(156, 70);
            this.popButton_Port12.Name = "popButton_Port12";
            this.popButton_Port12.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port12.TabIndex = 31;
            this.popButton_Port12.TabStop = false;
            this.popButton_Port12.Tag = "12";
            this.popButton_Port12.Text = "12";
            this.popButton_Port12.ToolTipText = null;
            this.popButton_Port12.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port12.UseVisualStyleBackColor = true;
            this.popButton_Port12.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port11
            // 
            this.popButton_Port11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port11.BackgroundImage")));
            this.popButton_Port11.BorderLineWidth = 4;
            this.popButton_Port11.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port11.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port11.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port11.FlatAppearance.BorderSize = 0;
            this.popButton_Port11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port11.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port11.Location = new System.Drawing.Point(107, 70);
            this.popButton_Port11.Name = "popButton_Port11";
            this.popButton_Port11.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port11.TabIndex = 30;
            this.popButton_Port11.TabStop = false;
            this.popButton_Port11.Tag = "11";
            this.popButton_Port11.Text = "11";
            this.popButton_Port11.ToolTipText = null;
            this.popButton_Port11.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port11.UseVisualStyleBackColor = true;
            this.popButton_Port11.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port10
            // 
            this.popButton_Port10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port10.BackgroundImage")));
            this.popButton_Port10.BorderLineWidth = 4;
            this.popButton_Port10.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port10.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port10.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port10.FlatAppearance.BorderSize = 0;
            this.popButton_Port10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port10.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port10.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port10.Location = new System.Drawing.Point(57, 70);
            this.popButton_Port10.Name = "popButton_Port10";
            this.popButton_Port10.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port10.TabIndex = 29;
            this.popButton_Port10.TabStop = false;
            this.popButton_Port10.Tag = "10";
            this.popButton_Port10.Text = "10";
            this.popButton_Port10.ToolTipText = null;
            this.popButton_Port10.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port10.UseVisualStyleBackColor = true;
            this.popButton_Port10.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port9
            // 
            this.popButton_Port9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port9.BackgroundImage")));
            this.popButton_Port9.BorderLineWidth = 4;
            this.popButton_Port9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port9.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port9.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port9.FlatAppearance.BorderSize = 0;
            this.popButton_Port9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port9.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port9.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port9.Location = new System.Drawing.Point(13, 70);
            this.popButton_Port9.Name = "popButton_Port9";
            this.popButton_Port9.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port9.TabIndex = 28;
            this.popButton_Port9.TabStop = false;
            this.popButton_Port9.Tag = "9";
            this.popButton_Port9.Text = "9";
            this.popButton_Port9.ToolTipText = null;
            this.popButton_Port9.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port9.UseVisualStyleBackColor = true;
            this.popButton_Port9.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port6
            // 
            this.popButton_Port6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port6.BackgroundImage")));
            this.popButton_Port6.BorderLineWidth = 4;
            this.popButton_Port6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port6.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port6.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port6.FlatAppearance.BorderSize = 0;
            this.popButton_Port6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port6.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port6.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port6.Location = new System.Drawing.Point(57, 40);
            this.popButton_Port6.Name = "popButton_Port6";
            this.popButton_Port6.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port6.TabIndex = 24;
            this.popButton_Port6.TabStop = false;
            this.popButton_Port6.Tag = "6";
            this.popButton_Port6.Text = "6";
            this.popButton_Port6.ToolTipText = null;
            this.popButton_Port6.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port6.UseVisualStyleBackColor = true;
            this.popButton_Port6.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port7
            // 
            this.popButton_Port7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port7.BackgroundImage")));
            this.popButton_Port7.BorderLineWidth = 4;
            this.popButton_Port7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port7.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port7.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port7.FlatAppearance.BorderSize = 0;
            this.popButton_Port7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port7.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port7.Location = new System.Drawing.Point(107, 40);
            this.popButton_Port7.Name = "popButton_Port7";
            this.popButton_Port7.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port7.TabIndex = 25;
            this.popButton_Port7.TabStop = false;
            this.popButton_Port7.Tag = "7";
            this.popButton_Port7.Text = "7";
            this.popButton_Port7.ToolTipText = null;
            this.popButton_Port7.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port7.UseVisualStyleBackColor = true;
            this.popButton_Port7.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port8
            // 
            this.popButton_Port8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port8.BackgroundImage")));
            this.popButton_Port8.BorderLineWidth = 4;
            this.popButton_Port8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port8.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port8.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port8.FlatAppearance.BorderSize = 0;
            this.popButton_Port8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port8.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port8.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port8.Location = new System.Drawing.Point(156, 40);
            this.popButton_Port8.Name = "popButton_Port8";
            this.popButton_Port8.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port8.TabIndex = 26;
            this.popButton_Port8.TabStop = false;
            this.popButton_Port8.Tag = "8";
            this.popButton_Port8.Text = "8";
            this.popButton_Port8.ToolTipText = null;
            this.popButton_Port8.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port8.UseVisualStyleBackColor = true;
            this.popButton_Port8.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port5
            // 
            this.popButton_Port5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port5.BackgroundImage")));
            this.popButton_Port5.BorderLineWidth = 4;
            this.popButton_Port5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port5.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port5.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port5.FlatAppearance.BorderSize = 0;
            this.popButton_Port5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port5.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port5.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port5.Location = new System.Drawing.Point(13, 40);
            this.popButton_Port5.Name = "popButton_Port5";
            this.popButton_Port5.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port5.TabIndex = 21;
            this.popButton_Port5.TabStop = false;
            this.popButton_Port5.Tag = "5";
            this.popButton_Port5.Text = "5";
            this.popButton_Port5.ToolTipText = null;
            this.popButton_Port5.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port5.UseVisualStyleBackColor = true;
            this.popButton_Port5.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port4
            // 
            this.popButton_Port4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port4.BackgroundImage")));
            this.popButton_Port4.BorderLineWidth = 4;
            this.popButton_Port4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port4.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port4.FlatAppearance.BorderSize = 0;
            this.popButton_Port4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port4.ForeColor = System.Drawing.Color.Green;
            this.popButton_Port4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port4.Location = new System.Drawing.Point(156, 5);
            this.popButton_Port4.Name = "popButton_Port4";
            this.popButton_Port4.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port4.TabIndex = 20;
            this.popButton_Port4.TabStop = false;
            this.popButton_Port4.Tag = "4";
            this.popButton_Port4.Text = "4";
            this.popButton_Port4.ToolTipText = null;
            this.popButton_Port4.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port4.UseVisualStyleBackColor = true;
            this.popButton_Port4.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port3
            // 
            this.popButton_Port3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port3.BackgroundImage")));
            this.popButton_Port3.BorderLineWidth = 4;
            this.popButton_Port3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port3.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port3.FlatAppearance.BorderSize = 0;
            this.popButton_Port3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port3.Location = new System.Drawing.Point(107, 5);
            this.popButton_Port3.Name = "popButton_Port3";
            this.popButton_Port3.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port3.TabIndex = 19;
            this.popButton_Port3.TabStop = false;
            this.popButton_Port3.Tag = "3";
            this.popButton_Port3.Text = "3";
            this.popButton_Port3.ToolTipText = null;
            this.popButton_Port3.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port3.UseVisualStyleBackColor = true;
            this.popButton_Port3.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port2
            // 
            this.popButton_Port2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port2.BackgroundImage")));
            this.popButton_Port2.BorderLineWidth = 4;
            this.popButton_Port2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port2.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port2.FlatAppearance.BorderSize = 0;
            this.popButton_Port2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port2.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Port2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port2.Location = new System.Drawing.Point(57, 5);
            this.popButton_Port2.Name = "popButton_Port2";
            this.popButton_Port2.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port2.TabIndex = 18;
            this.popButton_Port2.TabStop = false;
            this.popButton_Port2.Tag = "2";
            this.popButton_Port2.Text = "2";
            this.popButton_Port2.ToolTipText = null;
            this.popButton_Port2.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port2.UseVisualStyleBackColor = true;
            this.popButton_Port2.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // popButton_Port1
            // 
            this.popButton_Port1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port1.BackgroundImage")));
            this.popButton_Port1.BorderLineWidth = 4;
            this.popButton_Port1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Port1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Port1.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Port1.FlatAppearance.BorderSize = 0;
            this.popButton_Port1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Port1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Port1.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Port1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Port1.Location = new System.Drawing.Point(13, 5);
            this.popButton_Port1.Name = "popButton_Port1";
            this.popButton_Port1.Size = new System.Drawing.Size(29, 24);
            this.popButton_Port1.TabIndex = 17;
            this.popButton_Port1.TabStop = false;
            this.popButton_Port1.Tag = "1";
            this.popButton_Port1.Text = "1";
            this.popButton_Port1.ToolTipText = null;
            this.popButton_Port1.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Port1.UseVisualStyleBackColor = true;
            this.popButton_Port1.Click += new System.EventHandler(this.popButton_Port_Click);
            // 
            // groupBox_CurSenderIndex
            // 
            this.groupBox_CurSenderIndex.Controls.Add(this.panel_senderScrollCT);
            this.groupBox_CurSenderIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_CurSenderIndex.Location = new System.Drawing.Point(3, 3);
            this.groupBox_CurSenderIndex.MaximumSize = new System.Drawing.Size(0, 130);
            this.groupBox_CurSenderIndex.Name = "groupBox_CurSenderIndex";
            this.groupBox_CurSenderIndex.Size = new System.Drawing.Size(234, 78);
            this.groupBox_CurSenderIndex.TabIndex = 0;
            this.groupBox_CurSenderIndex.TabStop = false;
            this.groupBox_CurSenderIndex.Text = "发送卡序号";
            // 
            // panel_senderScrollCT
            // 
            this.panel_senderScrollCT.AutoScroll = true;
            this.panel_senderScrollCT.Controls.Add(this.panel_senderContainer);
            this.panel_senderScrollCT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_senderScrollCT.Location = new System.Drawing.Point(3, 17);
            this.panel_senderScrollCT.MaximumSize = new System.Drawing.Size(0, 80);
            this.panel_senderScrollCT.Name = "panel_senderScrollCT";
            this.panel_senderScrollCT.Size = new System.Drawing.Size(228, 58);
            this.panel_senderScrollCT.TabIndex = 17;
            // 
            // panel_senderContainer
            // 
            this.panel_senderContainer.AutoScroll = true;
            this.panel_senderContainer.Controls.Add(this.popButton1);
            this.panel_senderContainer.Controls.Add(this.popButton2);
            this.panel_senderContainer.Controls.Add(this.popButton3);
            this.panel_senderContainer.Controls.Add(this.popButton4);
            this.panel_senderContainer.Controls.Add(this.popButton5);
            this.panel_senderContainer.Controls.Add(this.popButton6);
            this.panel_senderContainer.Controls.Add(this.popButton7);
            this.panel_senderContainer.Controls.Add(this.popButton8);
            this.panel_senderContainer.Controls.Add(this.popButton9);
            this.panel_senderContainer.Controls.Add(this.popButton10);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender1);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender10);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender2);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender9);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender3);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender8);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender4);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender7);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender5);
            this.panel_senderContainer.Controls.Add(this.popButton_Sender6);
            this.panel_senderContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_senderContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_senderContainer.Name = "panel_senderContainer";
            this.panel_senderContainer.Size = new System.Drawing.Size(228, 58);
            this.panel_senderContainer.TabIndex = 16;
            // 
            // popButton1
            // 
            this.popButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton1.BackgroundImage")));
            this.popButton1.BorderLineWidth = 4;
            this.popButton1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton1.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(208)))), ((int)(((byte)(206)))));
            this.popButton1.FlatAppearance.BorderSize = 0;
            this.popButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton1.Location = new System.Drawing.Point(10, 63);
            this.popButton1.Name = "popButton1";
            this.popButton1.Size = new System.Drawing.Size(29, 25);
            this.popButton1.TabIndex = 16;
            this.popButton1.TabStop = false;
            this.popButton1.Tag = "11";
            this.popButton1.Text = "11";
            this.popButton1.ToolTipText = null;
            this.popButton1.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(208)))), ((int)(((byte)(206)))));
            this.popButton1.UseVisualStyleBackColor = true;
            this.popButton1.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton2
            // 
            this.popButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton2.BackgroundImage")));
            this.popButton2.BorderLineWidth = 4;
            this.popButton2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton2.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(160)))), ((int)(((byte)(97)))));
            this.popButton2.FlatAppearance.BorderSize = 0;
            this.popButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton2.Location = new System.Drawing.Point(154, 93);
            this.popButton2.Name = "popButton2";
            this.popButton2.Size = new System.Drawing.Size(29, 25);
            this.popButton2.TabIndex = 25;
            this.popButton2.TabStop = false;
            this.popButton2.Tag = "20";
            this.popButton2.Text = "20";
            this.popButton2.ToolTipText = null;
            this.popButton2.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(160)))), ((int)(((byte)(97)))));
            this.popButton2.UseVisualStyleBackColor = true;
            this.popButton2.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton3
            // 
            this.popButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton3.BackgroundImage")));
            this.popButton3.BorderLineWidth = 4;
            this.popButton3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton3.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(230)))), ((int)(((byte)(172)))));
            this.popButton3.FlatAppearance.BorderSize = 0;
            this.popButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton3.Location = new System.Drawing.Point(44, 63);
            this.popButton3.Name = "popButton3";
            this.popButton3.Size = new System.Drawing.Size(29, 25);
            this.popButton3.TabIndex = 17;
            this.popButton3.TabStop = false;
            this.popButton3.Tag = "12";
            this.popButton3.Text = "12";
            this.popButton3.ToolTipText = null;
            this.popButton3.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(230)))), ((int)(((byte)(172)))));
            this.popButton3.UseVisualStyleBackColor = true;
            this.popButton3.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton4
            // 
            this.popButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton4.BackgroundImage")));
            this.popButton4.BorderLineWidth = 4;
            this.popButton4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton4.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(149)))), ((int)(((byte)(150)))));
            this.popButton4.FlatAppearance.BorderSize = 0;
            this.popButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton4.Location = new System.Drawing.Point(116, 93);
            this.popButton4.Name = "popButton4";
            this.popButton4.Size = new System.Drawing.Size(29, 25);
            this.popButton4.TabIndex = 24;
            this.popButton4.TabStop = false;
            this.popButton4.Tag = "19";
            this.popButton4.Text = "19";
            this.popButton4.ToolTipText = null;
            this.popButton4.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(149)))), ((int)(((byte)(150)))));
            this.popButton4.UseVisualStyleBackColor = true;
            this.popButton4.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton5
            // 
            this.popButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton5.BackgroundImage")));
            this.popButton5.BorderLineWidth = 4;
            this.popButton5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton5.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton5.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(226)))), ((int)(((byte)(125)))));
            this.popButton5.FlatAppearance.BorderSize = 0;
            this.popButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton5.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton5.Location = new System.Drawing.Point(80, 63);
            this.popButton5.Name = "popButton5";
            this.popButton5.Size = new System.Drawing.Size(29, 25);
            this.popButton5.TabIndex = 18;
            this.popButton5.TabStop = false;
            this.popButton5.Tag = "13";
            this.popButton5.Text = "13";
            this.popButton5.ToolTipText = null;
            this.popButton5.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(226)))), ((int)(((byte)(125)))));
            this.popButton5.UseVisualStyleBackColor = true;
            this.popButton5.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton6
            // 
            this.popButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton6.BackgroundImage")));
            this.popButton6.BorderLineWidth = 4;
            this.popButton6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton6.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton6.DownStyleBackColor = System.Drawing.Color.LightSkyBlue;
            this.popButton6.FlatAppearance.BorderSize = 0;
            this.popButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton6.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton6.Location = new System.Drawing.Point(80, 93);
            this.popButton6.Name = "popButton6";
            this.popButton6.Size = new System.Drawing.Size(29, 25);
            this.popButton6.TabIndex = 23;
            this.popButton6.TabStop = false;
            this.popButton6.Tag = "18";
            this.popButton6.Text = "18";
            this.popButton6.ToolTipText = null;
            this.popButton6.UpStyleBackColor = System.Drawing.Color.LightSkyBlue;
            this.popButton6.UseVisualStyleBackColor = true;
            this.popButton6.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton7
            // 
            this.popButton7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton7.BackgroundImage")));
            this.popButton7.BorderLineWidth = 4;
            this.popButton7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton7.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton7.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(151)))), ((int)(((byte)(255)))));
            this.popButton7.FlatAppearance.BorderSize = 0;
            this.popButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton7.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton7.Location = new System.Drawing.Point(116, 63);
            this.popButton7.Name = "popButton7";
            this.popButton7.Size = new System.Drawing.Size(29, 25);
            this.popButton7.TabIndex = 19;
            this.popButton7.TabStop = false;
            this.popButton7.Tag = "14";
            this.popButton7.Text = "14";
            this.popButton7.ToolTipText = null;
            this.popButton7.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(151)))), ((int)(((byte)(255)))));
            this.popButton7.UseVisualStyleBackColor = true;
            this.popButton7.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton8
            // 
            this.popButton8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton8.BackgroundImage")));
            this.popButton8.BorderLineWidth = 4;
            this.popButton8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton8.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton8.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(190)))), ((int)(((byte)(180)))));
            this.popButton8.FlatAppearance.BorderSize = 0;
            this.popButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton8.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton8.Location = new System.Drawing.Point(44, 93);
            this.popButton8.Name = "popButton8";
            this.popButton8.Size = new System.Drawing.Size(29, 25);
            this.popButton8.TabIndex = 22;
            this.popButton8.TabStop = false;
            this.popButton8.Tag = "17";
            this.popButton8.Text = "17";
            this.popButton8.ToolTipText = null;
            this.popButton8.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(190)))), ((int)(((byte)(180)))));
            this.popButton8.UseVisualStyleBackColor = true;
            this.popButton8.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton9
            // 
            this.popButton9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton9.BackgroundImage")));
            this.popButton9.BorderLineWidth = 4;
            this.popButton9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton9.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton9.DownStyleBackColor = System.Drawing.Color.LightCyan;
            this.popButton9.FlatAppearance.BorderSize = 0;
            this.popButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton9.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton9.Location = new System.Drawing.Point(154, 63);
            this.popButton9.Name = "popButton9";
            this.popButton9.Size = new System.Drawing.Size(29, 25);
            this.popButton9.TabIndex = 20;
            this.popButton9.TabStop = false;
            this.popButton9.Tag = "15";
            this.popButton9.Text = "15";
            this.popButton9.ToolTipText = null;
            this.popButton9.UpStyleBackColor = System.Drawing.Color.LightCyan;
            this.popButton9.UseVisualStyleBackColor = true;
            this.popButton9.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton10
            // 
            this.popButton10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton10.BackgroundImage")));
            this.popButton10.BorderLineWidth = 4;
            this.popButton10.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton10.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton10.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.popButton10.FlatAppearance.BorderSize = 0;
            this.popButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton10.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton10.Location = new System.Drawing.Point(10, 93);
            this.popButton10.Name = "popButton10";
            this.popButton10.Size = new System.Drawing.Size(29, 25);
            this.popButton10.TabIndex = 21;
            this.popButton10.TabStop = false;
            this.popButton10.Tag = "16";
            this.popButton10.Text = "16";
            this.popButton10.ToolTipText = null;
            this.popButton10.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.popButton10.UseVisualStyleBackColor = true;
            this.popButton10.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender1
            // 
            this.popButton_Sender1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender1.BackgroundImage")));
            this.popButton_Sender1.BorderLineWidth = 4;
            this.popButton_Sender1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender1.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(208)))), ((int)(((byte)(206)))));
            this.popButton_Sender1.FlatAppearance.BorderSize = 0;
            this.popButton_Sender1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender1.Location = new System.Drawing.Point(10, 2);
            this.popButton_Sender1.Name = "popButton_Sender1";
            this.popButton_Sender1.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender1.TabIndex = 6;
            this.popButton_Sender1.TabStop = false;
            this.popButton_Sender1.Tag = "1";
            this.popButton_Sender1.Text = "1";
            this.popButton_Sender1.ToolTipText = null;
            this.popButton_Sender1.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(208)))), ((int)(((byte)(206)))));
            this.popButton_Sender1.UseVisualStyleBackColor = true;
            this.popButton_Sender1.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender10
            // 
            this.popButton_Sender10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender10.BackgroundImage")));
            this.popButton_Sender10.BorderLineWidth = 4;
            this.popButton_Sender10.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender10.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender10.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(160)))), ((int)(((byte)(97)))));
            this.popButton_Sender10.FlatAppearance.BorderSize = 0;
            this.popButton_Sender10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender10.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender10.Location = new System.Drawing.Point(154, 32);
            this.popButton_Sender10.Name = "popButton_Sender10";
            this.popButton_Sender10.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender10.TabIndex = 15;
            this.popButton_Sender10.TabStop = false;
            this.popButton_Sender10.Tag = "10";
            this.popButton_Sender10.Text = "10";
            this.popButton_Sender10.ToolTipText = null;
            this.popButton_Sender10.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(160)))), ((int)(((byte)(97)))));
            this.popButton_Sender10.UseVisualStyleBackColor = true;
            this.popButton_Sender10.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender2
            // 
            this.popButton_Sender2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender2.BackgroundImage")));
            this.popButton_Sender2.BorderLineWidth = 4;
            this.popButton_Sender2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender2.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(230)))), ((int)(((byte)(172)))));
            this.popButton_Sender2.FlatAppearance.BorderSize = 0;
            this.popButton_Sender2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender2.Location = new System.Drawing.Point(44, 2);
            this.popButton_Sender2.Name = "popButton_Sender2";
            this.popButton_Sender2.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender2.TabIndex = 7;
            this.popButton_Sender2.TabStop = false;
            this.popButton_Sender2.Tag = "2";
            this.popButton_Sender2.Text = "2";
            this.popButton_Sender2.ToolTipText = null;
            this.popButton_Sender2.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(230)))), ((int)(((byte)(172)))));
            this.popButton_Sender2.UseVisualStyleBackColor = true;
            this.popButton_Sender2.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender9
            // 
            this.popButton_Sender9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender9.BackgroundImage")));
            this.popButton_Sender9.BorderLineWidth = 4;
            this.popButton_Sender9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender9.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender9.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(149)))), ((int)(((byte)(150)))));
            this.popButton_Sender9.FlatAppearance.BorderSize = 0;
            this.popButton_Sender9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender9.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender9.Location = new System.Drawing.Point(116, 32);
            this.popButton_Sender9.Name = "popButton_Sender9";
            this.popButton_Sender9.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender9.TabIndex = 14;
            this.popButton_Sender9.TabStop = false;
            this.popButton_Sender9.Tag = "9";
            this.popButton_Sender9.Text = "9";
            this.popButton_Sender9.ToolTipText = null;
            this.popButton_Sender9.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(149)))), ((int)(((byte)(150)))));
            this.popButton_Sender9.UseVisualStyleBackColor = true;
            this.popButton_Sender9.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender3
            // 
            this.popButton_Sender3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender3.BackgroundImage")));
            this.popButton_Sender3.BorderLineWidth = 4;
            this.popButton_Sender3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender3.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(226)))), ((int)(((byte)(125)))));
            this.popButton_Sender3.FlatAppearance.BorderSize = 0;
            this.popButton_Sender3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender3.Location = new System.Drawing.Point(80, 2);
            this.popButton_Sender3.Name = "popButton_Sender3";
            this.popButton_Sender3.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender3.TabIndex = 8;
            this.popButton_Sender3.TabStop = false;
            this.popButton_Sender3.Tag = "3";
            this.popButton_Sender3.Text = "3";
            this.popButton_Sender3.ToolTipText = null;
            this.popButton_Sender3.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(226)))), ((int)(((byte)(125)))));
            this.popButton_Sender3.UseVisualStyleBackColor = true;
            this.popButton_Sender3.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender8
            // 
            this.popButton_Sender8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender8.BackgroundImage")));
            this.popButton_Sender8.BorderLineWidth = 4;
            this.popButton_Sender8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender8.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender8.DownStyleBackColor = System.Drawing.Color.LightSkyBlue;
            this.popButton_Sender8.FlatAppearance.BorderSize = 0;
            this.popButton_Sender8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender8.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender8.Location = new System.Drawing.Point(80, 32);
            this.popButton_Sender8.Name = "popButton_Sender8";
            this.popButton_Sender8.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender8.TabIndex = 13;
            this.popButton_Sender8.TabStop = false;
            this.popButton_Sender8.Tag = "8";
            this.popButton_Sender8.Text = "8";
            this.popButton_Sender8.ToolTipText = null;
            this.popButton_Sender8.UpStyleBackColor = System.Drawing.Color.LightSkyBlue;
            this.popButton_Sender8.UseVisualStyleBackColor = true;
            this.popButton_Sender8.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender4
            // 
            this.popButton_Sender4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender4.BackgroundImage")));
            this.popButton_Sender4.BorderLineWidth = 4;
            this.popButton_Sender4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender4.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(151)))), ((int)(((byte)(255)))));
            this.popButton_Sender4.FlatAppearance.BorderSize = 0;
            this.popButton_Sender4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender4.Location = new System.Drawing.Point(116, 2);
            this.popButton_Sender4.Name = "popButton_Sender4";
            this.popButton_Sender4.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender4.TabIndex = 9;
            this.popButton_Sender4.TabStop = false;
            this.popButton_Sender4.Tag = "4";
            this.popButton_Sender4.Text = "4";
            this.popButton_Sender4.ToolTipText = null;
            this.popButton_Sender4.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(151)))), ((int)(((byte)(255)))));
            this.popButton_Sender4.UseVisualStyleBackColor = true;
            this.popButton_Sender4.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender7
            // 
            this.popButton_Sender7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender7.BackgroundImage")));
            this.popButton_Sender7.BorderLineWidth = 4;
            this.popButton_Sender7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender7.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender7.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(190)))), ((int)(((byte)(180)))));
            this.popButton_Sender7.FlatAppearance.BorderSize = 0;
            this.popButton_Sender7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender7.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender7.Location = new System.Drawing.Point(44, 32);
            this.popButton_Sender7.Name = "popButton_Sender7";
            this.popButton_Sender7.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender7.TabIndex = 12;
            this.popButton_Sender7.TabStop = false;
            this.popButton_Sender7.Tag = "7";
            this.popButton_Sender7.Text = "7";
            this.popButton_Sender7.ToolTipText = null;
            this.popButton_Sender7.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(190)))), ((int)(((byte)(180)))));
            this.popButton_Sender7.UseVisualStyleBackColor = true;
            this.popButton_Sender7.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender5
            // 
            this.popButton_Sender5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender5.BackgroundImage")));
            this.popButton_Sender5.BorderLineWidth = 4;
            this.popButton_Sender5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender5.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender5.DownStyleBackColor = System.Drawing.Color.LightCyan;
            this.popButton_Sender5.FlatAppearance.BorderSize = 0;
            this.popButton_Sender5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender5.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender5.Location = new System.Drawing.Point(154, 2);
            this.popButton_Sender5.Name = "popButton_Sender5";
            this.popButton_Sender5.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender5.TabIndex = 10;
            this.popButton_Sender5.TabStop = false;
            this.popButton_Sender5.Tag = "5";
            this.popButton_Sender5.Text = "5";
            this.popButton_Sender5.ToolTipText = null;
            this.popButton_Sender5.UpStyleBackColor = System.Drawing.Color.LightCyan;
            this.popButton_Sender5.UseVisualStyleBackColor = true;
            this.popButton_Sender5.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // popButton_Sender6
            // 
            this.popButton_Sender6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender6.BackgroundImage")));
            this.popButton_Sender6.BorderLineWidth = 4;
            this.popButton_Sender6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_Sender6.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Sender6.DownStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.popButton_Sender6.FlatAppearance.BorderSize = 0;
            this.popButton_Sender6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Sender6.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Sender6.Location = new System.Drawing.Point(10, 32);
            this.popButton_Sender6.Name = "popButton_Sender6";
            this.popButton_Sender6.Size = new System.Drawing.Size(29, 25);
            this.popButton_Sender6.TabIndex = 11;
            this.popButton_Sender6.TabStop = false;
            this.popButton_Sender6.Tag = "6";
            this.popButton_Sender6.Text = "6";
            this.popButton_Sender6.ToolTipText = null;
            this.popButton_Sender6.UpStyleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.popButton_Sender6.UseVisualStyleBackColor = true;
            this.popButton_Sender6.Click += new System.EventHandler(this.popButton_Sender_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl_Screen, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_ScaneSize, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_PortIndex, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_SourceConfig, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_CurSenderIndex, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(240, 521);
            this.tableLayoutPanel1.TabIndex = 60;
            // 
            // tabControl_Screen
            // 
            this.tabControl_Screen.Controls.Add(this.groupBox_FastLine);
            this.tabControl_Screen.Controls.Add(this.tabPage_Auto);
            this.tabControl_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Screen.Location = new System.Drawing.Point(3, 391);
            this.tabControl_Screen.Name = "tabControl_Screen";
            this.tabControl_Screen.SelectedIndex = 0;
            this.tabControl_Screen.Size = new System.Drawing.Size(234, 127);
            this.tabControl_Screen.TabIndex = 1;
            // 
            // groupBox_FastLine
            // 
            this.groupBox_FastLine.Controls.Add(this.ponButtonPanel1);
            this.groupBox_FastLine.Location = new System.Drawing.Point(4, 22);
            this.groupBox_FastLine.Name = "groupBox_FastLine";
            this.groupBox_FastLine.Padding = new System.Windows.Forms.Padding(3);
            this.groupBox_FastLine.Size = new System.Drawing.Size(226, 101);
            this.groupBox_FastLine.TabIndex = 0;
            this.groupBox_FastLine.Text = "快速配屏";
            this.groupBox_FastLine.UseVisualStyleBackColor = true;
            // 
            // ponButtonPanel1
            // 
            this.ponButtonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ponButtonPanel1.ItemMargin = 8;
            this.ponButtonPanel1.Location = new System.Drawing.Point(3, 3);
            this.ponButtonPanel1.Name = "ponButtonPanel1";
            this.ponButtonPanel1.Size = new System.Drawing.Size(220, 95);
            this.ponButtonPanel1.TabIndex = 0;
            this.ponButtonPanel1.OnSelectChange += new System.EventHandler<Nova.Control.PopButtonPannel.SelectFastLineEventArgs>(this.ponButtonPanel1_OnSelectChange);
            // 
            // tabPage_Auto
            // 
            this.tabPage_Auto.Controls.Add(this.popButton_up);
            this.tabPage_Auto.Controls.Add(this.popButton_down);
            this.tabPage_Auto.Controls.Add(this.popButton_left);
            this.tabPage_Auto.Controls.Add(this.popButton_right);
            this.tabPage_Auto.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Auto.Name = "tabPage_Auto";
            this.tabPage_Auto.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Auto.Size = new System.Drawing.Size(226, 101);
            this.tabPage_Auto.TabIndex = 1;
            this.tabPage_Auto.Text = "自动连屏.";
            this.tabPage_Auto.UseVisualStyleBackColor = true;
            // 
            // popButton_up
            // 
            this.popButton_up.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.popButton_up.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_up.BackgroundImage")));
            this.popButton_up.BorderLineWidth = 4;
            this.popButton_up.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_up.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_up.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_up.FlatAppearance.BorderSize = 0;
            this.popButton_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_up.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_up.ForeColor = System.Drawing.Color.AliceBlue;
            this.popButton_up.Image = ((System.Drawing.Image)(resources.GetObject("popButton_up.Image")));
            this.popButton_up.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_up.Location = new System.Drawing.Point(178, 7);
            this.popButton_up.Name = "popButton_up";
            this.popButton_up.Size = new System.Drawing.Size(40, 40);
            this.popButton_up.TabIndex = 20;
            this.popButton_up.TabStop = false;
            this.popButton_up.Tag = "3";
            this.popButton_up.ToolTipText = null;
            this.popButton_up.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_up.UseVisualStyleBackColor = true;
            this.popButton_up.Click += new System.EventHandler(this.popButton_right_Click);
            // 
            // popButton_down
            // 
            this.popButton_down.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.popButton_down.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_down.BackgroundImage")));
            this.popButton_down.BorderLineWidth = 4;
            this.popButton_down.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_down.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_down.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_down.FlatAppearance.BorderSize = 0;
            this.popButton_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_down.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_down.ForeColor = System.Drawing.Color.AliceBlue;
            this.popButton_down.Image = ((System.Drawing.Image)(resources.GetObject("popButton_down.Image")));
            this.popButton_down.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_down.Location = new System.Drawing.Point(63, 7);
            this.popButton_down.Name = "popButton_down";
            this.popButton_down.Size = new System.Drawing.Size(40, 40);
            this.popButton_down.TabIndex = 19;
            this.popButton_down.TabStop = false;
            this.popButton_down.Tag = "1";
            this.popButton_down.ToolTipText = null;
            this.popButton_down.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_down.UseVisualStyleBackColor = true;
            this.popButton_down.Click += new System.EventHandler(this.popButton_right_Click);
            // 
            // popButton_left
            // 
            this.popButton_left.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.popButton_left.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_left.BackgroundImage")));
            this.popButton_left.BorderLineWidth = 4;
            this.popButton_left.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_left.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_left.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_left.FlatAppearance.BorderSize = 0;
            this.popButton_left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_left.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_left.ForeColor = System.Drawing.Color.AliceBlue;
            this.popButton_left.Image = ((System.Drawing.Image)(resources.GetObject("popButton_left.Image")));
            this.popButton_left.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_left.Location = new System.Drawing.Point(123, 7);
            this.popButton_left.Name = "popButton_left";
            this.popButton_left.Size = new System.Drawing.Size(40, 40);
            this.popButton_left.TabIndex = 18;
            this.popButton_left.TabStop = false;
            this.popButton_left.Tag = "2";
            this.popButton_left.ToolTipText = null;
            this.popButton_left.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_left.UseVisualStyleBackColor = true;
            this.popButton_left.Click += new System.EventHandler(this.popButton_right_Click);
            // 
            // popButton_right
            // 
            this.popButton_right.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.popButton_right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_right.BackgroundImage")));
            this.popButton_right.BorderLineWidth = 4;
            this.popButton_right.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_right.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_right.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_right.FlatAppearance.BorderSize = 0;
            this.popButton_right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_right.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_right.ForeColor = System.Drawing.Color.AliceBlue;
            this.popButton_right.Image = ((System.Drawing.Image)(resources.GetObject("popButton_right.Image")));
            this.popButton_right.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_right.Location = new System.Drawing.Point(7, 7);
            this.popButton_right.Name = "popButton_right";
            this.popButton_right.Size = new System.Drawing.Size(40, 40);
            this.popButton_right.TabIndex = 17;
            this.popButton_right.TabStop = false;
            this.popButton_right.Tag = "0";
            this.popButton_right.ToolTipText = null;
            this.popButton_right.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_right.UseVisualStyleBackColor = true;
            this.popButton_right.Click += new System.EventHandler(this.popButton_right_Click);
            // 
            // panel_SourceConfig
            // 
            this.panel_SourceConfig.Controls.Add(this.popButton_DVI4);
            this.panel_SourceConfig.Controls.Add(this.popButton_DVI3);
            this.panel_SourceConfig.Controls.Add(this.popButton_DVI2);
            this.panel_SourceConfig.Controls.Add(this.popButton_DVI1);
            this.panel_SourceConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_SourceConfig.Location = new System.Drawing.Point(3, 87);
            this.panel_SourceConfig.Name = "panel_SourceConfig";
            this.panel_SourceConfig.Size = new System.Drawing.Size(234, 27);
            this.panel_SourceConfig.TabIndex = 6;
            // 
            // popButton_DVI4
            // 
            this.popButton_DVI4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.popButton_DVI4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DVI4.BackgroundImage")));
            this.popButton_DVI4.BorderLineWidth = 4;
            this.popButton_DVI4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_DVI4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_DVI4.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_DVI4.FlatAppearance.BorderSize = 0;
            this.popButton_DVI4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DVI4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_DVI4.ForeColor = System.Drawing.Color.Green;
            this.popButton_DVI4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_DVI4.Location = new System.Drawing.Point(186, 1);
            this.popButton_DVI4.Name = "popButton_DVI4";
            this.popButton_DVI4.Size = new System.Drawing.Size(42, 25);
            this.popButton_DVI4.TabIndex = 20;
            this.popButton_DVI4.TabStop = false;
            this.popButton_DVI4.Tag = "4";
            this.popButton_DVI4.Text = "DVI4";
            this.popButton_DVI4.ToolTipText = null;
            this.popButton_DVI4.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_DVI4.UseVisualStyleBackColor = true;
            this.popButton_DVI4.Click += new System.EventHandler(this.popButton_DVI_Click);
            // 
            // popButton_DVI3
            // 
            this.popButton_DVI3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.popButton_DVI3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DVI3.BackgroundImage")));
            this.popButton_DVI3.BorderLineWidth = 4;
            this.popButton_DVI3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_DVI3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_DVI3.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_DVI3.FlatAppearance.BorderSize = 0;
            this.popButton_DVI3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DVI3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_DVI3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_DVI3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_DVI3.Location = new System.Drawing.Point(131, 3);
            this.popButton_DVI3.Name = "popButton_DVI3";
            this.popButton_DVI3.Size = new System.Drawing.Size(42, 25);
            this.popButton_DVI3.TabIndex = 19;
            this.popButton_DVI3.TabStop = false;
            this.popButton_DVI3.Tag = "3";
            this.popButton_DVI3.Text = "DVI3";
            this.popButton_DVI3.ToolTipText = null;
            this.popButton_DVI3.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_DVI3.UseVisualStyleBackColor = true;
            this.popButton_DVI3.Click += new System.EventHandler(this.popButton_DVI_Click);
            // 
            // popButton_DVI2
            // 
            this.popButton_DVI2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.popButton_DVI2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DVI2.BackgroundImage")));
            this.popButton_DVI2.BorderLineWidth = 4;
            this.popButton_DVI2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_DVI2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_DVI2.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_DVI2.FlatAppearance.BorderSize = 0;
            this.popButton_DVI2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DVI2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_DVI2.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_DVI2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_DVI2.Location = new System.Drawing.Point(69, 1);
            this.popButton_DVI2.Name = "popButton_DVI2";
            this.popButton_DVI2.Size = new System.Drawing.Size(42, 25);
            this.popButton_DVI2.TabIndex = 18;
            this.popButton_DVI2.TabStop = false;
            this.popButton_DVI2.Tag = "2";
            this.popButton_DVI2.Text = "DVI2";
            this.popButton_DVI2.ToolTipText = null;
            this.popButton_DVI2.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_DVI2.UseVisualStyleBackColor = true;
            this.popButton_DVI2.Click += new System.EventHandler(this.popButton_DVI_Click);
            // 
            // popButton_DVI1
            // 
            this.popButton_DVI1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.popButton_DVI1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DVI1.BackgroundImage")));
            this.popButton_DVI1.BorderLineWidth = 4;
            this.popButton_DVI1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Colored;
            this.popButton_DVI1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_DVI1.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_DVI1.FlatAppearance.BorderSize = 0;
            this.popButton_DVI1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DVI1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_DVI1.ForeColor = System.Drawing.Color.Blue;
            this.popButton_DVI1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_DVI1.Location = new System.Drawing.Point(5, 2);
            this.popButton_DVI1.Name = "popButton_DVI1";
            this.popButton_DVI1.Size = new System.Drawing.Size(42, 25);
            this.popButton_DVI1.TabIndex = 17;
            this.popButton_DVI1.TabStop = false;
            this.popButton_DVI1.Tag = "1";
            this.popButton_DVI1.Text = "DVI1";
            this.popButton_DVI1.ToolTipText = null;
            this.popButton_DVI1.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_DVI1.UseVisualStyleBackColor = true;
            this.popButton_DVI1.Click += new System.EventHandler(this.popButton_DVI_Click);
            // 
            // checkBox_ShowLine
            // 
            this.checkBox_ShowLine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_ShowLine.AutoEllipsis = true;
            this.checkBox_ShowLine.Location = new System.Drawing.Point(333, 7);
            this.checkBox_ShowLine.Name = "checkBox_ShowLine";
            this.checkBox_ShowLine.Size = new System.Drawing.Size(80, 20);
            this.checkBox_ShowLine.TabIndex = 9;
            this.checkBox_ShowLine.Text = "隐藏走线";
            this.checkBox_ShowLine.UseVisualStyleBackColor = true;
            this.checkBox_ShowLine.CheckedChanged += new System.EventHandler(this.checkBox_ShowLine_CheckedChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_EditIndex,
            this.ToolStripMenuItem_Clear});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(149, 48);
            // 
            // ToolStripMenuItem_EditIndex
            // 
            this.ToolStripMenuItem_EditIndex.Name = "ToolStripMenuItem_EditIndex";
            this.ToolStripMenuItem_EditIndex.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_EditIndex.Text = "修改起始序号";
            this.ToolStripMenuItem_EditIndex.Click += new System.EventHandler(this.ToolStripMenuItem_EditIndex_Click);
            // 
            // ToolStripMenuItem_Clear
            // 
            this.ToolStripMenuItem_Clear.Name = "ToolStripMenuItem_Clear";
            this.ToolStripMenuItem_Clear.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_Clear.Text = "清除";
            this.ToolStripMenuItem_Clear.Click += new System.EventHandler(this.ToolStripMenuItem_Clear_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 430);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 59;
            this.label1.Text = "      ";
            // 
            // button_ClearGridOneScan
            // 
            this.button_ClearGridOneScan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ClearGridOneScan.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.Back;
            this.button_ClearGridOneScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_ClearGridOneScan.Location = new System.Drawing.Point(510, 3);
            this.button_ClearGridOneScan.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.button_ClearGridOneScan.Name = "button_ClearGridOneScan";
            this.button_ClearGridOneScan.Size = new System.Drawing.Size(28, 28);
            this.button_ClearGridOneScan.TabIndex = 62;
            this.toolTip1.SetToolTip(this.button_ClearGridOneScan, "回退");
            this.button_ClearGridOneScan.UseVisualStyleBackColor = true;
            this.button_ClearGridOneScan.Click += new System.EventHandler(this.button_ClearGridOneScan_Click);
            // 
            // button_ClearPortAllScan
            // 
            this.button_ClearPortAllScan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ClearPortAllScan.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.Undo;
            this.button_ClearPortAllScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_ClearPortAllScan.Location = new System.Drawing.Point(544, 3);
            this.button_ClearPortAllScan.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.button_ClearPortAllScan.Name = "button_ClearPortAllScan";
            this.button_ClearPortAllScan.Size = new System.Drawing.Size(28, 28);
            this.button_ClearPortAllScan.TabIndex = 63;
            this.toolTip1.SetToolTip(this.button_ClearPortAllScan, "撤销");
            this.button_ClearPortAllScan.UseVisualStyleBackColor = true;
            this.button_ClearPortAllScan.Click += new System.EventHandler(this.button_ClearPortAllScan_Click);
            // 
            // comboBox_tag
            // 
            this.comboBox_tag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_tag.CausesValidation = false;
            this.comboBox_tag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tag.FormattingEnabled = true;
            this.comboBox_tag.Items.AddRange(new object[] {
            "Red",
            "Green",
            "Blue"});
            this.comboBox_tag.Location = new System.Drawing.Point(419, 7);
            this.comboBox_tag.Name = "comboBox_tag";
            this.comboBox_tag.Size = new System.Drawing.Size(50, 20);
            this.comboBox_tag.TabIndex = 61;
            this.comboBox_tag.Tag = "";
            this.comboBox_tag.SelectedIndexChanged += new System.EventHandler(this.comboBox_tag_SelectedIndexChanged);
            // 
            // label_zoom
            // 
            this.label_zoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_zoom.AutoEllipsis = true;
            this.label_zoom.Location = new System.Drawing.Point(248, 619);
            this.label_zoom.Name = "label_zoom";
            this.label_zoom.Size = new System.Drawing.Size(52, 20);
            this.label_zoom.TabIndex = 68;
            this.label_zoom.Text = "缩放：";
            // 
            // zoom_count
            // 
            this.zoom_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zoom_count.AutoSize = true;
            this.zoom_count.Location = new System.Drawing.Point(511, 621);
            this.zoom_count.Name = "zoom_count";
            this.zoom_count.Size = new System.Drawing.Size(11, 12);
            this.zoom_count.TabIndex = 67;
            this.zoom_count.Text = "1";
            // 
            // tabBaseInfo2
            // 
            this.tabBaseInfo2.ColumnCount = 14;
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabBaseInfo2.Controls.Add(this.label_scannerColumnsSD, 0, 0);
            this.tabBaseInfo2.Controls.Add(this.numberTextBox_scannerCols, 1, 0);
            this.tabBaseInfo2.Controls.Add(this.crystalButton_ClearPortAllScan, 12, 0);
            this.tabBaseInfo2.Controls.Add(this.label_scannerRowsSD, 2, 0);
            this.tabBaseInfo2.Controls.Add(this.crystalButton_ClearGridOneScan, 11, 0);
            this.tabBaseInfo2.Controls.Add(this.numberTextBox_scannerRows, 3, 0);
            this.tabBaseInfo2.Controls.Add(this.crystalButton_Clear, 4, 0);
            this.tabBaseInfo2.Controls.Add(this.checkBox_ShowLine, 5, 0);
            this.tabBaseInfo2.Controls.Add(this.comboBox_tag, 6, 0);
            this.tabBaseInfo2.Controls.Add(this.button_Sign, 7, 0);
            this.tabBaseInfo2.Controls.Add(this.button_ClearGridOneScan, 9, 0);
            this.tabBaseInfo2.Controls.Add(this.button_ClearPortAllScan, 10, 0);
            this.tabBaseInfo2.Controls.Add(this.linkLabel_Daizai, 13, 0);
            this.tabBaseInfo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBaseInfo2.Location = new System.Drawing.Point(3, 43);
            this.tabBaseInfo2.Name = "tabBaseInfo2";
            this.tabBaseInfo2.RowCount = 1;
            this.tabBaseInfo2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabBaseInfo2.Size = new System.Drawing.Size(893, 34);
            this.tabBaseInfo2.TabIndex = 69;
            // 
            // crystalButton_ClearGridOneScan
            // 
            this.crystalButton_ClearGridOneScan.AutoEllipsis = true;
            this.crystalButton_ClearGridOneScan.BackColor = System.Drawing.Color.Transparent;
            this.crystalButton_ClearGridOneScan.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.Back;
            this.crystalButton_ClearGridOneScan.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ClearGridOneScan.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearGridOneScan.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_ClearGridOneScan.ButtonCornorRadius = 3;
            this.crystalButton_ClearGridOneScan.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearGridOneScan.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_ClearGridOneScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalButton_ClearGridOneScan.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ClearGridOneScan.IsButtonFoucs = false;
            this.crystalButton_ClearGridOneScan.Location = new System.Drawing.Point(585, 3);
            this.crystalButton_ClearGridOneScan.Name = "crystalButton_ClearGridOneScan";
            this.crystalButton_ClearGridOneScan.Size = new System.Drawing.Size(20, 28);
            this.crystalButton_ClearGridOneScan.TabIndex = 2;
            this.crystalButton_ClearGridOneScan.Text = "回退";
            this.crystalButton_ClearGridOneScan.Transparency = 50;
            this.crystalButton_ClearGridOneScan.UseVisualStyleBackColor = false;
            this.crystalButton_ClearGridOneScan.Visible = false;
            this.crystalButton_ClearGridOneScan.Click += new System.EventHandler(this.crystalButton_ClearGridOneScan_Click);
            // 
            // button_Sign
            // 
            this.button_Sign.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.标记;
            this.button_Sign.CausesValidation = false;
            this.button_Sign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Sign.Location = new System.Drawing.Point(475, 3);
            this.button_Sign.Name = "button_Sign";
            this.button_Sign.Size = new System.Drawing.Size(26, 28);
            this.button_Sign.TabIndex = 35;
            this.button_Sign.UseVisualStyleBackColor = true;
            this.button_Sign.Click += new System.EventHandler(this.button_Sign_Click);
            // 
            // linkLabel_Daizai
            // 
            this.linkLabel_Daizai.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkLabel_Daizai.AutoEllipsis = true;
            this.linkLabel_Daizai.AutoSize = true;
            this.linkLabel_Daizai.Location = new System.Drawing.Point(837, 11);
            this.linkLabel_Daizai.Name = "linkLabel_Daizai";
            this.linkLabel_Daizai.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_Daizai.TabIndex = 64;
            this.linkLabel_Daizai.TabStop = true;
            this.linkLabel_Daizai.Text = "网口带载";
            this.linkLabel_Daizai.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupBox_startPositionSD
            // 
            this.groupBox_startPositionSD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_startPositionSD.Controls.Add(this.tableLayoutPanel3);
            this.groupBox_startPositionSD.Location = new System.Drawing.Point(250, 3);
            this.groupBox_startPositionSD.Name = "groupBox_startPositionSD";
            this.groupBox_startPositionSD.Size = new System.Drawing.Size(905, 100);
            this.groupBox_startPositionSD.TabIndex = 70;
            this.groupBox_startPositionSD.TabStop = false;
            this.groupBox_startPositionSD.Text = "基本信息";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tabBaseInfo1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tabBaseInfo2, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(899, 80);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // tabBaseInfo1
            // 
            this.tabBaseInfo1.ColumnCount = 17;
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabBaseInfo1.Controls.Add(this.linkLabel_DVIOffset, 1, 0);
            this.tabBaseInfo1.Controls.Add(this.label_XSD, 2, 0);
            this.tabBaseInfo1.Controls.Add(this.label_YSD, 4, 0);
            this.tabBaseInfo1.Controls.Add(this.numberTextBox_screenX, 3, 0);
            this.tabBaseInfo1.Controls.Add(this.numberTextBox_screenY, 5, 0);
            this.tabBaseInfo1.Controls.Add(this.label_VirtualMode, 6, 0);
            this.tabBaseInfo1.Controls.Add(this.checkBox_IsUseVirtual, 7, 0);
            this.tabBaseInfo1.Controls.Add(this.button_VirtualMode, 8, 0);
            this.tabBaseInfo1.Controls.Add(this.chk_IsEnableSync, 9, 0);
            this.tabBaseInfo1.Controls.Add(this.checkBox_3DEnable, 10, 0);
            this.tabBaseInfo1.Controls.Add(this.checkBox_scaleY, 11, 0);
            this.tabBaseInfo1.Controls.Add(this.checkBox_scaleX, 12, 0);
            this.tabBaseInfo1.Controls.Add(this.lb_ScreenTotalSize, 13, 0);
            this.tabBaseInfo1.Controls.Add(this.label_flag, 15, 0);
            this.tabBaseInfo1.Controls.Add(this.numberTextBox_TotalH, 16, 0);
            this.tabBaseInfo1.Controls.Add(this.numberTextBox_TotalW, 14, 0);
            this.tabBaseInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBaseInfo1.Location = new System.Drawing.Point(3, 3);
            this.tabBaseInfo1.Name = "tabBaseInfo1";
            this.tabBaseInfo1.RowCount = 1;
            this.tabBaseInfo1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabBaseInfo1.Size = new System.Drawing.Size(893, 34);
            this.tabBaseInfo1.TabIndex = 0;
            // 
            // linkLabel_DVIOffset
            // 
            this.linkLabel_DVIOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel_DVIOffset.AutoSize = true;
            this.linkLabel_DVIOffset.Location = new System.Drawing.Point(3, 11);
            this.linkLabel_DVIOffset.Name = "linkLabel_DVIOffset";
            this.linkLabel_DVIOffset.Size = new System.Drawing.Size(41, 12);
            this.linkLabel_DVIOffset.TabIndex = 72;
            this.linkLabel_DVIOffset.TabStop = true;
            this.linkLabel_DVIOffset.Text = "坐标：";
            this.linkLabel_DVIOffset.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_DVIOffset_LinkClicked);
            // 
            // scannerDataGridView_scannerCollection
            // 
            this.scannerDataGridView_scannerCollection.AllowUserToAddRows = false;
            this.scannerDataGridView_scannerCollection.AllowUserToResizeColumns = false;
            this.scannerDataGridView_scannerCollection.AllowUserToResizeRows = false;
            this.scannerDataGridView_scannerCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scannerDataGridView_scannerCollection.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scannerDataGridView_scannerCollection.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.scannerDataGridView_scannerCollection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.DarkGreen;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.scannerDataGridView_scannerCollection.DefaultCellStyle = dataGridViewCellStyle3;
            this.scannerDataGridView_scannerCollection.DivideLineColor = System.Drawing.Color.RoyalBlue;
            this.scannerDataGridView_scannerCollection.DivideLineWidth = 1;
            this.scannerDataGridView_scannerCollection.EnableHeadersVisualStyles = false;
            this.scannerDataGridView_scannerCollection.IsScannerGridAutoSize = true;
            this.scannerDataGridView_scannerCollection.IsVirtualSender = false;
            this.scannerDataGridView_scannerCollection.Location = new System.Drawing.Point(253, 104);
            this.scannerDataGridView_scannerCollection.MultiSelect = false;
            this.scannerDataGridView_scannerCollection.Name = "scannerDataGridView_scannerCollection";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scannerDataGridView_scannerCollection.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.scannerDataGridView_scannerCollection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scannerDataGridView_scannerCollection.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.scannerDataGridView_scannerCollection.RowTemplate.Height = 23;
            this.scannerDataGridView_scannerCollection.ScannerCols = 0;
            this.scannerDataGridView_scannerCollection.ScannerGridHeight = 80;
            this.scannerDataGridView_scannerCollection.ScannerGridWidth = 95;
            this.scannerDataGridView_scannerCollection.ScannerRows = 0;
            this.scannerDataGridView_scannerCollection.ScreenModel = SyveTra.GigabitSystem.Control.ScreenConfigModle.Normal;
            this.scannerDataGridView_scannerCollection.SelectCellBorderColor = System.Drawing.Color.Transparent;
            this.scannerDataGridView_scannerCollection.SelectCellHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(123)))));
            this.scannerDataGridView_scannerCollection.SelectCellLineWidth = 3;
            this.scannerDataGridView_scannerCollection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.scannerDataGridView_scannerCollection.Size = new System.Drawing.Size(905, 511);
            this.scannerDataGridView_scannerCollection.TabIndex = 24;
            this.scannerDataGridView_scannerCollection.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.scannerDataGridView_scannerCollection_CellMouseClick);
            this.scannerDataGridView_scannerCollection.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.scannerDataGridView_scannerCollection_CellMouseDown);
            this.scannerDataGridView_scannerCollection.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.scannerDataGridView_scannerCollection_CellMouseLeave);
            this.scannerDataGridView_scannerCollection.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.scannerDataGridView_scannerCollection_CellMouseMove);
            this.scannerDataGridView_scannerCollection.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.scannerDataGridView_scannerCollection_CellMouseUp);
            this.scannerDataGridView_scannerCollection.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scannerDataGridView_scannerCollection_Scroll);
            this.scannerDataGridView_scannerCollection.Paint += new System.Windows.Forms.PaintEventHandler(this.scannerDataGridView_scannerCollection_Paint);
            this.scannerDataGridView_scannerCollection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scannerDataGridView_scannerCollection_KeyDown);
            this.scannerDataGridView_scannerCollection.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.scannerDataGridView_scannerCollection_PreviewKeyDown);
            this.scannerDataGridView_scannerCollection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.scannerDataGridView_scannerCollection_MouseDown);
            // 
            // UC_LEDScreen_Standard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_startPositionSD);
            this.Controls.Add(this.label_zoom);
            this.Controls.Add(this.zoom_count);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.scannerDataGridView_scannerCollection);
            this.Controls.Add(this.label_alartSD);
            this.Controls.Add(this.label1);
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "UC_LEDScreen_Standard";
            this.Size = new System.Drawing.Size(1166, 639);
            this.Load += new System.EventHandler(this.UC_LEDScreen_Standard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerHeight)).EndInit();
            this.groupBox_ScaneSize.ResumeLayout(false);
            this.groupBox_PortIndex.ResumeLayout(false);
            this.panel_portScrollCT.ResumeLayout(false);
            this.panel_portContainer.ResumeLayout(false);
            this.groupBox_CurSenderIndex.ResumeLayout(false);
            this.panel_senderScrollCT.ResumeLayout(false);
            this.panel_senderContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl_Screen.ResumeLayout(false);
            this.groupBox_FastLine.ResumeLayout(false);
            this.tabPage_Auto.ResumeLayout(false);
            this.panel_SourceConfig.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.tabBaseInfo2.ResumeLayout(false);
            this.tabBaseInfo2.PerformLayout();
            this.groupBox_startPositionSD.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tabBaseInfo1.ResumeLayout(false);
            this.tabBaseInfo1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scannerDataGridView_scannerCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_scannerWidthSD;
        private System.Windows.Forms.Label label_scannerHeightSD;
        private System.Windows.Forms.Label label_XSD;
        private Nova.Control.NumberTextBox numberTextBox_screenX;
        private System.Windows.Forms.Label label_YSD;
        private Nova.Control.NumberTextBox numberTextBox_screenY;
        private System.Windows.Forms.Label lb_ScreenTotalSize;
        private System.Windows.Forms.Label label_flag;
        private Nova.Control.NumberTextBox numberTextBox_TotalH;
        private Nova.Control.NumberTextBox numberTextBox_TotalW;
        private System.Windows.Forms.CheckBox chk_IsEnableSync;
        private System.Windows.Forms.Button button_VirtualMode;
        private System.Windows.Forms.CheckBox checkBox_IsUseVirtual;
        private System.Windows.Forms.CheckBox checkBox_scaleY;
        private System.Windows.Forms.CheckBox checkBox_scaleX;
        private System.Windows.Forms.Label label_VirtualMode;
        private System.Windows.Forms.CheckBox checkBox_3DEnable;
        private System.Windows.Forms.Label label_scannerRowsSD;
        private Nova.Control.NumberTextBox numberTextBox_scannerRows;
        private System.Windows.Forms.Label label_scannerColumnsSD;
        private Nova.Control.NumberTextBox numberTextBox_scannerCols;
        private System.Windows.Forms.NumericUpDown numericUpDown_scannerWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_scannerHeight;
        private System.Windows.Forms.Label label_alartSD;
        private Nova.Control.CrystalButton crystalButton_Clear;
        private Nova.Control.CrystalButton crystalButton_ClearPortAllScan;
        private System.Windows.Forms.CheckBox checkBox_IsNull;
        private System.Windows.Forms.GroupBox groupBox_ScaneSize;
        private Nova.Control.CrystalButton crystalButton_SetRows;
        private Nova.Control.CrystalButton crystalButton_SetCols;
        private Nova.Control.CrystalButton crystalButton_SetSize;
        private System.Windows.Forms.GroupBox groupBox_PortIndex;
        private System.Windows.Forms.Panel panel_portScrollCT;
        private System.Windows.Forms.Panel panel_portContainer;
        private Nova.Control.Button.PopButton popButton_Port40;
        private Nova.Control.Button.PopButton popButton_Port39;
        private Nova.Control.Button.PopButton popButton_Port38;
        private Nova.Control.Button.PopButton popButton_Port37;
        private Nova.Control.Button.PopButton popButton_Port36;
        private Nova.Control.Button.PopButton popButton_Port35;
        private Nova.Control.Button.PopButton popButton_Port34;
        private Nova.Control.Button.PopButton popButton_Port33;
        private Nova.Control.Button.PopButton popButton_Port30;
        private Nova.Control.Button.PopButton popButton_Port31;
        private Nova.Control.Button.PopButton popButton_Port32;
        private Nova.Control.Button.PopButton popButton_Port29;
        private Nova.Control.Button.PopButton popButton_Port26;
        private Nova.Control.Button.PopButton popButton_Port27;
        private Nova.Control.Button.PopButton popButton_Port28;
        private Nova.Control.Button.PopButton popButton_Port25;
        private Nova.Control.Button.PopButton popButton_Port22;
        private Nova.Control.Button.PopButton popButton_Port23;
        private Nova.Control.Button.PopButton popButton_Port24;
        private Nova.Control.Button.PopButton popButton_Port21;
        private Nova.Control.Button.PopButton popButton_Port18;
        private Nova.Control.Button.PopButton popButton_Port19;
        private Nova.Control.Button.PopButton popButton_Port20;
        private Nova.Control.Button.PopButton popButton_Port17;
        private Nova.Control.Button.PopButton popButton_Port16;
        private Nova.Control.Button.PopButton popButton_Port15;
        private Nova.Control.Button.PopButton popButton_Port14;
        private Nova.Control.Button.PopButton popButton_Port13;
        private Nova.Control.Button.PopButton popButton_Port12;
        private Nova.Control.Button.PopButton popButton_Port11;
        private Nova.Control.Button.PopButton popButton_Port10;
        private Nova.Control.Button.PopButton popButton_Port9;
        private Nova.Control.Button.PopButton popButton_Port6;
        private Nova.Control.Button.PopButton popButton_Port7;
        private Nova.Control.Button.PopButton popButton_Port8;
        private Nova.Control.Button.PopButton popButton_Port5;
        private Nova.Control.Button.PopButton popButton_Port4;
        private Nova.Control.Button.PopButton popButton_Port3;
        private Nova.Control.Button.PopButton popButton_Port2;
        private Nova.Control.Button.PopButton popButton_Port1;
        private System.Windows.Forms.GroupBox groupBox_CurSenderIndex;
        private System.Windows.Forms.Panel panel_senderScrollCT;
        private System.Windows.Forms.Panel panel_senderContainer;
        private Nova.Control.Button.PopButton popButton1;
        private Nova.Control.Button.PopButton popButton2;
        private Nova.Control.Button.PopButton popButton3;
        private Nova.Control.Button.PopButton popButton4;
        private Nova.Control.Button.PopButton popButton5;
        private Nova.Control.Button.PopButton popButton6;
        private Nova.Control.Button.PopButton popButton7;
        private Nova.Control.Button.PopButton popButton8;
        private Nova.Control.Button.PopButton popButton9;
        private Nova.Control.Button.PopButton popButton10;
        private Nova.Control.Button.PopButton popButton_Sender1;
        private Nova.Control.Button.PopButton popButton_Sender10;
        private Nova.Control.Button.PopButton popButton_Sender2;
        private Nova.Control.Button.PopButton popButton_Sender9;
        private Nova.Control.Button.PopButton popButton_Sender3;
        private Nova.Control.Button.PopButton popButton_Sender8;
        private Nova.Control.Button.PopButton popButton_Sender4;
        private Nova.Control.Button.PopButton popButton_Sender7;
        private Nova.Control.Button.PopButton popButton_Sender5;
        private Nova.Control.Button.PopButton popButton_Sender6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabControl_Screen;
        private System.Windows.Forms.TabPage groupBox_FastLine;
        private Nova.Control.PopButtonPannel.PonButtonPanel ponButtonPanel1;
        private System.Windows.Forms.TabPage tabPage_Auto;
        private Nova.Control.Button.PopButton popButton_up;
        private Nova.Control.Button.PopButton popButton_down;
        private Nova.Control.Button.PopButton popButton_left;
        private Nova.Control.Button.PopButton popButton_right;
        private System.Windows.Forms.Panel panel_SourceConfig;
        private Nova.Control.Button.PopButton popButton_DVI4;
        private Nova.Control.Button.PopButton popButton_DVI3;
        private Nova.Control.Button.PopButton popButton_DVI2;
        private Nova.Control.Button.PopButton popButton_DVI1;
        private System.Windows.Forms.CheckBox checkBox_ShowLine;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_EditIndex;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Clear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button_ClearGridOneScan;
        private System.Windows.Forms.Button button_ClearPortAllScan;
        private Nova.Control.ComboBoxWithTooltip comboBox_tag;
        private System.Windows.Forms.Label label_zoom;
        private System.Windows.Forms.Label zoom_count;
        private System.Windows.Forms.TableLayoutPanel tabBaseInfo2;
        private Nova.Control.CrystalButton crystalButton_ClearGridOneScan;
        private System.Windows.Forms.Button button_Sign;
        private System.Windows.Forms.LinkLabel linkLabel_Daizai;
        private System.Windows.Forms.GroupBox groupBox_startPositionSD;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tabBaseInfo1;
        private System.Windows.Forms.LinkLabel linkLabel_DVIOffset;
        private SyveTra.GigabitSystem.Control.ScannerDataGridView scannerDataGridView_scannerCollection;
    }
}
