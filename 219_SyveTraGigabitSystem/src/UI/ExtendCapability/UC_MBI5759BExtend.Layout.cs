/*
 * Builds the chip extension control: an ordinary tab with compensation, gain and cross-removal
 * inputs, and an advanced tab with nine register groups of hex byte boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
	/// <summary>
	/// 芯片【MBI5759B】扩展功能界面
	/// </summary>
	public partial class UC_MBI5759BExtend : UC_ChipExtendBase
	{
		#region UI界面

		/// <summary>
		/// The tab control sits at (-10, -29) inside a smaller panel, so its tab headers are
		/// clipped from view.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MBI5759BExtend));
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
			this.checkBox_Gain = new System.Windows.Forms.CheckBox();
			this.groupBox_Gain = new System.Windows.Forms.GroupBox();
			this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
			this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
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
			this.panel_NormalMode = new System.Windows.Forms.Panel();
			this.label_AdvancedLowAshColorCastCompensationRange = new System.Windows.Forms.Label();
			this.label_LowAshColorCastCompensation2Range = new System.Windows.Forms.Label();
			this.label_LowAshColorCastCompensation1Range = new System.Windows.Forms.Label();
			this.popButton_AType = new Nova.Control.Button.PopButton();
			this.popButton_BType = new Nova.Control.Button.PopButton();
			this.popButton_CType = new Nova.Control.Button.PopButton();
			this.popButton_DType = new Nova.Control.Button.PopButton();
			this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
			this.label_GammaAdjust = new System.Windows.Forms.Label();
			this.label_AdvancedLowGayCompensation = new System.Windows.Forms.Label();
			this.numericUpDown_RAdvancedLowGrayCompsention = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GAdvancedLowGrayCompsention = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BAdvancedLowGrayCompsention = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RLowGrayCompsentionTwo = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GLowGrayCompsentionTwo = new System.Windows.Forms.NumericUpDown();
			this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
			this.numericUpDown_BLowGrayCompsentionTwo = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BLowGrayCompsentionOne = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GLowGrayCompsentionOne = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_RLowGrayCompsentionOne = new System.Windows.Forms.NumericUpDown();
			this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
			this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
			this.numericUpDown_BSwapErrorPoint = new System.Windows.Forms.NumericUpDown();
			this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
			this.label_SwapErrorPoint = new System.Windows.Forms.Label();
			this.label_Prompt = new System.Windows.Forms.Label();
			this.numericUpDown_GSwapErrorPoint = new System.Windows.Forms.NumericUpDown();
			this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
			this.numericUpDown_RSwapErrorPoint = new System.Windows.Forms.NumericUpDown();
			this.checkBox_CustomScan = new System.Windows.Forms.CheckBox();
			this.uC_CustomScan_Scan = new SyveTra.GigabitSystem.UI.ExtendCapability.UC_CustomScan();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.panel_Mask = new System.Windows.Forms.Panel();
			this.crystalButton_Send = new Nova.Control.CrystalButton();
			this.crystalButton_Advance = new Nova.Control.CrystalButton();
			this.checkBox_AutoRester = new System.Windows.Forms.CheckBox();
			this.crystalButton_AutoResterSet = new Nova.Control.CrystalButton();
			this.crystalButton_Rester = new Nova.Control.CrystalButton();
			this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
			this.tableLayoutPanel_Senior.SuspendLayout();
			this.groupBox_BlueReg2.SuspendLayout();
			this.groupBox_GobleReg1.SuspendLayout();
			this.groupBox_BlueReg1.SuspendLayout();
			this.groupBox_GobleReg2.SuspendLayout();
			this.groupBox_GreenReg2.SuspendLayout();
			this.groupBox_GobleReg3.SuspendLayout();
			this.groupBox_GreenReg1.SuspendLayout();
			this.groupBox_RedReg2.SuspendLayout();
			this.groupBox_RedReg1.SuspendLayout();
			this.tabPage_senior.SuspendLayout();
			this.tabPage_ordinary.SuspendLayout();
			this.groupBox_Gain.SuspendLayout();
			this.panel_NormalMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedLowGrayCompsention)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedLowGrayCompsention)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedLowGrayCompsention)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionTwo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionTwo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionTwo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionOne)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionOne)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionOne)).BeginInit();
			this.groupBox_SerCong.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSwapErrorPoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSwapErrorPoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSwapErrorPoint)).BeginInit();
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
			this.tableLayoutPanel_Senior.Controls.Add(this.groupBox_GobleReg3, 2, 0);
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
			this.groupBox_GobleReg1.Location = new System.Drawing.Point(3, 3);
			this.groupBox_GobleReg1.Name = "groupBox_GobleReg1";
			this.groupBox_GobleReg1.Size = new System.Drawing.Size(244, 174);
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
			this.groupBox_GobleReg2.Location = new System.Drawing.Point(253, 3);
			this.groupBox_GobleReg2.Name = "groupBox_GobleReg2";
			this.groupBox_GobleReg2.Size = new System.Drawing.Size(244, 174);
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
			this.groupBox_GobleReg3.Location = new System.Drawing.Point(503, 3);
			this.groupBox_GobleReg3.Name = "groupBox_GobleReg3";
			this.groupBox_GobleReg3.Size = new System.Drawing.Size(245, 174);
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
			this.tabPage_senior.Size = new System.Drawing.Size(765, 569);
			this.tabPage_senior.TabIndex = 1;
			this.tabPage_senior.Text = "高级界面";
			// 
			// tabPage_ordinary
			// 
			this.tabPage_ordinary.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPage_ordinary.Controls.Add(this.checkBox_Gain);
			this.tabPage_ordinary.Controls.Add(this.groupBox_Gain);
			this.tabPage_ordinary.Controls.Add(this.panel_NormalMode);
			this.tabPage_ordinary.Controls.Add(this.groupBox_SerCong);
			this.tabPage_ordinary.Controls.Add(this.checkBox_CustomScan);
			this.tabPage_ordinary.Controls.Add(this.uC_CustomScan_Scan);
			this.tabPage_ordinary.Location = new System.Drawing.Point(4, 22);
			this.tabPage_ordinary.Name = "tabPage_ordinary";
			this.tabPage_ordinary.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_ordinary.Size = new System.Drawing.Size(765, 569);
			this.tabPage_ordinary.TabIndex = 0;
			this.tabPage_ordinary.Text = "普通界面";
			// 
			// checkBox_Gain
			// 
			this.checkBox_Gain.AutoSize = true;
			this.checkBox_Gain.Location = new System.Drawing.Point(32, 399);
			this.checkBox_Gain.Name = "checkBox_Gain";
			this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
			this.checkBox_Gain.TabIndex = 91;
			this.checkBox_Gain.Text = "电流增益调节";
			this.checkBox_Gain.UseVisualStyleBackColor = true;
			this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
			// 
			// groupBox_Gain
			// 
			this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
			this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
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
			this.groupBox_Gain.Location = new System.Drawing.Point(38, 415);
			this.groupBox_Gain.Name = "groupBox_Gain";
			this.groupBox_Gain.Size = new System.Drawing.Size(682, 133);
			this.groupBox_Gain.TabIndex = 90;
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
			this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
			// 
			// crystalButton_DefaultCurrent
			// 
			this.crystalButton_DefaultCurrent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.crystalButton_DefaultCurrent.AutoEllipsis = true;
			this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
			this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
			this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(582, 104);
			this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
			this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(75, 25);
			this.crystalButton_DefaultCurrent.TabIndex = 37;
			this.crystalButton_DefaultCurrent.Text = "默认值";
			this.crystalButton_DefaultCurrent.Transparency = 50;
			this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
			this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
			// 
			// label_BGainUnit
			// 
			this.label_BGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label_BGainUnit.AutoSize = true;
			this.label_BGainUnit.Location = new System.Drawing.Point(662, 83);
			this.label_BGainUnit.Name = "label_BGainUnit";
			this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
			this.label_BGainUnit.TabIndex = 35;
			this.label_BGainUnit.Text = "%";
			// 
			// label_GGainUnit
			// 
			this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label_GGainUnit.AutoSize = true;
			this.label_GGainUnit.Location = new System.Drawing.Point(662, 55);
			this.label_GGainUnit.Name = "label_GGainUnit";
			this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
			this.label_GGainUnit.TabIndex = 35;
			this.label_GGainUnit.Text = "%";
			// 
			// label_RGainUnit
			// 
			this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label_RGainUnit.AutoSize = true;
			this.label_RGainUnit.Location = new System.Drawing.Point(662, 23);
			this.label_RGainUnit.Name = "label_RGainUnit";
			this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
			this.label_RGainUnit.TabIndex = 35;
			this.label_RGainUnit.Text = "%";
			// 
			// floatNumberTextbox_BlueGain
			// 
			this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(607, 78);
			this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
			this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
			this.floatNumberTextbox_BlueGain.TabIndex = 8;
			this.floatNumberTextbox_BlueGain.Text = "100";
			this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
			this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
			// 
			// floatNumberTextbox_GreenGain
			// 
			this.floatNumberTextbox_GreenGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(606, 49);
			this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
			this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
			this.floatNumberTextbox_GreenGain.TabIndex = 5;
			this.floatNumberTextbox_GreenGain.Text = "100";
			this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
			this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
			// 
			// floatNumberTextbox_RedGain
			// 
			this.floatNumberTextbox_RedGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(607, 21);
			this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
			this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
			this.floatNumberTextbox_RedGain.TabIndex = 2;
			this.floatNumberTextbox_RedGain.Text = "100";
			this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
			this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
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
			this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
			this.hScrollBar_BGain.LargeChange = 1;
			this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
			this.hScrollBar_BGain.Maximum = 127;
			this.hScrollBar_BGain.Name = "hScrollBar_BGain";
			this.hScrollBar_BGain.Size = new System.Drawing.Size(565, 20);
			this.hScrollBar_BGain.TabIndex = 7;
			this.hScrollBar_BGain.TabStop = true;
			this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
			// 
			// hScrollBar_GGain
			// 
			this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
			this.hScrollBar_GGain.LargeChange = 1;
			this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
			this.hScrollBar_GGain.Maximum = 127;
			this.hScrollBar_GGain.Name = "hScrollBar_GGain";
			this.hScrollBar_GGain.Size = new System.Drawing.Size(565, 20);
			this.hScrollBar_GGain.TabIndex = 4;
			this.hScrollBar_GGain.TabStop = true;
			this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
			// 
			// hScrollBar_RGain
			// 
			this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
			this.hScrollBar_RGain.LargeChange = 1;
			this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
			this.hScrollBar_RGain.Maximum = 127;
			this.hScrollBar_RGain.Name = "hScrollBar_RGain";
			this.hScrollBar_RGain.Size = new System.Drawing.Size(565, 20);
			this.hScrollBar_RGain.TabIndex = 1;
			this.hScrollBar_RGain.TabStop = true;
			this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
			// 
			// panel_NormalMode
			// 
			this.panel_NormalMode.Controls.Add(this.label_AdvancedLowAshColorCastCompensationRange);
			this.panel_NormalMode.Controls.Add(this.label_LowAshColorCastCompensation2Range);
			this.panel_NormalMode.Controls.Add(this.label_LowAshColorCastCompensation1Range);
			this.panel_NormalMode.Controls.Add(this.popButton_AType);
			this.panel_NormalMode.Controls.Add(this.popButton_BType);
			this.panel_NormalMode.Controls.Add(this.popButton_CType);
			this.panel_NormalMode.Controls.Add(this.popButton_DType);
			this.panel_NormalMode.Controls.Add(this.popButton_ManuallySet);
			this.panel_NormalMode.Controls.Add(this.label_GammaAdjust);
			this.panel_NormalMode.Controls.Add(this.label_AdvancedLowGayCompensation);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_RAdvancedLowGrayCompsention);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_GAdvancedLowGrayCompsention);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_BAdvancedLowGrayCompsention);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_RLowGrayCompsentionTwo);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_GLowGrayCompsentionTwo);
			this.panel_NormalMode.Controls.Add(this.label_LowAshColorCastCompensation2);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_BLowGrayCompsentionTwo);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_BLowGrayCompsentionOne);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_GLowGrayCompsentionOne);
			this.panel_NormalMode.Controls.Add(this.numericUpDown_RLowGrayCompsentionOne);
			this.panel_NormalMode.Controls.Add(this.label_LowAshColorCastCompensation1);
			this.panel_NormalMode.Location = new System.Drawing.Point(28, 36);
			this.panel_NormalMode.Name = "panel_NormalMode";
			this.panel_NormalMode.Size = new System.Drawing.Size(686, 361);
			this.panel_NormalMode.TabIndex = 12;
            //
            // label_AdvancedLowAshColorCastCompensationRange
            //
            this.label_AdvancedLowAshColorCastCompensationRange.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensationRange.Location = new System.Drawing.Point(581, 124);
            this.label_AdvancedLowAshColorCastCompensationRange.Name = "label_AdvancedLowAshColorCastCompensationRange";
            this.label_AdvancedLowAshColorCastCompensationRange.Size = new System.Drawing.Size(42, 19);
            this.label_AdvancedLowAshColorCastCompensationRange.TabIndex = 214;
            this.label_AdvancedLowAshColorCastCompensationRange.Text = "(1~4)";
            //
            // label_LowAshColorCastCompensation2Range
            //
            this.label_LowAshColorCastCompensation2Range.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2Range.Location = new System.Drawing.Point(581, 75);
            this.label_LowAshColorCastCompensation2Range.Name = "label_LowAshColorCastCompensation2Range";
            this.label_LowAshColorCastCompensation2Range.Size = new System.Drawing.Size(42, 19);
            this.label_LowAshColorCastCompensation2Range.TabIndex = 213;
            this.label_LowAshColorCastCompensation2Range.Text = "(1~4)";
            //
            // label_LowAshColorCastCompensation1Range
            //
            this.label_LowAshColorCastCompensation1Range.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1Range.Location = new System.Drawing.Point(581, 31);
            this.label_LowAshColorCastCompensation1Range.Name = "label_LowAshColorCastCompensation1Range";
            this.label_LowAshColorCastCompensation1Range.Size = new System.Drawing.Size(42, 19);
            this.label_LowAshColorCastCompensation1Range.TabIndex = 212;
            this.label_LowAshColorCastCompensation1Range.Text = "(0~63)";
			// 
			// popButton_AType
			// 
			this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
			this.popButton_AType.BorderLineWidth = 4;
			this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FourBorderButton;
			this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
			this.popButton_AType.FlatAppearance.BorderSize = 0;
			this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_AType.Location = new System.Drawing.Point(122, 306);
			this.popButton_AType.Name = "popButton_AType";
			this.popButton_AType.Size = new System.Drawing.Size(103, 28);
			this.popButton_AType.TabIndex = 207;
			this.popButton_AType.TabStop = false;
			this.popButton_AType.Text = "预设A";
			this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
			this.popButton_AType.UseVisualStyleBackColor = true;
			this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
			// 
			// popButton_BType
			// 
			this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
			this.popButton_BType.BorderLineWidth = 4;
			this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FourBorderButton;
			this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
			this.popButton_BType.FlatAppearance.BorderSize = 0;
			this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_BType.Location = new System.Drawing.Point(231, 306);
			this.popButton_BType.Name = "popButton_BType";
			this.popButton_BType.Size = new System.Drawing.Size(103, 28);
			this.popButton_BType.TabIndex = 208;
			this.popButton_BType.TabStop = false;
			this.popButton_BType.Text = "预设B";
			this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
			this.popButton_BType.UseVisualStyleBackColor = true;
			this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
			// 
			// popButton_CType
			// 
			this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
			this.popButton_CType.BorderLineWidth = 4;
			this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FourBorderButton;
			this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
			this.popButton_CType.FlatAppearance.BorderSize = 0;
			this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_CType.Location = new System.Drawing.Point(340, 306);
			this.popButton_CType.Name = "popButton_CType";
			this.popButton_CType.Size = new System.Drawing.Size(103, 28);
			this.popButton_CType.TabIndex = 209;
			this.popButton_CType.TabStop = false;
			this.popButton_CType.Text = "预设C";
			this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
			this.popButton_CType.UseVisualStyleBackColor = true;
			this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
			// 
			// popButton_DType
			// 
			this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
			this.popButton_DType.BorderLineWidth = 4;
			this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FourBorderButton;
			this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
			this.popButton_DType.FlatAppearance.BorderSize = 0;
			this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_DType.Location = new System.Drawing.Point(449, 306);
			this.popButton_DType.Name = "popButton_DType";
			this.popButton_DType.Size = new System.Drawing.Size(103, 28);
			this.popButton_DType.TabIndex = 210;
			this.popButton_DType.TabStop = false;
			this.popButton_DType.Text = "预设D";
			this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
			this.popButton_DType.UseVisualStyleBackColor = true;
			this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
			// 
			// popButton_ManuallySet
			// 
			this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
			this.popButton_ManuallySet.BorderLineWidth = 4;
			this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.FourBorderButton;
			this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
			this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
			this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
			this.popButton_ManuallySet.Location = new System.Drawing.Point(558, 306);
			this.popButton_ManuallySet.Name = "popButton_ManuallySet";
			this.popButton_ManuallySet.Size = new System.Drawing.Size(103, 28);
			this.popButton_ManuallySet.TabIndex = 211;
			this.popButton_ManuallySet.TabStop = false;
			this.popButton_ManuallySet.Text = "手动设置";
			this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
			this.popButton_ManuallySet.UseVisualStyleBackColor = true;
			this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
			// 
			// label_GammaAdjust
			// 
			this.label_GammaAdjust.AutoEllipsis = true;
			this.label_GammaAdjust.Location = new System.Drawing.Point(8, 311);
			this.label_GammaAdjust.Name = "label_GammaAdjust";
			this.label_GammaAdjust.Size = new System.Drawing.Size(108, 23);
			this.label_GammaAdjust.TabIndex = 206;
			this.label_GammaAdjust.Text = "伽马曲线修正";
			// 
			// label_AdvancedLowGayCompensation
			// 
			this.label_AdvancedLowGayCompensation.AutoEllipsis = true;
			this.label_AdvancedLowGayCompensation.Location = new System.Drawing.Point(18, 123);
			this.label_AdvancedLowGayCompensation.Name = "label_AdvancedLowGayCompensation";
			this.label_AdvancedLowGayCompensation.Size = new System.Drawing.Size(139, 23);
			this.label_AdvancedLowGayCompensation.TabIndex = 198;
			this.label_AdvancedLowGayCompensation.Text = "进阶低灰偏色补偿：";
			// 
			// numericUpDown_RAdvancedLowGrayCompsention
			// 
			this.numericUpDown_RAdvancedLowGrayCompsention.Location = new System.Drawing.Point(224, 122);
			this.numericUpDown_RAdvancedLowGrayCompsention.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDown_RAdvancedLowGrayCompsention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_RAdvancedLowGrayCompsention.Name = "numericUpDown_RAdvancedLowGrayCompsention";
			this.numericUpDown_RAdvancedLowGrayCompsention.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_RAdvancedLowGrayCompsention.TabIndex = 79;
			this.numericUpDown_RAdvancedLowGrayCompsention.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_GAdvancedLowGrayCompsention
			// 
			this.numericUpDown_GAdvancedLowGrayCompsention.Location = new System.Drawing.Point(352, 121);
			this.numericUpDown_GAdvancedLowGrayCompsention.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDown_GAdvancedLowGrayCompsention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_GAdvancedLowGrayCompsention.Name = "numericUpDown_GAdvancedLowGrayCompsention";
			this.numericUpDown_GAdvancedLowGrayCompsention.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GAdvancedLowGrayCompsention.TabIndex = 80;
			this.numericUpDown_GAdvancedLowGrayCompsention.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_BAdvancedLowGrayCompsention
			// 
			this.numericUpDown_BAdvancedLowGrayCompsention.Location = new System.Drawing.Point(480, 120);
			this.numericUpDown_BAdvancedLowGrayCompsention.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDown_BAdvancedLowGrayCompsention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_BAdvancedLowGrayCompsention.Name = "numericUpDown_BAdvancedLowGrayCompsention";
			this.numericUpDown_BAdvancedLowGrayCompsention.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_BAdvancedLowGrayCompsention.TabIndex = 81;
			this.numericUpDown_BAdvancedLowGrayCompsention.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_RLowGrayCompsentionTwo
			// 
			this.numericUpDown_RLowGrayCompsentionTwo.Location = new System.Drawing.Point(224, 73);
			this.numericUpDown_RLowGrayCompsentionTwo.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDown_RLowGrayCompsentionTwo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_RLowGrayCompsentionTwo.Name = "numericUpDown_RLowGrayCompsentionTwo";
			this.numericUpDown_RLowGrayCompsentionTwo.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_RLowGrayCompsentionTwo.TabIndex = 75;
			this.numericUpDown_RLowGrayCompsentionTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_GLowGrayCompsentionTwo
			// 
			this.numericUpDown_GLowGrayCompsentionTwo.Location = new System.Drawing.Point(352, 72);
			this.numericUpDown_GLowGrayCompsentionTwo.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDown_GLowGrayCompsentionTwo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_GLowGrayCompsentionTwo.Name = "numericUpDown_GLowGrayCompsentionTwo";
			this.numericUpDown_GLowGrayCompsentionTwo.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GLowGrayCompsentionTwo.TabIndex = 76;
			this.numericUpDown_GLowGrayCompsentionTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label_LowAshColorCastCompensation2
			// 
			this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
			this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(15, 72);
			this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
			this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(177, 23);
			this.label_LowAshColorCastCompensation2.TabIndex = 74;
			this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2：";
			// 
			// numericUpDown_BLowGrayCompsentionTwo
			// 
			this.numericUpDown_BLowGrayCompsentionTwo.Location = new System.Drawing.Point(480, 71);
			this.numericUpDown_BLowGrayCompsentionTwo.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDown_BLowGrayCompsentionTwo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_BLowGrayCompsentionTwo.Name = "numericUpDown_BLowGrayCompsentionTwo";
			this.numericUpDown_BLowGrayCompsentionTwo.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_BLowGrayCompsentionTwo.TabIndex = 77;
			this.numericUpDown_BLowGrayCompsentionTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_BLowGrayCompsentionOne
			// 
			this.numericUpDown_BLowGrayCompsentionOne.Location = new System.Drawing.Point(480, 26);
			this.numericUpDown_BLowGrayCompsentionOne.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_BLowGrayCompsentionOne.Name = "numericUpDown_BLowGrayCompsentionOne";
			this.numericUpDown_BLowGrayCompsentionOne.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_BLowGrayCompsentionOne.TabIndex = 73;
			// 
			// numericUpDown_GLowGrayCompsentionOne
			// 
			this.numericUpDown_GLowGrayCompsentionOne.Location = new System.Drawing.Point(352, 27);
			this.numericUpDown_GLowGrayCompsentionOne.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_GLowGrayCompsentionOne.Name = "numericUpDown_GLowGrayCompsentionOne";
			this.numericUpDown_GLowGrayCompsentionOne.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GLowGrayCompsentionOne.TabIndex = 72;
			// 
			// numericUpDown_RLowGrayCompsentionOne
			// 
			this.numericUpDown_RLowGrayCompsentionOne.Location = new System.Drawing.Point(224, 28);
			this.numericUpDown_RLowGrayCompsentionOne.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_RLowGrayCompsentionOne.Name = "numericUpDown_RLowGrayCompsentionOne";
			this.numericUpDown_RLowGrayCompsentionOne.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_RLowGrayCompsentionOne.TabIndex = 71;
			// 
			// label_LowAshColorCastCompensation1
			// 
			this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
			this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(15, 27);
			this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
			this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(177, 23);
			this.label_LowAshColorCastCompensation1.TabIndex = 70;
			this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1：";
			// 
			// groupBox_SerCong
			// 
			this.groupBox_SerCong.Controls.Add(this.numericUpDown_BSwapErrorPoint);
			this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
			this.groupBox_SerCong.Controls.Add(this.label_SwapErrorPoint);
			this.groupBox_SerCong.Controls.Add(this.label_Prompt);
			this.groupBox_SerCong.Controls.Add(this.numericUpDown_GSwapErrorPoint);
			this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
			this.groupBox_SerCong.Controls.Add(this.numericUpDown_RSwapErrorPoint);
			this.groupBox_SerCong.Location = new System.Drawing.Point(32, 421);
			this.groupBox_SerCong.Name = "groupBox_SerCong";
			this.groupBox_SerCong.Size = new System.Drawing.Size(670, 115);
			this.groupBox_SerCong.TabIndex = 11;
			this.groupBox_SerCong.TabStop = false;
			this.groupBox_SerCong.Text = "十字架消除设置";
			// 
			// numericUpDown_BSwapErrorPoint
			// 
			this.numericUpDown_BSwapErrorPoint.Location = new System.Drawing.Point(482, 25);
			this.numericUpDown_BSwapErrorPoint.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_BSwapErrorPoint.Name = "numericUpDown_BSwapErrorPoint";
			this.numericUpDown_BSwapErrorPoint.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_BSwapErrorPoint.TabIndex = 103;
			this.numericUpDown_BSwapErrorPoint.ValueChanged += new System.EventHandler(this.NumericUpDown_SwapErrorPoint_ValueChanged);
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
			this.crystalButton_SetConfig.Location = new System.Drawing.Point(220, 61);
			this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
			this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
			this.crystalButton_SetConfig.TabIndex = 61;
			this.crystalButton_SetConfig.Text = "去除坏点";
			this.crystalButton_SetConfig.Transparency = 50;
			this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
			this.crystalButton_SetConfig.Click += new System.EventHandler(this.CrystalButton_SetConfig_Click);
			// 
			// label_SwapErrorPoint
			// 
			this.label_SwapErrorPoint.AutoEllipsis = true;
			this.label_SwapErrorPoint.Location = new System.Drawing.Point(17, 25);
			this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
			this.label_SwapErrorPoint.Size = new System.Drawing.Size(190, 20);
			this.label_SwapErrorPoint.TabIndex = 100;
			this.label_SwapErrorPoint.Text = "十字架消除等级：";
			// 
			// label_Prompt
			// 
			this.label_Prompt.AutoEllipsis = true;
			this.label_Prompt.Location = new System.Drawing.Point(376, 65);
			this.label_Prompt.Name = "label_Prompt";
			this.label_Prompt.Size = new System.Drawing.Size(288, 20);
			this.label_Prompt.TabIndex = 1;
			this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
			this.label_Prompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_Prompt.Visible = false;
			// 
			// numericUpDown_GSwapErrorPoint
			// 
			this.numericUpDown_GSwapErrorPoint.Location = new System.Drawing.Point(354, 25);
			this.numericUpDown_GSwapErrorPoint.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GSwapErrorPoint.Name = "numericUpDown_GSwapErrorPoint";
			this.numericUpDown_GSwapErrorPoint.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_GSwapErrorPoint.TabIndex = 102;
			this.numericUpDown_GSwapErrorPoint.ValueChanged += new System.EventHandler(this.NumericUpDown_SwapErrorPoint_ValueChanged);
			// 
			// checkBox_SetConfig
			// 
			this.checkBox_SetConfig.AutoEllipsis = true;
			this.checkBox_SetConfig.Location = new System.Drawing.Point(17, 65);
			this.checkBox_SetConfig.Name = "checkBox_SetConfig";
			this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
			this.checkBox_SetConfig.TabIndex = 0;
			this.checkBox_SetConfig.Text = "启用去除坏点";
			this.checkBox_SetConfig.UseVisualStyleBackColor = true;
			this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.CheckBox_SetConfig_CheckedChanged);
			// 
			// numericUpDown_RSwapErrorPoint
			// 
			this.numericUpDown_RSwapErrorPoint.Location = new System.Drawing.Point(226, 25);
			this.numericUpDown_RSwapErrorPoint.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_RSwapErrorPoint.Name = "numericUpDown_RSwapErrorPoint";
			this.numericUpDown_RSwapErrorPoint.Size = new System.Drawing.Size(87, 21);
			this.numericUpDown_RSwapErrorPoint.TabIndex = 101;
			this.numericUpDown_RSwapErrorPoint.ValueChanged += new System.EventHandler(this.NumericUpDown_SwapErrorPoint_ValueChanged);
			// 
			// checkBox_CustomScan
			// 
			this.checkBox_CustomScan.AutoSize = true;
			this.checkBox_CustomScan.Location = new System.Drawing.Point(29, 14);
			this.checkBox_CustomScan.Name = "checkBox_CustomScan";
			this.checkBox_CustomScan.Size = new System.Drawing.Size(84, 16);
			this.checkBox_CustomScan.TabIndex = 1;
			this.checkBox_CustomScan.Text = "自定义扫描";
			this.checkBox_CustomScan.UseVisualStyleBackColor = true;
			this.checkBox_CustomScan.CheckedChanged += new System.EventHandler(this.checkBox_CustomScan_CheckedChanged);
			// 
			// uC_CustomScan_Scan
			// 
			this.uC_CustomScan_Scan.Location = new System.Drawing.Point(28, 30);
			this.uC_CustomScan_Scan.Name = "uC_CustomScan_Scan";
			this.uC_CustomScan_Scan.Size = new System.Drawing.Size(670, 375);
			this.uC_CustomScan_Scan.TabIndex = 0;
			this.uC_CustomScan_Scan.Visible = false;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage_ordinary);
			this.tabControl.Controls.Add(this.tabPage_senior);
			this.tabControl.Location = new System.Drawing.Point(-10, -29);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(773, 595);
			this.tabControl.TabIndex = 0;
			// 
			// panel_Mask
			// 
			this.panel_Mask.Controls.Add(this.tabControl);
			this.panel_Mask.Location = new System.Drawing.Point(0, 0);
			this.panel_Mask.Name = "panel_Mask";
			this.panel_Mask.Size = new System.Drawing.Size(755, 541);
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
			this.crystalButton_Send.Location = new System.Drawing.Point(605, 563);
			this.crystalButton_Send.Name = "crystalButton_Send";
			this.crystalButton_Send.Size = new System.Drawing.Size(77, 29);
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
			this.crystalButton_Advance.Location = new System.Drawing.Point(23, 566);
			this.crystalButton_Advance.Name = "crystalButton_Advance";
			this.crystalButton_Advance.Size = new System.Drawing.Size(84, 28);
			this.crystalButton_Advance.TabIndex = 183;
			this.crystalButton_Advance.Text = "高级模式";
			this.crystalButton_Advance.Transparency = 50;
			this.crystalButton_Advance.UseVisualStyleBackColor = false;
			this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_AdvanceMode_Click);
			// 
			// checkBox_AutoRester
			// 
			this.checkBox_AutoRester.AutoEllipsis = true;
			this.checkBox_AutoRester.Location = new System.Drawing.Point(187, 567);
			this.checkBox_AutoRester.Name = "checkBox_AutoRester";
			this.checkBox_AutoRester.Size = new System.Drawing.Size(87, 25);
			this.checkBox_AutoRester.TabIndex = 187;
			this.checkBox_AutoRester.Text = "自动复位";
			this.checkBox_AutoRester.UseVisualStyleBackColor = true;
			this.checkBox_AutoRester.CheckedChanged += new System.EventHandler(this.checkBox_AutoRester_CheckedChanged);
			// 
			// crystalButton_AutoResterSet
			// 
			this.crystalButton_AutoResterSet.AutoEllipsis = true;
			this.crystalButton_AutoResterSet.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_AutoResterSet.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_AutoResterSet.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_AutoResterSet.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_AutoResterSet.ButtonCornorRadius = 5;
			this.crystalButton_AutoResterSet.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_AutoResterSet.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_AutoResterSet.Enabled = false;
			this.crystalButton_AutoResterSet.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_AutoResterSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_AutoResterSet.IsButtonFoucs = false;
			this.crystalButton_AutoResterSet.Location = new System.Drawing.Point(289, 564);
			this.crystalButton_AutoResterSet.Name = "crystalButton_AutoResterSet";
			this.crystalButton_AutoResterSet.Size = new System.Drawing.Size(85, 28);
			this.crystalButton_AutoResterSet.TabIndex = 186;
			this.crystalButton_AutoResterSet.Text = "自动复位设置";
			this.crystalButton_AutoResterSet.Transparency = 50;
			this.crystalButton_AutoResterSet.UseVisualStyleBackColor = false;
			this.crystalButton_AutoResterSet.Click += new System.EventHandler(this.crystalButton_AutoResterSet_Click);
			// 
			// crystalButton_Rester
			// 
			this.crystalButton_Rester.AutoEllipsis = true;
			this.crystalButton_Rester.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_Rester.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Rester.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Rester.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_Rester.ButtonCornorRadius = 5;
			this.crystalButton_Rester.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_Rester.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_Rester.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_Rester.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_Rester.IsButtonFoucs = false;
			this.crystalButton_Rester.Location = new System.Drawing.Point(390, 563);
			this.crystalButton_Rester.Name = "crystalButton_Rester";
			this.crystalButton_Rester.Size = new System.Drawing.Size(85, 28);
			this.crystalButton_Rester.TabIndex = 185;
			this.crystalButton_Rester.Text = "复位 ";
			this.crystalButton_Rester.Transparency = 50;
			this.crystalButton_Rester.UseVisualStyleBackColor = false;
			this.crystalButton_Rester.Click += new System.EventHandler(this.crystalButton_Rester_Click);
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
			this.crystalButton_DefalutValue.Location = new System.Drawing.Point(488, 563);
			this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
			this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
			this.crystalButton_DefalutValue.TabIndex = 203;
			this.crystalButton_DefalutValue.Text = "默认设置";
			this.crystalButton_DefalutValue.Transparency = 50;
			this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
			this.crystalButton_DefalutValue.Visible = false;
			this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
			// 
			// UC_MBI5759BExtend
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.crystalButton_DefalutValue);
			this.Controls.Add(this.checkBox_AutoRester);
			this.Controls.Add(this.crystalButton_AutoResterSet);
			this.Controls.Add(this.crystalButton_Rester);
			this.Controls.Add(this.crystalButton_Send);
			this.Controls.Add(this.crystalButton_Advance);
			this.Controls.Add(this.panel_Mask);
			this.Name = "UC_MBI5759BExtend";
			this.Size = new System.Drawing.Size(755, 608);
			this.Load += new System.EventHandler(this.UC_MBI5759BExtend_Load);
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
			this.groupBox_GobleReg3.ResumeLayout(false);
			this.groupBox_GobleReg3.PerformLayout();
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
			this.panel_NormalMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedLowGrayCompsention)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedLowGrayCompsention)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedLowGrayCompsention)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionTwo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionTwo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionTwo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionOne)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionOne)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionOne)).EndInit();
			this.groupBox_SerCong.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSwapErrorPoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSwapErrorPoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSwapErrorPoint)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.panel_Mask.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
