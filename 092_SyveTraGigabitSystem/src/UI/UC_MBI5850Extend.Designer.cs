using System.Windows.Forms;
using Nova.Control.Button;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    using System.ComponentModel;


    public partial class UC_MBI5850Extend : UC_ChipExtendBase
    {


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MBI5850Extend));
            this.tableLayoutPanel_Senior = new System.Windows.Forms.TableLayoutPanel();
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
            this.textBox_Global_Register2_High = new System.Windows.Forms.TextBox();
            this.textBox_Global_Register3_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg1Low = new System.Windows.Forms.Label();
            this.textBox_Global_Register2_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg1hight = new System.Windows.Forms.Label();
            this.textBox_Global_Register1_High = new System.Windows.Forms.TextBox();
            this.label_GobleReg1Group3 = new System.Windows.Forms.Label();
            this.textBox_Global_Register1_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg1Group2 = new System.Windows.Forms.Label();
            this.label_GobleReg1Group1 = new System.Windows.Forms.Label();
            this.textBox_Global_Register3_high = new System.Windows.Forms.TextBox();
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
            this.groupBox_GobleReg2 = new System.Windows.Forms.GroupBox();
            this.textBox_Global_Register5_High = new System.Windows.Forms.TextBox();
            this.textBox_Global_Register6_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg2Low = new System.Windows.Forms.Label();
            this.textBox_Global_Register5_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg2High = new System.Windows.Forms.Label();
            this.textBox_Global_Register4_High = new System.Windows.Forms.TextBox();
            this.label_GobleReg2Group3 = new System.Windows.Forms.Label();
            this.textBox_Global_Register4_Low = new System.Windows.Forms.TextBox();
            this.label_GobleReg2Group2 = new System.Windows.Forms.Label();
            this.label_GobleReg2Group1 = new System.Windows.Forms.Label();
            this.textBox_Global_Register6_high = new System.Windows.Forms.TextBox();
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
            this.tabPage_senior = new System.Windows.Forms.TabPage();
            this.tabPage_ordinary = new System.Windows.Forms.TabPage();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.numericUpDown_RDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.numericUpDown_BDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.panel_AdjustGamma = new System.Windows.Forms.Panel();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown_HiddenGhostGear_3_B = new System.Windows.Forms.NumericUpDown();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.numericUpDown_ShowsTheGhostGear_R = new System.Windows.Forms.NumericUpDown();
            this.label_GhostEliminationGearSetting = new System.Windows.Forms.Label();
            this.numericUpDown_ShowsTheGhostGear_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShowsTheGhostGear_B = new System.Windows.Forms.NumericUpDown();
            this.label_GradientOptimizeGearSetting = new System.Windows.Forms.Label();
            this.numericUpDown_ShowsTheGeargradualGhost_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShowsTheGeargradualGhost_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShowsTheGeargradualGhost_B = new System.Windows.Forms.NumericUpDown();
            this.label_DarkBlockCompensationOne = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationTwo = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationThree = new System.Windows.Forms.Label();
            this.label_LowAshCompensationGearSetting = new System.Windows.Forms.Label();
            this.numericUpDown_HiddenGhostGear_1_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenGhostGear_1_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenGhostGear_1_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenGhostGear_2_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenGhostGear_3_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensation_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenGhostGear_2_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenGhostGear_3_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensation_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenGhostGear_2_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensation_R = new System.Windows.Forms.NumericUpDown();
            this.label_Gain = new System.Windows.Forms.Label();
            this.numericUpDown_Gain_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Gain_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Gain_R = new System.Windows.Forms.NumericUpDown();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Mask = new System.Windows.Forms.Panel();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_CustomScan = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.tableLayoutPanel_Senior.SuspendLayout();
            this.groupBox_BlueReg2.SuspendLayout();
            this.groupBox_GobleReg1.SuspendLayout();
            this.groupBox_BlueReg1.SuspendLayout();
            this.groupBox_GobleReg2.SuspendLayout();
            this.groupBox_GreenReg2.SuspendLayout();
            this.groupBox_GreenReg1.SuspendLayout();
            this.groupBox_RedReg2.SuspendLayout();
            this.groupBox_RedReg1.SuspendLayout();
            this.tabPage_senior.SuspendLayout();
            this.tabPage_ordinary.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).BeginInit();
            this.panel_AdjustGamma.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_3_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGhostGear_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGhostGear_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGhostGear_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGeargradualGhost_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGeargradualGhost_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGeargradualGhost_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_1_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_1_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_1_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_2_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_3_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensation_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_2_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_3_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensation_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_2_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensation_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain_R)).BeginInit();
            this.tabControl.SuspendLayout();
            this.panel_Mask.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Senior
            // 
            this.tableLayoutPanel_Senior.ColumnCount = 3;
            this.tableLayoutPanel_Senior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel_Senior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel_Senior.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 263F));
            this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_BlueReg2, 2, 2);
            this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_GobleReg1, 0, 0);
            this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_BlueReg1, 2, 1);
            this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_GobleReg2, 1, 0);
            this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_GreenReg2, 1, 2);
            this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_GreenReg1, 1, 1);
            this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_RedReg2, 0, 2);
            this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_RedReg1, 0, 1);
            this.tableLayoutPanel_Senior.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel_Senior.Name = "tableLayoutPanel_Senior";
            this.tableLayoutPanel_Senior.RowCount = 3;
            this.tableLayoutPanel_Senior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel_Senior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel_Senior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel_Senior.Size = new System.Drawing.Size(754, 549);
            this.tableLayoutPanel_Senior.TabIndex = 229;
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
            this.groupBox_BlueReg2.Location = new System.Drawing.Point(503, 363);
            this.groupBox_BlueReg2.Name = "groupBox_BlueReg2";
            this.groupBox_BlueReg2.Size = new System.Drawing.Size(245, 175);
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
            this.groupBox_GobleReg1.Controls.Add(this.textBox_Global_Register2_High);
            this.groupBox_GobleReg1.Controls.Add(this.textBox_Global_Register3_Low);
            this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1Low);
            this.groupBox_GobleReg1.Controls.Add(this.textBox_Global_Register2_Low);
            this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1hight);
            this.groupBox_GobleReg1.Controls.Add(this.textBox_Global_Register1_High);
            this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1Group3);
            this.groupBox_GobleReg1.Controls.Add(this.textBox_Global_Register1_Low);
            this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1Group2);
            this.groupBox_GobleReg1.Controls.Add(this.label_GobleReg1Group1);
            this.groupBox_GobleReg1.Controls.Add(this.textBox_Global_Register3_high);
            this.groupBox_GobleReg1.Location = new System.Drawing.Point(3, 3);
            this.groupBox_GobleReg1.Name = "groupBox_GobleReg1";
            this.groupBox_GobleReg1.Size = new System.Drawing.Size(244, 174);
            this.groupBox_GobleReg1.TabIndex = 11;
            this.groupBox_GobleReg1.TabStop = false;
            this.groupBox_GobleReg1.Text = "全局寄存器1";
            // 
            // textBox_Global_Register2_High
            // 
            this.textBox_Global_Register2_High.Location = new System.Drawing.Point(81, 94);
            this.textBox_Global_Register2_High.Name = "textBox_Global_Register2_High";
            this.textBox_Global_Register2_High.Size = new System.Drawing.Size(66, 21);
            this.textBox_Global_Register2_High.TabIndex = 3;
            this.textBox_Global_Register2_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_Global_Register3_Low
            // 
            this.textBox_Global_Register3_Low.Location = new System.Drawing.Point(169, 137);
            this.textBox_Global_Register3_Low.Name = "textBox_Global_Register3_Low";
            this.textBox_Global_Register3_Low.Size = new System.Drawing.Size(65, 21);
            this.textBox_Global_Register3_Low.TabIndex = 6;
            this.textBox_Global_Register3_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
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
            // textBox_Global_Register2_Low
            // 
            this.textBox_Global_Register2_Low.Location = new System.Drawing.Point(169, 94);
            this.textBox_Global_Register2_Low.Name = "textBox_Global_Register2_Low";
            this.textBox_Global_Register2_Low.Size = new System.Drawing.Size(66, 21);
            this.textBox_Global_Register2_Low.TabIndex = 4;
            this.textBox_Global_Register2_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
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
            // textBox_Global_Register1_High
            // 
            this.textBox_Global_Register1_High.Location = new System.Drawing.Point(81, 51);
            this.textBox_Global_Register1_High.Name = "textBox_Global_Register1_High";
            this.textBox_Global_Register1_High.Size = new System.Drawing.Size(66, 21);
            this.textBox_Global_Register1_High.TabIndex = 1;
            this.textBox_Global_Register1_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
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
            // textBox_Global_Register1_Low
            // 
            this.textBox_Global_Register1_Low.Location = new System.Drawing.Point(169, 51);
            this.textBox_Global_Register1_Low.Name = "textBox_Global_Register1_Low";
            this.textBox_Global_Register1_Low.Size = new System.Drawing.Size(66, 21);
            this.textBox_Global_Register1_Low.TabIndex = 2;
            this.textBox_Global_Register1_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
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
            // textBox_Global_Register3_high
            // 
            this.textBox_Global_Register3_high.Location = new System.Drawing.Point(81, 137);
            this.textBox_Global_Register3_high.Name = "textBox_Global_Register3_high";
            this.textBox_Global_Register3_high.Size = new System.Drawing.Size(65, 21);
            this.textBox_Global_Register3_high.TabIndex = 5;
            this.textBox_Global_Register3_high.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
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
            this.groupBox_BlueReg1.Location = new System.Drawing.Point(503, 183);
            this.groupBox_BlueReg1.Name = "groupBox_BlueReg1";
            this.groupBox_BlueReg1.Size = new System.Drawing.Size(245, 174);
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
            // groupBox_GobleReg2
            // 
            this.groupBox_GobleReg2.Controls.Add(this.textBox_Global_Register5_High);
            this.groupBox_GobleReg2.Controls.Add(this.textBox_Global_Register6_Low);
            this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2Low);
            this.groupBox_GobleReg2.Controls.Add(this.textBox_Global_Register5_Low);
            this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2High);
            this.groupBox_GobleReg2.Controls.Add(this.textBox_Global_Register4_High);
            this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2Group3);
            this.groupBox_GobleReg2.Controls.Add(this.textBox_Global_Register4_Low);
            this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2Group2);
            this.groupBox_GobleReg2.Controls.Add(this.label_GobleReg2Group1);
            this.groupBox_GobleReg2.Controls.Add(this.textBox_Global_Register6_high);
            this.groupBox_GobleReg2.Location = new System.Drawing.Point(253, 3);
            this.groupBox_GobleReg2.Name = "groupBox_GobleReg2";
            this.groupBox_GobleReg2.Size = new System.Drawing.Size(244, 174);
            this.groupBox_GobleReg2.TabIndex = 12;
            this.groupBox_GobleReg2.TabStop = false;
            this.groupBox_GobleReg2.Text = "全局寄存器2";
            // 
            // textBox_Global_Register5_High
            // 
            this.textBox_Global_Register5_High.Location = new System.Drawing.Point(81, 94);
            this.textBox_Global_Register5_High.Name = "textBox_Global_Register5_High";
            this.textBox_Global_Register5_High.Size = new System.Drawing.Size(66, 21);
            this.textBox_Global_Register5_High.TabIndex = 3;
            this.textBox_Global_Register5_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_Global_Register6_Low
            // 
            this.textBox_Global_Register6_Low.Location = new System.Drawing.Point(165, 137);
            this.textBox_Global_Register6_Low.Name = "textBox_Global_Register6_Low";
            this.textBox_Global_Register6_Low.Size = new System.Drawing.Size(65, 21);
            this.textBox_Global_Register6_Low.TabIndex = 6;
            this.textBox_Global_Register6_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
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
            // textBox_Global_Register5_Low
            // 
            this.textBox_Global_Register5_Low.Location = new System.Drawing.Point(165, 94);
            this.textBox_Global_Register5_Low.Name = "textBox_Global_Register5_Low";
            this.textBox_Global_Register5_Low.Size = new System.Drawing.Size(66, 21);
            this.textBox_Global_Register5_Low.TabIndex = 4;
            this.textBox_Global_Register5_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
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
            // textBox_Global_Register4_High
            // 
            this.textBox_Global_Register4_High.Location = new System.Drawing.Point(81, 51);
            this.textBox_Global_Register4_High.Name = "textBox_Global_Register4_High";
            this.textBox_Global_Register4_High.Size = new System.Drawing.Size(66, 21);
            this.textBox_Global_Register4_High.TabIndex = 1;
            this.textBox_Global_Register4_High.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_GobleReg2Group3
            // 
            this.label_GobleReg2Group3.AutoEllipsis = true;
            this.label_GobleReg2Group3.Location = new System.Drawing.Point(6, 138);
            this.label_GobleReg2Group3.Name = "label_GobleReg2Group3";
            this.label_GobleReg2Group3.Size = new System.Drawing.Size(72, 20);
            this.label_GobleReg2Group3.TabIndex = 3;
            this.label_GobleReg2Group3.Text = "第六组：";
            this.label_GobleReg2Group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Global_Register4_Low
            // 
            this.textBox_Global_Register4_Low.Location = new System.Drawing.Point(165, 51);
            this.textBox_Global_Register4_Low.Name = "textBox_Global_Register4_Low";
            this.textBox_Global_Register4_Low.Size = new System.Drawing.Size(66, 21);
            this.textBox_Global_Register4_Low.TabIndex = 2;
            this.textBox_Global_Register4_Low.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_GobleReg2Group2
            // 
            this.label_GobleReg2Group2.AutoEllipsis = true;
            this.label_GobleReg2Group2.Location = new System.Drawing.Point(6, 96);
            this.label_GobleReg2Group2.Name = "label_GobleReg2Group2";
            this.label_GobleReg2Group2.Size = new System.Drawing.Size(72, 20);
            this.label_GobleReg2Group2.TabIndex = 2;
            this.label_GobleReg2Group2.Text = "第五组：";
            this.label_GobleReg2Group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GobleReg2Group1
            // 
            this.label_GobleReg2Group1.AutoEllipsis = true;
            this.label_GobleReg2Group1.Location = new System.Drawing.Point(6, 50);
            this.label_GobleReg2Group1.Name = "label_GobleReg2Group1";
            this.label_GobleReg2Group1.Size = new System.Drawing.Size(72, 20);
            this.label_GobleReg2Group1.TabIndex = 1;
            this.label_GobleReg2Group1.Text = "第四组：";
            this.label_GobleReg2Group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Global_Register6_high
            // 
            this.textBox_Global_Register6_high.Location = new System.Drawing.Point(81, 137);
            this.textBox_Global_Register6_high.Name = "textBox_Global_Register6_high";
            this.textBox_Global_Register6_high.Size = new System.Drawing.Size(65, 21);
            this.textBox_Global_Register6_high.TabIndex = 5;
            this.textBox_Global_Register6_high.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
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
            this.groupBox_GreenReg2.Location = new System.Drawing.Point(253, 363);
            this.groupBox_GreenReg2.Name = "groupBox_GreenReg2";
            this.groupBox_GreenReg2.Size = new System.Drawing.Size(244, 175);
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
            this.groupBox_GreenReg1.Location = new System.Drawing.Point(253, 183);
            this.groupBox_GreenReg1.Name = "groupBox_GreenReg1";
            this.groupBox_GreenReg1.Size = new System.Drawing.Size(244, 174);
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
            this.groupBox_RedReg2.Location = new System.Drawing.Point(3, 363);
            this.groupBox_RedReg2.Name = "groupBox_RedReg2";
            this.groupBox_RedReg2.Size = new System.Drawing.Size(244, 175);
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
            this.groupBox_RedReg1.Location = new System.Drawing.Point(3, 183);
            this.groupBox_RedReg1.Name = "groupBox_RedReg1";
            this.groupBox_RedReg1.Size = new System.Drawing.Size(244, 174);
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
            // tabPage_senior
            // 
            this.tabPage_senior.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_senior.Controls.Add(this.tableLayoutPanel_Senior);
            this.tabPage_senior.Location = new System.Drawing.Point(4, 22);
            this.tabPage_senior.Name = "tabPage_senior";
            this.tabPage_senior.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_senior.Size = new System.Drawing.Size(757, 551);
            this.tabPage_senior.TabIndex = 1;
            this.tabPage_senior.Text = "高级界面";
            // 
            // tabPage_ordinary
            // 
            this.tabPage_ordinary.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ordinary.Controls.Add(this.groupBox_Gain);
            this.tabPage_ordinary.Controls.Add(this.checkBox_Gain);
            this.tabPage_ordinary.Controls.Add(this.groupBox_SerCong);
            this.tabPage_ordinary.Controls.Add(this.panel_AdjustGamma);
            this.tabPage_ordinary.Controls.Add(this.tableLayoutPanel1);
            this.tabPage_ordinary.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ordinary.Name = "tabPage_ordinary";
            this.tabPage_ordinary.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ordinary.Size = new System.Drawing.Size(757, 551);
            this.tabPage_ordinary.TabIndex = 0;
            this.tabPage_ordinary.Text = "普通界面";
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label7);
            this.groupBox_Gain.Controls.Add(this.label8);
            this.groupBox_Gain.Controls.Add(this.label9);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(65, 408);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(631, 137);
            this.groupBox_Gain.TabIndex = 208;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            this.groupBox_Gain.Visible = false;
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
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
            this.label_BGainUnit.Location = new System.Drawing.Point(611, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(611, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(611, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(561, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(560, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(561, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(8, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 25);
            this.label7.TabIndex = 11;
            this.label7.Tag = "";
            this.label7.Text = "B";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.LimeGreen;
            this.label8.Location = new System.Drawing.Point(8, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 25);
            this.label8.TabIndex = 10;
            this.label8.Tag = "";
            this.label8.Text = "G";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(8, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 25);
            this.label9.TabIndex = 9;
            this.label9.Tag = "";
            this.label9.Text = "R";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 127;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(517, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 127;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(517, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 127;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(518, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(69, 388);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 210;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.groupBox5);
            this.groupBox_SerCong.Location = new System.Drawing.Point(65, 415);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(631, 130);
            this.groupBox_SerCong.TabIndex = 209;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(224, 18);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "十字架消除";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(380, 23);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(217, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(21, 22);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用十字架消除";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_chainRed);
            this.groupBox5.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox5.Controls.Add(this.numericUpDown_RDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.numericUpDown_GDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.label_chainGreen);
            this.groupBox5.Controls.Add(this.numericUpDown_BDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.label_chainBue);
            this.groupBox5.Location = new System.Drawing.Point(15, 51);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(601, 73);
            this.groupBox5.TabIndex = 62;
            this.groupBox5.TabStop = false;
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(165, 13);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(93, 20);
            this.label_chainRed.TabIndex = 206;
            this.label_chainRed.Text = "红芯片";
            this.label_chainRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(13, 43);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(109, 21);
            this.label_SwapErrorPoint.TabIndex = 174;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            // 
            // numericUpDown_RDislodgeBadPointsGrade
            // 
            this.numericUpDown_RDislodgeBadPointsGrade.Location = new System.Drawing.Point(164, 41);
            this.numericUpDown_RDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RDislodgeBadPointsGrade.Name = "numericUpDown_RDislodgeBadPointsGrade";
            this.numericUpDown_RDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_RDislodgeBadPointsGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GDislodgeBadPointsGrade
            // 
            this.numericUpDown_GDislodgeBadPointsGrade.Location = new System.Drawing.Point(294, 41);
            this.numericUpDown_GDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GDislodgeBadPointsGrade.Name = "numericUpDown_GDislodgeBadPointsGrade";
            this.numericUpDown_GDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_GDislodgeBadPointsGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(279, 13);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(93, 20);
            this.label_chainGreen.TabIndex = 207;
            this.label_chainGreen.Text = "绿芯片";
            this.label_chainGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BDislodgeBadPointsGrade
            // 
            this.numericUpDown_BDislodgeBadPointsGrade.Location = new System.Drawing.Point(414, 40);
            this.numericUpDown_BDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BDislodgeBadPointsGrade.Name = "numericUpDown_BDislodgeBadPointsGrade";
            this.numericUpDown_BDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_BDislodgeBadPointsGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.Location = new System.Drawing.Point(505, 41);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 23);
            this.label37.TabIndex = 198;
            this.label37.Text = "(0-7)";
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(411, 13);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(93, 20);
            this.label_chainBue.TabIndex = 208;
            this.label_chainBue.Text = "蓝芯片";
            this.label_chainBue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_AdjustGamma
            // 
            this.panel_AdjustGamma.Controls.Add(this.popButton_BType);
            this.panel_AdjustGamma.Controls.Add(this.popButton_AType);
            this.panel_AdjustGamma.Controls.Add(this.popButton_ManuallySet);
            this.panel_AdjustGamma.Controls.Add(this.popButton_DType);
            this.panel_AdjustGamma.Controls.Add(this.label_GammaAdjust);
            this.panel_AdjustGamma.Controls.Add(this.popButton_CType);
            this.panel_AdjustGamma.Location = new System.Drawing.Point(69, 339);
            this.panel_AdjustGamma.Name = "panel_AdjustGamma";
            this.panel_AdjustGamma.Size = new System.Drawing.Size(627, 44);
            this.panel_AdjustGamma.TabIndex = 207;
            // 
            // popButton_BType
            // 
            this.popButton_BType.AutoEllipsis = true;
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FadeInType;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(230, 5);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(85, 29);
            this.popButton_BType.TabIndex = 158;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "B模式";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FadeInType;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(136, 5);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(85, 29);
            this.popButton_AType.TabIndex = 156;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "A模式";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FadeInType;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(527, 5);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(85, 29);
            this.popButton_ManuallySet.TabIndex = 161;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.AutoEllipsis = true;
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FadeInType;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(426, 5);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DType.TabIndex = 160;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "D模式";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(9, 11);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(97, 23);
            this.label_GammaAdjust.TabIndex = 157;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            // 
            // popButton_CType
            // 
            this.popButton_CType.AutoEllipsis = true;
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FadeInType;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(328, 5);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(85, 29);
            this.popButton_CType.TabIndex = 159;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "C模式";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_3_B, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label_BGain, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_GGain, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_RGain, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_ShowsTheGhostGear_R, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_GhostEliminationGearSetting, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_ShowsTheGhostGear_G, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_ShowsTheGhostGear_B, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_GradientOptimizeGearSetting, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_ShowsTheGeargradualGhost_R, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_ShowsTheGeargradualGhost_G, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_ShowsTheGeargradualGhost_B, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_DarkBlockCompensationOne, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_DarkBlockCompensationTwo, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_DarkBlockCompensationThree, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label_LowAshCompensationGearSetting, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_1_R, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_1_G, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_1_B, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_2_R, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_3_R, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_LowAshCompensation_G, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_2_G, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_3_G, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_LowAshCompensation_B, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_HiddenGhostGear_2_B, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_LowAshCompensation_R, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_Gain, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_Gain_B, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_Gain_G, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_Gain_R, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(78, 25);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(593, 310);
            this.tableLayoutPanel1.TabIndex = 206;
            // 
            // numericUpDown_HiddenGhostGear_3_B
            // 
            this.numericUpDown_HiddenGhostGear_3_B.Location = new System.Drawing.Point(436, 153);
            this.numericUpDown_HiddenGhostGear_3_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_3_B.Name = "numericUpDown_HiddenGhostGear_3_B";
            this.numericUpDown_HiddenGhostGear_3_B.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_3_B.TabIndex = 228;
            this.numericUpDown_HiddenGhostGear_3_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(436, 0);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 209;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(336, 0);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 208;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(236, 0);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 207;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_ShowsTheGhostGear_R
            // 
            this.numericUpDown_ShowsTheGhostGear_R.Location = new System.Drawing.Point(236, 33);
            this.numericUpDown_ShowsTheGhostGear_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_ShowsTheGhostGear_R.Name = "numericUpDown_ShowsTheGhostGear_R";
            this.numericUpDown_ShowsTheGhostGear_R.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_ShowsTheGhostGear_R.TabIndex = 189;
            this.numericUpDown_ShowsTheGhostGear_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_GhostEliminationGearSetting
            // 
            this.label_GhostEliminationGearSetting.AutoEllipsis = true;
            this.label_GhostEliminationGearSetting.Location = new System.Drawing.Point(3, 30);
            this.label_GhostEliminationGearSetting.Name = "label_GhostEliminationGearSetting";
            this.label_GhostEliminationGearSetting.Size = new System.Drawing.Size(180, 24);
            this.label_GhostEliminationGearSetting.TabIndex = 180;
            this.label_GhostEliminationGearSetting.Text = "显示中消鬼影挡位设定：";
            // 
            // numericUpDown_ShowsTheGhostGear_G
            // 
            this.numericUpDown_ShowsTheGhostGear_G.Location = new System.Drawing.Point(336, 33);
            this.numericUpDown_ShowsTheGhostGear_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_ShowsTheGhostGear_G.Name = "numericUpDown_ShowsTheGhostGear_G";
            this.numericUpDown_ShowsTheGhostGear_G.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_ShowsTheGhostGear_G.TabIndex = 210;
            this.numericUpDown_ShowsTheGhostGear_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ShowsTheGhostGear_B
            // 
            this.numericUpDown_ShowsTheGhostGear_B.Location = new System.Drawing.Point(436, 33);
            this.numericUpDown_ShowsTheGhostGear_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_ShowsTheGhostGear_B.Name = "numericUpDown_ShowsTheGhostGear_B";
            this.numericUpDown_ShowsTheGhostGear_B.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_ShowsTheGhostGear_B.TabIndex = 211;
            this.numericUpDown_ShowsTheGhostGear_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_GradientOptimizeGearSetting
            // 
            this.label_GradientOptimizeGearSetting.AutoEllipsis = true;
            this.label_GradientOptimizeGearSetting.Location = new System.Drawing.Point(3, 60);
            this.label_GradientOptimizeGearSetting.Name = "label_GradientOptimizeGearSetting";
            this.label_GradientOptimizeGearSetting.Size = new System.Drawing.Size(180, 24);
            this.label_GradientOptimizeGearSetting.TabIndex = 212;
            this.label_GradientOptimizeGearSetting.Text = "显示中渐变过度优化挡位设定：";
            // 
            // numericUpDown_ShowsTheGeargradualGhost_R
            // 
            this.numericUpDown_ShowsTheGeargradualGhost_R.Location = new System.Drawing.Point(236, 63);
            this.numericUpDown_ShowsTheGeargradualGhost_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_ShowsTheGeargradualGhost_R.Name = "numericUpDown_ShowsTheGeargradualGhost_R";
            this.numericUpDown_ShowsTheGeargradualGhost_R.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_ShowsTheGeargradualGhost_R.TabIndex = 213;
            this.numericUpDown_ShowsTheGeargradualGhost_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ShowsTheGeargradualGhost_G
            // 
            this.numericUpDown_ShowsTheGeargradualGhost_G.Location = new System.Drawing.Point(336, 63);
            this.numericUpDown_ShowsTheGeargradualGhost_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_ShowsTheGeargradualGhost_G.Name = "numericUpDown_ShowsTheGeargradualGhost_G";
            this.numericUpDown_ShowsTheGeargradualGhost_G.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_ShowsTheGeargradualGhost_G.TabIndex = 214;
            this.numericUpDown_ShowsTheGeargradualGhost_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ShowsTheGeargradualGhost_B
            // 
            this.numericUpDown_ShowsTheGeargradualGhost_B.Location = new System.Drawing.Point(436, 63);
            this.numericUpDown_ShowsTheGeargradualGhost_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_ShowsTheGeargradualGhost_B.Name = "numericUpDown_ShowsTheGeargradualGhost_B";
            this.numericUpDown_ShowsTheGeargradualGhost_B.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_ShowsTheGeargradualGhost_B.TabIndex = 215;
            this.numericUpDown_ShowsTheGeargradualGhost_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_DarkBlockCompensationOne
            // 
            this.label_DarkBlockCompensationOne.AutoEllipsis = true;
            this.label_DarkBlockCompensationOne.Location = new System.Drawing.Point(3, 90);
            this.label_DarkBlockCompensationOne.Name = "label_DarkBlockCompensationOne";
            this.label_DarkBlockCompensationOne.Size = new System.Drawing.Size(180, 24);
            this.label_DarkBlockCompensationOne.TabIndex = 216;
            this.label_DarkBlockCompensationOne.Text = "暗块补偿1：";
            // 
            // label_DarkBlockCompensationTwo
            // 
            this.label_DarkBlockCompensationTwo.AutoEllipsis = true;
            this.label_DarkBlockCompensationTwo.Location = new System.Drawing.Point(3, 120);
            this.label_DarkBlockCompensationTwo.Name = "label_DarkBlockCompensationTwo";
            this.label_DarkBlockCompensationTwo.Size = new System.Drawing.Size(180, 24);
            this.label_DarkBlockCompensationTwo.TabIndex = 217;
            this.label_DarkBlockCompensationTwo.Text = "暗块补偿2：";
            // 
            // label_DarkBlockCompensationThree
            // 
            this.label_DarkBlockCompensationThree.AutoEllipsis = true;
            this.label_DarkBlockCompensationThree.Location = new System.Drawing.Point(3, 150);
            this.label_DarkBlockCompensationThree.Name = "label_DarkBlockCompensationThree";
            this.label_DarkBlockCompensationThree.Size = new System.Drawing.Size(180, 24);
            this.label_DarkBlockCompensationThree.TabIndex = 218;
            this.label_DarkBlockCompensationThree.Text = "暗块补偿3：";
            // 
            // label_LowAshCompensationGearSetting
            // 
            this.label_LowAshCompensationGearSetting.AutoEllipsis = true;
            this.label_LowAshCompensationGearSetting.Location = new System.Drawing.Point(3, 180);
            this.label_LowAshCompensationGearSetting.Name = "label_LowAshCompensationGearSetting";
            this.label_LowAshCompensationGearSetting.Size = new System.Drawing.Size(180, 24);
            this.label_LowAshCompensationGearSetting.TabIndex = 219;
            this.label_LowAshCompensationGearSetting.Text = "低灰补偿挡位设定：";
            // 
            // numericUpDown_HiddenGhostGear_1_R
            // 
            this.numericUpDown_HiddenGhostGear_1_R.Location = new System.Drawing.Point(236, 93);
            this.numericUpDown_HiddenGhostGear_1_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_1_R.Name = "numericUpDown_HiddenGhostGear_1_R";
            this.numericUpDown_HiddenGhostGear_1_R.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_1_R.TabIndex = 220;
            this.numericUpDown_HiddenGhostGear_1_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HiddenGhostGear_1_G
            // 
            this.numericUpDown_HiddenGhostGear_1_G.Location = new System.Drawing.Point(336, 93);
            this.numericUpDown_HiddenGhostGear_1_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_1_G.Name = "numericUpDown_HiddenGhostGear_1_G";
            this.numericUpDown_HiddenGhostGear_1_G.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_1_G.TabIndex = 221;
            this.numericUpDown_HiddenGhostGear_1_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HiddenGhostGear_1_B
            // 
            this.numericUpDown_HiddenGhostGear_1_B.Location = new System.Drawing.Point(436, 93);
            this.numericUpDown_HiddenGhostGear_1_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_1_B.Name = "numericUpDown_HiddenGhostGear_1_B";
            this.numericUpDown_HiddenGhostGear_1_B.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_1_B.TabIndex = 222;
            this.numericUpDown_HiddenGhostGear_1_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HiddenGhostGear_2_R
            // 
            this.numericUpDown_HiddenGhostGear_2_R.Location = new System.Drawing.Point(236, 123);
            this.numericUpDown_HiddenGhostGear_2_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_2_R.Name = "numericUpDown_HiddenGhostGear_2_R";
            this.numericUpDown_HiddenGhostGear_2_R.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_2_R.TabIndex = 223;
            this.numericUpDown_HiddenGhostGear_2_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HiddenGhostGear_3_R
            // 
            this.numericUpDown_HiddenGhostGear_3_R.Location = new System.Drawing.Point(236, 153);
            this.numericUpDown_HiddenGhostGear_3_R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_3_R.Name = "numericUpDown_HiddenGhostGear_3_R";
            this.numericUpDown_HiddenGhostGear_3_R.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_3_R.TabIndex = 224;
            this.numericUpDown_HiddenGhostGear_3_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshCompensation_G
            // 
            this.numericUpDown_LowAshCompensation_G.Location = new System.Drawing.Point(336, 183);
            this.numericUpDown_LowAshCompensation_G.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensation_G.Name = "numericUpDown_LowAshCompensation_G";
            this.numericUpDown_LowAshCompensation_G.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_LowAshCompensation_G.TabIndex = 225;
            this.numericUpDown_LowAshCompensation_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HiddenGhostGear_2_G
            // 
            this.numericUpDown_HiddenGhostGear_2_G.Location = new System.Drawing.Point(336, 123);
            this.numericUpDown_HiddenGhostGear_2_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_2_G.Name = "numericUpDown_HiddenGhostGear_2_G";
            this.numericUpDown_HiddenGhostGear_2_G.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_2_G.TabIndex = 226;
            this.numericUpDown_HiddenGhostGear_2_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HiddenGhostGear_3_G
            // 
            this.numericUpDown_HiddenGhostGear_3_G.Location = new System.Drawing.Point(336, 153);
            this.numericUpDown_HiddenGhostGear_3_G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_3_G.Name = "numericUpDown_HiddenGhostGear_3_G";
            this.numericUpDown_HiddenGhostGear_3_G.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_3_G.TabIndex = 227;
            this.numericUpDown_HiddenGhostGear_3_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshCompensation_B
            // 
            this.numericUpDown_LowAshCompensation_B.Location = new System.Drawing.Point(436, 183);
            this.numericUpDown_LowAshCompensation_B.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensation_B.Name = "numericUpDown_LowAshCompensation_B";
            this.numericUpDown_LowAshCompensation_B.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_LowAshCompensation_B.TabIndex = 228;
            this.numericUpDown_LowAshCompensation_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HiddenGhostGear_2_B
            // 
            this.numericUpDown_HiddenGhostGear_2_B.Location = new System.Drawing.Point(436, 123);
            this.numericUpDown_HiddenGhostGear_2_B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HiddenGhostGear_2_B.Name = "numericUpDown_HiddenGhostGear_2_B";
            this.numericUpDown_HiddenGhostGear_2_B.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_HiddenGhostGear_2_B.TabIndex = 229;
            this.numericUpDown_HiddenGhostGear_2_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshCompensation_R
            // 
            this.numericUpDown_LowAshCompensation_R.Location = new System.Drawing.Point(236, 183);
            this.numericUpDown_LowAshCompensation_R.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensation_R.Name = "numericUpDown_LowAshCompensation_R";
            this.numericUpDown_LowAshCompensation_R.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_LowAshCompensation_R.TabIndex = 230;
            this.numericUpDown_LowAshCompensation_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_Gain
            // 
            this.label_Gain.AutoEllipsis = true;
            this.label_Gain.Location = new System.Drawing.Point(3, 210);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(180, 24);
            this.label_Gain.TabIndex = 231;
            this.label_Gain.Text = "电流增益：";
            this.label_Gain.Visible = false;
            // 
            // numericUpDown_Gain_B
            // 
            this.numericUpDown_Gain_B.Location = new System.Drawing.Point(436, 213);
            this.numericUpDown_Gain_B.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_Gain_B.Name = "numericUpDown_Gain_B";
            this.numericUpDown_Gain_B.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_Gain_B.TabIndex = 234;
            this.numericUpDown_Gain_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Gain_B.Visible = false;
            // 
            // numericUpDown_Gain_G
            // 
            this.numericUpDown_Gain_G.Location = new System.Drawing.Point(336, 213);
            this.numericUpDown_Gain_G.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_Gain_G.Name = "numericUpDown_Gain_G";
            this.numericUpDown_Gain_G.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_Gain_G.TabIndex = 232;
            this.numericUpDown_Gain_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Gain_G.Visible = false;
            // 
            // numericUpDown_Gain_R
            // 
            this.numericUpDown_Gain_R.Location = new System.Drawing.Point(236, 213);
            this.numericUpDown_Gain_R.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_Gain_R.Name = "numericUpDown_Gain_R";
            this.numericUpDown_Gain_R.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_Gain_R.TabIndex = 233;
            this.numericUpDown_Gain_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Gain_R.Visible = false;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_ordinary);
            this.tabControl.Controls.Add(this.tabPage_senior);
            this.tabControl.Location = new System.Drawing.Point(-11, -26);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(765, 577);
            this.tabControl.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // panel_Mask
            // 
            this.panel_Mask.Controls.Add(this.tabControl);
            this.panel_Mask.Location = new System.Drawing.Point(0, 0);
            this.panel_Mask.Name = "panel_Mask";
            this.panel_Mask.Size = new System.Drawing.Size(754, 544);
            this.panel_Mask.TabIndex = 2;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(559, 557);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 184;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(77, 555);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 32);
            this.crystalButton_Advance.TabIndex = 183;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_AdvanceMode_Click);
            // 
            // crystalButton_CustomScan
            // 
            this.crystalButton_CustomScan.AutoEllipsis = true;
            this.crystalButton_CustomScan.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CustomScan.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CustomScan.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CustomScan.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CustomScan.ButtonCornorRadius = 5;
            this.crystalButton_CustomScan.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CustomScan.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CustomScan.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CustomScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CustomScan.IsButtonFoucs = false;
            this.crystalButton_CustomScan.Location = new System.Drawing.Point(195, 555);
            this.crystalButton_CustomScan.Name = "crystalButton_CustomScan";
            this.crystalButton_CustomScan.Size = new System.Drawing.Size(103, 32);
            this.crystalButton_CustomScan.TabIndex = 185;
            this.crystalButton_CustomScan.Text = "自定义扫描";
            this.crystalButton_CustomScan.Transparency = 50;
            this.crystalButton_CustomScan.UseVisualStyleBackColor = false;
            this.crystalButton_CustomScan.Click += new System.EventHandler(this.crystalButton_CustomScan_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(423, 559);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // UC_MBI5850Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_CustomScan);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Mask);
            this.Name = "UC_MBI5850Extend";
            this.Size = new System.Drawing.Size(749, 601);
            this.Load += new System.EventHandler(this.UC_MBI5850Extend_Load);
            this.tableLayoutPanel_Senior.ResumeLayout(false);
            this.groupBox_BlueReg2.ResumeLayout(false);
            this.groupBox_BlueReg2.PerformLayout();
            this.groupBox_GobleReg1.ResumeLayout(false);
            this.groupBox_GobleReg1.PerformLayout();
            this.groupBox_BlueReg1.ResumeLayout(false);
            this.groupBox_BlueReg1.PerformLayout();
            this.groupBox_GobleReg2.ResumeLayout(false);
            this.groupBox_GobleReg2.PerformLayout();
            this.groupBox_GreenReg2.ResumeLayout(false);
            this.groupBox_GreenReg2.PerformLayout();
            this.groupBox_GreenReg1.ResumeLayout(false);
            this.groupBox_GreenReg1.PerformLayout();
            this.groupBox_RedReg2.ResumeLayout(false);
            this.groupBox_RedReg2.PerformLayout();
            this.groupBox_RedReg1.ResumeLayout(false);
            this.groupBox_RedReg1.PerformLayout();
            this.tabPage_senior.ResumeLayout(false);
            this.tabPage_ordinary.ResumeLayout(false);
            this.tabPage_ordinary.PerformLayout();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox_SerCong.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).EndInit();
            this.panel_AdjustGamma.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_3_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGhostGear_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGhostGear_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGhostGear_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGeargradualGhost_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGeargradualGhost_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShowsTheGeargradualGhost_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_1_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_1_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_1_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_2_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_3_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensation_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_2_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_3_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensation_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenGhostGear_2_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensation_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain_R)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.panel_Mask.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion



    }
}
