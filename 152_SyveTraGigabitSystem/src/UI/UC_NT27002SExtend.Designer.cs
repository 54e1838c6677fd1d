namespace SyveTra.GigabitSystem.UI
{
    partial class UC_NT27002SExtend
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
            this.numericUpDown_ChannelCloseMode = new System.Windows.Forms.NumericUpDown();
            this.label_DICOpenDark = new System.Windows.Forms.Label();
            this.label_DICOpenDateReplication = new System.Windows.Forms.Label();
            this.checkBox_DICOpenDark = new System.Windows.Forms.CheckBox();
            this.checkBox_DICOpenDateReplication = new System.Windows.Forms.CheckBox();
            this.checkBox_TemperatureSelevtorEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_TemperatureSelevtorLevel = new System.Windows.Forms.NumericUpDown();
            this.label_TemperatureSelevtorLevel = new System.Windows.Forms.Label();
            this.label_ChannelCloseMode = new System.Windows.Forms.Label();
            this.numericUpDown_OpenVoltageB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenVoltageG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenVoltageR = new System.Windows.Forms.NumericUpDown();
            this.label_OpenVoltage = new System.Windows.Forms.Label();
            this.comboBox_AbnormalStatePattern = new Nova.Control.ComboBoxWithTooltip();
            this.label_AbnormalStatePattern = new System.Windows.Forms.Label();
            this.label_PercentageCurrentGainB = new System.Windows.Forms.Label();
            this.label_PercentageCurrentGainG = new System.Windows.Forms.Label();
            this.label_PercentageCurrentGainR = new System.Windows.Forms.Label();
            this.numericUpDown_BlueRangeGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MyBlueGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenRangeGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MyGreenGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RedRangeGain = new System.Windows.Forms.NumericUpDown();
            this.label_PercentageCurrentGain = new System.Windows.Forms.Label();
            this.label_RangeGain = new System.Windows.Forms.Label();
            this.numericUpDown_MyRedGain = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentValue = new System.Windows.Forms.Label();
            this.crystalButton_SendLoadFile = new Nova.Control.CrystalButton();
            this.numericUpDown_FileNumber = new System.Windows.Forms.NumericUpDown();
            this.label_FileNumber = new System.Windows.Forms.Label();
            this.label_LoadFirstFile = new System.Windows.Forms.Label();
            this.crystalButton_LoadFile = new Nova.Control.CrystalButton();
            this.checkBox_SavingMode = new System.Windows.Forms.CheckBox();
            this.label_SavingMode = new System.Windows.Forms.Label();
            this.label_CorrectionEngineeringModel = new System.Windows.Forms.Label();
            this.label_ScanShadowEliminationTime = new System.Windows.Forms.Label();
            this.numericUpDown_ScanOpeningDelayTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ScanShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeVoltagG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeVoltagR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperature3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PrechargeVoltagB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperature3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperature3R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperature1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperature1G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperature1R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PulseWidthCompensationB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PulseWidthCompensationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PulseWidthCompensationR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationVoltageB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationVoltageG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationVoltageR = new System.Windows.Forms.NumericUpDown();
            this.label_ScanCloseingDelayTime = new System.Windows.Forms.Label();
            this.label_ScanShadowEliminationVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_ScanShadowEliminationVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ScanCloseingDelayTime = new System.Windows.Forms.NumericUpDown();
            this.label_ScanOpeningDelayTime = new System.Windows.Forms.Label();
            this.numericUpDown_ColorTemperature2R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperature2G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColorTemperature2B = new System.Windows.Forms.NumericUpDown();
            this.label_ColorTemperature3 = new System.Windows.Forms.Label();
            this.label_ColorTemperature2 = new System.Windows.Forms.Label();
            this.label_ColorTemperature1 = new System.Windows.Forms.Label();
            this.label_PrechargeVoltag = new System.Windows.Forms.Label();
            this.label_PulseWidthCompensation = new System.Windows.Forms.Label();
            this.label_ScanControl = new System.Windows.Forms.Label();
            this.label_ShadowVoltage = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChannelCloseMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TemperatureSelevtorLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueRangeGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MyBlueGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenRangeGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MyGreenGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedRangeGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MyRedGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanOpeningDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature1R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanShadowEliminationVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCloseingDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature2R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature2G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature2B)).BeginInit();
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(9, 675);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(397, 675);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(515, 675);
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
            this.panel_Normal.Controls.Add(this.numericUpDown_ChannelCloseMode);
            this.panel_Normal.Controls.Add(this.label_DICOpenDark);
            this.panel_Normal.Controls.Add(this.label_DICOpenDateReplication);
            this.panel_Normal.Controls.Add(this.checkBox_DICOpenDark);
            this.panel_Normal.Controls.Add(this.checkBox_DICOpenDateReplication);
            this.panel_Normal.Controls.Add(this.checkBox_TemperatureSelevtorEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_TemperatureSelevtorLevel);
            this.panel_Normal.Controls.Add(this.label_TemperatureSelevtorLevel);
            this.panel_Normal.Controls.Add(this.label_ChannelCloseMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenVoltageB);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenVoltageG);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenVoltageR);
            this.panel_Normal.Controls.Add(this.label_OpenVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_AbnormalStatePattern);
            this.panel_Normal.Controls.Add(this.label_AbnormalStatePattern);
            this.panel_Normal.Controls.Add(this.label_PercentageCurrentGainB);
            this.panel_Normal.Controls.Add(this.label_PercentageCurrentGainG);
            this.panel_Normal.Controls.Add(this.label_PercentageCurrentGainR);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlueRangeGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_MyBlueGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_GreenRangeGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_MyGreenGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_RedRangeGain);
            this.panel_Normal.Controls.Add(this.label_PercentageCurrentGain);
            this.panel_Normal.Controls.Add(this.label_RangeGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_MyRedGain);
            this.panel_Normal.Controls.Add(this.label_CurrentValue);
            this.panel_Normal.Controls.Add(this.crystalButton_SendLoadFile);
            this.panel_Normal.Controls.Add(this.numericUpDown_FileNumber);
            this.panel_Normal.Controls.Add(this.label_FileNumber);
            this.panel_Normal.Controls.Add(this.label_LoadFirstFile);
            this.panel_Normal.Controls.Add(this.crystalButton_LoadFile);
            this.panel_Normal.Controls.Add(this.checkBox_SavingMode);
            this.panel_Normal.Controls.Add(this.label_SavingMode);
            this.panel_Normal.Controls.Add(this.label_CorrectionEngineeringModel);
            this.panel_Normal.Controls.Add(this.label_ScanShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanOpeningDelayTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_PrechargeVoltagG);
            this.panel_Normal.Controls.Add(this.numericUpDown_PrechargeVoltagR);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_PrechargeVoltagB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature3R);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature1B);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature1G);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature1R);
            this.panel_Normal.Controls.Add(this.numericUpDown_PulseWidthCompensationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_PulseWidthCompensationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_PulseWidthCompensationR);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationVoltageB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationVoltageG);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationVoltageR);
            this.panel_Normal.Controls.Add(this.label_ScanCloseingDelayTime);
            this.panel_Normal.Controls.Add(this.label_ScanShadowEliminationVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanShadowEliminationVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanCloseingDelayTime);
            this.panel_Normal.Controls.Add(this.label_ScanOpeningDelayTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature2R);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature2G);
            this.panel_Normal.Controls.Add(this.numericUpDown_ColorTemperature2B);
            this.panel_Normal.Controls.Add(this.label_ColorTemperature3);
            this.panel_Normal.Controls.Add(this.label_ColorTemperature2);
            this.panel_Normal.Controls.Add(this.label_ColorTemperature1);
            this.panel_Normal.Controls.Add(this.label_PrechargeVoltag);
            this.panel_Normal.Controls.Add(this.label_PulseWidthCompensation);
            this.panel_Normal.Controls.Add(this.label_ScanControl);
            this.panel_Normal.Controls.Add(this.label_ShadowVoltage);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(628, 647);
            this.panel_Normal.TabIndex = 203;
            // 
            // numericUpDown_ChannelCloseMode
            // 
            this.numericUpDown_ChannelCloseMode.Location = new System.Drawing.Point(142, 513);
            this.numericUpDown_ChannelCloseMode.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_ChannelCloseMode.Name = "numericUpDown_ChannelCloseMode";
            this.numericUpDown_ChannelCloseMode.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_ChannelCloseMode.TabIndex = 668;
            this.numericUpDown_ChannelCloseMode.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_DICOpenDark
            // 
            this.label_DICOpenDark.AutoEllipsis = true;
            this.label_DICOpenDark.Location = new System.Drawing.Point(299, 423);
            this.label_DICOpenDark.Name = "label_DICOpenDark";
            this.label_DICOpenDark.Size = new System.Drawing.Size(118, 15);
            this.label_DICOpenDark.TabIndex = 667;
            this.label_DICOpenDark.Text = "DIC开路填黑：";
            this.label_DICOpenDark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DICOpenDateReplication
            // 
            this.label_DICOpenDateReplication.AutoEllipsis = true;
            this.label_DICOpenDateReplication.Location = new System.Drawing.Point(8, 422);
            this.label_DICOpenDateReplication.Name = "label_DICOpenDateReplication";
            this.label_DICOpenDateReplication.Size = new System.Drawing.Size(130, 15);
            this.label_DICOpenDateReplication.TabIndex = 666;
            this.label_DICOpenDateReplication.Text = "DIC开路资料复写：";
            this.label_DICOpenDateReplication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_DICOpenDark
            // 
            this.checkBox_DICOpenDark.AutoEllipsis = true;
            this.checkBox_DICOpenDark.Location = new System.Drawing.Point(423, 420);
            this.checkBox_DICOpenDark.Name = "checkBox_DICOpenDark";
            this.checkBox_DICOpenDark.Size = new System.Drawing.Size(41, 21);
            this.checkBox_DICOpenDark.TabIndex = 665;
            this.checkBox_DICOpenDark.UseVisualStyleBackColor = true;
            // 
            // checkBox_DICOpenDateReplication
            // 
            this.checkBox_DICOpenDateReplication.AutoEllipsis = true;
            this.checkBox_DICOpenDateReplication.Location = new System.Drawing.Point(142, 420);
            this.checkBox_DICOpenDateReplication.Name = "checkBox_DICOpenDateReplication";
            this.checkBox_DICOpenDateReplication.Size = new System.Drawing.Size(142, 21);
            this.checkBox_DICOpenDateReplication.TabIndex = 663;
            this.checkBox_DICOpenDateReplication.UseVisualStyleBackColor = true;
            // 
            // checkBox_TemperatureSelevtorEn
            // 
            this.checkBox_TemperatureSelevtorEn.AutoEllipsis = true;
            this.checkBox_TemperatureSelevtorEn.Location = new System.Drawing.Point(233, 481);
            this.checkBox_TemperatureSelevtorEn.Name = "checkBox_TemperatureSelevtorEn";
            this.checkBox_TemperatureSelevtorEn.Size = new System.Drawing.Size(75, 21);
            this.checkBox_TemperatureSelevtorEn.TabIndex = 661;
            this.checkBox_TemperatureSelevtorEn.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_TemperatureSelevtorLevel
            // 
            this.numericUpDown_TemperatureSelevtorLevel.Location = new System.Drawing.Point(142, 480);
            this.numericUpDown_TemperatureSelevtorLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_TemperatureSelevtorLevel.Name = "numericUpDown_TemperatureSelevtorLevel";
            this.numericUpDown_TemperatureSelevtorLevel.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_TemperatureSelevtorLevel.TabIndex = 660;
            this.numericUpDown_TemperatureSelevtorLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_TemperatureSelevtorLevel
            // 
            this.label_TemperatureSelevtorLevel.AutoEllipsis = true;
            this.label_TemperatureSelevtorLevel.Location = new System.Drawing.Point(8, 481);
            this.label_TemperatureSelevtorLevel.Name = "label_TemperatureSelevtorLevel";
            this.label_TemperatureSelevtorLevel.Size = new System.Drawing.Size(130, 15);
            this.label_TemperatureSelevtorLevel.TabIndex = 659;
            this.label_TemperatureSelevtorLevel.Text = "温度保护选择：";
            this.label_TemperatureSelevtorLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ChannelCloseMode
            // 
            this.label_ChannelCloseMode.AutoEllipsis = true;
            this.label_ChannelCloseMode.Location = new System.Drawing.Point(8, 513);
            this.label_ChannelCloseMode.Name = "label_ChannelCloseMode";
            this.label_ChannelCloseMode.Size = new System.Drawing.Size(130, 15);
            this.label_ChannelCloseMode.TabIndex = 657;
            this.label_ChannelCloseMode.Text = "通道关闭选择模式：";
            this.label_ChannelCloseMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OpenVoltageB
            // 
            this.numericUpDown_OpenVoltageB.Location = new System.Drawing.Point(464, 387);
            this.numericUpDown_OpenVoltageB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenVoltageB.Name = "numericUpDown_OpenVoltageB";
            this.numericUpDown_OpenVoltageB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OpenVoltageB.TabIndex = 656;
            this.numericUpDown_OpenVoltageB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_OpenVoltageG
            // 
            this.numericUpDown_OpenVoltageG.Location = new System.Drawing.Point(301, 387);
            this.numericUpDown_OpenVoltageG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenVoltageG.Name = "numericUpDown_OpenVoltageG";
            this.numericUpDown_OpenVoltageG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_OpenVoltageG.TabIndex = 655;
            this.numericUpDown_OpenVoltageG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_OpenVoltageR
            // 
            this.numericUpDown_OpenVoltageR.Location = new System.Drawing.Point(142, 387);
            this.numericUpDown_OpenVoltageR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenVoltageR.Name = "numericUpDown_OpenVoltageR";
            this.numericUpDown_OpenVoltageR.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_OpenVoltageR.TabIndex = 654;
            this.numericUpDown_OpenVoltageR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_OpenVoltage
            // 
            this.label_OpenVoltage.AutoEllipsis = true;
            this.label_OpenVoltage.Location = new System.Drawing.Point(4, 390);
            this.label_OpenVoltage.Name = "label_OpenVoltage";
            this.label_OpenVoltage.Size = new System.Drawing.Size(130, 15);
            this.label_OpenVoltage.TabIndex = 653;
            this.label_OpenVoltage.Text = "开路侦测电压选择：";
            this.label_OpenVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_AbnormalStatePattern
            // 
            this.comboBox_AbnormalStatePattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AbnormalStatePattern.FormattingEnabled = true;
            this.comboBox_AbnormalStatePattern.Location = new System.Drawing.Point(142, 358);
            this.comboBox_AbnormalStatePattern.Name = "comboBox_AbnormalStatePattern";
            this.comboBox_AbnormalStatePattern.Size = new System.Drawing.Size(83, 20);
            this.comboBox_AbnormalStatePattern.TabIndex = 652;
            // 
            // label_AbnormalStatePattern
            // 
            this.label_AbnormalStatePattern.AutoEllipsis = true;
            this.label_AbnormalStatePattern.Location = new System.Drawing.Point(6, 363);
            this.label_AbnormalStatePattern.Name = "label_AbnormalStatePattern";
            this.label_AbnormalStatePattern.Size = new System.Drawing.Size(130, 15);
            this.label_AbnormalStatePattern.TabIndex = 651;
            this.label_AbnormalStatePattern.Text = "异常状态侦测选择：";
            this.label_AbnormalStatePattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PercentageCurrentGainB
            // 
            this.label_PercentageCurrentGainB.AutoEllipsis = true;
            this.label_PercentageCurrentGainB.Location = new System.Drawing.Point(464, 339);
            this.label_PercentageCurrentGainB.Name = "label_PercentageCurrentGainB";
            this.label_PercentageCurrentGainB.Size = new System.Drawing.Size(130, 15);
            this.label_PercentageCurrentGainB.TabIndex = 650;
            this.label_PercentageCurrentGainB.Text = "100%";
            this.label_PercentageCurrentGainB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PercentageCurrentGainG
            // 
            this.label_PercentageCurrentGainG.AutoEllipsis = true;
            this.label_PercentageCurrentGainG.Location = new System.Drawing.Point(298, 339);
            this.label_PercentageCurrentGainG.Name = "label_PercentageCurrentGainG";
            this.label_PercentageCurrentGainG.Size = new System.Drawing.Size(130, 15);
            this.label_PercentageCurrentGainG.TabIndex = 649;
            this.label_PercentageCurrentGainG.Text = "100%";
            this.label_PercentageCurrentGainG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PercentageCurrentGainR
            // 
            this.label_PercentageCurrentGainR.AutoEllipsis = true;
            this.label_PercentageCurrentGainR.Location = new System.Drawing.Point(142, 339);
            this.label_PercentageCurrentGainR.Name = "label_PercentageCurrentGainR";
            this.label_PercentageCurrentGainR.Size = new System.Drawing.Size(130, 15);
            this.label_PercentageCurrentGainR.TabIndex = 648;
            this.label_PercentageCurrentGainR.Text = "100%";
            this.label_PercentageCurrentGainR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BlueRangeGain
            // 
            this.numericUpDown_BlueRangeGain.Location = new System.Drawing.Point(462, 311);
            this.numericUpDown_BlueRangeGain.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BlueRangeGain.Name = "numericUpDown_BlueRangeGain";
            this.numericUpDown_BlueRangeGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlueRangeGain.TabIndex = 647;
            this.numericUpDown_BlueRangeGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BlueRangeGain.ValueChanged += new System.EventHandler(this.numericUpDown_BlueRangeGain_ValueChanged);
            // 
            // numericUpDown_MyBlueGain
            // 
            this.numericUpDown_MyBlueGain.Location = new System.Drawing.Point(464, 280);
            this.numericUpDown_MyBlueGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_MyBlueGain.Name = "numericUpDown_MyBlueGain";
            this.numericUpDown_MyBlueGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_MyBlueGain.TabIndex = 646;
            this.numericUpDown_MyBlueGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MyBlueGain.ValueChanged += new System.EventHandler(this.numericUpDown_MyBlueGain_ValueChanged);
            // 
            // numericUpDown_GreenRangeGain
            // 
            this.numericUpDown_GreenRangeGain.Location = new System.Drawing.Point(300, 311);
            this.numericUpDown_GreenRangeGain.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GreenRangeGain.Name = "numericUpDown_GreenRangeGain";
            this.numericUpDown_GreenRangeGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GreenRangeGain.TabIndex = 644;
            this.numericUpDown_GreenRangeGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GreenRangeGain.ValueChanged += new System.EventHandler(this.numericUpDown_GreenRangeGain_ValueChanged);
            // 
            // numericUpDown_MyGreenGain
            // 
            this.numericUpDown_MyGreenGain.Location = new System.Drawing.Point(301, 280);
            this.numericUpDown_MyGreenGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_MyGreenGain.Name = "numericUpDown_MyGreenGain";
            this.numericUpDown_MyGreenGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_MyGreenGain.TabIndex = 643;
            this.numericUpDown_MyGreenGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MyGreenGain.ValueChanged += new System.EventHandler(this.numericUpDown_MyGreenGain_ValueChanged);
            // 
            // numericUpDown_RedRangeGain
            // 
            this.numericUpDown_RedRangeGain.Location = new System.Drawing.Point(144, 311);
            this.numericUpDown_RedRangeGain.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RedRangeGain.Name = "numericUpDown_RedRangeGain";
            this.numericUpDown_RedRangeGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RedRangeGain.TabIndex = 641;
            this.numericUpDown_RedRangeGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RedRangeGain.ValueChanged += new System.EventHandler(this.numericUpDown_RedRangeGain_ValueChanged);
            // 
            // label_PercentageCurrentGain
            // 
            this.label_PercentageCurrentGain.AutoEllipsis = true;
            this.label_PercentageCurrentGain.Location = new System.Drawing.Point(6, 339);
            this.label_PercentageCurrentGain.Name = "label_PercentageCurrentGain";
            this.label_PercentageCurrentGain.Size = new System.Drawing.Size(130, 15);
            this.label_PercentageCurrentGain.TabIndex = 640;
            this.label_PercentageCurrentGain.Text = "电流增益百分比";
            this.label_PercentageCurrentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RangeGain
            // 
            this.label_RangeGain.AutoEllipsis = true;
            this.label_RangeGain.Location = new System.Drawing.Point(6, 311);
            this.label_RangeGain.Name = "label_RangeGain";
            this.label_RangeGain.Size = new System.Drawing.Size(130, 15);
            this.label_RangeGain.TabIndex = 639;
            this.label_RangeGain.Text = "电流范围选择";
            this.label_RangeGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_MyRedGain
            // 
            this.numericUpDown_MyRedGain.Location = new System.Drawing.Point(144, 280);
            this.numericUpDown_MyRedGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_MyRedGain.Name = "numericUpDown_MyRedGain";
            this.numericUpDown_MyRedGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_MyRedGain.TabIndex = 638;
            this.numericUpDown_MyRedGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MyRedGain.ValueChanged += new System.EventHandler(this.numericUpDown_MyRedGain_ValueChanged);
            // 
            // label_CurrentValue
            // 
            this.label_CurrentValue.AutoEllipsis = true;
            this.label_CurrentValue.Location = new System.Drawing.Point(6, 286);
            this.label_CurrentValue.Name = "label_CurrentValue";
            this.label_CurrentValue.Size = new System.Drawing.Size(130, 15);
            this.label_CurrentValue.TabIndex = 637;
            this.label_CurrentValue.Text = "电流增益";
            this.label_CurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_SendLoadFile
            // 
            this.crystalButton_SendLoadFile.AutoEllipsis = true;
            this.crystalButton_SendLoadFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendLoadFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendLoadFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendLoadFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendLoadFile.ButtonCornorRadius = 5;
            this.crystalButton_SendLoadFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendLoadFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendLoadFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendLoadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendLoadFile.IsButtonFoucs = false;
            this.crystalButton_SendLoadFile.Location = new System.Drawing.Point(302, 610);
            this.crystalButton_SendLoadFile.Name = "crystalButton_SendLoadFile";
            this.crystalButton_SendLoadFile.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_SendLoadFile.TabIndex = 636;
            this.crystalButton_SendLoadFile.Text = "发送校正工程文件";
            this.crystalButton_SendLoadFile.Transparency = 50;
            this.crystalButton_SendLoadFile.UseVisualStyleBackColor = false;
            this.crystalButton_SendLoadFile.Click += new System.EventHandler(this.crystalButton_SendLoadFile_Click);
            // 
            // numericUpDown_FileNumber
            // 
            this.numericUpDown_FileNumber.Location = new System.Drawing.Point(142, 616);
            this.numericUpDown_FileNumber.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.numericUpDown_FileNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_FileNumber.Name = "numericUpDown_FileNumber";
            this.numericUpDown_FileNumber.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FileNumber.TabIndex = 635;
            this.numericUpDown_FileNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_FileNumber
            // 
            this.label_FileNumber.AutoEllipsis = true;
            this.label_FileNumber.Location = new System.Drawing.Point(8, 616);
            this.label_FileNumber.Name = "label_FileNumber";
            this.label_FileNumber.Size = new System.Drawing.Size(102, 23);
            this.label_FileNumber.TabIndex = 634;
            this.label_FileNumber.Text = "文件数目：";
            this.label_FileNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LoadFirstFile
            // 
            this.label_LoadFirstFile.AutoEllipsis = true;
            this.label_LoadFirstFile.Location = new System.Drawing.Point(137, 582);
            this.label_LoadFirstFile.Name = "label_LoadFirstFile";
            this.label_LoadFirstFile.Size = new System.Drawing.Size(457, 23);
            this.label_LoadFirstFile.TabIndex = 633;
            this.label_LoadFirstFile.Text = "文件的路径：**************";
            this.label_LoadFirstFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_LoadFile
            // 
            this.crystalButton_LoadFile.AutoEllipsis = true;
            this.crystalButton_LoadFile.BackColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_LoadFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFile.ButtonCornorRadius = 5;
            this.crystalButton_LoadFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFile.IsButtonFoucs = false;
            this.crystalButton_LoadFile.Location = new System.Drawing.Point(9, 582);
            this.crystalButton_LoadFile.Name = "crystalButton_LoadFile";
            this.crystalButton_LoadFile.Size = new System.Drawing.Size(109, 28);
            this.crystalButton_LoadFile.TabIndex = 632;
            this.crystalButton_LoadFile.Text = "载入第一个文件路径";
            this.crystalButton_LoadFile.Transparency = 50;
            this.crystalButton_LoadFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFile.Click += new System.EventHandler(this.crystalButton_LoadFile_Click);
            // 
            // checkBox_SavingMode
            // 
            this.checkBox_SavingMode.AutoEllipsis = true;
            this.checkBox_SavingMode.Location = new System.Drawing.Point(142, 449);
            this.checkBox_SavingMode.Name = "checkBox_SavingMode";
            this.checkBox_SavingMode.Size = new System.Drawing.Size(75, 21);
            this.checkBox_SavingMode.TabIndex = 631;
            this.checkBox_SavingMode.UseVisualStyleBackColor = true;
            // 
            // label_SavingMode
            // 
            this.label_SavingMode.AutoEllipsis = true;
            this.label_SavingMode.Location = new System.Drawing.Point(8, 453);
            this.label_SavingMode.Name = "label_SavingMode";
            this.label_SavingMode.Size = new System.Drawing.Size(130, 15);
            this.label_SavingMode.TabIndex = 630;
            this.label_SavingMode.Text = "节能模式：";
            this.label_SavingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CorrectionEngineeringModel
            // 
            this.label_CorrectionEngineeringModel.AutoEllipsis = true;
            this.label_CorrectionEngineeringModel.Location = new System.Drawing.Point(8, 553);
            this.label_CorrectionEngineeringModel.Name = "label_CorrectionEngineeringModel";
            this.label_CorrectionEngineeringModel.Size = new System.Drawing.Size(130, 23);
            this.label_CorrectionEngineeringModel.TabIndex = 629;
            this.label_CorrectionEngineeringModel.Text = "校正工程模式：";
            this.label_CorrectionEngineeringModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScanShadowEliminationTime
            // 
            this.label_ScanShadowEliminationTime.AutoEllipsis = true;
            this.label_ScanShadowEliminationTime.Location = new System.Drawing.Point(8, 33);
            this.label_ScanShadowEliminationTime.Name = "label_ScanShadowEliminationTime";
            this.label_ScanShadowEliminationTime.Size = new System.Drawing.Size(130, 23);
            this.label_ScanShadowEliminationTime.TabIndex = 628;
            this.label_ScanShadowEliminationTime.Text = "扫描消影时间：";
            this.label_ScanShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ScanOpeningDelayTime
            // 
            this.numericUpDown_ScanOpeningDelayTime.Location = new System.Drawing.Point(466, 33);
            this.numericUpDown_ScanOpeningDelayTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ScanOpeningDelayTime.Name = "numericUpDown_ScanOpeningDelayTime";
            this.numericUpDown_ScanOpeningDelayTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanOpeningDelayTime.TabIndex = 422;
            this.numericUpDown_ScanOpeningDelayTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ScanShadowEliminationTime
            // 
            this.numericUpDown_ScanShadowEliminationTime.Location = new System.Drawing.Point(144, 33);
            this.numericUpDown_ScanShadowEliminationTime.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ScanShadowEliminationTime.Name = "numericUpDown_ScanShadowEliminationTime";
            this.numericUpDown_ScanShadowEliminationTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanShadowEliminationTime.TabIndex = 420;
            this.numericUpDown_ScanShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PrechargeVoltagG
            // 
            this.numericUpDown_PrechargeVoltagG.Location = new System.Drawing.Point(303, 172);
            this.numericUpDown_PrechargeVoltagG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_PrechargeVoltagG.Name = "numericUpDown_PrechargeVoltagG";
            this.numericUpDown_PrechargeVoltagG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PrechargeVoltagG.TabIndex = 419;
            this.numericUpDown_PrechargeVoltagG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PrechargeVoltagR
            // 
            this.numericUpDown_PrechargeVoltagR.Location = new System.Drawing.Point(144, 174);
            this.numericUpDown_PrechargeVoltagR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_PrechargeVoltagR.Name = "numericUpDown_PrechargeVoltagR";
            this.numericUpDown_PrechargeVoltagR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PrechargeVoltagR.TabIndex = 418;
            this.numericUpDown_PrechargeVoltagR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperature3B
            // 
            this.numericUpDown_ColorTemperature3B.Location = new System.Drawing.Point(464, 253);
            this.numericUpDown_ColorTemperature3B.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperature3B.Name = "numericUpDown_ColorTemperature3B";
            this.numericUpDown_ColorTemperature3B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature3B.TabIndex = 417;
            this.numericUpDown_ColorTemperature3B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PrechargeVoltagB
            // 
            this.numericUpDown_PrechargeVoltagB.Location = new System.Drawing.Point(464, 173);
            this.numericUpDown_PrechargeVoltagB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_PrechargeVoltagB.Name = "numericUpDown_PrechargeVoltagB";
            this.numericUpDown_PrechargeVoltagB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PrechargeVoltagB.TabIndex = 417;
            this.numericUpDown_PrechargeVoltagB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperature3G
            // 
            this.numericUpDown_ColorTemperature3G.Location = new System.Drawing.Point(303, 255);
            this.numericUpDown_ColorTemperature3G.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperature3G.Name = "numericUpDown_ColorTemperature3G";
            this.numericUpDown_ColorTemperature3G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature3G.TabIndex = 416;
            this.numericUpDown_ColorTemperature3G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperature3R
            // 
            this.numericUpDown_ColorTemperature3R.Location = new System.Drawing.Point(144, 253);
            this.numericUpDown_ColorTemperature3R.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_ColorTemperature3R.Name = "numericUpDown_ColorTemperature3R";
            this.numericUpDown_ColorTemperature3R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature3R.TabIndex = 415;
            this.numericUpDown_ColorTemperature3R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperature1B
            // 
            this.numericUpDown_ColorTemperature1B.Location = new System.Drawing.Point(464, 201);
            this.numericUpDown_ColorTemperature1B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperature1B.Name = "numericUpDown_ColorTemperature1B";
            this.numericUpDown_ColorTemperature1B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature1B.TabIndex = 414;
            this.numericUpDown_ColorTemperature1B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperature1G
            // 
            this.numericUpDown_ColorTemperature1G.Location = new System.Drawing.Point(303, 199);
            this.numericUpDown_ColorTemperature1G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperature1G.Name = "numericUpDown_ColorTemperature1G";
            this.numericUpDown_ColorTemperature1G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature1G.TabIndex = 413;
            this.numericUpDown_ColorTemperature1G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperature1R
            // 
            this.numericUpDown_ColorTemperature1R.Location = new System.Drawing.Point(144, 202);
            this.numericUpDown_ColorTemperature1R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperature1R.Name = "numericUpDown_ColorTemperature1R";
            this.numericUpDown_ColorTemperature1R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature1R.TabIndex = 412;
            this.numericUpDown_ColorTemperature1R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PulseWidthCompensationB
            // 
            this.numericUpDown_PulseWidthCompensationB.Location = new System.Drawing.Point(464, 146);
            this.numericUpDown_PulseWidthCompensationB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_PulseWidthCompensationB.Name = "numericUpDown_PulseWidthCompensationB";
            this.numericUpDown_PulseWidthCompensationB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PulseWidthCompensationB.TabIndex = 411;
            this.numericUpDown_PulseWidthCompensationB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PulseWidthCompensationG
            // 
            this.numericUpDown_PulseWidthCompensationG.Location = new System.Drawing.Point(303, 146);
            this.numericUpDown_PulseWidthCompensationG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_PulseWidthCompensationG.Name = "numericUpDown_PulseWidthCompensationG";
            this.numericUpDown_PulseWidthCompensationG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PulseWidthCompensationG.TabIndex = 410;
            this.numericUpDown_PulseWidthCompensationG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_PulseWidthCompensationR
            // 
            this.numericUpDown_PulseWidthCompensationR.Location = new System.Drawing.Point(144, 148);
            this.numericUpDown_PulseWidthCompensationR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_PulseWidthCompensationR.Name = "numericUpDown_PulseWidthCompensationR";
            this.numericUpDown_PulseWidthCompensationR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PulseWidthCompensationR.TabIndex = 409;
            this.numericUpDown_PulseWidthCompensationR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ShadowEliminationVoltageB
            // 
            this.numericUpDown_ShadowEliminationVoltageB.Location = new System.Drawing.Point(464, 119);
            this.numericUpDown_ShadowEliminationVoltageB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationVoltageB.Name = "numericUpDown_ShadowEliminationVoltageB";
            this.numericUpDown_ShadowEliminationVoltageB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationVoltageB.TabIndex = 408;
            this.numericUpDown_ShadowEliminationVoltageB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ShadowEliminationVoltageG
            // 
            this.numericUpDown_ShadowEliminationVoltageG.Location = new System.Drawing.Point(303, 119);
            this.numericUpDown_ShadowEliminationVoltageG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationVoltageG.Name = "numericUpDown_ShadowEliminationVoltageG";
            this.numericUpDown_ShadowEliminationVoltageG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationVoltageG.TabIndex = 407;
            this.numericUpDown_ShadowEliminationVoltageG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ShadowEliminationVoltageR
            // 
            this.numericUpDown_ShadowEliminationVoltageR.Location = new System.Drawing.Point(144, 119);
            this.numericUpDown_ShadowEliminationVoltageR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationVoltageR.Name = "numericUpDown_ShadowEliminationVoltageR";
            this.numericUpDown_ShadowEliminationVoltageR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationVoltageR.TabIndex = 406;
            this.numericUpDown_ShadowEliminationVoltageR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ScanCloseingDelayTime
            // 
            this.label_ScanCloseingDelayTime.AutoEllipsis = true;
            this.label_ScanCloseingDelayTime.Location = new System.Drawing.Point(302, 60);
            this.label_ScanCloseingDelayTime.Name = "label_ScanCloseingDelayTime";
            this.label_ScanCloseingDelayTime.Size = new System.Drawing.Size(130, 23);
            this.label_ScanCloseingDelayTime.TabIndex = 329;
            this.label_ScanCloseingDelayTime.Text = "扫描关闭延迟时间：";
            this.label_ScanCloseingDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScanShadowEliminationVoltage
            // 
            this.label_ScanShadowEliminationVoltage.AutoEllipsis = true;
            this.label_ScanShadowEliminationVoltage.Location = new System.Drawing.Point(8, 60);
            this.label_ScanShadowEliminationVoltage.Name = "label_ScanShadowEliminationVoltage";
            this.label_ScanShadowEliminationVoltage.Size = new System.Drawing.Size(130, 23);
            this.label_ScanShadowEliminationVoltage.TabIndex = 325;
            this.label_ScanShadowEliminationVoltage.Text = "扫描消隐电压：";
            this.label_ScanShadowEliminationVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ScanShadowEliminationVoltage
            // 
            this.numericUpDown_ScanShadowEliminationVoltage.Location = new System.Drawing.Point(144, 60);
            this.numericUpDown_ScanShadowEliminationVoltage.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ScanShadowEliminationVoltage.Name = "numericUpDown_ScanShadowEliminationVoltage";
            this.numericUpDown_ScanShadowEliminationVoltage.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanShadowEliminationVoltage.TabIndex = 326;
            this.numericUpDown_ScanShadowEliminationVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ScanCloseingDelayTime
            // 
            this.numericUpDown_ScanCloseingDelayTime.Location = new System.Drawing.Point(466, 60);
            this.numericUpDown_ScanCloseingDelayTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ScanCloseingDelayTime.Name = "numericUpDown_ScanCloseingDelayTime";
            this.numericUpDown_ScanCloseingDelayTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanCloseingDelayTime.TabIndex = 328;
            this.numericUpDown_ScanCloseingDelayTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ScanOpeningDelayTime
            // 
            this.label_ScanOpeningDelayTime.AutoEllipsis = true;
            this.label_ScanOpeningDelayTime.Location = new System.Drawing.Point(302, 33);
            this.label_ScanOpeningDelayTime.Name = "label_ScanOpeningDelayTime";
            this.label_ScanOpeningDelayTime.Size = new System.Drawing.Size(130, 23);
            this.label_ScanOpeningDelayTime.TabIndex = 321;
            this.label_ScanOpeningDelayTime.Text = "扫描开启延迟时间：";
            this.label_ScanOpeningDelayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColorTemperature2R
            // 
            this.numericUpDown_ColorTemperature2R.Location = new System.Drawing.Point(144, 226);
            this.numericUpDown_ColorTemperature2R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperature2R.Name = "numericUpDown_ColorTemperature2R";
            this.numericUpDown_ColorTemperature2R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature2R.TabIndex = 322;
            this.numericUpDown_ColorTemperature2R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperature2G
            // 
            this.numericUpDown_ColorTemperature2G.Location = new System.Drawing.Point(303, 226);
            this.numericUpDown_ColorTemperature2G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperature2G.Name = "numericUpDown_ColorTemperature2G";
            this.numericUpDown_ColorTemperature2G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature2G.TabIndex = 323;
            this.numericUpDown_ColorTemperature2G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ColorTemperature2B
            // 
            this.numericUpDown_ColorTemperature2B.Location = new System.Drawing.Point(464, 228);
            this.numericUpDown_ColorTemperature2B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ColorTemperature2B.Name = "numericUpDown_ColorTemperature2B";
            this.numericUpDown_ColorTemperature2B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ColorTemperature2B.TabIndex = 324;
            this.numericUpDown_ColorTemperature2B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ColorTemperature3
            // 
            this.label_ColorTemperature3.AutoEllipsis = true;
            this.label_ColorTemperature3.Location = new System.Drawing.Point(6, 257);
            this.label_ColorTemperature3.Name = "label_ColorTemperature3";
            this.label_ColorTemperature3.Size = new System.Drawing.Size(112, 23);
            this.label_ColorTemperature3.TabIndex = 313;
            this.label_ColorTemperature3.Text = "色温调整3：";
            this.label_ColorTemperature3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColorTemperature2
            // 
            this.label_ColorTemperature2.AutoEllipsis = true;
            this.label_ColorTemperature2.Location = new System.Drawing.Point(6, 228);
            this.label_ColorTemperature2.Name = "label_ColorTemperature2";
            this.label_ColorTemperature2.Size = new System.Drawing.Size(100, 23);
            this.label_ColorTemperature2.TabIndex = 312;
            this.label_ColorTemperature2.Text = "色温调整2：";
            this.label_ColorTemperature2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColorTemperature1
            // 
            this.label_ColorTemperature1.AutoEllipsis = true;
            this.label_ColorTemperature1.Location = new System.Drawing.Point(6, 202);
            this.label_ColorTemperature1.Name = "label_ColorTemperature1";
            this.label_ColorTemperature1.Size = new System.Drawing.Size(112, 23);
            this.label_ColorTemperature1.TabIndex = 305;
            this.label_ColorTemperature1.Text = "色温调整1：";
            this.label_ColorTemperature1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PrechargeVoltag
            // 
            this.label_PrechargeVoltag.AutoEllipsis = true;
            this.label_PrechargeVoltag.Location = new System.Drawing.Point(6, 174);
            this.label_PrechargeVoltag.Name = "label_PrechargeVoltag";
            this.label_PrechargeVoltag.Size = new System.Drawing.Size(100, 23);
            this.label_PrechargeVoltag.TabIndex = 304;
            this.label_PrechargeVoltag.Text = "预充电电压：";
            this.label_PrechargeVoltag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PulseWidthCompensation
            // 
            this.label_PulseWidthCompensation.AutoEllipsis = true;
            this.label_PulseWidthCompensation.Location = new System.Drawing.Point(6, 144);
            this.label_PulseWidthCompensation.Name = "label_PulseWidthCompensation";
            this.label_PulseWidthCompensation.Size = new System.Drawing.Size(130, 23);
            this.label_PulseWidthCompensation.TabIndex = 297;
            this.label_PulseWidthCompensation.Text = "脉宽补偿：";
            this.label_PulseWidthCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScanControl
            // 
            this.label_ScanControl.AutoEllipsis = true;
            this.label_ScanControl.Location = new System.Drawing.Point(8, 3);
            this.label_ScanControl.Name = "label_ScanControl";
            this.label_ScanControl.Size = new System.Drawing.Size(130, 23);
            this.label_ScanControl.TabIndex = 293;
            this.label_ScanControl.Text = "扫描控制";
            this.label_ScanControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowVoltage
            // 
            this.label_ShadowVoltage.AutoEllipsis = true;
            this.label_ShadowVoltage.Location = new System.Drawing.Point(6, 115);
            this.label_ShadowVoltage.Name = "label_ShadowVoltage";
            this.label_ShadowVoltage.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowVoltage.TabIndex = 289;
            this.label_ShadowVoltage.Text = "消影电压：";
            this.label_ShadowVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(137, 88);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 41;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(300, 88);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 42;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(459, 88);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 43;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_NT27002SExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_NT27002SExtend";
            this.Size = new System.Drawing.Size(1308, 709);
            this.Load += new System.EventHandler(this.UC_NT27002SExtend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChannelCloseMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TemperatureSelevtorLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenVoltageR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueRangeGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MyBlueGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenRangeGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MyGreenGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedRangeGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MyRedGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanOpeningDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PrechargeVoltagB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature1R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PulseWidthCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltageR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanShadowEliminationVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCloseingDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature2R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature2G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColorTemperature2B)).EndInit();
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
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_PrechargeVoltagB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature3R;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature1R;
        private System.Windows.Forms.Label label_ScanCloseingDelayTime;
        private System.Windows.Forms.Label label_ScanShadowEliminationVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanShadowEliminationVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanCloseingDelayTime;
        private System.Windows.Forms.Label label_ScanOpeningDelayTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature2R;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature2G;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColorTemperature2B;
        private System.Windows.Forms.Label label_ColorTemperature3;
        private System.Windows.Forms.Label label_ColorTemperature2;
        private System.Windows.Forms.Label label_ColorTemperature1;
        private System.Windows.Forms.Label label_ScanControl;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_SavingMode;
        private System.Windows.Forms.Label label_CorrectionEngineeringModel;
        private System.Windows.Forms.Label label_LoadFirstFile;
        private Nova.Control.CrystalButton crystalButton_LoadFile;
        private System.Windows.Forms.CheckBox checkBox_SavingMode;
        private Nova.Control.CrystalButton crystalButton_SendLoadFile;
        private System.Windows.Forms.NumericUpDown numericUpDown_FileNumber;
        private System.Windows.Forms.Label label_FileNumber;
        private System.Windows.Forms.Label label_PercentageCurrentGainB;
        private System.Windows.Forms.Label label_PercentageCurrentGainG;
        private System.Windows.Forms.Label label_PercentageCurrentGainR;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueRangeGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_MyBlueGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenRangeGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_MyGreenGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedRangeGain;
        private System.Windows.Forms.Label label_PercentageCurrentGain;
        private System.Windows.Forms.Label label_RangeGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_MyRedGain;
        private System.Windows.Forms.Label label_CurrentValue;
        private System.Windows.Forms.Label label_AbnormalStatePattern;
        private System.Windows.Forms.CheckBox checkBox_DICOpenDark;
        private System.Windows.Forms.CheckBox checkBox_DICOpenDateReplication;
        private System.Windows.Forms.CheckBox checkBox_TemperatureSelevtorEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_TemperatureSelevtorLevel;
        private System.Windows.Forms.Label label_TemperatureSelevtorLevel;
        private System.Windows.Forms.Label label_ChannelCloseMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenVoltageB;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenVoltageG;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenVoltageR;
        private System.Windows.Forms.Label label_OpenVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_AbnormalStatePattern;
        private System.Windows.Forms.Label label_DICOpenDark;
        private System.Windows.Forms.Label label_DICOpenDateReplication;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChannelCloseMode;
    }
}
