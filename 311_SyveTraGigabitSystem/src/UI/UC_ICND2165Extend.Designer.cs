namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND2165Extend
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.checkBox_GradientOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingOptimizationTwoEnhance = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationTwoEnhance = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFirstLineDarkCompensationStep = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.numericUpDown_GSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.comboBox_DisplayMode = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_GLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_DisplayMode = new System.Windows.Forms.Label();
            this.numericUpDown_BSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstDarkCompensationStep = new System.Windows.Forms.Label();
            this.numericUpDown_GTheFirstLineDarkCompensationStep = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineDarkCompensationStep = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineSlantsDarkCompensationTuning = new System.Windows.Forms.Label();
            this.checkBox_TestGainEn = new System.Windows.Forms.CheckBox();
            this.comboBox_BlackScreenEnergySavingB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlackScreenEnergySavingG = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_LowAshUniformityB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshUniformityG = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GradientoptimizationProB = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientoptimizationB = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientoptimizationProG = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientoptimizationG = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientoptimizationProR = new System.Windows.Forms.CheckBox();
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
            this.checkBox_LowAshColorB = new System.Windows.Forms.CheckBox();
            this.checkBox_LowAshColorG = new System.Windows.Forms.CheckBox();
            this.checkBox_LowAshColorR = new System.Windows.Forms.CheckBox();
            this.checkBox_TheFirstLineB = new System.Windows.Forms.CheckBox();
            this.checkBox_TheFirstLineG = new System.Windows.Forms.CheckBox();
            this.checkBox_TheFirstLineR = new System.Windows.Forms.CheckBox();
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
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensationStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensationStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensationStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformityB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformityG)).BeginInit();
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
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientOptimization);
            this.panel_Oridinary.Controls.Add(this.checkBox_CouplingOptimizationTwoEnhance);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimizationTwoEnhance);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkCompensationStep);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.groupBox_SerCong);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_DisplayMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.label_DisplayMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstDarkCompensationStep);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkCompensationStep);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkCompensationStep);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTuning);
            this.panel_Oridinary.Controls.Add(this.checkBox_TestGainEn);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingB);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingG);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAshUniformityB);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAshUniformityG);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationProB);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationB);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationProG);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationG);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationProR);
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
            this.panel_Oridinary.Controls.Add(this.checkBox_LowAshColorB);
            this.panel_Oridinary.Controls.Add(this.checkBox_LowAshColorG);
            this.panel_Oridinary.Controls.Add(this.checkBox_LowAshColorR);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineB);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineG);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineR);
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
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 17);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 388);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // checkBox_GradientOptimization
            // 
            this.checkBox_GradientOptimization.AutoEllipsis = true;
            this.checkBox_GradientOptimization.Location = new System.Drawing.Point(153, 425);
            this.checkBox_GradientOptimization.Name = "checkBox_GradientOptimization";
            this.checkBox_GradientOptimization.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GradientOptimization.TabIndex = 305;
            this.checkBox_GradientOptimization.Text = "启用";
            this.checkBox_GradientOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingOptimizationTwoEnhance
            // 
            this.checkBox_CouplingOptimizationTwoEnhance.AutoEllipsis = true;
            this.checkBox_CouplingOptimizationTwoEnhance.Location = new System.Drawing.Point(153, 342);
            this.checkBox_CouplingOptimizationTwoEnhance.Name = "checkBox_CouplingOptimizationTwoEnhance";
            this.checkBox_CouplingOptimizationTwoEnhance.Size = new System.Drawing.Size(65, 18);
            this.checkBox_CouplingOptimizationTwoEnhance.TabIndex = 298;
            this.checkBox_CouplingOptimizationTwoEnhance.Text = "增强";
            this.checkBox_CouplingOptimizationTwoEnhance.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationTwoEnhance
            // 
            this.label_CouplingOptimizationTwoEnhance.AutoEllipsis = true;
            this.label_CouplingOptimizationTwoEnhance.Location = new System.Drawing.Point(11, 342);
            this.label_CouplingOptimizationTwoEnhance.Name = "label_CouplingOptimizationTwoEnhance";
            this.label_CouplingOptimizationTwoEnhance.Size = new System.Drawing.Size(109, 18);
            this.label_CouplingOptimizationTwoEnhance.TabIndex = 330;
            this.label_CouplingOptimizationTwoEnhance.Text = "耦合优化2增强：";
            // 
            // numericUpDown_BLowGrayColorCompensation
            // 
            this.numericUpDown_BLowGrayColorCompensation.Location = new System.Drawing.Point(459, 197);
            this.numericUpDown_BLowGrayColorCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayColorCompensation.Name = "numericUpDown_BLowGrayColorCompensation";
            this.numericUpDown_BLowGrayColorCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayColorCompensation.TabIndex = 327;
            // 
            // numericUpDown_RSlowSpeedOpen
            // 
            this.numericUpDown_RSlowSpeedOpen.Location = new System.Drawing.Point(153, 368);
            this.numericUpDown_RSlowSpeedOpen.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_RSlowSpeedOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RSlowSpeedOpen.Name = "numericUpDown_RSlowSpeedOpen";
            this.numericUpDown_RSlowSpeedOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RSlowSpeedOpen.TabIndex = 326;
            this.numericUpDown_RSlowSpeedOpen.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_BTheFirstLineDarkCompensationStep
            // 
            this.numericUpDown_BTheFirstLineDarkCompensationStep.Location = new System.Drawing.Point(459, 142);
            this.numericUpDown_BTheFirstLineDarkCompensationStep.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineDarkCompensationStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineDarkCompensationStep.Name = "numericUpDown_BTheFirstLineDarkCompensationStep";
            this.numericUpDown_BTheFirstLineDarkCompensationStep.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkCompensationStep.TabIndex = 323;
            this.numericUpDown_BTheFirstLineDarkCompensationStep.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayColorCompensation
            // 
            this.numericUpDown_RLowGrayColorCompensation.Location = new System.Drawing.Point(153, 198);
            this.numericUpDown_RLowGrayColorCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayColorCompensation.Name = "numericUpDown_RLowGrayColorCompensation";
            this.numericUpDown_RLowGrayColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayColorCompensation.TabIndex = 329;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.groupBox_SerCong.Location = new System.Drawing.Point(10, 497);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(549, 60);
            this.groupBox_SerCong.TabIndex = 320;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.AutoEllipsis = true;
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(13, 20);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 25);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 234;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.Click += new System.EventHandler(this.CheckBox_EnableToRemoveBadPoints_Click);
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(171, 20);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.CrystalButton_GetRidOfTheBadPoints_Click);
            // 
            // numericUpDown_GSlowSpeedOpen
            // 
            this.numericUpDown_GSlowSpeedOpen.Location = new System.Drawing.Point(303, 367);
            this.numericUpDown_GSlowSpeedOpen.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_GSlowSpeedOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GSlowSpeedOpen.Name = "numericUpDown_GSlowSpeedOpen";
            this.numericUpDown_GSlowSpeedOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GSlowSpeedOpen.TabIndex = 325;
            this.numericUpDown_GSlowSpeedOpen.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // comboBox_DisplayMode
            // 
            this.comboBox_DisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DisplayMode.FormattingEnabled = true;
            this.comboBox_DisplayMode.Location = new System.Drawing.Point(153, 342);
            this.comboBox_DisplayMode.Name = "comboBox_DisplayMode";
            this.comboBox_DisplayMode.Size = new System.Drawing.Size(103, 20);
            this.comboBox_DisplayMode.TabIndex = 278;
            // 
            // numericUpDown_GLowGrayColorCompensation
            // 
            this.numericUpDown_GLowGrayColorCompensation.Location = new System.Drawing.Point(303, 197);
            this.numericUpDown_GLowGrayColorCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayColorCompensation.Name = "numericUpDown_GLowGrayColorCompensation";
            this.numericUpDown_GLowGrayColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayColorCompensation.TabIndex = 328;
            // 
            // label_DisplayMode
            // 
            this.label_DisplayMode.Location = new System.Drawing.Point(11, 342);
            this.label_DisplayMode.Name = "label_DisplayMode";
            this.label_DisplayMode.Size = new System.Drawing.Size(109, 18);
            this.label_DisplayMode.TabIndex = 277;
            this.label_DisplayMode.Text = "显示模式";
            // 
            // numericUpDown_BSlowSpeedOpen
            // 
            this.numericUpDown_BSlowSpeedOpen.Location = new System.Drawing.Point(459, 365);
            this.numericUpDown_BSlowSpeedOpen.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_BSlowSpeedOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BSlowSpeedOpen.Name = "numericUpDown_BSlowSpeedOpen";
            this.numericUpDown_BSlowSpeedOpen.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BSlowSpeedOpen.TabIndex = 324;
            this.numericUpDown_BSlowSpeedOpen.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label_TheFirstDarkCompensationStep
            // 
            this.label_TheFirstDarkCompensationStep.AutoEllipsis = true;
            this.label_TheFirstDarkCompensationStep.Location = new System.Drawing.Point(11, 145);
            this.label_TheFirstDarkCompensationStep.Name = "label_TheFirstDarkCompensationStep";
            this.label_TheFirstDarkCompensationStep.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstDarkCompensationStep.TabIndex = 319;
            this.label_TheFirstDarkCompensationStep.Text = "第一行偏暗补偿步阶：";
            // 
            // numericUpDown_GTheFirstLineDarkCompensationStep
            // 
            this.numericUpDown_GTheFirstLineDarkCompensationStep.Location = new System.Drawing.Point(303, 142);
            this.numericUpDown_GTheFirstLineDarkCompensationStep.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineDarkCompensationStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineDarkCompensationStep.Name = "numericUpDown_GTheFirstLineDarkCompensationStep";
            this.numericUpDown_GTheFirstLineDarkCompensationStep.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkCompensationStep.TabIndex = 322;
            this.numericUpDown_GTheFirstLineDarkCompensationStep.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFirstLineDarkCompensationStep
            // 
            this.numericUpDown_RTheFirstLineDarkCompensationStep.Location = new System.Drawing.Point(153, 142);
            this.numericUpDown_RTheFirstLineDarkCompensationStep.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineDarkCompensationStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineDarkCompensationStep.Name = "numericUpDown_RTheFirstLineDarkCompensationStep";
            this.numericUpDown_RTheFirstLineDarkCompensationStep.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkCompensationStep.TabIndex = 321;
            this.numericUpDown_RTheFirstLineDarkCompensationStep.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningB
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Location = new System.Drawing.Point(459, 142);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningB";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.TabIndex = 318;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningG
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Location = new System.Drawing.Point(303, 142);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningG";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.TabIndex = 317;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_TheFirstLineSlantsDarkCompensationTuningR
            // 
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Location = new System.Drawing.Point(153, 142);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Name = "numericUpDown_TheFirstLineSlantsDarkCompensationTuningR";
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.TabIndex = 316;
            this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_TheFirstLineSlantsDarkCompensationTuning
            // 
            this.label_TheFirstLineSlantsDarkCompensationTuning.Location = new System.Drawing.Point(11, 145);
            this.label_TheFirstLineSlantsDarkCompensationTuning.Name = "label_TheFirstLineSlantsDarkCompensationTuning";
            this.label_TheFirstLineSlantsDarkCompensationTuning.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineSlantsDarkCompensationTuning.TabIndex = 315;
            this.label_TheFirstLineSlantsDarkCompensationTuning.Text = "第一行偏暗补偿微调：";
            // 
            // checkBox_TestGainEn
            // 
            this.checkBox_TestGainEn.AutoEllipsis = true;
            this.checkBox_TestGainEn.Location = new System.Drawing.Point(11, 473);
            this.checkBox_TestGainEn.Name = "checkBox_TestGainEn";
            this.checkBox_TestGainEn.Size = new System.Drawing.Size(105, 18);
            this.checkBox_TestGainEn.TabIndex = 314;
            this.checkBox_TestGainEn.Text = "启动电流验证";
            this.checkBox_TestGainEn.UseVisualStyleBackColor = true;
            // 
            // comboBox_BlackScreenEnergySavingB
            // 
            this.comboBox_BlackScreenEnergySavingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingB.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingB.Location = new System.Drawing.Point(459, 449);
            this.comboBox_BlackScreenEnergySavingB.Name = "comboBox_BlackScreenEnergySavingB";
            this.comboBox_BlackScreenEnergySavingB.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingB.TabIndex = 313;
            // 
            // comboBox_BlackScreenEnergySavingG
            // 
            this.comboBox_BlackScreenEnergySavingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingG.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingG.Location = new System.Drawing.Point(303, 450);
            this.comboBox_BlackScreenEnergySavingG.Name = "comboBox_BlackScreenEnergySavingG";
            this.comboBox_BlackScreenEnergySavingG.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingG.TabIndex = 312;
            // 
            // numericUpDown_LowAshUniformityB
            // 
            this.numericUpDown_LowAshUniformityB.Location = new System.Drawing.Point(459, 88);
            this.numericUpDown_LowAshUniformityB.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformityB.Name = "numericUpDown_LowAshUniformityB";
            this.numericUpDown_LowAshUniformityB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_LowAshUniformityB.TabIndex = 311;
            this.numericUpDown_LowAshUniformityB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshUniformityG
            // 
            this.numericUpDown_LowAshUniformityG.Location = new System.Drawing.Point(303, 87);
            this.numericUpDown_LowAshUniformityG.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformityG.Name = "numericUpDown_LowAshUniformityG";
            this.numericUpDown_LowAshUniformityG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAshUniformityG.TabIndex = 310;
            this.numericUpDown_LowAshUniformityG.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // checkBox_GradientoptimizationProB
            // 
            this.checkBox_GradientoptimizationProB.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProB.Location = new System.Drawing.Point(543, 425);
            this.checkBox_GradientoptimizationProB.Name = "checkBox_GradientoptimizationProB";
            this.checkBox_GradientoptimizationProB.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GradientoptimizationProB.TabIndex = 309;
            this.checkBox_GradientoptimizationProB.Text = "增强";
            this.checkBox_GradientoptimizationProB.UseVisualStyleBackColor = true;
            // 
            // checkBox_GradientoptimizationB
            // 
            this.checkBox_GradientoptimizationB.AutoEllipsis = true;
            this.checkBox_GradientoptimizationB.Location = new System.Drawing.Point(459, 425);
            this.checkBox_GradientoptimizationB.Name = "checkBox_GradientoptimizationB";
            this.checkBox_GradientoptimizationB.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GradientoptimizationB.TabIndex = 308;
            this.checkBox_GradientoptimizationB.Text = "启用";
            this.checkBox_GradientoptimizationB.UseVisualStyleBackColor = true;
            this.checkBox_GradientoptimizationB.CheckedChanged += new System.EventHandler(this.checkBox_Gradientoptimization_CheckedChanged);
            // 
            // checkBox_GradientoptimizationProG
            // 
            this.checkBox_GradientoptimizationProG.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProG.Location = new System.Drawing.Point(386, 425);
            this.checkBox_GradientoptimizationProG.Name = "checkBox_GradientoptimizationProG";
            this.checkBox_GradientoptimizationProG.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GradientoptimizationProG.TabIndex = 307;
            this.checkBox_GradientoptimizationProG.Text = "增强";
            this.checkBox_GradientoptimizationProG.UseVisualStyleBackColor = true;
            // 
            // checkBox_GradientoptimizationG
            // 
            this.checkBox_GradientoptimizationG.AutoEllipsis = true;
            this.checkBox_GradientoptimizationG.Location = new System.Drawing.Point(303, 425);
            this.checkBox_GradientoptimizationG.Name = "checkBox_GradientoptimizationG";
            this.checkBox_GradientoptimizationG.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GradientoptimizationG.TabIndex = 306;
            this.checkBox_GradientoptimizationG.Text = "启用";
            this.checkBox_GradientoptimizationG.UseVisualStyleBackColor = true;
            this.checkBox_GradientoptimizationG.CheckedChanged += new System.EventHandler(this.checkBox_Gradientoptimization_CheckedChanged);
            // 
            // checkBox_GradientoptimizationProR
            // 
            this.checkBox_GradientoptimizationProR.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProR.Location = new System.Drawing.Point(233, 425);
            this.checkBox_GradientoptimizationProR.Name = "checkBox_GradientoptimizationProR";
            this.checkBox_GradientoptimizationProR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GradientoptimizationProR.TabIndex = 305;
            this.checkBox_GradientoptimizationProR.Text = "增强";
            this.checkBox_GradientoptimizationProR.UseVisualStyleBackColor = true;
            // 
            // checkBox_GradientoptimizationR
            // 
            this.checkBox_GradientoptimizationR.AutoEllipsis = true;
            this.checkBox_GradientoptimizationR.Location = new System.Drawing.Point(153, 425);
            this.checkBox_GradientoptimizationR.Name = "checkBox_GradientoptimizationR";
            this.checkBox_GradientoptimizationR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GradientoptimizationR.TabIndex = 304;
            this.checkBox_GradientoptimizationR.Text = "启用";
            this.checkBox_GradientoptimizationR.UseVisualStyleBackColor = true;
            this.checkBox_GradientoptimizationR.CheckedChanged += new System.EventHandler(this.checkBox_Gradientoptimization_CheckedChanged);
            // 
            // label_OptimizationGradient
            // 
            this.label_OptimizationGradient.AutoEllipsis = true;
            this.label_OptimizationGradient.Location = new System.Drawing.Point(11, 425);
            this.label_OptimizationGradient.Name = "label_OptimizationGradient";
            this.label_OptimizationGradient.Size = new System.Drawing.Size(109, 18);
            this.label_OptimizationGradient.TabIndex = 303;
            this.label_OptimizationGradient.Text = "渐变优化：";
            // 
            // checkBox_CouplingEnhancedMode
            // 
            this.checkBox_CouplingEnhancedMode.AutoEllipsis = true;
            this.checkBox_CouplingEnhancedMode.Location = new System.Drawing.Point(153, 230);
            this.checkBox_CouplingEnhancedMode.Name = "checkBox_CouplingEnhancedMode";
            this.checkBox_CouplingEnhancedMode.Size = new System.Drawing.Size(121, 18);
            this.checkBox_CouplingEnhancedMode.TabIndex = 302;
            this.checkBox_CouplingEnhancedMode.Text = "增强模式";
            this.checkBox_CouplingEnhancedMode.UseVisualStyleBackColor = true;
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(11, 230);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(109, 18);
            this.label_CoupledEnhancementModeEn.TabIndex = 301;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式：";
            // 
            // label_EnableCouplingToAdjust2
            // 
            this.label_EnableCouplingToAdjust2.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust2.Location = new System.Drawing.Point(11, 319);
            this.label_EnableCouplingToAdjust2.Name = "label_EnableCouplingToAdjust2";
            this.label_EnableCouplingToAdjust2.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust2.TabIndex = 300;
            this.label_EnableCouplingToAdjust2.Text = "耦合优化2：";
            // 
            // checkBox_EnableCouplingB
            // 
            this.checkBox_EnableCouplingB.AutoEllipsis = true;
            this.checkBox_EnableCouplingB.Location = new System.Drawing.Point(543, 315);
            this.checkBox_EnableCouplingB.Name = "checkBox_EnableCouplingB";
            this.checkBox_EnableCouplingB.Size = new System.Drawing.Size(68, 18);
            this.checkBox_EnableCouplingB.TabIndex = 299;
            this.checkBox_EnableCouplingB.Text = "增强";
            this.checkBox_EnableCouplingB.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableCouplingG
            // 
            this.checkBox_EnableCouplingG.AutoEllipsis = true;
            this.checkBox_EnableCouplingG.Location = new System.Drawing.Point(386, 315);
            this.checkBox_EnableCouplingG.Name = "checkBox_EnableCouplingG";
            this.checkBox_EnableCouplingG.Size = new System.Drawing.Size(68, 18);
            this.checkBox_EnableCouplingG.TabIndex = 298;
            this.checkBox_EnableCouplingG.Text = "增强";
            this.checkBox_EnableCouplingG.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableCouplingR
            // 
            this.checkBox_EnableCouplingR.AutoEllipsis = true;
            this.checkBox_EnableCouplingR.Location = new System.Drawing.Point(233, 315);
            this.checkBox_EnableCouplingR.Name = "checkBox_EnableCouplingR";
            this.checkBox_EnableCouplingR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_EnableCouplingR.TabIndex = 297;
            this.checkBox_EnableCouplingR.Text = "增强";
            this.checkBox_EnableCouplingR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_SlowlyOpenR
            // 
            this.numericUpDown_SlowlyOpenR.Location = new System.Drawing.Point(153, 368);
            this.numericUpDown_SlowlyOpenR.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenR.Name = "numericUpDown_SlowlyOpenR";
            this.numericUpDown_SlowlyOpenR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_SlowlyOpenR.TabIndex = 294;
            this.numericUpDown_SlowlyOpenR.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_SlowlyOpenG
            // 
            this.numericUpDown_SlowlyOpenG.Location = new System.Drawing.Point(303, 367);
            this.numericUpDown_SlowlyOpenG.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenG.Name = "numericUpDown_SlowlyOpenG";
            this.numericUpDown_SlowlyOpenG.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_SlowlyOpenG.TabIndex = 293;
            this.numericUpDown_SlowlyOpenG.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_SlowlyOpenB
            // 
            this.numericUpDown_SlowlyOpenB.Location = new System.Drawing.Point(459, 365);
            this.numericUpDown_SlowlyOpenB.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SlowlyOpenB.Name = "numericUpDown_SlowlyOpenB";
            this.numericUpDown_SlowlyOpenB.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_SlowlyOpenB.TabIndex = 292;
            this.numericUpDown_SlowlyOpenB.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // checkBox_LowAshColorB
            // 
            this.checkBox_LowAshColorB.AutoEllipsis = true;
            this.checkBox_LowAshColorB.Location = new System.Drawing.Point(543, 199);
            this.checkBox_LowAshColorB.Name = "checkBox_LowAshColorB";
            this.checkBox_LowAshColorB.Size = new System.Drawing.Size(68, 18);
            this.checkBox_LowAshColorB.TabIndex = 291;
            this.checkBox_LowAshColorB.Text = "增强";
            this.checkBox_LowAshColorB.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowAshColorG
            // 
            this.checkBox_LowAshColorG.AutoEllipsis = true;
            this.checkBox_LowAshColorG.Location = new System.Drawing.Point(386, 199);
            this.checkBox_LowAshColorG.Name = "checkBox_LowAshColorG";
            this.checkBox_LowAshColorG.Size = new System.Drawing.Size(68, 18);
            this.checkBox_LowAshColorG.TabIndex = 290;
            this.checkBox_LowAshColorG.Text = "增强";
            this.checkBox_LowAshColorG.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowAshColorR
            // 
            this.checkBox_LowAshColorR.AutoEllipsis = true;
            this.checkBox_LowAshColorR.Location = new System.Drawing.Point(233, 201);
            this.checkBox_LowAshColorR.Name = "checkBox_LowAshColorR";
            this.checkBox_LowAshColorR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_LowAshColorR.TabIndex = 289;
            this.checkBox_LowAshColorR.Text = "增强";
            this.checkBox_LowAshColorR.UseVisualStyleBackColor = true;
            // 
            // checkBox_TheFirstLineB
            // 
            this.checkBox_TheFirstLineB.AutoEllipsis = true;
            this.checkBox_TheFirstLineB.Location = new System.Drawing.Point(543, 171);
            this.checkBox_TheFirstLineB.Name = "checkBox_TheFirstLineB";
            this.checkBox_TheFirstLineB.Size = new System.Drawing.Size(68, 18);
            this.checkBox_TheFirstLineB.TabIndex = 288;
            this.checkBox_TheFirstLineB.Text = "增强";
            this.checkBox_TheFirstLineB.UseVisualStyleBackColor = true;
            // 
            // checkBox_TheFirstLineG
            // 
            this.checkBox_TheFirstLineG.AutoEllipsis = true;
            this.checkBox_TheFirstLineG.Location = new System.Drawing.Point(386, 176);
            this.checkBox_TheFirstLineG.Name = "checkBox_TheFirstLineG";
            this.checkBox_TheFirstLineG.Size = new System.Drawing.Size(68, 18);
            this.checkBox_TheFirstLineG.TabIndex = 287;
            this.checkBox_TheFirstLineG.Text = "增强";
            this.checkBox_TheFirstLineG.UseVisualStyleBackColor = true;
            // 
            // checkBox_TheFirstLineR
            // 
            this.checkBox_TheFirstLineR.AutoEllipsis = true;
            this.checkBox_TheFirstLineR.Location = new System.Drawing.Point(233, 174);
            this.checkBox_TheFirstLineR.Name = "checkBox_TheFirstLineR";
            this.checkBox_TheFirstLineR.Size = new System.Drawing.Size(65, 18);
            this.checkBox_TheFirstLineR.TabIndex = 286;
            this.checkBox_TheFirstLineR.Text = "增强";
            this.checkBox_TheFirstLineR.UseVisualStyleBackColor = true;
            // 
            // label_LowAshColorCompensation
            // 
            this.label_LowAshColorCompensation.AutoEllipsis = true;
            this.label_LowAshColorCompensation.Location = new System.Drawing.Point(11, 202);
            this.label_LowAshColorCompensation.Name = "label_LowAshColorCompensation";
            this.label_LowAshColorCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshColorCompensation.TabIndex = 280;
            this.label_LowAshColorCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(459, 170);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_BLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.TabIndex = 269;
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // comboBox_BlackScreenEnergySavingR
            // 
            this.comboBox_BlackScreenEnergySavingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingR.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingR.Location = new System.Drawing.Point(153, 449);
            this.comboBox_BlackScreenEnergySavingR.Name = "comboBox_BlackScreenEnergySavingR";
            this.comboBox_BlackScreenEnergySavingR.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlackScreenEnergySavingR.TabIndex = 276;
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(11, 175);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间：";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(459, 258);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.AutoEllipsis = true;
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(11, 452);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(109, 18);
            this.label_BlackScreenEnergySaving.TabIndex = 275;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(153, 171);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.TabIndex = 204;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(459, 197);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(303, 171);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_GLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.TabIndex = 268;
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(153, 198);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(303, 259);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(303, 197);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 208;
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(459, 61);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(303, 61);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBox_GKneeVoltage
            // 
            this.comboBox_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GKneeVoltage.FormattingEnabled = true;
            this.comboBox_GKneeVoltage.Location = new System.Drawing.Point(303, 395);
            this.comboBox_GKneeVoltage.Name = "comboBox_GKneeVoltage";
            this.comboBox_GKneeVoltage.Size = new System.Drawing.Size(77, 20);
            this.comboBox_GKneeVoltage.TabIndex = 223;
            // 
            // comboBox_BKneeVoltage
            // 
            this.comboBox_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BKneeVoltage.FormattingEnabled = true;
            this.comboBox_BKneeVoltage.Location = new System.Drawing.Point(459, 395);
            this.comboBox_BKneeVoltage.Name = "comboBox_BKneeVoltage";
            this.comboBox_BKneeVoltage.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BKneeVoltage.TabIndex = 224;
            // 
            // comboBox_RKneeVoltage
            // 
            this.comboBox_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RKneeVoltage.FormattingEnabled = true;
            this.comboBox_RKneeVoltage.Location = new System.Drawing.Point(153, 395);
            this.comboBox_RKneeVoltage.Name = "comboBox_RKneeVoltage";
            this.comboBox_RKneeVoltage.Size = new System.Drawing.Size(77, 20);
            this.comboBox_RKneeVoltage.TabIndex = 222;
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.AutoEllipsis = true;
            this.label_KneeVoltage.Location = new System.Drawing.Point(11, 398);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(109, 18);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压：";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.AutoEllipsis = true;
            this.label_SlowlyOpen.Location = new System.Drawing.Point(11, 371);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(109, 18);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启：";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(153, 288);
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
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(303, 289);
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
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(459, 289);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(68, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 219;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RCouplingOptimizationSecond
            // 
            this.numericUpDown_RCouplingOptimizationSecond.Location = new System.Drawing.Point(153, 315);
            this.numericUpDown_RCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationSecond.Name = "numericUpDown_RCouplingOptimizationSecond";
            this.numericUpDown_RCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationSecond.TabIndex = 212;
            this.numericUpDown_RCouplingOptimizationSecond.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationSecond
            // 
            this.numericUpDown_GCouplingOptimizationSecond.Location = new System.Drawing.Point(303, 316);
            this.numericUpDown_GCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationSecond.Name = "numericUpDown_GCouplingOptimizationSecond";
            this.numericUpDown_GCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationSecond.TabIndex = 213;
            this.numericUpDown_GCouplingOptimizationSecond.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationSecond
            // 
            this.numericUpDown_BCouplingOptimizationSecond.Location = new System.Drawing.Point(459, 316);
            this.numericUpDown_BCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationSecond.Name = "numericUpDown_BCouplingOptimizationSecond";
            this.numericUpDown_BCouplingOptimizationSecond.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationSecond.TabIndex = 214;
            this.numericUpDown_BCouplingOptimizationSecond.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(11, 262);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(153, 260);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(11, 291);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust.TabIndex = 216;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(153, 61);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(11, 62);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(11, 35);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(459, 114);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(459, 34);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(303, 113);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(153, 114);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshUniformityR
            // 
            this.numericUpDown_LowAshUniformityR.Location = new System.Drawing.Point(153, 87);
            this.numericUpDown_LowAshUniformityR.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformityR.Name = "numericUpDown_LowAshUniformityR";
            this.numericUpDown_LowAshUniformityR.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAshUniformityR.TabIndex = 198;
            this.numericUpDown_LowAshUniformityR.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(303, 34);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(153, 33);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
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
            this.label_GreenReg.Location = new System.Drawing.Point(313, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.AutoEllipsis = true;
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(11, 116);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 191;
            this.label_TheFirstSweepDarkCompensation.Text = "第一行偏暗补偿：";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(467, 10);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(11, 90);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性：";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 425);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(540, 595);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 597);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(430, 597);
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
            // UC_ICND2165Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICND2165Extend";
            this.Size = new System.Drawing.Size(1285, 628);
            this.Load += new System.EventHandler(this.UC_ICND2165Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensationStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensationStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensationStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TheFirstLineSlantsDarkCompensationTuningR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformityG)).EndInit();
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
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;

        private Nova.Control.ComboBoxWithTooltip comboBox_DisplayMode;
        private System.Windows.Forms.Label label_DisplayMode;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_LowAshColorCompensation;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingB;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingG;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingR;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenR;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenG;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlowlyOpenB;
        private System.Windows.Forms.CheckBox checkBox_LowAshColorB;
        private System.Windows.Forms.CheckBox checkBox_LowAshColorG;
        private System.Windows.Forms.CheckBox checkBox_LowAshColorR;
        private System.Windows.Forms.CheckBox checkBox_TheFirstLineB;
        private System.Windows.Forms.CheckBox checkBox_TheFirstLineG;
        private System.Windows.Forms.CheckBox checkBox_TheFirstLineR;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust2;
        private System.Windows.Forms.CheckBox checkBox_CouplingEnhancedMode;
        private System.Windows.Forms.Label label_CoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProB;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationB;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProG;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationG;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProR;
        private System.Windows.Forms.Label label_OptimizationGradient;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformityB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformityG;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingB;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingG;
        private System.Windows.Forms.CheckBox checkBox_TestGainEn;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningB;
        private System.Windows.Forms.NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningG;
        private System.Windows.Forms.NumericUpDown numericUpDown_TheFirstLineSlantsDarkCompensationTuningR;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private System.Windows.Forms.Label label_TheFirstDarkCompensationStep;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkCompensationStep;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkCompensationStep;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkCompensationStep;
        private System.Windows.Forms.NumericUpDown numericUpDown_RSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayColorCompensation;
        private System.Windows.Forms.CheckBox checkBox_CouplingOptimizationTwoEnhance;
        private System.Windows.Forms.Label label_CouplingOptimizationTwoEnhance;
        private System.Windows.Forms.CheckBox checkBox_GradientOptimization;
    }
}
