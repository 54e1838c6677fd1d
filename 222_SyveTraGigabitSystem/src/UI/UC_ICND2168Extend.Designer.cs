namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND2168Extend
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

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.comboBox_RemoveBadPointsMode = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_BTheFirstLineDarkCompensationAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkCompensationAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineDarkCompensationAdjust = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineDarkCompensationAdjust = new System.Windows.Forms.Label();
            this.checkBox_CurrentVerifiCationMode = new System.Windows.Forms.CheckBox();
            this.comboBox_BBlackScreenEnergyConservation = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GBlackScreenEnergyConservation = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_BLowGrayOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayOptimization = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GradientOptimization = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BTheFirstLineDarkEnhanceTwo = new System.Windows.Forms.CheckBox();
            this.checkBox_BTheFirstLineDarkEnhanceOne = new System.Windows.Forms.CheckBox();
            this.checkBox_GTheFirstLineDarkEnhanceTwo = new System.Windows.Forms.CheckBox();
            this.checkBox_GTheFirstLineDarkEnhanceOne = new System.Windows.Forms.CheckBox();
            this.checkBox_RTheFirstLineDarkEnhanceTwo = new System.Windows.Forms.CheckBox();
            this.checkBox_RTheFirstLineDarkEnhanceOne = new System.Windows.Forms.CheckBox();
            this.label_CouplingEnhance = new System.Windows.Forms.Label();
            this.label_LowGrayColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFirstLineDarkEnhanceTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFirstLineDarkEnhanceOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.comboBox_RBlackScreenEnergyConservation = new Nova.Control.ComboBoxWithTooltip();
            this.label_TheFirstLineDarkEnhanceTwoAdjust = new System.Windows.Forms.Label();
            this.label_TheFirstLineDarkEnhanceTwo = new System.Windows.Forms.Label();
            this.label_TheFirstLineDarkEnhanceOne = new System.Windows.Forms.Label();
            this.label_TheFirstLineDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationTwoAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.label_BlackScreenEnergyConservation = new System.Windows.Forms.Label();
            this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineDarkEnhanceTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineDarkEnhanceOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkEnhanceTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkEnhanceOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationTwoAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.label_InflectionPointVoltage = new System.Windows.Forms.Label();
            this.label_SlowSpeedOpen = new System.Windows.Forms.Label();
            this.checkBox_BCouplingOptimizationTwoAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_BCouplingOptimizationTwo = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingOptimizationTwoAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingOptimizationTwo = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimizationTwoAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimizationTwo = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_BCouplingEnhance = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationTwoAdjust = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationTwo = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationOne = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationTwoAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label_BlankingTime = new System.Windows.Forms.Label();
            this.label_BlankingGrade = new System.Windows.Forms.Label();
            this.numericUpDown_BTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingGrade = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstLineDarkCompensation = new System.Windows.Forms.Label();
            this.label_LowGrayOptimization = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowGrayUniformity = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensationAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensationAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensationAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkEnhanceTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkEnhanceOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwoAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkEnhanceTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkEnhanceOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkEnhanceTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkEnhanceOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwoAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwoAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingGrade)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.AutoScroll = true;
            this.panel_Oridinary.Controls.Add(this.comboBox_RemoveBadPointsMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkCompensationAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkCompensationAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkCompensationAdjust);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineDarkCompensationAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_CurrentVerifiCationMode);
            this.panel_Oridinary.Controls.Add(this.comboBox_BBlackScreenEnergyConservation);
            this.panel_Oridinary.Controls.Add(this.comboBox_GBlackScreenEnergyConservation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayOptimization);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayOptimization);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientOptimization);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RInflectionPointVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GInflectionPointVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BInflectionPointVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_BTheFirstLineDarkEnhanceTwo);
            this.panel_Oridinary.Controls.Add(this.checkBox_BTheFirstLineDarkEnhanceOne);
            this.panel_Oridinary.Controls.Add(this.checkBox_GTheFirstLineDarkEnhanceTwo);
            this.panel_Oridinary.Controls.Add(this.checkBox_GTheFirstLineDarkEnhanceOne);
            this.panel_Oridinary.Controls.Add(this.checkBox_RTheFirstLineDarkEnhanceTwo);
            this.panel_Oridinary.Controls.Add(this.checkBox_RTheFirstLineDarkEnhanceOne);
            this.panel_Oridinary.Controls.Add(this.label_CouplingEnhance);
            this.panel_Oridinary.Controls.Add(this.label_LowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkEnhanceTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkEnhanceOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.comboBox_RBlackScreenEnergyConservation);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineDarkEnhanceTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineDarkEnhanceTwo);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineDarkEnhanceOne);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergyConservation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkEnhanceTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkEnhanceOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkEnhanceTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkEnhanceOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BBlankingTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GBlankingTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.label_InflectionPointVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_BCouplingOptimizationTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_BCouplingOptimizationTwo);
            this.panel_Oridinary.Controls.Add(this.checkBox_GCouplingOptimizationTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_GCouplingOptimizationTwo);
            this.panel_Oridinary.Controls.Add(this.checkBox_RCouplingOptimizationTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_RCouplingOptimizationTwo);
            this.panel_Oridinary.Controls.Add(this.checkBox_RCouplingEnhance);
            this.panel_Oridinary.Controls.Add(this.checkBox_GCouplingEnhance);
            this.panel_Oridinary.Controls.Add(this.checkBox_BCouplingEnhance);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimizationTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimizationTwo);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimizationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationTwoAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RBlankingTime);
            this.panel_Oridinary.Controls.Add(this.label_BlankingTime);
            this.panel_Oridinary.Controls.Add(this.label_BlankingGrade);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BBlankingGrade);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayOptimization);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayUniformity);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GBlankingGrade);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RBlankingGrade);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_LowGrayOptimization);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowGrayUniformity);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 16);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 407);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // comboBox_RemoveBadPointsMode
            // 
            this.comboBox_RemoveBadPointsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RemoveBadPointsMode.FormattingEnabled = true;
            this.comboBox_RemoveBadPointsMode.Location = new System.Drawing.Point(11, 560);
            this.comboBox_RemoveBadPointsMode.Name = "comboBox_RemoveBadPointsMode";
            this.comboBox_RemoveBadPointsMode.Size = new System.Drawing.Size(120, 20);
            this.comboBox_RemoveBadPointsMode.TabIndex = 319;
            this.comboBox_RemoveBadPointsMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_RemoveBadPointsMode_SelectedIndexChanged);
            // 
            // numericUpDown_BTheFirstLineDarkCompensationAdjust
            // 
            this.numericUpDown_BTheFirstLineDarkCompensationAdjust.Location = new System.Drawing.Point(457, 168);
            this.numericUpDown_BTheFirstLineDarkCompensationAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BTheFirstLineDarkCompensationAdjust.Name = "numericUpDown_BTheFirstLineDarkCompensationAdjust";
            this.numericUpDown_BTheFirstLineDarkCompensationAdjust.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkCompensationAdjust.TabIndex = 318;
            this.numericUpDown_BTheFirstLineDarkCompensationAdjust.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_GTheFirstLineDarkCompensationAdjust
            // 
            this.numericUpDown_GTheFirstLineDarkCompensationAdjust.Location = new System.Drawing.Point(303, 168);
            this.numericUpDown_GTheFirstLineDarkCompensationAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GTheFirstLineDarkCompensationAdjust.Name = "numericUpDown_GTheFirstLineDarkCompensationAdjust";
            this.numericUpDown_GTheFirstLineDarkCompensationAdjust.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkCompensationAdjust.TabIndex = 317;
            this.numericUpDown_GTheFirstLineDarkCompensationAdjust.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_RTheFirstLineDarkCompensationAdjust
            // 
            this.numericUpDown_RTheFirstLineDarkCompensationAdjust.Location = new System.Drawing.Point(152, 168);
            this.numericUpDown_RTheFirstLineDarkCompensationAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RTheFirstLineDarkCompensationAdjust.Name = "numericUpDown_RTheFirstLineDarkCompensationAdjust";
            this.numericUpDown_RTheFirstLineDarkCompensationAdjust.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkCompensationAdjust.TabIndex = 316;
            this.numericUpDown_RTheFirstLineDarkCompensationAdjust.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_TheFirstLineDarkCompensationAdjust
            // 
            this.label_TheFirstLineDarkCompensationAdjust.Location = new System.Drawing.Point(9, 171);
            this.label_TheFirstLineDarkCompensationAdjust.Name = "label_TheFirstLineDarkCompensationAdjust";
            this.label_TheFirstLineDarkCompensationAdjust.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineDarkCompensationAdjust.TabIndex = 315;
            this.label_TheFirstLineDarkCompensationAdjust.Text = "第一行偏暗补偿微调：";
            // 
            // checkBox_CurrentVerifiCationMode
            // 
            this.checkBox_CurrentVerifiCationMode.AutoEllipsis = true;
            this.checkBox_CurrentVerifiCationMode.Location = new System.Drawing.Point(11, 536);
            this.checkBox_CurrentVerifiCationMode.Name = "checkBox_CurrentVerifiCationMode";
            this.checkBox_CurrentVerifiCationMode.Size = new System.Drawing.Size(105, 18);
            this.checkBox_CurrentVerifiCationMode.TabIndex = 314;
            this.checkBox_CurrentVerifiCationMode.Text = "启动电流验证";
            this.checkBox_CurrentVerifiCationMode.UseVisualStyleBackColor = true;
            // 
            // comboBox_BBlackScreenEnergyConservation
            // 
            this.comboBox_BBlackScreenEnergyConservation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BBlackScreenEnergyConservation.FormattingEnabled = true;
            this.comboBox_BBlackScreenEnergyConservation.Location = new System.Drawing.Point(457, 465);
            this.comboBox_BBlackScreenEnergyConservation.Name = "comboBox_BBlackScreenEnergyConservation";
            this.comboBox_BBlackScreenEnergyConservation.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BBlackScreenEnergyConservation.TabIndex = 313;
            // 
            // comboBox_GBlackScreenEnergyConservation
            // 
            this.comboBox_GBlackScreenEnergyConservation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GBlackScreenEnergyConservation.FormattingEnabled = true;
            this.comboBox_GBlackScreenEnergyConservation.Location = new System.Drawing.Point(303, 466);
            this.comboBox_GBlackScreenEnergyConservation.Name = "comboBox_GBlackScreenEnergyConservation";
            this.comboBox_GBlackScreenEnergyConservation.Size = new System.Drawing.Size(103, 20);
            this.comboBox_GBlackScreenEnergyConservation.TabIndex = 312;
            // 
            // numericUpDown_BLowGrayOptimization
            // 
            this.numericUpDown_BLowGrayOptimization.Location = new System.Drawing.Point(457, 115);
            this.numericUpDown_BLowGrayOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowGrayOptimization.Name = "numericUpDown_BLowGrayOptimization";
            this.numericUpDown_BLowGrayOptimization.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayOptimization.TabIndex = 311;
            this.numericUpDown_BLowGrayOptimization.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayOptimization
            // 
            this.numericUpDown_GLowGrayOptimization.Location = new System.Drawing.Point(303, 114);
            this.numericUpDown_GLowGrayOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowGrayOptimization.Name = "numericUpDown_GLowGrayOptimization";
            this.numericUpDown_GLowGrayOptimization.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayOptimization.TabIndex = 310;
            this.numericUpDown_GLowGrayOptimization.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // checkBox_GradientOptimization
            // 
            this.checkBox_GradientOptimization.AutoEllipsis = true;
            this.checkBox_GradientOptimization.Location = new System.Drawing.Point(11, 512);
            this.checkBox_GradientOptimization.Name = "checkBox_GradientOptimization";
            this.checkBox_GradientOptimization.Size = new System.Drawing.Size(100, 18);
            this.checkBox_GradientOptimization.TabIndex = 304;
            this.checkBox_GradientOptimization.Text = "启用渐变优化";
            this.checkBox_GradientOptimization.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RInflectionPointVoltage
            // 
            this.numericUpDown_RInflectionPointVoltage.Location = new System.Drawing.Point(152, 438);
            this.numericUpDown_RInflectionPointVoltage.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RInflectionPointVoltage.Name = "numericUpDown_RInflectionPointVoltage";
            this.numericUpDown_RInflectionPointVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RInflectionPointVoltage.TabIndex = 294;
            this.numericUpDown_RInflectionPointVoltage.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_GInflectionPointVoltage
            // 
            this.numericUpDown_GInflectionPointVoltage.Location = new System.Drawing.Point(303, 437);
            this.numericUpDown_GInflectionPointVoltage.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GInflectionPointVoltage.Name = "numericUpDown_GInflectionPointVoltage";
            this.numericUpDown_GInflectionPointVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GInflectionPointVoltage.TabIndex = 293;
            this.numericUpDown_GInflectionPointVoltage.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_RSlowSpeedOpen
            // 
            this.numericUpDown_RSlowSpeedOpen.Location = new System.Drawing.Point(152, 411);
            this.numericUpDown_RSlowSpeedOpen.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RSlowSpeedOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RSlowSpeedOpen.Name = "numericUpDown_RSlowSpeedOpen";
            this.numericUpDown_RSlowSpeedOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RSlowSpeedOpen.TabIndex = 294;
            this.numericUpDown_RSlowSpeedOpen.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_BInflectionPointVoltage
            // 
            this.numericUpDown_BInflectionPointVoltage.Location = new System.Drawing.Point(457, 435);
            this.numericUpDown_BInflectionPointVoltage.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BInflectionPointVoltage.Name = "numericUpDown_BInflectionPointVoltage";
            this.numericUpDown_BInflectionPointVoltage.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BInflectionPointVoltage.TabIndex = 292;
            this.numericUpDown_BInflectionPointVoltage.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_GSlowSpeedOpen
            // 
            this.numericUpDown_GSlowSpeedOpen.Location = new System.Drawing.Point(303, 410);
            this.numericUpDown_GSlowSpeedOpen.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_GSlowSpeedOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GSlowSpeedOpen.Name = "numericUpDown_GSlowSpeedOpen";
            this.numericUpDown_GSlowSpeedOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GSlowSpeedOpen.TabIndex = 293;
            this.numericUpDown_GSlowSpeedOpen.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_BSlowSpeedOpen
            // 
            this.numericUpDown_BSlowSpeedOpen.Location = new System.Drawing.Point(457, 408);
            this.numericUpDown_BSlowSpeedOpen.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_BSlowSpeedOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BSlowSpeedOpen.Name = "numericUpDown_BSlowSpeedOpen";
            this.numericUpDown_BSlowSpeedOpen.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BSlowSpeedOpen.TabIndex = 292;
            this.numericUpDown_BSlowSpeedOpen.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // checkBox_BTheFirstLineDarkEnhanceTwo
            // 
            this.checkBox_BTheFirstLineDarkEnhanceTwo.AutoEllipsis = true;
            this.checkBox_BTheFirstLineDarkEnhanceTwo.Location = new System.Drawing.Point(543, 251);
            this.checkBox_BTheFirstLineDarkEnhanceTwo.Name = "checkBox_BTheFirstLineDarkEnhanceTwo";
            this.checkBox_BTheFirstLineDarkEnhanceTwo.Size = new System.Drawing.Size(68, 18);
            this.checkBox_BTheFirstLineDarkEnhanceTwo.TabIndex = 288;
            this.checkBox_BTheFirstLineDarkEnhanceTwo.Text = "增强";
            this.checkBox_BTheFirstLineDarkEnhanceTwo.UseVisualStyleBackColor = true;
            // 
            // checkBox_BTheFirstLineDarkEnhanceOne
            // 
            this.checkBox_BTheFirstLineDarkEnhanceOne.AutoEllipsis = true;
            this.checkBox_BTheFirstLineDarkEnhanceOne.Location = new System.Drawing.Point(543, 224);
            this.checkBox_BTheFirstLineDarkEnhanceOne.Name = "checkBox_BTheFirstLineDarkEnhanceOne";
            this.checkBox_BTheFirstLineDarkEnhanceOne.Size = new System.Drawing.Size(68, 18);
            this.checkBox_BTheFirstLineDarkEnhanceOne.TabIndex = 288;
            this.checkBox_BTheFirstLineDarkEnhanceOne.Text = "增强";
            this.checkBox_BTheFirstLineDarkEnhanceOne.UseVisualStyleBackColor = true;
            // 
            // checkBox_GTheFirstLineDarkEnhanceTwo
            // 
            this.checkBox_GTheFirstLineDarkEnhanceTwo.AutoEllipsis = true;
            this.checkBox_GTheFirstLineDarkEnhanceTwo.Location = new System.Drawing.Point(386, 251);
            this.checkBox_GTheFirstLineDarkEnhanceTwo.Name = "checkBox_GTheFirstLineDarkEnhanceTwo";
            this.checkBox_GTheFirstLineDarkEnhanceTwo.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GTheFirstLineDarkEnhanceTwo.TabIndex = 287;
            this.checkBox_GTheFirstLineDarkEnhanceTwo.Text = "增强";
            this.checkBox_GTheFirstLineDarkEnhanceTwo.UseVisualStyleBackColor = true;
            // 
            // checkBox_GTheFirstLineDarkEnhanceOne
            // 
            this.checkBox_GTheFirstLineDarkEnhanceOne.AutoEllipsis = true;
            this.checkBox_GTheFirstLineDarkEnhanceOne.Location = new System.Drawing.Point(386, 224);
            this.checkBox_GTheFirstLineDarkEnhanceOne.Name = "checkBox_GTheFirstLineDarkEnhanceOne";
            this.checkBox_GTheFirstLineDarkEnhanceOne.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GTheFirstLineDarkEnhanceOne.TabIndex = 287;
            this.checkBox_GTheFirstLineDarkEnhanceOne.Text = "增强";
            this.checkBox_GTheFirstLineDarkEnhanceOne.UseVisualStyleBackColor = true;
            // 
            // checkBox_RTheFirstLineDarkEnhanceTwo
            // 
            this.checkBox_RTheFirstLineDarkEnhanceTwo.AutoEllipsis = true;
            this.checkBox_RTheFirstLineDarkEnhanceTwo.Location = new System.Drawing.Point(235, 251);
            this.checkBox_RTheFirstLineDarkEnhanceTwo.Name = "checkBox_RTheFirstLineDarkEnhanceTwo";
            this.checkBox_RTheFirstLineDarkEnhanceTwo.Size = new System.Drawing.Size(65, 18);
            this.checkBox_RTheFirstLineDarkEnhanceTwo.TabIndex = 286;
            this.checkBox_RTheFirstLineDarkEnhanceTwo.Text = "增强";
            this.checkBox_RTheFirstLineDarkEnhanceTwo.UseVisualStyleBackColor = true;
            // 
            // checkBox_RTheFirstLineDarkEnhanceOne
            // 
            this.checkBox_RTheFirstLineDarkEnhanceOne.AutoEllipsis = true;
            this.checkBox_RTheFirstLineDarkEnhanceOne.Location = new System.Drawing.Point(235, 224);
            this.checkBox_RTheFirstLineDarkEnhanceOne.Name = "checkBox_RTheFirstLineDarkEnhanceOne";
            this.checkBox_RTheFirstLineDarkEnhanceOne.Size = new System.Drawing.Size(65, 18);
            this.checkBox_RTheFirstLineDarkEnhanceOne.TabIndex = 286;
            this.checkBox_RTheFirstLineDarkEnhanceOne.Text = "增强";
            this.checkBox_RTheFirstLineDarkEnhanceOne.UseVisualStyleBackColor = true;
            // 
            // label_CouplingEnhance
            // 
            this.label_CouplingEnhance.Location = new System.Drawing.Point(9, 491);
            this.label_CouplingEnhance.Name = "label_CouplingEnhance";
            this.label_CouplingEnhance.Size = new System.Drawing.Size(109, 18);
            this.label_CouplingEnhance.TabIndex = 280;
            this.label_CouplingEnhance.Text = "耦合增强：";
            // 
            // label_LowGrayColorCompensation
            // 
            this.label_LowGrayColorCompensation.Location = new System.Drawing.Point(9, 307);
            this.label_LowGrayColorCompensation.Name = "label_LowGrayColorCompensation";
            this.label_LowGrayColorCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_LowGrayColorCompensation.TabIndex = 280;
            this.label_LowGrayColorCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust
            // 
            this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust.Location = new System.Drawing.Point(457, 275);
            this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust.Name = "numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust";
            this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust.TabIndex = 269;
            this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_BTheFirstLineDarkEnhanceTwo
            // 
            this.numericUpDown_BTheFirstLineDarkEnhanceTwo.Location = new System.Drawing.Point(457, 248);
            this.numericUpDown_BTheFirstLineDarkEnhanceTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFirstLineDarkEnhanceTwo.Name = "numericUpDown_BTheFirstLineDarkEnhanceTwo";
            this.numericUpDown_BTheFirstLineDarkEnhanceTwo.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkEnhanceTwo.TabIndex = 269;
            this.numericUpDown_BTheFirstLineDarkEnhanceTwo.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_BTheFirstLineDarkEnhanceOne
            // 
            this.numericUpDown_BTheFirstLineDarkEnhanceOne.Location = new System.Drawing.Point(457, 221);
            this.numericUpDown_BTheFirstLineDarkEnhanceOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFirstLineDarkEnhanceOne.Name = "numericUpDown_BTheFirstLineDarkEnhanceOne";
            this.numericUpDown_BTheFirstLineDarkEnhanceOne.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkEnhanceOne.TabIndex = 269;
            this.numericUpDown_BTheFirstLineDarkEnhanceOne.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_BTheFirstLineDarkCompensationTime
            // 
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Location = new System.Drawing.Point(457, 194);
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Name = "numericUpDown_BTheFirstLineDarkCompensationTime";
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkCompensationTime.TabIndex = 269;
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // comboBox_RBlackScreenEnergyConservation
            // 
            this.comboBox_RBlackScreenEnergyConservation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RBlackScreenEnergyConservation.FormattingEnabled = true;
            this.comboBox_RBlackScreenEnergyConservation.Location = new System.Drawing.Point(152, 465);
            this.comboBox_RBlackScreenEnergyConservation.Name = "comboBox_RBlackScreenEnergyConservation";
            this.comboBox_RBlackScreenEnergyConservation.Size = new System.Drawing.Size(103, 20);
            this.comboBox_RBlackScreenEnergyConservation.TabIndex = 276;
            // 
            // label_TheFirstLineDarkEnhanceTwoAdjust
            // 
            this.label_TheFirstLineDarkEnhanceTwoAdjust.Location = new System.Drawing.Point(9, 280);
            this.label_TheFirstLineDarkEnhanceTwoAdjust.Name = "label_TheFirstLineDarkEnhanceTwoAdjust";
            this.label_TheFirstLineDarkEnhanceTwoAdjust.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineDarkEnhanceTwoAdjust.TabIndex = 203;
            this.label_TheFirstLineDarkEnhanceTwoAdjust.Text = "第一行偏暗增强二微调：";
            // 
            // label_TheFirstLineDarkEnhanceTwo
            // 
            this.label_TheFirstLineDarkEnhanceTwo.Location = new System.Drawing.Point(9, 253);
            this.label_TheFirstLineDarkEnhanceTwo.Name = "label_TheFirstLineDarkEnhanceTwo";
            this.label_TheFirstLineDarkEnhanceTwo.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineDarkEnhanceTwo.TabIndex = 203;
            this.label_TheFirstLineDarkEnhanceTwo.Text = "第一行偏暗增强二：";
            // 
            // label_TheFirstLineDarkEnhanceOne
            // 
            this.label_TheFirstLineDarkEnhanceOne.Location = new System.Drawing.Point(9, 226);
            this.label_TheFirstLineDarkEnhanceOne.Name = "label_TheFirstLineDarkEnhanceOne";
            this.label_TheFirstLineDarkEnhanceOne.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineDarkEnhanceOne.TabIndex = 203;
            this.label_TheFirstLineDarkEnhanceOne.Text = "第一行偏暗增强一：";
            // 
            // label_TheFirstLineDarkCompensationTime
            // 
            this.label_TheFirstLineDarkCompensationTime.Location = new System.Drawing.Point(9, 199);
            this.label_TheFirstLineDarkCompensationTime.Name = "label_TheFirstLineDarkCompensationTime";
            this.label_TheFirstLineDarkCompensationTime.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineDarkCompensationTime.Text = "第一行偏暗补偿时间：";
            // 
            // numericUpDown_BCouplingOptimizationTwoAdjust
            // 
            this.numericUpDown_BCouplingOptimizationTwoAdjust.Location = new System.Drawing.Point(457, 382);
            this.numericUpDown_BCouplingOptimizationTwoAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationTwoAdjust.Name = "numericUpDown_BCouplingOptimizationTwoAdjust";
            this.numericUpDown_BCouplingOptimizationTwoAdjust.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationTwoAdjust.TabIndex = 274;
            // 
            // numericUpDown_BCouplingOptimizationTwo
            // 
            this.numericUpDown_BCouplingOptimizationTwo.Location = new System.Drawing.Point(457, 355);
            this.numericUpDown_BCouplingOptimizationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationTwo.Name = "numericUpDown_BCouplingOptimizationTwo";
            this.numericUpDown_BCouplingOptimizationTwo.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationTwo.TabIndex = 274;
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(457, 328);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 274;
            // 
            // label_BlackScreenEnergyConservation
            // 
            this.label_BlackScreenEnergyConservation.Location = new System.Drawing.Point(9, 466);
            this.label_BlackScreenEnergyConservation.Name = "label_BlackScreenEnergyConservation";
            this.label_BlackScreenEnergyConservation.Size = new System.Drawing.Size(109, 18);
            this.label_BlackScreenEnergyConservation.TabIndex = 275;
            this.label_BlackScreenEnergyConservation.Text = "黑屏节能模式：";
            // 
            // numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust
            // 
            this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust.Location = new System.Drawing.Point(152, 276);
            this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust.Name = "numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust";
            this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust.TabIndex = 204;
            this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_RTheFirstLineDarkEnhanceTwo
            // 
            this.numericUpDown_RTheFirstLineDarkEnhanceTwo.Location = new System.Drawing.Point(152, 249);
            this.numericUpDown_RTheFirstLineDarkEnhanceTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFirstLineDarkEnhanceTwo.Name = "numericUpDown_RTheFirstLineDarkEnhanceTwo";
            this.numericUpDown_RTheFirstLineDarkEnhanceTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkEnhanceTwo.TabIndex = 204;
            this.numericUpDown_RTheFirstLineDarkEnhanceTwo.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_RTheFirstLineDarkEnhanceOne
            // 
            this.numericUpDown_RTheFirstLineDarkEnhanceOne.Location = new System.Drawing.Point(152, 222);
            this.numericUpDown_RTheFirstLineDarkEnhanceOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFirstLineDarkEnhanceOne.Name = "numericUpDown_RTheFirstLineDarkEnhanceOne";
            this.numericUpDown_RTheFirstLineDarkEnhanceOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkEnhanceOne.TabIndex = 204;
            this.numericUpDown_RTheFirstLineDarkEnhanceOne.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust
            // 
            this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust.Location = new System.Drawing.Point(303, 276);
            this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust.Name = "numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust";
            this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust.TabIndex = 268;
            this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numericUpDown_GTheFirstLineDarkEnhanceTwo
            // 
            this.numericUpDown_GTheFirstLineDarkEnhanceTwo.Location = new System.Drawing.Point(303, 249);
            this.numericUpDown_GTheFirstLineDarkEnhanceTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFirstLineDarkEnhanceTwo.Name = "numericUpDown_GTheFirstLineDarkEnhanceTwo";
            this.numericUpDown_GTheFirstLineDarkEnhanceTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkEnhanceTwo.TabIndex = 268;
            this.numericUpDown_GTheFirstLineDarkEnhanceTwo.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_RTheFirstLineDarkCompensationTime
            // 
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Location = new System.Drawing.Point(152, 195);
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Name = "numericUpDown_RTheFirstLineDarkCompensationTime";
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkCompensationTime.TabIndex = 204;
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_GTheFirstLineDarkEnhanceOne
            // 
            this.numericUpDown_GTheFirstLineDarkEnhanceOne.Location = new System.Drawing.Point(303, 222);
            this.numericUpDown_GTheFirstLineDarkEnhanceOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFirstLineDarkEnhanceOne.Name = "numericUpDown_GTheFirstLineDarkEnhanceOne";
            this.numericUpDown_GTheFirstLineDarkEnhanceOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkEnhanceOne.TabIndex = 268;
            this.numericUpDown_GTheFirstLineDarkEnhanceOne.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayColorCompensation
            // 
            this.numericUpDown_BLowGrayColorCompensation.Location = new System.Drawing.Point(457, 302);
            this.numericUpDown_BLowGrayColorCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayColorCompensation.Name = "numericUpDown_BLowGrayColorCompensation";
            this.numericUpDown_BLowGrayColorCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GTheFirstLineDarkCompensationTime
            // 
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Location = new System.Drawing.Point(303, 195);
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Name = "numericUpDown_GTheFirstLineDarkCompensationTime";
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkCompensationTime.TabIndex = 268;
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayColorCompensation
            // 
            this.numericUpDown_RLowGrayColorCompensation.Location = new System.Drawing.Point(152, 303);
            this.numericUpDown_RLowGrayColorCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayColorCompensation.Name = "numericUpDown_RLowGrayColorCompensation";
            this.numericUpDown_RLowGrayColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayColorCompensation.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationTwoAdjust
            // 
            this.numericUpDown_GCouplingOptimizationTwoAdjust.Location = new System.Drawing.Point(303, 383);
            this.numericUpDown_GCouplingOptimizationTwoAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationTwoAdjust.Name = "numericUpDown_GCouplingOptimizationTwoAdjust";
            this.numericUpDown_GCouplingOptimizationTwoAdjust.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationTwoAdjust.TabIndex = 273;
            // 
            // numericUpDown_GCouplingOptimizationTwo
            // 
            this.numericUpDown_GCouplingOptimizationTwo.Location = new System.Drawing.Point(303, 356);
            this.numericUpDown_GCouplingOptimizationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationTwo.Name = "numericUpDown_GCouplingOptimizationTwo";
            this.numericUpDown_GCouplingOptimizationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationTwo.TabIndex = 273;
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(303, 329);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 273;
            // 
            // numericUpDown_GLowGrayColorCompensation
            // 
            this.numericUpDown_GLowGrayColorCompensation.Location = new System.Drawing.Point(303, 302);
            this.numericUpDown_GLowGrayColorCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayColorCompensation.Name = "numericUpDown_GLowGrayColorCompensation";
            this.numericUpDown_GLowGrayColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayColorCompensation.TabIndex = 208;
            // 
            // numericUpDown_BBlankingTime
            // 
            this.numericUpDown_BBlankingTime.Location = new System.Drawing.Point(457, 61);
            this.numericUpDown_BBlankingTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BBlankingTime.Name = "numericUpDown_BBlankingTime";
            this.numericUpDown_BBlankingTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BBlankingTime.TabIndex = 267;
            this.numericUpDown_BBlankingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingTime
            // 
            this.numericUpDown_GBlankingTime.Location = new System.Drawing.Point(303, 61);
            this.numericUpDown_GBlankingTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GBlankingTime.Name = "numericUpDown_GBlankingTime";
            this.numericUpDown_GBlankingTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GBlankingTime.TabIndex = 266;
            this.numericUpDown_GBlankingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(152, 554);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.CrystalButton_GetRidOfTheBadPoints_Click);
            // 
            // label_InflectionPointVoltage
            // 
            this.label_InflectionPointVoltage.Location = new System.Drawing.Point(9, 441);
            this.label_InflectionPointVoltage.Name = "label_InflectionPointVoltage";
            this.label_InflectionPointVoltage.Size = new System.Drawing.Size(109, 18);
            this.label_InflectionPointVoltage.TabIndex = 220;
            this.label_InflectionPointVoltage.Text = "拐点电压：";
            // 
            // label_SlowSpeedOpen
            // 
            this.label_SlowSpeedOpen.Location = new System.Drawing.Point(9, 414);
            this.label_SlowSpeedOpen.Name = "label_SlowSpeedOpen";
            this.label_SlowSpeedOpen.Size = new System.Drawing.Size(109, 18);
            this.label_SlowSpeedOpen.TabIndex = 220;
            this.label_SlowSpeedOpen.Text = "慢速开启：";
            // 
            // checkBox_BCouplingOptimizationTwoAdjust
            // 
            this.checkBox_BCouplingOptimizationTwoAdjust.AutoEllipsis = true;
            this.checkBox_BCouplingOptimizationTwoAdjust.Location = new System.Drawing.Point(543, 386);
            this.checkBox_BCouplingOptimizationTwoAdjust.Name = "checkBox_BCouplingOptimizationTwoAdjust";
            this.checkBox_BCouplingOptimizationTwoAdjust.Size = new System.Drawing.Size(65, 18);
            this.checkBox_BCouplingOptimizationTwoAdjust.TabIndex = 217;
            this.checkBox_BCouplingOptimizationTwoAdjust.Text = "启用";
            this.checkBox_BCouplingOptimizationTwoAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCouplingOptimizationTwo
            // 
            this.checkBox_BCouplingOptimizationTwo.AutoEllipsis = true;
            this.checkBox_BCouplingOptimizationTwo.Location = new System.Drawing.Point(543, 359);
            this.checkBox_BCouplingOptimizationTwo.Name = "checkBox_BCouplingOptimizationTwo";
            this.checkBox_BCouplingOptimizationTwo.Size = new System.Drawing.Size(65, 18);
            this.checkBox_BCouplingOptimizationTwo.TabIndex = 217;
            this.checkBox_BCouplingOptimizationTwo.Text = "启用";
            this.checkBox_BCouplingOptimizationTwo.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingOptimizationTwoAdjust
            // 
            this.checkBox_GCouplingOptimizationTwoAdjust.AutoEllipsis = true;
            this.checkBox_GCouplingOptimizationTwoAdjust.Location = new System.Drawing.Point(386, 386);
            this.checkBox_GCouplingOptimizationTwoAdjust.Name = "checkBox_GCouplingOptimizationTwoAdjust";
            this.checkBox_GCouplingOptimizationTwoAdjust.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GCouplingOptimizationTwoAdjust.TabIndex = 217;
            this.checkBox_GCouplingOptimizationTwoAdjust.Text = "启用";
            this.checkBox_GCouplingOptimizationTwoAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingOptimizationTwo
            // 
            this.checkBox_GCouplingOptimizationTwo.AutoEllipsis = true;
            this.checkBox_GCouplingOptimizationTwo.Location = new System.Drawing.Point(386, 359);
            this.checkBox_GCouplingOptimizationTwo.Name = "checkBox_GCouplingOptimizationTwo";
            this.checkBox_GCouplingOptimizationTwo.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GCouplingOptimizationTwo.TabIndex = 217;
            this.checkBox_GCouplingOptimizationTwo.Text = "启用";
            this.checkBox_GCouplingOptimizationTwo.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimizationTwoAdjust
            // 
            this.checkBox_RCouplingOptimizationTwoAdjust.AutoEllipsis = true;
            this.checkBox_RCouplingOptimizationTwoAdjust.Location = new System.Drawing.Point(235, 386);
            this.checkBox_RCouplingOptimizationTwoAdjust.Name = "checkBox_RCouplingOptimizationTwoAdjust";
            this.checkBox_RCouplingOptimizationTwoAdjust.Size = new System.Drawing.Size(65, 18);
            this.checkBox_RCouplingOptimizationTwoAdjust.TabIndex = 217;
            this.checkBox_RCouplingOptimizationTwoAdjust.Text = "启用";
            this.checkBox_RCouplingOptimizationTwoAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimizationTwo
            // 
            this.checkBox_RCouplingOptimizationTwo.AutoEllipsis = true;
            this.checkBox_RCouplingOptimizationTwo.Location = new System.Drawing.Point(235, 359);
            this.checkBox_RCouplingOptimizationTwo.Name = "checkBox_RCouplingOptimizationTwo";
            this.checkBox_RCouplingOptimizationTwo.Size = new System.Drawing.Size(65, 18);
            this.checkBox_RCouplingOptimizationTwo.TabIndex = 217;
            this.checkBox_RCouplingOptimizationTwo.Text = "启用";
            this.checkBox_RCouplingOptimizationTwo.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingEnhance
            // 
            this.checkBox_RCouplingEnhance.AutoEllipsis = true;
            this.checkBox_RCouplingEnhance.Location = new System.Drawing.Point(152, 491);
            this.checkBox_RCouplingEnhance.Name = "checkBox_RCouplingEnhance";
            this.checkBox_RCouplingEnhance.Size = new System.Drawing.Size(65, 18);
            this.checkBox_RCouplingEnhance.TabIndex = 217;
            this.checkBox_RCouplingEnhance.Text = "启用";
            this.checkBox_RCouplingEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingEnhance
            // 
            this.checkBox_GCouplingEnhance.AutoEllipsis = true;
            this.checkBox_GCouplingEnhance.Checked = true;
            this.checkBox_GCouplingEnhance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GCouplingEnhance.Location = new System.Drawing.Point(303, 490);
            this.checkBox_GCouplingEnhance.Name = "checkBox_GCouplingEnhance";
            this.checkBox_GCouplingEnhance.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GCouplingEnhance.TabIndex = 218;
            this.checkBox_GCouplingEnhance.Text = "启用";
            this.checkBox_GCouplingEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCouplingEnhance
            // 
            this.checkBox_BCouplingEnhance.AutoEllipsis = true;
            this.checkBox_BCouplingEnhance.Checked = true;
            this.checkBox_BCouplingEnhance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BCouplingEnhance.Location = new System.Drawing.Point(457, 488);
            this.checkBox_BCouplingEnhance.Name = "checkBox_BCouplingEnhance";
            this.checkBox_BCouplingEnhance.Size = new System.Drawing.Size(68, 18);
            this.checkBox_BCouplingEnhance.TabIndex = 219;
            this.checkBox_BCouplingEnhance.Text = "启用";
            this.checkBox_BCouplingEnhance.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationTwoAdjust
            // 
            this.label_CouplingOptimizationTwoAdjust.Location = new System.Drawing.Point(9, 386);
            this.label_CouplingOptimizationTwoAdjust.Name = "label_CouplingOptimizationTwoAdjust";
            this.label_CouplingOptimizationTwoAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_CouplingOptimizationTwoAdjust.TabIndex = 211;
            this.label_CouplingOptimizationTwoAdjust.Text = "耦合优化二微调：";
            // 
            // label_CouplingOptimizationTwo
            // 
            this.label_CouplingOptimizationTwo.Location = new System.Drawing.Point(9, 359);
            this.label_CouplingOptimizationTwo.Name = "label_CouplingOptimizationTwo";
            this.label_CouplingOptimizationTwo.Size = new System.Drawing.Size(109, 18);
            this.label_CouplingOptimizationTwo.TabIndex = 211;
            this.label_CouplingOptimizationTwo.Text = "耦合优化二：";
            // 
            // label_CouplingOptimizationOne
            // 
            this.label_CouplingOptimizationOne.Location = new System.Drawing.Point(9, 332);
            this.label_CouplingOptimizationOne.Name = "label_CouplingOptimizationOne";
            this.label_CouplingOptimizationOne.Size = new System.Drawing.Size(109, 18);
            this.label_CouplingOptimizationOne.TabIndex = 211;
            this.label_CouplingOptimizationOne.Text = "耦合优化一：";
            // 
            // numericUpDown_RCouplingOptimizationTwoAdjust
            // 
            this.numericUpDown_RCouplingOptimizationTwoAdjust.Location = new System.Drawing.Point(152, 384);
            this.numericUpDown_RCouplingOptimizationTwoAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationTwoAdjust.Name = "numericUpDown_RCouplingOptimizationTwoAdjust";
            this.numericUpDown_RCouplingOptimizationTwoAdjust.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationTwoAdjust.TabIndex = 215;
            // 
            // numericUpDown_RCouplingOptimizationTwo
            // 
            this.numericUpDown_RCouplingOptimizationTwo.Location = new System.Drawing.Point(152, 357);
            this.numericUpDown_RCouplingOptimizationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationTwo.Name = "numericUpDown_RCouplingOptimizationTwo";
            this.numericUpDown_RCouplingOptimizationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationTwo.TabIndex = 215;
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(152, 330);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 215;
            // 
            // numericUpDown_RBlankingTime
            // 
            this.numericUpDown_RBlankingTime.Location = new System.Drawing.Point(152, 61);
            this.numericUpDown_RBlankingTime.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RBlankingTime.Name = "numericUpDown_RBlankingTime";
            this.numericUpDown_RBlankingTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RBlankingTime.TabIndex = 202;
            this.numericUpDown_RBlankingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_BlankingTime
            // 
            this.label_BlankingTime.Location = new System.Drawing.Point(9, 62);
            this.label_BlankingTime.Name = "label_BlankingTime";
            this.label_BlankingTime.Size = new System.Drawing.Size(109, 18);
            this.label_BlankingTime.TabIndex = 201;
            this.label_BlankingTime.Text = "消隐时间：";
            // 
            // label_BlankingGrade
            // 
            this.label_BlankingGrade.Location = new System.Drawing.Point(9, 35);
            this.label_BlankingGrade.Name = "label_BlankingGrade";
            this.label_BlankingGrade.Size = new System.Drawing.Size(109, 18);
            this.label_BlankingGrade.TabIndex = 188;
            this.label_BlankingGrade.Text = "消隐等级：";
            // 
            // numericUpDown_BTheFirstLineDarkCompensation
            // 
            this.numericUpDown_BTheFirstLineDarkCompensation.Location = new System.Drawing.Point(457, 141);
            this.numericUpDown_BTheFirstLineDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFirstLineDarkCompensation.Name = "numericUpDown_BTheFirstLineDarkCompensation";
            this.numericUpDown_BTheFirstLineDarkCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkCompensation.TabIndex = 194;
            this.numericUpDown_BTheFirstLineDarkCompensation.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingGrade
            // 
            this.numericUpDown_BBlankingGrade.Location = new System.Drawing.Point(457, 34);
            this.numericUpDown_BBlankingGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BBlankingGrade.Name = "numericUpDown_BBlankingGrade";
            this.numericUpDown_BBlankingGrade.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BBlankingGrade.TabIndex = 195;
            this.numericUpDown_BBlankingGrade.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // numericUpDown_GTheFirstLineDarkCompensation
            // 
            this.numericUpDown_GTheFirstLineDarkCompensation.Location = new System.Drawing.Point(303, 140);
            this.numericUpDown_GTheFirstLineDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFirstLineDarkCompensation.Name = "numericUpDown_GTheFirstLineDarkCompensation";
            this.numericUpDown_GTheFirstLineDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkCompensation.TabIndex = 196;
            this.numericUpDown_GTheFirstLineDarkCompensation.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDown_RTheFirstLineDarkCompensation
            // 
            this.numericUpDown_RTheFirstLineDarkCompensation.Location = new System.Drawing.Point(152, 141);
            this.numericUpDown_RTheFirstLineDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFirstLineDarkCompensation.Name = "numericUpDown_RTheFirstLineDarkCompensation";
            this.numericUpDown_RTheFirstLineDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkCompensation.TabIndex = 197;
            this.numericUpDown_RTheFirstLineDarkCompensation.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayOptimization
            // 
            this.numericUpDown_RLowGrayOptimization.Location = new System.Drawing.Point(152, 114);
            this.numericUpDown_RLowGrayOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowGrayOptimization.Name = "numericUpDown_RLowGrayOptimization";
            this.numericUpDown_RLowGrayOptimization.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayOptimization.TabIndex = 198;
            this.numericUpDown_RLowGrayOptimization.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayUniformity
            // 
            this.numericUpDown_LowGrayUniformity.Location = new System.Drawing.Point(152, 87);
            this.numericUpDown_LowGrayUniformity.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowGrayUniformity.Name = "numericUpDown_LowGrayUniformity";
            this.numericUpDown_LowGrayUniformity.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayUniformity.TabIndex = 198;
            this.numericUpDown_LowGrayUniformity.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingGrade
            // 
            this.numericUpDown_GBlankingGrade.Location = new System.Drawing.Point(303, 34);
            this.numericUpDown_GBlankingGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GBlankingGrade.Name = "numericUpDown_GBlankingGrade";
            this.numericUpDown_GBlankingGrade.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GBlankingGrade.TabIndex = 199;
            this.numericUpDown_GBlankingGrade.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // numericUpDown_RBlankingGrade
            // 
            this.numericUpDown_RBlankingGrade.Location = new System.Drawing.Point(152, 33);
            this.numericUpDown_RBlankingGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RBlankingGrade.Name = "numericUpDown_RBlankingGrade";
            this.numericUpDown_RBlankingGrade.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RBlankingGrade.TabIndex = 200;
            this.numericUpDown_RBlankingGrade.Value = new decimal(new int[] { 31, 0, 0, 0 });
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
            // label_TheFirstLineDarkCompensation
            // 
            this.label_TheFirstLineDarkCompensation.Location = new System.Drawing.Point(9, 143);
            this.label_TheFirstLineDarkCompensation.Name = "label_TheFirstLineDarkCompensation";
            this.label_TheFirstLineDarkCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_TheFirstLineDarkCompensation.TabIndex = 191;
            this.label_TheFirstLineDarkCompensation.Text = "第一行偏暗补偿：";
            // 
            // label_LowGrayOptimization
            // 
            this.label_LowGrayOptimization.Location = new System.Drawing.Point(9, 117);
            this.label_LowGrayOptimization.Name = "label_LowGrayOptimization";
            this.label_LowGrayOptimization.Size = new System.Drawing.Size(109, 18);
            this.label_LowGrayOptimization.TabIndex = 193;
            this.label_LowGrayOptimization.Text = "低灰优化：";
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
            // label_LowGrayUniformity
            // 
            this.label_LowGrayUniformity.Location = new System.Drawing.Point(9, 90);
            this.label_LowGrayUniformity.Name = "label_LowGrayUniformity";
            this.label_LowGrayUniformity.Size = new System.Drawing.Size(137, 18);
            this.label_LowGrayUniformity.TabIndex = 193;
            this.label_LowGrayUniformity.Text = "低灰均匀性(RGB同步)：";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(6, 427);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 155);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(540, 594);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 596);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(430, 596);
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
            // UC_ICND2168Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICND2168Extend";
            this.Size = new System.Drawing.Size(1277, 627);
            this.Load += new System.EventHandler(this.UC_ICND2168Extend_Load);
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensationAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensationAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensationAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkEnhanceTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkEnhanceOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwoAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkEnhanceTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkEnhanceOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkEnhanceTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkEnhanceOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwoAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwoAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingGrade)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingTime;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.Label label_SlowSpeedOpen;
        private System.Windows.Forms.CheckBox checkBox_RCouplingEnhance;
        private System.Windows.Forms.CheckBox checkBox_GCouplingEnhance;
        private System.Windows.Forms.CheckBox checkBox_BCouplingEnhance;
        private System.Windows.Forms.Label label_CouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkCompensationTime;
        private System.Windows.Forms.Label label_TheFirstLineDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingTime;
        private System.Windows.Forms.Label label_BlankingTime;
        private System.Windows.Forms.Label label_BlankingGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingGrade;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_TheFirstLineDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_LowGrayUniformity;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.Label label_BlackScreenEnergyConservation;
        private Nova.Control.ComboBoxWithTooltip comboBox_RBlackScreenEnergyConservation;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_LowGrayColorCompensation;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.NumericUpDown numericUpDown_RSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BSlowSpeedOpen;
        private System.Windows.Forms.CheckBox checkBox_BTheFirstLineDarkEnhanceOne;
        private System.Windows.Forms.CheckBox checkBox_GTheFirstLineDarkEnhanceOne;
        private System.Windows.Forms.CheckBox checkBox_RTheFirstLineDarkEnhanceOne;
        private System.Windows.Forms.CheckBox checkBox_GradientOptimization;
        private Nova.Control.ComboBoxWithTooltip comboBox_BBlackScreenEnergyConservation;
        private Nova.Control.ComboBoxWithTooltip comboBox_GBlackScreenEnergyConservation;
        private System.Windows.Forms.CheckBox checkBox_CurrentVerifiCationMode;
        private System.Windows.Forms.Label label_TheFirstLineDarkCompensationAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkCompensationAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkCompensationAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkCompensationAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayOptimization;
        private System.Windows.Forms.Label label_LowGrayOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkEnhanceOne;
        private System.Windows.Forms.Label label_TheFirstLineDarkEnhanceOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkEnhanceOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkEnhanceOne;
        private System.Windows.Forms.CheckBox checkBox_BTheFirstLineDarkEnhanceTwo;
        private System.Windows.Forms.CheckBox checkBox_GTheFirstLineDarkEnhanceTwo;
        private System.Windows.Forms.CheckBox checkBox_RTheFirstLineDarkEnhanceTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkEnhanceTwo;
        private System.Windows.Forms.Label label_TheFirstLineDarkEnhanceTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkEnhanceTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkEnhanceTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkEnhanceTwoAdjust;
        private System.Windows.Forms.Label label_TheFirstLineDarkEnhanceTwoAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkEnhanceTwoAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkEnhanceTwoAdjust;
        private System.Windows.Forms.Label label_CouplingEnhance;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationTwo;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationTwo;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationTwo;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationTwo;
        private System.Windows.Forms.Label label_CouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RInflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_GInflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_BInflectionPointVoltage;
        private System.Windows.Forms.Label label_InflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationTwoAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationTwoAdjust;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationTwoAdjust;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationTwoAdjust;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationTwoAdjust;
        private System.Windows.Forms.Label label_CouplingOptimizationTwoAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationTwoAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_RemoveBadPointsMode;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
    }
}
