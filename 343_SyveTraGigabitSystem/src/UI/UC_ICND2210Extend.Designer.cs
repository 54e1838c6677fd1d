namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND2210Extend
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
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_LineLen = new System.Windows.Forms.NumericUpDown();
            this.label_LineLen = new System.Windows.Forms.Label();
            this.numericUpDown_RowLen = new System.Windows.Forms.NumericUpDown();
            this.label_RowLen = new System.Windows.Forms.Label();
            this.label_BlackFieldTimeUnit = new System.Windows.Forms.Label();
            this.checkBox_CouplingAdjustEnhacneModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_BlackScreenSavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_FirstLineDarkEn = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEliminationEhancedEn = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEliminationEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_LineGrayLevel = new System.Windows.Forms.Label();
            this.numericUpDown_GCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowGrayLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_BGainOutputUnit = new System.Windows.Forms.Label();
            this.label_GGainOutputUnit = new System.Windows.Forms.Label();
            this.label_RGainOutputUnit = new System.Windows.Forms.Label();
            this.textBox_BGainOutput = new System.Windows.Forms.TextBox();
            this.textBox_GGainOutput = new System.Windows.Forms.TextBox();
            this.textBox_RGainOutput = new System.Windows.Forms.TextBox();
            this.numericUpDown_BGainAmplitude = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGainAmplitude = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGainAmplitude = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentAmplitude = new System.Windows.Forms.Label();
            this.numericUpDown_BGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGain = new System.Windows.Forms.NumericUpDown();
            this.label_Gain = new System.Windows.Forms.Label();
            this.label_CurrentOutput = new System.Windows.Forms.Label();
            this.numericUpDown_LineShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LineShadowEliminationLevel = new System.Windows.Forms.Label();
            this.numericUpDown_LineShadowEliminationMode = new System.Windows.Forms.NumericUpDown();
            this.label_LineShadowEliminationMode = new System.Windows.Forms.Label();
            this.numericUpDown_ScanCountOfChipFour = new System.Windows.Forms.NumericUpDown();
            this.label_FourthChipScan = new System.Windows.Forms.Label();
            this.numericUpDown_ScanCountOfChipThree = new System.Windows.Forms.NumericUpDown();
            this.label_ThirdChipScan = new System.Windows.Forms.Label();
            this.numericUpDown_ScanCountOfChipTwo = new System.Windows.Forms.NumericUpDown();
            this.label_SecondChipScan = new System.Windows.Forms.Label();
            this.numericUpDown_ScanCountOfChipOne = new System.Windows.Forms.NumericUpDown();
            this.label_FirstChipScan = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.textBox_BlankTime = new System.Windows.Forms.TextBox();
            this.label_BlackFieldTime = new System.Windows.Forms.Label();
            this.numericUpDown_RefreshGroupNum = new System.Windows.Forms.NumericUpDown();
            this.label_RefreshGroupNum = new System.Windows.Forms.Label();
            this.comboBox_GSlowlyOpen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BSlowlyOpen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RSlowlyOpen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.label_KneeVoltage = new System.Windows.Forms.Label();
            this.label_SlowlyOpen = new System.Windows.Forms.Label();
            this.checkBox_REnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstSweepDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowGrayLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGainAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGainAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGainAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadowEliminationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCountOfChipFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCountOfChipThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCountOfChipTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCountOfChipOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshGroupNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(659, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(644, 605);
            this.panel_Expert.TabIndex = 0;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(3, 4);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(638, 595);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(388, 615);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 204;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = ((byte)(50));
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(521, 615);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 203;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = ((byte)(50));
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.numericUpDown_LineLen);
            this.panel_Normal.Controls.Add(this.label_LineLen);
            this.panel_Normal.Controls.Add(this.numericUpDown_RowLen);
            this.panel_Normal.Controls.Add(this.label_RowLen);
            this.panel_Normal.Controls.Add(this.label_BlackFieldTimeUnit);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingAdjustEnhacneModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_BlackScreenSavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_FirstLineDarkEn);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEliminationEhancedEn);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEliminationEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationFirst);
            this.panel_Normal.Controls.Add(this.label_LineGrayLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationFirst);
            this.panel_Normal.Controls.Add(this.numericUpDown_RowGrayLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime);
            this.panel_Normal.Controls.Add(this.label_LowAshUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_BGainOutputUnit);
            this.panel_Normal.Controls.Add(this.label_GGainOutputUnit);
            this.panel_Normal.Controls.Add(this.label_RGainOutputUnit);
            this.panel_Normal.Controls.Add(this.textBox_BGainOutput);
            this.panel_Normal.Controls.Add(this.textBox_GGainOutput);
            this.panel_Normal.Controls.Add(this.textBox_RGainOutput);
            this.panel_Normal.Controls.Add(this.numericUpDown_BGainAmplitude);
            this.panel_Normal.Controls.Add(this.numericUpDown_GGainAmplitude);
            this.panel_Normal.Controls.Add(this.numericUpDown_RGainAmplitude);
            this.panel_Normal.Controls.Add(this.label_CurrentAmplitude);
            this.panel_Normal.Controls.Add(this.numericUpDown_BGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_GGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_RGain);
            this.panel_Normal.Controls.Add(this.label_Gain);
            this.panel_Normal.Controls.Add(this.label_CurrentOutput);
            this.panel_Normal.Controls.Add(this.numericUpDown_LineShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_LineShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_LineShadowEliminationMode);
            this.panel_Normal.Controls.Add(this.label_LineShadowEliminationMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanCountOfChipFour);
            this.panel_Normal.Controls.Add(this.label_FourthChipScan);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanCountOfChipThree);
            this.panel_Normal.Controls.Add(this.label_ThirdChipScan);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanCountOfChipTwo);
            this.panel_Normal.Controls.Add(this.label_SecondChipScan);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanCountOfChipOne);
            this.panel_Normal.Controls.Add(this.label_FirstChipScan);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.panel_Normal.Controls.Add(this.textBox_BlankTime);
            this.panel_Normal.Controls.Add(this.label_BlackFieldTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RefreshGroupNum);
            this.panel_Normal.Controls.Add(this.label_RefreshGroupNum);
            this.panel_Normal.Controls.Add(this.comboBox_GSlowlyOpen);
            this.panel_Normal.Controls.Add(this.comboBox_BSlowlyOpen);
            this.panel_Normal.Controls.Add(this.comboBox_RSlowlyOpen);
            this.panel_Normal.Controls.Add(this.comboBox_GKneeVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_BKneeVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_RKneeVoltage);
            this.panel_Normal.Controls.Add(this.label_KneeVoltage);
            this.panel_Normal.Controls.Add(this.label_SlowlyOpen);
            this.panel_Normal.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationSecond);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationSecond);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationSecond);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationFirst);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshColorCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshColorCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshColorCompensation);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime);
            this.panel_Normal.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsention);
            this.panel_Normal.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsention);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsention);
            this.panel_Normal.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_RedReg);
            this.panel_Normal.Controls.Add(this.label_GreenReg);
            this.panel_Normal.Controls.Add(this.label_TheFirstSweepDarkCompensation);
            this.panel_Normal.Controls.Add(this.label_BlueReg);
            this.panel_Normal.Location = new System.Drawing.Point(6, 3);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(644, 605);
            this.panel_Normal.TabIndex = 205;
            // 
            // numericUpDown_LineLen
            // 
            this.numericUpDown_LineLen.Location = new System.Drawing.Point(176, 432);
            this.numericUpDown_LineLen.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_LineLen.Name = "numericUpDown_LineLen";
            this.numericUpDown_LineLen.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_LineLen.TabIndex = 282;
            this.numericUpDown_LineLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LineLen.ValueChanged += new System.EventHandler(this.numericUpDown_LineLen_ValueChanged);
            // 
            // label_LineLen
            // 
            this.label_LineLen.Location = new System.Drawing.Point(15, 435);
            this.label_LineLen.Name = "label_LineLen";
            this.label_LineLen.Size = new System.Drawing.Size(92, 17);
            this.label_LineLen.TabIndex = 281;
            this.label_LineLen.Text = "line_len：";
            // 
            // numericUpDown_RowLen
            // 
            this.numericUpDown_RowLen.Location = new System.Drawing.Point(493, 433);
            this.numericUpDown_RowLen.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_RowLen.Name = "numericUpDown_RowLen";
            this.numericUpDown_RowLen.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RowLen.TabIndex = 280;
            this.numericUpDown_RowLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_RowLen
            // 
            this.label_RowLen.Location = new System.Drawing.Point(344, 436);
            this.label_RowLen.Name = "label_RowLen";
            this.label_RowLen.Size = new System.Drawing.Size(127, 19);
            this.label_RowLen.TabIndex = 279;
            this.label_RowLen.Text = "row_len：";
            // 
            // label_BlackFieldTimeUnit
            // 
            this.label_BlackFieldTimeUnit.AutoSize = true;
            this.label_BlackFieldTimeUnit.Location = new System.Drawing.Point(559, 559);
            this.label_BlackFieldTimeUnit.Name = "label_BlackFieldTimeUnit";
            this.label_BlackFieldTimeUnit.Size = new System.Drawing.Size(17, 12);
            this.label_BlackFieldTimeUnit.TabIndex = 278;
            this.label_BlackFieldTimeUnit.Text = "us";
            // 
            // checkBox_CouplingAdjustEnhacneModeEn
            // 
            this.checkBox_CouplingAdjustEnhacneModeEn.AutoEllipsis = true;
            this.checkBox_CouplingAdjustEnhacneModeEn.Location = new System.Drawing.Point(341, 99);
            this.checkBox_CouplingAdjustEnhacneModeEn.Name = "checkBox_CouplingAdjustEnhacneModeEn";
            this.checkBox_CouplingAdjustEnhacneModeEn.Size = new System.Drawing.Size(145, 20);
            this.checkBox_CouplingAdjustEnhacneModeEn.TabIndex = 277;
            this.checkBox_CouplingAdjustEnhacneModeEn.Text = "耦合调节增强模式";
            this.checkBox_CouplingAdjustEnhacneModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlackScreenSavingEn
            // 
            this.checkBox_BlackScreenSavingEn.Location = new System.Drawing.Point(17, 461);
            this.checkBox_BlackScreenSavingEn.Name = "checkBox_BlackScreenSavingEn";
            this.checkBox_BlackScreenSavingEn.Size = new System.Drawing.Size(142, 19);
            this.checkBox_BlackScreenSavingEn.TabIndex = 276;
            this.checkBox_BlackScreenSavingEn.Text = "黑屏节能启用";
            this.checkBox_BlackScreenSavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_FirstLineDarkEn
            // 
            this.checkBox_FirstLineDarkEn.AutoEllipsis = true;
            this.checkBox_FirstLineDarkEn.Location = new System.Drawing.Point(20, 101);
            this.checkBox_FirstLineDarkEn.Name = "checkBox_FirstLineDarkEn";
            this.checkBox_FirstLineDarkEn.Size = new System.Drawing.Size(140, 20);
            this.checkBox_FirstLineDarkEn.TabIndex = 275;
            this.checkBox_FirstLineDarkEn.Text = "第一行偏暗启用";
            this.checkBox_FirstLineDarkEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShadowEliminationEhancedEn
            // 
            this.checkBox_ShadowEliminationEhancedEn.AutoEllipsis = true;
            this.checkBox_ShadowEliminationEhancedEn.Location = new System.Drawing.Point(490, 74);
            this.checkBox_ShadowEliminationEhancedEn.Name = "checkBox_ShadowEliminationEhancedEn";
            this.checkBox_ShadowEliminationEhancedEn.Size = new System.Drawing.Size(86, 20);
            this.checkBox_ShadowEliminationEhancedEn.TabIndex = 274;
            this.checkBox_ShadowEliminationEhancedEn.Text = "消隐增强";
            this.checkBox_ShadowEliminationEhancedEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShadowEliminationEn
            // 
            this.checkBox_ShadowEliminationEn.AutoEllipsis = true;
            this.checkBox_ShadowEliminationEn.Location = new System.Drawing.Point(343, 73);
            this.checkBox_ShadowEliminationEn.Name = "checkBox_ShadowEliminationEn";
            this.checkBox_ShadowEliminationEn.Size = new System.Drawing.Size(86, 20);
            this.checkBox_ShadowEliminationEn.TabIndex = 273;
            this.checkBox_ShadowEliminationEn.Text = "消隐启用";
            this.checkBox_ShadowEliminationEn.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(492, 209);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 272;
            // 
            // label_LineGrayLevel
            // 
            this.label_LineGrayLevel.Location = new System.Drawing.Point(338, 527);
            this.label_LineGrayLevel.Name = "label_LineGrayLevel";
            this.label_LineGrayLevel.Size = new System.Drawing.Size(92, 19);
            this.label_LineGrayLevel.TabIndex = 230;
            this.label_LineGrayLevel.Text = "行灰度级数：";
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(343, 211);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 271;
            // 
            // numericUpDown_RowGrayLevel
            // 
            this.numericUpDown_RowGrayLevel.Location = new System.Drawing.Point(478, 524);
            this.numericUpDown_RowGrayLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RowGrayLevel.Name = "numericUpDown_RowGrayLevel";
            this.numericUpDown_RowGrayLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RowGrayLevel.TabIndex = 231;
            this.numericUpDown_RowGrayLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RowGrayLevel.ValueChanged += new System.EventHandler(this.numericUpDown_RowGrayLevel_ValueChanged);
            // 
            // numericUpDown_LowAshUniformity
            // 
            this.numericUpDown_LowAshUniformity.Location = new System.Drawing.Point(174, 74);
            this.numericUpDown_LowAshUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformity.Name = "numericUpDown_LowAshUniformity";
            this.numericUpDown_LowAshUniformity.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_LowAshUniformity.TabIndex = 198;
            this.numericUpDown_LowAshUniformity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(492, 156);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_BLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.TabIndex = 270;
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.Location = new System.Drawing.Point(16, 75);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 19);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性：";
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(344, 156);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_GLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.TabIndex = 269;
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(492, 44);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 268;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(344, 44);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_BGainOutputUnit
            // 
            this.label_BGainOutputUnit.AutoSize = true;
            this.label_BGainOutputUnit.Location = new System.Drawing.Point(562, 408);
            this.label_BGainOutputUnit.Name = "label_BGainOutputUnit";
            this.label_BGainOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_BGainOutputUnit.TabIndex = 265;
            this.label_BGainOutputUnit.Text = "uA";
            // 
            // label_GGainOutputUnit
            // 
            this.label_GGainOutputUnit.AutoSize = true;
            this.label_GGainOutputUnit.Location = new System.Drawing.Point(410, 409);
            this.label_GGainOutputUnit.Name = "label_GGainOutputUnit";
            this.label_GGainOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_GGainOutputUnit.TabIndex = 264;
            this.label_GGainOutputUnit.Text = "uA";
            // 
            // label_RGainOutputUnit
            // 
            this.label_RGainOutputUnit.AutoSize = true;
            this.label_RGainOutputUnit.Location = new System.Drawing.Point(247, 407);
            this.label_RGainOutputUnit.Name = "label_RGainOutputUnit";
            this.label_RGainOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_RGainOutputUnit.TabIndex = 263;
            this.label_RGainOutputUnit.Text = "uA";
            // 
            // textBox_BGainOutput
            // 
            this.textBox_BGainOutput.Location = new System.Drawing.Point(493, 406);
            this.textBox_BGainOutput.Name = "textBox_BGainOutput";
            this.textBox_BGainOutput.ReadOnly = true;
            this.textBox_BGainOutput.Size = new System.Drawing.Size(61, 21);
            this.textBox_BGainOutput.TabIndex = 262;
            // 
            // textBox_GGainOutput
            // 
            this.textBox_GGainOutput.Location = new System.Drawing.Point(343, 405);
            this.textBox_GGainOutput.Name = "textBox_GGainOutput";
            this.textBox_GGainOutput.ReadOnly = true;
            this.textBox_GGainOutput.Size = new System.Drawing.Size(61, 21);
            this.textBox_GGainOutput.TabIndex = 261;
            // 
            // textBox_RGainOutput
            // 
            this.textBox_RGainOutput.Location = new System.Drawing.Point(176, 405);
            this.textBox_RGainOutput.Name = "textBox_RGainOutput";
            this.textBox_RGainOutput.ReadOnly = true;
            this.textBox_RGainOutput.Size = new System.Drawing.Size(61, 21);
            this.textBox_RGainOutput.TabIndex = 260;
            // 
            // numericUpDown_BGainAmplitude
            // 
            this.numericUpDown_BGainAmplitude.Location = new System.Drawing.Point(493, 374);
            this.numericUpDown_BGainAmplitude.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BGainAmplitude.Name = "numericUpDown_BGainAmplitude";
            this.numericUpDown_BGainAmplitude.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BGainAmplitude.TabIndex = 257;
            this.numericUpDown_BGainAmplitude.ValueChanged += new System.EventHandler(this.numericUpDown_RGain_ValueChanged);
            // 
            // numericUpDown_GGainAmplitude
            // 
            this.numericUpDown_GGainAmplitude.Location = new System.Drawing.Point(345, 374);
            this.numericUpDown_GGainAmplitude.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GGainAmplitude.Name = "numericUpDown_GGainAmplitude";
            this.numericUpDown_GGainAmplitude.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GGainAmplitude.TabIndex = 258;
            this.numericUpDown_GGainAmplitude.ValueChanged += new System.EventHandler(this.numericUpDown_RGain_ValueChanged);
            // 
            // numericUpDown_RGainAmplitude
            // 
            this.numericUpDown_RGainAmplitude.Location = new System.Drawing.Point(176, 374);
            this.numericUpDown_RGainAmplitude.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RGainAmplitude.Name = "numericUpDown_RGainAmplitude";
            this.numericUpDown_RGainAmplitude.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RGainAmplitude.TabIndex = 259;
            this.numericUpDown_RGainAmplitude.ValueChanged += new System.EventHandler(this.numericUpDown_RGain_ValueChanged);
            // 
            // label_CurrentAmplitude
            // 
            this.label_CurrentAmplitude.Location = new System.Drawing.Point(21, 374);
            this.label_CurrentAmplitude.Name = "label_CurrentAmplitude";
            this.label_CurrentAmplitude.Size = new System.Drawing.Size(128, 24);
            this.label_CurrentAmplitude.TabIndex = 256;
            this.label_CurrentAmplitude.Text = "电流幅值：";
            // 
            // numericUpDown_BGain
            // 
            this.numericUpDown_BGain.Location = new System.Drawing.Point(493, 345);
            this.numericUpDown_BGain.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_BGain.Name = "numericUpDown_BGain";
            this.numericUpDown_BGain.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BGain.TabIndex = 253;
            this.numericUpDown_BGain.ValueChanged += new System.EventHandler(this.numericUpDown_RGain_ValueChanged);
            // 
            // numericUpDown_GGain
            // 
            this.numericUpDown_GGain.Location = new System.Drawing.Point(345, 345);
            this.numericUpDown_GGain.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_GGain.Name = "numericUpDown_GGain";
            this.numericUpDown_GGain.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GGain.TabIndex = 254;
            this.numericUpDown_GGain.ValueChanged += new System.EventHandler(this.numericUpDown_RGain_ValueChanged);
            // 
            // numericUpDown_RGain
            // 
            this.numericUpDown_RGain.Location = new System.Drawing.Point(176, 345);
            this.numericUpDown_RGain.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_RGain.Name = "numericUpDown_RGain";
            this.numericUpDown_RGain.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RGain.TabIndex = 255;
            this.numericUpDown_RGain.ValueChanged += new System.EventHandler(this.numericUpDown_RGain_ValueChanged);
            // 
            // label_Gain
            // 
            this.label_Gain.Location = new System.Drawing.Point(21, 347);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(128, 24);
            this.label_Gain.TabIndex = 252;
            this.label_Gain.Text = "电流增益：";
            // 
            // label_CurrentOutput
            // 
            this.label_CurrentOutput.Location = new System.Drawing.Point(21, 404);
            this.label_CurrentOutput.Name = "label_CurrentOutput";
            this.label_CurrentOutput.Size = new System.Drawing.Size(128, 17);
            this.label_CurrentOutput.TabIndex = 248;
            this.label_CurrentOutput.Text = "电流输出：";
            // 
            // numericUpDown_LineShadowEliminationLevel
            // 
            this.numericUpDown_LineShadowEliminationLevel.Location = new System.Drawing.Point(175, 319);
            this.numericUpDown_LineShadowEliminationLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LineShadowEliminationLevel.Name = "numericUpDown_LineShadowEliminationLevel";
            this.numericUpDown_LineShadowEliminationLevel.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_LineShadowEliminationLevel.TabIndex = 247;
            this.numericUpDown_LineShadowEliminationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LineShadowEliminationLevel
            // 
            this.label_LineShadowEliminationLevel.Location = new System.Drawing.Point(19, 322);
            this.label_LineShadowEliminationLevel.Name = "label_LineShadowEliminationLevel";
            this.label_LineShadowEliminationLevel.Size = new System.Drawing.Size(92, 17);
            this.label_LineShadowEliminationLevel.TabIndex = 246;
            this.label_LineShadowEliminationLevel.Text = "行消影等级：";
            // 
            // numericUpDown_LineShadowEliminationMode
            // 
            this.numericUpDown_LineShadowEliminationMode.Location = new System.Drawing.Point(492, 318);
            this.numericUpDown_LineShadowEliminationMode.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LineShadowEliminationMode.Name = "numericUpDown_LineShadowEliminationMode";
            this.numericUpDown_LineShadowEliminationMode.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_LineShadowEliminationMode.TabIndex = 245;
            this.numericUpDown_LineShadowEliminationMode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LineShadowEliminationMode
            // 
            this.label_LineShadowEliminationMode.Location = new System.Drawing.Point(343, 323);
            this.label_LineShadowEliminationMode.Name = "label_LineShadowEliminationMode";
            this.label_LineShadowEliminationMode.Size = new System.Drawing.Size(127, 19);
            this.label_LineShadowEliminationMode.TabIndex = 244;
            this.label_LineShadowEliminationMode.Text = "行消影模式：";
            // 
            // numericUpDown_ScanCountOfChipFour
            // 
            this.numericUpDown_ScanCountOfChipFour.Location = new System.Drawing.Point(174, 578);
            this.numericUpDown_ScanCountOfChipFour.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ScanCountOfChipFour.Name = "numericUpDown_ScanCountOfChipFour";
            this.numericUpDown_ScanCountOfChipFour.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_ScanCountOfChipFour.TabIndex = 243;
            this.numericUpDown_ScanCountOfChipFour.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScanCountOfChipFour.ValueChanged += new System.EventHandler(this.numericUpDown_ScanCountOfChipFour_ValueChanged);
            // 
            // label_FourthChipScan
            // 
            this.label_FourthChipScan.Location = new System.Drawing.Point(12, 580);
            this.label_FourthChipScan.Name = "label_FourthChipScan";
            this.label_FourthChipScan.Size = new System.Drawing.Size(92, 19);
            this.label_FourthChipScan.TabIndex = 242;
            this.label_FourthChipScan.Text = "芯片4扫描数：";
            // 
            // numericUpDown_ScanCountOfChipThree
            // 
            this.numericUpDown_ScanCountOfChipThree.Location = new System.Drawing.Point(175, 550);
            this.numericUpDown_ScanCountOfChipThree.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ScanCountOfChipThree.Name = "numericUpDown_ScanCountOfChipThree";
            this.numericUpDown_ScanCountOfChipThree.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_ScanCountOfChipThree.TabIndex = 241;
            this.numericUpDown_ScanCountOfChipThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScanCountOfChipThree.ValueChanged += new System.EventHandler(this.numericUpDown_ScanCountOfChipThree_ValueChanged);
            // 
            // label_ThirdChipScan
            // 
            this.label_ThirdChipScan.Location = new System.Drawing.Point(12, 552);
            this.label_ThirdChipScan.Name = "label_ThirdChipScan";
            this.label_ThirdChipScan.Size = new System.Drawing.Size(92, 19);
            this.label_ThirdChipScan.TabIndex = 240;
            this.label_ThirdChipScan.Text = "芯片3扫描数：";
            // 
            // numericUpDown_ScanCountOfChipTwo
            // 
            this.numericUpDown_ScanCountOfChipTwo.Location = new System.Drawing.Point(175, 519);
            this.numericUpDown_ScanCountOfChipTwo.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ScanCountOfChipTwo.Name = "numericUpDown_ScanCountOfChipTwo";
            this.numericUpDown_ScanCountOfChipTwo.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_ScanCountOfChipTwo.TabIndex = 239;
            this.numericUpDown_ScanCountOfChipTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScanCountOfChipTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ScanCountOfChipTwo_ValueChanged);
            // 
            // label_SecondChipScan
            // 
            this.label_SecondChipScan.Location = new System.Drawing.Point(12, 521);
            this.label_SecondChipScan.Name = "label_SecondChipScan";
            this.label_SecondChipScan.Size = new System.Drawing.Size(92, 19);
            this.label_SecondChipScan.TabIndex = 238;
            this.label_SecondChipScan.Text = "芯片2扫描数：";
            // 
            // numericUpDown_ScanCountOfChipOne
            // 
            this.numericUpDown_ScanCountOfChipOne.Location = new System.Drawing.Point(175, 490);
            this.numericUpDown_ScanCountOfChipOne.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ScanCountOfChipOne.Name = "numericUpDown_ScanCountOfChipOne";
            this.numericUpDown_ScanCountOfChipOne.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_ScanCountOfChipOne.TabIndex = 237;
            this.numericUpDown_ScanCountOfChipOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScanCountOfChipOne.ValueChanged += new System.EventHandler(this.numericUpDown_ScanCountOfChipOne_ValueChanged);
            // 
            // label_FirstChipScan
            // 
            this.label_FirstChipScan.Location = new System.Drawing.Point(12, 492);
            this.label_FirstChipScan.Name = "label_FirstChipScan";
            this.label_FirstChipScan.Size = new System.Drawing.Size(92, 19);
            this.label_FirstChipScan.TabIndex = 236;
            this.label_FirstChipScan.Text = "芯片1扫描数：";
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(475, 461);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(79, 28);
            this.crystalButton_SetConfig.TabIndex = 235;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = ((byte)(50));
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(345, 462);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 18);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 234;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
            // 
            // textBox_BlankTime
            // 
            this.textBox_BlankTime.Enabled = false;
            this.textBox_BlankTime.Location = new System.Drawing.Point(477, 554);
            this.textBox_BlankTime.Name = "textBox_BlankTime";
            this.textBox_BlankTime.Size = new System.Drawing.Size(76, 21);
            this.textBox_BlankTime.TabIndex = 233;
            // 
            // label_BlackFieldTime
            // 
            this.label_BlackFieldTime.Location = new System.Drawing.Point(340, 554);
            this.label_BlackFieldTime.Name = "label_BlackFieldTime";
            this.label_BlackFieldTime.Size = new System.Drawing.Size(110, 22);
            this.label_BlackFieldTime.TabIndex = 232;
            this.label_BlackFieldTime.Text = "黑场时间：";
            // 
            // numericUpDown_RefreshGroupNum
            // 
            this.numericUpDown_RefreshGroupNum.Location = new System.Drawing.Point(478, 495);
            this.numericUpDown_RefreshGroupNum.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_RefreshGroupNum.Name = "numericUpDown_RefreshGroupNum";
            this.numericUpDown_RefreshGroupNum.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_RefreshGroupNum.TabIndex = 229;
            this.numericUpDown_RefreshGroupNum.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RefreshGroupNum.ValueChanged += new System.EventHandler(this.numericUpDown_RefreshGroupNum_ValueChanged);
            // 
            // label_RefreshGroupNum
            // 
            this.label_RefreshGroupNum.Location = new System.Drawing.Point(340, 497);
            this.label_RefreshGroupNum.Name = "label_RefreshGroupNum";
            this.label_RefreshGroupNum.Size = new System.Drawing.Size(127, 22);
            this.label_RefreshGroupNum.TabIndex = 228;
            this.label_RefreshGroupNum.Text = "刷新分组数：";
            // 
            // comboBox_GSlowlyOpen
            // 
            this.comboBox_GSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSlowlyOpen.FormattingEnabled = true;
            this.comboBox_GSlowlyOpen.Location = new System.Drawing.Point(343, 264);
            this.comboBox_GSlowlyOpen.Name = "comboBox_GSlowlyOpen";
            this.comboBox_GSlowlyOpen.Size = new System.Drawing.Size(58, 20);
            this.comboBox_GSlowlyOpen.TabIndex = 227;
            // 
            // comboBox_BSlowlyOpen
            // 
            this.comboBox_BSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSlowlyOpen.FormattingEnabled = true;
            this.comboBox_BSlowlyOpen.Location = new System.Drawing.Point(490, 264);
            this.comboBox_BSlowlyOpen.Name = "comboBox_BSlowlyOpen";
            this.comboBox_BSlowlyOpen.Size = new System.Drawing.Size(61, 20);
            this.comboBox_BSlowlyOpen.TabIndex = 226;
            // 
            // comboBox_RSlowlyOpen
            // 
            this.comboBox_RSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSlowlyOpen.FormattingEnabled = true;
            this.comboBox_RSlowlyOpen.Location = new System.Drawing.Point(174, 264);
            this.comboBox_RSlowlyOpen.Name = "comboBox_RSlowlyOpen";
            this.comboBox_RSlowlyOpen.Size = new System.Drawing.Size(59, 20);
            this.comboBox_RSlowlyOpen.TabIndex = 225;
            // 
            // comboBox_GKneeVoltage
            // 
            this.comboBox_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GKneeVoltage.FormattingEnabled = true;
            this.comboBox_GKneeVoltage.Location = new System.Drawing.Point(343, 291);
            this.comboBox_GKneeVoltage.Name = "comboBox_GKneeVoltage";
            this.comboBox_GKneeVoltage.Size = new System.Drawing.Size(58, 20);
            this.comboBox_GKneeVoltage.TabIndex = 223;
            // 
            // comboBox_BKneeVoltage
            // 
            this.comboBox_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BKneeVoltage.FormattingEnabled = true;
            this.comboBox_BKneeVoltage.Location = new System.Drawing.Point(490, 291);
            this.comboBox_BKneeVoltage.Name = "comboBox_BKneeVoltage";
            this.comboBox_BKneeVoltage.Size = new System.Drawing.Size(61, 20);
            this.comboBox_BKneeVoltage.TabIndex = 224;
            // 
            // comboBox_RKneeVoltage
            // 
            this.comboBox_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RKneeVoltage.FormattingEnabled = true;
            this.comboBox_RKneeVoltage.Location = new System.Drawing.Point(174, 291);
            this.comboBox_RKneeVoltage.Name = "comboBox_RKneeVoltage";
            this.comboBox_RKneeVoltage.Size = new System.Drawing.Size(59, 20);
            this.comboBox_RKneeVoltage.TabIndex = 222;
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.Location = new System.Drawing.Point(21, 294);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(118, 19);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压：";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.Location = new System.Drawing.Point(19, 267);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(118, 17);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启：";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(241, 241);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(67, 16);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 217;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Checked = true;
            this.checkBox_GEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(409, 240);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(66, 16);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 218;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Checked = true;
            this.checkBox_BEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(558, 240);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(64, 16);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 219;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RCouplingOptimizationSecond
            // 
            this.numericUpDown_RCouplingOptimizationSecond.Location = new System.Drawing.Point(175, 239);
            this.numericUpDown_RCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationSecond.Name = "numericUpDown_RCouplingOptimizationSecond";
            this.numericUpDown_RCouplingOptimizationSecond.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RCouplingOptimizationSecond.TabIndex = 212;
            this.numericUpDown_RCouplingOptimizationSecond.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationSecond
            // 
            this.numericUpDown_GCouplingOptimizationSecond.Location = new System.Drawing.Point(343, 237);
            this.numericUpDown_GCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationSecond.Name = "numericUpDown_GCouplingOptimizationSecond";
            this.numericUpDown_GCouplingOptimizationSecond.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GCouplingOptimizationSecond.TabIndex = 213;
            this.numericUpDown_GCouplingOptimizationSecond.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationSecond
            // 
            this.numericUpDown_BCouplingOptimizationSecond.Location = new System.Drawing.Point(492, 236);
            this.numericUpDown_BCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationSecond.Name = "numericUpDown_BCouplingOptimizationSecond";
            this.numericUpDown_BCouplingOptimizationSecond.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BCouplingOptimizationSecond.TabIndex = 214;
            this.numericUpDown_BCouplingOptimizationSecond.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(18, 215);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(118, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(174, 212);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(17, 241);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(106, 17);
            this.label_EnableCouplingToAdjust.TabIndex = 216;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(492, 184);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(344, 184);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 208;
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(175, 184);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 209;
            // 
            // label_LowAshColorCompensation
            // 
            this.label_LowAshColorCompensation.Location = new System.Drawing.Point(19, 190);
            this.label_LowAshColorCompensation.Name = "label_LowAshColorCompensation";
            this.label_LowAshColorCompensation.Size = new System.Drawing.Size(128, 15);
            this.label_LowAshColorCompensation.TabIndex = 206;
            this.label_LowAshColorCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(175, 157);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.TabIndex = 204;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(18, 161);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(131, 17);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间：";
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(175, 44);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(14, 47);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(92, 16);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(14, 22);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(92, 17);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(492, 131);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(492, 18);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(344, 131);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(175, 131);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(344, 18);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(175, 18);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] {
            29,
            0,
            0,
            0});
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(181, 4);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 12);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(349, 4);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 12);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(18, 133);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(146, 19);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 191;
            this.label_TheFirstSweepDarkCompensation.Text = "低灰第一行偏暗补偿：";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(496, 4);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 12);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(9, 615);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_Advance.TabIndex = 206;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = ((byte)(50));
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // UC_ICND2210Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_ICND2210Extend";
            this.Size = new System.Drawing.Size(1310, 651);
            this.Load += new System.EventHandler(this.UC_ICND2210Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowGrayLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGainAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGainAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGainAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadowEliminationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCountOfChipFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCountOfChipThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCountOfChipTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanCountOfChipOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshGroupNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEhancedEn;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private System.Windows.Forms.Label label_BGainOutputUnit;
        private System.Windows.Forms.Label label_GGainOutputUnit;
        private System.Windows.Forms.Label label_RGainOutputUnit;
        private System.Windows.Forms.TextBox textBox_BGainOutput;
        private System.Windows.Forms.TextBox textBox_GGainOutput;
        private System.Windows.Forms.TextBox textBox_RGainOutput;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGainAmplitude;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGainAmplitude;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGainAmplitude;
        private System.Windows.Forms.Label label_CurrentAmplitude;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGain;
        private System.Windows.Forms.Label label_Gain;
        private System.Windows.Forms.Label label_CurrentOutput;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadowEliminationLevel;
        private System.Windows.Forms.Label label_LineShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadowEliminationMode;
        private System.Windows.Forms.Label label_LineShadowEliminationMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanCountOfChipFour;
        private System.Windows.Forms.Label label_FourthChipScan;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanCountOfChipThree;
        private System.Windows.Forms.Label label_ThirdChipScan;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanCountOfChipTwo;
        private System.Windows.Forms.Label label_SecondChipScan;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanCountOfChipOne;
        private System.Windows.Forms.Label label_FirstChipScan;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        private System.Windows.Forms.TextBox textBox_BlankTime;
        private System.Windows.Forms.Label label_BlackFieldTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowGrayLevel;
        private System.Windows.Forms.Label label_LineGrayLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RefreshGroupNum;
        private System.Windows.Forms.Label label_RefreshGroupNum;
        private Nova.Control.ComboBoxWithTooltip comboBox_GSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_BSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_RSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_GKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_RKneeVoltage;
        private System.Windows.Forms.Label label_KneeVoltage;
        private System.Windows.Forms.Label label_SlowlyOpen;
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationSecond;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCompensation;
        private System.Windows.Forms.Label label_LowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_TheFirstSweepDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.CheckBox checkBox_FirstLineDarkEn;
        private System.Windows.Forms.CheckBox checkBox_BlackScreenSavingEn;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.CheckBox checkBox_CouplingAdjustEnhacneModeEn;
        private System.Windows.Forms.Label label_BlackFieldTimeUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineLen;
        private System.Windows.Forms.Label label_LineLen;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowLen;
        private System.Windows.Forms.Label label_RowLen;
    }
}
