namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Standard : System.Windows.Forms.UserControl, I_UC_LEDScreen
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_LEDScreen_Standard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            label_scannerWidthSD = new System.Windows.Forms.Label();
            label_scannerHeightSD = new System.Windows.Forms.Label();
            label_XSD = new System.Windows.Forms.Label();
            numberTextBox_screenX = new Nova.Control.NumberTextBox();
            label_YSD = new System.Windows.Forms.Label();
            numberTextBox_screenY = new Nova.Control.NumberTextBox();
            lb_ScreenTotalSize = new System.Windows.Forms.Label();
            label_flag = new System.Windows.Forms.Label();
            numberTextBox_TotalH = new Nova.Control.NumberTextBox();
            numberTextBox_TotalW = new Nova.Control.NumberTextBox();
            chk_IsEnableSync = new System.Windows.Forms.CheckBox();
            button_VirtualMode = new System.Windows.Forms.Button();
            checkBox_IsUseVirtual = new System.Windows.Forms.CheckBox();
            checkBox_scaleY = new System.Windows.Forms.CheckBox();
            checkBox_scaleX = new System.Windows.Forms.CheckBox();
            label_VirtualMode = new System.Windows.Forms.Label();
            checkBox_3DEnable = new System.Windows.Forms.CheckBox();
            label_scannerRowsSD = new System.Windows.Forms.Label();
            numberTextBox_scannerRows = new Nova.Control.NumberTextBox();
            label_scannerColumnsSD = new System.Windows.Forms.Label();
            numberTextBox_scannerCols = new Nova.Control.NumberTextBox();
            numericUpDown_scannerWidth = new System.Windows.Forms.NumericUpDown();
            numericUpDown_scannerHeight = new System.Windows.Forms.NumericUpDown();
            label_alartSD = new System.Windows.Forms.Label();
            crystalButton_Clear = new Nova.Control.CrystalButton();
            crystalButton_ClearPortAllScan = new Nova.Control.CrystalButton();
            checkBox_IsNull = new System.Windows.Forms.CheckBox();
            groupBox_ScaneSize = new System.Windows.Forms.GroupBox();
            crystalButton_SetRows = new Nova.Control.CrystalButton();
            crystalButton_SetCols = new Nova.Control.CrystalButton();
            crystalButton_SetSize = new Nova.Control.CrystalButton();
            groupBox_PortIndex = new System.Windows.Forms.GroupBox();
            panel_portScrollCT = new System.Windows.Forms.Panel();
            panel_portContainer = new System.Windows.Forms.Panel();
            popButton_Port40 = new Nova.Control.Button.PopButton();
            popButton_Port39 = new Nova.Control.Button.PopButton();
            popButton_Port38 = new Nova.Control.Button.PopButton();
            popButton_Port37 = new Nova.Control.Button.PopButton();
            popButton_Port36 = new Nova.Control.Button.PopButton();
            popButton_Port35 = new Nova.Control.Button.PopButton();
            popButton_Port34 = new Nova.Control.Button.PopButton();
            popButton_Port33 = new Nova.Control.Button.PopButton();
            popButton_Port30 = new Nova.Control.Button.PopButton();
            popButton_Port31 = new Nova.Control.Button.PopButton();
            popButton_Port32 = new Nova.Control.Button.PopButton();
            popButton_Port29 = new Nova.Control.Button.PopButton();
            popButton_Port26 = new Nova.Control.Button.PopButton();
            popButton_Port27 = new Nova.Control.Button.PopButton();
            popButton_Port28 = new Nova.Control.Button.PopButton();
            popButton_Port25 = new Nova.Control.Button.PopButton();
            popButton_Port22 = new Nova.Control.Button.PopButton();
            popButton_Port23 = new Nova.Control.Button.PopButton();
            popButton_Port24 = new Nova.Control.Button.PopButton();
            popButton_Port21 = new Nova.Control.Button.PopButton();
            popButton_Port18 = new Nova.Control.Button.PopButton();
            popButton_Port19 = new Nova.Control.Button.PopButton();
            popButton_Port20 = new Nova.Control.Button.PopButton();
            popButton_Port17 = new Nova.Control.Button.PopButton();
            popButton_Port16 = new Nova.Control.Button.PopButton();
            popButton_Port15 = new Nova.Control.Button.PopButton();
            popButton_Port14 = new Nova.Control.Button.PopButton();
            popButton_Port13 = new Nova.Control.Button.PopButton();
            popButton_Port12 = new Nova.Control.Button.PopButton();
            popButton_Port11 = new Nova.Control.Button.PopButton();
            popButton_Port10 = new Nova.Control.Button.PopButton();
            popButton_Port9 = new Nova.Control.Button.PopButton();
            popButton_Port6 = new Nova.Control.Button.PopButton();
            popButton_Port7 = new Nova.Control.Button.PopButton();
            popButton_Port8 = new Nova.Control.Button.PopButton();
            popButton_Port5 = new Nova.Control.Button.PopButton();
            popButton_Port4 = new Nova.Control.Button.PopButton();
            popButton_Port3 = new Nova.Control.Button.PopButton();
            popButton_Port2 = new Nova.Control.Button.PopButton();
            popButton_Port1 = new Nova.Control.Button.PopButton();
            groupBox_CurSenderIndex = new System.Windows.Forms.GroupBox();
            panel_senderScrollCT = new System.Windows.Forms.Panel();
            panel_senderContainer = new System.Windows.Forms.Panel();
            popButton1 = new Nova.Control.Button.PopButton();
            popButton2 = new Nova.Control.Button.PopButton();
            popButton3 = new Nova.Control.Button.PopButton();
            popButton4 = new Nova.Control.Button.PopButton();
            popButton5 = new Nova.Control.Button.PopButton();
            popButton6 = new Nova.Control.Button.PopButton();
            popButton7 = new Nova.Control.Button.PopButton();
            popButton8 = new Nova.Control.Button.PopButton();
            popButton9 = new Nova.Control.Button.PopButton();
            popButton10 = new Nova.Control.Button.PopButton();
            popButton_Sender1 = new Nova.Control.Button.PopButton();
            popButton_Sender10 = new Nova.Control.Button.PopButton();
            popButton_Sender2 = new Nova.Control.Button.PopButton();
            popButton_Sender9 = new Nova.Control.Button.PopButton();
            popButton_Sender3 = new Nova.Control.Button.PopButton();
            popButton_Sender8 = new Nova.Control.Button.PopButton();
            popButton_Sender4 = new Nova.Control.Button.PopButton();
            popButton_Sender7 = new Nova.Control.Button.PopButton();
            popButton_Sender5 = new Nova.Control.Button.PopButton();
            popButton_Sender6 = new Nova.Control.Button.PopButton();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tabControl_Screen = new System.Windows.Forms.TabControl();
            groupBox_FastLine = new System.Windows.Forms.TabPage();
            ponButtonPanel1 = new Nova.Control.PopButtonPannel.PonButtonPanel();
            tabPage_Auto = new System.Windows.Forms.TabPage();
            popButton_up = new Nova.Control.Button.PopButton();
            popButton_down = new Nova.Control.Button.PopButton();
            popButton_left = new Nova.Control.Button.PopButton();
            popButton_right = new Nova.Control.Button.PopButton();
            panel_SourceConfig = new System.Windows.Forms.Panel();
            popButton_DVI4 = new Nova.Control.Button.PopButton();
            popButton_DVI3 = new Nova.Control.Button.PopButton();
            popButton_DVI2 = new Nova.Control.Button.PopButton();
            popButton_DVI1 = new Nova.Control.Button.PopButton();
            checkBox_ShowLine = new System.Windows.Forms.CheckBox();
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            ToolStripMenuItem_EditIndex = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_Clear = new System.Windows.Forms.ToolStripMenuItem();
            toolTip1 = new System.Windows.Forms.ToolTip();
            button_ClearGridOneScan = new System.Windows.Forms.Button();
            button_ClearPortAllScan = new System.Windows.Forms.Button();
            comboBox_tag = new Nova.Control.ComboBoxWithTooltip();
            label_zoom = new System.Windows.Forms.Label();
            zoom_count = new System.Windows.Forms.Label();
            tabBaseInfo2 = new System.Windows.Forms.TableLayoutPanel();
            crystalButton_ClearGridOneScan = new Nova.Control.CrystalButton();
            button_Sign = new System.Windows.Forms.Button();
            linkLabel_Daizai = new System.Windows.Forms.LinkLabel();
            groupBox_startPositionSD = new System.Windows.Forms.GroupBox();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            tabBaseInfo1 = new System.Windows.Forms.TableLayoutPanel();
            linkLabel_DVIOffset = new System.Windows.Forms.LinkLabel();
            scannerDataGridView_scannerCollection = new SyveTra.GigabitSystem.Control.ScannerDataGridView();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_scannerWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_scannerHeight)).BeginInit();
            groupBox_ScaneSize.SuspendLayout();
            groupBox_PortIndex.SuspendLayout();
            panel_portScrollCT.SuspendLayout();
            panel_portContainer.SuspendLayout();
            groupBox_CurSenderIndex.SuspendLayout();
            panel_senderScrollCT.SuspendLayout();
            panel_senderContainer.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tabControl_Screen.SuspendLayout();
            groupBox_FastLine.SuspendLayout();
            tabPage_Auto.SuspendLayout();
            panel_SourceConfig.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            tabBaseInfo2.SuspendLayout();
            groupBox_startPositionSD.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tabBaseInfo1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(scannerDataGridView_scannerCollection)).BeginInit();
            SuspendLayout();
            // 
            // label_scannerWidthSD
            // 
            label_scannerWidthSD.AutoEllipsis = true;
            label_scannerWidthSD.Location = new System.Drawing.Point(6, 22);
            label_scannerWidthSD.Name = "label_scannerWidthSD";
            label_scannerWidthSD.Size = new System.Drawing.Size(55, MAX_SENDERCOUNT);
            label_scannerWidthSD.TabIndex = 9;
            label_scannerWidthSD.Text = "宽度:";
            // 
            // label_scannerHeightSD
            // 
            label_scannerHeightSD.AutoEllipsis = true;
            label_scannerHeightSD.Location = new System.Drawing.Point(6, 48);
            label_scannerHeightSD.Name = "label_scannerHeightSD";
            label_scannerHeightSD.Size = new System.Drawing.Size(55, MAX_SENDERCOUNT);
            label_scannerHeightSD.TabIndex = 11;
            label_scannerHeightSD.Text = "高度:";
            // 
            // label_XSD
            // 
            label_XSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_XSD.AutoSize = true;
            label_XSD.Location = new System.Drawing.Point(50, 11);
            label_XSD.Name = "label_XSD";
            label_XSD.Size = new System.Drawing.Size(17, 12);
            label_XSD.TabIndex = 3;
            label_XSD.Text = "X:";
            // 
            // numberTextBox_screenX
            // 
            numberTextBox_screenX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            numberTextBox_screenX.IsTrimZeroBefore = true;
            numberTextBox_screenX.Location = new System.Drawing.Point(73, 6);
            numberTextBox_screenX.Name = "numberTextBox_screenX";
            numberTextBox_screenX.Size = new System.Drawing.Size(40, 21);
            numberTextBox_screenX.TabIndex = 0;
            numberTextBox_screenX.Text = "0";
            numberTextBox_screenX.TextChanged += numberTextBox_screenX_TextChanged;
            numberTextBox_screenX.Validating += numberTextBox_screenX_Validating;
            // 
            // label_YSD
            // 
            label_YSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_YSD.AutoSize = true;
            label_YSD.Location = new System.Drawing.Point(119, 11);
            label_YSD.Name = "label_YSD";
            label_YSD.Size = new System.Drawing.Size(17, 12);
            label_YSD.TabIndex = 1;
            label_YSD.Text = "Y:";
            // 
            // numberTextBox_screenY
            // 
            numberTextBox_screenY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            numberTextBox_screenY.IsTrimZeroBefore = true;
            numberTextBox_screenY.Location = new System.Drawing.Point(142, 6);
            numberTextBox_screenY.Name = "numberTextBox_screenY";
            numberTextBox_screenY.Size = new System.Drawing.Size(40, 21);
            numberTextBox_screenY.TabIndex = 1;
            numberTextBox_screenY.Text = "0";
            numberTextBox_screenY.TextChanged += numberTextBox_screenY_TextChanged;
            numberTextBox_screenY.Validating += numberTextBox_screenY_Validating;
            // 
            // lb_ScreenTotalSize
            // 
            lb_ScreenTotalSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lb_ScreenTotalSize.AutoEllipsis = true;
            lb_ScreenTotalSize.Location = new System.Drawing.Point(653, 7);
            lb_ScreenTotalSize.Name = "lb_ScreenTotalSize";
            lb_ScreenTotalSize.Size = new System.Drawing.Size(70, MAX_SENDERCOUNT);
            lb_ScreenTotalSize.TabIndex = 34;
            lb_ScreenTotalSize.Text = "总屏大小:";
            lb_ScreenTotalSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_flag
            // 
            label_flag.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_flag.AutoSize = true;
            label_flag.Location = new System.Drawing.Point(782, 11);
            label_flag.Name = "label_flag";
            label_flag.Size = new System.Drawing.Size(11, 12);
            label_flag.TabIndex = 32;
            label_flag.Text = "x";
            // 
            // numberTextBox_TotalH
            // 
            numberTextBox_TotalH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            numberTextBox_TotalH.Enabled = false;
            numberTextBox_TotalH.IsTrimZeroBefore = true;
            numberTextBox_TotalH.Location = new System.Drawing.Point(799, 6);
            numberTextBox_TotalH.Name = "numberTextBox_TotalH";
            numberTextBox_TotalH.Size = new System.Drawing.Size(47, 21);
            numberTextBox_TotalH.TabIndex = 31;
            numberTextBox_TotalH.Text = "128";
            numberTextBox_TotalH.KeyDown += numberTextBox_TotalH_KeyDown;
            numberTextBox_TotalH.Leave += numberTextBox_TotalH_Leave;
            // 
            // numberTextBox_TotalW
            // 
            numberTextBox_TotalW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            numberTextBox_TotalW.Enabled = false;
            numberTextBox_TotalW.IsTrimZeroBefore = true;
            numberTextBox_TotalW.Location = new System.Drawing.Point(729, 6);
            numberTextBox_TotalW.Name = "numberTextBox_TotalW";
            numberTextBox_TotalW.Size = new System.Drawing.Size(47, 21);
            numberTextBox_TotalW.TabIndex = 30;
            numberTextBox_TotalW.Text = "128";
            numberTextBox_TotalW.KeyDown += numberTextBox_TotalW_KeyDown;
            numberTextBox_TotalW.Leave += numberTextBox_TotalW_Leave;
            // 
            // chk_IsEnableSync
            // 
            chk_IsEnableSync.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chk_IsEnableSync.AutoEllipsis = true;
            chk_IsEnableSync.Location = new System.Drawing.Point(369, 7);
            chk_IsEnableSync.Name = "chk_IsEnableSync";
            chk_IsEnableSync.Size = new System.Drawing.Size(75, MAX_SENDERCOUNT);
            chk_IsEnableSync.TabIndex = 29;
            chk_IsEnableSync.Text = "启用同步";
            chk_IsEnableSync.UseVisualStyleBackColor = true;
            chk_IsEnableSync.CheckedChanged += chk_IsEnableSync_CheckedChanged;
            // 
            // button_VirtualMode
            // 
            button_VirtualMode.Enabled = false;
            button_VirtualMode.Location = new System.Drawing.Point(319, 3);
            button_VirtualMode.Name = "button_VirtualMode";
            button_VirtualMode.Size = new System.Drawing.Size(44, 28);
            button_VirtualMode.TabIndex = 3;
            button_VirtualMode.UseVisualStyleBackColor = true;
            button_VirtualMode.Click += button_VirtualMode_Click;
            // 
            // checkBox_IsUseVirtual
            // 
            checkBox_IsUseVirtual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            checkBox_IsUseVirtual.AutoEllipsis = true;
            checkBox_IsUseVirtual.Location = new System.Drawing.Point(263, 7);
            checkBox_IsUseVirtual.Name = "checkBox_IsUseVirtual";
            checkBox_IsUseVirtual.Size = new System.Drawing.Size(50, MAX_SENDERCOUNT);
            checkBox_IsUseVirtual.TabIndex = 2;
            checkBox_IsUseVirtual.Text = "启用";
            checkBox_IsUseVirtual.UseVisualStyleBackColor = true;
            checkBox_IsUseVirtual.CheckedChanged += checkBox_IsUseVirtual_CheckedChanged;
            checkBox_IsUseVirtual.Click += checkBox_IsUseVirtual_Click;
            // 
            // checkBox_scaleY
            // 
            checkBox_scaleY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            checkBox_scaleY.AutoSize = true;
            checkBox_scaleY.Location = new System.Drawing.Point(521, 9);
            checkBox_scaleY.Name = "checkBox_scaleY";
            checkBox_scaleY.Size = new System.Drawing.Size(60, 16);
            checkBox_scaleY.TabIndex = 5;
            checkBox_scaleY.Text = "Y: 2×";
            checkBox_scaleY.UseVisualStyleBackColor = true;
            checkBox_scaleY.Visible = false;
            // 
            // checkBox_scaleX
            // 
            checkBox_scaleX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            checkBox_scaleX.AutoSize = true;
            checkBox_scaleX.Location = new System.Drawing.Point(587, 9);
            checkBox_scaleX.Name = "checkBox_scaleX";
            checkBox_scaleX.Size = new System.Drawing.Size(60, 16);
            checkBox_scaleX.TabIndex = 4;
            checkBox_scaleX.Text = "X: 2×";
            checkBox_scaleX.UseVisualStyleBackColor = true;
            checkBox_scaleX.Visible = false;
            // 
            // label_VirtualMode
            // 
            label_VirtualMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_VirtualMode.AutoEllipsis = true;
            label_VirtualMode.Location = new System.Drawing.Point(188, 7);
            label_VirtualMode.Name = "label_VirtualMode";
            label_VirtualMode.Size = new System.Drawing.Size(69, MAX_SENDERCOUNT);
            label_VirtualMode.TabIndex = 24;
            label_VirtualMode.Text = "虚拟模式:";
            label_VirtualMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_3DEnable
            // 
            checkBox_3DEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            checkBox_3DEnable.AutoEllipsis = true;
            checkBox_3DEnable.Location = new System.Drawing.Point(450, 7);
            checkBox_3DEnable.Name = "checkBox_3DEnable";
            checkBox_3DEnable.Size = new System.Drawing.Size(65, MAX_SENDERCOUNT);
            checkBox_3DEnable.TabIndex = 29;
            checkBox_3DEnable.Text = "启用3D";
            checkBox_3DEnable.UseVisualStyleBackColor = true;
            checkBox_3DEnable.Visible = false;
            checkBox_3DEnable.Click += checkBox_3DEnable_Click;
            // 
            // label_scannerRowsSD
            // 
            label_scannerRowsSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_scannerRowsSD.AutoEllipsis = true;
            label_scannerRowsSD.Location = new System.Drawing.Point(135, 7);
            label_scannerRowsSD.Name = "label_scannerRowsSD";
            label_scannerRowsSD.Size = new System.Drawing.Size(80, MAX_SENDERCOUNT);
            label_scannerRowsSD.TabIndex = 10;
            label_scannerRowsSD.Text = "接收卡行数:";
            label_scannerRowsSD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numberTextBox_scannerRows
            // 
            numberTextBox_scannerRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            numberTextBox_scannerRows.IsTrimZeroBefore = true;
            numberTextBox_scannerRows.Location = new System.Drawing.Point(221, 6);
            numberTextBox_scannerRows.Name = "numberTextBox_scannerRows";
            numberTextBox_scannerRows.Size = new System.Drawing.Size(40, 21);
            numberTextBox_scannerRows.TabIndex = 7;
            numberTextBox_scannerRows.Text = "1";
            numberTextBox_scannerRows.KeyDown += numberTextBox_scannerRows_KeyDown;
            numberTextBox_scannerRows.Validating += numberTextBox_scannerRows_Validating;
            // 
            // label_scannerColumnsSD
            // 
            label_scannerColumnsSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label_scannerColumnsSD.AutoEllipsis = true;
            label_scannerColumnsSD.Location = new System.Drawing.Point(3, 7);
            label_scannerColumnsSD.Name = "label_scannerColumnsSD";
            label_scannerColumnsSD.Size = new System.Drawing.Size(80, MAX_SENDERCOUNT);
            label_scannerColumnsSD.TabIndex = 5;
            label_scannerColumnsSD.Text = "接收卡列数:";
            label_scannerColumnsSD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numberTextBox_scannerCols
            // 
            numberTextBox_scannerCols.Anchor = System.Windows.Forms.AnchorStyles.Left;
            numberTextBox_scannerCols.IsTrimZeroBefore = true;
            numberTextBox_scannerCols.Location = new System.Drawing.Point(89, 6);
            numberTextBox_scannerCols.Name = "numberTextBox_scannerCols";
            numberTextBox_scannerCols.Size = new System.Drawing.Size(40, 21);
            numberTextBox_scannerCols.TabIndex = 6;
            numberTextBox_scannerCols.Text = "1";
            numberTextBox_scannerCols.KeyDown += numberTextBox_scannerCols_KeyDown;
            numberTextBox_scannerCols.Validating += numberTextBox_scannerCols_Validating;
            // 
            // numericUpDown_scannerWidth
            // 
            numericUpDown_scannerWidth.Location = new System.Drawing.Point(67, 18);
            numericUpDown_scannerWidth.Maximum = new decimal(new int[] { 32768, 0, 0, 0 });
            numericUpDown_scannerWidth.Name = "numericUpDown_scannerWidth";
            numericUpDown_scannerWidth.Size = new System.Drawing.Size(54, 21);
            numericUpDown_scannerWidth.TabIndex = 0;
            numericUpDown_scannerWidth.Value = new decimal(new int[] { DefaultScannerSize, 0, 0, 0 });
            numericUpDown_scannerWidth.Enter += numericUpDown_scannerWidth_Enter;
            numericUpDown_scannerWidth.Validating += numericUpDown_scannerWidth_Validating;
            // 
            // numericUpDown_scannerHeight
            // 
            numericUpDown_scannerHeight.Location = new System.Drawing.Point(67, 46);
            numericUpDown_scannerHeight.Maximum = new decimal(new int[] { 32768, 0, 0, 0 });
            numericUpDown_scannerHeight.Name = "numericUpDown_scannerHeight";
            numericUpDown_scannerHeight.Size = new System.Drawing.Size(54, 21);
            numericUpDown_scannerHeight.TabIndex = 1;
            numericUpDown_scannerHeight.Value = new decimal(new int[] { DefaultScannerSize, 0, 0, 0 });
            numericUpDown_scannerHeight.Enter += numericUpDown_scannerHeight_Enter;
            numericUpDown_scannerHeight.Validating += numericUpDown_scannerHeight_Validating;
            // 
            // label_alartSD
            // 
            label_alartSD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            label_alartSD.AutoEllipsis = true;
            label_alartSD.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label_alartSD.Location = new System.Drawing.Point(538, 619);
            label_alartSD.Name = "label_alartSD";
            label_alartSD.Size = new System.Drawing.Size(634, 19);
            label_alartSD.TabIndex = 33;
            label_alartSD.Text = "提示：设置好宽度和高度后，点击鼠标左键或者方向键可以按顺序设置每张接收卡信息,右键可撤销!";
            // 
            // crystalButton_Clear
            // 
            crystalButton_Clear.AutoEllipsis = true;
            crystalButton_Clear.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_Clear.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            crystalButton_Clear.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_Clear.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            crystalButton_Clear.ButtonCornorRadius = 3;
            crystalButton_Clear.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_Clear.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            crystalButton_Clear.Dock = System.Windows.Forms.DockStyle.Fill;
            crystalButton_Clear.ForeColor = System.Drawing.Color.Black;
            crystalButton_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_Clear.IsButtonFoucs = false;
            crystalButton_Clear.Location = new System.Drawing.Point(267, 3);
            crystalButton_Clear.Name = "crystalButton_Clear";
            crystalButton_Clear.Size = new System.Drawing.Size(60, 28);
            crystalButton_Clear.TabIndex = 8;
            crystalButton_Clear.Text = "全部重置";
            crystalButton_Clear.Transparency = 50;
            crystalButton_Clear.UseVisualStyleBackColor = false;
            crystalButton_Clear.Click += crystalButton_Clear_Click;
            // 
            // crystalButton_ClearPortAllScan
            // 
            crystalButton_ClearPortAllScan.AutoEllipsis = true;
            crystalButton_ClearPortAllScan.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_ClearPortAllScan.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            crystalButton_ClearPortAllScan.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_ClearPortAllScan.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            crystalButton_ClearPortAllScan.ButtonCornorRadius = 3;
            crystalButton_ClearPortAllScan.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_ClearPortAllScan.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            crystalButton_ClearPortAllScan.Dock = System.Windows.Forms.DockStyle.Fill;
            crystalButton_ClearPortAllScan.ForeColor = System.Drawing.Color.Black;
            crystalButton_ClearPortAllScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_ClearPortAllScan.IsButtonFoucs = false;
            crystalButton_ClearPortAllScan.Location = new System.Drawing.Point(611, 3);
            crystalButton_ClearPortAllScan.Name = "crystalButton_ClearPortAllScan";
            crystalButton_ClearPortAllScan.Size = new System.Drawing.Size(MAX_SENDERCOUNT, 28);
            crystalButton_ClearPortAllScan.TabIndex = 3;
            crystalButton_ClearPortAllScan.Text = "撤销";
            crystalButton_ClearPortAllScan.Transparency = 50;
            crystalButton_ClearPortAllScan.UseVisualStyleBackColor = false;
            crystalButton_ClearPortAllScan.Visible = false;
            crystalButton_ClearPortAllScan.Click += crystalButton_ClearPortAllScan_Click;
            // 
            // checkBox_IsNull
            // 
            checkBox_IsNull.AutoEllipsis = true;
            checkBox_IsNull.Location = new System.Drawing.Point(6, 76);
            checkBox_IsNull.Name = "checkBox_IsNull";
            checkBox_IsNull.Size = new System.Drawing.Size(93, MAX_SENDERCOUNT);
            checkBox_IsNull.TabIndex = 4;
            checkBox_IsNull.Text = "位置留空";
            checkBox_IsNull.UseVisualStyleBackColor = false;
            checkBox_IsNull.Click += checkBox_IsNull_Click;
            // 
            // groupBox_ScaneSize
            // 
            groupBox_ScaneSize.Controls.Add(crystalButton_SetRows);
            groupBox_ScaneSize.Controls.Add(crystalButton_SetCols);
            groupBox_ScaneSize.Controls.Add(checkBox_IsNull);
            groupBox_ScaneSize.Controls.Add(crystalButton_SetSize);
            groupBox_ScaneSize.Controls.Add(numericUpDown_scannerWidth);
            groupBox_ScaneSize.Controls.Add(numericUpDown_scannerHeight);
            groupBox_ScaneSize.Controls.Add(label_scannerHeightSD);
            groupBox_ScaneSize.Controls.Add(label_scannerWidthSD);
            groupBox_ScaneSize.Location = new System.Drawing.Point(3, 280);
            groupBox_ScaneSize.Name = "groupBox_ScaneSize";
            groupBox_ScaneSize.Size = new System.Drawing.Size(234, 105);
            groupBox_ScaneSize.TabIndex = 3;
            groupBox_ScaneSize.TabStop = false;
            groupBox_ScaneSize.Text = "接收卡大小";
            // 
            // crystalButton_SetRows
            // 
            crystalButton_SetRows.AutoEllipsis = true;
            crystalButton_SetRows.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SetRows.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            crystalButton_SetRows.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_SetRows.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            crystalButton_SetRows.ButtonCornorRadius = 3;
            crystalButton_SetRows.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_SetRows.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            crystalButton_SetRows.ForeColor = System.Drawing.Color.Black;
            crystalButton_SetRows.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SetRows.IsButtonFoucs = false;
            crystalButton_SetRows.Location = new System.Drawing.Point(141, 44);
            crystalButton_SetRows.Name = "crystalButton_SetRows";
            crystalButton_SetRows.Size = new System.Drawing.Size(84, 23);
            crystalButton_SetRows.TabIndex = 13;
            crystalButton_SetRows.Text = "应用至整行";
            crystalButton_SetRows.Transparency = 50;
            crystalButton_SetRows.UseVisualStyleBackColor = false;
            crystalButton_SetRows.Click += crystalButton_SetRow_Click;
            // 
            // crystalButton_SetCols
            // 
            crystalButton_SetCols.AutoEllipsis = true;
            crystalButton_SetCols.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SetCols.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            crystalButton_SetCols.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_SetCols.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            crystalButton_SetCols.ButtonCornorRadius = 3;
            crystalButton_SetCols.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_SetCols.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            crystalButton_SetCols.ForeColor = System.Drawing.Color.Black;
            crystalButton_SetCols.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SetCols.IsButtonFoucs = false;
            crystalButton_SetCols.Location = new System.Drawing.Point(141, 17);
            crystalButton_SetCols.Name = "crystalButton_SetCols";
            crystalButton_SetCols.Size = new System.Drawing.Size(84, 23);
            crystalButton_SetCols.TabIndex = 12;
            crystalButton_SetCols.Text = "应用至整列";
            crystalButton_SetCols.Transparency = 50;
            crystalButton_SetCols.UseVisualStyleBackColor = false;
            crystalButton_SetCols.Click += crystalButton_SetCol_Click;
            // 
            // crystalButton_SetSize
            // 
            crystalButton_SetSize.AutoEllipsis = true;
            crystalButton_SetSize.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_SetSize.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            crystalButton_SetSize.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_SetSize.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            crystalButton_SetSize.ButtonCornorRadius = 3;
            crystalButton_SetSize.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_SetSize.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            crystalButton_SetSize.ForeColor = System.Drawing.Color.Black;
            crystalButton_SetSize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_SetSize.IsButtonFoucs = false;
            crystalButton_SetSize.Location = new System.Drawing.Point(114, 71);
            crystalButton_SetSize.Name = "crystalButton_SetSize";
            crystalButton_SetSize.Size = new System.Drawing.Size(112, 25);
            crystalButton_SetSize.TabIndex = 2;
            crystalButton_SetSize.Text = "应用到当前网口";
            crystalButton_SetSize.Transparency = 50;
            crystalButton_SetSize.UseVisualStyleBackColor = false;
            crystalButton_SetSize.Click += crystalButton_SetSize_Click;
            // 
            // groupBox_PortIndex
            // 
            groupBox_PortIndex.Controls.Add(panel_portScrollCT);
            groupBox_PortIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox_PortIndex.Location = new System.Drawing.Point(3, 120);
            groupBox_PortIndex.MaximumSize = new System.Drawing.Size(0, 140);
            groupBox_PortIndex.Name = "groupBox_PortIndex";
            groupBox_PortIndex.Size = new System.Drawing.Size(234, 140);
            groupBox_PortIndex.TabIndex = 1;
            groupBox_PortIndex.TabStop = false;
            groupBox_PortIndex.Text = "网口序号";
            // 
            // panel_portScrollCT
            // 
            panel_portScrollCT.AutoScroll = true;
            panel_portScrollCT.Controls.Add(panel_portContainer);
            panel_portScrollCT.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_portScrollCT.Location = new System.Drawing.Point(3, 17);
            panel_portScrollCT.MaximumSize = new System.Drawing.Size(0, 130);
            panel_portScrollCT.Name = "panel_portScrollCT";
            panel_portScrollCT.Size = new System.Drawing.Size(228, 120);
            panel_portScrollCT.TabIndex = 71;
            // 
            // panel_portContainer
            // 
            panel_portContainer.AutoScroll = true;
            panel_portContainer.Controls.Add(popButton_Port40);
            panel_portContainer.Controls.Add(popButton_Port39);
            panel_portContainer.Controls.Add(popButton_Port38);
            panel_portContainer.Controls.Add(popButton_Port37);
            panel_portContainer.Controls.Add(popButton_Port36);
            panel_portContainer.Controls.Add(popButton_Port35);
            panel_portContainer.Controls.Add(popButton_Port34);
            panel_portContainer.Controls.Add(popButton_Port33);
            panel_portContainer.Controls.Add(popButton_Port30);
            panel_portContainer.Controls.Add(popButton_Port31);
            panel_portContainer.Controls.Add(popButton_Port32);
            panel_portContainer.Controls.Add(popButton_Port29);
            panel_portContainer.Controls.Add(popButton_Port26);
            panel_portContainer.Controls.Add(popButton_Port27);
            panel_portContainer.Controls.Add(popButton_Port28);
            panel_portContainer.Controls.Add(popButton_Port25);
            panel_portContainer.Controls.Add(popButton_Port22);
            panel_portContainer.Controls.Add(popButton_Port23);
            panel_portContainer.Controls.Add(popButton_Port24);
            panel_portContainer.Controls.Add(popButton_Port21);
            panel_portContainer.Controls.Add(popButton_Port18);
            panel_portContainer.Controls.Add(popButton_Port19);
            panel_portContainer.Controls.Add(popButton_Port20);
            panel_portContainer.Controls.Add(popButton_Port17);
            panel_portContainer.Controls.Add(popButton_Port16);
            panel_portContainer.Controls.Add(popButton_Port15);
            panel_portContainer.Controls.Add(popButton_Port14);
            panel_portContainer.Controls.Add(popButton_Port13);
            panel_portContainer.Controls.Add(popButton_Port12);
            panel_portContainer.Controls.Add(popButton_Port11);
            panel_portContainer.Controls.Add(popButton_Port10);
            panel_portContainer.Controls.Add(popButton_Port9);
            panel_portContainer.Controls.Add(popButton_Port6);
            panel_portContainer.Controls.Add(popButton_Port7);
            panel_portContainer.Controls.Add(popButton_Port8);
            panel_portContainer.Controls.Add(popButton_Port5);
            panel_portContainer.Controls.Add(popButton_Port4);
            panel_portContainer.Controls.Add(popButton_Port3);
            panel_portContainer.Controls.Add(popButton_Port2);
            panel_portContainer.Controls.Add(popButton_Port1);
            panel_portContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_portContainer.Location = new System.Drawing.Point(0, 0);
            panel_portContainer.Name = "panel_portContainer";
            panel_portContainer.Size = new System.Drawing.Size(228, 120);
            panel_portContainer.TabIndex = 71;
            // 
            // popButton_Port40
            // 
            popButton_Port40.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port40.BackgroundImage")));
            popButton_Port40.BorderLineWidth = 4;
            popButton_Port40.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port40.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port40.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port40.FlatAppearance.BorderSize = 0;
            popButton_Port40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port40.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port40.ForeColor = System.Drawing.Color.Green;
            popButton_Port40.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port40.Location = new System.Drawing.Point(157, 280);
            popButton_Port40.Name = "popButton_Port40";
            popButton_Port40.Size = new System.Drawing.Size(29, 24);
            popButton_Port40.TabIndex = 59;
            popButton_Port40.TabStop = false;
            popButton_Port40.Tag = "40";
            popButton_Port40.Text = "40";
            popButton_Port40.ToolTipText = null;
            popButton_Port40.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port40.UseVisualStyleBackColor = true;
            popButton_Port40.Click += popButton_Port_Click;
            // 
            // popButton_Port39
            // 
            popButton_Port39.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port39.BackgroundImage")));
            popButton_Port39.BorderLineWidth = 4;
            popButton_Port39.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port39.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port39.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port39.FlatAppearance.BorderSize = 0;
            popButton_Port39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port39.ForeColor = System.Drawing.SystemColors.ControlText;
            popButton_Port39.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port39.Location = new System.Drawing.Point(108, 280);
            popButton_Port39.Name = "popButton_Port39";
            popButton_Port39.Size = new System.Drawing.Size(29, 24);
            popButton_Port39.TabIndex = 58;
            popButton_Port39.TabStop = false;
            popButton_Port39.Tag = "39";
            popButton_Port39.Text = "39";
            popButton_Port39.ToolTipText = null;
            popButton_Port39.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port39.UseVisualStyleBackColor = true;
            popButton_Port39.Click += popButton_Port_Click;
            // 
            // popButton_Port38
            // 
            popButton_Port38.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port38.BackgroundImage")));
            popButton_Port38.BorderLineWidth = 4;
            popButton_Port38.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port38.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port38.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port38.FlatAppearance.BorderSize = 0;
            popButton_Port38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port38.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port38.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port38.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port38.Location = new System.Drawing.Point(58, 280);
            popButton_Port38.Name = "popButton_Port38";
            popButton_Port38.Size = new System.Drawing.Size(29, 24);
            popButton_Port38.TabIndex = 57;
            popButton_Port38.TabStop = false;
            popButton_Port38.Tag = "38";
            popButton_Port38.Text = "38";
            popButton_Port38.ToolTipText = null;
            popButton_Port38.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port38.UseVisualStyleBackColor = true;
            popButton_Port38.Click += popButton_Port_Click;
            // 
            // popButton_Port37
            // 
            popButton_Port37.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port37.BackgroundImage")));
            popButton_Port37.BorderLineWidth = 4;
            popButton_Port37.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port37.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port37.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port37.FlatAppearance.BorderSize = 0;
            popButton_Port37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port37.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port37.ForeColor = System.Drawing.Color.Blue;
            popButton_Port37.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port37.Location = new System.Drawing.Point(14, 280);
            popButton_Port37.Name = "popButton_Port37";
            popButton_Port37.Size = new System.Drawing.Size(29, 24);
            popButton_Port37.TabIndex = 56;
            popButton_Port37.TabStop = false;
            popButton_Port37.Tag = "37";
            popButton_Port37.Text = "37";
            popButton_Port37.ToolTipText = null;
            popButton_Port37.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port37.UseVisualStyleBackColor = true;
            popButton_Port37.Click += popButton_Port_Click;
            // 
            // popButton_Port36
            // 
            popButton_Port36.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port36.BackgroundImage")));
            popButton_Port36.BorderLineWidth = 4;
            popButton_Port36.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port36.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port36.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port36.FlatAppearance.BorderSize = 0;
            popButton_Port36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port36.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port36.ForeColor = System.Drawing.Color.Green;
            popButton_Port36.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port36.Location = new System.Drawing.Point(157, 250);
            popButton_Port36.Name = "popButton_Port36";
            popButton_Port36.Size = new System.Drawing.Size(29, 24);
            popButton_Port36.TabIndex = 55;
            popButton_Port36.TabStop = false;
            popButton_Port36.Tag = "36";
            popButton_Port36.Text = "36";
            popButton_Port36.ToolTipText = null;
            popButton_Port36.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port36.UseVisualStyleBackColor = true;
            popButton_Port36.Click += popButton_Port_Click;
            // 
            // popButton_Port35
            // 
            popButton_Port35.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port35.BackgroundImage")));
            popButton_Port35.BorderLineWidth = 4;
            popButton_Port35.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port35.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port35.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port35.FlatAppearance.BorderSize = 0;
            popButton_Port35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port35.ForeColor = System.Drawing.SystemColors.ControlText;
            popButton_Port35.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port35.Location = new System.Drawing.Point(108, 250);
            popButton_Port35.Name = "popButton_Port35";
            popButton_Port35.Size = new System.Drawing.Size(29, 24);
            popButton_Port35.TabIndex = 54;
            popButton_Port35.TabStop = false;
            popButton_Port35.Tag = "35";
            popButton_Port35.Text = "35";
            popButton_Port35.ToolTipText = null;
            popButton_Port35.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port35.UseVisualStyleBackColor = true;
            popButton_Port35.Click += popButton_Port_Click;
            // 
            // popButton_Port34
            // 
            popButton_Port34.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port34.BackgroundImage")));
            popButton_Port34.BorderLineWidth = 4;
            popButton_Port34.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port34.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port34.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port34.FlatAppearance.BorderSize = 0;
            popButton_Port34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port34.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port34.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port34.Location = new System.Drawing.Point(58, 250);
            popButton_Port34.Name = "popButton_Port34";
            popButton_Port34.Size = new System.Drawing.Size(29, 24);
            popButton_Port34.TabIndex = 53;
            popButton_Port34.TabStop = false;
            popButton_Port34.Tag = "34";
            popButton_Port34.Text = "34";
            popButton_Port34.ToolTipText = null;
            popButton_Port34.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port34.UseVisualStyleBackColor = true;
            popButton_Port34.Click += popButton_Port_Click;
            // 
            // popButton_Port33
            // 
            popButton_Port33.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port33.BackgroundImage")));
            popButton_Port33.BorderLineWidth = 4;
            popButton_Port33.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port33.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port33.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port33.FlatAppearance.BorderSize = 0;
            popButton_Port33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port33.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port33.ForeColor = System.Drawing.Color.Blue;
            popButton_Port33.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port33.Location = new System.Drawing.Point(14, 250);
            popButton_Port33.Name = "popButton_Port33";
            popButton_Port33.Size = new System.Drawing.Size(29, 24);
            popButton_Port33.TabIndex = 52;
            popButton_Port33.TabStop = false;
            popButton_Port33.Tag = "33";
            popButton_Port33.Text = "33";
            popButton_Port33.ToolTipText = null;
            popButton_Port33.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port33.UseVisualStyleBackColor = true;
            popButton_Port33.Click += popButton_Port_Click;
            // 
            // popButton_Port30
            // 
            popButton_Port30.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port30.BackgroundImage")));
            popButton_Port30.BorderLineWidth = 4;
            popButton_Port30.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port30.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port30.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port30.FlatAppearance.BorderSize = 0;
            popButton_Port30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port30.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port30.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port30.Location = new System.Drawing.Point(58, 220);
            popButton_Port30.Name = "popButton_Port30";
            popButton_Port30.Size = new System.Drawing.Size(29, 24);
            popButton_Port30.TabIndex = 49;
            popButton_Port30.TabStop = false;
            popButton_Port30.Tag = "30";
            popButton_Port30.Text = "30";
            popButton_Port30.ToolTipText = null;
            popButton_Port30.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port30.UseVisualStyleBackColor = true;
            popButton_Port30.Click += popButton_Port_Click;
            // 
            // popButton_Port31
            // 
            popButton_Port31.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port31.BackgroundImage")));
            popButton_Port31.BorderLineWidth = 4;
            popButton_Port31.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port31.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port31.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port31.FlatAppearance.BorderSize = 0;
            popButton_Port31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port31.ForeColor = System.Drawing.SystemColors.ControlText;
            popButton_Port31.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port31.Location = new System.Drawing.Point(108, 220);
            popButton_Port31.Name = "popButton_Port31";
            popButton_Port31.Size = new System.Drawing.Size(29, 24);
            popButton_Port31.TabIndex = 50;
            popButton_Port31.TabStop = false;
            popButton_Port31.Tag = "31";
            popButton_Port31.Text = "31";
            popButton_Port31.ToolTipText = null;
            popButton_Port31.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port31.UseVisualStyleBackColor = true;
            popButton_Port31.Click += popButton_Port_Click;
            // 
            // popButton_Port32
            // 
            popButton_Port32.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port32.BackgroundImage")));
            popButton_Port32.BorderLineWidth = 4;
            popButton_Port32.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port32.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port32.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port32.FlatAppearance.BorderSize = 0;
            popButton_Port32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port32.ForeColor = System.Drawing.Color.Green;
            popButton_Port32.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port32.Location = new System.Drawing.Point(157, 220);
            popButton_Port32.Name = "popButton_Port32";
            popButton_Port32.Size = new System.Drawing.Size(29, 24);
            popButton_Port32.TabIndex = 51;
            popButton_Port32.TabStop = false;
            popButton_Port32.Tag = "32";
            popButton_Port32.Text = "32";
            popButton_Port32.ToolTipText = null;
            popButton_Port32.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port32.UseVisualStyleBackColor = true;
            popButton_Port32.Click += popButton_Port_Click;
            // 
            // popButton_Port29
            // 
            popButton_Port29.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port29.BackgroundImage")));
            popButton_Port29.BorderLineWidth = 4;
            popButton_Port29.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port29.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port29.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port29.FlatAppearance.BorderSize = 0;
            popButton_Port29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port29.ForeColor = System.Drawing.Color.Blue;
            popButton_Port29.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port29.Location = new System.Drawing.Point(14, 220);
            popButton_Port29.Name = "popButton_Port29";
            popButton_Port29.Size = new System.Drawing.Size(29, 24);
            popButton_Port29.TabIndex = 48;
            popButton_Port29.TabStop = false;
            popButton_Port29.Tag = "29";
            popButton_Port29.Text = "29";
            popButton_Port29.ToolTipText = null;
            popButton_Port29.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port29.UseVisualStyleBackColor = true;
            popButton_Port29.Click += popButton_Port_Click;
            // 
            // popButton_Port26
            // 
            popButton_Port26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port26.BackgroundImage")));
            popButton_Port26.BorderLineWidth = 4;
            popButton_Port26.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port26.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port26.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port26.FlatAppearance.BorderSize = 0;
            popButton_Port26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port26.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port26.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port26.Location = new System.Drawing.Point(58, 191);
            popButton_Port26.Name = "popButton_Port26";
            popButton_Port26.Size = new System.Drawing.Size(29, 24);
            popButton_Port26.TabIndex = 45;
            popButton_Port26.TabStop = false;
            popButton_Port26.Tag = "26";
            popButton_Port26.Text = "26";
            popButton_Port26.ToolTipText = null;
            popButton_Port26.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port26.UseVisualStyleBackColor = true;
            popButton_Port26.Click += popButton_Port_Click;
            // 
            // popButton_Port27
            // 
            popButton_Port27.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port27.BackgroundImage")));
            popButton_Port27.BorderLineWidth = 4;
            popButton_Port27.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port27.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port27.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port27.FlatAppearance.BorderSize = 0;
            popButton_Port27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port27.ForeColor = System.Drawing.SystemColors.ControlText;
            popButton_Port27.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port27.Location = new System.Drawing.Point(108, 191);
            popButton_Port27.Name = "popButton_Port27";
            popButton_Port27.Size = new System.Drawing.Size(29, 24);
            popButton_Port27.TabIndex = 46;
            popButton_Port27.TabStop = false;
            popButton_Port27.Tag = "27";
            popButton_Port27.Text = "27";
            popButton_Port27.ToolTipText = null;
            popButton_Port27.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port27.UseVisualStyleBackColor = true;
            popButton_Port27.Click += popButton_Port_Click;
            // 
            // popButton_Port28
            // 
            popButton_Port28.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port28.BackgroundImage")));
            popButton_Port28.BorderLineWidth = 4;
            popButton_Port28.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port28.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port28.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port28.FlatAppearance.BorderSize = 0;
            popButton_Port28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port28.ForeColor = System.Drawing.Color.Green;
            popButton_Port28.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port28.Location = new System.Drawing.Point(157, 191);
            popButton_Port28.Name = "popButton_Port28";
            popButton_Port28.Size = new System.Drawing.Size(29, 24);
            popButton_Port28.TabIndex = 47;
            popButton_Port28.TabStop = false;
            popButton_Port28.Tag = "28";
            popButton_Port28.Text = "28";
            popButton_Port28.ToolTipText = null;
            popButton_Port28.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port28.UseVisualStyleBackColor = true;
            popButton_Port28.Click += popButton_Port_Click;
            // 
            // popButton_Port25
            // 
            popButton_Port25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port25.BackgroundImage")));
            popButton_Port25.BorderLineWidth = 4;
            popButton_Port25.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port25.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port25.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port25.FlatAppearance.BorderSize = 0;
            popButton_Port25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port25.ForeColor = System.Drawing.Color.Blue;
            popButton_Port25.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port25.Location = new System.Drawing.Point(14, 190);
            popButton_Port25.Name = "popButton_Port25";
            popButton_Port25.Size = new System.Drawing.Size(29, 24);
            popButton_Port25.TabIndex = 44;
            popButton_Port25.TabStop = false;
            popButton_Port25.Tag = "25";
            popButton_Port25.Text = "25";
            popButton_Port25.ToolTipText = null;
            popButton_Port25.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port25.UseVisualStyleBackColor = true;
            popButton_Port25.Click += popButton_Port_Click;
            // 
            // popButton_Port22
            // 
            popButton_Port22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port22.BackgroundImage")));
            popButton_Port22.BorderLineWidth = 4;
            popButton_Port22.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port22.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port22.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port22.FlatAppearance.BorderSize = 0;
            popButton_Port22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port22.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port22.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port22.Location = new System.Drawing.Point(58, 161);
            popButton_Port22.Name = "popButton_Port22";
            popButton_Port22.Size = new System.Drawing.Size(29, 24);
            popButton_Port22.TabIndex = 41;
            popButton_Port22.TabStop = false;
            popButton_Port22.Tag = "22";
            popButton_Port22.Text = "22";
            popButton_Port22.ToolTipText = null;
            popButton_Port22.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port22.UseVisualStyleBackColor = true;
            popButton_Port22.Click += popButton_Port_Click;
            // 
            // popButton_Port23
            // 
            popButton_Port23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port23.BackgroundImage")));
            popButton_Port23.BorderLineWidth = 4;
            popButton_Port23.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port23.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port23.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port23.FlatAppearance.BorderSize = 0;
            popButton_Port23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port23.ForeColor = System.Drawing.SystemColors.ControlText;
            popButton_Port23.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port23.Location = new System.Drawing.Point(108, 161);
            popButton_Port23.Name = "popButton_Port23";
            popButton_Port23.Size = new System.Drawing.Size(29, 24);
            popButton_Port23.TabIndex = 42;
            popButton_Port23.TabStop = false;
            popButton_Port23.Tag = "23";
            popButton_Port23.Text = "23";
            popButton_Port23.ToolTipText = null;
            popButton_Port23.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port23.UseVisualStyleBackColor = true;
            popButton_Port23.Click += popButton_Port_Click;
            // 
            // popButton_Port24
            // 
            popButton_Port24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port24.BackgroundImage")));
            popButton_Port24.BorderLineWidth = 4;
            popButton_Port24.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port24.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port24.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port24.FlatAppearance.BorderSize = 0;
            popButton_Port24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port24.ForeColor = System.Drawing.Color.Green;
            popButton_Port24.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port24.Location = new System.Drawing.Point(157, 161);
            popButton_Port24.Name = "popButton_Port24";
            popButton_Port24.Size = new System.Drawing.Size(29, 24);
            popButton_Port24.TabIndex = 43;
            popButton_Port24.TabStop = false;
            popButton_Port24.Tag = "24";
            popButton_Port24.Text = "24";
            popButton_Port24.ToolTipText = null;
            popButton_Port24.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port24.UseVisualStyleBackColor = true;
            popButton_Port24.Click += popButton_Port_Click;
            // 
            // popButton_Port21
            // 
            popButton_Port21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port21.BackgroundImage")));
            popButton_Port21.BorderLineWidth = 4;
            popButton_Port21.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port21.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port21.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port21.FlatAppearance.BorderSize = 0;
            popButton_Port21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port21.ForeColor = System.Drawing.Color.Blue;
            popButton_Port21.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port21.Location = new System.Drawing.Point(14, 160);
            popButton_Port21.Name = "popButton_Port21";
            popButton_Port21.Size = new System.Drawing.Size(29, 24);
            popButton_Port21.TabIndex = 40;
            popButton_Port21.TabStop = false;
            popButton_Port21.Tag = "21";
            popButton_Port21.Text = "21";
            popButton_Port21.ToolTipText = null;
            popButton_Port21.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port21.UseVisualStyleBackColor = true;
            popButton_Port21.Click += popButton_Port_Click;
            // 
            // popButton_Port18
            // 
            popButton_Port18.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port18.BackgroundImage")));
            popButton_Port18.BorderLineWidth = 4;
            popButton_Port18.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port18.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port18.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port18.FlatAppearance.BorderSize = 0;
            popButton_Port18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port18.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port18.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port18.Location = new System.Drawing.Point(58, 130);
            popButton_Port18.Name = "popButton_Port18";
            popButton_Port18.Size = new System.Drawing.Size(29, 24);
            popButton_Port18.TabIndex = 37;
            popButton_Port18.TabStop = false;
            popButton_Port18.Tag = "18";
            popButton_Port18.Text = "18";
            popButton_Port18.ToolTipText = null;
            popButton_Port18.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port18.UseVisualStyleBackColor = true;
            popButton_Port18.Click += popButton_Port_Click;
            // 
            // popButton_Port19
            // 
            popButton_Port19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port19.BackgroundImage")));
            popButton_Port19.BorderLineWidth = 4;
            popButton_Port19.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port19.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port19.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port19.FlatAppearance.BorderSize = 0;
            popButton_Port19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port19.ForeColor = System.Drawing.SystemColors.ControlText;
            popButton_Port19.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port19.Location = new System.Drawing.Point(108, 130);
            popButton_Port19.Name = "popButton_Port19";
            popButton_Port19.Size = new System.Drawing.Size(29, 24);
            popButton_Port19.TabIndex = 38;
            popButton_Port19.TabStop = false;
            popButton_Port19.Tag = "19";
            popButton_Port19.Text = "19";
            popButton_Port19.ToolTipText = null;
            popButton_Port19.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port19.UseVisualStyleBackColor = true;
            popButton_Port19.Click += popButton_Port_Click;
            // 
            // popButton_Port20
            // 
            popButton_Port20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port20.BackgroundImage")));
            popButton_Port20.BorderLineWidth = 4;
            popButton_Port20.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port20.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port20.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port20.FlatAppearance.BorderSize = 0;
            popButton_Port20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port20.ForeColor = System.Drawing.Color.Green;
            popButton_Port20.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port20.Location = new System.Drawing.Point(157, 130);
            popButton_Port20.Name = "popButton_Port20";
            popButton_Port20.Size = new System.Drawing.Size(29, 24);
            popButton_Port20.TabIndex = 39;
            popButton_Port20.TabStop = false;
            popButton_Port20.Tag = "20";
            popButton_Port20.Text = "20";
            popButton_Port20.ToolTipText = null;
            popButton_Port20.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port20.UseVisualStyleBackColor = true;
            popButton_Port20.Click += popButton_Port_Click;
            // 
            // popButton_Port17
            // 
            popButton_Port17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port17.BackgroundImage")));
            popButton_Port17.BorderLineWidth = 4;
            popButton_Port17.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port17.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port17.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port17.FlatAppearance.BorderSize = 0;
            popButton_Port17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port17.ForeColor = System.Drawing.Color.Blue;
            popButton_Port17.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port17.Location = new System.Drawing.Point(14, 130);
            popButton_Port17.Name = "popButton_Port17";
            popButton_Port17.Size = new System.Drawing.Size(29, 25);
            popButton_Port17.TabIndex = 36;
            popButton_Port17.TabStop = false;
            popButton_Port17.Tag = "17";
            popButton_Port17.Text = "17";
            popButton_Port17.ToolTipText = null;
            popButton_Port17.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port17.UseVisualStyleBackColor = true;
            popButton_Port17.Click += popButton_Port_Click;
            // 
            // popButton_Port16
            // 
            popButton_Port16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port16.BackgroundImage")));
            popButton_Port16.BorderLineWidth = 4;
            popButton_Port16.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port16.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port16.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port16.FlatAppearance.BorderSize = 0;
            popButton_Port16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port16.ForeColor = System.Drawing.Color.Green;
            popButton_Port16.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port16.Location = new System.Drawing.Point(156, 100);
            popButton_Port16.Name = "popButton_Port16";
            popButton_Port16.Size = new System.Drawing.Size(29, 25);
            popButton_Port16.TabIndex = 35;
            popButton_Port16.TabStop = false;
            popButton_Port16.Tag = "16";
            popButton_Port16.Text = "16";
            popButton_Port16.ToolTipText = null;
            popButton_Port16.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port16.UseVisualStyleBackColor = true;
            popButton_Port16.Click += popButton_Port_Click;
            // 
            // popButton_Port15
            // 
            popButton_Port15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port15.BackgroundImage")));
            popButton_Port15.BorderLineWidth = 4;
            popButton_Port15.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port15.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port15.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port15.FlatAppearance.BorderSize = 0;
            popButton_Port15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port15.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port15.Location = new System.Drawing.Point(107, 100);
            popButton_Port15.Name = "popButton_Port15";
            popButton_Port15.Size = new System.Drawing.Size(29, 25);
            popButton_Port15.TabIndex = 34;
            popButton_Port15.TabStop = false;
            popButton_Port15.Tag = "15";
            popButton_Port15.Text = "15";
            popButton_Port15.ToolTipText = null;
            popButton_Port15.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port15.UseVisualStyleBackColor = true;
            popButton_Port15.Click += popButton_Port_Click;
            // 
            // popButton_Port14
            // 
            popButton_Port14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port14.BackgroundImage")));
            popButton_Port14.BorderLineWidth = 4;
            popButton_Port14.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port14.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port14.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port14.FlatAppearance.BorderSize = 0;
            popButton_Port14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port14.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port14.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port14.Location = new System.Drawing.Point(57, 100);
            popButton_Port14.Name = "popButton_Port14";
            popButton_Port14.Size = new System.Drawing.Size(29, 25);
            popButton_Port14.TabIndex = 33;
            popButton_Port14.TabStop = false;
            popButton_Port14.Tag = "14";
            popButton_Port14.Text = "14";
            popButton_Port14.ToolTipText = null;
            popButton_Port14.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port14.UseVisualStyleBackColor = true;
            popButton_Port14.Click += popButton_Port_Click;
            // 
            // popButton_Port13
            // 
            popButton_Port13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port13.BackgroundImage")));
            popButton_Port13.BorderLineWidth = 4;
            popButton_Port13.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port13.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port13.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port13.FlatAppearance.BorderSize = 0;
            popButton_Port13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port13.ForeColor = System.Drawing.Color.Blue;
            popButton_Port13.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port13.Location = new System.Drawing.Point(13, 100);
            popButton_Port13.Name = "popButton_Port13";
            popButton_Port13.Size = new System.Drawing.Size(29, 25);
            popButton_Port13.TabIndex = 32;
            popButton_Port13.TabStop = false;
            popButton_Port13.Tag = "13";
            popButton_Port13.Text = "13";
            popButton_Port13.ToolTipText = null;
            popButton_Port13.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port13.UseVisualStyleBackColor = true;
            popButton_Port13.Click += popButton_Port_Click;
            // 
            // popButton_Port12
            // 
            popButton_Port12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port12.BackgroundImage")));
            popButton_Port12.BorderLineWidth = 4;
            popButton_Port12.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port12.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port12.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port12.FlatAppearance.BorderSize = 0;
            popButton_Port12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port12.ForeColor = System.Drawing.Color.Green;
            popButton_Port12.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port12.Location = new System.Drawing.Point(156, 70);
            popButton_Port12.Name = "popButton_Port12";
            popButton_Port12.Size = new System.Drawing.Size(29, 24);
            popButton_Port12.TabIndex = 31;
            popButton_Port12.TabStop = false;
            popButton_Port12.Tag = "12";
            popButton_Port12.Text = "12";
            popButton_Port12.ToolTipText = null;
            popButton_Port12.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port12.UseVisualStyleBackColor = true;
            popButton_Port12.Click += popButton_Port_Click;
            // 
            // popButton_Port11
            // 
            popButton_Port11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port11.BackgroundImage")));
            popButton_Port11.BorderLineWidth = 4;
            popButton_Port11.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port11.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port11.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port11.FlatAppearance.BorderSize = 0;
            popButton_Port11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port11.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port11.Location = new System.Drawing.Point(107, 70);
            popButton_Port11.Name = "popButton_Port11";
            popButton_Port11.Size = new System.Drawing.Size(29, 24);
            popButton_Port11.TabIndex = 30;
            popButton_Port11.TabStop = false;
            popButton_Port11.Tag = "11";
            popButton_Port11.Text = "11";
            popButton_Port11.ToolTipText = null;
            popButton_Port11.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port11.UseVisualStyleBackColor = true;
            popButton_Port11.Click += popButton_Port_Click;
            // 
            // popButton_Port10
            // 
            popButton_Port10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port10.BackgroundImage")));
            popButton_Port10.BorderLineWidth = 4;
            popButton_Port10.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port10.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port10.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port10.FlatAppearance.BorderSize = 0;
            popButton_Port10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port10.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port10.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port10.Location = new System.Drawing.Point(57, 70);
            popButton_Port10.Name = "popButton_Port10";
            popButton_Port10.Size = new System.Drawing.Size(29, 24);
            popButton_Port10.TabIndex = 29;
            popButton_Port10.TabStop = false;
            popButton_Port10.Tag = "10";
            popButton_Port10.Text = "10";
            popButton_Port10.ToolTipText = null;
            popButton_Port10.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port10.UseVisualStyleBackColor = true;
            popButton_Port10.Click += popButton_Port_Click;
            // 
            // popButton_Port9
            // 
            popButton_Port9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port9.BackgroundImage")));
            popButton_Port9.BorderLineWidth = 4;
            popButton_Port9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port9.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port9.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port9.FlatAppearance.BorderSize = 0;
            popButton_Port9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port9.ForeColor = System.Drawing.Color.Blue;
            popButton_Port9.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port9.Location = new System.Drawing.Point(13, 70);
            popButton_Port9.Name = "popButton_Port9";
            popButton_Port9.Size = new System.Drawing.Size(29, 24);
            popButton_Port9.TabIndex = 28;
            popButton_Port9.TabStop = false;
            popButton_Port9.Tag = "9";
            popButton_Port9.Text = "9";
            popButton_Port9.ToolTipText = null;
            popButton_Port9.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port9.UseVisualStyleBackColor = true;
            popButton_Port9.Click += popButton_Port_Click;
            // 
            // popButton_Port6
            // 
            popButton_Port6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port6.BackgroundImage")));
            popButton_Port6.BorderLineWidth = 4;
            popButton_Port6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port6.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port6.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port6.FlatAppearance.BorderSize = 0;
            popButton_Port6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port6.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port6.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port6.Location = new System.Drawing.Point(57, 40);
            popButton_Port6.Name = "popButton_Port6";
            popButton_Port6.Size = new System.Drawing.Size(29, 24);
            popButton_Port6.TabIndex = 24;
            popButton_Port6.TabStop = false;
            popButton_Port6.Tag = "6";
            popButton_Port6.Text = "6";
            popButton_Port6.ToolTipText = null;
            popButton_Port6.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port6.UseVisualStyleBackColor = true;
            popButton_Port6.Click += popButton_Port_Click;
            // 
            // popButton_Port7
            // 
            popButton_Port7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port7.BackgroundImage")));
            popButton_Port7.BorderLineWidth = 4;
            popButton_Port7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port7.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port7.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port7.FlatAppearance.BorderSize = 0;
            popButton_Port7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port7.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port7.Location = new System.Drawing.Point(107, 40);
            popButton_Port7.Name = "popButton_Port7";
            popButton_Port7.Size = new System.Drawing.Size(29, 24);
            popButton_Port7.TabIndex = 25;
            popButton_Port7.TabStop = false;
            popButton_Port7.Tag = "7";
            popButton_Port7.Text = "7";
            popButton_Port7.ToolTipText = null;
            popButton_Port7.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port7.UseVisualStyleBackColor = true;
            popButton_Port7.Click += popButton_Port_Click;
            // 
            // popButton_Port8
            // 
            popButton_Port8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port8.BackgroundImage")));
            popButton_Port8.BorderLineWidth = 4;
            popButton_Port8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port8.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port8.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port8.FlatAppearance.BorderSize = 0;
            popButton_Port8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port8.ForeColor = System.Drawing.Color.Green;
            popButton_Port8.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port8.Location = new System.Drawing.Point(156, 40);
            popButton_Port8.Name = "popButton_Port8";
            popButton_Port8.Size = new System.Drawing.Size(29, 24);
            popButton_Port8.TabIndex = 26;
            popButton_Port8.TabStop = false;
            popButton_Port8.Tag = "8";
            popButton_Port8.Text = "8";
            popButton_Port8.ToolTipText = null;
            popButton_Port8.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port8.UseVisualStyleBackColor = true;
            popButton_Port8.Click += popButton_Port_Click;
            // 
            // popButton_Port5
            // 
            popButton_Port5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port5.BackgroundImage")));
            popButton_Port5.BorderLineWidth = 4;
            popButton_Port5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port5.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port5.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port5.FlatAppearance.BorderSize = 0;
            popButton_Port5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port5.ForeColor = System.Drawing.Color.Blue;
            popButton_Port5.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port5.Location = new System.Drawing.Point(13, 40);
            popButton_Port5.Name = "popButton_Port5";
            popButton_Port5.Size = new System.Drawing.Size(29, 24);
            popButton_Port5.TabIndex = 21;
            popButton_Port5.TabStop = false;
            popButton_Port5.Tag = "5";
            popButton_Port5.Text = "5";
            popButton_Port5.ToolTipText = null;
            popButton_Port5.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port5.UseVisualStyleBackColor = true;
            popButton_Port5.Click += popButton_Port_Click;
            // 
            // popButton_Port4
            // 
            popButton_Port4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port4.BackgroundImage")));
            popButton_Port4.BorderLineWidth = 4;
            popButton_Port4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port4.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port4.FlatAppearance.BorderSize = 0;
            popButton_Port4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port4.ForeColor = System.Drawing.Color.Green;
            popButton_Port4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port4.Location = new System.Drawing.Point(156, 5);
            popButton_Port4.Name = "popButton_Port4";
            popButton_Port4.Size = new System.Drawing.Size(29, 24);
            popButton_Port4.TabIndex = MAX_SENDERCOUNT;
            popButton_Port4.TabStop = false;
            popButton_Port4.Tag = "4";
            popButton_Port4.Text = "4";
            popButton_Port4.ToolTipText = null;
            popButton_Port4.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port4.UseVisualStyleBackColor = true;
            popButton_Port4.Click += popButton_Port_Click;
            // 
            // popButton_Port3
            // 
            popButton_Port3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port3.BackgroundImage")));
            popButton_Port3.BorderLineWidth = 4;
            popButton_Port3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port3.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port3.FlatAppearance.BorderSize = 0;
            popButton_Port3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port3.Location = new System.Drawing.Point(107, 5);
            popButton_Port3.Name = "popButton_Port3";
            popButton_Port3.Size = new System.Drawing.Size(29, 24);
            popButton_Port3.TabIndex = 19;
            popButton_Port3.TabStop = false;
            popButton_Port3.Tag = "3";
            popButton_Port3.Text = "3";
            popButton_Port3.ToolTipText = null;
            popButton_Port3.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port3.UseVisualStyleBackColor = true;
            popButton_Port3.Click += popButton_Port_Click;
            // 
            // popButton_Port2
            // 
            popButton_Port2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port2.BackgroundImage")));
            popButton_Port2.BorderLineWidth = 4;
            popButton_Port2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port2.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port2.FlatAppearance.BorderSize = 0;
            popButton_Port2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port2.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_Port2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port2.Location = new System.Drawing.Point(57, 5);
            popButton_Port2.Name = "popButton_Port2";
            popButton_Port2.Size = new System.Drawing.Size(29, 24);
            popButton_Port2.TabIndex = 18;
            popButton_Port2.TabStop = false;
            popButton_Port2.Tag = "2";
            popButton_Port2.Text = "2";
            popButton_Port2.ToolTipText = null;
            popButton_Port2.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port2.UseVisualStyleBackColor = true;
            popButton_Port2.Click += popButton_Port_Click;
            // 
            // popButton_Port1
            // 
            popButton_Port1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Port1.BackgroundImage")));
            popButton_Port1.BorderLineWidth = 4;
            popButton_Port1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Port1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Port1.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_Port1.FlatAppearance.BorderSize = 0;
            popButton_Port1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Port1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_Port1.ForeColor = System.Drawing.Color.Blue;
            popButton_Port1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Port1.Location = new System.Drawing.Point(13, 5);
            popButton_Port1.Name = "popButton_Port1";
            popButton_Port1.Size = new System.Drawing.Size(29, 24);
            popButton_Port1.TabIndex = 17;
            popButton_Port1.TabStop = false;
            popButton_Port1.Tag = "1";
            popButton_Port1.Text = "1";
            popButton_Port1.ToolTipText = null;
            popButton_Port1.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_Port1.UseVisualStyleBackColor = true;
            popButton_Port1.Click += popButton_Port_Click;
            // 
            // groupBox_CurSenderIndex
            // 
            groupBox_CurSenderIndex.Controls.Add(panel_senderScrollCT);
            groupBox_CurSenderIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox_CurSenderIndex.Location = new System.Drawing.Point(3, 3);
            groupBox_CurSenderIndex.MaximumSize = new System.Drawing.Size(0, 130);
            groupBox_CurSenderIndex.Name = "groupBox_CurSenderIndex";
            groupBox_CurSenderIndex.Size = new System.Drawing.Size(234, 78);
            groupBox_CurSenderIndex.TabIndex = 0;
            groupBox_CurSenderIndex.TabStop = false;
            groupBox_CurSenderIndex.Text = "发送卡序号";
            // 
            // panel_senderScrollCT
            // 
            panel_senderScrollCT.AutoScroll = true;
            panel_senderScrollCT.Controls.Add(panel_senderContainer);
            panel_senderScrollCT.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_senderScrollCT.Location = new System.Drawing.Point(3, 17);
            panel_senderScrollCT.MaximumSize = new System.Drawing.Size(0, 80);
            panel_senderScrollCT.Name = "panel_senderScrollCT";
            panel_senderScrollCT.Size = new System.Drawing.Size(228, 58);
            panel_senderScrollCT.TabIndex = 17;
            // 
            // panel_senderContainer
            // 
            panel_senderContainer.AutoScroll = true;
            panel_senderContainer.Controls.Add(popButton1);
            panel_senderContainer.Controls.Add(popButton2);
            panel_senderContainer.Controls.Add(popButton3);
            panel_senderContainer.Controls.Add(popButton4);
            panel_senderContainer.Controls.Add(popButton5);
            panel_senderContainer.Controls.Add(popButton6);
            panel_senderContainer.Controls.Add(popButton7);
            panel_senderContainer.Controls.Add(popButton8);
            panel_senderContainer.Controls.Add(popButton9);
            panel_senderContainer.Controls.Add(popButton10);
            panel_senderContainer.Controls.Add(popButton_Sender1);
            panel_senderContainer.Controls.Add(popButton_Sender10);
            panel_senderContainer.Controls.Add(popButton_Sender2);
            panel_senderContainer.Controls.Add(popButton_Sender9);
            panel_senderContainer.Controls.Add(popButton_Sender3);
            panel_senderContainer.Controls.Add(popButton_Sender8);
            panel_senderContainer.Controls.Add(popButton_Sender4);
            panel_senderContainer.Controls.Add(popButton_Sender7);
            panel_senderContainer.Controls.Add(popButton_Sender5);
            panel_senderContainer.Controls.Add(popButton_Sender6);
            panel_senderContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_senderContainer.Location = new System.Drawing.Point(0, 0);
            panel_senderContainer.Name = "panel_senderContainer";
            panel_senderContainer.Size = new System.Drawing.Size(228, 58);
            panel_senderContainer.TabIndex = 16;
            // 
            // popButton1
            // 
            popButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton1.BackgroundImage")));
            popButton1.BorderLineWidth = 4;
            popButton1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton1.DownStyleBackColor = System.Drawing.Color.FromArgb(255, 208, 206);
            popButton1.FlatAppearance.BorderSize = 0;
            popButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton1.Location = new System.Drawing.Point(10, 63);
            popButton1.Name = "popButton1";
            popButton1.Size = new System.Drawing.Size(29, 25);
            popButton1.TabIndex = 16;
            popButton1.TabStop = false;
            popButton1.Tag = "11";
            popButton1.Text = "11";
            popButton1.ToolTipText = null;
            popButton1.UpStyleBackColor = System.Drawing.Color.FromArgb(255, 208, 206);
            popButton1.UseVisualStyleBackColor = true;
            popButton1.Click += popButton_Sender_Click;
            // 
            // popButton2
            // 
            popButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton2.BackgroundImage")));
            popButton2.BorderLineWidth = 4;
            popButton2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton2.DownStyleBackColor = System.Drawing.Color.FromArgb(229, 160, 97);
            popButton2.FlatAppearance.BorderSize = 0;
            popButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton2.Location = new System.Drawing.Point(154, 93);
            popButton2.Name = "popButton2";
            popButton2.Size = new System.Drawing.Size(29, 25);
            popButton2.TabIndex = 25;
            popButton2.TabStop = false;
            popButton2.Tag = "20";
            popButton2.Text = "20";
            popButton2.ToolTipText = null;
            popButton2.UpStyleBackColor = System.Drawing.Color.FromArgb(229, 160, 97);
            popButton2.UseVisualStyleBackColor = true;
            popButton2.Click += popButton_Sender_Click;
            // 
            // popButton3
            // 
            popButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton3.BackgroundImage")));
            popButton3.BorderLineWidth = 4;
            popButton3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton3.DownStyleBackColor = System.Drawing.Color.FromArgb(176, 230, 172);
            popButton3.FlatAppearance.BorderSize = 0;
            popButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton3.Location = new System.Drawing.Point(44, 63);
            popButton3.Name = "popButton3";
            popButton3.Size = new System.Drawing.Size(29, 25);
            popButton3.TabIndex = 17;
            popButton3.TabStop = false;
            popButton3.Tag = "12";
            popButton3.Text = "12";
            popButton3.ToolTipText = null;
            popButton3.UpStyleBackColor = System.Drawing.Color.FromArgb(176, 230, 172);
            popButton3.UseVisualStyleBackColor = true;
            popButton3.Click += popButton_Sender_Click;
            // 
            // popButton4
            // 
            popButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton4.BackgroundImage")));
            popButton4.BorderLineWidth = 4;
            popButton4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton4.DownStyleBackColor = System.Drawing.Color.FromArgb(200, 149, 150);
            popButton4.FlatAppearance.BorderSize = 0;
            popButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton4.Location = new System.Drawing.Point(116, 93);
            popButton4.Name = "popButton4";
            popButton4.Size = new System.Drawing.Size(29, 25);
            popButton4.TabIndex = 24;
            popButton4.TabStop = false;
            popButton4.Tag = "19";
            popButton4.Text = "19";
            popButton4.ToolTipText = null;
            popButton4.UpStyleBackColor = System.Drawing.Color.FromArgb(200, 149, 150);
            popButton4.UseVisualStyleBackColor = true;
            popButton4.Click += popButton_Sender_Click;
            // 
            // popButton5
            // 
            popButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton5.BackgroundImage")));
            popButton5.BorderLineWidth = 4;
            popButton5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton5.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton5.DownStyleBackColor = System.Drawing.Color.FromArgb(232, 226, 125);
            popButton5.FlatAppearance.BorderSize = 0;
            popButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton5.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton5.Location = new System.Drawing.Point(80, 63);
            popButton5.Name = "popButton5";
            popButton5.Size = new System.Drawing.Size(29, 25);
            popButton5.TabIndex = 18;
            popButton5.TabStop = false;
            popButton5.Tag = "13";
            popButton5.Text = "13";
            popButton5.ToolTipText = null;
            popButton5.UpStyleBackColor = System.Drawing.Color.FromArgb(232, 226, 125);
            popButton5.UseVisualStyleBackColor = true;
            popButton5.Click += popButton_Sender_Click;
            // 
            // popButton6
            // 
            popButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton6.BackgroundImage")));
            popButton6.BorderLineWidth = 4;
            popButton6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton6.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton6.DownStyleBackColor = System.Drawing.Color.LightSkyBlue;
            popButton6.FlatAppearance.BorderSize = 0;
            popButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton6.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton6.Location = new System.Drawing.Point(80, 93);
            popButton6.Name = "popButton6";
            popButton6.Size = new System.Drawing.Size(29, 25);
            popButton6.TabIndex = 23;
            popButton6.TabStop = false;
            popButton6.Tag = "18";
            popButton6.Text = "18";
            popButton6.ToolTipText = null;
            popButton6.UpStyleBackColor = System.Drawing.Color.LightSkyBlue;
            popButton6.UseVisualStyleBackColor = true;
            popButton6.Click += popButton_Sender_Click;
            // 
            // popButton7
            // 
            popButton7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton7.BackgroundImage")));
            popButton7.BorderLineWidth = 4;
            popButton7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton7.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton7.DownStyleBackColor = System.Drawing.Color.FromArgb(239, 151, 255);
            popButton7.FlatAppearance.BorderSize = 0;
            popButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton7.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton7.Location = new System.Drawing.Point(116, 63);
            popButton7.Name = "popButton7";
            popButton7.Size = new System.Drawing.Size(29, 25);
            popButton7.TabIndex = 19;
            popButton7.TabStop = false;
            popButton7.Tag = "14";
            popButton7.Text = "14";
            popButton7.ToolTipText = null;
            popButton7.UpStyleBackColor = System.Drawing.Color.FromArgb(239, 151, 255);
            popButton7.UseVisualStyleBackColor = true;
            popButton7.Click += popButton_Sender_Click;
            // 
            // popButton8
            // 
            popButton8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton8.BackgroundImage")));
            popButton8.BorderLineWidth = 4;
            popButton8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton8.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton8.DownStyleBackColor = System.Drawing.Color.FromArgb(150, 190, 180);
            popButton8.FlatAppearance.BorderSize = 0;
            popButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton8.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton8.Location = new System.Drawing.Point(44, 93);
            popButton8.Name = "popButton8";
            popButton8.Size = new System.Drawing.Size(29, 25);
            popButton8.TabIndex = 22;
            popButton8.TabStop = false;
            popButton8.Tag = "17";
            popButton8.Text = "17";
            popButton8.ToolTipText = null;
            popButton8.UpStyleBackColor = System.Drawing.Color.FromArgb(150, 190, 180);
            popButton8.UseVisualStyleBackColor = true;
            popButton8.Click += popButton_Sender_Click;
            // 
            // popButton9
            // 
            popButton9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton9.BackgroundImage")));
            popButton9.BorderLineWidth = 4;
            popButton9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton9.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton9.DownStyleBackColor = System.Drawing.Color.LightCyan;
            popButton9.FlatAppearance.BorderSize = 0;
            popButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton9.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton9.Location = new System.Drawing.Point(154, 63);
            popButton9.Name = "popButton9";
            popButton9.Size = new System.Drawing.Size(29, 25);
            popButton9.TabIndex = MAX_SENDERCOUNT;
            popButton9.TabStop = false;
            popButton9.Tag = "15";
            popButton9.Text = "15";
            popButton9.ToolTipText = null;
            popButton9.UpStyleBackColor = System.Drawing.Color.LightCyan;
            popButton9.UseVisualStyleBackColor = true;
            popButton9.Click += popButton_Sender_Click;
            // 
            // popButton10
            // 
            popButton10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton10.BackgroundImage")));
            popButton10.BorderLineWidth = 4;
            popButton10.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton10.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton10.DownStyleBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            popButton10.FlatAppearance.BorderSize = 0;
            popButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton10.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton10.Location = new System.Drawing.Point(10, 93);
            popButton10.Name = "popButton10";
            popButton10.Size = new System.Drawing.Size(29, 25);
            popButton10.TabIndex = 21;
            popButton10.TabStop = false;
            popButton10.Tag = "16";
            popButton10.Text = "16";
            popButton10.ToolTipText = null;
            popButton10.UpStyleBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            popButton10.UseVisualStyleBackColor = true;
            popButton10.Click += popButton_Sender_Click;
            // 
            // popButton_Sender1
            // 
            popButton_Sender1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender1.BackgroundImage")));
            popButton_Sender1.BorderLineWidth = 4;
            popButton_Sender1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender1.DownStyleBackColor = System.Drawing.Color.FromArgb(255, 208, 206);
            popButton_Sender1.FlatAppearance.BorderSize = 0;
            popButton_Sender1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender1.Location = new System.Drawing.Point(10, 2);
            popButton_Sender1.Name = "popButton_Sender1";
            popButton_Sender1.Size = new System.Drawing.Size(29, 25);
            popButton_Sender1.TabIndex = 6;
            popButton_Sender1.TabStop = false;
            popButton_Sender1.Tag = "1";
            popButton_Sender1.Text = "1";
            popButton_Sender1.ToolTipText = null;
            popButton_Sender1.UpStyleBackColor = System.Drawing.Color.FromArgb(255, 208, 206);
            popButton_Sender1.UseVisualStyleBackColor = true;
            popButton_Sender1.Click += popButton_Sender_Click;
            // 
            // popButton_Sender10
            // 
            popButton_Sender10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender10.BackgroundImage")));
            popButton_Sender10.BorderLineWidth = 4;
            popButton_Sender10.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender10.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender10.DownStyleBackColor = System.Drawing.Color.FromArgb(229, 160, 97);
            popButton_Sender10.FlatAppearance.BorderSize = 0;
            popButton_Sender10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender10.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender10.Location = new System.Drawing.Point(154, 32);
            popButton_Sender10.Name = "popButton_Sender10";
            popButton_Sender10.Size = new System.Drawing.Size(29, 25);
            popButton_Sender10.TabIndex = 15;
            popButton_Sender10.TabStop = false;
            popButton_Sender10.Tag = "10";
            popButton_Sender10.Text = "10";
            popButton_Sender10.ToolTipText = null;
            popButton_Sender10.UpStyleBackColor = System.Drawing.Color.FromArgb(229, 160, 97);
            popButton_Sender10.UseVisualStyleBackColor = true;
            popButton_Sender10.Click += popButton_Sender_Click;
            // 
            // popButton_Sender2
            // 
            popButton_Sender2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender2.BackgroundImage")));
            popButton_Sender2.BorderLineWidth = 4;
            popButton_Sender2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender2.DownStyleBackColor = System.Drawing.Color.FromArgb(176, 230, 172);
            popButton_Sender2.FlatAppearance.BorderSize = 0;
            popButton_Sender2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender2.Location = new System.Drawing.Point(44, 2);
            popButton_Sender2.Name = "popButton_Sender2";
            popButton_Sender2.Size = new System.Drawing.Size(29, 25);
            popButton_Sender2.TabIndex = 7;
            popButton_Sender2.TabStop = false;
            popButton_Sender2.Tag = "2";
            popButton_Sender2.Text = "2";
            popButton_Sender2.ToolTipText = null;
            popButton_Sender2.UpStyleBackColor = System.Drawing.Color.FromArgb(176, 230, 172);
            popButton_Sender2.UseVisualStyleBackColor = true;
            popButton_Sender2.Click += popButton_Sender_Click;
            // 
            // popButton_Sender9
            // 
            popButton_Sender9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender9.BackgroundImage")));
            popButton_Sender9.BorderLineWidth = 4;
            popButton_Sender9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender9.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender9.DownStyleBackColor = System.Drawing.Color.FromArgb(200, 149, 150);
            popButton_Sender9.FlatAppearance.BorderSize = 0;
            popButton_Sender9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender9.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender9.Location = new System.Drawing.Point(116, 32);
            popButton_Sender9.Name = "popButton_Sender9";
            popButton_Sender9.Size = new System.Drawing.Size(29, 25);
            popButton_Sender9.TabIndex = 14;
            popButton_Sender9.TabStop = false;
            popButton_Sender9.Tag = "9";
            popButton_Sender9.Text = "9";
            popButton_Sender9.ToolTipText = null;
            popButton_Sender9.UpStyleBackColor = System.Drawing.Color.FromArgb(200, 149, 150);
            popButton_Sender9.UseVisualStyleBackColor = true;
            popButton_Sender9.Click += popButton_Sender_Click;
            // 
            // popButton_Sender3
            // 
            popButton_Sender3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender3.BackgroundImage")));
            popButton_Sender3.BorderLineWidth = 4;
            popButton_Sender3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender3.DownStyleBackColor = System.Drawing.Color.FromArgb(232, 226, 125);
            popButton_Sender3.FlatAppearance.BorderSize = 0;
            popButton_Sender3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender3.Location = new System.Drawing.Point(80, 2);
            popButton_Sender3.Name = "popButton_Sender3";
            popButton_Sender3.Size = new System.Drawing.Size(29, 25);
            popButton_Sender3.TabIndex = 8;
            popButton_Sender3.TabStop = false;
            popButton_Sender3.Tag = "3";
            popButton_Sender3.Text = "3";
            popButton_Sender3.ToolTipText = null;
            popButton_Sender3.UpStyleBackColor = System.Drawing.Color.FromArgb(232, 226, 125);
            popButton_Sender3.UseVisualStyleBackColor = true;
            popButton_Sender3.Click += popButton_Sender_Click;
            // 
            // popButton_Sender8
            // 
            popButton_Sender8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender8.BackgroundImage")));
            popButton_Sender8.BorderLineWidth = 4;
            popButton_Sender8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender8.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender8.DownStyleBackColor = System.Drawing.Color.LightSkyBlue;
            popButton_Sender8.FlatAppearance.BorderSize = 0;
            popButton_Sender8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender8.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender8.Location = new System.Drawing.Point(80, 32);
            popButton_Sender8.Name = "popButton_Sender8";
            popButton_Sender8.Size = new System.Drawing.Size(29, 25);
            popButton_Sender8.TabIndex = 13;
            popButton_Sender8.TabStop = false;
            popButton_Sender8.Tag = "8";
            popButton_Sender8.Text = "8";
            popButton_Sender8.ToolTipText = null;
            popButton_Sender8.UpStyleBackColor = System.Drawing.Color.LightSkyBlue;
            popButton_Sender8.UseVisualStyleBackColor = true;
            popButton_Sender8.Click += popButton_Sender_Click;
            // 
            // popButton_Sender4
            // 
            popButton_Sender4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender4.BackgroundImage")));
            popButton_Sender4.BorderLineWidth = 4;
            popButton_Sender4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender4.DownStyleBackColor = System.Drawing.Color.FromArgb(239, 151, 255);
            popButton_Sender4.FlatAppearance.BorderSize = 0;
            popButton_Sender4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender4.Location = new System.Drawing.Point(116, 2);
            popButton_Sender4.Name = "popButton_Sender4";
            popButton_Sender4.Size = new System.Drawing.Size(29, 25);
            popButton_Sender4.TabIndex = 9;
            popButton_Sender4.TabStop = false;
            popButton_Sender4.Tag = "4";
            popButton_Sender4.Text = "4";
            popButton_Sender4.ToolTipText = null;
            popButton_Sender4.UpStyleBackColor = System.Drawing.Color.FromArgb(239, 151, 255);
            popButton_Sender4.UseVisualStyleBackColor = true;
            popButton_Sender4.Click += popButton_Sender_Click;
            // 
            // popButton_Sender7
            // 
            popButton_Sender7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender7.BackgroundImage")));
            popButton_Sender7.BorderLineWidth = 4;
            popButton_Sender7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender7.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender7.DownStyleBackColor = System.Drawing.Color.FromArgb(150, 190, 180);
            popButton_Sender7.FlatAppearance.BorderSize = 0;
            popButton_Sender7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender7.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender7.Location = new System.Drawing.Point(44, 32);
            popButton_Sender7.Name = "popButton_Sender7";
            popButton_Sender7.Size = new System.Drawing.Size(29, 25);
            popButton_Sender7.TabIndex = 12;
            popButton_Sender7.TabStop = false;
            popButton_Sender7.Tag = "7";
            popButton_Sender7.Text = "7";
            popButton_Sender7.ToolTipText = null;
            popButton_Sender7.UpStyleBackColor = System.Drawing.Color.FromArgb(150, 190, 180);
            popButton_Sender7.UseVisualStyleBackColor = true;
            popButton_Sender7.Click += popButton_Sender_Click;
            // 
            // popButton_Sender5
            // 
            popButton_Sender5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender5.BackgroundImage")));
            popButton_Sender5.BorderLineWidth = 4;
            popButton_Sender5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender5.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender5.DownStyleBackColor = System.Drawing.Color.LightCyan;
            popButton_Sender5.FlatAppearance.BorderSize = 0;
            popButton_Sender5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender5.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender5.Location = new System.Drawing.Point(154, 2);
            popButton_Sender5.Name = "popButton_Sender5";
            popButton_Sender5.Size = new System.Drawing.Size(29, 25);
            popButton_Sender5.TabIndex = 10;
            popButton_Sender5.TabStop = false;
            popButton_Sender5.Tag = "5";
            popButton_Sender5.Text = "5";
            popButton_Sender5.ToolTipText = null;
            popButton_Sender5.UpStyleBackColor = System.Drawing.Color.LightCyan;
            popButton_Sender5.UseVisualStyleBackColor = true;
            popButton_Sender5.Click += popButton_Sender_Click;
            // 
            // popButton_Sender6
            // 
            popButton_Sender6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Sender6.BackgroundImage")));
            popButton_Sender6.BorderLineWidth = 4;
            popButton_Sender6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_Sender6.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_Sender6.DownStyleBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            popButton_Sender6.FlatAppearance.BorderSize = 0;
            popButton_Sender6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_Sender6.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_Sender6.Location = new System.Drawing.Point(10, 32);
            popButton_Sender6.Name = "popButton_Sender6";
            popButton_Sender6.Size = new System.Drawing.Size(29, 25);
            popButton_Sender6.TabIndex = 11;
            popButton_Sender6.TabStop = false;
            popButton_Sender6.Tag = "6";
            popButton_Sender6.Text = "6";
            popButton_Sender6.ToolTipText = null;
            popButton_Sender6.UpStyleBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            popButton_Sender6.UseVisualStyleBackColor = true;
            popButton_Sender6.Click += popButton_Sender_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tabControl_Screen, 0, 4);
            tableLayoutPanel1.Controls.Add(groupBox_ScaneSize, 0, 3);
            tableLayoutPanel1.Controls.Add(groupBox_PortIndex, 0, 2);
            tableLayoutPanel1.Controls.Add(panel_SourceConfig, 0, 1);
            tableLayoutPanel1.Controls.Add(groupBox_CurSenderIndex, 0, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            tableLayoutPanel1.Size = new System.Drawing.Size(240, 521);
            tableLayoutPanel1.TabIndex = 60;
            // 
            // tabControl_Screen
            // 
            tabControl_Screen.Controls.Add(groupBox_FastLine);
            tabControl_Screen.Controls.Add(tabPage_Auto);
            tabControl_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl_Screen.Location = new System.Drawing.Point(3, 391);
            tabControl_Screen.Name = "tabControl_Screen";
            tabControl_Screen.SelectedIndex = 0;
            tabControl_Screen.Size = new System.Drawing.Size(234, 127);
            tabControl_Screen.TabIndex = 1;
            // 
            // groupBox_FastLine
            // 
            groupBox_FastLine.Controls.Add(ponButtonPanel1);
            groupBox_FastLine.Location = new System.Drawing.Point(4, 22);
            groupBox_FastLine.Name = "groupBox_FastLine";
            groupBox_FastLine.Padding = new System.Windows.Forms.Padding(3);
            groupBox_FastLine.Size = new System.Drawing.Size(226, 101);
            groupBox_FastLine.TabIndex = 0;
            groupBox_FastLine.Text = "快速配屏";
            groupBox_FastLine.UseVisualStyleBackColor = true;
            // 
            // ponButtonPanel1
            // 
            ponButtonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ponButtonPanel1.ItemMargin = 8;
            ponButtonPanel1.Location = new System.Drawing.Point(3, 3);
            ponButtonPanel1.Name = "ponButtonPanel1";
            ponButtonPanel1.Size = new System.Drawing.Size(220, 95);
            ponButtonPanel1.TabIndex = 0;
            ponButtonPanel1.OnSelectChange += ponButtonPanel1_OnSelectChange;
            // 
            // tabPage_Auto
            // 
            tabPage_Auto.Controls.Add(popButton_up);
            tabPage_Auto.Controls.Add(popButton_down);
            tabPage_Auto.Controls.Add(popButton_left);
            tabPage_Auto.Controls.Add(popButton_right);
            tabPage_Auto.Location = new System.Drawing.Point(4, 22);
            tabPage_Auto.Name = "tabPage_Auto";
            tabPage_Auto.Padding = new System.Windows.Forms.Padding(3);
            tabPage_Auto.Size = new System.Drawing.Size(226, 101);
            tabPage_Auto.TabIndex = 1;
            tabPage_Auto.Text = "自动连屏.";
            tabPage_Auto.UseVisualStyleBackColor = true;
            // 
            // popButton_up
            // 
            popButton_up.Anchor = System.Windows.Forms.AnchorStyles.Top;
            popButton_up.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_up.BackgroundImage")));
            popButton_up.BorderLineWidth = 4;
            popButton_up.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_up.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_up.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_up.FlatAppearance.BorderSize = 0;
            popButton_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_up.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_up.ForeColor = System.Drawing.Color.AliceBlue;
            popButton_up.Image = ((System.Drawing.Image)(resources.GetObject("popButton_up.Image")));
            popButton_up.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_up.Location = new System.Drawing.Point(178, 7);
            popButton_up.Name = "popButton_up";
            popButton_up.Size = new System.Drawing.Size(40, 40);
            popButton_up.TabIndex = MAX_SENDERCOUNT;
            popButton_up.TabStop = false;
            popButton_up.Tag = "3";
            popButton_up.ToolTipText = null;
            popButton_up.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_up.UseVisualStyleBackColor = true;
            popButton_up.Click += popButton_right_Click;
            // 
            // popButton_down
            // 
            popButton_down.Anchor = System.Windows.Forms.AnchorStyles.Top;
            popButton_down.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_down.BackgroundImage")));
            popButton_down.BorderLineWidth = 4;
            popButton_down.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_down.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_down.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_down.FlatAppearance.BorderSize = 0;
            popButton_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_down.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_down.ForeColor = System.Drawing.Color.AliceBlue;
            popButton_down.Image = ((System.Drawing.Image)(resources.GetObject("popButton_down.Image")));
            popButton_down.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_down.Location = new System.Drawing.Point(63, 7);
            popButton_down.Name = "popButton_down";
            popButton_down.Size = new System.Drawing.Size(40, 40);
            popButton_down.TabIndex = 19;
            popButton_down.TabStop = false;
            popButton_down.Tag = "1";
            popButton_down.ToolTipText = null;
            popButton_down.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_down.UseVisualStyleBackColor = true;
            popButton_down.Click += popButton_right_Click;
            // 
            // popButton_left
            // 
            popButton_left.Anchor = System.Windows.Forms.AnchorStyles.Top;
            popButton_left.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_left.BackgroundImage")));
            popButton_left.BorderLineWidth = 4;
            popButton_left.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_left.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_left.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_left.FlatAppearance.BorderSize = 0;
            popButton_left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_left.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_left.ForeColor = System.Drawing.Color.AliceBlue;
            popButton_left.Image = ((System.Drawing.Image)(resources.GetObject("popButton_left.Image")));
            popButton_left.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_left.Location = new System.Drawing.Point(123, 7);
            popButton_left.Name = "popButton_left";
            popButton_left.Size = new System.Drawing.Size(40, 40);
            popButton_left.TabIndex = 18;
            popButton_left.TabStop = false;
            popButton_left.Tag = "2";
            popButton_left.ToolTipText = null;
            popButton_left.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_left.UseVisualStyleBackColor = true;
            popButton_left.Click += popButton_right_Click;
            // 
            // popButton_right
            // 
            popButton_right.Anchor = System.Windows.Forms.AnchorStyles.Top;
            popButton_right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_right.BackgroundImage")));
            popButton_right.BorderLineWidth = 4;
            popButton_right.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_right.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_right.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_right.FlatAppearance.BorderSize = 0;
            popButton_right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_right.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_right.ForeColor = System.Drawing.Color.AliceBlue;
            popButton_right.Image = ((System.Drawing.Image)(resources.GetObject("popButton_right.Image")));
            popButton_right.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_right.Location = new System.Drawing.Point(7, 7);
            popButton_right.Name = "popButton_right";
            popButton_right.Size = new System.Drawing.Size(40, 40);
            popButton_right.TabIndex = 17;
            popButton_right.TabStop = false;
            popButton_right.Tag = "0";
            popButton_right.ToolTipText = null;
            popButton_right.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_right.UseVisualStyleBackColor = true;
            popButton_right.Click += popButton_right_Click;
            // 
            // panel_SourceConfig
            // 
            panel_SourceConfig.Controls.Add(popButton_DVI4);
            panel_SourceConfig.Controls.Add(popButton_DVI3);
            panel_SourceConfig.Controls.Add(popButton_DVI2);
            panel_SourceConfig.Controls.Add(popButton_DVI1);
            panel_SourceConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_SourceConfig.Location = new System.Drawing.Point(3, 87);
            panel_SourceConfig.Name = "panel_SourceConfig";
            panel_SourceConfig.Size = new System.Drawing.Size(234, 27);
            panel_SourceConfig.TabIndex = 6;
            // 
            // popButton_DVI4
            // 
            popButton_DVI4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            popButton_DVI4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DVI4.BackgroundImage")));
            popButton_DVI4.BorderLineWidth = 4;
            popButton_DVI4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_DVI4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_DVI4.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_DVI4.FlatAppearance.BorderSize = 0;
            popButton_DVI4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_DVI4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_DVI4.ForeColor = System.Drawing.Color.Green;
            popButton_DVI4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_DVI4.Location = new System.Drawing.Point(186, 1);
            popButton_DVI4.Name = "popButton_DVI4";
            popButton_DVI4.Size = new System.Drawing.Size(42, 25);
            popButton_DVI4.TabIndex = MAX_SENDERCOUNT;
            popButton_DVI4.TabStop = false;
            popButton_DVI4.Tag = "4";
            popButton_DVI4.Text = "DVI4";
            popButton_DVI4.ToolTipText = null;
            popButton_DVI4.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_DVI4.UseVisualStyleBackColor = true;
            popButton_DVI4.Click += popButton_DVI_Click;
            // 
            // popButton_DVI3
            // 
            popButton_DVI3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            popButton_DVI3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DVI3.BackgroundImage")));
            popButton_DVI3.BorderLineWidth = 4;
            popButton_DVI3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_DVI3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_DVI3.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_DVI3.FlatAppearance.BorderSize = 0;
            popButton_DVI3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_DVI3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_DVI3.ForeColor = System.Drawing.SystemColors.ControlText;
            popButton_DVI3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_DVI3.Location = new System.Drawing.Point(131, 3);
            popButton_DVI3.Name = "popButton_DVI3";
            popButton_DVI3.Size = new System.Drawing.Size(42, 25);
            popButton_DVI3.TabIndex = 19;
            popButton_DVI3.TabStop = false;
            popButton_DVI3.Tag = "3";
            popButton_DVI3.Text = "DVI3";
            popButton_DVI3.ToolTipText = null;
            popButton_DVI3.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_DVI3.UseVisualStyleBackColor = true;
            popButton_DVI3.Click += popButton_DVI_Click;
            // 
            // popButton_DVI2
            // 
            popButton_DVI2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            popButton_DVI2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DVI2.BackgroundImage")));
            popButton_DVI2.BorderLineWidth = 4;
            popButton_DVI2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_DVI2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_DVI2.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_DVI2.FlatAppearance.BorderSize = 0;
            popButton_DVI2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_DVI2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_DVI2.ForeColor = System.Drawing.Color.DarkViolet;
            popButton_DVI2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_DVI2.Location = new System.Drawing.Point(69, 1);
            popButton_DVI2.Name = "popButton_DVI2";
            popButton_DVI2.Size = new System.Drawing.Size(42, 25);
            popButton_DVI2.TabIndex = 18;
            popButton_DVI2.TabStop = false;
            popButton_DVI2.Tag = "2";
            popButton_DVI2.Text = "DVI2";
            popButton_DVI2.ToolTipText = null;
            popButton_DVI2.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_DVI2.UseVisualStyleBackColor = true;
            popButton_DVI2.Click += popButton_DVI_Click;
            // 
            // popButton_DVI1
            // 
            popButton_DVI1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            popButton_DVI1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DVI1.BackgroundImage")));
            popButton_DVI1.BorderLineWidth = 4;
            popButton_DVI1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.AngleLight;
            popButton_DVI1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            popButton_DVI1.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            popButton_DVI1.FlatAppearance.BorderSize = 0;
            popButton_DVI1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            popButton_DVI1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            popButton_DVI1.ForeColor = System.Drawing.Color.Blue;
            popButton_DVI1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            popButton_DVI1.Location = new System.Drawing.Point(5, 2);
            popButton_DVI1.Name = "popButton_DVI1";
            popButton_DVI1.Size = new System.Drawing.Size(42, 25);
            popButton_DVI1.TabIndex = 17;
            popButton_DVI1.TabStop = false;
            popButton_DVI1.Tag = "1";
            popButton_DVI1.Text = "DVI1";
            popButton_DVI1.ToolTipText = null;
            popButton_DVI1.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            popButton_DVI1.UseVisualStyleBackColor = true;
            popButton_DVI1.Click += popButton_DVI_Click;
            // 
            // checkBox_ShowLine
            // 
            checkBox_ShowLine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            checkBox_ShowLine.AutoEllipsis = true;
            checkBox_ShowLine.Location = new System.Drawing.Point(333, 7);
            checkBox_ShowLine.Name = "checkBox_ShowLine";
            checkBox_ShowLine.Size = new System.Drawing.Size(80, MAX_SENDERCOUNT);
            checkBox_ShowLine.TabIndex = 9;
            checkBox_ShowLine.Text = "隐藏走线";
            checkBox_ShowLine.UseVisualStyleBackColor = true;
            checkBox_ShowLine.CheckedChanged += checkBox_ShowLine_CheckedChanged;
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripMenuItem_EditIndex, ToolStripMenuItem_Clear });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new System.Drawing.Size(149, 48);
            // 
            // ToolStripMenuItem_EditIndex
            // 
            ToolStripMenuItem_EditIndex.Name = "ToolStripMenuItem_EditIndex";
            ToolStripMenuItem_EditIndex.Size = new System.Drawing.Size(148, 22);
            ToolStripMenuItem_EditIndex.Text = "修改起始序号";
            ToolStripMenuItem_EditIndex.Click += ToolStripMenuItem_EditIndex_Click;
            // 
            // ToolStripMenuItem_Clear
            // 
            ToolStripMenuItem_Clear.Name = "ToolStripMenuItem_Clear";
            ToolStripMenuItem_Clear.Size = new System.Drawing.Size(148, 22);
            ToolStripMenuItem_Clear.Text = "清除";
            ToolStripMenuItem_Clear.Click += ToolStripMenuItem_Clear_Click;
            // 
            // button_ClearGridOneScan
            // 
            button_ClearGridOneScan.Anchor = System.Windows.Forms.AnchorStyles.None;
            button_ClearGridOneScan.BackgroundImage = Properties.Resources.Back;
            button_ClearGridOneScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            button_ClearGridOneScan.Location = new System.Drawing.Point(510, 3);
            button_ClearGridOneScan.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            button_ClearGridOneScan.Name = "button_ClearGridOneScan";
            button_ClearGridOneScan.Size = new System.Drawing.Size(28, 28);
            button_ClearGridOneScan.TabIndex = 62;
            toolTip1.SetToolTip(button_ClearGridOneScan, "回退");
            button_ClearGridOneScan.UseVisualStyleBackColor = true;
            button_ClearGridOneScan.Click += button_ClearGridOneScan_Click;
            // 
            // button_ClearPortAllScan
            // 
            button_ClearPortAllScan.Anchor = System.Windows.Forms.AnchorStyles.None;
            button_ClearPortAllScan.BackgroundImage = Properties.Resources.Undo;
            button_ClearPortAllScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            button_ClearPortAllScan.Location = new System.Drawing.Point(544, 3);
            button_ClearPortAllScan.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            button_ClearPortAllScan.Name = "button_ClearPortAllScan";
            button_ClearPortAllScan.Size = new System.Drawing.Size(28, 28);
            button_ClearPortAllScan.TabIndex = 63;
            toolTip1.SetToolTip(button_ClearPortAllScan, "撤销");
            button_ClearPortAllScan.UseVisualStyleBackColor = true;
            button_ClearPortAllScan.Click += button_ClearPortAllScan_Click;
            // 
            // comboBox_tag
            // 
            comboBox_tag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            comboBox_tag.CausesValidation = false;
            comboBox_tag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_tag.FormattingEnabled = true;
            comboBox_tag.Items.AddRange(new object[] { "Red", "Green", "Blue" });
            comboBox_tag.Location = new System.Drawing.Point(419, 7);
            comboBox_tag.Name = "comboBox_tag";
            comboBox_tag.Size = new System.Drawing.Size(50, MAX_SENDERCOUNT);
            comboBox_tag.TabIndex = 61;
            comboBox_tag.Tag = "";
            comboBox_tag.SelectedIndexChanged += comboBox_tag_SelectedIndexChanged;
            // 
            // label_zoom
            // 
            label_zoom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label_zoom.AutoEllipsis = true;
            label_zoom.Location = new System.Drawing.Point(248, 619);
            label_zoom.Name = "label_zoom";
            label_zoom.Size = new System.Drawing.Size(52, MAX_SENDERCOUNT);
            label_zoom.TabIndex = 68;
            label_zoom.Text = "缩放：";
            // 
            // zoom_count
            // 
            zoom_count.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            zoom_count.AutoSize = true;
            zoom_count.Location = new System.Drawing.Point(511, 621);
            zoom_count.Name = "zoom_count";
            zoom_count.Size = new System.Drawing.Size(11, 12);
            zoom_count.TabIndex = 67;
            zoom_count.Text = "1";
            // 
            // tabBaseInfo2
            // 
            tabBaseInfo2.ColumnCount = 14;
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tabBaseInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tabBaseInfo2.Controls.Add(label_scannerColumnsSD, 0, 0);
            tabBaseInfo2.Controls.Add(numberTextBox_scannerCols, 1, 0);
            tabBaseInfo2.Controls.Add(crystalButton_ClearPortAllScan, 12, 0);
            tabBaseInfo2.Controls.Add(label_scannerRowsSD, 2, 0);
            tabBaseInfo2.Controls.Add(crystalButton_ClearGridOneScan, 11, 0);
            tabBaseInfo2.Controls.Add(numberTextBox_scannerRows, 3, 0);
            tabBaseInfo2.Controls.Add(crystalButton_Clear, 4, 0);
            tabBaseInfo2.Controls.Add(checkBox_ShowLine, 5, 0);
            tabBaseInfo2.Controls.Add(comboBox_tag, 6, 0);
            tabBaseInfo2.Controls.Add(button_Sign, 7, 0);
            tabBaseInfo2.Controls.Add(button_ClearGridOneScan, 9, 0);
            tabBaseInfo2.Controls.Add(button_ClearPortAllScan, 10, 0);
            tabBaseInfo2.Controls.Add(linkLabel_Daizai, 13, 0);
            tabBaseInfo2.Dock = System.Windows.Forms.DockStyle.Fill;
            tabBaseInfo2.Location = new System.Drawing.Point(3, 43);
            tabBaseInfo2.Name = "tabBaseInfo2";
            tabBaseInfo2.RowCount = 1;
            tabBaseInfo2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabBaseInfo2.Size = new System.Drawing.Size(893, 34);
            tabBaseInfo2.TabIndex = 69;
            // 
            // crystalButton_ClearGridOneScan
            // 
            crystalButton_ClearGridOneScan.AutoEllipsis = true;
            crystalButton_ClearGridOneScan.BackColor = System.Drawing.Color.Transparent;
            crystalButton_ClearGridOneScan.BackgroundImage = Properties.Resources.Back;
            crystalButton_ClearGridOneScan.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            crystalButton_ClearGridOneScan.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_ClearGridOneScan.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            crystalButton_ClearGridOneScan.ButtonCornorRadius = 3;
            crystalButton_ClearGridOneScan.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            crystalButton_ClearGridOneScan.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            crystalButton_ClearGridOneScan.Dock = System.Windows.Forms.DockStyle.Fill;
            crystalButton_ClearGridOneScan.ForeColor = System.Drawing.Color.Black;
            crystalButton_ClearGridOneScan.IsButtonFoucs = false;
            crystalButton_ClearGridOneScan.Location = new System.Drawing.Point(585, 3);
            crystalButton_ClearGridOneScan.Name = "crystalButton_ClearGridOneScan";
            crystalButton_ClearGridOneScan.Size = new System.Drawing.Size(MAX_SENDERCOUNT, 28);
            crystalButton_ClearGridOneScan.TabIndex = 2;
            crystalButton_ClearGridOneScan.Text = "回退";
            crystalButton_ClearGridOneScan.Transparency = 50;
            crystalButton_ClearGridOneScan.UseVisualStyleBackColor = false;
            crystalButton_ClearGridOneScan.Visible = false;
            crystalButton_ClearGridOneScan.Click += crystalButton_ClearGridOneScan_Click;
            // 
            // button_Sign
            // 
            button_Sign.BackgroundImage = Properties.Resources.标记;
            button_Sign.CausesValidation = false;
            button_Sign.Dock = System.Windows.Forms.DockStyle.Fill;
            button_Sign.Location = new System.Drawing.Point(475, 3);
            button_Sign.Name = "button_Sign";
            button_Sign.Size = new System.Drawing.Size(26, 28);
            button_Sign.TabIndex = 35;
            button_Sign.UseVisualStyleBackColor = true;
            button_Sign.Click += button_Sign_Click;
            // 
            // linkLabel_Daizai
            // 
            linkLabel_Daizai.Anchor = System.Windows.Forms.AnchorStyles.Right;
            linkLabel_Daizai.AutoEllipsis = true;
            linkLabel_Daizai.AutoSize = true;
            linkLabel_Daizai.Location = new System.Drawing.Point(837, 11);
            linkLabel_Daizai.Name = "linkLabel_Daizai";
            linkLabel_Daizai.Size = new System.Drawing.Size(53, 12);
            linkLabel_Daizai.TabIndex = 64;
            linkLabel_Daizai.TabStop = true;
            linkLabel_Daizai.Text = "网口带载";
            linkLabel_Daizai.LinkClicked += linkLabel1_LinkClicked;
            // 
            // groupBox_startPositionSD
            // 
            groupBox_startPositionSD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            groupBox_startPositionSD.Controls.Add(tableLayoutPanel3);
            groupBox_startPositionSD.Location = new System.Drawing.Point(250, 3);
            groupBox_startPositionSD.Name = "groupBox_startPositionSD";
            groupBox_startPositionSD.Size = new System.Drawing.Size(905, 100);
            groupBox_startPositionSD.TabIndex = 70;
            groupBox_startPositionSD.TabStop = false;
            groupBox_startPositionSD.Text = "基本信息";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(tabBaseInfo1, 0, 0);
            tableLayoutPanel3.Controls.Add(tabBaseInfo2, 0, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel3.Size = new System.Drawing.Size(899, 80);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // tabBaseInfo1
            // 
            tabBaseInfo1.ColumnCount = 17;
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tabBaseInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabBaseInfo1.Controls.Add(linkLabel_DVIOffset, 1, 0);
            tabBaseInfo1.Controls.Add(label_XSD, 2, 0);
            tabBaseInfo1.Controls.Add(label_YSD, 4, 0);
            tabBaseInfo1.Controls.Add(numberTextBox_screenX, 3, 0);
            tabBaseInfo1.Controls.Add(numberTextBox_screenY, 5, 0);
            tabBaseInfo1.Controls.Add(label_VirtualMode, 6, 0);
            tabBaseInfo1.Controls.Add(checkBox_IsUseVirtual, 7, 0);
            tabBaseInfo1.Controls.Add(button_VirtualMode, 8, 0);
            tabBaseInfo1.Controls.Add(chk_IsEnableSync, 9, 0);
            tabBaseInfo1.Controls.Add(checkBox_3DEnable, 10, 0);
            tabBaseInfo1.Controls.Add(checkBox_scaleY, 11, 0);
            tabBaseInfo1.Controls.Add(checkBox_scaleX, 12, 0);
            tabBaseInfo1.Controls.Add(lb_ScreenTotalSize, 13, 0);
            tabBaseInfo1.Controls.Add(label_flag, 15, 0);
            tabBaseInfo1.Controls.Add(numberTextBox_TotalH, 16, 0);
            tabBaseInfo1.Controls.Add(numberTextBox_TotalW, 14, 0);
            tabBaseInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabBaseInfo1.Location = new System.Drawing.Point(3, 3);
            tabBaseInfo1.Name = "tabBaseInfo1";
            tabBaseInfo1.RowCount = 1;
            tabBaseInfo1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabBaseInfo1.Size = new System.Drawing.Size(893, 34);
            tabBaseInfo1.TabIndex = 0;
            // 
            // linkLabel_DVIOffset
            // 
            linkLabel_DVIOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            linkLabel_DVIOffset.AutoSize = true;
            linkLabel_DVIOffset.Location = new System.Drawing.Point(3, 11);
            linkLabel_DVIOffset.Name = "linkLabel_DVIOffset";
            linkLabel_DVIOffset.Size = new System.Drawing.Size(41, 12);
            linkLabel_DVIOffset.TabIndex = 72;
            linkLabel_DVIOffset.TabStop = true;
            linkLabel_DVIOffset.Text = "坐标：";
            linkLabel_DVIOffset.LinkClicked += linkLabel_DVIOffset_LinkClicked;
            // 
            // scannerDataGridView_scannerCollection
            // 
            scannerDataGridView_scannerCollection.AllowUserToAddRows = false;
            scannerDataGridView_scannerCollection.AllowUserToResizeColumns = false;
            scannerDataGridView_scannerCollection.AllowUserToResizeRows = false;
            scannerDataGridView_scannerCollection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            scannerDataGridView_scannerCollection.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            scannerDataGridView_scannerCollection.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            scannerDataGridView_scannerCollection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DarkGreen;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            scannerDataGridView_scannerCollection.DefaultCellStyle = dataGridViewCellStyle2;
            scannerDataGridView_scannerCollection.DivideLineColor = System.Drawing.Color.RoyalBlue;
            scannerDataGridView_scannerCollection.DivideLineWidth = 1;
            scannerDataGridView_scannerCollection.EnableHeadersVisualStyles = false;
            scannerDataGridView_scannerCollection.IsScannerGridAutoSize = true;
            scannerDataGridView_scannerCollection.IsVirtualSender = false;
            scannerDataGridView_scannerCollection.Location = new System.Drawing.Point(253, 104);
            scannerDataGridView_scannerCollection.MultiSelect = false;
            scannerDataGridView_scannerCollection.Name = "scannerDataGridView_scannerCollection";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            scannerDataGridView_scannerCollection.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            scannerDataGridView_scannerCollection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            scannerDataGridView_scannerCollection.RowsDefaultCellStyle = dataGridViewCellStyle4;
            scannerDataGridView_scannerCollection.RowTemplate.Height = 23;
            scannerDataGridView_scannerCollection.ScannerCols = 0;
            scannerDataGridView_scannerCollection.ScannerGridHeight = 80;
            scannerDataGridView_scannerCollection.ScannerGridWidth = 95;
            scannerDataGridView_scannerCollection.ScannerRows = 0;
            scannerDataGridView_scannerCollection.ScreenModel = Control.ScreenConfigModle.Standard;
            scannerDataGridView_scannerCollection.SelectCellBorderColor = System.Drawing.Color.Transparent;
            scannerDataGridView_scannerCollection.SelectCellHeaderColor = System.Drawing.Color.FromArgb(255, 196, 123);
            scannerDataGridView_scannerCollection.SelectCellLineWidth = 3;
            scannerDataGridView_scannerCollection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            scannerDataGridView_scannerCollection.Size = new System.Drawing.Size(905, 511);
            scannerDataGridView_scannerCollection.TabIndex = 24;
            scannerDataGridView_scannerCollection.CellMouseClick += scannerDataGridView_scannerCollection_CellMouseClick;
            scannerDataGridView_scannerCollection.CellMouseDown += scannerDataGridView_scannerCollection_CellMouseDown;
            scannerDataGridView_scannerCollection.CellMouseLeave += scannerDataGridView_scannerCollection_CellMouseLeave;
            scannerDataGridView_scannerCollection.CellMouseMove += scannerDataGridView_scannerCollection_CellMouseMove;
            scannerDataGridView_scannerCollection.CellMouseUp += scannerDataGridView_scannerCollection_CellMouseUp;
            scannerDataGridView_scannerCollection.Scroll += scannerDataGridView_scannerCollection_Scroll;
            scannerDataGridView_scannerCollection.Paint += scannerDataGridView_scannerCollection_Paint;
            scannerDataGridView_scannerCollection.KeyDown += scannerDataGridView_scannerCollection_KeyDown;
            scannerDataGridView_scannerCollection.MouseDown += scannerDataGridView_scannerCollection_MouseDown;
            // 
            // UC_LEDScreen_Standard
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            BackColor = System.Drawing.Color.AliceBlue;
            Controls.Add(groupBox_startPositionSD);
            Controls.Add(label_zoom);
            Controls.Add(zoom_count);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(scannerDataGridView_scannerCollection);
            Controls.Add(label_alartSD);
            ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            Name = "UC_LEDScreen_Standard";
            Size = new System.Drawing.Size(1166, 639);
            Load += UC_LEDScreen_Standard_Load;
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_scannerWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_scannerHeight)).EndInit();
            groupBox_ScaneSize.ResumeLayout(false);
            groupBox_PortIndex.ResumeLayout(false);
            panel_portScrollCT.ResumeLayout(false);
            panel_portContainer.ResumeLayout(false);
            groupBox_CurSenderIndex.ResumeLayout(false);
            panel_senderScrollCT.ResumeLayout(false);
            panel_senderContainer.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tabControl_Screen.ResumeLayout(false);
            groupBox_FastLine.ResumeLayout(false);
            tabPage_Auto.ResumeLayout(false);
            panel_SourceConfig.ResumeLayout(false);
            contextMenuStrip.ResumeLayout(false);
            tabBaseInfo2.ResumeLayout(false);
            tabBaseInfo2.PerformLayout();
            groupBox_startPositionSD.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tabBaseInfo1.ResumeLayout(false);
            tabBaseInfo1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(scannerDataGridView_scannerCollection)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
