namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND1065LExtend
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.checkBox_BadPointClear = new System.Windows.Forms.CheckBox();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.button_CouplingPresetParameterFour = new System.Windows.Forms.Button();
            this.button_CouplingPresetParameterThree = new System.Windows.Forms.Button();
            this.comboBox_GCouplingOptimizationEnModel = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BCouplingOptimizationEnModel = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RCouplingOptimizationEnModel = new Nova.Control.ComboBoxWithTooltip();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.checkBox_BCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.Label_CouplingEn = new System.Windows.Forms.Label();
            this.checkBox_BTheFirstSweepDarkCompensationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GTheFirstSweepDarkCompensationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RTheFirstSweepDarkCompensationEn = new System.Windows.Forms.CheckBox();
            this.label_TheFirstLineSlantsDarkCompensationTuning = new System.Windows.Forms.Label();
            this.checkBox_RLowAshUniformity = new System.Windows.Forms.CheckBox();
            this.button_CouplingPresetParameterTwo = new System.Windows.Forms.Button();
            this.button_CouplingPresetParameterOne = new System.Windows.Forms.Button();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_REnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.comboBox_BlackScreenEnergySavingB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlackScreenEnergySavingG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlackScreenEnergySavingR = new Nova.Control.ComboBoxWithTooltip();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.comboBox_BSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.comboBox_RSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CurrentVerify = new System.Windows.Forms.CheckBox();
            this.label_LowAshColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.label_KneeVoltage = new System.Windows.Forms.Label();
            this.label_SlowlyOpen = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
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
            this.label_TheFirstLineSlantsDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_BadPixelCurrentGain = new System.Windows.Forms.GroupBox();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_BSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_GSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_RSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            this.panel1.SuspendLayout();
            this.label_BadPixelCurrentGain.SuspendLayout();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowHeadersWidth = 62;
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(641, 636);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.AutoScroll = true;
            this.panel_Oridinary.Controls.Add(this.checkBox_BadPointClear);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.button_CouplingPresetParameterFour);
            this.panel_Oridinary.Controls.Add(this.button_CouplingPresetParameterThree);
            this.panel_Oridinary.Controls.Add(this.comboBox_GCouplingOptimizationEnModel);
            this.panel_Oridinary.Controls.Add(this.comboBox_BCouplingOptimizationEnModel);
            this.panel_Oridinary.Controls.Add(this.comboBox_RCouplingOptimizationEnModel);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Oridinary.Controls.Add(this.checkBox_BCouplingOptimization);
            this.panel_Oridinary.Controls.Add(this.checkBox_GCouplingOptimization);
            this.panel_Oridinary.Controls.Add(this.checkBox_RCouplingOptimization);
            this.panel_Oridinary.Controls.Add(this.Label_CouplingEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_BTheFirstSweepDarkCompensationEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_GTheFirstSweepDarkCompensationEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_RTheFirstSweepDarkCompensationEn);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTuning);
            this.panel_Oridinary.Controls.Add(this.checkBox_RLowAshUniformity);
            this.panel_Oridinary.Controls.Add(this.button_CouplingPresetParameterTwo);
            this.panel_Oridinary.Controls.Add(this.button_CouplingPresetParameterOne);
            this.panel_Oridinary.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingB);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingG);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingR);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.comboBox_BSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_GSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_RSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_CurrentVerify);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.comboBox_GKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_BKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_RKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_KneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowAshUniformity);
            this.panel_Oridinary.Controls.Add(this.panel1);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 4);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(653, 633);
            this.panel_Oridinary.TabIndex = 100;
            this.panel_Oridinary.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Oridinary_Paint);
            // 
            // checkBox_BadPointClear
            // 
            this.checkBox_BadPointClear.Location = new System.Drawing.Point(10, 467);
            this.checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            this.checkBox_BadPointClear.Size = new System.Drawing.Size(88, 25);
            this.checkBox_BadPointClear.TabIndex = 334;
            this.checkBox_BadPointClear.Text = "去坏点启用";
            this.checkBox_BadPointClear.UseVisualStyleBackColor = true;
            this.checkBox_BadPointClear.CheckedChanged += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_CheckedChanged);
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(152, 465);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 335;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // button_CouplingPresetParameterFour
            // 
            this.button_CouplingPresetParameterFour.AutoEllipsis = true;
            this.button_CouplingPresetParameterFour.Location = new System.Drawing.Point(467, 434);
            this.button_CouplingPresetParameterFour.Name = "button_CouplingPresetParameterFour";
            this.button_CouplingPresetParameterFour.Size = new System.Drawing.Size(99, 23);
            this.button_CouplingPresetParameterFour.TabIndex = 333;
            this.button_CouplingPresetParameterFour.Text = "刷新倍率16";
            this.button_CouplingPresetParameterFour.UseVisualStyleBackColor = true;
            this.button_CouplingPresetParameterFour.Click += new System.EventHandler(this.button_CouplingPresetParameterFour_Click);
            // 
            // button_CouplingPresetParameterThree
            // 
            this.button_CouplingPresetParameterThree.AutoEllipsis = true;
            this.button_CouplingPresetParameterThree.Location = new System.Drawing.Point(362, 434);
            this.button_CouplingPresetParameterThree.Name = "button_CouplingPresetParameterThree";
            this.button_CouplingPresetParameterThree.Size = new System.Drawing.Size(99, 23);
            this.button_CouplingPresetParameterThree.TabIndex = 332;
            this.button_CouplingPresetParameterThree.Text = "刷新倍率8-2";
            this.button_CouplingPresetParameterThree.UseVisualStyleBackColor = true;
            this.button_CouplingPresetParameterThree.Click += new System.EventHandler(this.button_CouplingPresetParameterThree_Click);
            // 
            // comboBox_GCouplingOptimizationEnModel
            // 
            this.comboBox_GCouplingOptimizationEnModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingOptimizationEnModel.FormattingEnabled = true;
            this.comboBox_GCouplingOptimizationEnModel.Location = new System.Drawing.Point(322, 251);
            this.comboBox_GCouplingOptimizationEnModel.Name = "comboBox_GCouplingOptimizationEnModel";
            this.comboBox_GCouplingOptimizationEnModel.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GCouplingOptimizationEnModel.TabIndex = 328;
            // 
            // comboBox_BCouplingOptimizationEnModel
            // 
            this.comboBox_BCouplingOptimizationEnModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCouplingOptimizationEnModel.FormattingEnabled = true;
            this.comboBox_BCouplingOptimizationEnModel.Location = new System.Drawing.Point(480, 251);
            this.comboBox_BCouplingOptimizationEnModel.Name = "comboBox_BCouplingOptimizationEnModel";
            this.comboBox_BCouplingOptimizationEnModel.Size = new System.Drawing.Size(81, 20);
            this.comboBox_BCouplingOptimizationEnModel.TabIndex = 329;
            // 
            // comboBox_RCouplingOptimizationEnModel
            // 
            this.comboBox_RCouplingOptimizationEnModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingOptimizationEnModel.FormattingEnabled = true;
            this.comboBox_RCouplingOptimizationEnModel.Location = new System.Drawing.Point(153, 251);
            this.comboBox_RCouplingOptimizationEnModel.Name = "comboBox_RCouplingOptimizationEnModel";
            this.comboBox_RCouplingOptimizationEnModel.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RCouplingOptimizationEnModel.TabIndex = 327;
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(8, 256);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(118, 19);
            this.label_CouplingOptimizationEnModel.TabIndex = 326;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式";
            // 
            // checkBox_BCouplingOptimization
            // 
            this.checkBox_BCouplingOptimization.AutoEllipsis = true;
            this.checkBox_BCouplingOptimization.Checked = true;
            this.checkBox_BCouplingOptimization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BCouplingOptimization.Location = new System.Drawing.Point(480, 225);
            this.checkBox_BCouplingOptimization.Name = "checkBox_BCouplingOptimization";
            this.checkBox_BCouplingOptimization.Size = new System.Drawing.Size(52, 18);
            this.checkBox_BCouplingOptimization.TabIndex = 325;
            this.checkBox_BCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingOptimization
            // 
            this.checkBox_GCouplingOptimization.AutoEllipsis = true;
            this.checkBox_GCouplingOptimization.Checked = true;
            this.checkBox_GCouplingOptimization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GCouplingOptimization.Location = new System.Drawing.Point(322, 226);
            this.checkBox_GCouplingOptimization.Name = "checkBox_GCouplingOptimization";
            this.checkBox_GCouplingOptimization.Size = new System.Drawing.Size(52, 18);
            this.checkBox_GCouplingOptimization.TabIndex = 324;
            this.checkBox_GCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimization
            // 
            this.checkBox_RCouplingOptimization.AutoEllipsis = true;
            this.checkBox_RCouplingOptimization.Checked = true;
            this.checkBox_RCouplingOptimization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RCouplingOptimization.Location = new System.Drawing.Point(154, 225);
            this.checkBox_RCouplingOptimization.Name = "checkBox_RCouplingOptimization";
            this.checkBox_RCouplingOptimization.Size = new System.Drawing.Size(52, 18);
            this.checkBox_RCouplingOptimization.TabIndex = 323;
            this.checkBox_RCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // Label_CouplingEn
            // 
            this.Label_CouplingEn.AutoEllipsis = true;
            this.Label_CouplingEn.Location = new System.Drawing.Point(9, 228);
            this.Label_CouplingEn.Name = "Label_CouplingEn";
            this.Label_CouplingEn.Size = new System.Drawing.Size(127, 19);
            this.Label_CouplingEn.TabIndex = 322;
            this.Label_CouplingEn.Text = "耦合增强";
            // 
            // checkBox_BTheFirstSweepDarkCompensationEn
            // 
            this.checkBox_BTheFirstSweepDarkCompensationEn.AutoEllipsis = true;
            this.checkBox_BTheFirstSweepDarkCompensationEn.Location = new System.Drawing.Point(480, 112);
            this.checkBox_BTheFirstSweepDarkCompensationEn.Name = "checkBox_BTheFirstSweepDarkCompensationEn";
            this.checkBox_BTheFirstSweepDarkCompensationEn.Size = new System.Drawing.Size(52, 18);
            this.checkBox_BTheFirstSweepDarkCompensationEn.TabIndex = 321;
            this.checkBox_BTheFirstSweepDarkCompensationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GTheFirstSweepDarkCompensationEn
            // 
            this.checkBox_GTheFirstSweepDarkCompensationEn.AutoEllipsis = true;
            this.checkBox_GTheFirstSweepDarkCompensationEn.Location = new System.Drawing.Point(322, 113);
            this.checkBox_GTheFirstSweepDarkCompensationEn.Name = "checkBox_GTheFirstSweepDarkCompensationEn";
            this.checkBox_GTheFirstSweepDarkCompensationEn.Size = new System.Drawing.Size(52, 18);
            this.checkBox_GTheFirstSweepDarkCompensationEn.TabIndex = 320;
            this.checkBox_GTheFirstSweepDarkCompensationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RTheFirstSweepDarkCompensationEn
            // 
            this.checkBox_RTheFirstSweepDarkCompensationEn.AutoEllipsis = true;
            this.checkBox_RTheFirstSweepDarkCompensationEn.Location = new System.Drawing.Point(154, 112);
            this.checkBox_RTheFirstSweepDarkCompensationEn.Name = "checkBox_RTheFirstSweepDarkCompensationEn";
            this.checkBox_RTheFirstSweepDarkCompensationEn.Size = new System.Drawing.Size(52, 18);
            this.checkBox_RTheFirstSweepDarkCompensationEn.TabIndex = 319;
            this.checkBox_RTheFirstSweepDarkCompensationEn.UseVisualStyleBackColor = true;
            // 
            // label_TheFirstLineSlantsDarkCompensationTuning
            // 
            this.label_TheFirstLineSlantsDarkCompensationTuning.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensationTuning.Location = new System.Drawing.Point(8, 115);
            this.label_TheFirstLineSlantsDarkCompensationTuning.Name = "label_TheFirstLineSlantsDarkCompensationTuning";
            this.label_TheFirstLineSlantsDarkCompensationTuning.Size = new System.Drawing.Size(127, 19);
            this.label_TheFirstLineSlantsDarkCompensationTuning.TabIndex = 318;
            this.label_TheFirstLineSlantsDarkCompensationTuning.Text = "第一行偏暗补偿微调";
            // 
            // checkBox_RLowAshUniformity
            // 
            this.checkBox_RLowAshUniformity.AutoEllipsis = true;
            this.checkBox_RLowAshUniformity.Checked = true;
            this.checkBox_RLowAshUniformity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RLowAshUniformity.Location = new System.Drawing.Point(154, 87);
            this.checkBox_RLowAshUniformity.Name = "checkBox_RLowAshUniformity";
            this.checkBox_RLowAshUniformity.Size = new System.Drawing.Size(52, 18);
            this.checkBox_RLowAshUniformity.TabIndex = 315;
            this.checkBox_RLowAshUniformity.UseVisualStyleBackColor = true;
            // 
            // button_CouplingPresetParameterTwo
            // 
            this.button_CouplingPresetParameterTwo.AutoEllipsis = true;
            this.button_CouplingPresetParameterTwo.Location = new System.Drawing.Point(257, 434);
            this.button_CouplingPresetParameterTwo.Name = "button_CouplingPresetParameterTwo";
            this.button_CouplingPresetParameterTwo.Size = new System.Drawing.Size(99, 23);
            this.button_CouplingPresetParameterTwo.TabIndex = 312;
            this.button_CouplingPresetParameterTwo.Text = "刷新倍率8-1";
            this.button_CouplingPresetParameterTwo.UseVisualStyleBackColor = true;
            this.button_CouplingPresetParameterTwo.Click += new System.EventHandler(this.button_CouplingPresetParameterTwo_Click);
            // 
            // button_CouplingPresetParameterOne
            // 
            this.button_CouplingPresetParameterOne.AutoEllipsis = true;
            this.button_CouplingPresetParameterOne.Location = new System.Drawing.Point(152, 434);
            this.button_CouplingPresetParameterOne.Name = "button_CouplingPresetParameterOne";
            this.button_CouplingPresetParameterOne.Size = new System.Drawing.Size(99, 23);
            this.button_CouplingPresetParameterOne.TabIndex = 311;
            this.button_CouplingPresetParameterOne.Text = "刷新倍率4";
            this.button_CouplingPresetParameterOne.UseVisualStyleBackColor = true;
            this.button_CouplingPresetParameterOne.Click += new System.EventHandler(this.button_CouplingPresetParameterOne_Click);
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(565, 310);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(52, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 309;
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(404, 312);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(52, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 308;
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(236, 313);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(52, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 307;
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // comboBox_BlackScreenEnergySavingB
            // 
            this.comboBox_BlackScreenEnergySavingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingB.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingB.Location = new System.Drawing.Point(480, 408);
            this.comboBox_BlackScreenEnergySavingB.Name = "comboBox_BlackScreenEnergySavingB";
            this.comboBox_BlackScreenEnergySavingB.Size = new System.Drawing.Size(82, 20);
            this.comboBox_BlackScreenEnergySavingB.TabIndex = 299;
            // 
            // comboBox_BlackScreenEnergySavingG
            // 
            this.comboBox_BlackScreenEnergySavingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingG.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingG.Location = new System.Drawing.Point(321, 407);
            this.comboBox_BlackScreenEnergySavingG.Name = "comboBox_BlackScreenEnergySavingG";
            this.comboBox_BlackScreenEnergySavingG.Size = new System.Drawing.Size(77, 20);
            this.comboBox_BlackScreenEnergySavingG.TabIndex = 298;
            // 
            // comboBox_BlackScreenEnergySavingR
            // 
            this.comboBox_BlackScreenEnergySavingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingR.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingR.Location = new System.Drawing.Point(153, 407);
            this.comboBox_BlackScreenEnergySavingR.Name = "comboBox_BlackScreenEnergySavingR";
            this.comboBox_BlackScreenEnergySavingR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlackScreenEnergySavingR.TabIndex = 297;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.AutoEllipsis = true;
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(10, 408);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(106, 19);
            this.label_BlackScreenEnergySaving.TabIndex = 296;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式";
            // 
            // comboBox_BSlowlyOpen
            // 
            this.comboBox_BSlowlyOpen.Location = new System.Drawing.Point(480, 341);
            this.comboBox_BSlowlyOpen.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.comboBox_BSlowlyOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.comboBox_BSlowlyOpen.Name = "comboBox_BSlowlyOpen";
            this.comboBox_BSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.comboBox_BSlowlyOpen.TabIndex = 295;
            this.comboBox_BSlowlyOpen.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // comboBox_GSlowlyOpen
            // 
            this.comboBox_GSlowlyOpen.Location = new System.Drawing.Point(321, 344);
            this.comboBox_GSlowlyOpen.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.comboBox_GSlowlyOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.comboBox_GSlowlyOpen.Name = "comboBox_GSlowlyOpen";
            this.comboBox_GSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.comboBox_GSlowlyOpen.TabIndex = 294;
            this.comboBox_GSlowlyOpen.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // comboBox_RSlowlyOpen
            // 
            this.comboBox_RSlowlyOpen.Location = new System.Drawing.Point(153, 344);
            this.comboBox_RSlowlyOpen.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.comboBox_RSlowlyOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.comboBox_RSlowlyOpen.Name = "comboBox_RSlowlyOpen";
            this.comboBox_RSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.comboBox_RSlowlyOpen.TabIndex = 293;
            this.comboBox_RSlowlyOpen.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // checkBox_CurrentVerify
            // 
            this.checkBox_CurrentVerify.AutoEllipsis = true;
            this.checkBox_CurrentVerify.Location = new System.Drawing.Point(11, 434);
            this.checkBox_CurrentVerify.Name = "checkBox_CurrentVerify";
            this.checkBox_CurrentVerify.Size = new System.Drawing.Size(89, 18);
            this.checkBox_CurrentVerify.TabIndex = 286;
            this.checkBox_CurrentVerify.Text = "电流验证";
            this.checkBox_CurrentVerify.UseVisualStyleBackColor = true;
            // 
            // label_LowAshColorCompensation
            // 
            this.label_LowAshColorCompensation.AutoEllipsis = true;
            this.label_LowAshColorCompensation.Location = new System.Drawing.Point(8, 200);
            this.label_LowAshColorCompensation.Name = "label_LowAshColorCompensation";
            this.label_LowAshColorCompensation.Size = new System.Drawing.Size(121, 19);
            this.label_LowAshColorCompensation.TabIndex = 280;
            this.label_LowAshColorCompensation.Text = "低灰偏色补偿";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(481, 165);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_BLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.TabIndex = 269;
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(9, 169);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(126, 19);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(480, 279);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(154, 166);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.TabIndex = 204;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(481, 195);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(323, 166);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_GLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.TabIndex = 268;
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(154, 196);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(322, 280);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(322, 195);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 208;
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(479, 61);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(321, 61);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBox_GKneeVoltage
            // 
            this.comboBox_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GKneeVoltage.FormattingEnabled = true;
            this.comboBox_GKneeVoltage.Location = new System.Drawing.Point(321, 377);
            this.comboBox_GKneeVoltage.Name = "comboBox_GKneeVoltage";
            this.comboBox_GKneeVoltage.Size = new System.Drawing.Size(77, 20);
            this.comboBox_GKneeVoltage.TabIndex = 223;
            // 
            // comboBox_BKneeVoltage
            // 
            this.comboBox_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BKneeVoltage.FormattingEnabled = true;
            this.comboBox_BKneeVoltage.Location = new System.Drawing.Point(480, 377);
            this.comboBox_BKneeVoltage.Name = "comboBox_BKneeVoltage";
            this.comboBox_BKneeVoltage.Size = new System.Drawing.Size(81, 20);
            this.comboBox_BKneeVoltage.TabIndex = 224;
            // 
            // comboBox_RKneeVoltage
            // 
            this.comboBox_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RKneeVoltage.FormattingEnabled = true;
            this.comboBox_RKneeVoltage.Location = new System.Drawing.Point(153, 377);
            this.comboBox_RKneeVoltage.Name = "comboBox_RKneeVoltage";
            this.comboBox_RKneeVoltage.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RKneeVoltage.TabIndex = 222;
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.AutoEllipsis = true;
            this.label_KneeVoltage.Location = new System.Drawing.Point(9, 377);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(118, 19);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.AutoEllipsis = true;
            this.label_SlowlyOpen.Location = new System.Drawing.Point(9, 347);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(118, 17);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启";
            // 
            // numericUpDown_RCouplingOptimizationSecond
            // 
            this.numericUpDown_RCouplingOptimizationSecond.Location = new System.Drawing.Point(153, 312);
            this.numericUpDown_RCouplingOptimizationSecond.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationSecond.Name = "numericUpDown_RCouplingOptimizationSecond";
            this.numericUpDown_RCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationSecond.TabIndex = 212;
            this.numericUpDown_RCouplingOptimizationSecond.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationSecond
            // 
            this.numericUpDown_GCouplingOptimizationSecond.Location = new System.Drawing.Point(322, 310);
            this.numericUpDown_GCouplingOptimizationSecond.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationSecond.Name = "numericUpDown_GCouplingOptimizationSecond";
            this.numericUpDown_GCouplingOptimizationSecond.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationSecond.TabIndex = 213;
            this.numericUpDown_GCouplingOptimizationSecond.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationSecond
            // 
            this.numericUpDown_BCouplingOptimizationSecond.Location = new System.Drawing.Point(480, 309);
            this.numericUpDown_BCouplingOptimizationSecond.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationSecond.Name = "numericUpDown_BCouplingOptimizationSecond";
            this.numericUpDown_BCouplingOptimizationSecond.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationSecond.TabIndex = 214;
            this.numericUpDown_BCouplingOptimizationSecond.Value = new decimal(new int[] { 11, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(8, 285);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(118, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(153, 281);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(9, 317);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(106, 17);
            this.label_EnableCouplingToAdjust.TabIndex = 216;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2";
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(153, 61);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(7, 62);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(92, 18);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(7, 35);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(92, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(479, 137);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(479, 34);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(323, 136);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(154, 137);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(321, 34);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(152, 33);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] { 14, 0, 0, 0 });
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(165, 11);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 18);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(331, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstLineSlantsDarkCompensation
            // 
            this.label_TheFirstLineSlantsDarkCompensation.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensation.Location = new System.Drawing.Point(9, 141);
            this.label_TheFirstLineSlantsDarkCompensation.Name = "label_TheFirstLineSlantsDarkCompensation";
            this.label_TheFirstLineSlantsDarkCompensation.Size = new System.Drawing.Size(126, 21);
            this.label_TheFirstLineSlantsDarkCompensation.TabIndex = 191;
            this.label_TheFirstLineSlantsDarkCompensation.Text = "第一行偏暗补偿";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(489, 10);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(8, 90);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 19);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel1.Controls.Add(this.label_BadPixelCurrentGain);
            this.panel1.Location = new System.Drawing.Point(8, 500);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(609, 336);
            this.panel1.TabIndex = 336;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(0, 170);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(609, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
            // 
            // label_BadPixelCurrentGain
            // 
            this.label_BadPixelCurrentGain.Controls.Add(this.uC_ChipCurrentGain2);
            this.label_BadPixelCurrentGain.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_BadPixelCurrentGain.Location = new System.Drawing.Point(0, 0);
            this.label_BadPixelCurrentGain.Name = "label_BadPixelCurrentGain";
            this.label_BadPixelCurrentGain.Size = new System.Drawing.Size(609, 170);
            this.label_BadPixelCurrentGain.TabIndex = 331;
            this.label_BadPixelCurrentGain.TabStop = false;
            this.label_BadPixelCurrentGain.Text = "去坏点(电流增益)";
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(8, 15);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(586, 149);
            this.uC_ChipCurrentGain2.TabIndex = 330;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(534, 658);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 186;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 659);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 27);
            this.crystalButton_Advance.TabIndex = 185;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(400, 658);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(663, 13);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(641, 636);
            this.panel_Expert.TabIndex = 201;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.panel_Expert_VisibleChanged);
            // 
            // UC_ICND1065LExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICND1065LExtend";
            this.Size = new System.Drawing.Size(1313, 702);
            this.Load += new System.EventHandler(this.UC_ICND1065Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_BSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_GSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_RSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.label_BadPixelCurrentGain.ResumeLayout(false);
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_GKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_RKneeVoltage;
        private System.Windows.Forms.Label label_KneeVoltage;
        private System.Windows.Forms.Label label_SlowlyOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationSecond;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCompensation;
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
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_LowAshColorCompensation;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.CheckBox checkBox_CurrentVerify;
        private System.Windows.Forms.NumericUpDown comboBox_BSlowlyOpen;
        private System.Windows.Forms.NumericUpDown comboBox_GSlowlyOpen;
        private System.Windows.Forms.NumericUpDown comboBox_RSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingB;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingG;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingR;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingToAdjust;
        private System.Windows.Forms.Button button_CouplingPresetParameterTwo;
        private System.Windows.Forms.Button button_CouplingPresetParameterOne;
        private System.Windows.Forms.CheckBox checkBox_RLowAshUniformity;
        private System.Windows.Forms.CheckBox checkBox_BTheFirstSweepDarkCompensationEn;
        private System.Windows.Forms.CheckBox checkBox_GTheFirstSweepDarkCompensationEn;
        private System.Windows.Forms.CheckBox checkBox_RTheFirstSweepDarkCompensationEn;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTuning;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimization;
        private System.Windows.Forms.Label Label_CouplingEn;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCouplingOptimizationEnModel;
        private Nova.Control.ComboBoxWithTooltip comboBox_BCouplingOptimizationEnModel;
        private Nova.Control.ComboBoxWithTooltip comboBox_RCouplingOptimizationEnModel;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.GroupBox label_BadPixelCurrentGain;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        private System.Windows.Forms.Button button_CouplingPresetParameterThree;
        private System.Windows.Forms.Button button_CouplingPresetParameterFour;
        private System.Windows.Forms.CheckBox checkBox_BadPointClear;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.Panel panel1;
    }
}
