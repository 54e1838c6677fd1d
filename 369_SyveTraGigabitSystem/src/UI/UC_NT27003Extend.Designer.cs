namespace SyveTra.GigabitSystem.UI
{
    partial class UC_NT27003Extend
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.groupBox_ExtendProp = new System.Windows.Forms.GroupBox();
            this.numericUpDown_OverTemperatureProtectionSelect = new System.Windows.Forms.NumericUpDown();
            this.comboBox_OpenFillBlackSwitch = new Nova.Control.ComboBoxWithTooltip();
            this.label_OpenFillBlackSwitch = new System.Windows.Forms.Label();
            this.label_OverTemperatureProtection = new System.Windows.Forms.Label();
            this.comboBox_OverTemperatureProtection = new Nova.Control.ComboBoxWithTooltip();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_ShadowVoltage = new System.Windows.Forms.Label();
            this.label_PulseWidthCompensation = new System.Windows.Forms.Label();
            this.label_PrechargeVoltag = new System.Windows.Forms.Label();
            this.label_ColorTemperatureAdjustOneHigh = new System.Windows.Forms.Label();
            this.label_ColorTemperatureAdjustTwoHigh = new System.Windows.Forms.Label();
            this.label_OverTemperatureProtectionSelect = new System.Windows.Forms.Label();
            this.label_ColorTemperatureAdjustOneLowR = new System.Windows.Forms.Label();
            this.numericUpDown_ColorTemperatureAdjustTwoHighB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenVoltageB = new System.Windows.Forms.NumericUpDown();
            this.label_ColorTemperatureAdjustTwoLowR = new System.Windows.Forms.Label();
            this.numericUpDown_OpenVoltageG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustTwoHighG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenVoltageR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustTwoHighR = new System.Windows.Forms.NumericUpDown();
            this.label_OpenVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowEliminationVoltageR = new System.Windows.Forms.NumericUpDown();
            this.comboBox_ErrorDetectMode = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_ShadowEliminationVoltageG = new System.Windows.Forms.NumericUpDown();
            this.label_ErrorDetectMode = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowEliminationVoltageB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PulseWidthCompensationR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PulseWidthCompensationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PulseWidthCompensationB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlueRangeGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustOneHighR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentGainB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustOneHighG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenRangeGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustOneHighB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentGainG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustOneLowR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RedRangeGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustTwoLowR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustOneLowG = new System.Windows.Forms.NumericUpDown();
            this.label_RangeGain = new System.Windows.Forms.Label();
            this.numericUpDown_ColorTemperatureAdjustTwoLowG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentGainR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeVoltagB = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentGain = new System.Windows.Forms.Label();
            this.numericUpDown_ColorTemperatureAdjustOneLowB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperatureAdjustTwoLowB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeVoltagR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeVoltagG = new System.Windows.Forms.NumericUpDown();
            this.groupBox_ScanControl = new System.Windows.Forms.GroupBox();
            this.numericUpDown_ScanShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ScanOpeningDelayTime = new System.Windows.Forms.Label();
            this.numericUpDown_ScanCloseingDelayTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ScanShadowEliminationVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_ScanShadowEliminationVoltage = new System.Windows.Forms.Label();
            this.label_ScanCloseingDelayTime = new System.Windows.Forms.Label();
            this.numericUpDown_ScanOpeningDelayTime = new System.Windows.Forms.NumericUpDown();
            this.label_ScanShadowEliminationTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            this.groupBox_ExtendProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OverTemperatureProtectionSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoHighB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoHighG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoHighR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueRangeGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneHighR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneHighG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenRangeGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneHighB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneLowR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedRangeGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoLowR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneLowG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoLowG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneLowB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoLowB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagG)).BeginInit();
            this.groupBox_ScanControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCloseingDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanShadowEliminationVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanOpeningDelayTime)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(14, 661);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 200;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(402, 661);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(520, 661);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_Send.TabIndex = 201;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(628, 649);
            this.dataGridView_RegistorList.TabIndex = 288;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(660, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(628, 652);
            this.panel_Expert.TabIndex = 289;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.groupBox_ExtendProp);
            this.panel_Normal.Controls.Add(this.groupBox_ScanControl);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(628, 647);
            this.panel_Normal.TabIndex = 203;
            // 
            // groupBox_ExtendProp
            // 
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_OverTemperatureProtectionSelect);
            this.groupBox_ExtendProp.Controls.Add(this.comboBox_OpenFillBlackSwitch);
            this.groupBox_ExtendProp.Controls.Add(this.label_OpenFillBlackSwitch);
            this.groupBox_ExtendProp.Controls.Add(this.label_OverTemperatureProtection);
            this.groupBox_ExtendProp.Controls.Add(this.comboBox_OverTemperatureProtection);
            this.groupBox_ExtendProp.Controls.Add(this.label_redChip);
            this.groupBox_ExtendProp.Controls.Add(this.label_blueChip);
            this.groupBox_ExtendProp.Controls.Add(this.label_greenChip);
            this.groupBox_ExtendProp.Controls.Add(this.label_ShadowVoltage);
            this.groupBox_ExtendProp.Controls.Add(this.label_PulseWidthCompensation);
            this.groupBox_ExtendProp.Controls.Add(this.label_PrechargeVoltag);
            this.groupBox_ExtendProp.Controls.Add(this.label_ColorTemperatureAdjustOneHigh);
            this.groupBox_ExtendProp.Controls.Add(this.label_ColorTemperatureAdjustTwoHigh);
            this.groupBox_ExtendProp.Controls.Add(this.label_OverTemperatureProtectionSelect);
            this.groupBox_ExtendProp.Controls.Add(this.label_ColorTemperatureAdjustOneLowR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustTwoHighB);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_OpenVoltageB);
            this.groupBox_ExtendProp.Controls.Add(this.label_ColorTemperatureAdjustTwoLowR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_OpenVoltageG);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustTwoHighG);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_OpenVoltageR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustTwoHighR);
            this.groupBox_ExtendProp.Controls.Add(this.label_OpenVoltage);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ShadowEliminationVoltageR);
            this.groupBox_ExtendProp.Controls.Add(this.comboBox_ErrorDetectMode);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ShadowEliminationVoltageG);
            this.groupBox_ExtendProp.Controls.Add(this.label_ErrorDetectMode);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ShadowEliminationVoltageB);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_PulseWidthCompensationR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_PulseWidthCompensationG);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_PulseWidthCompensationB);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_BlueRangeGain);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustOneHighR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_CurrentGainB);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustOneHighG);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_GreenRangeGain);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustOneHighB);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_CurrentGainG);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustOneLowR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_RedRangeGain);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustTwoLowR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustOneLowG);
            this.groupBox_ExtendProp.Controls.Add(this.label_RangeGain);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustTwoLowG);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_CurrentGainR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_PrechargeVoltagB);
            this.groupBox_ExtendProp.Controls.Add(this.label_CurrentGain);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustOneLowB);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_ColorTemperatureAdjustTwoLowB);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_PrechargeVoltagR);
            this.groupBox_ExtendProp.Controls.Add(this.numericUpDown_PrechargeVoltagG);
            this.groupBox_ExtendProp.Location = new System.Drawing.Point(3, 109);
            this.groupBox_ExtendProp.Name = "groupBox_ExtendProp";
            this.groupBox_ExtendProp.Size = new System.Drawing.Size(622, 535);
            this.groupBox_ExtendProp.TabIndex = 670;
            this.groupBox_ExtendProp.TabStop = false;
            this.groupBox_ExtendProp.Text = "扩展属性";
            // 
            // numericUpDown_OverTemperatureProtectionSelect
            // 
            this.numericUpDown_OverTemperatureProtectionSelect.Location = new System.Drawing.Point(145, 341);
            this.numericUpDown_OverTemperatureProtectionSelect.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OverTemperatureProtectionSelect.Name = "numericUpDown_OverTemperatureProtectionSelect";
            this.numericUpDown_OverTemperatureProtectionSelect.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OverTemperatureProtectionSelect.TabIndex = 674;
            this.numericUpDown_OverTemperatureProtectionSelect.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBox_OpenFillBlackSwitch
            // 
            this.comboBox_OpenFillBlackSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenFillBlackSwitch.FormattingEnabled = true;
            this.comboBox_OpenFillBlackSwitch.Location = new System.Drawing.Point(145, 367);
            this.comboBox_OpenFillBlackSwitch.Name = "comboBox_OpenFillBlackSwitch";
            this.comboBox_OpenFillBlackSwitch.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenFillBlackSwitch.TabIndex = 673;
            // 
            // label_OpenFillBlackSwitch
            // 
            this.label_OpenFillBlackSwitch.AutoEllipsis = true;
            this.label_OpenFillBlackSwitch.Location = new System.Drawing.Point(9, 372);
            this.label_OpenFillBlackSwitch.Name = "label_OpenFillBlackSwitch";
            this.label_OpenFillBlackSwitch.Size = new System.Drawing.Size(130, 20);
            this.label_OpenFillBlackSwitch.TabIndex = 672;
            this.label_OpenFillBlackSwitch.Text = "开路自填黑开关：";
            this.label_OpenFillBlackSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OverTemperatureProtection
            // 
            this.label_OverTemperatureProtection.AutoEllipsis = true;
            this.label_OverTemperatureProtection.Location = new System.Drawing.Point(9, 317);
            this.label_OverTemperatureProtection.Name = "label_OverTemperatureProtection";
            this.label_OverTemperatureProtection.Size = new System.Drawing.Size(130, 20);
            this.label_OverTemperatureProtection.TabIndex = 670;
            this.label_OverTemperatureProtection.Text = "过温保护：";
            this.label_OverTemperatureProtection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_OverTemperatureProtection
            // 
            this.comboBox_OverTemperatureProtection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OverTemperatureProtection.FormattingEnabled = true;
            this.comboBox_OverTemperatureProtection.Location = new System.Drawing.Point(145, 315);
            this.comboBox_OverTemperatureProtection.Name = "comboBox_OverTemperatureProtection";
            this.comboBox_OverTemperatureProtection.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OverTemperatureProtection.TabIndex = 669;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(145, 17);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(75, 20);
            this.label_redChip.TabIndex = 41;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(467, 17);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(75, 20);
            this.label_blueChip.TabIndex = 43;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(304, 17);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(75, 20);
            this.label_greenChip.TabIndex = 42;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ShadowVoltage
            // 
            this.label_ShadowVoltage.AutoEllipsis = true;
            this.label_ShadowVoltage.Location = new System.Drawing.Point(9, 48);
            this.label_ShadowVoltage.Name = "label_ShadowVoltage";
            this.label_ShadowVoltage.Size = new System.Drawing.Size(130, 21);
            this.label_ShadowVoltage.TabIndex = 289;
            this.label_ShadowVoltage.Text = "消影电压：";
            this.label_ShadowVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PulseWidthCompensation
            // 
            this.label_PulseWidthCompensation.AutoEllipsis = true;
            this.label_PulseWidthCompensation.Location = new System.Drawing.Point(9, 154);
            this.label_PulseWidthCompensation.Name = "label_PulseWidthCompensation";
            this.label_PulseWidthCompensation.Size = new System.Drawing.Size(130, 21);
            this.label_PulseWidthCompensation.TabIndex = 297;
            this.label_PulseWidthCompensation.Text = "脉宽补偿：";
            this.label_PulseWidthCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PrechargeVoltag
            // 
            this.label_PrechargeVoltag.AutoEllipsis = true;
            this.label_PrechargeVoltag.Location = new System.Drawing.Point(9, 100);
            this.label_PrechargeVoltag.Name = "label_PrechargeVoltag";
            this.label_PrechargeVoltag.Size = new System.Drawing.Size(100, 21);
            this.label_PrechargeVoltag.TabIndex = 304;
            this.label_PrechargeVoltag.Text = "预充电电压：";
            this.label_PrechargeVoltag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColorTemperatureAdjustOneHigh
            // 
            this.label_ColorTemperatureAdjustOneHigh.AutoEllipsis = true;
            this.label_ColorTemperatureAdjustOneHigh.Location = new System.Drawing.Point(9, 182);
            this.label_ColorTemperatureAdjustOneHigh.Name = "label_ColorTemperatureAdjustOneHigh";
            this.label_ColorTemperatureAdjustOneHigh.Size = new System.Drawing.Size(112, 21);
            this.label_ColorTemperatureAdjustOneHigh.TabIndex = 305;
            this.label_ColorTemperatureAdjustOneHigh.Text = "色温调整1H：";
            this.label_ColorTemperatureAdjustOneHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColorTemperatureAdjustTwoHigh
            // 
            this.label_ColorTemperatureAdjustTwoHigh.AutoEllipsis = true;
            this.label_ColorTemperatureAdjustTwoHigh.Location = new System.Drawing.Point(9, 207);
            this.label_ColorTemperatureAdjustTwoHigh.Name = "label_ColorTemperatureAdjustTwoHigh";
            this.label_ColorTemperatureAdjustTwoHigh.Size = new System.Drawing.Size(100, 21);
            this.label_ColorTemperatureAdjustTwoHigh.TabIndex = 312;
            this.label_ColorTemperatureAdjustTwoHigh.Text = "色温调整2H：";
            this.label_ColorTemperatureAdjustTwoHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OverTemperatureProtectionSelect
            // 
            this.label_OverTemperatureProtectionSelect.AutoEllipsis = true;
            this.label_OverTemperatureProtectionSelect.Location = new System.Drawing.Point(9, 341);
            this.label_OverTemperatureProtectionSelect.Name = "label_OverTemperatureProtectionSelect";
            this.label_OverTemperatureProtectionSelect.Size = new System.Drawing.Size(130, 20);
            this.label_OverTemperatureProtectionSelect.TabIndex = 659;
            this.label_OverTemperatureProtectionSelect.Text = "过温保护选择：";
            this.label_OverTemperatureProtectionSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColorTemperatureAdjustOneLowR
            // 
            this.label_ColorTemperatureAdjustOneLowR.AutoEllipsis = true;
            this.label_ColorTemperatureAdjustOneLowR.Location = new System.Drawing.Point(9, 234);
            this.label_ColorTemperatureAdjustOneLowR.Name = "label_ColorTemperatureAdjustOneLowR";
            this.label_ColorTemperatureAdjustOneLowR.Size = new System.Drawing.Size(112, 21);
            this.label_ColorTemperatureAdjustOneLowR.TabIndex = 313;
            this.label_ColorTemperatureAdjustOneLowR.Text = "色温调整1L：";
            this.label_ColorTemperatureAdjustOneLowR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColorTemperatureAdjustTwoHighB
            // 
            this.numericUpDown_ColorTemperatureAdjustTwoHighB.Location = new System.Drawing.Point(467, 207);
            this.numericUpDown_ColorTemperatureAdjustTwoHighB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustTwoHighB.Name = "numericUpDown_ColorTemperatureAdjustTwoHighB";
            this.numericUpDown_ColorTemperatureAdjustTwoHighB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustTwoHighB.TabIndex = 324;
            this.numericUpDown_ColorTemperatureAdjustTwoHighB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_OpenVoltageB
            // 
            this.numericUpDown_OpenVoltageB.Location = new System.Drawing.Point(467, 75);
            this.numericUpDown_OpenVoltageB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenVoltageB.Name = "numericUpDown_OpenVoltageB";
            this.numericUpDown_OpenVoltageB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OpenVoltageB.TabIndex = 656;
            this.numericUpDown_OpenVoltageB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ColorTemperatureAdjustTwoLowR
            // 
            this.label_ColorTemperatureAdjustTwoLowR.AutoEllipsis = true;
            this.label_ColorTemperatureAdjustTwoLowR.Location = new System.Drawing.Point(9, 261);
            this.label_ColorTemperatureAdjustTwoLowR.Name = "label_ColorTemperatureAdjustTwoLowR";
            this.label_ColorTemperatureAdjustTwoLowR.Size = new System.Drawing.Size(112, 21);
            this.label_ColorTemperatureAdjustTwoLowR.TabIndex = 313;
            this.label_ColorTemperatureAdjustTwoLowR.Text = "色温调整2L：";
            this.label_ColorTemperatureAdjustTwoLowR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OpenVoltageG
            // 
            this.numericUpDown_OpenVoltageG.Location = new System.Drawing.Point(304, 75);
            this.numericUpDown_OpenVoltageG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenVoltageG.Name = "numericUpDown_OpenVoltageG";
            this.numericUpDown_OpenVoltageG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OpenVoltageG.TabIndex = 655;
            this.numericUpDown_OpenVoltageG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustTwoHighG
            // 
            this.numericUpDown_ColorTemperatureAdjustTwoHighG.Location = new System.Drawing.Point(304, 207);
            this.numericUpDown_ColorTemperatureAdjustTwoHighG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustTwoHighG.Name = "numericUpDown_ColorTemperatureAdjustTwoHighG";
            this.numericUpDown_ColorTemperatureAdjustTwoHighG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustTwoHighG.TabIndex = 323;
            this.numericUpDown_ColorTemperatureAdjustTwoHighG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_OpenVoltageR
            // 
            this.numericUpDown_OpenVoltageR.Location = new System.Drawing.Point(145, 75);
            this.numericUpDown_OpenVoltageR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenVoltageR.Name = "numericUpDown_OpenVoltageR";
            this.numericUpDown_OpenVoltageR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OpenVoltageR.TabIndex = 654;
            this.numericUpDown_OpenVoltageR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustTwoHighR
            // 
            this.numericUpDown_ColorTemperatureAdjustTwoHighR.Location = new System.Drawing.Point(145, 207);
            this.numericUpDown_ColorTemperatureAdjustTwoHighR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustTwoHighR.Name = "numericUpDown_ColorTemperatureAdjustTwoHighR";
            this.numericUpDown_ColorTemperatureAdjustTwoHighR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustTwoHighR.TabIndex = 322;
            this.numericUpDown_ColorTemperatureAdjustTwoHighR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_OpenVoltage
            // 
            this.label_OpenVoltage.AutoEllipsis = true;
            this.label_OpenVoltage.Location = new System.Drawing.Point(9, 75);
            this.label_OpenVoltage.Name = "label_OpenVoltage";
            this.label_OpenVoltage.Size = new System.Drawing.Size(122, 21);
            this.label_OpenVoltage.TabIndex = 653;
            this.label_OpenVoltage.Text = "开路侦测电压选择：";
            this.label_OpenVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShadowEliminationVoltageR
            // 
            this.numericUpDown_ShadowEliminationVoltageR.Location = new System.Drawing.Point(145, 48);
            this.numericUpDown_ShadowEliminationVoltageR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationVoltageR.Name = "numericUpDown_ShadowEliminationVoltageR";
            this.numericUpDown_ShadowEliminationVoltageR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationVoltageR.TabIndex = 406;
            this.numericUpDown_ShadowEliminationVoltageR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBox_ErrorDetectMode
            // 
            this.comboBox_ErrorDetectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ErrorDetectMode.FormattingEnabled = true;
            this.comboBox_ErrorDetectMode.Location = new System.Drawing.Point(145, 393);
            this.comboBox_ErrorDetectMode.Name = "comboBox_ErrorDetectMode";
            this.comboBox_ErrorDetectMode.Size = new System.Drawing.Size(75, 20);
            this.comboBox_ErrorDetectMode.TabIndex = 652;
            // 
            // numericUpDown_ShadowEliminationVoltageG
            // 
            this.numericUpDown_ShadowEliminationVoltageG.Location = new System.Drawing.Point(304, 48);
            this.numericUpDown_ShadowEliminationVoltageG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationVoltageG.Name = "numericUpDown_ShadowEliminationVoltageG";
            this.numericUpDown_ShadowEliminationVoltageG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationVoltageG.TabIndex = 407;
            this.numericUpDown_ShadowEliminationVoltageG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ErrorDetectMode
            // 
            this.label_ErrorDetectMode.AutoEllipsis = true;
            this.label_ErrorDetectMode.Location = new System.Drawing.Point(9, 398);
            this.label_ErrorDetectMode.Name = "label_ErrorDetectMode";
            this.label_ErrorDetectMode.Size = new System.Drawing.Size(130, 20);
            this.label_ErrorDetectMode.TabIndex = 651;
            this.label_ErrorDetectMode.Text = "错误侦测模式：";
            this.label_ErrorDetectMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShadowEliminationVoltageB
            // 
            this.numericUpDown_ShadowEliminationVoltageB.Location = new System.Drawing.Point(467, 48);
            this.numericUpDown_ShadowEliminationVoltageB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationVoltageB.Name = "numericUpDown_ShadowEliminationVoltageB";
            this.numericUpDown_ShadowEliminationVoltageB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationVoltageB.TabIndex = 408;
            this.numericUpDown_ShadowEliminationVoltageB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PulseWidthCompensationR
            // 
            this.numericUpDown_PulseWidthCompensationR.Location = new System.Drawing.Point(145, 154);
            this.numericUpDown_PulseWidthCompensationR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_PulseWidthCompensationR.Name = "numericUpDown_PulseWidthCompensationR";
            this.numericUpDown_PulseWidthCompensationR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PulseWidthCompensationR.TabIndex = 409;
            this.numericUpDown_PulseWidthCompensationR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PulseWidthCompensationG
            // 
            this.numericUpDown_PulseWidthCompensationG.Location = new System.Drawing.Point(304, 154);
            this.numericUpDown_PulseWidthCompensationG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_PulseWidthCompensationG.Name = "numericUpDown_PulseWidthCompensationG";
            this.numericUpDown_PulseWidthCompensationG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PulseWidthCompensationG.TabIndex = 410;
            this.numericUpDown_PulseWidthCompensationG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PulseWidthCompensationB
            // 
            this.numericUpDown_PulseWidthCompensationB.Location = new System.Drawing.Point(467, 154);
            this.numericUpDown_PulseWidthCompensationB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_PulseWidthCompensationB.Name = "numericUpDown_PulseWidthCompensationB";
            this.numericUpDown_PulseWidthCompensationB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PulseWidthCompensationB.TabIndex = 411;
            this.numericUpDown_PulseWidthCompensationB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BlueRangeGain
            // 
            this.numericUpDown_BlueRangeGain.Location = new System.Drawing.Point(467, 127);
            this.numericUpDown_BlueRangeGain.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BlueRangeGain.Name = "numericUpDown_BlueRangeGain";
            this.numericUpDown_BlueRangeGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlueRangeGain.TabIndex = 647;
            this.numericUpDown_BlueRangeGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustOneHighR
            // 
            this.numericUpDown_ColorTemperatureAdjustOneHighR.Location = new System.Drawing.Point(145, 182);
            this.numericUpDown_ColorTemperatureAdjustOneHighR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustOneHighR.Name = "numericUpDown_ColorTemperatureAdjustOneHighR";
            this.numericUpDown_ColorTemperatureAdjustOneHighR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustOneHighR.TabIndex = 412;
            this.numericUpDown_ColorTemperatureAdjustOneHighR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CurrentGainB
            // 
            this.numericUpDown_CurrentGainB.Location = new System.Drawing.Point(467, 288);
            this.numericUpDown_CurrentGainB.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_CurrentGainB.Name = "numericUpDown_CurrentGainB";
            this.numericUpDown_CurrentGainB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentGainB.TabIndex = 646;
            this.numericUpDown_CurrentGainB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustOneHighG
            // 
            this.numericUpDown_ColorTemperatureAdjustOneHighG.Location = new System.Drawing.Point(304, 182);
            this.numericUpDown_ColorTemperatureAdjustOneHighG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustOneHighG.Name = "numericUpDown_ColorTemperatureAdjustOneHighG";
            this.numericUpDown_ColorTemperatureAdjustOneHighG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustOneHighG.TabIndex = 413;
            this.numericUpDown_ColorTemperatureAdjustOneHighG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GreenRangeGain
            // 
            this.numericUpDown_GreenRangeGain.Location = new System.Drawing.Point(304, 127);
            this.numericUpDown_GreenRangeGain.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GreenRangeGain.Name = "numericUpDown_GreenRangeGain";
            this.numericUpDown_GreenRangeGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GreenRangeGain.TabIndex = 644;
            this.numericUpDown_GreenRangeGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustOneHighB
            // 
            this.numericUpDown_ColorTemperatureAdjustOneHighB.Location = new System.Drawing.Point(467, 182);
            this.numericUpDown_ColorTemperatureAdjustOneHighB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustOneHighB.Name = "numericUpDown_ColorTemperatureAdjustOneHighB";
            this.numericUpDown_ColorTemperatureAdjustOneHighB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustOneHighB.TabIndex = 414;
            this.numericUpDown_ColorTemperatureAdjustOneHighB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CurrentGainG
            // 
            this.numericUpDown_CurrentGainG.Location = new System.Drawing.Point(304, 288);
            this.numericUpDown_CurrentGainG.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_CurrentGainG.Name = "numericUpDown_CurrentGainG";
            this.numericUpDown_CurrentGainG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentGainG.TabIndex = 643;
            this.numericUpDown_CurrentGainG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustOneLowR
            // 
            this.numericUpDown_ColorTemperatureAdjustOneLowR.Location = new System.Drawing.Point(145, 234);
            this.numericUpDown_ColorTemperatureAdjustOneLowR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustOneLowR.Name = "numericUpDown_ColorTemperatureAdjustOneLowR";
            this.numericUpDown_ColorTemperatureAdjustOneLowR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustOneLowR.TabIndex = 415;
            this.numericUpDown_ColorTemperatureAdjustOneLowR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RedRangeGain
            // 
            this.numericUpDown_RedRangeGain.Location = new System.Drawing.Point(145, 127);
            this.numericUpDown_RedRangeGain.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RedRangeGain.Name = "numericUpDown_RedRangeGain";
            this.numericUpDown_RedRangeGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RedRangeGain.TabIndex = 641;
            this.numericUpDown_RedRangeGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustTwoLowR
            // 
            this.numericUpDown_ColorTemperatureAdjustTwoLowR.Location = new System.Drawing.Point(145, 261);
            this.numericUpDown_ColorTemperatureAdjustTwoLowR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustTwoLowR.Name = "numericUpDown_ColorTemperatureAdjustTwoLowR";
            this.numericUpDown_ColorTemperatureAdjustTwoLowR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustTwoLowR.TabIndex = 415;
            this.numericUpDown_ColorTemperatureAdjustTwoLowR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustOneLowG
            // 
            this.numericUpDown_ColorTemperatureAdjustOneLowG.Location = new System.Drawing.Point(304, 234);
            this.numericUpDown_ColorTemperatureAdjustOneLowG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustOneLowG.Name = "numericUpDown_ColorTemperatureAdjustOneLowG";
            this.numericUpDown_ColorTemperatureAdjustOneLowG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustOneLowG.TabIndex = 416;
            this.numericUpDown_ColorTemperatureAdjustOneLowG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_RangeGain
            // 
            this.label_RangeGain.AutoEllipsis = true;
            this.label_RangeGain.Location = new System.Drawing.Point(9, 127);
            this.label_RangeGain.Name = "label_RangeGain";
            this.label_RangeGain.Size = new System.Drawing.Size(130, 21);
            this.label_RangeGain.TabIndex = 639;
            this.label_RangeGain.Text = "电流范围选择：";
            this.label_RangeGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColorTemperatureAdjustTwoLowG
            // 
            this.numericUpDown_ColorTemperatureAdjustTwoLowG.Location = new System.Drawing.Point(304, 261);
            this.numericUpDown_ColorTemperatureAdjustTwoLowG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustTwoLowG.Name = "numericUpDown_ColorTemperatureAdjustTwoLowG";
            this.numericUpDown_ColorTemperatureAdjustTwoLowG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustTwoLowG.TabIndex = 416;
            this.numericUpDown_ColorTemperatureAdjustTwoLowG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CurrentGainR
            // 
            this.numericUpDown_CurrentGainR.Location = new System.Drawing.Point(145, 288);
            this.numericUpDown_CurrentGainR.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_CurrentGainR.Name = "numericUpDown_CurrentGainR";
            this.numericUpDown_CurrentGainR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentGainR.TabIndex = 638;
            this.numericUpDown_CurrentGainR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PrechargeVoltagB
            // 
            this.numericUpDown_PrechargeVoltagB.Location = new System.Drawing.Point(467, 100);
            this.numericUpDown_PrechargeVoltagB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_PrechargeVoltagB.Name = "numericUpDown_PrechargeVoltagB";
            this.numericUpDown_PrechargeVoltagB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PrechargeVoltagB.TabIndex = 417;
            this.numericUpDown_PrechargeVoltagB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CurrentGain
            // 
            this.label_CurrentGain.AutoEllipsis = true;
            this.label_CurrentGain.Location = new System.Drawing.Point(9, 288);
            this.label_CurrentGain.Name = "label_CurrentGain";
            this.label_CurrentGain.Size = new System.Drawing.Size(130, 20);
            this.label_CurrentGain.TabIndex = 637;
            this.label_CurrentGain.Text = "电流增益：";
            this.label_CurrentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColorTemperatureAdjustOneLowB
            // 
            this.numericUpDown_ColorTemperatureAdjustOneLowB.Location = new System.Drawing.Point(467, 234);
            this.numericUpDown_ColorTemperatureAdjustOneLowB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustOneLowB.Name = "numericUpDown_ColorTemperatureAdjustOneLowB";
            this.numericUpDown_ColorTemperatureAdjustOneLowB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustOneLowB.TabIndex = 417;
            this.numericUpDown_ColorTemperatureAdjustOneLowB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperatureAdjustTwoLowB
            // 
            this.numericUpDown_ColorTemperatureAdjustTwoLowB.Location = new System.Drawing.Point(467, 261);
            this.numericUpDown_ColorTemperatureAdjustTwoLowB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperatureAdjustTwoLowB.Name = "numericUpDown_ColorTemperatureAdjustTwoLowB";
            this.numericUpDown_ColorTemperatureAdjustTwoLowB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperatureAdjustTwoLowB.TabIndex = 417;
            this.numericUpDown_ColorTemperatureAdjustTwoLowB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PrechargeVoltagR
            // 
            this.numericUpDown_PrechargeVoltagR.Location = new System.Drawing.Point(145, 100);
            this.numericUpDown_PrechargeVoltagR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_PrechargeVoltagR.Name = "numericUpDown_PrechargeVoltagR";
            this.numericUpDown_PrechargeVoltagR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PrechargeVoltagR.TabIndex = 418;
            this.numericUpDown_PrechargeVoltagR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PrechargeVoltagG
            // 
            this.numericUpDown_PrechargeVoltagG.Location = new System.Drawing.Point(304, 100);
            this.numericUpDown_PrechargeVoltagG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_PrechargeVoltagG.Name = "numericUpDown_PrechargeVoltagG";
            this.numericUpDown_PrechargeVoltagG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PrechargeVoltagG.TabIndex = 419;
            this.numericUpDown_PrechargeVoltagG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBox_ScanControl
            // 
            this.groupBox_ScanControl.Controls.Add(this.numericUpDown_ScanShadowEliminationTime);
            this.groupBox_ScanControl.Controls.Add(this.label_ScanOpeningDelayTime);
            this.groupBox_ScanControl.Controls.Add(this.numericUpDown_ScanCloseingDelayTime);
            this.groupBox_ScanControl.Controls.Add(this.numericUpDown_ScanShadowEliminationVoltage);
            this.groupBox_ScanControl.Controls.Add(this.label_ScanShadowEliminationVoltage);
            this.groupBox_ScanControl.Controls.Add(this.label_ScanCloseingDelayTime);
            this.groupBox_ScanControl.Controls.Add(this.numericUpDown_ScanOpeningDelayTime);
            this.groupBox_ScanControl.Controls.Add(this.label_ScanShadowEliminationTime);
            this.groupBox_ScanControl.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ScanControl.Name = "groupBox_ScanControl";
            this.groupBox_ScanControl.Size = new System.Drawing.Size(622, 100);
            this.groupBox_ScanControl.TabIndex = 669;
            this.groupBox_ScanControl.TabStop = false;
            this.groupBox_ScanControl.Text = "扫描控制";
            // 
            // numericUpDown_ScanShadowEliminationTime
            // 
            this.numericUpDown_ScanShadowEliminationTime.Location = new System.Drawing.Point(140, 23);
            this.numericUpDown_ScanShadowEliminationTime.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ScanShadowEliminationTime.Name = "numericUpDown_ScanShadowEliminationTime";
            this.numericUpDown_ScanShadowEliminationTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanShadowEliminationTime.TabIndex = 420;
            this.numericUpDown_ScanShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ScanOpeningDelayTime
            // 
            this.label_ScanOpeningDelayTime.AutoEllipsis = true;
            this.label_ScanOpeningDelayTime.Location = new System.Drawing.Point(298, 23);
            this.label_ScanOpeningDelayTime.Name = "label_ScanOpeningDelayTime";
            this.label_ScanOpeningDelayTime.Size = new System.Drawing.Size(130, 23);
            this.label_ScanOpeningDelayTime.TabIndex = 321;
            this.label_ScanOpeningDelayTime.Text = "扫描开启延迟时间：";
            this.label_ScanOpeningDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ScanCloseingDelayTime
            // 
            this.numericUpDown_ScanCloseingDelayTime.Location = new System.Drawing.Point(462, 50);
            this.numericUpDown_ScanCloseingDelayTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ScanCloseingDelayTime.Name = "numericUpDown_ScanCloseingDelayTime";
            this.numericUpDown_ScanCloseingDelayTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanCloseingDelayTime.TabIndex = 328;
            this.numericUpDown_ScanCloseingDelayTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ScanShadowEliminationVoltage
            // 
            this.numericUpDown_ScanShadowEliminationVoltage.Location = new System.Drawing.Point(140, 50);
            this.numericUpDown_ScanShadowEliminationVoltage.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ScanShadowEliminationVoltage.Name = "numericUpDown_ScanShadowEliminationVoltage";
            this.numericUpDown_ScanShadowEliminationVoltage.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanShadowEliminationVoltage.TabIndex = 326;
            this.numericUpDown_ScanShadowEliminationVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ScanShadowEliminationVoltage
            // 
            this.label_ScanShadowEliminationVoltage.AutoEllipsis = true;
            this.label_ScanShadowEliminationVoltage.Location = new System.Drawing.Point(4, 50);
            this.label_ScanShadowEliminationVoltage.Name = "label_ScanShadowEliminationVoltage";
            this.label_ScanShadowEliminationVoltage.Size = new System.Drawing.Size(130, 23);
            this.label_ScanShadowEliminationVoltage.TabIndex = 325;
            this.label_ScanShadowEliminationVoltage.Text = "扫描消隐电压：";
            this.label_ScanShadowEliminationVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScanCloseingDelayTime
            // 
            this.label_ScanCloseingDelayTime.AutoEllipsis = true;
            this.label_ScanCloseingDelayTime.Location = new System.Drawing.Point(298, 50);
            this.label_ScanCloseingDelayTime.Name = "label_ScanCloseingDelayTime";
            this.label_ScanCloseingDelayTime.Size = new System.Drawing.Size(130, 23);
            this.label_ScanCloseingDelayTime.TabIndex = 329;
            this.label_ScanCloseingDelayTime.Text = "扫描关闭延迟时间：";
            this.label_ScanCloseingDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ScanOpeningDelayTime
            // 
            this.numericUpDown_ScanOpeningDelayTime.Location = new System.Drawing.Point(462, 23);
            this.numericUpDown_ScanOpeningDelayTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ScanOpeningDelayTime.Name = "numericUpDown_ScanOpeningDelayTime";
            this.numericUpDown_ScanOpeningDelayTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanOpeningDelayTime.TabIndex = 422;
            this.numericUpDown_ScanOpeningDelayTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ScanShadowEliminationTime
            // 
            this.label_ScanShadowEliminationTime.AutoEllipsis = true;
            this.label_ScanShadowEliminationTime.Location = new System.Drawing.Point(4, 23);
            this.label_ScanShadowEliminationTime.Name = "label_ScanShadowEliminationTime";
            this.label_ScanShadowEliminationTime.Size = new System.Drawing.Size(130, 23);
            this.label_ScanShadowEliminationTime.TabIndex = 628;
            this.label_ScanShadowEliminationTime.Text = "扫描消影时间：";
            this.label_ScanShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_NT27003Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_NT27003Extend";
            this.Size = new System.Drawing.Size(1290, 696);
            this.Load += new System.EventHandler(this.UC_NT27003Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.groupBox_ExtendProp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OverTemperatureProtectionSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoHighB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoHighG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoHighR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueRangeGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneHighR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneHighG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenRangeGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneHighB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneLowR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedRangeGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoLowR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneLowG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoLowG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustOneLowB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperatureAdjustTwoLowB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagG)).EndInit();
            this.groupBox_ScanControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCloseingDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanShadowEliminationVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanOpeningDelayTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_PulseWidthCompensationB;
        private System.Windows.Forms.NumericUpDown numericUpDown_PulseWidthCompensationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_PulseWidthCompensationR;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationVoltageB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationVoltageG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationVoltageR;
        private System.Windows.Forms.Label label_PrechargeVoltag;
        private System.Windows.Forms.Label label_PulseWidthCompensation;
        private System.Windows.Forms.Label label_ShadowVoltage;
        private System.Windows.Forms.Label label_ScanShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanOpeningDelayTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrechargeVoltagG;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrechargeVoltagR;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustOneLowB;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrechargeVoltagB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustOneLowG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustOneLowR;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustOneHighB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustOneHighG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustOneHighR;
        private System.Windows.Forms.Label label_ScanCloseingDelayTime;
        private System.Windows.Forms.Label label_ScanShadowEliminationVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanShadowEliminationVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanCloseingDelayTime;
        private System.Windows.Forms.Label label_ScanOpeningDelayTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustTwoHighR;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustTwoHighG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustTwoHighB;
        private System.Windows.Forms.Label label_ColorTemperatureAdjustOneLowR;
        private System.Windows.Forms.Label label_ColorTemperatureAdjustTwoHigh;
        private System.Windows.Forms.Label label_ColorTemperatureAdjustOneHigh;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueRangeGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGainB;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenRangeGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGainG;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedRangeGain;
        private System.Windows.Forms.Label label_RangeGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGainR;
        private System.Windows.Forms.Label label_CurrentGain;
        private System.Windows.Forms.Label label_ErrorDetectMode;
        private System.Windows.Forms.Label label_OverTemperatureProtectionSelect;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenVoltageB;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenVoltageG;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenVoltageR;
        private System.Windows.Forms.Label label_OpenVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_ErrorDetectMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustTwoLowB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustTwoLowG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperatureAdjustTwoLowR;
        private System.Windows.Forms.Label label_ColorTemperatureAdjustTwoLowR;
        private System.Windows.Forms.GroupBox groupBox_ScanControl;
        private System.Windows.Forms.GroupBox groupBox_ExtendProp;
        private System.Windows.Forms.Label label_OverTemperatureProtection;
        private Nova.Control.ComboBoxWithTooltip comboBox_OverTemperatureProtection;
        private Nova.Control.ComboBoxWithTooltip comboBox_OpenFillBlackSwitch;
        private System.Windows.Forms.Label label_OpenFillBlackSwitch;
        private System.Windows.Forms.NumericUpDown numericUpDown_OverTemperatureProtectionSelect;
    }
}
