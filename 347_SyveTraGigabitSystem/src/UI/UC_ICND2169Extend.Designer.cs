namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND2169Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.label_TheFirstLineEn = new System.Windows.Forms.Label();
            this.numericUpDown_BInterMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GInterMode = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TestGainEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RInterMode = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BInterModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GInterModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RInterModeEn = new System.Windows.Forms.CheckBox();
            this.label_InterMode = new System.Windows.Forms.Label();
            this.numericUpDown_BLevelThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLevelTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLevelOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLevelThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLevelTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLevelOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLevelThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLevelTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLevelOne = new System.Windows.Forms.NumericUpDown();
            this.label_Three = new System.Windows.Forms.Label();
            this.label_Two = new System.Windows.Forms.Label();
            this.label_One = new System.Windows.Forms.Label();
            this.checkBox_BLasbsableEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GLasbsableEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RLasbsableEn = new System.Windows.Forms.CheckBox();
            this.label_LasbsableEn = new System.Windows.Forms.Label();
            this.checkBox_Lasbsabled = new System.Windows.Forms.CheckBox();
            this.Lasbsable = new System.Windows.Forms.Label();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineSlantsDarkCompensationTuning = new System.Windows.Forms.Label();
            this.comboBox_BlackScreenEnergySavingB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlackScreenEnergySavingG = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_GradientoptimizationR = new System.Windows.Forms.CheckBox();
            this.label_OptimizationGradient = new System.Windows.Forms.Label();
            this.checkBox_CouplingEnhancedMode = new System.Windows.Forms.CheckBox();
            this.label_CoupledEnhancementModeEn = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust2 = new System.Windows.Forms.Label();
            this.checkBox_EnableCouplingB = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableCouplingG = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableCouplingR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_SlowlyOpenR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SlowlyOpenG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SlowlyOpenB = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TheFirstLineR = new System.Windows.Forms.CheckBox();
            this.comboBox_DisplayMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_DisplayMode = new System.Windows.Forms.Label();
            this.label_LowAshColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BlackScreenEnergySavingR = new Nova.Control.ComboBoxWithTooltip();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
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
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshUniformityR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstSweepDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGainChange();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BInterMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GInterMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RInterMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLevelThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLevelTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLevelOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLevelThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLevelTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLevelOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLevelThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLevelTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLevelOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenB)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformityR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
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
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.AutoScroll = true;
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineEn);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BInterMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GInterMode);
            this.panel_Oridinary.Controls.Add(this.checkBox_TestGainEn);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RInterMode);
            this.panel_Oridinary.Controls.Add(this.checkBox_BInterModeEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_GInterModeEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_RInterModeEn);
            this.panel_Oridinary.Controls.Add(this.label_InterMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLevelThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLevelTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLevelOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLevelThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLevelTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLevelOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLevelThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLevelTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLevelOne);
            this.panel_Oridinary.Controls.Add(this.label_Three);
            this.panel_Oridinary.Controls.Add(this.label_Two);
            this.panel_Oridinary.Controls.Add(this.label_One);
            this.panel_Oridinary.Controls.Add(this.checkBox_BLasbsableEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_GLasbsableEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_RLasbsableEn);
            this.panel_Oridinary.Controls.Add(this.label_LasbsableEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_Lasbsabled);
            this.panel_Oridinary.Controls.Add(this.Lasbsable);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTuning);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingB);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingG);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationR);
            this.panel_Oridinary.Controls.Add(this.label_OptimizationGradient);
            this.panel_Oridinary.Controls.Add(this.checkBox_CouplingEnhancedMode);
            this.panel_Oridinary.Controls.Add(this.label_CoupledEnhancementModeEn);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust2);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableCouplingB);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableCouplingG);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableCouplingR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_SlowlyOpenB);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineR);
            this.panel_Oridinary.Controls.Add(this.comboBox_DisplayMode);
            this.panel_Oridinary.Controls.Add(this.label_DisplayMode);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingR);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.panel_Oridinary.Controls.Add(this.comboBox_GKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_BKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_RKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_KneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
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
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAshUniformityR);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowAshUniformity);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 16);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 334);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // label_TheFirstLineEn
            // 
            this.label_TheFirstLineEn.Location = new System.Drawing.Point(8, 205);
            this.label_TheFirstLineEn.Name = "label_TheFirstLineEn";
            this.label_TheFirstLineEn.Size = new System.Drawing.Size(128, 18);
            this.label_TheFirstLineEn.TabIndex = 354;
            this.label_TheFirstLineEn.Text = "第一行偏暗补偿增强";
            // 
            // numericUpDown_BInterMode
            // 
            this.numericUpDown_BInterMode.Enabled = false;
            this.numericUpDown_BInterMode.Location = new System.Drawing.Point(478, 636);
            this.numericUpDown_BInterMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BInterMode.Name = "numericUpDown_BInterMode";
            this.numericUpDown_BInterMode.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BInterMode.TabIndex = 345;
            this.numericUpDown_BInterMode.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_BInterMode.ValueChanged += new System.EventHandler(this.numericUpDown_BInterMode_ValueChanged);
            // 
            // numericUpDown_GInterMode
            // 
            this.numericUpDown_GInterMode.Enabled = false;
            this.numericUpDown_GInterMode.Location = new System.Drawing.Point(319, 637);
            this.numericUpDown_GInterMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GInterMode.Name = "numericUpDown_GInterMode";
            this.numericUpDown_GInterMode.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GInterMode.TabIndex = 344;
            this.numericUpDown_GInterMode.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_GInterMode.ValueChanged += new System.EventHandler(this.numericUpDown_GInterMode_ValueChanged);
            // 
            // checkBox_TestGainEn
            // 
            this.checkBox_TestGainEn.AutoEllipsis = true;
            this.checkBox_TestGainEn.Location = new System.Drawing.Point(7, 668);
            this.checkBox_TestGainEn.Name = "checkBox_TestGainEn";
            this.checkBox_TestGainEn.Size = new System.Drawing.Size(105, 20);
            this.checkBox_TestGainEn.TabIndex = 314;
            this.checkBox_TestGainEn.Text = "启动电流验证";
            this.checkBox_TestGainEn.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RInterMode
            // 
            this.numericUpDown_RInterMode.Enabled = false;
            this.numericUpDown_RInterMode.Location = new System.Drawing.Point(168, 637);
            this.numericUpDown_RInterMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RInterMode.Name = "numericUpDown_RInterMode";
            this.numericUpDown_RInterMode.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RInterMode.TabIndex = 343;
            this.numericUpDown_RInterMode.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RInterMode.ValueChanged += new System.EventHandler(this.numericUpDown_RInterMode_ValueChanged);
            // 
            // checkBox_BInterModeEn
            // 
            this.checkBox_BInterModeEn.AutoEllipsis = true;
            this.checkBox_BInterModeEn.Location = new System.Drawing.Point(457, 639);
            this.checkBox_BInterModeEn.Name = "checkBox_BInterModeEn";
            this.checkBox_BInterModeEn.Size = new System.Drawing.Size(17, 18);
            this.checkBox_BInterModeEn.TabIndex = 342;
            this.checkBox_BInterModeEn.UseVisualStyleBackColor = true;
            this.checkBox_BInterModeEn.CheckedChanged += new System.EventHandler(this.checkBox_BInterModeEn_CheckedChanged);
            // 
            // checkBox_GInterModeEn
            // 
            this.checkBox_GInterModeEn.AutoEllipsis = true;
            this.checkBox_GInterModeEn.Location = new System.Drawing.Point(301, 639);
            this.checkBox_GInterModeEn.Name = "checkBox_GInterModeEn";
            this.checkBox_GInterModeEn.Size = new System.Drawing.Size(16, 18);
            this.checkBox_GInterModeEn.TabIndex = 341;
            this.checkBox_GInterModeEn.UseVisualStyleBackColor = true;
            this.checkBox_GInterModeEn.CheckedChanged += new System.EventHandler(this.checkBox__GInterModeEn_CheckedChanged);
            // 
            // checkBox_RInterModeEn
            // 
            this.checkBox_RInterModeEn.AutoEllipsis = true;
            this.checkBox_RInterModeEn.Location = new System.Drawing.Point(151, 639);
            this.checkBox_RInterModeEn.Name = "checkBox_RInterModeEn";
            this.checkBox_RInterModeEn.Size = new System.Drawing.Size(17, 18);
            this.checkBox_RInterModeEn.TabIndex = 340;
            this.checkBox_RInterModeEn.UseVisualStyleBackColor = true;
            this.checkBox_RInterModeEn.CheckedChanged += new System.EventHandler(this.checkBox_RInterModeEn_CheckedChanged);
            // 
            // label_InterMode
            // 
            this.label_InterMode.Location = new System.Drawing.Point(6, 639);
            this.label_InterMode.Name = "label_InterMode";
            this.label_InterMode.Size = new System.Drawing.Size(109, 18);
            this.label_InterMode.TabIndex = 339;
            this.label_InterMode.Text = "内部电阻模式";
            // 
            // numericUpDown_BLevelThree
            // 
            this.numericUpDown_BLevelThree.Enabled = false;
            this.numericUpDown_BLevelThree.Location = new System.Drawing.Point(462, 356);
            this.numericUpDown_BLevelThree.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLevelThree.Name = "numericUpDown_BLevelThree";
            this.numericUpDown_BLevelThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLevelThree.TabIndex = 336;
            // 
            // numericUpDown_BLevelTwo
            // 
            this.numericUpDown_BLevelTwo.Enabled = false;
            this.numericUpDown_BLevelTwo.Location = new System.Drawing.Point(462, 329);
            this.numericUpDown_BLevelTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLevelTwo.Name = "numericUpDown_BLevelTwo";
            this.numericUpDown_BLevelTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLevelTwo.TabIndex = 335;
            // 
            // numericUpDown_BLevelOne
            // 
            this.numericUpDown_BLevelOne.Enabled = false;
            this.numericUpDown_BLevelOne.Location = new System.Drawing.Point(462, 303);
            this.numericUpDown_BLevelOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLevelOne.Name = "numericUpDown_BLevelOne";
            this.numericUpDown_BLevelOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLevelOne.TabIndex = 334;
            // 
            // numericUpDown_GLevelThree
            // 
            this.numericUpDown_GLevelThree.Enabled = false;
            this.numericUpDown_GLevelThree.Location = new System.Drawing.Point(303, 355);
            this.numericUpDown_GLevelThree.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLevelThree.Name = "numericUpDown_GLevelThree";
            this.numericUpDown_GLevelThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLevelThree.TabIndex = 333;
            // 
            // numericUpDown_GLevelTwo
            // 
            this.numericUpDown_GLevelTwo.Enabled = false;
            this.numericUpDown_GLevelTwo.Location = new System.Drawing.Point(303, 328);
            this.numericUpDown_GLevelTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLevelTwo.Name = "numericUpDown_GLevelTwo";
            this.numericUpDown_GLevelTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLevelTwo.TabIndex = 332;
            // 
            // numericUpDown_GLevelOne
            // 
            this.numericUpDown_GLevelOne.Enabled = false;
            this.numericUpDown_GLevelOne.Location = new System.Drawing.Point(303, 302);
            this.numericUpDown_GLevelOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLevelOne.Name = "numericUpDown_GLevelOne";
            this.numericUpDown_GLevelOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLevelOne.TabIndex = 331;
            // 
            // numericUpDown_RLevelThree
            // 
            this.numericUpDown_RLevelThree.Enabled = false;
            this.numericUpDown_RLevelThree.Location = new System.Drawing.Point(152, 353);
            this.numericUpDown_RLevelThree.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLevelThree.Name = "numericUpDown_RLevelThree";
            this.numericUpDown_RLevelThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLevelThree.TabIndex = 330;
            // 
            // numericUpDown_RLevelTwo
            // 
            this.numericUpDown_RLevelTwo.Enabled = false;
            this.numericUpDown_RLevelTwo.Location = new System.Drawing.Point(152, 326);
            this.numericUpDown_RLevelTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLevelTwo.Name = "numericUpDown_RLevelTwo";
            this.numericUpDown_RLevelTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLevelTwo.TabIndex = 329;
            // 
            // numericUpDown_RLevelOne
            // 
            this.numericUpDown_RLevelOne.Enabled = false;
            this.numericUpDown_RLevelOne.Location = new System.Drawing.Point(152, 300);
            this.numericUpDown_RLevelOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLevelOne.Name = "numericUpDown_RLevelOne";
            this.numericUpDown_RLevelOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLevelOne.TabIndex = 328;
            // 
            // label_Three
            // 
            this.label_Three.Location = new System.Drawing.Point(24, 355);
            this.label_Three.Name = "label_Three";
            this.label_Three.Size = new System.Drawing.Size(76, 18);
            this.label_Three.TabIndex = 327;
            this.label_Three.Text = "—>3";
            // 
            // label_Two
            // 
            this.label_Two.Location = new System.Drawing.Point(25, 330);
            this.label_Two.Name = "label_Two";
            this.label_Two.Size = new System.Drawing.Size(76, 18);
            this.label_Two.TabIndex = 326;
            this.label_Two.Text = "—>2";
            // 
            // label_One
            // 
            this.label_One.Location = new System.Drawing.Point(26, 307);
            this.label_One.Name = "label_One";
            this.label_One.Size = new System.Drawing.Size(76, 18);
            this.label_One.TabIndex = 325;
            this.label_One.Text = "—>1";
            // 
            // checkBox_BLasbsableEn
            // 
            this.checkBox_BLasbsableEn.AutoEllipsis = true;
            this.checkBox_BLasbsableEn.Enabled = false;
            this.checkBox_BLasbsableEn.Location = new System.Drawing.Point(464, 276);
            this.checkBox_BLasbsableEn.Name = "checkBox_BLasbsableEn";
            this.checkBox_BLasbsableEn.Size = new System.Drawing.Size(65, 18);
            this.checkBox_BLasbsableEn.TabIndex = 324;
            this.checkBox_BLasbsableEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLasbsableEn
            // 
            this.checkBox_GLasbsableEn.AutoEllipsis = true;
            this.checkBox_GLasbsableEn.Enabled = false;
            this.checkBox_GLasbsableEn.Location = new System.Drawing.Point(303, 276);
            this.checkBox_GLasbsableEn.Name = "checkBox_GLasbsableEn";
            this.checkBox_GLasbsableEn.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GLasbsableEn.TabIndex = 323;
            this.checkBox_GLasbsableEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLasbsableEn
            // 
            this.checkBox_RLasbsableEn.AutoEllipsis = true;
            this.checkBox_RLasbsableEn.Enabled = false;
            this.checkBox_RLasbsableEn.Location = new System.Drawing.Point(154, 276);
            this.checkBox_RLasbsableEn.Name = "checkBox_RLasbsableEn";
            this.checkBox_RLasbsableEn.Size = new System.Drawing.Size(65, 18);
            this.checkBox_RLasbsableEn.TabIndex = 322;
            this.checkBox_RLasbsableEn.UseVisualStyleBackColor = true;
            // 
            // label_LasbsableEn
            // 
            this.label_LasbsableEn.Location = new System.Drawing.Point(3, 283);
            this.label_LasbsableEn.Name = "label_LasbsableEn";
            this.label_LasbsableEn.Size = new System.Drawing.Size(120, 18);
            this.label_LasbsableEn.TabIndex = 321;
            this.label_LasbsableEn.Text = "(低灰逐级可调增强)";
            // 
            // checkBox_Lasbsabled
            // 
            this.checkBox_Lasbsabled.AutoEllipsis = true;
            this.checkBox_Lasbsabled.Location = new System.Drawing.Point(154, 250);
            this.checkBox_Lasbsabled.Name = "checkBox_Lasbsabled";
            this.checkBox_Lasbsabled.Size = new System.Drawing.Size(65, 18);
            this.checkBox_Lasbsabled.TabIndex = 320;
            this.checkBox_Lasbsabled.UseVisualStyleBackColor = true;
            this.checkBox_Lasbsabled.CheckedChanged += new System.EventHandler(this.checkBox_Lasbsabled_CheckedChanged);
            // 
            // Lasbsable
            // 
            this.Lasbsable.Location = new System.Drawing.Point(8, 258);
            this.Lasbsable.Name = "Lasbsable";
            this.Lasbsable.Size = new System.Drawing.Size(109, 18);
            this.Lasbsable.TabIndex = 319;
            this.Lasbsable.Text = "低灰逐级可调";
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningB
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Location = new System.Drawing.Point(457, 149);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningB";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.TabIndex = 318;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningG
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Location = new System.Drawing.Point(303, 149);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningG";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.TabIndex = 317;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningR
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Location = new System.Drawing.Point(152, 149);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningR";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.TabIndex = 316;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_TheFirstLineSlantsDarkCompensationTuning
            // 
            this.label_TheFirstLineSlantsDarkCompensationTuning.Location = new System.Drawing.Point(8, 152);
            this.label_TheFirstLineSlantsDarkCompensationTuning.Name = "label_TheFirstLineSlantsDarkCompensationTuning";
            this.label_TheFirstLineSlantsDarkCompensationTuning.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineSlantsDarkCompensationTuning.TabIndex = 315;
            this.label_TheFirstLineSlantsDarkCompensationTuning.Text = "第一行偏暗补偿微调";
            // 
            // comboBox_BlackScreenEnergySavingB
            // 
            this.comboBox_BlackScreenEnergySavingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingB.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingB.Location = new System.Drawing.Point(454, 606);
            this.comboBox_BlackScreenEnergySavingB.Name = "comboBox_BlackScreenEnergySavingB";
            this.comboBox_BlackScreenEnergySavingB.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingB.TabIndex = 313;
            // 
            // comboBox_BlackScreenEnergySavingG
            // 
            this.comboBox_BlackScreenEnergySavingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingG.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingG.Location = new System.Drawing.Point(300, 607);
            this.comboBox_BlackScreenEnergySavingG.Name = "comboBox_BlackScreenEnergySavingG";
            this.comboBox_BlackScreenEnergySavingG.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingG.TabIndex = 312;
            // 
            // checkBox_GradientoptimizationR
            // 
            this.checkBox_GradientoptimizationR.AutoEllipsis = true;
            this.checkBox_GradientoptimizationR.Location = new System.Drawing.Point(151, 554);
            this.checkBox_GradientoptimizationR.Name = "checkBox_GradientoptimizationR";
            this.checkBox_GradientoptimizationR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GradientoptimizationR.TabIndex = 304;
            this.checkBox_GradientoptimizationR.Text = "启用";
            this.checkBox_GradientoptimizationR.UseVisualStyleBackColor = true;
            this.checkBox_GradientoptimizationR.CheckedChanged += new System.EventHandler(this.checkBox_Gradientoptimization_CheckedChanged);
            // 
            // label_OptimizationGradient
            // 
            this.label_OptimizationGradient.Location = new System.Drawing.Point(6, 553);
            this.label_OptimizationGradient.Name = "label_OptimizationGradient";
            this.label_OptimizationGradient.Size = new System.Drawing.Size(109, 18);
            this.label_OptimizationGradient.TabIndex = 303;
            this.label_OptimizationGradient.Text = "渐变优化";
            // 
            // checkBox_CouplingEnhancedMode
            // 
            this.checkBox_CouplingEnhancedMode.AutoEllipsis = true;
            this.checkBox_CouplingEnhancedMode.Location = new System.Drawing.Point(155, 383);
            this.checkBox_CouplingEnhancedMode.Name = "checkBox_CouplingEnhancedMode";
            this.checkBox_CouplingEnhancedMode.Size = new System.Drawing.Size(121, 18);
            this.checkBox_CouplingEnhancedMode.TabIndex = 302;
            this.checkBox_CouplingEnhancedMode.Text = "增强模式";
            this.checkBox_CouplingEnhancedMode.UseVisualStyleBackColor = true;
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(9, 382);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(109, 18);
            this.label_CoupledEnhancementModeEn.TabIndex = 301;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式";
            // 
            // label_EnableCouplingToAdjust2
            // 
            this.label_EnableCouplingToAdjust2.Location = new System.Drawing.Point(8, 467);
            this.label_EnableCouplingToAdjust2.Name = "label_EnableCouplingToAdjust2";
            this.label_EnableCouplingToAdjust2.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust2.TabIndex = 300;
            this.label_EnableCouplingToAdjust2.Text = "耦合优化2";
            // 
            // checkBox_EnableCouplingB
            // 
            this.checkBox_EnableCouplingB.AutoEllipsis = true;
            this.checkBox_EnableCouplingB.Location = new System.Drawing.Point(542, 467);
            this.checkBox_EnableCouplingB.Name = "checkBox_EnableCouplingB";
            this.checkBox_EnableCouplingB.Size = new System.Drawing.Size(68, 18);
            this.checkBox_EnableCouplingB.TabIndex = 299;
            this.checkBox_EnableCouplingB.Text = "增强";
            this.checkBox_EnableCouplingB.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableCouplingG
            // 
            this.checkBox_EnableCouplingG.AutoEllipsis = true;
            this.checkBox_EnableCouplingG.Location = new System.Drawing.Point(387, 467);
            this.checkBox_EnableCouplingG.Name = "checkBox_EnableCouplingG";
            this.checkBox_EnableCouplingG.Size = new System.Drawing.Size(68, 18);
            this.checkBox_EnableCouplingG.TabIndex = 298;
            this.checkBox_EnableCouplingG.Text = "增强";
            this.checkBox_EnableCouplingG.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableCouplingR
            // 
            this.checkBox_EnableCouplingR.AutoEllipsis = true;
            this.checkBox_EnableCouplingR.Location = new System.Drawing.Point(234, 467);
            this.checkBox_EnableCouplingR.Name = "checkBox_EnableCouplingR";
            this.checkBox_EnableCouplingR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_EnableCouplingR.TabIndex = 297;
            this.checkBox_EnableCouplingR.Text = "增强";
            this.checkBox_EnableCouplingR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_SlowlyOpenR
            // 
            this.numericUpDown_SlowlyOpenR.Location = new System.Drawing.Point(152, 498);
            this.numericUpDown_SlowlyOpenR.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenR.Name = "numericUpDown_SlowlyOpenR";
            this.numericUpDown_SlowlyOpenR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_SlowlyOpenR.TabIndex = 294;
            this.numericUpDown_SlowlyOpenR.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_SlowlyOpenG
            // 
            this.numericUpDown_SlowlyOpenG.Location = new System.Drawing.Point(303, 497);
            this.numericUpDown_SlowlyOpenG.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenG.Name = "numericUpDown_SlowlyOpenG";
            this.numericUpDown_SlowlyOpenG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_SlowlyOpenG.TabIndex = 293;
            this.numericUpDown_SlowlyOpenG.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_SlowlyOpenB
            // 
            this.numericUpDown_SlowlyOpenB.Location = new System.Drawing.Point(457, 495);
            this.numericUpDown_SlowlyOpenB.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_SlowlyOpenB.Name = "numericUpDown_SlowlyOpenB";
            this.numericUpDown_SlowlyOpenB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_SlowlyOpenB.TabIndex = 292;
            this.numericUpDown_SlowlyOpenB.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // checkBox_TheFirstLineR
            // 
            this.checkBox_TheFirstLineR.AutoEllipsis = true;
            this.checkBox_TheFirstLineR.Location = new System.Drawing.Point(154, 203);
            this.checkBox_TheFirstLineR.Name = "checkBox_TheFirstLineR";
            this.checkBox_TheFirstLineR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_TheFirstLineR.TabIndex = 286;
            this.checkBox_TheFirstLineR.UseVisualStyleBackColor = true;
            // 
            // comboBox_DisplayMode
            // 
            this.comboBox_DisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DisplayMode.FormattingEnabled = true;
            this.comboBox_DisplayMode.Location = new System.Drawing.Point(151, 578);
            this.comboBox_DisplayMode.Name = "comboBox_DisplayMode";
            this.comboBox_DisplayMode.Size = new System.Drawing.Size(103, 20);
            this.comboBox_DisplayMode.TabIndex = 278;
            // 
            // label_DisplayMode
            // 
            this.label_DisplayMode.Location = new System.Drawing.Point(6, 581);
            this.label_DisplayMode.Name = "label_DisplayMode";
            this.label_DisplayMode.Size = new System.Drawing.Size(109, 18);
            this.label_DisplayMode.TabIndex = 277;
            this.label_DisplayMode.Text = "显示模式";
            // 
            // label_LowAshColorCompensation
            // 
            this.label_LowAshColorCompensation.Location = new System.Drawing.Point(9, 229);
            this.label_LowAshColorCompensation.Name = "label_LowAshColorCompensation";
            this.label_LowAshColorCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshColorCompensation.TabIndex = 280;
            this.label_LowAshColorCompensation.Text = "低灰偏色补偿";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(459, 177);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_BLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.TabIndex = 269;
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // comboBox_BlackScreenEnergySavingR
            // 
            this.comboBox_BlackScreenEnergySavingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingR.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingR.Location = new System.Drawing.Point(151, 608);
            this.comboBox_BlackScreenEnergySavingR.Name = "comboBox_BlackScreenEnergySavingR";
            this.comboBox_BlackScreenEnergySavingR.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingR.TabIndex = 276;
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(8, 178);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(459, 407);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(6, 611);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(109, 18);
            this.label_BlackScreenEnergySaving.TabIndex = 275;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式";
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(154, 178);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.TabIndex = 204;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(459, 226);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(305, 178);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_GLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.TabIndex = 268;
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(154, 227);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(305, 408);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(305, 226);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 208;
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(457, 68);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(303, 68);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(106, 689);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 30);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.CrystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(7, 692);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 27);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 234;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.Click += new System.EventHandler(this.CheckBox_EnableToRemoveBadPoints_Click);
            // 
            // comboBox_GKneeVoltage
            // 
            this.comboBox_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GKneeVoltage.FormattingEnabled = true;
            this.comboBox_GKneeVoltage.Location = new System.Drawing.Point(303, 525);
            this.comboBox_GKneeVoltage.Name = "comboBox_GKneeVoltage";
            this.comboBox_GKneeVoltage.Size = new System.Drawing.Size(77, 20);
            this.comboBox_GKneeVoltage.TabIndex = 223;
            // 
            // comboBox_BKneeVoltage
            // 
            this.comboBox_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BKneeVoltage.FormattingEnabled = true;
            this.comboBox_BKneeVoltage.Location = new System.Drawing.Point(457, 525);
            this.comboBox_BKneeVoltage.Name = "comboBox_BKneeVoltage";
            this.comboBox_BKneeVoltage.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BKneeVoltage.TabIndex = 224;
            // 
            // comboBox_RKneeVoltage
            // 
            this.comboBox_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RKneeVoltage.FormattingEnabled = true;
            this.comboBox_RKneeVoltage.Location = new System.Drawing.Point(152, 525);
            this.comboBox_RKneeVoltage.Name = "comboBox_RKneeVoltage";
            this.comboBox_RKneeVoltage.Size = new System.Drawing.Size(77, 20);
            this.comboBox_RKneeVoltage.TabIndex = 222;
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.Location = new System.Drawing.Point(7, 524);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(109, 18);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.Location = new System.Drawing.Point(7, 497);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(109, 18);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(153, 437);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(65, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 217;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Checked = true;
            this.checkBox_GEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(305, 438);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 218;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Checked = true;
            this.checkBox_BEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(459, 438);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(68, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 219;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RCouplingOptimizationSecond
            // 
            this.numericUpDown_RCouplingOptimizationSecond.Location = new System.Drawing.Point(152, 467);
            this.numericUpDown_RCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationSecond.Name = "numericUpDown_RCouplingOptimizationSecond";
            this.numericUpDown_RCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationSecond.TabIndex = 212;
            this.numericUpDown_RCouplingOptimizationSecond.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationSecond
            // 
            this.numericUpDown_GCouplingOptimizationSecond.Location = new System.Drawing.Point(304, 468);
            this.numericUpDown_GCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationSecond.Name = "numericUpDown_GCouplingOptimizationSecond";
            this.numericUpDown_GCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationSecond.TabIndex = 213;
            this.numericUpDown_GCouplingOptimizationSecond.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationSecond
            // 
            this.numericUpDown_BCouplingOptimizationSecond.Location = new System.Drawing.Point(458, 468);
            this.numericUpDown_BCouplingOptimizationSecond.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationSecond.Name = "numericUpDown_BCouplingOptimizationSecond";
            this.numericUpDown_BCouplingOptimizationSecond.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationSecond.TabIndex = 214;
            this.numericUpDown_BCouplingOptimizationSecond.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(7, 410);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(154, 409);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(7, 439);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust.TabIndex = 216;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2";
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(152, 68);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 69);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(6, 42);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(457, 121);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(457, 41);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] { 34, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(303, 120);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(152, 121);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_LowAshUniformityR
            // 
            this.numericUpDown_LowAshUniformityR.Location = new System.Drawing.Point(152, 94);
            this.numericUpDown_LowAshUniformityR.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowAshUniformityR.Name = "numericUpDown_LowAshUniformityR";
            this.numericUpDown_LowAshUniformityR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAshUniformityR.TabIndex = 198;
            this.numericUpDown_LowAshUniformityR.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(303, 41);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] { 27, 0, 0, 0 });
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(152, 40);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] { 31, 0, 0, 0 });
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(153, 15);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 18);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(315, 15);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(6, 123);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 191;
            this.label_TheFirstSweepDarkCompensation.Text = "第一行偏暗补偿";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(474, 15);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.Location = new System.Drawing.Point(6, 98);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性";
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_Send.Location = new System.Drawing.Point(540, 580);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 186;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.CrystalButton_Send_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 582);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(430, 582);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.CrystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 11);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 563);
            this.panel_Expert.TabIndex = 201;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.Panel_Expert_VisibleChanged);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(6, 347);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(623, 227);
            this.uC_ChipCurrentGain1.TabIndex = 280;
            // 
            // UC_ICND2169Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Oridinary);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Name = "UC_ICND2169Extend";
            this.Size = new System.Drawing.Size(1272, 613);
            this.Load += new System.EventHandler(this.UC_ICND2169Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BInterMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GInterMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RInterMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLevelThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLevelTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLevelOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLevelThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLevelTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLevelOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLevelThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLevelTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLevelOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowlyOpenB)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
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
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformityR;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_TheFirstSweepDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingR;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGainChange uC_ChipCurrentGain1;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.ComboBoxWithTooltip comboBox_DisplayMode;
        private System.Windows.Forms.Label label_DisplayMode;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_LowAshColorCompensation;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingB;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingG;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingR;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenR;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenG;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenB;
        private System.Windows.Forms.CheckBox checkBox_TheFirstLineR;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust2;
        private System.Windows.Forms.CheckBox checkBox_CouplingEnhancedMode;
        private System.Windows.Forms.Label label_CoupledEnhancementModeEn;
        private System.Windows.Forms.Label label_OptimizationGradient;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationR;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingB;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingG;
        private System.Windows.Forms.CheckBox checkBox_TestGainEn;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningB;
        private System.Windows.Forms.NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningG;
        private System.Windows.Forms.NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningR;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLevelThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLevelTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLevelOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLevelThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLevelTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLevelOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLevelThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLevelTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLevelOne;
        private System.Windows.Forms.Label label_Three;
        private System.Windows.Forms.Label label_Two;
        private System.Windows.Forms.Label label_One;
        private System.Windows.Forms.CheckBox checkBox_BLasbsableEn;
        private System.Windows.Forms.CheckBox checkBox_GLasbsableEn;
        private System.Windows.Forms.CheckBox checkBox_RLasbsableEn;
        private System.Windows.Forms.Label label_LasbsableEn;
        private System.Windows.Forms.CheckBox checkBox_Lasbsabled;
        private System.Windows.Forms.Label Lasbsable;
        private System.Windows.Forms.NumericUpDown numericUpDown_BInterMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GInterMode;
        private System.Windows.Forms.CheckBox checkBox_BInterModeEn;
        private System.Windows.Forms.CheckBox checkBox_GInterModeEn;
        private System.Windows.Forms.CheckBox checkBox_RInterModeEn;
        private System.Windows.Forms.Label label_InterMode;
        private System.Windows.Forms.Label label_TheFirstLineEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_RInterMode;
    }
}
