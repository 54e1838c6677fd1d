namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LightPlankFlashConfig : System.Windows.Forms.Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_LightPlankFlashConfig));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.crystalButton_SaveConfig = new Nova.Control.CrystalButton();
            this.label_alartSD = new System.Windows.Forms.Label();
            this.btn_cancel = new Nova.Control.CrystalButton();
            this.btn_Save = new Nova.Control.CrystalButton();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.crystalButton_InportConfig = new Nova.Control.CrystalButton();
            this.comboBox_FlashType = new System.Windows.Forms.ComboBox();
            this.label_FlashType = new System.Windows.Forms.Label();
            this.crystalButton_ClearGridOneScan = new Nova.Control.CrystalButton();
            this.numberTextBox_FlashRows = new Nova.Control.NumberTextBox();
            this.numberTextBox_FlashCols = new Nova.Control.NumberTextBox();
            this.crystalButton_ClearAll = new Nova.Control.CrystalButton();
            this.label_ColCount = new System.Windows.Forms.Label();
            this.label_RowCount = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Center = new System.Windows.Forms.Panel();
            this.scannerDataGridView_scannerCollection = new SyveTra.GigabitSystem.Control.FlashTopDataGridView();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_OrderBusGroup = new System.Windows.Forms.GroupBox();
            this.crystalButton_GroupOrder = new Nova.Control.CrystalButton();
            this.label_Order = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.numericUpDown_StartX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StartY = new System.Windows.Forms.NumericUpDown();
            this.label_StartY = new System.Windows.Forms.Label();
            this.label_StartX = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox_ScaneSize = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetSize = new Nova.Control.CrystalButton();
            this.numericUpDown_scannerWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scannerHeight = new System.Windows.Forms.NumericUpDown();
            this.label_scannerHeightSD = new System.Windows.Forms.Label();
            this.label_scannerWidthSD = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_Bus = new System.Windows.Forms.GroupBox();
            this.popButton_Bus29 = new Nova.Control.Button.PopButton();
            this.popButton_Bus24 = new Nova.Control.Button.PopButton();
            this.popButton_Bus19 = new Nova.Control.Button.PopButton();
            this.popButton_Bus14 = new Nova.Control.Button.PopButton();
            this.popButton_Bus9 = new Nova.Control.Button.PopButton();
            this.popButton_Bus4 = new Nova.Control.Button.PopButton();
            this.popButton_Bus28 = new Nova.Control.Button.PopButton();
            this.popButton_Bus23 = new Nova.Control.Button.PopButton();
            this.popButton_Bus18 = new Nova.Control.Button.PopButton();
            this.popButton_Bus13 = new Nova.Control.Button.PopButton();
            this.popButton_Bus8 = new Nova.Control.Button.PopButton();
            this.popButton_Bus3 = new Nova.Control.Button.PopButton();
            this.popButton_Bus32 = new Nova.Control.Button.PopButton();
            this.popButton_Bus27 = new Nova.Control.Button.PopButton();
            this.popButton_Bus22 = new Nova.Control.Button.PopButton();
            this.popButton_Bus17 = new Nova.Control.Button.PopButton();
            this.popButton_Bus12 = new Nova.Control.Button.PopButton();
            this.popButton_Bus7 = new Nova.Control.Button.PopButton();
            this.popButton_Bus2 = new Nova.Control.Button.PopButton();
            this.popButton_Bus30 = new Nova.Control.Button.PopButton();
            this.popButton_Bus25 = new Nova.Control.Button.PopButton();
            this.popButton_Bus20 = new Nova.Control.Button.PopButton();
            this.popButton_Bus15 = new Nova.Control.Button.PopButton();
            this.popButton_Bus10 = new Nova.Control.Button.PopButton();
            this.popButton_Bus5 = new Nova.Control.Button.PopButton();
            this.popButton_Bus31 = new Nova.Control.Button.PopButton();
            this.popButton_Bus26 = new Nova.Control.Button.PopButton();
            this.popButton_Bus21 = new Nova.Control.Button.PopButton();
            this.popButton_Bus16 = new Nova.Control.Button.PopButton();
            this.popButton_Bus11 = new Nova.Control.Button.PopButton();
            this.popButton_Bus6 = new Nova.Control.Button.PopButton();
            this.popButton_Bus1 = new Nova.Control.Button.PopButton();
            this.groupBox_GroupOfModule = new System.Windows.Forms.GroupBox();
            this.numericUpDown_GroupOfModule = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Aplay = new Nova.Control.CrystalButton();
            this.label_GroupOfModule = new System.Windows.Forms.Label();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_Center.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scannerDataGridView_scannerCollection)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox_OrderBusGroup.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartY)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox_ScaneSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerHeight)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox_Bus.SuspendLayout();
            this.groupBox_GroupOfModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GroupOfModule)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel2.Controls.Add(this.crystalButton_SaveConfig, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_alartSD, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_cancel, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_Save, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 614);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(928, 34);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // crystalButton_SaveConfig
            // 
            this.crystalButton_SaveConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_SaveConfig.AutoEllipsis = true;
            this.crystalButton_SaveConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveConfig.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_SaveConfig.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SaveConfig.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_SaveConfig.ButtonCornorRadius = 3;
            this.crystalButton_SaveConfig.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_SaveConfig.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_SaveConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveConfig.IsButtonFoucs = false;
            this.crystalButton_SaveConfig.Location = new System.Drawing.Point(594, 3);
            this.crystalButton_SaveConfig.Name = "crystalButton_SaveConfig";
            this.crystalButton_SaveConfig.Size = new System.Drawing.Size(99, 28);
            this.crystalButton_SaveConfig.TabIndex = 35;
            this.crystalButton_SaveConfig.Text = "保存配置";
            this.crystalButton_SaveConfig.Transparency = 50;
            this.crystalButton_SaveConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SaveConfig.Visible = false;
            this.crystalButton_SaveConfig.Click += new System.EventHandler(this.crystalButton_SaveConfig_Click);
            // 
            // label_alartSD
            // 
            this.label_alartSD.AutoEllipsis = true;
            this.label_alartSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_alartSD.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_alartSD.Location = new System.Drawing.Point(3, 0);
            this.label_alartSD.Name = "label_alartSD";
            this.label_alartSD.Size = new System.Drawing.Size(575, 34);
            this.label_alartSD.TabIndex = 34;
            this.label_alartSD.Text = "提示：设置好宽度和高度后，点击鼠标左键或者方向键可以按顺序设置每张接收卡信息,右键可撤销!";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_cancel.AutoEllipsis = true;
            this.btn_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.btn_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btn_cancel.ButtonCornorRadius = 3;
            this.btn_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_cancel.ForeColor = System.Drawing.Color.Black;
            this.btn_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_cancel.IsButtonFoucs = false;
            this.btn_cancel.Location = new System.Drawing.Point(824, 3);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(99, 28);
            this.btn_cancel.TabIndex = 9;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Transparency = 50;
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Save.AutoEllipsis = true;
            this.btn_Save.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_Save.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.btn_Save.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_Save.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btn_Save.ButtonCornorRadius = 3;
            this.btn_Save.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_Save.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_Save.ForeColor = System.Drawing.Color.Black;
            this.btn_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Save.IsButtonFoucs = false;
            this.btn_Save.Location = new System.Drawing.Point(713, 3);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(99, 28);
            this.btn_Save.TabIndex = 8;
            this.btn_Save.Text = "完成";
            this.btn_Save.Transparency = 50;
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // panel_Top
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_Top, 2);
            this.panel_Top.Controls.Add(this.crystalButton_InportConfig);
            this.panel_Top.Controls.Add(this.comboBox_FlashType);
            this.panel_Top.Controls.Add(this.label_FlashType);
            this.panel_Top.Controls.Add(this.crystalButton_ClearGridOneScan);
            this.panel_Top.Controls.Add(this.numberTextBox_FlashRows);
            this.panel_Top.Controls.Add(this.numberTextBox_FlashCols);
            this.panel_Top.Controls.Add(this.crystalButton_ClearAll);
            this.panel_Top.Controls.Add(this.label_ColCount);
            this.panel_Top.Controls.Add(this.label_RowCount);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Top.Location = new System.Drawing.Point(5, 5);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(928, 34);
            this.panel_Top.TabIndex = 0;
            // 
            // crystalButton_InportConfig
            // 
            this.crystalButton_InportConfig.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_InportConfig.AutoEllipsis = true;
            this.crystalButton_InportConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_InportConfig.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_InportConfig.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_InportConfig.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_InportConfig.ButtonCornorRadius = 3;
            this.crystalButton_InportConfig.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_InportConfig.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_InportConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_InportConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_InportConfig.IsButtonFoucs = false;
            this.crystalButton_InportConfig.Location = new System.Drawing.Point(634, 3);
            this.crystalButton_InportConfig.Name = "crystalButton_InportConfig";
            this.crystalButton_InportConfig.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_InportConfig.TabIndex = 26;
            this.crystalButton_InportConfig.Text = "导入配置";
            this.crystalButton_InportConfig.Transparency = 50;
            this.crystalButton_InportConfig.UseVisualStyleBackColor = false;
            this.crystalButton_InportConfig.Visible = false;
            this.crystalButton_InportConfig.Click += new System.EventHandler(this.crystalButton_InportConfig_Click);
            // 
            // comboBox_FlashType
            // 
            this.comboBox_FlashType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlashType.FormattingEnabled = true;
            this.comboBox_FlashType.Location = new System.Drawing.Point(460, 7);
            this.comboBox_FlashType.Name = "comboBox_FlashType";
            this.comboBox_FlashType.Size = new System.Drawing.Size(109, 20);
            this.comboBox_FlashType.TabIndex = 11;
            this.comboBox_FlashType.SelectedIndexChanged += new System.EventHandler(this.comboBox_FlashType_SelectedIndexChanged);
            // 
            // label_FlashType
            // 
            this.label_FlashType.AutoEllipsis = true;
            this.label_FlashType.Location = new System.Drawing.Point(335, 7);
            this.label_FlashType.Name = "label_FlashType";
            this.label_FlashType.Size = new System.Drawing.Size(119, 20);
            this.label_FlashType.TabIndex = 10;
            this.label_FlashType.Text = "固有Flash排布：";
            this.label_FlashType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FlashType.Visible = false;
            // 
            // crystalButton_ClearGridOneScan
            // 
            this.crystalButton_ClearGridOneScan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_ClearGridOneScan.AutoEllipsis = true;
            this.crystalButton_ClearGridOneScan.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ClearGridOneScan.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ClearGridOneScan.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearGridOneScan.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_ClearGridOneScan.ButtonCornorRadius = 3;
            this.crystalButton_ClearGridOneScan.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearGridOneScan.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_ClearGridOneScan.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ClearGridOneScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ClearGridOneScan.IsButtonFoucs = false;
            this.crystalButton_ClearGridOneScan.Location = new System.Drawing.Point(723, 3);
            this.crystalButton_ClearGridOneScan.Name = "crystalButton_ClearGridOneScan";
            this.crystalButton_ClearGridOneScan.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_ClearGridOneScan.TabIndex = 4;
            this.crystalButton_ClearGridOneScan.Text = "回退";
            this.crystalButton_ClearGridOneScan.Transparency = 50;
            this.crystalButton_ClearGridOneScan.UseVisualStyleBackColor = false;
            this.crystalButton_ClearGridOneScan.Click += new System.EventHandler(this.crystalButton_ClearGridOneScan_Click);
            // 
            // numberTextBox_FlashRows
            // 
            this.numberTextBox_FlashRows.IsTrimZeroBefore = true;
            this.numberTextBox_FlashRows.Location = new System.Drawing.Point(275, 7);
            this.numberTextBox_FlashRows.Name = "numberTextBox_FlashRows";
            this.numberTextBox_FlashRows.Size = new System.Drawing.Size(54, 21);
            this.numberTextBox_FlashRows.TabIndex = 9;
            this.numberTextBox_FlashRows.Text = "4";
            this.numberTextBox_FlashRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_Flash_KeyDown);
            this.numberTextBox_FlashRows.Validating += new System.ComponentModel.CancelEventHandler(this.numberTextBox_Flash_Validating);
            // 
            // numberTextBox_FlashCols
            // 
            this.numberTextBox_FlashCols.IsTrimZeroBefore = true;
            this.numberTextBox_FlashCols.Location = new System.Drawing.Point(108, 7);
            this.numberTextBox_FlashCols.Name = "numberTextBox_FlashCols";
            this.numberTextBox_FlashCols.Size = new System.Drawing.Size(54, 21);
            this.numberTextBox_FlashCols.TabIndex = 8;
            this.numberTextBox_FlashCols.Text = "4";
            this.numberTextBox_FlashCols.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_Flash_KeyDown);
            this.numberTextBox_FlashCols.Validating += new System.ComponentModel.CancelEventHandler(this.numberTextBox_Flash_Validating);
            // 
            // crystalButton_ClearAll
            // 
            this.crystalButton_ClearAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_ClearAll.AutoEllipsis = true;
            this.crystalButton_ClearAll.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ClearAll.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ClearAll.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearAll.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_ClearAll.ButtonCornorRadius = 3;
            this.crystalButton_ClearAll.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearAll.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_ClearAll.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ClearAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ClearAll.IsButtonFoucs = false;
            this.crystalButton_ClearAll.Location = new System.Drawing.Point(832, 3);
            this.crystalButton_ClearAll.Name = "crystalButton_ClearAll";
            this.crystalButton_ClearAll.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_ClearAll.TabIndex = 7;
            this.crystalButton_ClearAll.Text = "全部重置";
            this.crystalButton_ClearAll.Transparency = 50;
            this.crystalButton_ClearAll.UseVisualStyleBackColor = false;
            this.crystalButton_ClearAll.Click += new System.EventHandler(this.crystalButton_Clear_Click);
            // 
            // label_ColCount
            // 
            this.label_ColCount.AutoEllipsis = true;
            this.label_ColCount.Location = new System.Drawing.Point(15, 7);
            this.label_ColCount.Name = "label_ColCount";
            this.label_ColCount.Size = new System.Drawing.Size(87, 20);
            this.label_ColCount.TabIndex = 2;
            this.label_ColCount.Text = "Flash列数：";
            this.label_ColCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowCount
            // 
            this.label_RowCount.AutoEllipsis = true;
            this.label_RowCount.Location = new System.Drawing.Point(182, 7);
            this.label_RowCount.Name = "label_RowCount";
            this.label_RowCount.Size = new System.Drawing.Size(87, 20);
            this.label_RowCount.TabIndex = 0;
            this.label_RowCount.Text = "Flash行数：";
            this.label_RowCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_Top, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_Center, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(938, 653);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_Center
            // 
            this.panel_Center.Controls.Add(this.scannerDataGridView_scannerCollection);
            this.panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Center.Location = new System.Drawing.Point(207, 47);
            this.panel_Center.Name = "panel_Center";
            this.panel_Center.Size = new System.Drawing.Size(726, 559);
            this.panel_Center.TabIndex = 4;
            // 
            // scannerDataGridView_scannerCollection
            // 
            this.scannerDataGridView_scannerCollection.AllowUserToAddRows = false;
            this.scannerDataGridView_scannerCollection.AllowUserToResizeRows = false;
            this.scannerDataGridView_scannerCollection.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.scannerDataGridView_scannerCollection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.DarkGreen;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.scannerDataGridView_scannerCollection.DefaultCellStyle = dataGridViewCellStyle4;
            this.scannerDataGridView_scannerCollection.DivideLineColor = System.Drawing.Color.RoyalBlue;
            this.scannerDataGridView_scannerCollection.DivideLineWidth = 1;
            this.scannerDataGridView_scannerCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scannerDataGridView_scannerCollection.EnableHeadersVisualStyles = false;
            this.scannerDataGridView_scannerCollection.IsScannerGridAutoSize = true;
            this.scannerDataGridView_scannerCollection.Location = new System.Drawing.Point(0, 0);
            this.scannerDataGridView_scannerCollection.MultiSelect = false;
            this.scannerDataGridView_scannerCollection.Name = "scannerDataGridView_scannerCollection";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scannerDataGridView_scannerCollection.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.scannerDataGridView_scannerCollection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scannerDataGridView_scannerCollection.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.scannerDataGridView_scannerCollection.RowTemplate.Height = 23;
            this.scannerDataGridView_scannerCollection.ScannerCols = 0;
            this.scannerDataGridView_scannerCollection.ScannerRows = 0;
            this.scannerDataGridView_scannerCollection.SelectCellBorderColor = System.Drawing.Color.Transparent;
            this.scannerDataGridView_scannerCollection.SelectCellHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(123)))));
            this.scannerDataGridView_scannerCollection.SelectCellLineWidth = 3;
            this.scannerDataGridView_scannerCollection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.scannerDataGridView_scannerCollection.Size = new System.Drawing.Size(726, 559);
            this.scannerDataGridView_scannerCollection.StrDisplayFomat = null;
            this.scannerDataGridView_scannerCollection.TabIndex = 25;
            this.scannerDataGridView_scannerCollection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scannerDataGridView_scannerCollection_KeyDown);
            this.scannerDataGridView_scannerCollection.KeyUp += new System.Windows.Forms.KeyEventHandler(this.scannerDataGridView_scannerCollection_KeyUp);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox_OrderBusGroup, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox_GroupOfModule, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 47);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(194, 559);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // groupBox_OrderBusGroup
            // 
            this.groupBox_OrderBusGroup.Controls.Add(this.crystalButton_GroupOrder);
            this.groupBox_OrderBusGroup.Controls.Add(this.label_Order);
            this.groupBox_OrderBusGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_OrderBusGroup.Location = new System.Drawing.Point(3, 510);
            this.groupBox_OrderBusGroup.Name = "groupBox_OrderBusGroup";
            this.groupBox_OrderBusGroup.Size = new System.Drawing.Size(188, 46);
            this.groupBox_OrderBusGroup.TabIndex = 4;
            this.groupBox_OrderBusGroup.TabStop = false;
            this.groupBox_OrderBusGroup.Text = "当前Bus数据组顺序";
            // 
            // crystalButton_GroupOrder
            // 
            this.crystalButton_GroupOrder.AutoEllipsis = true;
            this.crystalButton_GroupOrder.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GroupOrder.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_GroupOrder.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_GroupOrder.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_GroupOrder.ButtonCornorRadius = 3;
            this.crystalButton_GroupOrder.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_GroupOrder.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_GroupOrder.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GroupOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GroupOrder.IsButtonFoucs = false;
            this.crystalButton_GroupOrder.Location = new System.Drawing.Point(83, 15);
            this.crystalButton_GroupOrder.Name = "crystalButton_GroupOrder";
            this.crystalButton_GroupOrder.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GroupOrder.TabIndex = 16;
            this.crystalButton_GroupOrder.Text = "顺序调整";
            this.crystalButton_GroupOrder.Transparency = 50;
            this.crystalButton_GroupOrder.UseVisualStyleBackColor = false;
            this.crystalButton_GroupOrder.Click += new System.EventHandler(this.crystalButton_GroupOrder_Click);
            // 
            // label_Order
            // 
            this.label_Order.AutoEllipsis = true;
            this.label_Order.Location = new System.Drawing.Point(6, 20);
            this.label_Order.Name = "label_Order";
            this.label_Order.Size = new System.Drawing.Size(64, 20);
            this.label_Order.TabIndex = 15;
            this.label_Order.Text = "顺序调整:";
            this.label_Order.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.numericUpDown_StartX);
            this.panel3.Controls.Add(this.numericUpDown_StartY);
            this.panel3.Controls.Add(this.label_StartY);
            this.panel3.Controls.Add(this.label_StartX);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 449);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(188, 55);
            this.panel3.TabIndex = 2;
            // 
            // numericUpDown_StartX
            // 
            this.numericUpDown_StartX.Location = new System.Drawing.Point(101, 5);
            this.numericUpDown_StartX.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numericUpDown_StartX.Name = "numericUpDown_StartX";
            this.numericUpDown_StartX.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_StartX.TabIndex = 12;
            this.numericUpDown_StartX.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_Validating);
            // 
            // numericUpDown_StartY
            // 
            this.numericUpDown_StartY.Location = new System.Drawing.Point(101, 31);
            this.numericUpDown_StartY.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numericUpDown_StartY.Name = "numericUpDown_StartY";
            this.numericUpDown_StartY.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_StartY.TabIndex = 13;
            this.numericUpDown_StartY.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_Validating);
            // 
            // label_StartY
            // 
            this.label_StartY.AutoEllipsis = true;
            this.label_StartY.Location = new System.Drawing.Point(6, 31);
            this.label_StartY.Name = "label_StartY";
            this.label_StartY.Size = new System.Drawing.Size(89, 20);
            this.label_StartY.TabIndex = 15;
            this.label_StartY.Text = "起始Y坐标:";
            this.label_StartY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StartX
            // 
            this.label_StartX.AutoEllipsis = true;
            this.label_StartX.Location = new System.Drawing.Point(6, 5);
            this.label_StartX.Name = "label_StartX";
            this.label_StartX.Size = new System.Drawing.Size(89, 20);
            this.label_StartX.TabIndex = 14;
            this.label_StartX.Text = "起始X坐标:";
            this.label_StartX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox_ScaneSize);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 265);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(188, 100);
            this.panel2.TabIndex = 1;
            // 
            // groupBox_ScaneSize
            // 
            this.groupBox_ScaneSize.Controls.Add(this.crystalButton_SetSize);
            this.groupBox_ScaneSize.Controls.Add(this.numericUpDown_scannerWidth);
            this.groupBox_ScaneSize.Controls.Add(this.numericUpDown_scannerHeight);
            this.groupBox_ScaneSize.Controls.Add(this.label_scannerHeightSD);
            this.groupBox_ScaneSize.Controls.Add(this.label_scannerWidthSD);
            this.groupBox_ScaneSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ScaneSize.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ScaneSize.Name = "groupBox_ScaneSize";
            this.groupBox_ScaneSize.Size = new System.Drawing.Size(188, 100);
            this.groupBox_ScaneSize.TabIndex = 5;
            this.groupBox_ScaneSize.TabStop = false;
            this.groupBox_ScaneSize.Text = "Flash控制大小";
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
            this.crystalButton_SetSize.Location = new System.Drawing.Point(83, 68);
            this.crystalButton_SetSize.Name = "crystalButton_SetSize";
            this.crystalButton_SetSize.Size = new System.Drawing.Size(93, 29);
            this.crystalButton_SetSize.TabIndex = 2;
            this.crystalButton_SetSize.Text = "应用到当前BUS";
            this.crystalButton_SetSize.Transparency = 50;
            this.crystalButton_SetSize.UseVisualStyleBackColor = false;
            this.crystalButton_SetSize.Click += new System.EventHandler(this.crystalButton_SetSize_Click);
            // 
            // numericUpDown_scannerWidth
            // 
            this.numericUpDown_scannerWidth.Location = new System.Drawing.Point(83, 16);
            this.numericUpDown_scannerWidth.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numericUpDown_scannerWidth.Name = "numericUpDown_scannerWidth";
            this.numericUpDown_scannerWidth.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_scannerWidth.TabIndex = 0;
            this.numericUpDown_scannerWidth.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_scannerWidth.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_Validating);
            // 
            // numericUpDown_scannerHeight
            // 
            this.numericUpDown_scannerHeight.Location = new System.Drawing.Point(83, 42);
            this.numericUpDown_scannerHeight.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numericUpDown_scannerHeight.Name = "numericUpDown_scannerHeight";
            this.numericUpDown_scannerHeight.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_scannerHeight.TabIndex = 1;
            this.numericUpDown_scannerHeight.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_scannerHeight.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_Validating);
            // 
            // label_scannerHeightSD
            // 
            this.label_scannerHeightSD.AutoEllipsis = true;
            this.label_scannerHeightSD.Location = new System.Drawing.Point(6, 44);
            this.label_scannerHeightSD.Name = "label_scannerHeightSD";
            this.label_scannerHeightSD.Size = new System.Drawing.Size(51, 18);
            this.label_scannerHeightSD.TabIndex = 11;
            this.label_scannerHeightSD.Text = "高度:";
            // 
            // label_scannerWidthSD
            // 
            this.label_scannerWidthSD.AutoEllipsis = true;
            this.label_scannerWidthSD.Location = new System.Drawing.Point(6, 18);
            this.label_scannerWidthSD.Name = "label_scannerWidthSD";
            this.label_scannerWidthSD.Size = new System.Drawing.Size(51, 18);
            this.label_scannerWidthSD.TabIndex = 9;
            this.label_scannerWidthSD.Text = "宽度:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_Bus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(188, 256);
            this.panel1.TabIndex = 0;
            // 
            // groupBox_Bus
            // 
            this.groupBox_Bus.Controls.Add(this.popButton_Bus29);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus24);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus19);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus14);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus9);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus4);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus28);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus23);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus18);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus13);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus8);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus3);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus32);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus27);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus22);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus17);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus12);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus7);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus2);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus30);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus25);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus20);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus15);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus10);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus5);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus31);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus26);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus21);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus16);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus11);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus6);
            this.groupBox_Bus.Controls.Add(this.popButton_Bus1);
            this.groupBox_Bus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Bus.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Bus.Name = "groupBox_Bus";
            this.groupBox_Bus.Size = new System.Drawing.Size(188, 256);
            this.groupBox_Bus.TabIndex = 2;
            this.groupBox_Bus.TabStop = false;
            this.groupBox_Bus.Text = "BUS";
            // 
            // popButton_Bus29
            // 
            this.popButton_Bus29.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus29.BackgroundImage")));
            this.popButton_Bus29.BorderLineWidth = 4;
            this.popButton_Bus29.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus29.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus29.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus29.FlatAppearance.BorderSize = 0;
            this.popButton_Bus29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus29.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Bus29.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus29.Location = new System.Drawing.Point(20, 228);
            this.popButton_Bus29.Name = "popButton_Bus29";
            this.popButton_Bus29.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus29.TabIndex = 19;
            this.popButton_Bus29.TabStop = false;
            this.popButton_Bus29.Tag = "28";
            this.popButton_Bus29.Text = "29";
            this.popButton_Bus29.ToolTipText = null;
            this.popButton_Bus29.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus29.UseVisualStyleBackColor = true;
            this.popButton_Bus29.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus24
            // 
            this.popButton_Bus24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus24.BackgroundImage")));
            this.popButton_Bus24.BorderLineWidth = 4;
            this.popButton_Bus24.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus24.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus24.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus24.FlatAppearance.BorderSize = 0;
            this.popButton_Bus24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus24.ForeColor = System.Drawing.Color.Green;
            this.popButton_Bus24.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus24.Location = new System.Drawing.Point(143, 166);
            this.popButton_Bus24.Name = "popButton_Bus24";
            this.popButton_Bus24.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus24.TabIndex = 19;
            this.popButton_Bus24.TabStop = false;
            this.popButton_Bus24.Tag = "23";
            this.popButton_Bus24.Text = "24";
            this.popButton_Bus24.ToolTipText = null;
            this.popButton_Bus24.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus24.UseVisualStyleBackColor = true;
            this.popButton_Bus24.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus19
            // 
            this.popButton_Bus19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus19.BackgroundImage")));
            this.popButton_Bus19.BorderLineWidth = 4;
            this.popButton_Bus19.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus19.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus19.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus19.FlatAppearance.BorderSize = 0;
            this.popButton_Bus19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Bus19.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus19.Location = new System.Drawing.Point(102, 135);
            this.popButton_Bus19.Name = "popButton_Bus19";
            this.popButton_Bus19.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus19.TabIndex = 19;
            this.popButton_Bus19.TabStop = false;
            this.popButton_Bus19.Tag = "18";
            this.popButton_Bus19.Text = "19";
            this.popButton_Bus19.ToolTipText = null;
            this.popButton_Bus19.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus19.UseVisualStyleBackColor = true;
            this.popButton_Bus19.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus14
            // 
            this.popButton_Bus14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus14.BackgroundImage")));
            this.popButton_Bus14.BorderLineWidth = 4;
            this.popButton_Bus14.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus14.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus14.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus14.FlatAppearance.BorderSize = 0;
            this.popButton_Bus14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus14.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Bus14.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus14.Location = new System.Drawing.Point(61, 104);
            this.popButton_Bus14.Name = "popButton_Bus14";
            this.popButton_Bus14.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus14.TabIndex = 19;
            this.popButton_Bus14.TabStop = false;
            this.popButton_Bus14.Tag = "13";
            this.popButton_Bus14.Text = "14";
            this.popButton_Bus14.ToolTipText = null;
            this.popButton_Bus14.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus14.UseVisualStyleBackColor = true;
            this.popButton_Bus14.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus9
            // 
            this.popButton_Bus9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus9.BackgroundImage")));
            this.popButton_Bus9.BorderLineWidth = 4;
            this.popButton_Bus9.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus9.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus9.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus9.FlatAppearance.BorderSize = 0;
            this.popButton_Bus9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus9.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Bus9.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus9.Location = new System.Drawing.Point(20, 73);
            this.popButton_Bus9.Name = "popButton_Bus9";
            this.popButton_Bus9.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus9.TabIndex = 19;
            this.popButton_Bus9.TabStop = false;
            this.popButton_Bus9.Tag = "8";
            this.popButton_Bus9.Text = "9";
            this.popButton_Bus9.ToolTipText = null;
            this.popButton_Bus9.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus9.UseVisualStyleBackColor = true;
            this.popButton_Bus9.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus4
            // 
            this.popButton_Bus4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus4.BackgroundImage")));
            this.popButton_Bus4.BorderLineWidth = 4;
            this.popButton_Bus4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus4.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus4.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus4.FlatAppearance.BorderSize = 0;
            this.popButton_Bus4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus4.ForeColor = System.Drawing.Color.Green;
            this.popButton_Bus4.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus4.Location = new System.Drawing.Point(143, 11);
            this.popButton_Bus4.Name = "popButton_Bus4";
            this.popButton_Bus4.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus4.TabIndex = 19;
            this.popButton_Bus4.TabStop = false;
            this.popButton_Bus4.Tag = "3";
            this.popButton_Bus4.Text = "4";
            this.popButton_Bus4.ToolTipText = null;
            this.popButton_Bus4.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus4.UseVisualStyleBackColor = true;
            this.popButton_Bus4.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus28
            // 
            this.popButton_Bus28.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus28.BackgroundImage")));
            this.popButton_Bus28.BorderLineWidth = 4;
            this.popButton_Bus28.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus28.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus28.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus28.FlatAppearance.BorderSize = 0;
            this.popButton_Bus28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus28.ForeColor = System.Drawing.Color.Green;
            this.popButton_Bus28.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus28.Location = new System.Drawing.Point(143, 197);
            this.popButton_Bus28.Name = "popButton_Bus28";
            this.popButton_Bus28.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus28.TabIndex = 18;
            this.popButton_Bus28.TabStop = false;
            this.popButton_Bus28.Tag = "27";
            this.popButton_Bus28.Text = "28";
            this.popButton_Bus28.ToolTipText = null;
            this.popButton_Bus28.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus28.UseVisualStyleBackColor = true;
            this.popButton_Bus28.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus23
            // 
            this.popButton_Bus23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus23.BackgroundImage")));
            this.popButton_Bus23.BorderLineWidth = 4;
            this.popButton_Bus23.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus23.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus23.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus23.FlatAppearance.BorderSize = 0;
            this.popButton_Bus23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Bus23.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus23.Location = new System.Drawing.Point(102, 166);
            this.popButton_Bus23.Name = "popButton_Bus23";
            this.popButton_Bus23.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus23.TabIndex = 18;
            this.popButton_Bus23.TabStop = false;
            this.popButton_Bus23.Tag = "22";
            this.popButton_Bus23.Text = "23";
            this.popButton_Bus23.ToolTipText = null;
            this.popButton_Bus23.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus23.UseVisualStyleBackColor = true;
            this.popButton_Bus23.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus18
            // 
            this.popButton_Bus18.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus18.BackgroundImage")));
            this.popButton_Bus18.BorderLineWidth = 4;
            this.popButton_Bus18.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus18.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus18.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus18.FlatAppearance.BorderSize = 0;
            this.popButton_Bus18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus18.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Bus18.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus18.Location = new System.Drawing.Point(61, 135);
            this.popButton_Bus18.Name = "popButton_Bus18";
            this.popButton_Bus18.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus18.TabIndex = 18;
            this.popButton_Bus18.TabStop = false;
            this.popButton_Bus18.Tag = "17";
            this.popButton_Bus18.Text = "18";
            this.popButton_Bus18.ToolTipText = null;
            this.popButton_Bus18.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus18.UseVisualStyleBackColor = true;
            this.popButton_Bus18.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus13
            // 
            this.popButton_Bus13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus13.BackgroundImage")));
            this.popButton_Bus13.BorderLineWidth = 4;
            this.popButton_Bus13.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus13.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus13.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus13.FlatAppearance.BorderSize = 0;
            this.popButton_Bus13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus13.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Bus13.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus13.Location = new System.Drawing.Point(20, 104);
            this.popButton_Bus13.Name = "popButton_Bus13";
            this.popButton_Bus13.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus13.TabIndex = 18;
            this.popButton_Bus13.TabStop = false;
            this.popButton_Bus13.Tag = "12";
            this.popButton_Bus13.Text = "13";
            this.popButton_Bus13.ToolTipText = null;
            this.popButton_Bus13.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus13.UseVisualStyleBackColor = true;
            this.popButton_Bus13.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus8
            // 
            this.popButton_Bus8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus8.BackgroundImage")));
            this.popButton_Bus8.BorderLineWidth = 4;
            this.popButton_Bus8.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus8.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus8.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus8.FlatAppearance.BorderSize = 0;
            this.popButton_Bus8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus8.ForeColor = System.Drawing.Color.Green;
            this.popButton_Bus8.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus8.Location = new System.Drawing.Point(143, 42);
            this.popButton_Bus8.Name = "popButton_Bus8";
            this.popButton_Bus8.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus8.TabIndex = 18;
            this.popButton_Bus8.TabStop = false;
            this.popButton_Bus8.Tag = "7";
            this.popButton_Bus8.Text = "8";
            this.popButton_Bus8.ToolTipText = null;
            this.popButton_Bus8.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus8.UseVisualStyleBackColor = true;
            this.popButton_Bus8.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus3
            // 
            this.popButton_Bus3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus3.BackgroundImage")));
            this.popButton_Bus3.BorderLineWidth = 4;
            this.popButton_Bus3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus3.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus3.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus3.FlatAppearance.BorderSize = 0;
            this.popButton_Bus3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus3.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus3.Location = new System.Drawing.Point(102, 11);
            this.popButton_Bus3.Name = "popButton_Bus3";
            this.popButton_Bus3.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus3.TabIndex = 18;
            this.popButton_Bus3.TabStop = false;
            this.popButton_Bus3.Tag = "2";
            this.popButton_Bus3.Text = "3";
            this.popButton_Bus3.ToolTipText = null;
            this.popButton_Bus3.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus3.UseVisualStyleBackColor = true;
            this.popButton_Bus3.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus32
            // 
            this.popButton_Bus32.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus32.BackgroundImage")));
            this.popButton_Bus32.BorderLineWidth = 4;
            this.popButton_Bus32.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus32.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus32.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus32.FlatAppearance.BorderSize = 0;
            this.popButton_Bus32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus32.ForeColor = System.Drawing.Color.Green;
            this.popButton_Bus32.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus32.Location = new System.Drawing.Point(143, 228);
            this.popButton_Bus32.Name = "popButton_Bus32";
            this.popButton_Bus32.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus32.TabIndex = 17;
            this.popButton_Bus32.TabStop = false;
            this.popButton_Bus32.Tag = "31";
            this.popButton_Bus32.Text = "32";
            this.popButton_Bus32.ToolTipText = null;
            this.popButton_Bus32.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus32.UseVisualStyleBackColor = true;
            this.popButton_Bus32.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus27
            // 
            this.popButton_Bus27.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus27.BackgroundImage")));
            this.popButton_Bus27.BorderLineWidth = 4;
            this.popButton_Bus27.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus27.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus27.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus27.FlatAppearance.BorderSize = 0;
            this.popButton_Bus27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Bus27.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus27.Location = new System.Drawing.Point(102, 197);
            this.popButton_Bus27.Name = "popButton_Bus27";
            this.popButton_Bus27.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus27.TabIndex = 17;
            this.popButton_Bus27.TabStop = false;
            this.popButton_Bus27.Tag = "26";
            this.popButton_Bus27.Text = "27";
            this.popButton_Bus27.ToolTipText = null;
            this.popButton_Bus27.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus27.UseVisualStyleBackColor = true;
            this.popButton_Bus27.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus22
            // 
            this.popButton_Bus22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus22.BackgroundImage")));
            this.popButton_Bus22.BorderLineWidth = 4;
            this.popButton_Bus22.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus22.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus22.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus22.FlatAppearance.BorderSize = 0;
            this.popButton_Bus22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus22.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Bus22.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus22.Location = new System.Drawing.Point(61, 166);
            this.popButton_Bus22.Name = "popButton_Bus22";
            this.popButton_Bus22.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus22.TabIndex = 17;
            this.popButton_Bus22.TabStop = false;
            this.popButton_Bus22.Tag = "21";
            this.popButton_Bus22.Text = "22";
            this.popButton_Bus22.ToolTipText = null;
            this.popButton_Bus22.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus22.UseVisualStyleBackColor = true;
            this.popButton_Bus22.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus17
            // 
            this.popButton_Bus17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus17.BackgroundImage")));
            this.popButton_Bus17.BorderLineWidth = 4;
            this.popButton_Bus17.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus17.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus17.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus17.FlatAppearance.BorderSize = 0;
            this.popButton_Bus17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus17.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Bus17.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus17.Location = new System.Drawing.Point(20, 135);
            this.popButton_Bus17.Name = "popButton_Bus17";
            this.popButton_Bus17.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus17.TabIndex = 17;
            this.popButton_Bus17.TabStop = false;
            this.popButton_Bus17.Tag = "16";
            this.popButton_Bus17.Text = "17";
            this.popButton_Bus17.ToolTipText = null;
            this.popButton_Bus17.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus17.UseVisualStyleBackColor = true;
            this.popButton_Bus17.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus12
            // 
            this.popButton_Bus12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus12.BackgroundImage")));
            this.popButton_Bus12.BorderLineWidth = 4;
            this.popButton_Bus12.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus12.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus12.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus12.FlatAppearance.BorderSize = 0;
            this.popButton_Bus12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus12.ForeColor = System.Drawing.Color.Green;
            this.popButton_Bus12.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus12.Location = new System.Drawing.Point(143, 73);
            this.popButton_Bus12.Name = "popButton_Bus12";
            this.popButton_Bus12.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus12.TabIndex = 17;
            this.popButton_Bus12.TabStop = false;
            this.popButton_Bus12.Tag = "11";
            this.popButton_Bus12.Text = "12";
            this.popButton_Bus12.ToolTipText = null;
            this.popButton_Bus12.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus12.UseVisualStyleBackColor = true;
            this.popButton_Bus12.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus7
            // 
            this.popButton_Bus7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus7.BackgroundImage")));
            this.popButton_Bus7.BorderLineWidth = 4;
            this.popButton_Bus7.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus7.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus7.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus7.FlatAppearance.BorderSize = 0;
            this.popButton_Bus7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Bus7.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus7.Location = new System.Drawing.Point(102, 42);
            this.popButton_Bus7.Name = "popButton_Bus7";
            this.popButton_Bus7.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus7.TabIndex = 17;
            this.popButton_Bus7.TabStop = false;
            this.popButton_Bus7.Tag = "6";
            this.popButton_Bus7.Text = "7";
            this.popButton_Bus7.ToolTipText = null;
            this.popButton_Bus7.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus7.UseVisualStyleBackColor = true;
            this.popButton_Bus7.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus2
            // 
            this.popButton_Bus2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus2.BackgroundImage")));
            this.popButton_Bus2.BorderLineWidth = 4;
            this.popButton_Bus2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus2.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus2.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus2.FlatAppearance.BorderSize = 0;
            this.popButton_Bus2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus2.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Bus2.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus2.Location = new System.Drawing.Point(61, 11);
            this.popButton_Bus2.Name = "popButton_Bus2";
            this.popButton_Bus2.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus2.TabIndex = 17;
            this.popButton_Bus2.TabStop = false;
            this.popButton_Bus2.Tag = "1";
            this.popButton_Bus2.Text = "2";
            this.popButton_Bus2.ToolTipText = null;
            this.popButton_Bus2.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus2.UseVisualStyleBackColor = true;
            this.popButton_Bus2.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus30
            // 
            this.popButton_Bus30.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus30.BackgroundImage")));
            this.popButton_Bus30.BorderLineWidth = 4;
            this.popButton_Bus30.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus30.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus30.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus30.FlatAppearance.BorderSize = 0;
            this.popButton_Bus30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus30.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Bus30.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus30.Location = new System.Drawing.Point(61, 228);
            this.popButton_Bus30.Name = "popButton_Bus30";
            this.popButton_Bus30.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus30.TabIndex = 16;
            this.popButton_Bus30.TabStop = false;
            this.popButton_Bus30.Tag = "29";
            this.popButton_Bus30.Text = "30";
            this.popButton_Bus30.ToolTipText = null;
            this.popButton_Bus30.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus30.UseVisualStyleBackColor = true;
            this.popButton_Bus30.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus25
            // 
            this.popButton_Bus25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus25.BackgroundImage")));
            this.popButton_Bus25.BorderLineWidth = 4;
            this.popButton_Bus25.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus25.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus25.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus25.FlatAppearance.BorderSize = 0;
            this.popButton_Bus25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus25.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Bus25.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus25.Location = new System.Drawing.Point(20, 197);
            this.popButton_Bus25.Name = "popButton_Bus25";
            this.popButton_Bus25.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus25.TabIndex = 16;
            this.popButton_Bus25.TabStop = false;
            this.popButton_Bus25.Tag = "24";
            this.popButton_Bus25.Text = "25";
            this.popButton_Bus25.ToolTipText = null;
            this.popButton_Bus25.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus25.UseVisualStyleBackColor = true;
            this.popButton_Bus25.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus20
            // 
            this.popButton_Bus20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus20.BackgroundImage")));
            this.popButton_Bus20.BorderLineWidth = 4;
            this.popButton_Bus20.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus20.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus20.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus20.FlatAppearance.BorderSize = 0;
            this.popButton_Bus20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus20.ForeColor = System.Drawing.Color.Green;
            this.popButton_Bus20.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus20.Location = new System.Drawing.Point(143, 135);
            this.popButton_Bus20.Name = "popButton_Bus20";
            this.popButton_Bus20.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus20.TabIndex = 16;
            this.popButton_Bus20.TabStop = false;
            this.popButton_Bus20.Tag = "19";
            this.popButton_Bus20.Text = "20";
            this.popButton_Bus20.ToolTipText = null;
            this.popButton_Bus20.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus20.UseVisualStyleBackColor = true;
            this.popButton_Bus20.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus15
            // 
            this.popButton_Bus15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus15.BackgroundImage")));
            this.popButton_Bus15.BorderLineWidth = 4;
            this.popButton_Bus15.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus15.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus15.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus15.FlatAppearance.BorderSize = 0;
            this.popButton_Bus15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Bus15.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus15.Location = new System.Drawing.Point(102, 104);
            this.popButton_Bus15.Name = "popButton_Bus15";
            this.popButton_Bus15.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus15.TabIndex = 16;
            this.popButton_Bus15.TabStop = false;
            this.popButton_Bus15.Tag = "14";
            this.popButton_Bus15.Text = "15";
            this.popButton_Bus15.ToolTipText = null;
            this.popButton_Bus15.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus15.UseVisualStyleBackColor = true;
            this.popButton_Bus15.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus10
            // 
            this.popButton_Bus10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus10.BackgroundImage")));
            this.popButton_Bus10.BorderLineWidth = 4;
            this.popButton_Bus10.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus10.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus10.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus10.FlatAppearance.BorderSize = 0;
            this.popButton_Bus10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus10.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Bus10.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus10.Location = new System.Drawing.Point(61, 73);
            this.popButton_Bus10.Name = "popButton_Bus10";
            this.popButton_Bus10.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus10.TabIndex = 16;
            this.popButton_Bus10.TabStop = false;
            this.popButton_Bus10.Tag = "9";
            this.popButton_Bus10.Text = "10";
            this.popButton_Bus10.ToolTipText = null;
            this.popButton_Bus10.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus10.UseVisualStyleBackColor = true;
            this.popButton_Bus10.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus5
            // 
            this.popButton_Bus5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus5.BackgroundImage")));
            this.popButton_Bus5.BorderLineWidth = 4;
            this.popButton_Bus5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus5.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus5.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus5.FlatAppearance.BorderSize = 0;
            this.popButton_Bus5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus5.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Bus5.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus5.Location = new System.Drawing.Point(20, 42);
            this.popButton_Bus5.Name = "popButton_Bus5";
            this.popButton_Bus5.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus5.TabIndex = 16;
            this.popButton_Bus5.TabStop = false;
            this.popButton_Bus5.Tag = "4";
            this.popButton_Bus5.Text = "5";
            this.popButton_Bus5.ToolTipText = null;
            this.popButton_Bus5.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus5.UseVisualStyleBackColor = true;
            this.popButton_Bus5.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus31
            // 
            this.popButton_Bus31.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus31.BackgroundImage")));
            this.popButton_Bus31.BorderLineWidth = 4;
            this.popButton_Bus31.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus31.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus31.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus31.FlatAppearance.BorderSize = 0;
            this.popButton_Bus31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Bus31.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus31.Location = new System.Drawing.Point(102, 228);
            this.popButton_Bus31.Name = "popButton_Bus31";
            this.popButton_Bus31.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus31.TabIndex = 16;
            this.popButton_Bus31.TabStop = false;
            this.popButton_Bus31.Tag = "30";
            this.popButton_Bus31.Text = "31";
            this.popButton_Bus31.ToolTipText = null;
            this.popButton_Bus31.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus31.UseVisualStyleBackColor = true;
            this.popButton_Bus31.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus26
            // 
            this.popButton_Bus26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus26.BackgroundImage")));
            this.popButton_Bus26.BorderLineWidth = 4;
            this.popButton_Bus26.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus26.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus26.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus26.FlatAppearance.BorderSize = 0;
            this.popButton_Bus26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus26.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Bus26.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus26.Location = new System.Drawing.Point(61, 197);
            this.popButton_Bus26.Name = "popButton_Bus26";
            this.popButton_Bus26.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus26.TabIndex = 16;
            this.popButton_Bus26.TabStop = false;
            this.popButton_Bus26.Tag = "25";
            this.popButton_Bus26.Text = "26";
            this.popButton_Bus26.ToolTipText = null;
            this.popButton_Bus26.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus26.UseVisualStyleBackColor = true;
            this.popButton_Bus26.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus21
            // 
            this.popButton_Bus21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus21.BackgroundImage")));
            this.popButton_Bus21.BorderLineWidth = 4;
            this.popButton_Bus21.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus21.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus21.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus21.FlatAppearance.BorderSize = 0;
            this.popButton_Bus21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus21.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Bus21.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus21.Location = new System.Drawing.Point(20, 166);
            this.popButton_Bus21.Name = "popButton_Bus21";
            this.popButton_Bus21.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus21.TabIndex = 16;
            this.popButton_Bus21.TabStop = false;
            this.popButton_Bus21.Tag = "20";
            this.popButton_Bus21.Text = "21";
            this.popButton_Bus21.ToolTipText = null;
            this.popButton_Bus21.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus21.UseVisualStyleBackColor = true;
            this.popButton_Bus21.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus16
            // 
            this.popButton_Bus16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus16.BackgroundImage")));
            this.popButton_Bus16.BorderLineWidth = 4;
            this.popButton_Bus16.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus16.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus16.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus16.FlatAppearance.BorderSize = 0;
            this.popButton_Bus16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus16.ForeColor = System.Drawing.Color.Green;
            this.popButton_Bus16.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus16.Location = new System.Drawing.Point(143, 104);
            this.popButton_Bus16.Name = "popButton_Bus16";
            this.popButton_Bus16.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus16.TabIndex = 16;
            this.popButton_Bus16.TabStop = false;
            this.popButton_Bus16.Tag = "15";
            this.popButton_Bus16.Text = "16";
            this.popButton_Bus16.ToolTipText = null;
            this.popButton_Bus16.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus16.UseVisualStyleBackColor = true;
            this.popButton_Bus16.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus11
            // 
            this.popButton_Bus11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus11.BackgroundImage")));
            this.popButton_Bus11.BorderLineWidth = 4;
            this.popButton_Bus11.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus11.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus11.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus11.FlatAppearance.BorderSize = 0;
            this.popButton_Bus11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButton_Bus11.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus11.Location = new System.Drawing.Point(102, 73);
            this.popButton_Bus11.Name = "popButton_Bus11";
            this.popButton_Bus11.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus11.TabIndex = 16;
            this.popButton_Bus11.TabStop = false;
            this.popButton_Bus11.Tag = "10";
            this.popButton_Bus11.Text = "11";
            this.popButton_Bus11.ToolTipText = null;
            this.popButton_Bus11.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus11.UseVisualStyleBackColor = true;
            this.popButton_Bus11.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus6
            // 
            this.popButton_Bus6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus6.BackgroundImage")));
            this.popButton_Bus6.BorderLineWidth = 4;
            this.popButton_Bus6.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus6.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus6.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus6.FlatAppearance.BorderSize = 0;
            this.popButton_Bus6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus6.ForeColor = System.Drawing.Color.DarkViolet;
            this.popButton_Bus6.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus6.Location = new System.Drawing.Point(61, 42);
            this.popButton_Bus6.Name = "popButton_Bus6";
            this.popButton_Bus6.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus6.TabIndex = 16;
            this.popButton_Bus6.TabStop = false;
            this.popButton_Bus6.Tag = "5";
            this.popButton_Bus6.Text = "6";
            this.popButton_Bus6.ToolTipText = null;
            this.popButton_Bus6.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus6.UseVisualStyleBackColor = true;
            this.popButton_Bus6.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // popButton_Bus1
            // 
            this.popButton_Bus1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_Bus1.BackgroundImage")));
            this.popButton_Bus1.BorderLineWidth = 4;
            this.popButton_Bus1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_Bus1.DarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButton_Bus1.DownStyleBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.popButton_Bus1.FlatAppearance.BorderSize = 0;
            this.popButton_Bus1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_Bus1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.popButton_Bus1.ForeColor = System.Drawing.Color.Blue;
            this.popButton_Bus1.LightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButton_Bus1.Location = new System.Drawing.Point(20, 11);
            this.popButton_Bus1.Name = "popButton_Bus1";
            this.popButton_Bus1.Size = new System.Drawing.Size(35, 25);
            this.popButton_Bus1.TabIndex = 16;
            this.popButton_Bus1.TabStop = false;
            this.popButton_Bus1.Tag = "0";
            this.popButton_Bus1.Text = "1";
            this.popButton_Bus1.ToolTipText = null;
            this.popButton_Bus1.UpStyleBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButton_Bus1.UseVisualStyleBackColor = true;
            this.popButton_Bus1.Click += new System.EventHandler(this.popButton_Bus_Click);
            // 
            // groupBox_GroupOfModule
            // 
            this.groupBox_GroupOfModule.Controls.Add(this.numericUpDown_GroupOfModule);
            this.groupBox_GroupOfModule.Controls.Add(this.crystalButton_Aplay);
            this.groupBox_GroupOfModule.Controls.Add(this.label_GroupOfModule);
            this.groupBox_GroupOfModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_GroupOfModule.Location = new System.Drawing.Point(3, 371);
            this.groupBox_GroupOfModule.Name = "groupBox_GroupOfModule";
            this.groupBox_GroupOfModule.Size = new System.Drawing.Size(188, 72);
            this.groupBox_GroupOfModule.TabIndex = 3;
            this.groupBox_GroupOfModule.TabStop = false;
            this.groupBox_GroupOfModule.Text = "模组参数";
            // 
            // numericUpDown_GroupOfModule
            // 
            this.numericUpDown_GroupOfModule.Location = new System.Drawing.Point(83, 13);
            this.numericUpDown_GroupOfModule.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GroupOfModule.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GroupOfModule.Name = "numericUpDown_GroupOfModule";
            this.numericUpDown_GroupOfModule.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_GroupOfModule.TabIndex = 17;
            this.numericUpDown_GroupOfModule.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GroupOfModule.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown_Validating);
            // 
            // crystalButton_Aplay
            // 
            this.crystalButton_Aplay.AutoEllipsis = true;
            this.crystalButton_Aplay.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Aplay.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Aplay.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Aplay.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Aplay.ButtonCornorRadius = 3;
            this.crystalButton_Aplay.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Aplay.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Aplay.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Aplay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Aplay.IsButtonFoucs = false;
            this.crystalButton_Aplay.Location = new System.Drawing.Point(83, 39);
            this.crystalButton_Aplay.Name = "crystalButton_Aplay";
            this.crystalButton_Aplay.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_Aplay.TabIndex = 16;
            this.crystalButton_Aplay.Text = "应用到当前BUS";
            this.crystalButton_Aplay.Transparency = 50;
            this.crystalButton_Aplay.UseVisualStyleBackColor = false;
            this.crystalButton_Aplay.Click += new System.EventHandler(this.crystalButton_Aplay_Click);
            // 
            // label_GroupOfModule
            // 
            this.label_GroupOfModule.AutoEllipsis = true;
            this.label_GroupOfModule.Location = new System.Drawing.Point(6, 13);
            this.label_GroupOfModule.Name = "label_GroupOfModule";
            this.label_GroupOfModule.Size = new System.Drawing.Size(64, 20);
            this.label_GroupOfModule.TabIndex = 15;
            this.label_GroupOfModule.Text = "数据组数:";
            this.label_GroupOfModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_LightPlankFlashConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(938, 653);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "Form_LightPlankFlashConfig";
            this.Text = "灯板Flash物理排布配置";
            this.Load += new System.EventHandler(this.Form_LightPlankFlashConfig_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_Center.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scannerDataGridView_scannerCollection)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox_OrderBusGroup.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartY)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox_ScaneSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerHeight)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox_Bus.ResumeLayout(false);
            this.groupBox_GroupOfModule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GroupOfModule)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Nova.Control.CrystalButton crystalButton_SaveConfig;
        private System.Windows.Forms.Label label_alartSD;
        private Nova.Control.CrystalButton btn_cancel;
        private Nova.Control.CrystalButton btn_Save;
        private System.Windows.Forms.Panel panel_Top;
        private Nova.Control.CrystalButton crystalButton_InportConfig;
        private System.Windows.Forms.ComboBox comboBox_FlashType;
        private System.Windows.Forms.Label label_FlashType;
        private Nova.Control.CrystalButton crystalButton_ClearGridOneScan;
        private Nova.Control.NumberTextBox numberTextBox_FlashRows;
        private Nova.Control.NumberTextBox numberTextBox_FlashCols;
        private Nova.Control.CrystalButton crystalButton_ClearAll;
        private System.Windows.Forms.Label label_ColCount;
        private System.Windows.Forms.Label label_RowCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_Center;
        private SyveTra.GigabitSystem.Control.FlashTopDataGridView scannerDataGridView_scannerCollection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox_OrderBusGroup;
        private Nova.Control.CrystalButton crystalButton_GroupOrder;
        private System.Windows.Forms.Label label_Order;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartX;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartY;
        private System.Windows.Forms.Label label_StartY;
        private System.Windows.Forms.Label label_StartX;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox_ScaneSize;
        private Nova.Control.CrystalButton crystalButton_SetSize;
        private System.Windows.Forms.NumericUpDown numericUpDown_scannerWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_scannerHeight;
        private System.Windows.Forms.Label label_scannerHeightSD;
        private System.Windows.Forms.Label label_scannerWidthSD;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_Bus;
        private Nova.Control.Button.PopButton popButton_Bus29;
        private Nova.Control.Button.PopButton popButton_Bus24;
        private Nova.Control.Button.PopButton popButton_Bus19;
        private Nova.Control.Button.PopButton popButton_Bus14;
        private Nova.Control.Button.PopButton popButton_Bus9;
        private Nova.Control.Button.PopButton popButton_Bus4;
        private Nova.Control.Button.PopButton popButton_Bus28;
        private Nova.Control.Button.PopButton popButton_Bus23;
        private Nova.Control.Button.PopButton popButton_Bus18;
        private Nova.Control.Button.PopButton popButton_Bus13;
        private Nova.Control.Button.PopButton popButton_Bus8;
        private Nova.Control.Button.PopButton popButton_Bus3;
        private Nova.Control.Button.PopButton popButton_Bus32;
        private Nova.Control.Button.PopButton popButton_Bus27;
        private Nova.Control.Button.PopButton popButton_Bus22;
        private Nova.Control.Button.PopButton popButton_Bus17;
        private Nova.Control.Button.PopButton popButton_Bus12;
        private Nova.Control.Button.PopButton popButton_Bus7;
        private Nova.Control.Button.PopButton popButton_Bus2;
        private Nova.Control.Button.PopButton popButton_Bus30;
        private Nova.Control.Button.PopButton popButton_Bus25;
        private Nova.Control.Button.PopButton popButton_Bus20;
        private Nova.Control.Button.PopButton popButton_Bus15;
        private Nova.Control.Button.PopButton popButton_Bus10;
        private Nova.Control.Button.PopButton popButton_Bus5;
        private Nova.Control.Button.PopButton popButton_Bus31;
        private Nova.Control.Button.PopButton popButton_Bus26;
        private Nova.Control.Button.PopButton popButton_Bus21;
        private Nova.Control.Button.PopButton popButton_Bus16;
        private Nova.Control.Button.PopButton popButton_Bus11;
        private Nova.Control.Button.PopButton popButton_Bus6;
        private Nova.Control.Button.PopButton popButton_Bus1;
        private System.Windows.Forms.GroupBox groupBox_GroupOfModule;
        private System.Windows.Forms.NumericUpDown numericUpDown_GroupOfModule;
        private Nova.Control.CrystalButton crystalButton_Aplay;
        private System.Windows.Forms.Label label_GroupOfModule;
    }
}
