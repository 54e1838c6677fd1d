/*
 * Builds the control's WinForms layout: hex register boxes in four groups, red/green/blue gain
 * scroll bars, per-chip option panels and enhanced-mode buttons. It wires their events to the
 * class's handlers.
 */
#region Referenced Files
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
#endregion // Referenced Files

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// icn2163扩展类
    /// </summary>
    public partial class UC_ICN2163Extend : UserControl
    {
        /// <summary>
        /// Suspends layout on each panel and group box and wraps the NumericUpDowns in
        /// BeginInit/EndInit, so sizes and values settle once after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ICN2163Extend));
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_FourReg = new System.Windows.Forms.GroupBox();
            this.textBox_SecondGroupHigh = new System.Windows.Forms.TextBox();
            this.textBox_ThirdGroupLow = new System.Windows.Forms.TextBox();
            this.label_GlowBytes = new System.Windows.Forms.Label();
            this.textBox_SecondGroupLow = new System.Windows.Forms.TextBox();
            this.label_GhightBytes = new System.Windows.Forms.Label();
            this.textBox_FirstGroupHigh = new System.Windows.Forms.TextBox();
            this.label_ThirdGroup2053 = new System.Windows.Forms.Label();
            this.textBox_FirstGroupLow = new System.Windows.Forms.TextBox();
            this.label_SecondGroup2053 = new System.Windows.Forms.Label();
            this.label_FirstGroup2053 = new System.Windows.Forms.Label();
            this.textBox_ThirdGroupHigh = new System.Windows.Forms.TextBox();
            this.groupBox_third = new System.Windows.Forms.GroupBox();
            this.textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            this.textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdlowByte = new System.Windows.Forms.Label();
            this.textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            this.textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            this.label_thirdBlue = new System.Windows.Forms.Label();
            this.textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            this.label_thirdGreen = new System.Windows.Forms.Label();
            this.label_thirdRed = new System.Windows.Forms.Label();
            this.textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            this.label_thirdhightByte = new System.Windows.Forms.Label();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            this.textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            this.textBox_redHighRegs = new System.Windows.Forms.TextBox();
            this.label_blues = new System.Windows.Forms.Label();
            this.textBox_redLowRegs = new System.Windows.Forms.TextBox();
            this.label_greens = new System.Windows.Forms.Label();
            this.label_reds = new System.Windows.Forms.Label();
            this.textBox_blueHighRegs = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.label_lowBytes = new System.Windows.Forms.Label();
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
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_BlueOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_GreenOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_RedOptimization = new System.Windows.Forms.CheckBox();
            this.comboBox_BColorAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GColorAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_RColorAdjust = new System.Windows.Forms.ComboBox();
            this.checkBox_blueLGC1 = new System.Windows.Forms.CheckBox();
            this.checkBox_greenLGC1 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            this.checkBox_redLGC2 = new System.Windows.Forms.CheckBox();
            this.checkBox_greenLGC2 = new System.Windows.Forms.CheckBox();
            this.label_LowColorAjust = new System.Windows.Forms.Label();
            this.checkBox_blueLGC2 = new System.Windows.Forms.CheckBox();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_blankingSetting = new System.Windows.Forms.Label();
            this.checkBox_redLGC1 = new System.Windows.Forms.CheckBox();
            this.label_PwmOptions = new System.Windows.Forms.Label();
            this.checkBox_BAberrationOptimize = new System.Windows.Forms.CheckBox();
            this.checkBox_RAberrationOptimize = new System.Windows.Forms.CheckBox();
            this.checkBox_GAberrationOptimize = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GammaTableMax = new System.Windows.Forms.NumericUpDown();
            this.label_TheBrightness = new System.Windows.Forms.Label();
            this.label_CrossCouplingOptimization = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_rFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            this.comboBox_gFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            this.comboBox_bFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            this.label_firstLineCompensation = new System.Windows.Forms.Label();
            this.label_EliminateTheWordGhost = new System.Windows.Forms.Label();
            this.checkBox_rShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            this.checkBox_gShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            this.checkBox_bShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableEnhancedMode = new System.Windows.Forms.CheckBox();
            this.panel_EnhancedMode = new System.Windows.Forms.Panel();
            this.crystalButton_EnhancedMode1 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode2 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode3 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode4 = new Nova.Control.Button.PopButton();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_expert.SuspendLayout();
            this.groupBox_FourReg.SuspendLayout();
            this.groupBox_third.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaTableMax)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel_EnhancedMode.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_FourReg);
            this.panel_expert.Controls.Add(this.groupBox_third);
            this.panel_expert.Controls.Add(this.groupBox_Second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(1, 5);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(639, 304);
            this.panel_expert.TabIndex = 181;
            // 
            // groupBox_FourReg
            // 
            this.groupBox_FourReg.Controls.Add(this.textBox_SecondGroupHigh);
            this.groupBox_FourReg.Controls.Add(this.textBox_ThirdGroupLow);
            this.groupBox_FourReg.Controls.Add(this.label_GlowBytes);
            this.groupBox_FourReg.Controls.Add(this.textBox_SecondGroupLow);
            this.groupBox_FourReg.Controls.Add(this.label_GhightBytes);
            this.groupBox_FourReg.Controls.Add(this.textBox_FirstGroupHigh);
            this.groupBox_FourReg.Controls.Add(this.label_ThirdGroup2053);
            this.groupBox_FourReg.Controls.Add(this.textBox_FirstGroupLow);
            this.groupBox_FourReg.Controls.Add(this.label_SecondGroup2053);
            this.groupBox_FourReg.Controls.Add(this.label_FirstGroup2053);
            this.groupBox_FourReg.Controls.Add(this.textBox_ThirdGroupHigh);
            this.groupBox_FourReg.Location = new System.Drawing.Point(333, 149);
            this.groupBox_FourReg.Name = "groupBox_FourReg";
            this.groupBox_FourReg.Size = new System.Drawing.Size(296, 145);
            this.groupBox_FourReg.TabIndex = 10;
            this.groupBox_FourReg.TabStop = false;
            this.groupBox_FourReg.Text = "第四组寄存器";
            // 
            // textBox_SecondGroupHigh
            // 
            this.textBox_SecondGroupHigh.Location = new System.Drawing.Point(96, 79);
            this.textBox_SecondGroupHigh.Name = "textBox_SecondGroupHigh";
            this.textBox_SecondGroupHigh.Size = new System.Drawing.Size(66, 21);
            this.textBox_SecondGroupHigh.TabIndex = 3;
            this.textBox_SecondGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_ThirdGroupLow
            // 
            this.textBox_ThirdGroupLow.Location = new System.Drawing.Point(193, 112);
            this.textBox_ThirdGroupLow.Name = "textBox_ThirdGroupLow";
            this.textBox_ThirdGroupLow.Size = new System.Drawing.Size(65, 21);
            this.textBox_ThirdGroupLow.TabIndex = 6;
            this.textBox_ThirdGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FourLow_Validating);
            // 
            // label_GlowBytes
            // 
            this.label_GlowBytes.AutoEllipsis = true;
            this.label_GlowBytes.Location = new System.Drawing.Point(194, 21);
            this.label_GlowBytes.Name = "label_GlowBytes";
            this.label_GlowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_GlowBytes.TabIndex = 5;
            this.label_GlowBytes.Text = "低字节(Hex)";
            // 
            // textBox_SecondGroupLow
            // 
            this.textBox_SecondGroupLow.Location = new System.Drawing.Point(192, 77);
            this.textBox_SecondGroupLow.Name = "textBox_SecondGroupLow";
            this.textBox_SecondGroupLow.Size = new System.Drawing.Size(66, 21);
            this.textBox_SecondGroupLow.TabIndex = 4;
            this.textBox_SecondGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FourLow_Validating);
            // 
            // label_GhightBytes
            // 
            this.label_GhightBytes.AutoEllipsis = true;
            this.label_GhightBytes.Location = new System.Drawing.Point(98, 21);
            this.label_GhightBytes.Name = "label_GhightBytes";
            this.label_GhightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_GhightBytes.TabIndex = 4;
            this.label_GhightBytes.Text = "高字节(Hex)";
            // 
            // textBox_FirstGroupHigh
            // 
            this.textBox_FirstGroupHigh.Location = new System.Drawing.Point(96, 47);
            this.textBox_FirstGroupHigh.Name = "textBox_FirstGroupHigh";
            this.textBox_FirstGroupHigh.Size = new System.Drawing.Size(66, 21);
            this.textBox_FirstGroupHigh.TabIndex = 1;
            this.textBox_FirstGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_ThirdGroup2053
            // 
            this.label_ThirdGroup2053.AutoEllipsis = true;
            this.label_ThirdGroup2053.Location = new System.Drawing.Point(17, 118);
            this.label_ThirdGroup2053.Name = "label_ThirdGroup2053";
            this.label_ThirdGroup2053.Size = new System.Drawing.Size(72, 14);
            this.label_ThirdGroup2053.TabIndex = 3;
            this.label_ThirdGroup2053.Text = "第三组：";
            // 
            // textBox_FirstGroupLow
            // 
            this.textBox_FirstGroupLow.Location = new System.Drawing.Point(192, 44);
            this.textBox_FirstGroupLow.Name = "textBox_FirstGroupLow";
            this.textBox_FirstGroupLow.Size = new System.Drawing.Size(66, 21);
            this.textBox_FirstGroupLow.TabIndex = 2;
            this.textBox_FirstGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FourLow_Validating);
            // 
            // label_SecondGroup2053
            // 
            this.label_SecondGroup2053.AutoEllipsis = true;
            this.label_SecondGroup2053.Location = new System.Drawing.Point(14, 82);
            this.label_SecondGroup2053.Name = "label_SecondGroup2053";
            this.label_SecondGroup2053.Size = new System.Drawing.Size(72, 20);
            this.label_SecondGroup2053.TabIndex = 2;
            this.label_SecondGroup2053.Text = "第二组：";
            // 
            // label_FirstGroup2053
            // 
            this.label_FirstGroup2053.AutoEllipsis = true;
            this.label_FirstGroup2053.Location = new System.Drawing.Point(14, 47);
            this.label_FirstGroup2053.Name = "label_FirstGroup2053";
            this.label_FirstGroup2053.Size = new System.Drawing.Size(72, 20);
            this.label_FirstGroup2053.TabIndex = 1;
            this.label_FirstGroup2053.Text = "第一组：";
            // 
            // textBox_ThirdGroupHigh
            // 
            this.textBox_ThirdGroupHigh.Location = new System.Drawing.Point(95, 112);
            this.textBox_ThirdGroupHigh.Name = "textBox_ThirdGroupHigh";
            this.textBox_ThirdGroupHigh.Size = new System.Drawing.Size(67, 21);
            this.textBox_ThirdGroupHigh.TabIndex = 5;
            this.textBox_ThirdGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // groupBox_third
            // 
            this.groupBox_third.Controls.Add(this.textBox_GthirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_BthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdlowByte);
            this.groupBox_third.Controls.Add(this.textBox_GthirdLowByte);
            this.groupBox_third.Controls.Add(this.textBox_RthirdhightByte);
            this.groupBox_third.Controls.Add(this.label_thirdBlue);
            this.groupBox_third.Controls.Add(this.textBox_RthirdlowByte);
            this.groupBox_third.Controls.Add(this.label_thirdGreen);
            this.groupBox_third.Controls.Add(this.label_thirdRed);
            this.groupBox_third.Controls.Add(this.textBox_BthirdhightByte);
            this.groupBox_third.Controls.Add(this.label_thirdhightByte);
            this.groupBox_third.Location = new System.Drawing.Point(6, 148);
            this.groupBox_third.Name = "groupBox_third";
            this.groupBox_third.Size = new System.Drawing.Size(295, 147);
            this.groupBox_third.TabIndex = 9;
            this.groupBox_third.TabStop = false;
            this.groupBox_third.Text = "第三组寄存器";
            // 
            // textBox_GthirdhightByte
            // 
            this.textBox_GthirdhightByte.Location = new System.Drawing.Point(90, 82);
            this.textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            this.textBox_GthirdhightByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_GthirdhightByte.TabIndex = 3;
            this.textBox_GthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_BthirdLowByte
            // 
            this.textBox_BthirdLowByte.Location = new System.Drawing.Point(179, 116);
            this.textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            this.textBox_BthirdLowByte.Size = new System.Drawing.Size(66, 21);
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
            this.textBox_GthirdLowByte.Location = new System.Drawing.Point(178, 82);
            this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            this.textBox_GthirdLowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdLowByte.TabIndex = 4;
            this.textBox_GthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_RthirdhightByte
            // 
            this.textBox_RthirdhightByte.Location = new System.Drawing.Point(90, 49);
            this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            this.textBox_RthirdhightByte.Size = new System.Drawing.Size(67, 21);
            this.textBox_RthirdhightByte.TabIndex = 1;
            this.textBox_RthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_thirdBlue
            // 
            this.label_thirdBlue.AutoEllipsis = true;
            this.label_thirdBlue.Location = new System.Drawing.Point(10, 118);
            this.label_thirdBlue.Name = "label_thirdBlue";
            this.label_thirdBlue.Size = new System.Drawing.Size(67, 20);
            this.label_thirdBlue.TabIndex = 3;
            this.label_thirdBlue.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            this.textBox_RthirdlowByte.Location = new System.Drawing.Point(179, 49);
            this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            this.textBox_RthirdlowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdlowByte.TabIndex = 2;
            this.textBox_RthirdlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_thirdGreen
            // 
            this.label_thirdGreen.AutoEllipsis = true;
            this.label_thirdGreen.Location = new System.Drawing.Point(9, 81);
            this.label_thirdGreen.Name = "label_thirdGreen";
            this.label_thirdGreen.Size = new System.Drawing.Size(67, 20);
            this.label_thirdGreen.TabIndex = 2;
            this.label_thirdGreen.Text = "绿芯片：";
            // 
            // label_thirdRed
            // 
            this.label_thirdRed.AutoEllipsis = true;
            this.label_thirdRed.Location = new System.Drawing.Point(10, 49);
            this.label_thirdRed.Name = "label_thirdRed";
            this.label_thirdRed.Size = new System.Drawing.Size(63, 20);
            this.label_thirdRed.TabIndex = 1;
            this.label_thirdRed.Text = "红芯片：";
            // 
            // textBox_BthirdhightByte
            // 
            this.textBox_BthirdhightByte.Location = new System.Drawing.Point(89, 116);
            this.textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            this.textBox_BthirdhightByte.Size = new System.Drawing.Size(67, 21);
            this.textBox_BthirdhightByte.TabIndex = 5;
            this.textBox_BthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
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
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighRegs);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowRegs);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowRegs);
            this.groupBox_Second.Controls.Add(this.textBox_redHighRegs);
            this.groupBox_Second.Controls.Add(this.label_blues);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegs);
            this.groupBox_Second.Controls.Add(this.label_greens);
            this.groupBox_Second.Controls.Add(this.label_reds);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegs);
            this.groupBox_Second.Controls.Add(this.label_hightBytes);
            this.groupBox_Second.Controls.Add(this.label_lowBytes);
            this.groupBox_Second.Location = new System.Drawing.Point(334, 6);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(295, 138);
            this.groupBox_Second.TabIndex = 8;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegs
            // 
            this.textBox_greenHighRegs.Location = new System.Drawing.Point(95, 73);
            this.textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            this.textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegs.TabIndex = 3;
            this.textBox_greenHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.textBox_greenHighRegs.Validated += new System.EventHandler(this.textBox_greenHighRegs_Validated);
            // 
            // textBox_blueLowRegs
            // 
            this.textBox_blueLowRegs.Location = new System.Drawing.Point(192, 106);
            this.textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            this.textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegs.TabIndex = 6;
            this.textBox_blueLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.textBox_blueLowRegs.Validated += new System.EventHandler(this.textBox_blueHighRegs_Validated);
            // 
            // textBox_greenLowRegs
            // 
            this.textBox_greenLowRegs.Location = new System.Drawing.Point(191, 73);
            this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            this.textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegs.TabIndex = 4;
            this.textBox_greenLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.textBox_greenLowRegs.Validated += new System.EventHandler(this.textBox_greenHighRegs_Validated);
            // 
            // textBox_redHighRegs
            // 
            this.textBox_redHighRegs.Location = new System.Drawing.Point(95, 42);
            this.textBox_redHighRegs.Name = "textBox_redHighRegs";
            this.textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegs.TabIndex = 1;
            this.textBox_redHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.textBox_redHighRegs.Validated += new System.EventHandler(this.textBox_redHighRegs_Validated);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(6, 106);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(72, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            this.textBox_redLowRegs.Location = new System.Drawing.Point(191, 43);
            this.textBox_redLowRegs.Name = "textBox_redLowRegs";
            this.textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegs.TabIndex = 2;
            this.textBox_redLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.textBox_redLowRegs.Validated += new System.EventHandler(this.textBox_redHighRegs_Validated);
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(7, 74);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(72, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(8, 42);
            this.label_reds.Name = "label_reds";
            this.label_reds.Size = new System.Drawing.Size(72, 20);
            this.label_reds.TabIndex = 1;
            this.label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            this.textBox_blueHighRegs.Location = new System.Drawing.Point(95, 105);
            this.textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            this.textBox_blueHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_blueHighRegs.TabIndex = 5;
            this.textBox_blueHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            this.textBox_blueHighRegs.Validated += new System.EventHandler(this.textBox_blueHighRegs_Validated);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(98, 17);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(187, 17);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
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
            this.groupBox_first.Location = new System.Drawing.Point(6, 3);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(295, 140);
            this.groupBox_first.TabIndex = 7;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(90, 78);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(180, 109);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(185, 20);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(179, 78);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(88, 20);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(90, 48);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(9, 110);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(63, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(179, 48);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(9, 80);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(67, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(10, 48);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(63, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(90, 108);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(67, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);
            // 
            // groupBox_Gain
            // 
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
            this.groupBox_Gain.Location = new System.Drawing.Point(12, 332);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(624, 181);
            this.groupBox_Gain.TabIndex = 182;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            this.groupBox_Gain.Visible = false;
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 137);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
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
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(508, 139);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(94, 28);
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
            this.label_BGainUnit.Location = new System.Drawing.Point(608, 105);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(608, 62);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(609, 24);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(554, 101);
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
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(553, 59);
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
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(554, 20);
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
            this.label_BGain.Location = new System.Drawing.Point(8, 100);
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
            this.label_GGain.Location = new System.Drawing.Point(8, 59);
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
            this.label_RGain.Location = new System.Drawing.Point(8, 18);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 103);
            this.hScrollBar_BGain.Maximum = 512;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(511, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Value = 128;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 62);
            this.hScrollBar_GGain.Maximum = 512;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(511, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Value = 128;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(39, 18);
            this.hScrollBar_RGain.Maximum = 512;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(512, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Value = 128;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(14, 522);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_expert.TabIndex = 184;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(521, 522);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(95, 28);
            this.crystalButton_SewndData.TabIndex = 185;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox_BlueOptimization);
            this.panel1.Controls.Add(this.checkBox_GreenOptimization);
            this.panel1.Controls.Add(this.checkBox_RedOptimization);
            this.panel1.Controls.Add(this.comboBox_BColorAdjust);
            this.panel1.Controls.Add(this.comboBox_GColorAdjust);
            this.panel1.Controls.Add(this.comboBox_RColorAdjust);
            this.panel1.Controls.Add(this.checkBox_blueLGC1);
            this.panel1.Controls.Add(this.checkBox_greenLGC1);
            this.panel1.Controls.Add(this.numericUpDown_BUnderEliminateGhost);
            this.panel1.Controls.Add(this.numericUpDown_GUnderEliminateGhost);
            this.panel1.Controls.Add(this.numericUpDown_RUnderEliminateGhost);
            this.panel1.Controls.Add(this.numericUpDown_BLowAshPitsImprove);
            this.panel1.Controls.Add(this.numericUpDown_gLowAshPitsImprove);
            this.panel1.Controls.Add(this.numericUpDown_RLowAshPitsImprove);
            this.panel1.Controls.Add(this.checkBox_redLGC2);
            this.panel1.Controls.Add(this.checkBox_greenLGC2);
            this.panel1.Controls.Add(this.label_LowColorAjust);
            this.panel1.Controls.Add(this.checkBox_blueLGC2);
            this.panel1.Controls.Add(this.label_redChip);
            this.panel1.Controls.Add(this.label_greenChip);
            this.panel1.Controls.Add(this.label_blueChip);
            this.panel1.Controls.Add(this.label_blankingSetting);
            this.panel1.Controls.Add(this.checkBox_redLGC1);
            this.panel1.Controls.Add(this.label_PwmOptions);
            this.panel1.Controls.Add(this.checkBox_BAberrationOptimize);
            this.panel1.Controls.Add(this.checkBox_RAberrationOptimize);
            this.panel1.Controls.Add(this.checkBox_GAberrationOptimize);
            this.panel1.Controls.Add(this.numericUpDown_GammaTableMax);
            this.panel1.Controls.Add(this.label_TheBrightness);
            this.panel1.Controls.Add(this.label_CrossCouplingOptimization);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBox_rFirstLineSlantsDarkOptimization);
            this.panel1.Controls.Add(this.comboBox_gFirstLineSlantsDarkOptimization);
            this.panel1.Controls.Add(this.comboBox_bFirstLineSlantsDarkOptimization);
            this.panel1.Controls.Add(this.label_firstLineCompensation);
            this.panel1.Controls.Add(this.label_EliminateTheWordGhost);
            this.panel1.Controls.Add(this.checkBox_rShadowEliminationEnhanced);
            this.panel1.Controls.Add(this.checkBox_gShadowEliminationEnhanced);
            this.panel1.Controls.Add(this.checkBox_bShadowEliminationEnhanced);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 300);
            this.panel1.TabIndex = 198;
            // 
            // checkBox_BlueOptimization
            // 
            this.checkBox_BlueOptimization.AutoEllipsis = true;
            this.checkBox_BlueOptimization.Location = new System.Drawing.Point(551, 29);
            this.checkBox_BlueOptimization.Name = "checkBox_BlueOptimization";
            this.checkBox_BlueOptimization.Size = new System.Drawing.Size(62, 20);
            this.checkBox_BlueOptimization.TabIndex = 288;
            this.checkBox_BlueOptimization.Text = "开启";
            this.checkBox_BlueOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_GreenOptimization
            // 
            this.checkBox_GreenOptimization.AutoEllipsis = true;
            this.checkBox_GreenOptimization.Location = new System.Drawing.Point(389, 28);
            this.checkBox_GreenOptimization.Name = "checkBox_GreenOptimization";
            this.checkBox_GreenOptimization.Size = new System.Drawing.Size(62, 20);
            this.checkBox_GreenOptimization.TabIndex = 287;
            this.checkBox_GreenOptimization.Text = "开启";
            this.checkBox_GreenOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_RedOptimization
            // 
            this.checkBox_RedOptimization.AutoEllipsis = true;
            this.checkBox_RedOptimization.Location = new System.Drawing.Point(232, 29);
            this.checkBox_RedOptimization.Name = "checkBox_RedOptimization";
            this.checkBox_RedOptimization.Size = new System.Drawing.Size(64, 20);
            this.checkBox_RedOptimization.TabIndex = 286;
            this.checkBox_RedOptimization.Text = "开启";
            this.checkBox_RedOptimization.UseVisualStyleBackColor = true;
            // 
            // comboBox_BColorAdjust
            // 
            this.comboBox_BColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BColorAdjust.FormattingEnabled = true;
            this.comboBox_BColorAdjust.Location = new System.Drawing.Point(468, 187);
            this.comboBox_BColorAdjust.Name = "comboBox_BColorAdjust";
            this.comboBox_BColorAdjust.Size = new System.Drawing.Size(77, 20);
            this.comboBox_BColorAdjust.TabIndex = 269;
            // 
            // comboBox_GColorAdjust
            // 
            this.comboBox_GColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GColorAdjust.FormattingEnabled = true;
            this.comboBox_GColorAdjust.Location = new System.Drawing.Point(303, 186);
            this.comboBox_GColorAdjust.Name = "comboBox_GColorAdjust";
            this.comboBox_GColorAdjust.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GColorAdjust.TabIndex = 268;
            // 
            // comboBox_RColorAdjust
            // 
            this.comboBox_RColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RColorAdjust.FormattingEnabled = true;
            this.comboBox_RColorAdjust.Location = new System.Drawing.Point(151, 187);
            this.comboBox_RColorAdjust.Name = "comboBox_RColorAdjust";
            this.comboBox_RColorAdjust.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RColorAdjust.TabIndex = 267;
            // 
            // checkBox_blueLGC1
            // 
            this.checkBox_blueLGC1.AutoEllipsis = true;
            this.checkBox_blueLGC1.Location = new System.Drawing.Point(552, 109);
            this.checkBox_blueLGC1.Name = "checkBox_blueLGC1";
            this.checkBox_blueLGC1.Size = new System.Drawing.Size(66, 20);
            this.checkBox_blueLGC1.TabIndex = 266;
            this.checkBox_blueLGC1.Text = "开启";
            this.checkBox_blueLGC1.UseVisualStyleBackColor = true;
            this.checkBox_blueLGC1.CheckedChanged += new System.EventHandler(this.checkBox_blueLGC1_CheckedChanged);
            // 
            // checkBox_greenLGC1
            // 
            this.checkBox_greenLGC1.AutoEllipsis = true;
            this.checkBox_greenLGC1.Location = new System.Drawing.Point(386, 108);
            this.checkBox_greenLGC1.Name = "checkBox_greenLGC1";
            this.checkBox_greenLGC1.Size = new System.Drawing.Size(62, 20);
            this.checkBox_greenLGC1.TabIndex = 265;
            this.checkBox_greenLGC1.Text = "开启";
            this.checkBox_greenLGC1.UseVisualStyleBackColor = true;
            this.checkBox_greenLGC1.CheckedChanged += new System.EventHandler(this.checkBox_greenLGC1_CheckedChanged);
            // 
            // numericUpDown_BUnderEliminateGhost
            // 
            this.numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(467, 109);
            this.numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
            this.numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BUnderEliminateGhost.TabIndex = 261;
            this.numericUpDown_BUnderEliminateGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GUnderEliminateGhost
            // 
            this.numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(303, 109);
            this.numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
            this.numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GUnderEliminateGhost.TabIndex = 260;
            this.numericUpDown_GUnderEliminateGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RUnderEliminateGhost
            // 
            this.numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(150, 109);
            this.numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
            this.numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RUnderEliminateGhost.TabIndex = 259;
            this.numericUpDown_RUnderEliminateGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowAshPitsImprove
            // 
            this.numericUpDown_BLowAshPitsImprove.Location = new System.Drawing.Point(467, 67);
            this.numericUpDown_BLowAshPitsImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BLowAshPitsImprove.Name = "numericUpDown_BLowAshPitsImprove";
            this.numericUpDown_BLowAshPitsImprove.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowAshPitsImprove.TabIndex = 258;
            this.numericUpDown_BLowAshPitsImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BLowAshPitsImprove.Visible = false;
            this.numericUpDown_BLowAshPitsImprove.ValueChanged += new System.EventHandler(this.numericUpDown_BLowAshPitsImprove_ValueChanged);
            // 
            // numericUpDown_gLowAshPitsImprove
            // 
            this.numericUpDown_gLowAshPitsImprove.Location = new System.Drawing.Point(303, 67);
            this.numericUpDown_gLowAshPitsImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_gLowAshPitsImprove.Name = "numericUpDown_gLowAshPitsImprove";
            this.numericUpDown_gLowAshPitsImprove.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gLowAshPitsImprove.TabIndex = 257;
            this.numericUpDown_gLowAshPitsImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_gLowAshPitsImprove.Visible = false;
            this.numericUpDown_gLowAshPitsImprove.ValueChanged += new System.EventHandler(this.numericUpDown_gLowAshPitsImprove_ValueChanged);
            // 
            // numericUpDown_RLowAshPitsImprove
            // 
            this.numericUpDown_RLowAshPitsImprove.Location = new System.Drawing.Point(150, 67);
            this.numericUpDown_RLowAshPitsImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RLowAshPitsImprove.Name = "numericUpDown_RLowAshPitsImprove";
            this.numericUpDown_RLowAshPitsImprove.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowAshPitsImprove.TabIndex = 200;
            this.numericUpDown_RLowAshPitsImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RLowAshPitsImprove.ValueChanged += new System.EventHandler(this.numericUpDown_RLowAshPitsImprove_ValueChanged);
            // 
            // checkBox_redLGC2
            // 
            this.checkBox_redLGC2.AutoEllipsis = true;
            this.checkBox_redLGC2.Location = new System.Drawing.Point(231, 187);
            this.checkBox_redLGC2.Name = "checkBox_redLGC2";
            this.checkBox_redLGC2.Size = new System.Drawing.Size(64, 20);
            this.checkBox_redLGC2.TabIndex = 252;
            this.checkBox_redLGC2.Text = "开启";
            this.checkBox_redLGC2.UseVisualStyleBackColor = true;
            // 
            // checkBox_greenLGC2
            // 
            this.checkBox_greenLGC2.AutoEllipsis = true;
            this.checkBox_greenLGC2.Location = new System.Drawing.Point(390, 185);
            this.checkBox_greenLGC2.Name = "checkBox_greenLGC2";
            this.checkBox_greenLGC2.Size = new System.Drawing.Size(62, 20);
            this.checkBox_greenLGC2.TabIndex = 256;
            this.checkBox_greenLGC2.Text = "开启";
            this.checkBox_greenLGC2.UseVisualStyleBackColor = true;
            // 
            // label_LowColorAjust
            // 
            this.label_LowColorAjust.AutoEllipsis = true;
            this.label_LowColorAjust.Location = new System.Drawing.Point(9, 190);
            this.label_LowColorAjust.Name = "label_LowColorAjust";
            this.label_LowColorAjust.Size = new System.Drawing.Size(130, 20);
            this.label_LowColorAjust.TabIndex = 252;
            this.label_LowColorAjust.Text = "低灰偏色补偿：";
            // 
            // checkBox_blueLGC2
            // 
            this.checkBox_blueLGC2.AutoEllipsis = true;
            this.checkBox_blueLGC2.Location = new System.Drawing.Point(552, 187);
            this.checkBox_blueLGC2.Name = "checkBox_blueLGC2";
            this.checkBox_blueLGC2.Size = new System.Drawing.Size(67, 20);
            this.checkBox_blueLGC2.TabIndex = 251;
            this.checkBox_blueLGC2.Text = "开启";
            this.checkBox_blueLGC2.UseVisualStyleBackColor = true;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(153, 4);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(311, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(470, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blankingSetting
            // 
            this.label_blankingSetting.AutoEllipsis = true;
            this.label_blankingSetting.Location = new System.Drawing.Point(9, 112);
            this.label_blankingSetting.Name = "label_blankingSetting";
            this.label_blankingSetting.Size = new System.Drawing.Size(130, 20);
            this.label_blankingSetting.TabIndex = 225;
            this.label_blankingSetting.Text = "下鬼影消除等级：";
            // 
            // checkBox_redLGC1
            // 
            this.checkBox_redLGC1.AutoEllipsis = true;
            this.checkBox_redLGC1.Location = new System.Drawing.Point(232, 109);
            this.checkBox_redLGC1.Name = "checkBox_redLGC1";
            this.checkBox_redLGC1.Size = new System.Drawing.Size(62, 20);
            this.checkBox_redLGC1.TabIndex = 222;
            this.checkBox_redLGC1.Text = "开启";
            this.checkBox_redLGC1.UseVisualStyleBackColor = true;
            this.checkBox_redLGC1.CheckedChanged += new System.EventHandler(this.checkBox_redLGC1_CheckedChanged);
            // 
            // label_PwmOptions
            // 
            this.label_PwmOptions.AutoEllipsis = true;
            this.label_PwmOptions.Location = new System.Drawing.Point(9, 69);
            this.label_PwmOptions.Name = "label_PwmOptions";
            this.label_PwmOptions.Size = new System.Drawing.Size(130, 20);
            this.label_PwmOptions.TabIndex = 200;
            this.label_PwmOptions.Text = "低灰均匀性提升：";
            // 
            // checkBox_BAberrationOptimize
            // 
            this.checkBox_BAberrationOptimize.AutoEllipsis = true;
            this.checkBox_BAberrationOptimize.Location = new System.Drawing.Point(469, 227);
            this.checkBox_BAberrationOptimize.Name = "checkBox_BAberrationOptimize";
            this.checkBox_BAberrationOptimize.Size = new System.Drawing.Size(75, 16);
            this.checkBox_BAberrationOptimize.TabIndex = 272;
            this.checkBox_BAberrationOptimize.Text = "开启";
            this.checkBox_BAberrationOptimize.UseVisualStyleBackColor = true;
            this.checkBox_BAberrationOptimize.Visible = false;
            // 
            // checkBox_RAberrationOptimize
            // 
            this.checkBox_RAberrationOptimize.AutoEllipsis = true;
            this.checkBox_RAberrationOptimize.Location = new System.Drawing.Point(151, 226);
            this.checkBox_RAberrationOptimize.Name = "checkBox_RAberrationOptimize";
            this.checkBox_RAberrationOptimize.Size = new System.Drawing.Size(79, 16);
            this.checkBox_RAberrationOptimize.TabIndex = 272;
            this.checkBox_RAberrationOptimize.Text = "开启";
            this.checkBox_RAberrationOptimize.UseVisualStyleBackColor = true;
            this.checkBox_RAberrationOptimize.CheckedChanged += new System.EventHandler(this.checkBox_RAberrationOptimize_CheckedChanged);
            // 
            // checkBox_GAberrationOptimize
            // 
            this.checkBox_GAberrationOptimize.AutoEllipsis = true;
            this.checkBox_GAberrationOptimize.Location = new System.Drawing.Point(309, 227);
            this.checkBox_GAberrationOptimize.Name = "checkBox_GAberrationOptimize";
            this.checkBox_GAberrationOptimize.Size = new System.Drawing.Size(73, 16);
            this.checkBox_GAberrationOptimize.TabIndex = 273;
            this.checkBox_GAberrationOptimize.Text = "开启";
            this.checkBox_GAberrationOptimize.UseVisualStyleBackColor = true;
            this.checkBox_GAberrationOptimize.Visible = false;
            // 
            // numericUpDown_GammaTableMax
            // 
            this.numericUpDown_GammaTableMax.DecimalPlaces = 2;
            this.numericUpDown_GammaTableMax.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_GammaTableMax.Location = new System.Drawing.Point(150, 264);
            this.numericUpDown_GammaTableMax.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_GammaTableMax.Name = "numericUpDown_GammaTableMax";
            this.numericUpDown_GammaTableMax.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GammaTableMax.TabIndex = 275;
            this.numericUpDown_GammaTableMax.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_GammaTableMax.Visible = false;
            this.numericUpDown_GammaTableMax.ValueChanged += new System.EventHandler(this.numericUpDown_GammaTableMax_ValueChanged);
            // 
            // label_TheBrightness
            // 
            this.label_TheBrightness.AutoEllipsis = true;
            this.label_TheBrightness.Location = new System.Drawing.Point(9, 262);
            this.label_TheBrightness.Name = "label_TheBrightness";
            this.label_TheBrightness.Size = new System.Drawing.Size(116, 23);
            this.label_TheBrightness.TabIndex = 276;
            this.label_TheBrightness.Text = "亮度最值：";
            this.label_TheBrightness.Visible = false;
            // 
            // label_CrossCouplingOptimization
            // 
            this.label_CrossCouplingOptimization.AutoEllipsis = true;
            this.label_CrossCouplingOptimization.Location = new System.Drawing.Point(10, 226);
            this.label_CrossCouplingOptimization.Name = "label_CrossCouplingOptimization";
            this.label_CrossCouplingOptimization.Size = new System.Drawing.Size(111, 20);
            this.label_CrossCouplingOptimization.TabIndex = 274;
            this.label_CrossCouplingOptimization.Text = "跨版耦合优化：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(232, 267);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 277;
            this.label3.Text = "%";
            this.label3.Visible = false;
            // 
            // comboBox_rFirstLineSlantsDarkOptimization
            // 
            this.comboBox_rFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            this.comboBox_rFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(150, 29);
            this.comboBox_rFirstLineSlantsDarkOptimization.Name = "comboBox_rFirstLineSlantsDarkOptimization";
            this.comboBox_rFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            this.comboBox_rFirstLineSlantsDarkOptimization.TabIndex = 279;
            // 
            // comboBox_gFirstLineSlantsDarkOptimization
            // 
            this.comboBox_gFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            this.comboBox_gFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(303, 29);
            this.comboBox_gFirstLineSlantsDarkOptimization.Name = "comboBox_gFirstLineSlantsDarkOptimization";
            this.comboBox_gFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            this.comboBox_gFirstLineSlantsDarkOptimization.TabIndex = 280;
            // 
            // comboBox_bFirstLineSlantsDarkOptimization
            // 
            this.comboBox_bFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            this.comboBox_bFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(467, 29);
            this.comboBox_bFirstLineSlantsDarkOptimization.Name = "comboBox_bFirstLineSlantsDarkOptimization";
            this.comboBox_bFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            this.comboBox_bFirstLineSlantsDarkOptimization.TabIndex = 281;
            // 
            // label_firstLineCompensation
            // 
            this.label_firstLineCompensation.AutoEllipsis = true;
            this.label_firstLineCompensation.Location = new System.Drawing.Point(9, 32);
            this.label_firstLineCompensation.Name = "label_firstLineCompensation";
            this.label_firstLineCompensation.Size = new System.Drawing.Size(127, 20);
            this.label_firstLineCompensation.TabIndex = 278;
            this.label_firstLineCompensation.Text = "第一扫偏暗：";
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.AutoEllipsis = true;
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(9, 152);
            this.label_EliminateTheWordGhost.Name = "label_EliminateTheWordGhost";
            this.label_EliminateTheWordGhost.Size = new System.Drawing.Size(116, 20);
            this.label_EliminateTheWordGhost.TabIndex = 283;
            this.label_EliminateTheWordGhost.Text = "消除文字鬼影：";
            // 
            // checkBox_rShadowEliminationEnhanced
            // 
            this.checkBox_rShadowEliminationEnhanced.AutoEllipsis = true;
            this.checkBox_rShadowEliminationEnhanced.Location = new System.Drawing.Point(151, 148);
            this.checkBox_rShadowEliminationEnhanced.Name = "checkBox_rShadowEliminationEnhanced";
            this.checkBox_rShadowEliminationEnhanced.Size = new System.Drawing.Size(92, 20);
            this.checkBox_rShadowEliminationEnhanced.TabIndex = 282;
            this.checkBox_rShadowEliminationEnhanced.Text = "开启";
            this.checkBox_rShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            this.checkBox_rShadowEliminationEnhanced.CheckedChanged += new System.EventHandler(this.checkBox_rShadowEliminationEnhanced_CheckedChanged);
            // 
            // checkBox_gShadowEliminationEnhanced
            // 
            this.checkBox_gShadowEliminationEnhanced.AutoEllipsis = true;
            this.checkBox_gShadowEliminationEnhanced.Location = new System.Drawing.Point(303, 148);
            this.checkBox_gShadowEliminationEnhanced.Name = "checkBox_gShadowEliminationEnhanced";
            this.checkBox_gShadowEliminationEnhanced.Size = new System.Drawing.Size(86, 20);
            this.checkBox_gShadowEliminationEnhanced.TabIndex = 284;
            this.checkBox_gShadowEliminationEnhanced.Text = "开启";
            this.checkBox_gShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            this.checkBox_gShadowEliminationEnhanced.CheckedChanged += new System.EventHandler(this.checkBox_gShadowEliminationEnhanced_CheckedChanged);
            // 
            // checkBox_bShadowEliminationEnhanced
            // 
            this.checkBox_bShadowEliminationEnhanced.AutoEllipsis = true;
            this.checkBox_bShadowEliminationEnhanced.Location = new System.Drawing.Point(467, 148);
            this.checkBox_bShadowEliminationEnhanced.Name = "checkBox_bShadowEliminationEnhanced";
            this.checkBox_bShadowEliminationEnhanced.Size = new System.Drawing.Size(93, 20);
            this.checkBox_bShadowEliminationEnhanced.TabIndex = 285;
            this.checkBox_bShadowEliminationEnhanced.Text = "开启";
            this.checkBox_bShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            this.checkBox_bShadowEliminationEnhanced.CheckedChanged += new System.EventHandler(this.checkBox_bShadowEliminationEnhanced_CheckedChanged);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(392, 522);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_DefalutValue.TabIndex = 199;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Visible = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_EnableEnhancedMode);
            this.groupBox1.Controls.Add(this.panel_EnhancedMode);
            this.groupBox1.Location = new System.Drawing.Point(13, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(599, 116);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // checkBox_EnableEnhancedMode
            // 
            this.checkBox_EnableEnhancedMode.AutoSize = true;
            this.checkBox_EnableEnhancedMode.Location = new System.Drawing.Point(0, 2);
            this.checkBox_EnableEnhancedMode.Name = "checkBox_EnableEnhancedMode";
            this.checkBox_EnableEnhancedMode.Size = new System.Drawing.Size(144, 16);
            this.checkBox_EnableEnhancedMode.TabIndex = 63;
            this.checkBox_EnableEnhancedMode.Text = "去除坏点增强模式使能";
            this.checkBox_EnableEnhancedMode.UseVisualStyleBackColor = true;
            // 
            // panel_EnhancedMode
            // 
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode1);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode2);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode3);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode4);
            this.panel_EnhancedMode.Enabled = false;
            this.panel_EnhancedMode.Location = new System.Drawing.Point(9, 29);
            this.panel_EnhancedMode.Name = "panel_EnhancedMode";
            this.panel_EnhancedMode.Size = new System.Drawing.Size(576, 73);
            this.panel_EnhancedMode.TabIndex = 198;
            // 
            // crystalButton_EnhancedMode1
            // 
            this.crystalButton_EnhancedMode1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode1.BackgroundImage")));
            this.crystalButton_EnhancedMode1.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode1.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.Location = new System.Drawing.Point(12, 21);
            this.crystalButton_EnhancedMode1.Name = "crystalButton_EnhancedMode1";
            this.crystalButton_EnhancedMode1.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode1.TabIndex = 201;
            this.crystalButton_EnhancedMode1.TabStop = false;
            this.crystalButton_EnhancedMode1.Text = "增强模式1";
            this.crystalButton_EnhancedMode1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode1.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode1.Click += new System.EventHandler(this.crystalButton_EnhancedMode1_Click);
            this.crystalButton_EnhancedMode1.MouseHover += new System.EventHandler(this.CrystalButton_EnhancedMode1_MouseHover);
            // 
            // crystalButton_EnhancedMode2
            // 
            this.crystalButton_EnhancedMode2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode2.BackgroundImage")));
            this.crystalButton_EnhancedMode2.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode2.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.Location = new System.Drawing.Point(146, 21);
            this.crystalButton_EnhancedMode2.Name = "crystalButton_EnhancedMode2";
            this.crystalButton_EnhancedMode2.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode2.TabIndex = 200;
            this.crystalButton_EnhancedMode2.TabStop = false;
            this.crystalButton_EnhancedMode2.Text = "增强模式2";
            this.crystalButton_EnhancedMode2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode2.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode2.Click += new System.EventHandler(this.crystalButton_EnhancedMode2_Click);
            this.crystalButton_EnhancedMode2.MouseHover += new System.EventHandler(this.CrystalButton_EnhancedMode2_MouseHover);
            // 
            // crystalButton_EnhancedMode3
            // 
            this.crystalButton_EnhancedMode3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode3.BackgroundImage")));
            this.crystalButton_EnhancedMode3.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode3.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.Location = new System.Drawing.Point(280, 21);
            this.crystalButton_EnhancedMode3.Name = "crystalButton_EnhancedMode3";
            this.crystalButton_EnhancedMode3.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode3.TabIndex = 199;
            this.crystalButton_EnhancedMode3.TabStop = false;
            this.crystalButton_EnhancedMode3.Text = "增强模式3";
            this.crystalButton_EnhancedMode3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode3.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode3.Click += new System.EventHandler(this.crystalButton_EnhancedMode3_Click);
            this.crystalButton_EnhancedMode3.MouseHover += new System.EventHandler(this.CrystalButton_EnhancedMode3_MouseHover);
            // 
            // crystalButton_EnhancedMode4
            // 
            this.crystalButton_EnhancedMode4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode4.BackgroundImage")));
            this.crystalButton_EnhancedMode4.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.crystalButton_EnhancedMode4.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode4.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode4.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.Location = new System.Drawing.Point(414, 21);
            this.crystalButton_EnhancedMode4.Name = "crystalButton_EnhancedMode4";
            this.crystalButton_EnhancedMode4.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode4.TabIndex = 198;
            this.crystalButton_EnhancedMode4.TabStop = false;
            this.crystalButton_EnhancedMode4.Text = "增强模式4";
            this.crystalButton_EnhancedMode4.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode4.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode4.Click += new System.EventHandler(this.crystalButton_EnhancedMode4_Click);
            this.crystalButton_EnhancedMode4.MouseHover += new System.EventHandler(this.CrystalButton_EnhancedMode4_MouseHover);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.groupBox1);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(10, 334);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(623, 177);
            this.groupBox_SerCong.TabIndex = 200;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(225, 19);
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
            this.label_Prompt.Location = new System.Drawing.Point(420, 25);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(191, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(13, 21);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(168, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(14, 309);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 201;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
            // 
            // UC_ICN2163Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.checkBox_Gain);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.groupBox_SerCong);
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_ICN2163Extend";
            this.Size = new System.Drawing.Size(645, 576);
            this.Load += new System.EventHandler(this.UC_ICN2163Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_FourReg.ResumeLayout(false);
            this.groupBox_FourReg.PerformLayout();
            this.groupBox_third.ResumeLayout(false);
            this.groupBox_third.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaTableMax)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_EnhancedMode.ResumeLayout(false);
            this.groupBox_SerCong.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
