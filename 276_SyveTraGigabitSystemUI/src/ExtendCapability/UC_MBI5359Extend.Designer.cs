namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_MBI5359Extend
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_R;
        private System.Windows.Forms.Label label_G;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.Label label_openDetectPower;
        private System.Windows.Forms.Label label_LEDThreadHold;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_IstwoWayTransmission;
        private System.Windows.Forms.CheckBox checkBox_IsGhostRemovalEnhance;
        private System.Windows.Forms.CheckBox checkBox_IsSavePower;
        private System.Windows.Forms.Label label_FineGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_FineGrade;
        private System.Windows.Forms.Label label_CoarseGrade;
        private System.Windows.Forms.CheckBox checkBox_IsAmplifyCurrent;
        private System.Windows.Forms.Label label_AdvancedLowGayCompensation;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.GroupBox groupBox_GobleReg1;
        private System.Windows.Forms.TextBox textBox_Global1_Register2_High;
        private System.Windows.Forms.TextBox textBox_Global1_Register3_Low;
        private System.Windows.Forms.Label label_GobleReg1Low;
        private System.Windows.Forms.TextBox textBox_Global1_Register2_Low;
        private System.Windows.Forms.Label label_GobleReg1hight;
        private System.Windows.Forms.TextBox textBox_Global1_Register1_High;
        private System.Windows.Forms.Label label_GobleReg1Group3;
        private System.Windows.Forms.TextBox textBox_Global1_Register1_Low;
        private System.Windows.Forms.Label label_GobleReg1Group2;
        private System.Windows.Forms.Label label_GobleReg1Group1;
        private System.Windows.Forms.TextBox textBox_Global1_Register3_high;
        private System.Windows.Forms.GroupBox groupBox_GobleReg2;
        private System.Windows.Forms.TextBox textBox_Global2_Register2_High;
        private System.Windows.Forms.TextBox textBox_Global2_Register3_Low;
        private System.Windows.Forms.Label label_GobleReg2Low;
        private System.Windows.Forms.TextBox textBox_Global2_Register2_Low;
        private System.Windows.Forms.Label label_GobleReg2High;
        private System.Windows.Forms.TextBox textBox_Global2_Register1_High;
        private System.Windows.Forms.Label label_GobleReg2Group3;
        private System.Windows.Forms.TextBox textBox_Global2_Register1_Low;
        private System.Windows.Forms.Label label_GobleReg2Group2;
        private System.Windows.Forms.Label label_GobleReg2Group1;
        private System.Windows.Forms.TextBox textBox_Global2_Register3_high;
        private System.Windows.Forms.GroupBox groupBox_GobleReg3;
        private System.Windows.Forms.TextBox textBox_Global3_Register2_High;
        private System.Windows.Forms.TextBox textBox_Global3_Register3_Low;
        private System.Windows.Forms.Label label_GobleReg3Low;
        private System.Windows.Forms.TextBox textBox_Global3_Register2_Low;
        private System.Windows.Forms.Label label_GobleReg3High;
        private System.Windows.Forms.TextBox textBox_Global3_Register1_High;
        private System.Windows.Forms.Label label_GobleReg3Group3;
        private System.Windows.Forms.TextBox textBox_Global3_Register1_Low;
        private System.Windows.Forms.Label label_GobleReg3Group2;
        private System.Windows.Forms.Label label_GobleReg3Group1;
        private System.Windows.Forms.TextBox textBox_Global3_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_RedReg1;
        private System.Windows.Forms.TextBox textBox_R1_Register2_High;
        private System.Windows.Forms.TextBox textBox_R1_Register3_Low;
        private System.Windows.Forms.Label label_RedReg1Low;
        private System.Windows.Forms.TextBox textBox_R1_Register2_Low;
        private System.Windows.Forms.Label label_RedReg1High;
        private System.Windows.Forms.TextBox textBox_R1_Register1_High;
        private System.Windows.Forms.Label label_RedReg1Group3;
        private System.Windows.Forms.TextBox textBox_R1_Register1_Low;
        private System.Windows.Forms.Label label_RedReg1Group2;
        private System.Windows.Forms.Label label_RedReg1Group1;
        private System.Windows.Forms.TextBox textBox_R1_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_GreenReg1;
        private System.Windows.Forms.TextBox textBox_G1_Register2_High;
        private System.Windows.Forms.TextBox textBox_G1_Register3_Low;
        private System.Windows.Forms.Label label_GreenReg1Low;
        private System.Windows.Forms.TextBox textBox_G1_Register2_Low;
        private System.Windows.Forms.Label label_GreenReg1High;
        private System.Windows.Forms.TextBox textBox_G1_Register1_High;
        private System.Windows.Forms.Label label_GreenReg1Group3;
        private System.Windows.Forms.TextBox textBox_G1_Register1_Low;
        private System.Windows.Forms.Label label_GreenReg1Group2;
        private System.Windows.Forms.Label label_GreenReg1Group1;
        private System.Windows.Forms.TextBox textBox_G1_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_BlueReg1;
        private System.Windows.Forms.TextBox textBox_B1_Register2_High;
        private System.Windows.Forms.TextBox textBox_B1_Register3_Low;
        private System.Windows.Forms.Label label_BlueReg1Low;
        private System.Windows.Forms.TextBox textBox_B1_Register2_Low;
        private System.Windows.Forms.Label label_BlueReg1High;
        private System.Windows.Forms.TextBox textBox_B1_Register1_High;
        private System.Windows.Forms.Label label_BlueReg1Group3;
        private System.Windows.Forms.TextBox textBox_B1_Register1_Low;
        private System.Windows.Forms.Label label_BlueReg1Group2;
        private System.Windows.Forms.Label label_BlueReg1Group1;
        private System.Windows.Forms.TextBox textBox_B1_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_RedReg2;
        private System.Windows.Forms.TextBox textBox_R2_Register2_High;
        private System.Windows.Forms.TextBox textBox_R2_Register3_Low;
        private System.Windows.Forms.Label label_RedReg2Low;
        private System.Windows.Forms.TextBox textBox_R2_Register2_Low;
        private System.Windows.Forms.Label label_RedReg2High;
        private System.Windows.Forms.TextBox textBox_R2_Register1_High;
        private System.Windows.Forms.Label label_RedReg2Group3;
        private System.Windows.Forms.TextBox textBox_R2_Register1_Low;
        private System.Windows.Forms.Label label_RedReg2Group2;
        private System.Windows.Forms.Label label_RedReg2Group1;
        private System.Windows.Forms.TextBox textBox_R2_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_GreenReg2;
        private System.Windows.Forms.TextBox textBox_G2_Register2_High;
        private System.Windows.Forms.TextBox textBox_G2_Register3_Low;
        private System.Windows.Forms.Label label_GreenReg2Low;
        private System.Windows.Forms.TextBox textBox_G2_Register2_Low;
        private System.Windows.Forms.Label label_GreenReg2High;
        private System.Windows.Forms.TextBox textBox_G2_Register1_High;
        private System.Windows.Forms.Label label_GreenReg2Group3;
        private System.Windows.Forms.TextBox textBox_G2_Register1_Low;
        private System.Windows.Forms.Label label_GreenReg2Group2;
        private System.Windows.Forms.Label label_GreenReg2Group1;
        private System.Windows.Forms.TextBox textBox_G2_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_BlueReg2;
        private System.Windows.Forms.TextBox textBox_B2_Register2_High;
        private System.Windows.Forms.TextBox textBox_B2_Register3_Low;
        private System.Windows.Forms.Label label_BlueReg2Low;
        private System.Windows.Forms.TextBox textBox_B2_Register2_Low;
        private System.Windows.Forms.Label label_BlueReg2High;
        private System.Windows.Forms.TextBox textBox_B2_Register1_High;
        private System.Windows.Forms.Label label_BlueReg2Group3;
        private System.Windows.Forms.TextBox textBox_B2_Register1_Low;
        private System.Windows.Forms.Label label_BlueReg2Group2;
        private System.Windows.Forms.Label label_BlueReg2Group1;
        private System.Windows.Forms.TextBox textBox_B2_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_SendData;
        private System.Windows.Forms.Panel panel_Advanced;
        private System.Windows.Forms.NumericUpDown numericUpDown_rOpenDetectionVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_gOpenDetectionVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_bOpenDetectionVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_rCloseDetectionVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_gCloseDetectionVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_bCloseDetectionVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_rCoarseGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_gCoarseGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_bCoarseGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_rAdvancedLowGayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_gAdvancedLowGayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_bAdvancedLowGayCompensation;
        private System.Windows.Forms.Label label_LowColorAjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGayCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGayCompensation;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_IsSavePowerPlus;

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
            this.label_R = new System.Windows.Forms.Label();
            this.label_G = new System.Windows.Forms.Label();
            this.label_B = new System.Windows.Forms.Label();
            this.label_openDetectPower = new System.Windows.Forms.Label();
            this.label_LEDThreadHold = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_bLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_LowColorAjust = new System.Windows.Forms.Label();
            this.numericUpDown_bAdvancedLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gAdvancedLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rAdvancedLowGayCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bCoarseGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gCoarseGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rCoarseGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bCloseDetectionVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gCloseDetectionVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rCloseDetectionVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bOpenDetectionVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gOpenDetectionVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rOpenDetectionVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_AdvancedLowGayCompensation = new System.Windows.Forms.Label();
            this.label_CoarseGrade = new System.Windows.Forms.Label();
            this.panel_Advanced = new System.Windows.Forms.Panel();
            this.groupBox_BlueReg2 = new System.Windows.Forms.GroupBox();
            this.textBox_B2_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_B2_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_BlueReg2Low = new System.Windows.Forms.Label();
            this.textBox_B2_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_BlueReg2High = new System.Windows.Forms.Label();
            this.textBox_B2_Register1_High = new System.Windows.Forms.TextBox();
            this.label_BlueReg2Group3 = new System.Windows.Forms.Label();
            this.textBox_B2_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_BlueReg2Group2 = new System.Windows.Forms.Label();
            this.label_BlueReg2Group1 = new System.Windows.Forms.Label();
            this.textBox_B2_Register3_High = new System.Windows.Forms.TextBox();
            this.groupBox_GobleReg1 = new System.Windows.Forms.GroupBox();
            this.textBox_Global1_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_Global1_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg1Low = new System.Windows.Forms.Label();
            this.textBox_Global1_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg1hight = new System.Windows.Forms.Label();
            this.textBox_Global1_Register1_High = new System.Windows.Forms.TextBox();
            this.label_GobleReg1Group3 = new System.Windows.Forms.Label();
            this.textBox_Global1_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg1Group2 = new System.Windows.Forms.Label();
            this.label_GobleReg1Group1 = new System.Windows.Forms.Label();
            this.textBox_Global1_Register3_high = new System.Windows.Forms.TextBox();
            this.groupBox_BlueReg1 = new System.Windows.Forms.GroupBox();
            this.textBox_B1_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_B1_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_BlueReg1Low = new System.Windows.Forms.Label();
            this.textBox_B1_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_BlueReg1High = new System.Windows.Forms.Label();
            this.textBox_B1_Register1_High = new System.Windows.Forms.TextBox();
            this.label_BlueReg1Group3 = new System.Windows.Forms.Label();
            this.textBox_B1_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_BlueReg1Group2 = new System.Windows.Forms.Label();
            this.label_BlueReg1Group1 = new System.Windows.Forms.Label();
            this.textBox_B1_Register3_High = new System.Windows.Forms.TextBox();
            this.groupBox_GreenReg2 = new System.Windows.Forms.GroupBox();
            this.textBox_G2_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_G2_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_GreenReg2Low = new System.Windows.Forms.Label();
            this.textBox_G2_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_GreenReg2High = new System.Windows.Forms.Label();
            this.textBox_G2_Register1_High = new System.Windows.Forms.TextBox();
            this.label_GreenReg2Group3 = new System.Windows.Forms.Label();
            this.textBox_G2_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_GreenReg2Group2 = new System.Windows.Forms.Label();
            this.label_GreenReg2Group1 = new System.Windows.Forms.Label();
            this.textBox_G2_Register3_High = new System.Windows.Forms.TextBox();
            this.groupBox_GobleReg3 = new System.Windows.Forms.GroupBox();
            this.textBox_Global3_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_Global3_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg3Low = new System.Windows.Forms.Label();
            this.textBox_Global3_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg3High = new System.Windows.Forms.Label();
            this.textBox_Global3_Register1_High = new System.Windows.Forms.TextBox();
            this.label_GobleReg3Group3 = new System.Windows.Forms.Label();
            this.textBox_Global3_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg3Group2 = new System.Windows.Forms.Label();
            this.label_GobleReg3Group1 = new System.Windows.Forms.Label();
            this.textBox_Global3_Register3_High = new System.Windows.Forms.TextBox();
            this.groupBox_RedReg1 = new System.Windows.Forms.GroupBox();
            this.textBox_R1_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_R1_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_RedReg1Low = new System.Windows.Forms.Label();
            this.textBox_R1_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_RedReg1High = new System.Windows.Forms.Label();
            this.textBox_R1_Register1_High = new System.Windows.Forms.TextBox();
            this.label_RedReg1Group3 = new System.Windows.Forms.Label();
            this.textBox_R1_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_RedReg1Group2 = new System.Windows.Forms.Label();
            this.label_RedReg1Group1 = new System.Windows.Forms.Label();
            this.textBox_R1_Register3_High = new System.Windows.Forms.TextBox();
            this.groupBox_RedReg2 = new System.Windows.Forms.GroupBox();
            this.textBox_R2_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_R2_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_RedReg2Low = new System.Windows.Forms.Label();
            this.textBox_R2_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_RedReg2High = new System.Windows.Forms.Label();
            this.textBox_R2_Register1_High = new System.Windows.Forms.TextBox();
            this.label_RedReg2Group3 = new System.Windows.Forms.Label();
            this.textBox_R2_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_RedReg2Group2 = new System.Windows.Forms.Label();
            this.label_RedReg2Group1 = new System.Windows.Forms.Label();
            this.textBox_R2_Register3_High = new System.Windows.Forms.TextBox();
            this.groupBox_GreenReg1 = new System.Windows.Forms.GroupBox();
            this.textBox_G1_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_G1_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_GreenReg1Low = new System.Windows.Forms.Label();
            this.textBox_G1_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_GreenReg1High = new System.Windows.Forms.Label();
            this.textBox_G1_Register1_High = new System.Windows.Forms.TextBox();
            this.label_GreenReg1Group3 = new System.Windows.Forms.Label();
            this.textBox_G1_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_GreenReg1Group2 = new System.Windows.Forms.Label();
            this.label_GreenReg1Group1 = new System.Windows.Forms.Label();
            this.textBox_G1_Register3_High = new System.Windows.Forms.TextBox();
            this.groupBox_GobleReg2 = new System.Windows.Forms.GroupBox();
            this.textBox_Global2_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_Global2_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg2Low = new System.Windows.Forms.Label();
            this.textBox_Global2_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg2High = new System.Windows.Forms.Label();
            this.textBox_Global2_Register1_High = new System.Windows.Forms.TextBox();
            this.label_GobleReg2Group3 = new System.Windows.Forms.Label();
            this.textBox_Global2_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg2Group2 = new System.Windows.Forms.Label();
            this.label_GobleReg2Group1 = new System.Windows.Forms.Label();
            this.textBox_Global2_Register3_high = new System.Windows.Forms.TextBox();
            this.checkBox_IstwoWayTransmission = new System.Windows.Forms.CheckBox();
            this.checkBox_IsGhostRemovalEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_IsSavePower = new System.Windows.Forms.CheckBox();
            this.label_FineGrade = new System.Windows.Forms.Label();
            this.numericUpDown_FineGrade = new System.Windows.Forms.NumericUpDown();
            this.checkBox_IsAmplifyCurrent = new System.Windows.Forms.CheckBox();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_SendData = new Nova.Control.CrystalButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBox_IsSavePowerPlus = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGayCompensation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGayCompensation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGayCompensation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bAdvancedLowGayCompensation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gAdvancedLowGayCompensation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rAdvancedLowGayCompensation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCoarseGrade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCoarseGrade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCoarseGrade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCloseDetectionVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCloseDetectionVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCloseDetectionVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bOpenDetectionVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gOpenDetectionVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rOpenDetectionVoltage)).BeginInit();
			this.panel_Advanced.SuspendLayout();
			this.groupBox_BlueReg2.SuspendLayout();
			this.groupBox_GobleReg1.SuspendLayout();
			this.groupBox_BlueReg1.SuspendLayout();
			this.groupBox_GreenReg2.SuspendLayout();
			this.groupBox_GobleReg3.SuspendLayout();
			this.groupBox_RedReg1.SuspendLayout();
			this.groupBox_RedReg2.SuspendLayout();
			this.groupBox_GreenReg1.SuspendLayout();
			this.groupBox_GobleReg2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FineGrade)).BeginInit();
			this.groupBox_Gain.SuspendLayout();
			this.groupBox_SerCong.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_R
			// 
			this.label_R.BackColor = System.Drawing.Color.Red;
			this.label_R.Location = new System.Drawing.Point(201, 13);
			this.label_R.Name = "label_R";
			this.label_R.Size = new System.Drawing.Size(31, 23);
			this.label_R.TabIndex = 0;
			this.label_R.Text = "红";
			this.label_R.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_G
			// 
			this.label_G.BackColor = System.Drawing.Color.Green;
			this.label_G.Location = new System.Drawing.Point(387, 13);
			this.label_G.Name = "label_G";
			this.label_G.Size = new System.Drawing.Size(31, 23);
			this.label_G.TabIndex = 1;
			this.label_G.Text = "绿";
			this.label_G.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_B
			// 
			this.label_B.BackColor = System.Drawing.Color.Blue;
			this.label_B.Location = new System.Drawing.Point(573, 13);
			this.label_B.Name = "label_B";
			this.label_B.Size = new System.Drawing.Size(31, 23);
			this.label_B.TabIndex = 2;
			this.label_B.Text = "蓝";
			this.label_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_openDetectPower
			// 
			this.label_openDetectPower.AutoEllipsis = true;
			this.label_openDetectPower.Location = new System.Drawing.Point(12, 40);
			this.label_openDetectPower.Name = "label_openDetectPower";
			this.label_openDetectPower.Size = new System.Drawing.Size(161, 21);
			this.label_openDetectPower.TabIndex = 169;
			this.label_openDetectPower.Text = "开路电压侦测：";
			this.label_openDetectPower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_LEDThreadHold
			// 
			this.label_LEDThreadHold.AutoEllipsis = true;
			this.label_LEDThreadHold.Location = new System.Drawing.Point(12, 79);
			this.label_LEDThreadHold.Name = "label_LEDThreadHold";
			this.label_LEDThreadHold.Size = new System.Drawing.Size(161, 20);
			this.label_LEDThreadHold.TabIndex = 174;
			this.label_LEDThreadHold.Text = "短路侦测电压:";
			this.label_LEDThreadHold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.numericUpDown_bLowGayCompensation);
			this.groupBox1.Controls.Add(this.numericUpDown_gLowGayCompensation);
			this.groupBox1.Controls.Add(this.numericUpDown_rLowGayCompensation);
			this.groupBox1.Controls.Add(this.label_LowColorAjust);
			this.groupBox1.Controls.Add(this.numericUpDown_bAdvancedLowGayCompensation);
			this.groupBox1.Controls.Add(this.numericUpDown_gAdvancedLowGayCompensation);
			this.groupBox1.Controls.Add(this.numericUpDown_rAdvancedLowGayCompensation);
			this.groupBox1.Controls.Add(this.numericUpDown_bCoarseGrade);
			this.groupBox1.Controls.Add(this.numericUpDown_gCoarseGrade);
			this.groupBox1.Controls.Add(this.numericUpDown_rCoarseGrade);
			this.groupBox1.Controls.Add(this.numericUpDown_bCloseDetectionVoltage);
			this.groupBox1.Controls.Add(this.numericUpDown_gCloseDetectionVoltage);
			this.groupBox1.Controls.Add(this.numericUpDown_rCloseDetectionVoltage);
			this.groupBox1.Controls.Add(this.numericUpDown_bOpenDetectionVoltage);
			this.groupBox1.Controls.Add(this.numericUpDown_gOpenDetectionVoltage);
			this.groupBox1.Controls.Add(this.numericUpDown_rOpenDetectionVoltage);
			this.groupBox1.Controls.Add(this.label_AdvancedLowGayCompensation);
			this.groupBox1.Controls.Add(this.label_CoarseGrade);
			this.groupBox1.Controls.Add(this.label_R);
			this.groupBox1.Controls.Add(this.label_G);
			this.groupBox1.Controls.Add(this.label_LEDThreadHold);
			this.groupBox1.Controls.Add(this.label_B);
			this.groupBox1.Controls.Add(this.label_openDetectPower);
			this.groupBox1.Location = new System.Drawing.Point(48, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(689, 221);
			this.groupBox1.TabIndex = 179;
			this.groupBox1.TabStop = false;
			// 
			// numericUpDown_bLowGayCompensation
			// 
			this.numericUpDown_bLowGayCompensation.Location = new System.Drawing.Point(555, 187);
			this.numericUpDown_bLowGayCompensation.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_bLowGayCompensation.Name = "numericUpDown_bLowGayCompensation";
			this.numericUpDown_bLowGayCompensation.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_bLowGayCompensation.TabIndex = 241;
			this.numericUpDown_bLowGayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_bLowGayCompensation_ValueChanged);
			// 
			// numericUpDown_gLowGayCompensation
			// 
			this.numericUpDown_gLowGayCompensation.Location = new System.Drawing.Point(370, 187);
			this.numericUpDown_gLowGayCompensation.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_gLowGayCompensation.Name = "numericUpDown_gLowGayCompensation";
			this.numericUpDown_gLowGayCompensation.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_gLowGayCompensation.TabIndex = 240;
			// 
			// numericUpDown_rLowGayCompensation
			// 
			this.numericUpDown_rLowGayCompensation.Location = new System.Drawing.Point(179, 187);
			this.numericUpDown_rLowGayCompensation.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_rLowGayCompensation.Name = "numericUpDown_rLowGayCompensation";
			this.numericUpDown_rLowGayCompensation.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_rLowGayCompensation.TabIndex = 239;
			// 
			// label_LowColorAjust
			// 
			this.label_LowColorAjust.AutoEllipsis = true;
			this.label_LowColorAjust.Location = new System.Drawing.Point(12, 188);
			this.label_LowColorAjust.Name = "label_LowColorAjust";
			this.label_LowColorAjust.Size = new System.Drawing.Size(161, 17);
			this.label_LowColorAjust.TabIndex = 238;
			this.label_LowColorAjust.Text = "低灰偏色补偿:";
			this.label_LowColorAjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown_bAdvancedLowGayCompensation
			// 
			this.numericUpDown_bAdvancedLowGayCompensation.Location = new System.Drawing.Point(555, 148);
			this.numericUpDown_bAdvancedLowGayCompensation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_bAdvancedLowGayCompensation.Name = "numericUpDown_bAdvancedLowGayCompensation";
			this.numericUpDown_bAdvancedLowGayCompensation.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_bAdvancedLowGayCompensation.TabIndex = 237;
			// 
			// numericUpDown_gAdvancedLowGayCompensation
			// 
			this.numericUpDown_gAdvancedLowGayCompensation.Location = new System.Drawing.Point(370, 148);
			this.numericUpDown_gAdvancedLowGayCompensation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_gAdvancedLowGayCompensation.Name = "numericUpDown_gAdvancedLowGayCompensation";
			this.numericUpDown_gAdvancedLowGayCompensation.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_gAdvancedLowGayCompensation.TabIndex = 236;
			// 
			// numericUpDown_rAdvancedLowGayCompensation
			// 
			this.numericUpDown_rAdvancedLowGayCompensation.Location = new System.Drawing.Point(179, 148);
			this.numericUpDown_rAdvancedLowGayCompensation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_rAdvancedLowGayCompensation.Name = "numericUpDown_rAdvancedLowGayCompensation";
			this.numericUpDown_rAdvancedLowGayCompensation.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_rAdvancedLowGayCompensation.TabIndex = 235;
			// 
			// numericUpDown_bCoarseGrade
			// 
			this.numericUpDown_bCoarseGrade.Location = new System.Drawing.Point(555, 110);
			this.numericUpDown_bCoarseGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_bCoarseGrade.Name = "numericUpDown_bCoarseGrade";
			this.numericUpDown_bCoarseGrade.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_bCoarseGrade.TabIndex = 234;
			// 
			// numericUpDown_gCoarseGrade
			// 
			this.numericUpDown_gCoarseGrade.Location = new System.Drawing.Point(370, 110);
			this.numericUpDown_gCoarseGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_gCoarseGrade.Name = "numericUpDown_gCoarseGrade";
			this.numericUpDown_gCoarseGrade.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_gCoarseGrade.TabIndex = 233;
			// 
			// numericUpDown_rCoarseGrade
			// 
			this.numericUpDown_rCoarseGrade.Location = new System.Drawing.Point(179, 110);
			this.numericUpDown_rCoarseGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_rCoarseGrade.Name = "numericUpDown_rCoarseGrade";
			this.numericUpDown_rCoarseGrade.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_rCoarseGrade.TabIndex = 232;
			// 
			// numericUpDown_bCloseDetectionVoltage
			// 
			this.numericUpDown_bCloseDetectionVoltage.Location = new System.Drawing.Point(555, 74);
			this.numericUpDown_bCloseDetectionVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_bCloseDetectionVoltage.Name = "numericUpDown_bCloseDetectionVoltage";
			this.numericUpDown_bCloseDetectionVoltage.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_bCloseDetectionVoltage.TabIndex = 231;
			// 
			// numericUpDown_gCloseDetectionVoltage
			// 
			this.numericUpDown_gCloseDetectionVoltage.Location = new System.Drawing.Point(370, 74);
			this.numericUpDown_gCloseDetectionVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_gCloseDetectionVoltage.Name = "numericUpDown_gCloseDetectionVoltage";
			this.numericUpDown_gCloseDetectionVoltage.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_gCloseDetectionVoltage.TabIndex = 230;
			// 
			// numericUpDown_rCloseDetectionVoltage
			// 
			this.numericUpDown_rCloseDetectionVoltage.Location = new System.Drawing.Point(179, 76);
			this.numericUpDown_rCloseDetectionVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_rCloseDetectionVoltage.Name = "numericUpDown_rCloseDetectionVoltage";
			this.numericUpDown_rCloseDetectionVoltage.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_rCloseDetectionVoltage.TabIndex = 229;
			// 
			// numericUpDown_bOpenDetectionVoltage
			// 
			this.numericUpDown_bOpenDetectionVoltage.Location = new System.Drawing.Point(555, 40);
			this.numericUpDown_bOpenDetectionVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_bOpenDetectionVoltage.Name = "numericUpDown_bOpenDetectionVoltage";
			this.numericUpDown_bOpenDetectionVoltage.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_bOpenDetectionVoltage.TabIndex = 228;
			// 
			// numericUpDown_gOpenDetectionVoltage
			// 
			this.numericUpDown_gOpenDetectionVoltage.Location = new System.Drawing.Point(370, 40);
			this.numericUpDown_gOpenDetectionVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_gOpenDetectionVoltage.Name = "numericUpDown_gOpenDetectionVoltage";
			this.numericUpDown_gOpenDetectionVoltage.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_gOpenDetectionVoltage.TabIndex = 227;
			// 
			// numericUpDown_rOpenDetectionVoltage
			// 
			this.numericUpDown_rOpenDetectionVoltage.Location = new System.Drawing.Point(179, 40);
			this.numericUpDown_rOpenDetectionVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_rOpenDetectionVoltage.Name = "numericUpDown_rOpenDetectionVoltage";
			this.numericUpDown_rOpenDetectionVoltage.Size = new System.Drawing.Size(70, 21);
			this.numericUpDown_rOpenDetectionVoltage.TabIndex = 226;
			// 
			// label_AdvancedLowGayCompensation
			// 
			this.label_AdvancedLowGayCompensation.AutoEllipsis = true;
			this.label_AdvancedLowGayCompensation.Location = new System.Drawing.Point(12, 153);
			this.label_AdvancedLowGayCompensation.Name = "label_AdvancedLowGayCompensation";
			this.label_AdvancedLowGayCompensation.Size = new System.Drawing.Size(161, 17);
			this.label_AdvancedLowGayCompensation.TabIndex = 195;
			this.label_AdvancedLowGayCompensation.Text = "进阶低灰偏色补偿:";
			this.label_AdvancedLowGayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_CoarseGrade
			// 
			this.label_CoarseGrade.AutoEllipsis = true;
			this.label_CoarseGrade.Location = new System.Drawing.Point(12, 112);
			this.label_CoarseGrade.Name = "label_CoarseGrade";
			this.label_CoarseGrade.Size = new System.Drawing.Size(161, 18);
			this.label_CoarseGrade.TabIndex = 191;
			this.label_CoarseGrade.Text = "坏点预判:";
			this.label_CoarseGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel_Advanced
			// 
			this.panel_Advanced.Controls.Add(this.groupBox_BlueReg2);
			this.panel_Advanced.Controls.Add(this.groupBox_GobleReg1);
			this.panel_Advanced.Controls.Add(this.groupBox_BlueReg1);
			this.panel_Advanced.Controls.Add(this.groupBox_GreenReg2);
			this.panel_Advanced.Controls.Add(this.groupBox_GobleReg3);
			this.panel_Advanced.Controls.Add(this.groupBox_RedReg1);
			this.panel_Advanced.Controls.Add(this.groupBox_RedReg2);
			this.panel_Advanced.Controls.Add(this.groupBox_GreenReg1);
			this.panel_Advanced.Controls.Add(this.groupBox_GobleReg2);
			this.panel_Advanced.Location = new System.Drawing.Point(13, 5);
			this.panel_Advanced.Name = "panel_Advanced";
			this.panel_Advanced.Size = new System.Drawing.Size(766, 530);
			this.panel_Advanced.TabIndex = 227;
			// 
			// groupBox_BlueReg2
			// 
			this.groupBox_BlueReg2.Controls.Add(this.textBox_B2_Register2_High);
			this.groupBox_BlueReg2.Controls.Add(this.textBox_B2_Register3_Low);
			this.groupBox_BlueReg2.Controls.Add(this.label_BlueReg2Low);
			this.groupBox_BlueReg2.Controls.Add(this.textBox_B2_Register2_Low);
			this.groupBox_BlueReg2.Controls.Add(this.label_BlueReg2High);
			this.groupBox_BlueReg2.Controls.Add(this.textBox_B2_Register1_High);
			this.groupBox_BlueReg2.Controls.Add(this.label_BlueReg2Group3);
			this.groupBox_BlueReg2.Controls.Add(this.textBox_B2_Register1_Low);
			this.groupBox_BlueReg2.Controls.Add(this.label_BlueReg2Group2);
			this.groupBox_BlueReg2.Controls.Add(this.label_BlueReg2Group1);
			this.groupBox_BlueReg2.Controls.Add(this.textBox_B2_Register3_High);
			this.groupBox_BlueReg2.Location = new System.Drawing.Point(509, 351);
			this.groupBox_BlueReg2.Name = "groupBox_BlueReg2";
			this.groupBox_BlueReg2.Size = new System.Drawing.Size(244, 170);
			this.groupBox_BlueReg2.TabIndex = 17;
			this.groupBox_BlueReg2.TabStop = false;
			this.groupBox_BlueReg2.Text = "蓝色寄存器-2";
			// 
			// textBox_B2_Register2_High
			// 
			this.textBox_B2_Register2_High.Location = new System.Drawing.Point(81, 94);
			this.textBox_B2_Register2_High.Name = "textBox_B2_Register2_High";
			this.textBox_B2_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_B2_Register2_High.TabIndex = 3;
			this.textBox_B2_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_B2_Register3_Low
			// 
			this.textBox_B2_Register3_Low.Location = new System.Drawing.Point(165, 137);
			this.textBox_B2_Register3_Low.Name = "textBox_B2_Register3_Low";
			this.textBox_B2_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_B2_Register3_Low.TabIndex = 6;
			this.textBox_B2_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_BlueReg2Low
			// 
			this.label_BlueReg2Low.AutoEllipsis = true;
			this.label_BlueReg2Low.Location = new System.Drawing.Point(166, 24);
			this.label_BlueReg2Low.Name = "label_BlueReg2Low";
			this.label_BlueReg2Low.Size = new System.Drawing.Size(77, 20);
			this.label_BlueReg2Low.TabIndex = 5;
			this.label_BlueReg2Low.Text = "低字节(Hex)";
			this.label_BlueReg2Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_B2_Register2_Low
			// 
			this.textBox_B2_Register2_Low.Location = new System.Drawing.Point(165, 94);
			this.textBox_B2_Register2_Low.Name = "textBox_B2_Register2_Low";
			this.textBox_B2_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_B2_Register2_Low.TabIndex = 4;
			this.textBox_B2_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_BlueReg2High
			// 
			this.label_BlueReg2High.AutoEllipsis = true;
			this.label_BlueReg2High.Location = new System.Drawing.Point(81, 24);
			this.label_BlueReg2High.Name = "label_BlueReg2High";
			this.label_BlueReg2High.Size = new System.Drawing.Size(77, 20);
			this.label_BlueReg2High.TabIndex = 4;
			this.label_BlueReg2High.Text = "高字节(Hex)";
			this.label_BlueReg2High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_B2_Register1_High
			// 
			this.textBox_B2_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_B2_Register1_High.Name = "textBox_B2_Register1_High";
			this.textBox_B2_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_B2_Register1_High.TabIndex = 1;
			this.textBox_B2_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_BlueReg2Group3
			// 
			this.label_BlueReg2Group3.AutoEllipsis = true;
			this.label_BlueReg2Group3.Location = new System.Drawing.Point(6, 140);
			this.label_BlueReg2Group3.Name = "label_BlueReg2Group3";
			this.label_BlueReg2Group3.Size = new System.Drawing.Size(72, 20);
			this.label_BlueReg2Group3.TabIndex = 3;
			this.label_BlueReg2Group3.Text = "第三组：";
			this.label_BlueReg2Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_B2_Register1_Low
			// 
			this.textBox_B2_Register1_Low.Location = new System.Drawing.Point(165, 51);
			this.textBox_B2_Register1_Low.Name = "textBox_B2_Register1_Low";
			this.textBox_B2_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_B2_Register1_Low.TabIndex = 2;
			this.textBox_B2_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_BlueReg2Group2
			// 
			this.label_BlueReg2Group2.AutoEllipsis = true;
			this.label_BlueReg2Group2.Location = new System.Drawing.Point(6, 97);
			this.label_BlueReg2Group2.Name = "label_BlueReg2Group2";
			this.label_BlueReg2Group2.Size = new System.Drawing.Size(72, 20);
			this.label_BlueReg2Group2.TabIndex = 2;
			this.label_BlueReg2Group2.Text = "第二组：";
			this.label_BlueReg2Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_BlueReg2Group1
			// 
			this.label_BlueReg2Group1.AutoEllipsis = true;
			this.label_BlueReg2Group1.Location = new System.Drawing.Point(6, 52);
			this.label_BlueReg2Group1.Name = "label_BlueReg2Group1";
			this.label_BlueReg2Group1.Size = new System.Drawing.Size(72, 20);
			this.label_BlueReg2Group1.TabIndex = 1;
			this.label_BlueReg2Group1.Text = "第一组：";
			this.label_BlueReg2Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_B2_Register3_High
			// 
			this.textBox_B2_Register3_High.Location = new System.Drawing.Point(81, 137);
			this.textBox_B2_Register3_High.Name = "textBox_B2_Register3_High";
			this.textBox_B2_Register3_High.Size = new System.Drawing.Size(65, 21);
			this.textBox_B2_Register3_High.TabIndex = 5;
			this.textBox_B2_Register3_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// groupBox_GobleReg1
			// 
			this.groupBox_GobleReg1.Controls.Add(this.textBox_Global1_Register2_High);
			this.groupBox_GobleReg1.Controls.Add(this.textBox_Global1_Register3_Low);
			this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1Low);
			this.groupBox_GobleReg1.Controls.Add(this.textBox_Global1_Register2_Low);
			this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1hight);
			this.groupBox_GobleReg1.Controls.Add(this.textBox_Global1_Register1_High);
			this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1Group3);
			this.groupBox_GobleReg1.Controls.Add(this.textBox_Global1_Register1_Low);
			this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1Group2);
			this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1Group1);
			this.groupBox_GobleReg1.Controls.Add(this.textBox_Global1_Register3_high);
			this.groupBox_GobleReg1.Location = new System.Drawing.Point(11, 6);
			this.groupBox_GobleReg1.Name = "groupBox_GobleReg1";
			this.groupBox_GobleReg1.Size = new System.Drawing.Size(244, 175);
			this.groupBox_GobleReg1.TabIndex = 11;
			this.groupBox_GobleReg1.TabStop = false;
			this.groupBox_GobleReg1.Text = "全局寄存器1";
			// 
			// textBox_Global1_Register2_High
			// 
			this.textBox_Global1_Register2_High.Location = new System.Drawing.Point(81, 94);
			this.textBox_Global1_Register2_High.Name = "textBox_Global1_Register2_High";
			this.textBox_Global1_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global1_Register2_High.TabIndex = 3;
			this.textBox_Global1_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_Global1_Register3_Low
			// 
			this.textBox_Global1_Register3_Low.Location = new System.Drawing.Point(169, 137);
			this.textBox_Global1_Register3_Low.Name = "textBox_Global1_Register3_Low";
			this.textBox_Global1_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_Global1_Register3_Low.TabIndex = 6;
			this.textBox_Global1_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg1Low
			// 
			this.label_GobleReg1Low.AutoEllipsis = true;
			this.label_GobleReg1Low.Location = new System.Drawing.Point(166, 24);
			this.label_GobleReg1Low.Name = "label_GobleReg1Low";
			this.label_GobleReg1Low.Size = new System.Drawing.Size(77, 20);
			this.label_GobleReg1Low.TabIndex = 5;
			this.label_GobleReg1Low.Text = "低字节(Hex)";
			this.label_GobleReg1Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global1_Register2_Low
			// 
			this.textBox_Global1_Register2_Low.Location = new System.Drawing.Point(169, 94);
			this.textBox_Global1_Register2_Low.Name = "textBox_Global1_Register2_Low";
			this.textBox_Global1_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global1_Register2_Low.TabIndex = 4;
			this.textBox_Global1_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg1hight
			// 
			this.label_GobleReg1hight.AutoEllipsis = true;
			this.label_GobleReg1hight.Location = new System.Drawing.Point(81, 24);
			this.label_GobleReg1hight.Name = "label_GobleReg1hight";
			this.label_GobleReg1hight.Size = new System.Drawing.Size(77, 20);
			this.label_GobleReg1hight.TabIndex = 4;
			this.label_GobleReg1hight.Text = "高字节(Hex)";
			this.label_GobleReg1hight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global1_Register1_High
			// 
			this.textBox_Global1_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_Global1_Register1_High.Name = "textBox_Global1_Register1_High";
			this.textBox_Global1_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global1_Register1_High.TabIndex = 1;
			this.textBox_Global1_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg1Group3
			// 
			this.label_GobleReg1Group3.AutoEllipsis = true;
			this.label_GobleReg1Group3.Location = new System.Drawing.Point(6, 138);
			this.label_GobleReg1Group3.Name = "label_GobleReg1Group3";
			this.label_GobleReg1Group3.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg1Group3.TabIndex = 3;
			this.label_GobleReg1Group3.Text = "第三组：";
			this.label_GobleReg1Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global1_Register1_Low
			// 
			this.textBox_Global1_Register1_Low.Location = new System.Drawing.Point(169, 51);
			this.textBox_Global1_Register1_Low.Name = "textBox_Global1_Register1_Low";
			this.textBox_Global1_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global1_Register1_Low.TabIndex = 2;
			this.textBox_Global1_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg1Group2
			// 
			this.label_GobleReg1Group2.AutoEllipsis = true;
			this.label_GobleReg1Group2.Location = new System.Drawing.Point(6, 95);
			this.label_GobleReg1Group2.Name = "label_GobleReg1Group2";
			this.label_GobleReg1Group2.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg1Group2.TabIndex = 2;
			this.label_GobleReg1Group2.Text = "第二组：";
			this.label_GobleReg1Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_GobleReg1Group1
			// 
			this.label_GobleReg1Group1.AutoEllipsis = true;
			this.label_GobleReg1Group1.Location = new System.Drawing.Point(6, 50);
			this.label_GobleReg1Group1.Name = "label_GobleReg1Group1";
			this.label_GobleReg1Group1.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg1Group1.TabIndex = 1;
			this.label_GobleReg1Group1.Text = "第一组：";
			this.label_GobleReg1Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global1_Register3_high
			// 
			this.textBox_Global1_Register3_high.Location = new System.Drawing.Point(81, 137);
			this.textBox_Global1_Register3_high.Name = "textBox_Global1_Register3_high";
			this.textBox_Global1_Register3_high.Size = new System.Drawing.Size(65, 21);
			this.textBox_Global1_Register3_high.TabIndex = 5;
			this.textBox_Global1_Register3_high.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// groupBox_BlueReg1
			// 
			this.groupBox_BlueReg1.Controls.Add(this.textBox_B1_Register2_High);
			this.groupBox_BlueReg1.Controls.Add(this.textBox_B1_Register3_Low);
			this.groupBox_BlueReg1.Controls.Add(this.label_BlueReg1Low);
			this.groupBox_BlueReg1.Controls.Add(this.textBox_B1_Register2_Low);
			this.groupBox_BlueReg1.Controls.Add(this.label_BlueReg1High);
			this.groupBox_BlueReg1.Controls.Add(this.textBox_B1_Register1_High);
			this.groupBox_BlueReg1.Controls.Add(this.label_BlueReg1Group3);
			this.groupBox_BlueReg1.Controls.Add(this.textBox_B1_Register1_Low);
			this.groupBox_BlueReg1.Controls.Add(this.label_BlueReg1Group2);
			this.groupBox_BlueReg1.Controls.Add(this.label_BlueReg1Group1);
			this.groupBox_BlueReg1.Controls.Add(this.textBox_B1_Register3_High);
			this.groupBox_BlueReg1.Location = new System.Drawing.Point(257, 351);
			this.groupBox_BlueReg1.Name = "groupBox_BlueReg1";
			this.groupBox_BlueReg1.Size = new System.Drawing.Size(244, 170);
			this.groupBox_BlueReg1.TabIndex = 16;
			this.groupBox_BlueReg1.TabStop = false;
			this.groupBox_BlueReg1.Text = "蓝色寄存器-1";
			// 
			// textBox_B1_Register2_High
			// 
			this.textBox_B1_Register2_High.Location = new System.Drawing.Point(81, 94);
			this.textBox_B1_Register2_High.Name = "textBox_B1_Register2_High";
			this.textBox_B1_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_B1_Register2_High.TabIndex = 3;
			this.textBox_B1_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_B1_Register3_Low
			// 
			this.textBox_B1_Register3_Low.Location = new System.Drawing.Point(165, 137);
			this.textBox_B1_Register3_Low.Name = "textBox_B1_Register3_Low";
			this.textBox_B1_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_B1_Register3_Low.TabIndex = 6;
			this.textBox_B1_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_BlueReg1Low
			// 
			this.label_BlueReg1Low.AutoEllipsis = true;
			this.label_BlueReg1Low.Location = new System.Drawing.Point(166, 24);
			this.label_BlueReg1Low.Name = "label_BlueReg1Low";
			this.label_BlueReg1Low.Size = new System.Drawing.Size(77, 20);
			this.label_BlueReg1Low.TabIndex = 5;
			this.label_BlueReg1Low.Text = "低字节(Hex)";
			this.label_BlueReg1Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_B1_Register2_Low
			// 
			this.textBox_B1_Register2_Low.Location = new System.Drawing.Point(165, 94);
			this.textBox_B1_Register2_Low.Name = "textBox_B1_Register2_Low";
			this.textBox_B1_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_B1_Register2_Low.TabIndex = 4;
			this.textBox_B1_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_BlueReg1High
			// 
			this.label_BlueReg1High.AutoEllipsis = true;
			this.label_BlueReg1High.Location = new System.Drawing.Point(81, 24);
			this.label_BlueReg1High.Name = "label_BlueReg1High";
			this.label_BlueReg1High.Size = new System.Drawing.Size(77, 20);
			this.label_BlueReg1High.TabIndex = 4;
			this.label_BlueReg1High.Text = "高字节(Hex)";
			this.label_BlueReg1High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_B1_Register1_High
			// 
			this.textBox_B1_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_B1_Register1_High.Name = "textBox_B1_Register1_High";
			this.textBox_B1_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_B1_Register1_High.TabIndex = 1;
			this.textBox_B1_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_BlueReg1Group3
			// 
			this.label_BlueReg1Group3.AutoEllipsis = true;
			this.label_BlueReg1Group3.Location = new System.Drawing.Point(6, 139);
			this.label_BlueReg1Group3.Name = "label_BlueReg1Group3";
			this.label_BlueReg1Group3.Size = new System.Drawing.Size(72, 20);
			this.label_BlueReg1Group3.TabIndex = 3;
			this.label_BlueReg1Group3.Text = "第三组：";
			this.label_BlueReg1Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_B1_Register1_Low
			// 
			this.textBox_B1_Register1_Low.Location = new System.Drawing.Point(165, 51);
			this.textBox_B1_Register1_Low.Name = "textBox_B1_Register1_Low";
			this.textBox_B1_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_B1_Register1_Low.TabIndex = 2;
			this.textBox_B1_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_BlueReg1Group2
			// 
			this.label_BlueReg1Group2.AutoEllipsis = true;
			this.label_BlueReg1Group2.Location = new System.Drawing.Point(6, 96);
			this.label_BlueReg1Group2.Name = "label_BlueReg1Group2";
			this.label_BlueReg1Group2.Size = new System.Drawing.Size(72, 20);
			this.label_BlueReg1Group2.TabIndex = 2;
			this.label_BlueReg1Group2.Text = "第二组：";
			this.label_BlueReg1Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_BlueReg1Group1
			// 
			this.label_BlueReg1Group1.AutoEllipsis = true;
			this.label_BlueReg1Group1.Location = new System.Drawing.Point(6, 51);
			this.label_BlueReg1Group1.Name = "label_BlueReg1Group1";
			this.label_BlueReg1Group1.Size = new System.Drawing.Size(72, 20);
			this.label_BlueReg1Group1.TabIndex = 1;
			this.label_BlueReg1Group1.Text = "第一组：";
			this.label_BlueReg1Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_B1_Register3_High
			// 
			this.textBox_B1_Register3_High.Location = new System.Drawing.Point(81, 138);
			this.textBox_B1_Register3_High.Name = "textBox_B1_Register3_High";
			this.textBox_B1_Register3_High.Size = new System.Drawing.Size(65, 21);
			this.textBox_B1_Register3_High.TabIndex = 5;
			this.textBox_B1_Register3_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// groupBox_GreenReg2
			// 
			this.groupBox_GreenReg2.Controls.Add(this.textBox_G2_Register2_High);
			this.groupBox_GreenReg2.Controls.Add(this.textBox_G2_Register3_Low);
			this.groupBox_GreenReg2.Controls.Add(this.label_GreenReg2Low);
			this.groupBox_GreenReg2.Controls.Add(this.textBox_G2_Register2_Low);
			this.groupBox_GreenReg2.Controls.Add(this.label_GreenReg2High);
			this.groupBox_GreenReg2.Controls.Add(this.textBox_G2_Register1_High);
			this.groupBox_GreenReg2.Controls.Add(this.label_GreenReg2Group3);
			this.groupBox_GreenReg2.Controls.Add(this.textBox_G2_Register1_Low);
			this.groupBox_GreenReg2.Controls.Add(this.label_GreenReg2Group2);
			this.groupBox_GreenReg2.Controls.Add(this.label_GreenReg2Group1);
			this.groupBox_GreenReg2.Controls.Add(this.textBox_G2_Register3_High);
			this.groupBox_GreenReg2.Location = new System.Drawing.Point(11, 351);
			this.groupBox_GreenReg2.Name = "groupBox_GreenReg2";
			this.groupBox_GreenReg2.Size = new System.Drawing.Size(244, 170);
			this.groupBox_GreenReg2.TabIndex = 16;
			this.groupBox_GreenReg2.TabStop = false;
			this.groupBox_GreenReg2.Text = "绿色寄存器-2";
			// 
			// textBox_G2_Register2_High
			// 
			this.textBox_G2_Register2_High.Location = new System.Drawing.Point(81, 94);
			this.textBox_G2_Register2_High.Name = "textBox_G2_Register2_High";
			this.textBox_G2_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_G2_Register2_High.TabIndex = 3;
			this.textBox_G2_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_G2_Register3_Low
			// 
			this.textBox_G2_Register3_Low.Location = new System.Drawing.Point(165, 137);
			this.textBox_G2_Register3_Low.Name = "textBox_G2_Register3_Low";
			this.textBox_G2_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_G2_Register3_Low.TabIndex = 6;
			this.textBox_G2_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GreenReg2Low
			// 
			this.label_GreenReg2Low.AutoEllipsis = true;
			this.label_GreenReg2Low.Location = new System.Drawing.Point(166, 24);
			this.label_GreenReg2Low.Name = "label_GreenReg2Low";
			this.label_GreenReg2Low.Size = new System.Drawing.Size(77, 20);
			this.label_GreenReg2Low.TabIndex = 5;
			this.label_GreenReg2Low.Text = "低字节(Hex)";
			this.label_GreenReg2Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_G2_Register2_Low
			// 
			this.textBox_G2_Register2_Low.Location = new System.Drawing.Point(165, 94);
			this.textBox_G2_Register2_Low.Name = "textBox_G2_Register2_Low";
			this.textBox_G2_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_G2_Register2_Low.TabIndex = 4;
			this.textBox_G2_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GreenReg2High
			// 
			this.label_GreenReg2High.AutoEllipsis = true;
			this.label_GreenReg2High.Location = new System.Drawing.Point(81, 24);
			this.label_GreenReg2High.Name = "label_GreenReg2High";
			this.label_GreenReg2High.Size = new System.Drawing.Size(77, 20);
			this.label_GreenReg2High.TabIndex = 4;
			this.label_GreenReg2High.Text = "高字节(Hex)";
			this.label_GreenReg2High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_G2_Register1_High
			// 
			this.textBox_G2_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_G2_Register1_High.Name = "textBox_G2_Register1_High";
			this.textBox_G2_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_G2_Register1_High.TabIndex = 1;
			this.textBox_G2_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GreenReg2Group3
			// 
			this.label_GreenReg2Group3.AutoEllipsis = true;
			this.label_GreenReg2Group3.Location = new System.Drawing.Point(6, 140);
			this.label_GreenReg2Group3.Name = "label_GreenReg2Group3";
			this.label_GreenReg2Group3.Size = new System.Drawing.Size(72, 20);
			this.label_GreenReg2Group3.TabIndex = 3;
			this.label_GreenReg2Group3.Text = "第三组：";
			this.label_GreenReg2Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_G2_Register1_Low
			// 
			this.textBox_G2_Register1_Low.Location = new System.Drawing.Point(165, 51);
			this.textBox_G2_Register1_Low.Name = "textBox_G2_Register1_Low";
			this.textBox_G2_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_G2_Register1_Low.TabIndex = 2;
			this.textBox_G2_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GreenReg2Group2
			// 
			this.label_GreenReg2Group2.AutoEllipsis = true;
			this.label_GreenReg2Group2.Location = new System.Drawing.Point(6, 97);
			this.label_GreenReg2Group2.Name = "label_GreenReg2Group2";
			this.label_GreenReg2Group2.Size = new System.Drawing.Size(72, 20);
			this.label_GreenReg2Group2.TabIndex = 2;
			this.label_GreenReg2Group2.Text = "第二组：";
			this.label_GreenReg2Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_GreenReg2Group1
			// 
			this.label_GreenReg2Group1.AutoEllipsis = true;
			this.label_GreenReg2Group1.Location = new System.Drawing.Point(6, 52);
			this.label_GreenReg2Group1.Name = "label_GreenReg2Group1";
			this.label_GreenReg2Group1.Size = new System.Drawing.Size(72, 20);
			this.label_GreenReg2Group1.TabIndex = 1;
			this.label_GreenReg2Group1.Text = "第一组：";
			this.label_GreenReg2Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_G2_Register3_High
			// 
			this.textBox_G2_Register3_High.Location = new System.Drawing.Point(81, 137);
			this.textBox_G2_Register3_High.Name = "textBox_G2_Register3_High";
			this.textBox_G2_Register3_High.Size = new System.Drawing.Size(65, 21);
			this.textBox_G2_Register3_High.TabIndex = 5;
			this.textBox_G2_Register3_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// groupBox_GobleReg3
			// 
			this.groupBox_GobleReg3.Controls.Add(this.textBox_Global3_Register2_High);
			this.groupBox_GobleReg3.Controls.Add(this.textBox_Global3_Register3_Low);
			this.groupBox_GobleReg3.Controls.Add(this.label_GobleReg3Low);
			this.groupBox_GobleReg3.Controls.Add(this.textBox_Global3_Register2_Low);
			this.groupBox_GobleReg3.Controls.Add(this.label_GobleReg3High);
			this.groupBox_GobleReg3.Controls.Add(this.textBox_Global3_Register1_High);
			this.groupBox_GobleReg3.Controls.Add(this.label_GobleReg3Group3);
			this.groupBox_GobleReg3.Controls.Add(this.textBox_Global3_Register1_Low);
			this.groupBox_GobleReg3.Controls.Add(this.label_GobleReg3Group2);
			this.groupBox_GobleReg3.Controls.Add(this.label_GobleReg3Group1);
			this.groupBox_GobleReg3.Controls.Add(this.textBox_Global3_Register3_High);
			this.groupBox_GobleReg3.Location = new System.Drawing.Point(509, 6);
			this.groupBox_GobleReg3.Name = "groupBox_GobleReg3";
			this.groupBox_GobleReg3.Size = new System.Drawing.Size(247, 175);
			this.groupBox_GobleReg3.TabIndex = 13;
			this.groupBox_GobleReg3.TabStop = false;
			this.groupBox_GobleReg3.Text = "全局寄存器3";
			// 
			// textBox_Global3_Register2_High
			// 
			this.textBox_Global3_Register2_High.Location = new System.Drawing.Point(81, 94);
			this.textBox_Global3_Register2_High.Name = "textBox_Global3_Register2_High";
			this.textBox_Global3_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global3_Register2_High.TabIndex = 3;
			this.textBox_Global3_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_Global3_Register3_Low
			// 
			this.textBox_Global3_Register3_Low.Location = new System.Drawing.Point(165, 137);
			this.textBox_Global3_Register3_Low.Name = "textBox_Global3_Register3_Low";
			this.textBox_Global3_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_Global3_Register3_Low.TabIndex = 6;
			this.textBox_Global3_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg3Low
			// 
			this.label_GobleReg3Low.AutoEllipsis = true;
			this.label_GobleReg3Low.Location = new System.Drawing.Point(162, 24);
			this.label_GobleReg3Low.Name = "label_GobleReg3Low";
			this.label_GobleReg3Low.Size = new System.Drawing.Size(77, 20);
			this.label_GobleReg3Low.TabIndex = 5;
			this.label_GobleReg3Low.Text = "低字节(Hex)";
			this.label_GobleReg3Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global3_Register2_Low
			// 
			this.textBox_Global3_Register2_Low.Location = new System.Drawing.Point(165, 94);
			this.textBox_Global3_Register2_Low.Name = "textBox_Global3_Register2_Low";
			this.textBox_Global3_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global3_Register2_Low.TabIndex = 4;
			this.textBox_Global3_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg3High
			// 
			this.label_GobleReg3High.AutoEllipsis = true;
			this.label_GobleReg3High.Location = new System.Drawing.Point(81, 24);
			this.label_GobleReg3High.Name = "label_GobleReg3High";
			this.label_GobleReg3High.Size = new System.Drawing.Size(77, 20);
			this.label_GobleReg3High.TabIndex = 4;
			this.label_GobleReg3High.Text = "高字节(Hex)";
			this.label_GobleReg3High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global3_Register1_High
			// 
			this.textBox_Global3_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_Global3_Register1_High.Name = "textBox_Global3_Register1_High";
			this.textBox_Global3_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global3_Register1_High.TabIndex = 1;
			this.textBox_Global3_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg3Group3
			// 
			this.label_GobleReg3Group3.AutoEllipsis = true;
			this.label_GobleReg3Group3.Location = new System.Drawing.Point(6, 137);
			this.label_GobleReg3Group3.Name = "label_GobleReg3Group3";
			this.label_GobleReg3Group3.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg3Group3.TabIndex = 3;
			this.label_GobleReg3Group3.Text = "第三组：";
			this.label_GobleReg3Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global3_Register1_Low
			// 
			this.textBox_Global3_Register1_Low.Location = new System.Drawing.Point(165, 51);
			this.textBox_Global3_Register1_Low.Name = "textBox_Global3_Register1_Low";
			this.textBox_Global3_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global3_Register1_Low.TabIndex = 2;
			this.textBox_Global3_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg3Group2
			// 
			this.label_GobleReg3Group2.AutoEllipsis = true;
			this.label_GobleReg3Group2.Location = new System.Drawing.Point(6, 93);
			this.label_GobleReg3Group2.Name = "label_GobleReg3Group2";
			this.label_GobleReg3Group2.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg3Group2.TabIndex = 2;
			this.label_GobleReg3Group2.Text = "第二组：";
			this.label_GobleReg3Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_GobleReg3Group1
			// 
			this.label_GobleReg3Group1.AutoEllipsis = true;
			this.label_GobleReg3Group1.Location = new System.Drawing.Point(6, 51);
			this.label_GobleReg3Group1.Name = "label_GobleReg3Group1";
			this.label_GobleReg3Group1.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg3Group1.TabIndex = 1;
			this.label_GobleReg3Group1.Text = "第一组：";
			this.label_GobleReg3Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global3_Register3_High
			// 
			this.textBox_Global3_Register3_High.Location = new System.Drawing.Point(81, 137);
			this.textBox_Global3_Register3_High.Name = "textBox_Global3_Register3_High";
			this.textBox_Global3_Register3_High.Size = new System.Drawing.Size(65, 21);
			this.textBox_Global3_Register3_High.TabIndex = 5;
			this.textBox_Global3_Register3_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// groupBox_RedReg1
			// 
			this.groupBox_RedReg1.Controls.Add(this.textBox_R1_Register2_High);
			this.groupBox_RedReg1.Controls.Add(this.textBox_R1_Register3_Low);
			this.groupBox_RedReg1.Controls.Add(this.label_RedReg1Low);
			this.groupBox_RedReg1.Controls.Add(this.textBox_R1_Register2_Low);
			this.groupBox_RedReg1.Controls.Add(this.label_RedReg1High);
			this.groupBox_RedReg1.Controls.Add(this.textBox_R1_Register1_High);
			this.groupBox_RedReg1.Controls.Add(this.label_RedReg1Group3);
			this.groupBox_RedReg1.Controls.Add(this.textBox_R1_Register1_Low);
			this.groupBox_RedReg1.Controls.Add(this.label_RedReg1Group2);
			this.groupBox_RedReg1.Controls.Add(this.label_RedReg1Group1);
			this.groupBox_RedReg1.Controls.Add(this.textBox_R1_Register3_High);
			this.groupBox_RedReg1.Location = new System.Drawing.Point(11, 181);
			this.groupBox_RedReg1.Name = "groupBox_RedReg1";
			this.groupBox_RedReg1.Size = new System.Drawing.Size(244, 168);
			this.groupBox_RedReg1.TabIndex = 14;
			this.groupBox_RedReg1.TabStop = false;
			this.groupBox_RedReg1.Text = "红色寄存器-1";
			// 
			// textBox_R1_Register2_High
			// 
			this.textBox_R1_Register2_High.Location = new System.Drawing.Point(81, 95);
			this.textBox_R1_Register2_High.Name = "textBox_R1_Register2_High";
			this.textBox_R1_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_R1_Register2_High.TabIndex = 3;
			this.textBox_R1_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_R1_Register3_Low
			// 
			this.textBox_R1_Register3_Low.Location = new System.Drawing.Point(169, 137);
			this.textBox_R1_Register3_Low.Name = "textBox_R1_Register3_Low";
			this.textBox_R1_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_R1_Register3_Low.TabIndex = 6;
			this.textBox_R1_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_RedReg1Low
			// 
			this.label_RedReg1Low.AutoEllipsis = true;
			this.label_RedReg1Low.Location = new System.Drawing.Point(166, 24);
			this.label_RedReg1Low.Name = "label_RedReg1Low";
			this.label_RedReg1Low.Size = new System.Drawing.Size(77, 20);
			this.label_RedReg1Low.TabIndex = 5;
			this.label_RedReg1Low.Text = "低字节(Hex)";
			this.label_RedReg1Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_R1_Register2_Low
			// 
			this.textBox_R1_Register2_Low.Location = new System.Drawing.Point(169, 95);
			this.textBox_R1_Register2_Low.Name = "textBox_R1_Register2_Low";
			this.textBox_R1_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_R1_Register2_Low.TabIndex = 4;
			this.textBox_R1_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_RedReg1High
			// 
			this.label_RedReg1High.AutoEllipsis = true;
			this.label_RedReg1High.Location = new System.Drawing.Point(81, 24);
			this.label_RedReg1High.Name = "label_RedReg1High";
			this.label_RedReg1High.Size = new System.Drawing.Size(77, 20);
			this.label_RedReg1High.TabIndex = 4;
			this.label_RedReg1High.Text = "高字节(Hex)";
			this.label_RedReg1High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_R1_Register1_High
			// 
			this.textBox_R1_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_R1_Register1_High.Name = "textBox_R1_Register1_High";
			this.textBox_R1_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_R1_Register1_High.TabIndex = 1;
			this.textBox_R1_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_RedReg1Group3
			// 
			this.label_RedReg1Group3.AutoEllipsis = true;
			this.label_RedReg1Group3.Location = new System.Drawing.Point(6, 138);
			this.label_RedReg1Group3.Name = "label_RedReg1Group3";
			this.label_RedReg1Group3.Size = new System.Drawing.Size(72, 20);
			this.label_RedReg1Group3.TabIndex = 3;
			this.label_RedReg1Group3.Text = "第三组：";
			this.label_RedReg1Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_R1_Register1_Low
			// 
			this.textBox_R1_Register1_Low.Location = new System.Drawing.Point(169, 51);
			this.textBox_R1_Register1_Low.Name = "textBox_R1_Register1_Low";
			this.textBox_R1_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_R1_Register1_Low.TabIndex = 2;
			this.textBox_R1_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_RedReg1Group2
			// 
			this.label_RedReg1Group2.AutoEllipsis = true;
			this.label_RedReg1Group2.Location = new System.Drawing.Point(6, 95);
			this.label_RedReg1Group2.Name = "label_RedReg1Group2";
			this.label_RedReg1Group2.Size = new System.Drawing.Size(72, 20);
			this.label_RedReg1Group2.TabIndex = 2;
			this.label_RedReg1Group2.Text = "第二组：";
			this.label_RedReg1Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_RedReg1Group1
			// 
			this.label_RedReg1Group1.AutoEllipsis = true;
			this.label_RedReg1Group1.Location = new System.Drawing.Point(6, 51);
			this.label_RedReg1Group1.Name = "label_RedReg1Group1";
			this.label_RedReg1Group1.Size = new System.Drawing.Size(72, 20);
			this.label_RedReg1Group1.TabIndex = 1;
			this.label_RedReg1Group1.Text = "第一组：";
			this.label_RedReg1Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_R1_Register3_High
			// 
			this.textBox_R1_Register3_High.Location = new System.Drawing.Point(81, 138);
			this.textBox_R1_Register3_High.Name = "textBox_R1_Register3_High";
			this.textBox_R1_Register3_High.Size = new System.Drawing.Size(65, 21);
			this.textBox_R1_Register3_High.TabIndex = 5;
			this.textBox_R1_Register3_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// groupBox_RedReg2
			// 
			this.groupBox_RedReg2.Controls.Add(this.textBox_R2_Register2_High);
			this.groupBox_RedReg2.Controls.Add(this.textBox_R2_Register3_Low);
			this.groupBox_RedReg2.Controls.Add(this.label_RedReg2Low);
			this.groupBox_RedReg2.Controls.Add(this.textBox_R2_Register2_Low);
			this.groupBox_RedReg2.Controls.Add(this.label_RedReg2High);
			this.groupBox_RedReg2.Controls.Add(this.textBox_R2_Register1_High);
			this.groupBox_RedReg2.Controls.Add(this.label_RedReg2Group3);
			this.groupBox_RedReg2.Controls.Add(this.textBox_R2_Register1_Low);
			this.groupBox_RedReg2.Controls.Add(this.label_RedReg2Group2);
			this.groupBox_RedReg2.Controls.Add(this.label_RedReg2Group1);
			this.groupBox_RedReg2.Controls.Add(this.textBox_R2_Register3_High);
			this.groupBox_RedReg2.Location = new System.Drawing.Point(257, 181);
			this.groupBox_RedReg2.Name = "groupBox_RedReg2";
			this.groupBox_RedReg2.Size = new System.Drawing.Size(244, 168);
			this.groupBox_RedReg2.TabIndex = 15;
			this.groupBox_RedReg2.TabStop = false;
			this.groupBox_RedReg2.Text = "红色寄存器-2";
			// 
			// textBox_R2_Register2_High
			// 
			this.textBox_R2_Register2_High.Location = new System.Drawing.Point(81, 94);
			this.textBox_R2_Register2_High.Name = "textBox_R2_Register2_High";
			this.textBox_R2_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_R2_Register2_High.TabIndex = 3;
			this.textBox_R2_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_R2_Register3_Low
			// 
			this.textBox_R2_Register3_Low.Location = new System.Drawing.Point(169, 137);
			this.textBox_R2_Register3_Low.Name = "textBox_R2_Register3_Low";
			this.textBox_R2_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_R2_Register3_Low.TabIndex = 6;
			this.textBox_R2_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_RedReg2Low
			// 
			this.label_RedReg2Low.AutoEllipsis = true;
			this.label_RedReg2Low.Location = new System.Drawing.Point(166, 24);
			this.label_RedReg2Low.Name = "label_RedReg2Low";
			this.label_RedReg2Low.Size = new System.Drawing.Size(77, 20);
			this.label_RedReg2Low.TabIndex = 5;
			this.label_RedReg2Low.Text = "低字节(Hex)";
			this.label_RedReg2Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_R2_Register2_Low
			// 
			this.textBox_R2_Register2_Low.Location = new System.Drawing.Point(169, 94);
			this.textBox_R2_Register2_Low.Name = "textBox_R2_Register2_Low";
			this.textBox_R2_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_R2_Register2_Low.TabIndex = 4;
			this.textBox_R2_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_RedReg2High
			// 
			this.label_RedReg2High.AutoEllipsis = true;
			this.label_RedReg2High.Location = new System.Drawing.Point(81, 24);
			this.label_RedReg2High.Name = "label_RedReg2High";
			this.label_RedReg2High.Size = new System.Drawing.Size(77, 20);
			this.label_RedReg2High.TabIndex = 4;
			this.label_RedReg2High.Text = "高字节(Hex)";
			this.label_RedReg2High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_R2_Register1_High
			// 
			this.textBox_R2_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_R2_Register1_High.Name = "textBox_R2_Register1_High";
			this.textBox_R2_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_R2_Register1_High.TabIndex = 1;
			this.textBox_R2_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_RedReg2Group3
			// 
			this.label_RedReg2Group3.AutoEllipsis = true;
			this.label_RedReg2Group3.Location = new System.Drawing.Point(6, 138);
			this.label_RedReg2Group3.Name = "label_RedReg2Group3";
			this.label_RedReg2Group3.Size = new System.Drawing.Size(72, 20);
			this.label_RedReg2Group3.TabIndex = 3;
			this.label_RedReg2Group3.Text = "第三组：";
			this.label_RedReg2Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_R2_Register1_Low
			// 
			this.textBox_R2_Register1_Low.Location = new System.Drawing.Point(169, 51);
			this.textBox_R2_Register1_Low.Name = "textBox_R2_Register1_Low";
			this.textBox_R2_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_R2_Register1_Low.TabIndex = 2;
			this.textBox_R2_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_RedReg2Group2
			// 
			this.label_RedReg2Group2.AutoEllipsis = true;
			this.label_RedReg2Group2.Location = new System.Drawing.Point(6, 95);
			this.label_RedReg2Group2.Name = "label_RedReg2Group2";
			this.label_RedReg2Group2.Size = new System.Drawing.Size(72, 20);
			this.label_RedReg2Group2.TabIndex = 2;
			this.label_RedReg2Group2.Text = "第二组：";
			this.label_RedReg2Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_RedReg2Group1
			// 
			this.label_RedReg2Group1.AutoEllipsis = true;
			this.label_RedReg2Group1.Location = new System.Drawing.Point(6, 50);
			this.label_RedReg2Group1.Name = "label_RedReg2Group1";
			this.label_RedReg2Group1.Size = new System.Drawing.Size(72, 20);
			this.label_RedReg2Group1.TabIndex = 1;
			this.label_RedReg2Group1.Text = "第一组：";
			this.label_RedReg2Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_R2_Register3_High
			// 
			this.textBox_R2_Register3_High.Location = new System.Drawing.Point(81, 137);
			this.textBox_R2_Register3_High.Name = "textBox_R2_Register3_High";
			this.textBox_R2_Register3_High.Size = new System.Drawing.Size(65, 21);
			this.textBox_R2_Register3_High.TabIndex = 5;
			this.textBox_R2_Register3_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// groupBox_GreenReg1
			// 
			this.groupBox_GreenReg1.Controls.Add(this.textBox_G1_Register2_High);
			this.groupBox_GreenReg1.Controls.Add(this.textBox_G1_Register3_Low);
			this.groupBox_GreenReg1.Controls.Add(this.label_GreenReg1Low);
			this.groupBox_GreenReg1.Controls.Add(this.textBox_G1_Register2_Low);
			this.groupBox_GreenReg1.Controls.Add(this.label_GreenReg1High);
			this.groupBox_GreenReg1.Controls.Add(this.textBox_G1_Register1_High);
			this.groupBox_GreenReg1.Controls.Add(this.label_GreenReg1Group3);
			this.groupBox_GreenReg1.Controls.Add(this.textBox_G1_Register1_Low);
			this.groupBox_GreenReg1.Controls.Add(this.label_GreenReg1Group2);
			this.groupBox_GreenReg1.Controls.Add(this.label_GreenReg1Group1);
			this.groupBox_GreenReg1.Controls.Add(this.textBox_G1_Register3_High);
			this.groupBox_GreenReg1.Location = new System.Drawing.Point(509, 181);
			this.groupBox_GreenReg1.Name = "groupBox_GreenReg1";
			this.groupBox_GreenReg1.Size = new System.Drawing.Size(244, 168);
			this.groupBox_GreenReg1.TabIndex = 15;
			this.groupBox_GreenReg1.TabStop = false;
			this.groupBox_GreenReg1.Text = "绿色寄存器-1";
			// 
			// textBox_G1_Register2_High
			// 
			this.textBox_G1_Register2_High.Location = new System.Drawing.Point(81, 94);
			this.textBox_G1_Register2_High.Name = "textBox_G1_Register2_High";
			this.textBox_G1_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_G1_Register2_High.TabIndex = 3;
			this.textBox_G1_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_G1_Register3_Low
			// 
			this.textBox_G1_Register3_Low.Location = new System.Drawing.Point(165, 137);
			this.textBox_G1_Register3_Low.Name = "textBox_G1_Register3_Low";
			this.textBox_G1_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_G1_Register3_Low.TabIndex = 6;
			this.textBox_G1_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GreenReg1Low
			// 
			this.label_GreenReg1Low.AutoEllipsis = true;
			this.label_GreenReg1Low.Location = new System.Drawing.Point(166, 24);
			this.label_GreenReg1Low.Name = "label_GreenReg1Low";
			this.label_GreenReg1Low.Size = new System.Drawing.Size(77, 20);
			this.label_GreenReg1Low.TabIndex = 5;
			this.label_GreenReg1Low.Text = "低字节(Hex)";
			this.label_GreenReg1Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_G1_Register2_Low
			// 
			this.textBox_G1_Register2_Low.Location = new System.Drawing.Point(165, 94);
			this.textBox_G1_Register2_Low.Name = "textBox_G1_Register2_Low";
			this.textBox_G1_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_G1_Register2_Low.TabIndex = 4;
			this.textBox_G1_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GreenReg1High
			// 
			this.label_GreenReg1High.AutoEllipsis = true;
			this.label_GreenReg1High.Location = new System.Drawing.Point(81, 24);
			this.label_GreenReg1High.Name = "label_GreenReg1High";
			this.label_GreenReg1High.Size = new System.Drawing.Size(77, 20);
			this.label_GreenReg1High.TabIndex = 4;
			this.label_GreenReg1High.Text = "高字节(Hex)";
			this.label_GreenReg1High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_G1_Register1_High
			// 
			this.textBox_G1_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_G1_Register1_High.Name = "textBox_G1_Register1_High";
			this.textBox_G1_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_G1_Register1_High.TabIndex = 1;
			this.textBox_G1_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GreenReg1Group3
			// 
			this.label_GreenReg1Group3.AutoEllipsis = true;
			this.label_GreenReg1Group3.Location = new System.Drawing.Point(6, 137);
			this.label_GreenReg1Group3.Name = "label_GreenReg1Group3";
			this.label_GreenReg1Group3.Size = new System.Drawing.Size(72, 20);
			this.label_GreenReg1Group3.TabIndex = 3;
			this.label_GreenReg1Group3.Text = "第三组：";
			this.label_GreenReg1Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_G1_Register1_Low
			// 
			this.textBox_G1_Register1_Low.Location = new System.Drawing.Point(165, 51);
			this.textBox_G1_Register1_Low.Name = "textBox_G1_Register1_Low";
			this.textBox_G1_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_G1_Register1_Low.TabIndex = 2;
			this.textBox_G1_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GreenReg1Group2
			// 
			this.label_GreenReg1Group2.AutoEllipsis = true;
			this.label_GreenReg1Group2.Location = new System.Drawing.Point(6, 94);
			this.label_GreenReg1Group2.Name = "label_GreenReg1Group2";
			this.label_GreenReg1Group2.Size = new System.Drawing.Size(72, 20);
			this.label_GreenReg1Group2.TabIndex = 2;
			this.label_GreenReg1Group2.Text = "第二组：";
			this.label_GreenReg1Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_GreenReg1Group1
			// 
			this.label_GreenReg1Group1.AutoEllipsis = true;
			this.label_GreenReg1Group1.Location = new System.Drawing.Point(6, 49);
			this.label_GreenReg1Group1.Name = "label_GreenReg1Group1";
			this.label_GreenReg1Group1.Size = new System.Drawing.Size(72, 20);
			this.label_GreenReg1Group1.TabIndex = 1;
			this.label_GreenReg1Group1.Text = "第一组：";
			this.label_GreenReg1Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_G1_Register3_High
			// 
			this.textBox_G1_Register3_High.Location = new System.Drawing.Point(81, 137);
			this.textBox_G1_Register3_High.Name = "textBox_G1_Register3_High";
			this.textBox_G1_Register3_High.Size = new System.Drawing.Size(65, 21);
			this.textBox_G1_Register3_High.TabIndex = 5;
			this.textBox_G1_Register3_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// groupBox_GobleReg2
			// 
			this.groupBox_GobleReg2.Controls.Add(this.textBox_Global2_Register2_High);
			this.groupBox_GobleReg2.Controls.Add(this.textBox_Global2_Register3_Low);
			this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2Low);
			this.groupBox_GobleReg2.Controls.Add(this.textBox_Global2_Register2_Low);
			this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2High);
			this.groupBox_GobleReg2.Controls.Add(this.textBox_Global2_Register1_High);
			this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2Group3);
			this.groupBox_GobleReg2.Controls.Add(this.textBox_Global2_Register1_Low);
			this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2Group2);
			this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2Group1);
			this.groupBox_GobleReg2.Controls.Add(this.textBox_Global2_Register3_high);
			this.groupBox_GobleReg2.Location = new System.Drawing.Point(257, 7);
			this.groupBox_GobleReg2.Name = "groupBox_GobleReg2";
			this.groupBox_GobleReg2.Size = new System.Drawing.Size(247, 174);
			this.groupBox_GobleReg2.TabIndex = 12;
			this.groupBox_GobleReg2.TabStop = false;
			this.groupBox_GobleReg2.Text = "全局寄存器2";
			// 
			// textBox_Global2_Register2_High
			// 
			this.textBox_Global2_Register2_High.Location = new System.Drawing.Point(81, 94);
			this.textBox_Global2_Register2_High.Name = "textBox_Global2_Register2_High";
			this.textBox_Global2_Register2_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global2_Register2_High.TabIndex = 3;
			this.textBox_Global2_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// textBox_Global2_Register3_Low
			// 
			this.textBox_Global2_Register3_Low.Location = new System.Drawing.Point(165, 137);
			this.textBox_Global2_Register3_Low.Name = "textBox_Global2_Register3_Low";
			this.textBox_Global2_Register3_Low.Size = new System.Drawing.Size(65, 21);
			this.textBox_Global2_Register3_Low.TabIndex = 6;
			this.textBox_Global2_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg2Low
			// 
			this.label_GobleReg2Low.AutoEllipsis = true;
			this.label_GobleReg2Low.Location = new System.Drawing.Point(162, 24);
			this.label_GobleReg2Low.Name = "label_GobleReg2Low";
			this.label_GobleReg2Low.Size = new System.Drawing.Size(77, 20);
			this.label_GobleReg2Low.TabIndex = 5;
			this.label_GobleReg2Low.Text = "低字节(Hex)";
			this.label_GobleReg2Low.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global2_Register2_Low
			// 
			this.textBox_Global2_Register2_Low.Location = new System.Drawing.Point(165, 94);
			this.textBox_Global2_Register2_Low.Name = "textBox_Global2_Register2_Low";
			this.textBox_Global2_Register2_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global2_Register2_Low.TabIndex = 4;
			this.textBox_Global2_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg2High
			// 
			this.label_GobleReg2High.AutoEllipsis = true;
			this.label_GobleReg2High.Location = new System.Drawing.Point(81, 24);
			this.label_GobleReg2High.Name = "label_GobleReg2High";
			this.label_GobleReg2High.Size = new System.Drawing.Size(77, 20);
			this.label_GobleReg2High.TabIndex = 4;
			this.label_GobleReg2High.Text = "高字节(Hex)";
			this.label_GobleReg2High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global2_Register1_High
			// 
			this.textBox_Global2_Register1_High.Location = new System.Drawing.Point(81, 51);
			this.textBox_Global2_Register1_High.Name = "textBox_Global2_Register1_High";
			this.textBox_Global2_Register1_High.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global2_Register1_High.TabIndex = 1;
			this.textBox_Global2_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg2Group3
			// 
			this.label_GobleReg2Group3.AutoEllipsis = true;
			this.label_GobleReg2Group3.Location = new System.Drawing.Point(6, 138);
			this.label_GobleReg2Group3.Name = "label_GobleReg2Group3";
			this.label_GobleReg2Group3.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg2Group3.TabIndex = 3;
			this.label_GobleReg2Group3.Text = "第三组：";
			this.label_GobleReg2Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global2_Register1_Low
			// 
			this.textBox_Global2_Register1_Low.Location = new System.Drawing.Point(165, 51);
			this.textBox_Global2_Register1_Low.Name = "textBox_Global2_Register1_Low";
			this.textBox_Global2_Register1_Low.Size = new System.Drawing.Size(66, 21);
			this.textBox_Global2_Register1_Low.TabIndex = 2;
			this.textBox_Global2_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// label_GobleReg2Group2
			// 
			this.label_GobleReg2Group2.AutoEllipsis = true;
			this.label_GobleReg2Group2.Location = new System.Drawing.Point(6, 96);
			this.label_GobleReg2Group2.Name = "label_GobleReg2Group2";
			this.label_GobleReg2Group2.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg2Group2.TabIndex = 2;
			this.label_GobleReg2Group2.Text = "第二组：";
			this.label_GobleReg2Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_GobleReg2Group1
			// 
			this.label_GobleReg2Group1.AutoEllipsis = true;
			this.label_GobleReg2Group1.Location = new System.Drawing.Point(6, 50);
			this.label_GobleReg2Group1.Name = "label_GobleReg2Group1";
			this.label_GobleReg2Group1.Size = new System.Drawing.Size(72, 20);
			this.label_GobleReg2Group1.TabIndex = 1;
			this.label_GobleReg2Group1.Text = "第一组：";
			this.label_GobleReg2Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Global2_Register3_high
			// 
			this.textBox_Global2_Register3_high.Location = new System.Drawing.Point(81, 137);
			this.textBox_Global2_Register3_high.Name = "textBox_Global2_Register3_high";
			this.textBox_Global2_Register3_high.Size = new System.Drawing.Size(65, 21);
			this.textBox_Global2_Register3_high.TabIndex = 5;
			this.textBox_Global2_Register3_high.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			// 
			// checkBox_IstwoWayTransmission
			// 
			this.checkBox_IstwoWayTransmission.AutoEllipsis = true;
			this.checkBox_IstwoWayTransmission.Location = new System.Drawing.Point(22, 44);
			this.checkBox_IstwoWayTransmission.Name = "checkBox_IstwoWayTransmission";
			this.checkBox_IstwoWayTransmission.Size = new System.Drawing.Size(180, 24);
			this.checkBox_IstwoWayTransmission.TabIndex = 186;
			this.checkBox_IstwoWayTransmission.Text = "双向传输模式";
			this.checkBox_IstwoWayTransmission.UseVisualStyleBackColor = true;
			// 
			// checkBox_IsGhostRemovalEnhance
			// 
			this.checkBox_IsGhostRemovalEnhance.AutoEllipsis = true;
			this.checkBox_IsGhostRemovalEnhance.Location = new System.Drawing.Point(22, 11);
			this.checkBox_IsGhostRemovalEnhance.Name = "checkBox_IsGhostRemovalEnhance";
			this.checkBox_IsGhostRemovalEnhance.Size = new System.Drawing.Size(180, 24);
			this.checkBox_IsGhostRemovalEnhance.TabIndex = 187;
			this.checkBox_IsGhostRemovalEnhance.Text = "下鬼影消除增强模式";
			this.checkBox_IsGhostRemovalEnhance.UseVisualStyleBackColor = true;
			// 
			// checkBox_IsSavePower
			// 
			this.checkBox_IsSavePower.AutoEllipsis = true;
			this.checkBox_IsSavePower.Location = new System.Drawing.Point(261, 44);
			this.checkBox_IsSavePower.Name = "checkBox_IsSavePower";
			this.checkBox_IsSavePower.Size = new System.Drawing.Size(180, 24);
			this.checkBox_IsSavePower.TabIndex = 188;
			this.checkBox_IsSavePower.Text = "智能省电";
			this.checkBox_IsSavePower.UseVisualStyleBackColor = true;
			// 
			// label_FineGrade
			// 
			this.label_FineGrade.AutoEllipsis = true;
			this.label_FineGrade.Location = new System.Drawing.Point(22, 77);
			this.label_FineGrade.Name = "label_FineGrade";
			this.label_FineGrade.Size = new System.Drawing.Size(151, 12);
			this.label_FineGrade.TabIndex = 190;
			this.label_FineGrade.Text = "早夭侦测细调等级:";
			// 
			// numericUpDown_FineGrade
			// 
			this.numericUpDown_FineGrade.Location = new System.Drawing.Point(179, 73);
			this.numericUpDown_FineGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericUpDown_FineGrade.Name = "numericUpDown_FineGrade";
			this.numericUpDown_FineGrade.Size = new System.Drawing.Size(59, 21);
			this.numericUpDown_FineGrade.TabIndex = 189;
			// 
			// checkBox_IsAmplifyCurrent
			// 
			this.checkBox_IsAmplifyCurrent.AutoEllipsis = true;
			this.checkBox_IsAmplifyCurrent.Location = new System.Drawing.Point(261, 11);
			this.checkBox_IsAmplifyCurrent.Name = "checkBox_IsAmplifyCurrent";
			this.checkBox_IsAmplifyCurrent.Size = new System.Drawing.Size(180, 24);
			this.checkBox_IsAmplifyCurrent.TabIndex = 191;
			this.checkBox_IsAmplifyCurrent.Text = "电流放大倍率";
			this.checkBox_IsAmplifyCurrent.UseVisualStyleBackColor = true;
			// 
			// groupBox_Gain
			// 
			this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
			this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
			this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
			this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
			this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
			this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
			this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
			this.groupBox_Gain.Controls.Add(this.label_BGain);
			this.groupBox_Gain.Controls.Add(this.label_GGain);
			this.groupBox_Gain.Controls.Add(this.label_RGain);
			this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
			this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
			this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
			this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
			this.groupBox_Gain.Location = new System.Drawing.Point(48, 323);
			this.groupBox_Gain.Name = "groupBox_Gain";
			this.groupBox_Gain.Size = new System.Drawing.Size(686, 132);
			this.groupBox_Gain.TabIndex = 193;
			this.groupBox_Gain.TabStop = false;
			this.groupBox_Gain.Text = "局部电流增益调整";
			// 
			// checkBox_GainSynchronous
			// 
			this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
			this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
			this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
			this.checkBox_GainSynchronous.TabIndex = 36;
			this.checkBox_GainSynchronous.Text = "同步";
			this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
			// 
			// label_BGainUnit
			// 
			this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_BGainUnit.AutoSize = true;
			this.label_BGainUnit.Location = new System.Drawing.Point(666, 81);
			this.label_BGainUnit.Name = "label_BGainUnit";
			this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
			this.label_BGainUnit.TabIndex = 35;
			this.label_BGainUnit.Text = "%";
			// 
			// label_GGainUnit
			// 
			this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_GGainUnit.AutoSize = true;
			this.label_GGainUnit.Location = new System.Drawing.Point(666, 53);
			this.label_GGainUnit.Name = "label_GGainUnit";
			this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
			this.label_GGainUnit.TabIndex = 35;
			this.label_GGainUnit.Text = "%";
			// 
			// label_RGainUnit
			// 
			this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_RGainUnit.AutoSize = true;
			this.label_RGainUnit.Location = new System.Drawing.Point(666, 21);
			this.label_RGainUnit.Name = "label_RGainUnit";
			this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
			this.label_RGainUnit.TabIndex = 35;
			this.label_RGainUnit.Text = "%";
			// 
			// floatNumberTextbox_BlueGain
			// 
			this.floatNumberTextbox_BlueGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(616, 76);
			this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
			this.floatNumberTextbox_BlueGain.ReadOnly = true;
			this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
			this.floatNumberTextbox_BlueGain.TabIndex = 8;
			this.floatNumberTextbox_BlueGain.Text = "100";
			// 
			// floatNumberTextbox_GreenGain
			// 
			this.floatNumberTextbox_GreenGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(615, 47);
			this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
			this.floatNumberTextbox_GreenGain.ReadOnly = true;
			this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
			this.floatNumberTextbox_GreenGain.TabIndex = 5;
			this.floatNumberTextbox_GreenGain.Text = "100";
			// 
			// floatNumberTextbox_RedGain
			// 
			this.floatNumberTextbox_RedGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(616, 19);
			this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
			this.floatNumberTextbox_RedGain.ReadOnly = true;
			this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
			this.floatNumberTextbox_RedGain.TabIndex = 2;
			this.floatNumberTextbox_RedGain.Text = "100";
			// 
			// label_BGain
			// 
			this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
			this.label_BGain.Location = new System.Drawing.Point(8, 75);
			this.label_BGain.Name = "label_BGain";
			this.label_BGain.Size = new System.Drawing.Size(29, 25);
			this.label_BGain.TabIndex = 11;
			this.label_BGain.Tag = "";
			this.label_BGain.Text = "B";
			this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_GGain
			// 
			this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
			this.label_GGain.Location = new System.Drawing.Point(8, 47);
			this.label_GGain.Name = "label_GGain";
			this.label_GGain.Size = new System.Drawing.Size(29, 25);
			this.label_GGain.TabIndex = 10;
			this.label_GGain.Tag = "";
			this.label_GGain.Text = "G";
			this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_RGain
			// 
			this.label_RGain.BackColor = System.Drawing.Color.Red;
			this.label_RGain.Location = new System.Drawing.Point(8, 17);
			this.label_RGain.Name = "label_RGain";
			this.label_RGain.Size = new System.Drawing.Size(29, 25);
			this.label_RGain.TabIndex = 9;
			this.label_RGain.Tag = "";
			this.label_RGain.Text = "R";
			this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// hScrollBar_BGain
			// 
			this.hScrollBar_BGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.hScrollBar_BGain.LargeChange = 1;
			this.hScrollBar_BGain.Location = new System.Drawing.Point(39, 78);
			this.hScrollBar_BGain.Maximum = 127;
			this.hScrollBar_BGain.Name = "hScrollBar_BGain";
			this.hScrollBar_BGain.Size = new System.Drawing.Size(571, 20);
			this.hScrollBar_BGain.TabIndex = 7;
			this.hScrollBar_BGain.TabStop = true;
			this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
			// 
			// hScrollBar_GGain
			// 
			this.hScrollBar_GGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.hScrollBar_GGain.LargeChange = 1;
			this.hScrollBar_GGain.Location = new System.Drawing.Point(39, 50);
			this.hScrollBar_GGain.Maximum = 127;
			this.hScrollBar_GGain.Name = "hScrollBar_GGain";
			this.hScrollBar_GGain.Size = new System.Drawing.Size(571, 20);
			this.hScrollBar_GGain.TabIndex = 4;
			this.hScrollBar_GGain.TabStop = true;
			this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
			// 
			// hScrollBar_RGain
			// 
			this.hScrollBar_RGain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.hScrollBar_RGain.LargeChange = 1;
			this.hScrollBar_RGain.Location = new System.Drawing.Point(39, 22);
			this.hScrollBar_RGain.Maximum = 127;
			this.hScrollBar_RGain.Name = "hScrollBar_RGain";
			this.hScrollBar_RGain.Size = new System.Drawing.Size(571, 20);
			this.hScrollBar_RGain.TabIndex = 1;
			this.hScrollBar_RGain.TabStop = true;
			this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
			// 
			// groupBox_SerCong
			// 
			this.groupBox_SerCong.Controls.Add(this.label_Prompt);
			this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
			this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
			this.groupBox_SerCong.Location = new System.Drawing.Point(48, 458);
			this.groupBox_SerCong.Name = "groupBox_SerCong";
			this.groupBox_SerCong.Size = new System.Drawing.Size(689, 64);
			this.groupBox_SerCong.TabIndex = 224;
			this.groupBox_SerCong.TabStop = false;
			// 
			// label_Prompt
			// 
			this.label_Prompt.AutoEllipsis = true;
			this.label_Prompt.Location = new System.Drawing.Point(371, 27);
			this.label_Prompt.Name = "label_Prompt";
			this.label_Prompt.Size = new System.Drawing.Size(147, 20);
			this.label_Prompt.TabIndex = 62;
			this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
			this.label_Prompt.Visible = false;
			// 
			// checkBox_SetConfig
			// 
			this.checkBox_SetConfig.AutoEllipsis = true;
			this.checkBox_SetConfig.Location = new System.Drawing.Point(14, 22);
			this.checkBox_SetConfig.Name = "checkBox_SetConfig";
			this.checkBox_SetConfig.Size = new System.Drawing.Size(177, 20);
			this.checkBox_SetConfig.TabIndex = 0;
			this.checkBox_SetConfig.Text = "启用去除坏点";
			this.checkBox_SetConfig.UseVisualStyleBackColor = true;
			this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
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
			this.crystalButton_SetConfig.Location = new System.Drawing.Point(203, 17);
			this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
			this.crystalButton_SetConfig.Size = new System.Drawing.Size(71, 28);
			this.crystalButton_SetConfig.TabIndex = 61;
			this.crystalButton_SetConfig.Text = "去除坏点";
			this.crystalButton_SetConfig.Transparency = 50;
			this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
			this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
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
			this.crystalButton_Advance.Location = new System.Drawing.Point(32, 539);
			this.crystalButton_Advance.Name = "crystalButton_Advance";
			this.crystalButton_Advance.Size = new System.Drawing.Size(100, 28);
			this.crystalButton_Advance.TabIndex = 224;
			this.crystalButton_Advance.Text = "高级模式";
			this.crystalButton_Advance.Transparency = 50;
			this.crystalButton_Advance.UseVisualStyleBackColor = false;
			this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advanced_Click);
			// 
			// crystalButton_SendData
			// 
			this.crystalButton_SendData.AutoEllipsis = true;
			this.crystalButton_SendData.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SendData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SendData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SendData.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_SendData.ButtonCornorRadius = 5;
			this.crystalButton_SendData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SendData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SendData.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_SendData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_SendData.IsButtonFoucs = false;
			this.crystalButton_SendData.Location = new System.Drawing.Point(677, 539);
			this.crystalButton_SendData.Name = "crystalButton_SendData";
			this.crystalButton_SendData.Size = new System.Drawing.Size(84, 28);
			this.crystalButton_SendData.TabIndex = 223;
			this.crystalButton_SendData.Text = "发送";
			this.crystalButton_SendData.Transparency = 50;
			this.crystalButton_SendData.UseVisualStyleBackColor = false;
			this.crystalButton_SendData.Click += new System.EventHandler(this.crystalButton_SendData_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBox_IsSavePowerPlus);
			this.groupBox2.Controls.Add(this.checkBox_IsAmplifyCurrent);
			this.groupBox2.Controls.Add(this.checkBox_IsSavePower);
			this.groupBox2.Controls.Add(this.checkBox_IsGhostRemovalEnhance);
			this.groupBox2.Controls.Add(this.checkBox_IstwoWayTransmission);
			this.groupBox2.Controls.Add(this.numericUpDown_FineGrade);
			this.groupBox2.Controls.Add(this.label_FineGrade);
			this.groupBox2.Location = new System.Drawing.Point(48, 223);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(689, 100);
			this.groupBox2.TabIndex = 225;
			this.groupBox2.TabStop = false;
			// 
			// checkBox_IsSavePowerPlus
			// 
			this.checkBox_IsSavePowerPlus.AutoEllipsis = true;
			this.checkBox_IsSavePowerPlus.Location = new System.Drawing.Point(454, 45);
			this.checkBox_IsSavePowerPlus.Name = "checkBox_IsSavePowerPlus";
			this.checkBox_IsSavePowerPlus.Size = new System.Drawing.Size(232, 24);
			this.checkBox_IsSavePowerPlus.TabIndex = 226;
			this.checkBox_IsSavePowerPlus.Text = "智能省电Plus";
			this.checkBox_IsSavePowerPlus.UseVisualStyleBackColor = true;
			// 
			// UC_MBI5359Extend
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panel_Advanced);
			this.Controls.Add(this.groupBox_SerCong);
			this.Controls.Add(this.crystalButton_Advance);
			this.Controls.Add(this.crystalButton_SendData);
			this.Controls.Add(this.groupBox_Gain);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "UC_MBI5359Extend";
			this.Size = new System.Drawing.Size(790, 578);
			this.Load += new System.EventHandler(this.UC_MBI5359Extend_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGayCompensation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGayCompensation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGayCompensation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bAdvancedLowGayCompensation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gAdvancedLowGayCompensation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rAdvancedLowGayCompensation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCoarseGrade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCoarseGrade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCoarseGrade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCloseDetectionVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCloseDetectionVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCloseDetectionVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bOpenDetectionVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gOpenDetectionVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rOpenDetectionVoltage)).EndInit();
			this.panel_Advanced.ResumeLayout(false);
			this.groupBox_BlueReg2.ResumeLayout(false);
			this.groupBox_BlueReg2.PerformLayout();
			this.groupBox_GobleReg1.ResumeLayout(false);
			this.groupBox_GobleReg1.PerformLayout();
			this.groupBox_BlueReg1.ResumeLayout(false);
			this.groupBox_BlueReg1.PerformLayout();
			this.groupBox_GreenReg2.ResumeLayout(false);
			this.groupBox_GreenReg2.PerformLayout();
			this.groupBox_GobleReg3.ResumeLayout(false);
			this.groupBox_GobleReg3.PerformLayout();
			this.groupBox_RedReg1.ResumeLayout(false);
			this.groupBox_RedReg1.PerformLayout();
			this.groupBox_RedReg2.ResumeLayout(false);
			this.groupBox_RedReg2.PerformLayout();
			this.groupBox_GreenReg1.ResumeLayout(false);
			this.groupBox_GreenReg1.PerformLayout();
			this.groupBox_GobleReg2.ResumeLayout(false);
			this.groupBox_GobleReg2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FineGrade)).EndInit();
			this.groupBox_Gain.ResumeLayout(false);
			this.groupBox_Gain.PerformLayout();
			this.groupBox_SerCong.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
    }
}
