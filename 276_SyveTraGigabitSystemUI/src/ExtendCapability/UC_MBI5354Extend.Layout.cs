using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 功  能：MBI5354扩展功能设置。
    /// </summary>
    public partial class UC_MBI5354Extend : UserControl
    {
        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MBI5354Extend));
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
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
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegs = new System.Windows.Forms.TextBox();
            this.label_blues = new System.Windows.Forms.Label();
            this.textBox_redLowRegs = new System.Windows.Forms.TextBox();
            this.textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            this.textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdlowByte = new System.Windows.Forms.Label();
            this.textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdhightByte = new System.Windows.Forms.Label();
            this.textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            this.textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.label_greens = new System.Windows.Forms.Label();
            this.label_reds = new System.Windows.Forms.Label();
            this.textBox_blueHighRegs = new System.Windows.Forms.TextBox();
            this.label_thirdBlue = new System.Windows.Forms.Label();
            this.textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            this.label_thirdRed = new System.Windows.Forms.Label();
            this.textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            this.groupBox_third = new System.Windows.Forms.GroupBox();
            this.label_thirdGreen = new System.Windows.Forms.Label();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_GobleReg = new System.Windows.Forms.GroupBox();
            this.textBox_SecondGroupHigh = new System.Windows.Forms.TextBox();
            this.textBox_ThirdGroupLow = new System.Windows.Forms.TextBox();
            this.label_GlowBytes = new System.Windows.Forms.Label();
            this.textBox_SecondGroupLow = new System.Windows.Forms.TextBox();
            this.label_GhightBytes = new System.Windows.Forms.Label();
            this.textBox_FirstGroupHigh = new System.Windows.Forms.TextBox();
            this.label_ThirdGroup = new System.Windows.Forms.Label();
            this.textBox_FirstGroupLow = new System.Windows.Forms.TextBox();
            this.label_SecondGroup = new System.Windows.Forms.Label();
            this.label_FirstGroup = new System.Windows.Forms.Label();
            this.textBox_ThirdGroupHigh = new System.Windows.Forms.TextBox();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_GopenDetectPower = new System.Windows.Forms.ComboBox();
            this.comboBox_greenFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.comboBox_RopenDetectPower = new System.Windows.Forms.ComboBox();
            this.comboBox_BlueLowAshColorFirst = new System.Windows.Forms.ComboBox();
            this.numericUpDown_GlobalCurrentGainAdjust = new System.Windows.Forms.NumericUpDown();
            this.label_openDetectPower = new System.Windows.Forms.Label();
            this.comboBox_redFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.comboBox_GreenLowAshColorFirst = new System.Windows.Forms.ComboBox();
            this.numericUpDown_LowAshCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.comboBox_RedLowAshColorFirst = new System.Windows.Forms.ComboBox();
            this.checkBox_IsOpenLowAshCompensation = new System.Windows.Forms.CheckBox();
            this.comboBox_BlueLowAshColorSecond = new System.Windows.Forms.ComboBox();
            this.numericUpDown_GlobalCurrentGainConst = new System.Windows.Forms.NumericUpDown();
            this.comboBox_blueFirstSweepDimSecond = new System.Windows.Forms.ComboBox();
            this.checkBox_EnableLowAshUnisfty = new System.Windows.Forms.CheckBox();
            this.comboBox_GreenLowAshColorSecond = new System.Windows.Forms.ComboBox();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.comboBox_RLowLowAshColorSecond = new System.Windows.Forms.ComboBox();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.comboBox_greenFirstSweepDimSecond = new System.Windows.Forms.ComboBox();
            this.label_GlobalCurrentGainConst = new System.Windows.Forms.Label();
            this.checkBox_SavingPower = new System.Windows.Forms.CheckBox();
            this.numericUpDown_LowAshCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.comboBox_redFirstSweepDimSecond = new System.Windows.Forms.ComboBox();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.crystalButton_SetTime = new Nova.Control.CrystalButton();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.checkBoxn_BUnderGhost = new System.Windows.Forms.CheckBox();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.checkBoxn_GUnderGhost = new System.Windows.Forms.CheckBox();
            this.label_LowAshYaxisElimination = new System.Windows.Forms.Label();
            this.label_FirstSweepDimEliminationFir = new System.Windows.Forms.Label();
            this.checkBoxn_RUnderGhost = new System.Windows.Forms.CheckBox();
            this.label_FirstSweepDimEliminationSec = new System.Windows.Forms.Label();
            this.checkBox_RLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.label_UnderEliminateGhostingEnhancedMode = new System.Windows.Forms.Label();
            this.checkBox_GLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.checkBox_BLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.comboBox_BUnderEliminateGhost = new System.Windows.Forms.ComboBox();
            this.comboBox_GUnderEliminateGhost = new System.Windows.Forms.ComboBox();
            this.label_GlobalCurrentGainAdjus = new System.Windows.Forms.Label();
            this.comboBox_blueFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_RUnderEliminateGhost = new System.Windows.Forms.ComboBox();
            this.comboBox_BopenDetectPower = new System.Windows.Forms.ComboBox();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.groupBox_Gain.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_third.SuspendLayout();
            this.panel_expert.SuspendLayout();
            this.groupBox_GobleReg.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalCurrentGainAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalCurrentGainConst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(3, 389);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 102;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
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
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(698, 105);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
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
            this.label_BGainUnit.Location = new System.Drawing.Point(772, 81);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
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
            this.groupBox_Gain.Location = new System.Drawing.Point(0, 403);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(792, 136);
            this.groupBox_Gain.TabIndex = 101;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            this.groupBox_Gain.Visible = false;
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(772, 53);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(772, 21);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(722, 76);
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
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(721, 47);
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
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(722, 19);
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
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(679, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(679, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(39, 22);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(680, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // crystalButton_SewndData
            // 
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(689, 580);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 96;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(5, 548);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(177, 23);
            this.label_GammaAdjust.TabIndex = 95;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // textBox_blueLowRegs
            // 
            this.textBox_blueLowRegs.Location = new System.Drawing.Point(193, 142);
            this.textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            this.textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegs.TabIndex = 6;
            this.textBox_blueLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(186, 32);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegs
            // 
            this.textBox_greenLowRegs.Location = new System.Drawing.Point(193, 101);
            this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            this.textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegs.TabIndex = 4;
            this.textBox_greenLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(97, 32);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegs
            // 
            this.textBox_redHighRegs.Location = new System.Drawing.Point(103, 65);
            this.textBox_redHighRegs.Name = "textBox_redHighRegs";
            this.textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegs.TabIndex = 1;
            this.textBox_redHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(5, 142);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(72, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            this.textBox_redLowRegs.Location = new System.Drawing.Point(193, 65);
            this.textBox_redLowRegs.Name = "textBox_redLowRegs";
            this.textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegs.TabIndex = 2;
            this.textBox_redLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_GthirdhightByte
            // 
            this.textBox_GthirdhightByte.Location = new System.Drawing.Point(89, 90);
            this.textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            this.textBox_GthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdhightByte.TabIndex = 3;
            this.textBox_GthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_BthirdLowByte
            // 
            this.textBox_BthirdLowByte.Location = new System.Drawing.Point(179, 131);
            this.textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            this.textBox_BthirdLowByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdLowByte.TabIndex = 6;
            this.textBox_BthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_thirdlowByte
            // 
            this.label_thirdlowByte.AutoEllipsis = true;
            this.label_thirdlowByte.Location = new System.Drawing.Point(173, 21);
            this.label_thirdlowByte.Name = "label_thirdlowByte";
            this.label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdlowByte.TabIndex = 5;
            this.label_thirdlowByte.Text = "低字节(Hex)";
            // 
            // textBox_GthirdLowByte
            // 
            this.textBox_GthirdLowByte.Location = new System.Drawing.Point(179, 90);
            this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            this.textBox_GthirdLowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdLowByte.TabIndex = 4;
            this.textBox_GthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_thirdhightByte
            // 
            this.label_thirdhightByte.AutoEllipsis = true;
            this.label_thirdhightByte.Location = new System.Drawing.Point(84, 21);
            this.label_thirdhightByte.Name = "label_thirdhightByte";
            this.label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdhightByte.TabIndex = 4;
            this.label_thirdhightByte.Text = "高字节(Hex)";
            // 
            // textBox_RthirdhightByte
            // 
            this.textBox_RthirdhightByte.Location = new System.Drawing.Point(89, 54);
            this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            this.textBox_RthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdhightByte.TabIndex = 1;
            this.textBox_RthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_greenHighRegs
            // 
            this.textBox_greenHighRegs.Location = new System.Drawing.Point(103, 101);
            this.textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            this.textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegs.TabIndex = 3;
            this.textBox_greenHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighRegs);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowRegs);
            this.groupBox_Second.Controls.Add(this.label_lowBytes);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowRegs);
            this.groupBox_Second.Controls.Add(this.label_hightBytes);
            this.groupBox_Second.Controls.Add(this.textBox_redHighRegs);
            this.groupBox_Second.Controls.Add(this.label_blues);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegs);
            this.groupBox_Second.Controls.Add(this.label_greens);
            this.groupBox_Second.Controls.Add(this.label_reds);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegs);
            this.groupBox_Second.Location = new System.Drawing.Point(40, 173);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(295, 180);
            this.groupBox_Second.TabIndex = 8;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(5, 101);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(72, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(5, 65);
            this.label_reds.Name = "label_reds";
            this.label_reds.Size = new System.Drawing.Size(72, 20);
            this.label_reds.TabIndex = 1;
            this.label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            this.textBox_blueHighRegs.Location = new System.Drawing.Point(103, 142);
            this.textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            this.textBox_blueHighRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegs.TabIndex = 5;
            this.textBox_blueHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_thirdBlue
            // 
            this.label_thirdBlue.AutoEllipsis = true;
            this.label_thirdBlue.Location = new System.Drawing.Point(10, 131);
            this.label_thirdBlue.Name = "label_thirdBlue";
            this.label_thirdBlue.Size = new System.Drawing.Size(72, 20);
            this.label_thirdBlue.TabIndex = 3;
            this.label_thirdBlue.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            this.textBox_RthirdlowByte.Location = new System.Drawing.Point(179, 54);
            this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            this.textBox_RthirdlowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdlowByte.TabIndex = 2;
            this.textBox_RthirdlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_thirdRed
            // 
            this.label_thirdRed.AutoEllipsis = true;
            this.label_thirdRed.Location = new System.Drawing.Point(10, 54);
            this.label_thirdRed.Name = "label_thirdRed";
            this.label_thirdRed.Size = new System.Drawing.Size(72, 20);
            this.label_thirdRed.TabIndex = 1;
            this.label_thirdRed.Text = "红芯片：";
            // 
            // textBox_BthirdhightByte
            // 
            this.textBox_BthirdhightByte.Location = new System.Drawing.Point(89, 131);
            this.textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            this.textBox_BthirdhightByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdhightByte.TabIndex = 5;
            this.textBox_BthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // groupBox_third
            // 
            this.groupBox_third.Controls.Add(this.textBox_GthirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_BthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdlowByte);
            this.groupBox_third.Controls.Add(this.textBox_GthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_RthirdhightByte);
            this.groupBox_third.Controls.Add(this.label_thirdBlue);
            this.groupBox_third.Controls.Add(this.textBox_RthirdlowByte);
            this.groupBox_third.Controls.Add(this.label_thirdGreen);
            this.groupBox_third.Controls.Add(this.label_thirdRed);
            this.groupBox_third.Controls.Add(this.textBox_BthirdhightByte);
            this.groupBox_third.Location = new System.Drawing.Point(425, 175);
            this.groupBox_third.Name = "groupBox_third";
            this.groupBox_third.Size = new System.Drawing.Size(295, 174);
            this.groupBox_third.TabIndex = 9;
            this.groupBox_third.TabStop = false;
            this.groupBox_third.Text = "第三组寄存器";
            // 
            // label_thirdGreen
            // 
            this.label_thirdGreen.AutoEllipsis = true;
            this.label_thirdGreen.Location = new System.Drawing.Point(10, 90);
            this.label_thirdGreen.Name = "label_thirdGreen";
            this.label_thirdGreen.Size = new System.Drawing.Size(72, 20);
            this.label_thirdGreen.TabIndex = 2;
            this.label_thirdGreen.Text = "绿芯片：";
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_GobleReg);
            this.panel_expert.Controls.Add(this.groupBox_third);
            this.panel_expert.Controls.Add(this.groupBox_Second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(0, 2);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(784, 383);
            this.panel_expert.TabIndex = 92;
            // 
            // groupBox_GobleReg
            // 
            this.groupBox_GobleReg.Controls.Add(this.textBox_SecondGroupHigh);
            this.groupBox_GobleReg.Controls.Add(this.textBox_ThirdGroupLow);
            this.groupBox_GobleReg.Controls.Add(this.label_GlowBytes);
            this.groupBox_GobleReg.Controls.Add(this.textBox_SecondGroupLow);
            this.groupBox_GobleReg.Controls.Add(this.label_GhightBytes);
            this.groupBox_GobleReg.Controls.Add(this.textBox_FirstGroupHigh);
            this.groupBox_GobleReg.Controls.Add(this.label_ThirdGroup);
            this.groupBox_GobleReg.Controls.Add(this.textBox_FirstGroupLow);
            this.groupBox_GobleReg.Controls.Add(this.label_SecondGroup);
            this.groupBox_GobleReg.Controls.Add(this.label_FirstGroup);
            this.groupBox_GobleReg.Controls.Add(this.textBox_ThirdGroupHigh);
            this.groupBox_GobleReg.Location = new System.Drawing.Point(40, 7);
            this.groupBox_GobleReg.Name = "groupBox_GobleReg";
            this.groupBox_GobleReg.Size = new System.Drawing.Size(295, 164);
            this.groupBox_GobleReg.TabIndex = 10;
            this.groupBox_GobleReg.TabStop = false;
            this.groupBox_GobleReg.Text = "全局寄存器";
            // 
            // textBox_SecondGroupHigh
            // 
            this.textBox_SecondGroupHigh.Location = new System.Drawing.Point(96, 90);
            this.textBox_SecondGroupHigh.Name = "textBox_SecondGroupHigh";
            this.textBox_SecondGroupHigh.Size = new System.Drawing.Size(66, 21);
            this.textBox_SecondGroupHigh.TabIndex = 3;
            this.textBox_SecondGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_ThirdGroupLow
            // 
            this.textBox_ThirdGroupLow.Location = new System.Drawing.Point(187, 133);
            this.textBox_ThirdGroupLow.Name = "textBox_ThirdGroupLow";
            this.textBox_ThirdGroupLow.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirdGroupLow.TabIndex = 6;
            this.textBox_ThirdGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_GlowBytes
            // 
            this.label_GlowBytes.AutoEllipsis = true;
            this.label_GlowBytes.Location = new System.Drawing.Point(175, 24);
            this.label_GlowBytes.Name = "label_GlowBytes";
            this.label_GlowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_GlowBytes.TabIndex = 5;
            this.label_GlowBytes.Text = "低字节(Hex)";
            // 
            // textBox_SecondGroupLow
            // 
            this.textBox_SecondGroupLow.Location = new System.Drawing.Point(186, 90);
            this.textBox_SecondGroupLow.Name = "textBox_SecondGroupLow";
            this.textBox_SecondGroupLow.Size = new System.Drawing.Size(66, 21);
            this.textBox_SecondGroupLow.TabIndex = 4;
            this.textBox_SecondGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_GhightBytes
            // 
            this.label_GhightBytes.AutoEllipsis = true;
            this.label_GhightBytes.Location = new System.Drawing.Point(86, 24);
            this.label_GhightBytes.Name = "label_GhightBytes";
            this.label_GhightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_GhightBytes.TabIndex = 4;
            this.label_GhightBytes.Text = "高字节(Hex)";
            // 
            // textBox_FirstGroupHigh
            // 
            this.textBox_FirstGroupHigh.Location = new System.Drawing.Point(96, 49);
            this.textBox_FirstGroupHigh.Name = "textBox_FirstGroupHigh";
            this.textBox_FirstGroupHigh.Size = new System.Drawing.Size(66, 21);
            this.textBox_FirstGroupHigh.TabIndex = 1;
            this.textBox_FirstGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_ThirdGroup
            // 
            this.label_ThirdGroup.AutoEllipsis = true;
            this.label_ThirdGroup.Location = new System.Drawing.Point(13, 133);
            this.label_ThirdGroup.Name = "label_ThirdGroup";
            this.label_ThirdGroup.Size = new System.Drawing.Size(72, 20);
            this.label_ThirdGroup.TabIndex = 3;
            this.label_ThirdGroup.Text = "第三组：";
            // 
            // textBox_FirstGroupLow
            // 
            this.textBox_FirstGroupLow.Location = new System.Drawing.Point(186, 49);
            this.textBox_FirstGroupLow.Name = "textBox_FirstGroupLow";
            this.textBox_FirstGroupLow.Size = new System.Drawing.Size(66, 21);
            this.textBox_FirstGroupLow.TabIndex = 2;
            this.textBox_FirstGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_SecondGroup
            // 
            this.label_SecondGroup.AutoEllipsis = true;
            this.label_SecondGroup.Location = new System.Drawing.Point(13, 90);
            this.label_SecondGroup.Name = "label_SecondGroup";
            this.label_SecondGroup.Size = new System.Drawing.Size(72, 20);
            this.label_SecondGroup.TabIndex = 2;
            this.label_SecondGroup.Text = "第二组：";
            // 
            // label_FirstGroup
            // 
            this.label_FirstGroup.AutoEllipsis = true;
            this.label_FirstGroup.Location = new System.Drawing.Point(13, 50);
            this.label_FirstGroup.Name = "label_FirstGroup";
            this.label_FirstGroup.Size = new System.Drawing.Size(72, 20);
            this.label_FirstGroup.TabIndex = 1;
            this.label_FirstGroup.Text = "第一组：";
            // 
            // textBox_ThirdGroupHigh
            // 
            this.textBox_ThirdGroupHigh.Location = new System.Drawing.Point(97, 133);
            this.textBox_ThirdGroupHigh.Name = "textBox_ThirdGroupHigh";
            this.textBox_ThirdGroupHigh.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirdGroupHigh.TabIndex = 5;
            this.textBox_ThirdGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(425, 8);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(295, 163);
            this.groupBox_first.TabIndex = 7;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(97, 87);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(187, 130);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(174, 21);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(187, 87);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(85, 21);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(97, 47);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(17, 130);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(72, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(187, 47);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(17, 87);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(72, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(17, 47);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(72, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(97, 130);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(231, 3);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 0;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(363, 3);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 1;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(495, 3);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 2;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_expert);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.comboBox_GopenDetectPower);
            this.panel1.Controls.Add(this.comboBox_greenFirstSweepDimFirst);
            this.panel1.Controls.Add(this.comboBox_RopenDetectPower);
            this.panel1.Controls.Add(this.label_redChip);
            this.panel1.Controls.Add(this.comboBox_BlueLowAshColorFirst);
            this.panel1.Controls.Add(this.numericUpDown_GlobalCurrentGainAdjust);
            this.panel1.Controls.Add(this.label_openDetectPower);
            this.panel1.Controls.Add(this.comboBox_redFirstSweepDimFirst);
            this.panel1.Controls.Add(this.label_greenChip);
            this.panel1.Controls.Add(this.comboBox_GreenLowAshColorFirst);
            this.panel1.Controls.Add(this.numericUpDown_LowAshCompensationTwo);
            this.panel1.Controls.Add(this.comboBox_RedLowAshColorFirst);
            this.panel1.Controls.Add(this.checkBox_IsOpenLowAshCompensation);
            this.panel1.Controls.Add(this.comboBox_BlueLowAshColorSecond);
            this.panel1.Controls.Add(this.numericUpDown_GlobalCurrentGainConst);
            this.panel1.Controls.Add(this.comboBox_blueFirstSweepDimSecond);
            this.panel1.Controls.Add(this.checkBox_EnableLowAshUnisfty);
            this.panel1.Controls.Add(this.comboBox_GreenLowAshColorSecond);
            this.panel1.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel1.Controls.Add(this.comboBox_RLowLowAshColorSecond);
            this.panel1.Controls.Add(this.label_LowAshCompensationOne);
            this.panel1.Controls.Add(this.comboBox_greenFirstSweepDimSecond);
            this.panel1.Controls.Add(this.label_GlobalCurrentGainConst);
            this.panel1.Controls.Add(this.checkBox_SavingPower);
            this.panel1.Controls.Add(this.numericUpDown_LowAshCompensationOne);
            this.panel1.Controls.Add(this.comboBox_redFirstSweepDimSecond);
            this.panel1.Controls.Add(this.label_UnderEliminateGhosting);
            this.panel1.Controls.Add(this.crystalButton_SetTime);
            this.panel1.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.panel1.Controls.Add(this.checkBoxn_BUnderGhost);
            this.panel1.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.panel1.Controls.Add(this.checkBoxn_GUnderGhost);
            this.panel1.Controls.Add(this.label_LowAshYaxisElimination);
            this.panel1.Controls.Add(this.label_FirstSweepDimEliminationFir);
            this.panel1.Controls.Add(this.checkBoxn_RUnderGhost);
            this.panel1.Controls.Add(this.label_FirstSweepDimEliminationSec);
            this.panel1.Controls.Add(this.checkBox_RLowAshYaxisEn);
            this.panel1.Controls.Add(this.label_UnderEliminateGhostingEnhancedMode);
            this.panel1.Controls.Add(this.checkBox_GLowAshYaxisEn);
            this.panel1.Controls.Add(this.checkBox_BLowAshYaxisEn);
            this.panel1.Controls.Add(this.comboBox_BUnderEliminateGhost);
            this.panel1.Controls.Add(this.comboBox_GUnderEliminateGhost);
            this.panel1.Controls.Add(this.label_GlobalCurrentGainAdjus);
            this.panel1.Controls.Add(this.comboBox_blueFirstSweepDimFirst);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label_blueChip);
            this.panel1.Controls.Add(this.comboBox_RUnderEliminateGhost);
            this.panel1.Controls.Add(this.comboBox_BopenDetectPower);
            this.panel1.Location = new System.Drawing.Point(11, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(779, 380);
            this.panel1.TabIndex = 93;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(404, 267);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 132;
            this.label10.Text = "1~255";
            this.label10.Visible = false;
            // 
            // comboBox_GopenDetectPower
            // 
            this.comboBox_GopenDetectPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GopenDetectPower.FormattingEnabled = true;
            this.comboBox_GopenDetectPower.Location = new System.Drawing.Point(377, 181);
            this.comboBox_GopenDetectPower.Name = "comboBox_GopenDetectPower";
            this.comboBox_GopenDetectPower.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GopenDetectPower.TabIndex = 167;
            // 
            // comboBox_greenFirstSweepDimFirst
            // 
            this.comboBox_greenFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_greenFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_greenFirstSweepDimFirst.Location = new System.Drawing.Point(377, 65);
            this.comboBox_greenFirstSweepDimFirst.Name = "comboBox_greenFirstSweepDimFirst";
            this.comboBox_greenFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_greenFirstSweepDimFirst.TabIndex = 172;
            // 
            // comboBox_RopenDetectPower
            // 
            this.comboBox_RopenDetectPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RopenDetectPower.FormattingEnabled = true;
            this.comboBox_RopenDetectPower.Location = new System.Drawing.Point(247, 181);
            this.comboBox_RopenDetectPower.Name = "comboBox_RopenDetectPower";
            this.comboBox_RopenDetectPower.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RopenDetectPower.TabIndex = 166;
            // 
            // comboBox_BlueLowAshColorFirst
            // 
            this.comboBox_BlueLowAshColorFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueLowAshColorFirst.FormattingEnabled = true;
            this.comboBox_BlueLowAshColorFirst.Location = new System.Drawing.Point(497, 125);
            this.comboBox_BlueLowAshColorFirst.Name = "comboBox_BlueLowAshColorFirst";
            this.comboBox_BlueLowAshColorFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BlueLowAshColorFirst.TabIndex = 167;
            // 
            // numericUpDown_GlobalCurrentGainAdjust
            // 
            this.numericUpDown_GlobalCurrentGainAdjust.Location = new System.Drawing.Point(551, 350);
            this.numericUpDown_GlobalCurrentGainAdjust.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GlobalCurrentGainAdjust.Name = "numericUpDown_GlobalCurrentGainAdjust";
            this.numericUpDown_GlobalCurrentGainAdjust.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GlobalCurrentGainAdjust.TabIndex = 64;
            this.numericUpDown_GlobalCurrentGainAdjust.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label_openDetectPower
            // 
            this.label_openDetectPower.AutoEllipsis = true;
            this.label_openDetectPower.Location = new System.Drawing.Point(22, 180);
            this.label_openDetectPower.Name = "label_openDetectPower";
            this.label_openDetectPower.Size = new System.Drawing.Size(220, 21);
            this.label_openDetectPower.TabIndex = 165;
            this.label_openDetectPower.Text = "开路电压侦测：";
            // 
            // comboBox_redFirstSweepDimFirst
            // 
            this.comboBox_redFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_redFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_redFirstSweepDimFirst.Location = new System.Drawing.Point(247, 65);
            this.comboBox_redFirstSweepDimFirst.Name = "comboBox_redFirstSweepDimFirst";
            this.comboBox_redFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_redFirstSweepDimFirst.TabIndex = 171;
            // 
            // comboBox_GreenLowAshColorFirst
            // 
            this.comboBox_GreenLowAshColorFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenLowAshColorFirst.FormattingEnabled = true;
            this.comboBox_GreenLowAshColorFirst.Location = new System.Drawing.Point(377, 125);
            this.comboBox_GreenLowAshColorFirst.Name = "comboBox_GreenLowAshColorFirst";
            this.comboBox_GreenLowAshColorFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GreenLowAshColorFirst.TabIndex = 166;
            // 
            // numericUpDown_LowAshCompensationTwo
            // 
            this.numericUpDown_LowAshCompensationTwo.Location = new System.Drawing.Point(551, 263);
            this.numericUpDown_LowAshCompensationTwo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo.Name = "numericUpDown_LowAshCompensationTwo";
            this.numericUpDown_LowAshCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowAshCompensationTwo.TabIndex = 131;
            this.numericUpDown_LowAshCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo.Visible = false;
            // 
            // comboBox_RedLowAshColorFirst
            // 
            this.comboBox_RedLowAshColorFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedLowAshColorFirst.FormattingEnabled = true;
            this.comboBox_RedLowAshColorFirst.Location = new System.Drawing.Point(247, 125);
            this.comboBox_RedLowAshColorFirst.Name = "comboBox_RedLowAshColorFirst";
            this.comboBox_RedLowAshColorFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RedLowAshColorFirst.TabIndex = 165;
            // 
            // checkBox_IsOpenLowAshCompensation
            // 
            this.checkBox_IsOpenLowAshCompensation.AutoEllipsis = true;
            this.checkBox_IsOpenLowAshCompensation.Location = new System.Drawing.Point(22, 259);
            this.checkBox_IsOpenLowAshCompensation.Name = "checkBox_IsOpenLowAshCompensation";
            this.checkBox_IsOpenLowAshCompensation.Size = new System.Drawing.Size(191, 28);
            this.checkBox_IsOpenLowAshCompensation.TabIndex = 122;
            this.checkBox_IsOpenLowAshCompensation.Text = "启用低灰偏色补偿";
            this.checkBox_IsOpenLowAshCompensation.UseVisualStyleBackColor = true;
            this.checkBox_IsOpenLowAshCompensation.Visible = false;
            this.checkBox_IsOpenLowAshCompensation.CheckedChanged += new System.EventHandler(this.checkBox_IsOpenLowAshCompensation_CheckedChanged);
            // 
            // comboBox_BlueLowAshColorSecond
            // 
            this.comboBox_BlueLowAshColorSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueLowAshColorSecond.FormattingEnabled = true;
            this.comboBox_BlueLowAshColorSecond.Location = new System.Drawing.Point(497, 155);
            this.comboBox_BlueLowAshColorSecond.Name = "comboBox_BlueLowAshColorSecond";
            this.comboBox_BlueLowAshColorSecond.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BlueLowAshColorSecond.TabIndex = 164;
            // 
            // numericUpDown_GlobalCurrentGainConst
            // 
            this.numericUpDown_GlobalCurrentGainConst.Enabled = false;
            this.numericUpDown_GlobalCurrentGainConst.Location = new System.Drawing.Point(233, 350);
            this.numericUpDown_GlobalCurrentGainConst.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GlobalCurrentGainConst.Name = "numericUpDown_GlobalCurrentGainConst";
            this.numericUpDown_GlobalCurrentGainConst.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GlobalCurrentGainConst.TabIndex = 63;
            this.numericUpDown_GlobalCurrentGainConst.Visible = false;
            // 
            // comboBox_blueFirstSweepDimSecond
            // 
            this.comboBox_blueFirstSweepDimSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_blueFirstSweepDimSecond.FormattingEnabled = true;
            this.comboBox_blueFirstSweepDimSecond.Location = new System.Drawing.Point(497, 95);
            this.comboBox_blueFirstSweepDimSecond.Name = "comboBox_blueFirstSweepDimSecond";
            this.comboBox_blueFirstSweepDimSecond.Size = new System.Drawing.Size(79, 20);
            this.comboBox_blueFirstSweepDimSecond.TabIndex = 170;
            // 
            // checkBox_EnableLowAshUnisfty
            // 
            this.checkBox_EnableLowAshUnisfty.AutoEllipsis = true;
            this.checkBox_EnableLowAshUnisfty.Location = new System.Drawing.Point(22, 291);
            this.checkBox_EnableLowAshUnisfty.Name = "checkBox_EnableLowAshUnisfty";
            this.checkBox_EnableLowAshUnisfty.Size = new System.Drawing.Size(291, 23);
            this.checkBox_EnableLowAshUnisfty.TabIndex = 121;
            this.checkBox_EnableLowAshUnisfty.Text = "启用低灰均匀性提升";
            this.checkBox_EnableLowAshUnisfty.UseVisualStyleBackColor = true;
            // 
            // comboBox_GreenLowAshColorSecond
            // 
            this.comboBox_GreenLowAshColorSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenLowAshColorSecond.FormattingEnabled = true;
            this.comboBox_GreenLowAshColorSecond.Location = new System.Drawing.Point(377, 155);
            this.comboBox_GreenLowAshColorSecond.Name = "comboBox_GreenLowAshColorSecond";
            this.comboBox_GreenLowAshColorSecond.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GreenLowAshColorSecond.TabIndex = 163;
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(470, 266);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(73, 22);
            this.label_LowAshCompensationTwo.TabIndex = 130;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            this.label_LowAshCompensationTwo.Visible = false;
            // 
            // comboBox_RLowLowAshColorSecond
            // 
            this.comboBox_RLowLowAshColorSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowLowAshColorSecond.FormattingEnabled = true;
            this.comboBox_RLowLowAshColorSecond.Location = new System.Drawing.Point(247, 155);
            this.comboBox_RLowLowAshColorSecond.Name = "comboBox_RLowLowAshColorSecond";
            this.comboBox_RLowLowAshColorSecond.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RLowLowAshColorSecond.TabIndex = 162;
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(235, 266);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(73, 22);
            this.label_LowAshCompensationOne.TabIndex = 128;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            this.label_LowAshCompensationOne.Visible = false;
            // 
            // comboBox_greenFirstSweepDimSecond
            // 
            this.comboBox_greenFirstSweepDimSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_greenFirstSweepDimSecond.FormattingEnabled = true;
            this.comboBox_greenFirstSweepDimSecond.Location = new System.Drawing.Point(377, 95);
            this.comboBox_greenFirstSweepDimSecond.Name = "comboBox_greenFirstSweepDimSecond";
            this.comboBox_greenFirstSweepDimSecond.Size = new System.Drawing.Size(79, 20);
            this.comboBox_greenFirstSweepDimSecond.TabIndex = 169;
            // 
            // label_GlobalCurrentGainConst
            // 
            this.label_GlobalCurrentGainConst.AutoEllipsis = true;
            this.label_GlobalCurrentGainConst.Location = new System.Drawing.Point(20, 350);
            this.label_GlobalCurrentGainConst.Name = "label_GlobalCurrentGainConst";
            this.label_GlobalCurrentGainConst.Size = new System.Drawing.Size(186, 23);
            this.label_GlobalCurrentGainConst.TabIndex = 62;
            this.label_GlobalCurrentGainConst.Text = "电流增益常数：";
            this.label_GlobalCurrentGainConst.Visible = false;
            // 
            // checkBox_SavingPower
            // 
            this.checkBox_SavingPower.AutoEllipsis = true;
            this.checkBox_SavingPower.Location = new System.Drawing.Point(22, 319);
            this.checkBox_SavingPower.Name = "checkBox_SavingPower";
            this.checkBox_SavingPower.Size = new System.Drawing.Size(291, 23);
            this.checkBox_SavingPower.TabIndex = 120;
            this.checkBox_SavingPower.Text = "启用节能模式";
            this.checkBox_SavingPower.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_LowAshCompensationOne
            // 
            this.numericUpDown_LowAshCompensationOne.Location = new System.Drawing.Point(323, 263);
            this.numericUpDown_LowAshCompensationOne.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne.Name = "numericUpDown_LowAshCompensationOne";
            this.numericUpDown_LowAshCompensationOne.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_LowAshCompensationOne.TabIndex = 129;
            this.numericUpDown_LowAshCompensationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne.Visible = false;
            // 
            // comboBox_redFirstSweepDimSecond
            // 
            this.comboBox_redFirstSweepDimSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_redFirstSweepDimSecond.FormattingEnabled = true;
            this.comboBox_redFirstSweepDimSecond.Location = new System.Drawing.Point(247, 95);
            this.comboBox_redFirstSweepDimSecond.Name = "comboBox_redFirstSweepDimSecond";
            this.comboBox_redFirstSweepDimSecond.Size = new System.Drawing.Size(79, 20);
            this.comboBox_redFirstSweepDimSecond.TabIndex = 168;
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(22, 34);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(220, 23);
            this.label_UnderEliminateGhosting.TabIndex = 143;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            // 
            // crystalButton_SetTime
            // 
            this.crystalButton_SetTime.AutoEllipsis = true;
            this.crystalButton_SetTime.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetTime.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTime.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTime.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetTime.ButtonCornorRadius = 5;
            this.crystalButton_SetTime.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTime.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTime.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetTime.IsButtonFoucs = false;
            this.crystalButton_SetTime.Location = new System.Drawing.Point(636, 27);
            this.crystalButton_SetTime.Name = "crystalButton_SetTime";
            this.crystalButton_SetTime.Size = new System.Drawing.Size(138, 28);
            this.crystalButton_SetTime.TabIndex = 144;
            this.crystalButton_SetTime.Text = "下消影时间设置";
            this.crystalButton_SetTime.Transparency = 50;
            this.crystalButton_SetTime.UseVisualStyleBackColor = false;
            this.crystalButton_SetTime.Click += new System.EventHandler(this.crystalButton_SetTime_Click);
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(22, 124);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(220, 23);
            this.label_LowAshColorCastCompensation1.TabIndex = 145;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1：";
            // 
            // checkBoxn_BUnderGhost
            // 
            this.checkBoxn_BUnderGhost.AutoEllipsis = true;
            this.checkBoxn_BUnderGhost.Location = new System.Drawing.Point(497, 205);
            this.checkBoxn_BUnderGhost.Name = "checkBoxn_BUnderGhost";
            this.checkBoxn_BUnderGhost.Size = new System.Drawing.Size(79, 23);
            this.checkBoxn_BUnderGhost.TabIndex = 152;
            this.checkBoxn_BUnderGhost.Text = "开启";
            this.checkBoxn_BUnderGhost.UseVisualStyleBackColor = true;
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(22, 154);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(220, 21);
            this.label_LowAshColorCastCompensation2.TabIndex = 146;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2：";
            // 
            // checkBoxn_GUnderGhost
            // 
            this.checkBoxn_GUnderGhost.AutoEllipsis = true;
            this.checkBoxn_GUnderGhost.Location = new System.Drawing.Point(377, 205);
            this.checkBoxn_GUnderGhost.Name = "checkBoxn_GUnderGhost";
            this.checkBoxn_GUnderGhost.Size = new System.Drawing.Size(79, 23);
            this.checkBoxn_GUnderGhost.TabIndex = 151;
            this.checkBoxn_GUnderGhost.Text = "开启";
            this.checkBoxn_GUnderGhost.UseVisualStyleBackColor = true;
            // 
            // label_LowAshYaxisElimination
            // 
            this.label_LowAshYaxisElimination.AutoEllipsis = true;
            this.label_LowAshYaxisElimination.Location = new System.Drawing.Point(22, 235);
            this.label_LowAshYaxisElimination.Name = "label_LowAshYaxisElimination";
            this.label_LowAshYaxisElimination.Size = new System.Drawing.Size(220, 23);
            this.label_LowAshYaxisElimination.TabIndex = 157;
            this.label_LowAshYaxisElimination.Text = "低灰水平向条纹消除：";
            // 
            // label_FirstSweepDimEliminationFir
            // 
            this.label_FirstSweepDimEliminationFir.AutoEllipsis = true;
            this.label_FirstSweepDimEliminationFir.Location = new System.Drawing.Point(22, 64);
            this.label_FirstSweepDimEliminationFir.Name = "label_FirstSweepDimEliminationFir";
            this.label_FirstSweepDimEliminationFir.Size = new System.Drawing.Size(220, 23);
            this.label_FirstSweepDimEliminationFir.TabIndex = 148;
            this.label_FirstSweepDimEliminationFir.Text = "第一扫偏暗消除1：";
            // 
            // checkBoxn_RUnderGhost
            // 
            this.checkBoxn_RUnderGhost.AutoEllipsis = true;
            this.checkBoxn_RUnderGhost.Location = new System.Drawing.Point(248, 204);
            this.checkBoxn_RUnderGhost.Name = "checkBoxn_RUnderGhost";
            this.checkBoxn_RUnderGhost.Size = new System.Drawing.Size(79, 25);
            this.checkBoxn_RUnderGhost.TabIndex = 150;
            this.checkBoxn_RUnderGhost.Text = "开启";
            this.checkBoxn_RUnderGhost.UseVisualStyleBackColor = true;
            // 
            // label_FirstSweepDimEliminationSec
            // 
            this.label_FirstSweepDimEliminationSec.AutoEllipsis = true;
            this.label_FirstSweepDimEliminationSec.Location = new System.Drawing.Point(22, 94);
            this.label_FirstSweepDimEliminationSec.Name = "label_FirstSweepDimEliminationSec";
            this.label_FirstSweepDimEliminationSec.Size = new System.Drawing.Size(220, 23);
            this.label_FirstSweepDimEliminationSec.TabIndex = 149;
            this.label_FirstSweepDimEliminationSec.Text = "第一扫偏暗消除2：";
            // 
            // checkBox_RLowAshYaxisEn
            // 
            this.checkBox_RLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_RLowAshYaxisEn.Location = new System.Drawing.Point(248, 234);
            this.checkBox_RLowAshYaxisEn.Name = "checkBox_RLowAshYaxisEn";
            this.checkBox_RLowAshYaxisEn.Size = new System.Drawing.Size(79, 25);
            this.checkBox_RLowAshYaxisEn.TabIndex = 154;
            this.checkBox_RLowAshYaxisEn.Text = "开启";
            this.checkBox_RLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // label_UnderEliminateGhostingEnhancedMode
            // 
            this.label_UnderEliminateGhostingEnhancedMode.AutoEllipsis = true;
            this.label_UnderEliminateGhostingEnhancedMode.Location = new System.Drawing.Point(22, 205);
            this.label_UnderEliminateGhostingEnhancedMode.Name = "label_UnderEliminateGhostingEnhancedMode";
            this.label_UnderEliminateGhostingEnhancedMode.Size = new System.Drawing.Size(220, 23);
            this.label_UnderEliminateGhostingEnhancedMode.TabIndex = 153;
            this.label_UnderEliminateGhostingEnhancedMode.Text = "下鬼影消除增强模式：";
            // 
            // checkBox_GLowAshYaxisEn
            // 
            this.checkBox_GLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_GLowAshYaxisEn.Location = new System.Drawing.Point(377, 235);
            this.checkBox_GLowAshYaxisEn.Name = "checkBox_GLowAshYaxisEn";
            this.checkBox_GLowAshYaxisEn.Size = new System.Drawing.Size(79, 23);
            this.checkBox_GLowAshYaxisEn.TabIndex = 155;
            this.checkBox_GLowAshYaxisEn.Text = "开启";
            this.checkBox_GLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLowAshYaxisEn
            // 
            this.checkBox_BLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_BLowAshYaxisEn.Location = new System.Drawing.Point(497, 235);
            this.checkBox_BLowAshYaxisEn.Name = "checkBox_BLowAshYaxisEn";
            this.checkBox_BLowAshYaxisEn.Size = new System.Drawing.Size(79, 23);
            this.checkBox_BLowAshYaxisEn.TabIndex = 156;
            this.checkBox_BLowAshYaxisEn.Text = "开启";
            this.checkBox_BLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // comboBox_BUnderEliminateGhost
            // 
            this.comboBox_BUnderEliminateGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BUnderEliminateGhost.FormattingEnabled = true;
            this.comboBox_BUnderEliminateGhost.Location = new System.Drawing.Point(497, 35);
            this.comboBox_BUnderEliminateGhost.Name = "comboBox_BUnderEliminateGhost";
            this.comboBox_BUnderEliminateGhost.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BUnderEliminateGhost.TabIndex = 176;
            // 
            // comboBox_GUnderEliminateGhost
            // 
            this.comboBox_GUnderEliminateGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GUnderEliminateGhost.FormattingEnabled = true;
            this.comboBox_GUnderEliminateGhost.Location = new System.Drawing.Point(377, 35);
            this.comboBox_GUnderEliminateGhost.Name = "comboBox_GUnderEliminateGhost";
            this.comboBox_GUnderEliminateGhost.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GUnderEliminateGhost.TabIndex = 175;
            // 
            // label_GlobalCurrentGainAdjus
            // 
            this.label_GlobalCurrentGainAdjus.AutoEllipsis = true;
            this.label_GlobalCurrentGainAdjus.Location = new System.Drawing.Point(404, 352);
            this.label_GlobalCurrentGainAdjus.Name = "label_GlobalCurrentGainAdjus";
            this.label_GlobalCurrentGainAdjus.Size = new System.Drawing.Size(139, 23);
            this.label_GlobalCurrentGainAdjus.TabIndex = 66;
            this.label_GlobalCurrentGainAdjus.Text = "电流增益调节：";
            // 
            // comboBox_blueFirstSweepDimFirst
            // 
            this.comboBox_blueFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_blueFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_blueFirstSweepDimFirst.Location = new System.Drawing.Point(497, 65);
            this.comboBox_blueFirstSweepDimFirst.Name = "comboBox_blueFirstSweepDimFirst";
            this.comboBox_blueFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_blueFirstSweepDimFirst.TabIndex = 173;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(649, 267);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 133;
            this.label11.Text = "1~255";
            this.label11.Visible = false;
            // 
            // comboBox_RUnderEliminateGhost
            // 
            this.comboBox_RUnderEliminateGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RUnderEliminateGhost.FormattingEnabled = true;
            this.comboBox_RUnderEliminateGhost.Location = new System.Drawing.Point(247, 35);
            this.comboBox_RUnderEliminateGhost.Name = "comboBox_RUnderEliminateGhost";
            this.comboBox_RUnderEliminateGhost.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RUnderEliminateGhost.TabIndex = 174;
            // 
            // comboBox_BopenDetectPower
            // 
            this.comboBox_BopenDetectPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BopenDetectPower.FormattingEnabled = true;
            this.comboBox_BopenDetectPower.Location = new System.Drawing.Point(497, 181);
            this.comboBox_BopenDetectPower.Name = "comboBox_BopenDetectPower";
            this.comboBox_BopenDetectPower.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BopenDetectPower.TabIndex = 168;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(3, 580);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 91;
            this.crystalButton_expert.Text = "普通模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(3, 411);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(779, 99);
            this.groupBox_SerCong.TabIndex = 90;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(224, 31);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(380, 35);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(349, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(21, 35);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(189, 545);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(85, 29);
            this.popButton_AType.TabIndex = 94;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(615, 545);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(85, 29);
            this.popButton_ManuallySet.TabIndex = 100;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // popButton_BType
            // 
            this.popButton_BType.AutoEllipsis = true;
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(288, 545);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(85, 29);
            this.popButton_BType.TabIndex = 97;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设B";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.AutoEllipsis = true;
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(489, 545);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DType.TabIndex = 99;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "预设D";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // popButton_CType
            // 
            this.popButton_CType.AutoEllipsis = true;
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Rectangle;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(386, 545);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(85, 29);
            this.popButton_CType.TabIndex = 98;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "预设C";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // UC_MBI5354Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.groupBox_SerCong);
            this.Controls.Add(this.checkBox_Gain);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.popButton_AType);
            this.Controls.Add(this.popButton_ManuallySet);
            this.Controls.Add(this.popButton_BType);
            this.Controls.Add(this.popButton_DType);
            this.Controls.Add(this.popButton_CType);
            this.Controls.Add(this.label_GammaAdjust);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.crystalButton_expert);
            this.Name = "UC_MBI5354Extend";
            this.Size = new System.Drawing.Size(798, 617);
            this.Load += new System.EventHandler(this.UC_MBI5354Extend_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_third.ResumeLayout(false);
            this.groupBox_third.PerformLayout();
            this.panel_expert.ResumeLayout(false);
            this.groupBox_GobleReg.ResumeLayout(false);
            this.groupBox_GobleReg.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalCurrentGainAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalCurrentGainConst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
