using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;
namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    public class UC_Capability_DriverChip9930 : UC_Capability_Base, ICapabilityUserControl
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
            this.comboBox_FlashTotal = new System.Windows.Forms.ComboBox();
            this.label_FlashTotal = new System.Windows.Forms.Label();
            this.numericUpDown_OELoLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OEHiLevel = new System.Windows.Forms.Label();
            this.numericUpDown_OEHiLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OEHiLevelLimit = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_sysClkAndPhase = new System.Windows.Forms.TextBox();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_contrast = new System.Windows.Forms.TextBox();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.label_minGama = new System.Windows.Forms.Label();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.comboBox_RGBSort = new System.Windows.Forms.ComboBox();
            this.label_RGBSort = new System.Windows.Forms.Label();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.textBox_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.label_contrast = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBox_HighFrequence = new System.Windows.Forms.CheckBox();
            this.crystalButton_Default = new Nova.Control.CrystalButton();
            this.label_ClockPhase1 = new System.Windows.Forms.Label();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_ClockPhase = new System.Windows.Forms.Label();
            this.comboBox_MaxRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_StartRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_highNumber = new Nova.Control.ComboBoxWithTooltip();
            this.label_highNumber = new System.Windows.Forms.Label();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.label_moveStepLengthLable = new System.Windows.Forms.Label();
            this.textBox_moveStepLength = new System.Windows.Forms.TextBox();
            this.label_moveStepLength = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_BrightEfficiency = new System.Windows.Forms.TextBox();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_StartRefresh = new System.Windows.Forms.Label();
            this.label_MaxRefresh = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.checkBox_Is9929Simplied = new System.Windows.Forms.CheckBox();
            this.label_Is9930Simplied = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_FlashTotal
            // 
            this.comboBox_FlashTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlashTotal.FormattingEnabled = true;
            this.comboBox_FlashTotal.Items.AddRange(new object[] {
            "Def0",
            "Def1",
            "Def2",
            "Def3",
            "Def4",
            "Def5",
            "Def6",
            "Def7",
            "Def8"});
            this.comboBox_FlashTotal.Location = new System.Drawing.Point(406, 107);
            this.comboBox_FlashTotal.Name = "comboBox_FlashTotal";
            this.comboBox_FlashTotal.Size = new System.Drawing.Size(96, 20);
            this.comboBox_FlashTotal.TabIndex = 332;
            // 
            // label_FlashTotal
            // 
            this.label_FlashTotal.AutoEllipsis = true;
            this.label_FlashTotal.Location = new System.Drawing.Point(316, 108);
            this.label_FlashTotal.Name = "label_FlashTotal";
            this.label_FlashTotal.Size = new System.Drawing.Size(76, 18);
            this.label_FlashTotal.TabIndex = 331;
            this.label_FlashTotal.Text = "抗干扰:";
            this.label_FlashTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OELoLevel
            // 
            this.numericUpDown_OELoLevel.Location = new System.Drawing.Point(171, 138);
            this.numericUpDown_OELoLevel.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OELoLevel.Name = "numericUpDown_OELoLevel";
            this.numericUpDown_OELoLevel.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_OELoLevel.TabIndex = 324;
            this.numericUpDown_OELoLevel.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_OELoLevel.ValueChanged += new System.EventHandler(this.numericUpDown_OELoLevel_ValueChanged);
            // 
            // label_OEHiLevel
            // 
            this.label_OEHiLevel.AutoEllipsis = true;
            this.label_OEHiLevel.Location = new System.Drawing.Point(13, 137);
            this.label_OEHiLevel.Name = "label_OEHiLevel";
            this.label_OEHiLevel.Size = new System.Drawing.Size(72, 20);
            this.label_OEHiLevel.TabIndex = 321;
            this.label_OEHiLevel.Text = "通讯脉宽：";
            this.label_OEHiLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OEHiLevel
            // 
            this.numericUpDown_OEHiLevel.Location = new System.Drawing.Point(119, 137);
            this.numericUpDown_OEHiLevel.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OEHiLevel.Name = "numericUpDown_OEHiLevel";
            this.numericUpDown_OEHiLevel.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_OEHiLevel.TabIndex = 322;
            this.numericUpDown_OEHiLevel.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_OEHiLevel.ValueChanged += new System.EventHandler(this.numericUpDown_OEHiLevel_ValueChanged);
            // 
            // label_OEHiLevelLimit
            // 
            this.label_OEHiLevelLimit.AutoEllipsis = true;
            this.label_OEHiLevelLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_OEHiLevelLimit.Location = new System.Drawing.Point(229, 139);
            this.label_OEHiLevelLimit.Name = "label_OEHiLevelLimit";
            this.label_OEHiLevelLimit.Size = new System.Drawing.Size(55, 20);
            this.label_OEHiLevelLimit.TabIndex = 323;
            this.label_OEHiLevelLimit.Text = "(3~15)";
            this.label_OEHiLevelLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_Frame);
            this.groupBox1.Controls.Add(this.label_Frame);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.textBox_sysClkAndPhase);
            this.groupBox1.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.textBox_contrast);
            this.groupBox1.Controls.Add(this.textBox_minGama);
            this.groupBox1.Controls.Add(this.label_minGama);
            this.groupBox1.Controls.Add(this.textBox_MaxGama);
            this.groupBox1.Controls.Add(this.comboBox_RGBSort);
            this.groupBox1.Controls.Add(this.label_RGBSort);
            this.groupBox1.Controls.Add(this.label_MaxGama);
            this.groupBox1.Controls.Add(this.label_GammaStep);
            this.groupBox1.Controls.Add(this.crystalButton_DefaultGamma);
            this.groupBox1.Controls.Add(this.textBox_GammaStep);
            this.groupBox1.Controls.Add(this.label_contrast);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Location = new System.Drawing.Point(14, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 10);
            this.groupBox1.TabIndex = 320;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(118, 20);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(96, 21);
            this.textBox_Frame.TabIndex = 270;
            this.textBox_Frame.TextChanged += new System.EventHandler(this.textBox_Frame_TextChanged);
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(12, 21);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(100, 20);
            this.label_Frame.TabIndex = 269;
            this.label_Frame.Text = "场频:";
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.Location = new System.Drawing.Point(225, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 20);
            this.label15.TabIndex = 271;
            this.label15.Text = "Hz";
            // 
            // textBox_sysClkAndPhase
            // 
            this.textBox_sysClkAndPhase.Location = new System.Drawing.Point(118, 50);
            this.textBox_sysClkAndPhase.Name = "textBox_sysClkAndPhase";
            this.textBox_sysClkAndPhase.Size = new System.Drawing.Size(96, 21);
            this.textBox_sysClkAndPhase.TabIndex = 268;
            this.textBox_sysClkAndPhase.TextChanged += new System.EventHandler(this.textBox_sysClkAndPhase_TextChanged);
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(12, 51);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(100, 20);
            this.label_sysClkAndPhase.TabIndex = 267;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.Location = new System.Drawing.Point(225, 53);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 20);
            this.label16.TabIndex = 272;
            this.label16.Text = "MHz";
            // 
            // textBox_contrast
            // 
            this.textBox_contrast.Enabled = false;
            this.textBox_contrast.Location = new System.Drawing.Point(104, 156);
            this.textBox_contrast.Name = "textBox_contrast";
            this.textBox_contrast.Size = new System.Drawing.Size(96, 21);
            this.textBox_contrast.TabIndex = 296;
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(104, 79);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_minGama.TabIndex = 289;
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(18, 80);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(83, 20);
            this.label_minGama.TabIndex = 291;
            this.label_minGama.Text = "Gamma起辉值:";
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(104, 104);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_MaxGama.TabIndex = 292;
            // 
            // comboBox_RGBSort
            // 
            this.comboBox_RGBSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGBSort.FormattingEnabled = true;
            this.comboBox_RGBSort.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RGBSort.Location = new System.Drawing.Point(104, 183);
            this.comboBox_RGBSort.Name = "comboBox_RGBSort";
            this.comboBox_RGBSort.Size = new System.Drawing.Size(96, 20);
            this.comboBox_RGBSort.TabIndex = 314;
            this.comboBox_RGBSort.Visible = false;
            this.comboBox_RGBSort.SelectedIndexChanged += new System.EventHandler(this.comboBox_RGBSort_SelectedIndexChanged);
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.AutoSize = true;
            this.label_RGBSort.Location = new System.Drawing.Point(20, 188);
            this.label_RGBSort.Name = "label_RGBSort";
            this.label_RGBSort.Size = new System.Drawing.Size(53, 12);
            this.label_RGBSort.TabIndex = 313;
            this.label_RGBSort.Text = "RGB顺序:";
            this.label_RGBSort.Visible = false;
            // 
            // label_MaxGama
            // 
            this.label_MaxGama.AutoEllipsis = true;
            this.label_MaxGama.Location = new System.Drawing.Point(19, 107);
            this.label_MaxGama.Name = "label_MaxGama";
            this.label_MaxGama.Size = new System.Drawing.Size(83, 20);
            this.label_MaxGama.TabIndex = 293;
            this.label_MaxGama.Text = "Gamma最大值:";
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoSize = true;
            this.label_GammaStep.Location = new System.Drawing.Point(19, 134);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(71, 12);
            this.label_GammaStep.TabIndex = 294;
            this.label_GammaStep.Text = "Gamma步长：";
            // 
            // crystalButton_DefaultGamma
            // 
            this.crystalButton_DefaultGamma.AutoEllipsis = true;
            this.crystalButton_DefaultGamma.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultGamma.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultGamma.ButtonCornorRadius = 3;
            this.crystalButton_DefaultGamma.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultGamma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultGamma.IsButtonFoucs = false;
            this.crystalButton_DefaultGamma.Location = new System.Drawing.Point(206, 81);
            this.crystalButton_DefaultGamma.Name = "crystalButton_DefaultGamma";
            this.crystalButton_DefaultGamma.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_DefaultGamma.TabIndex = 312;
            this.crystalButton_DefaultGamma.Text = "默认";
            this.crystalButton_DefaultGamma.Transparency = 50;
            this.crystalButton_DefaultGamma.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultGamma.Click += new System.EventHandler(this.crystalButton_DefaultGamma_Click);
            // 
            // textBox_GammaStep
            // 
            this.textBox_GammaStep.Location = new System.Drawing.Point(104, 130);
            this.textBox_GammaStep.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.textBox_GammaStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.Name = "textBox_GammaStep";
            this.textBox_GammaStep.Size = new System.Drawing.Size(96, 21);
            this.textBox_GammaStep.TabIndex = 295;
            this.textBox_GammaStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.ValueChanged += new System.EventHandler(this.textBox_GammaStep_ValueChanged);
            // 
            // label_contrast
            // 
            this.label_contrast.AutoEllipsis = true;
            this.label_contrast.Location = new System.Drawing.Point(19, 159);
            this.label_contrast.Name = "label_contrast";
            this.label_contrast.Size = new System.Drawing.Size(71, 20);
            this.label_contrast.TabIndex = 297;
            this.label_contrast.Text = "对比度:";
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(217, 159);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 20);
            this.label14.TabIndex = 299;
            this.label14.Text = "%";
            // 
            // checkBox_HighFrequence
            // 
            this.checkBox_HighFrequence.AutoSize = true;
            this.checkBox_HighFrequence.Location = new System.Drawing.Point(521, 42);
            this.checkBox_HighFrequence.Name = "checkBox_HighFrequence";
            this.checkBox_HighFrequence.Size = new System.Drawing.Size(48, 16);
            this.checkBox_HighFrequence.TabIndex = 311;
            this.checkBox_HighFrequence.Text = "降频";
            this.checkBox_HighFrequence.UseVisualStyleBackColor = true;
            this.checkBox_HighFrequence.CheckedChanged += new System.EventHandler(this.checkBox_HighFrequence_CheckedChanged);
            // 
            // crystalButton_Default
            // 
            this.crystalButton_Default.AutoEllipsis = true;
            this.crystalButton_Default.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Default.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Default.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Default.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Default.ButtonCornorRadius = 3;
            this.crystalButton_Default.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Default.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Default.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Default.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Default.IsButtonFoucs = false;
            this.crystalButton_Default.Location = new System.Drawing.Point(565, 74);
            this.crystalButton_Default.Name = "crystalButton_Default";
            this.crystalButton_Default.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Default.TabIndex = 310;
            this.crystalButton_Default.Text = "默认";
            this.crystalButton_Default.Transparency = 50;
            this.crystalButton_Default.UseVisualStyleBackColor = false;
            this.crystalButton_Default.Click += new System.EventHandler(this.crystalButton_Default_Click);
            // 
            // label_ClockPhase1
            // 
            this.label_ClockPhase1.AutoEllipsis = true;
            this.label_ClockPhase1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ClockPhase1.Location = new System.Drawing.Point(519, 74);
            this.label_ClockPhase1.Name = "label_ClockPhase1";
            this.label_ClockPhase1.Size = new System.Drawing.Size(42, 20);
            this.label_ClockPhase1.TabIndex = 309;
            this.label_ClockPhase1.Text = "(0~63)";
            this.label_ClockPhase1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(407, 73);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_Conpensate.TabIndex = 308;
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler(this.numericUpDown_Conpensate_ValueChanged);
            // 
            // label_ClockPhase
            // 
            this.label_ClockPhase.AutoEllipsis = true;
            this.label_ClockPhase.Location = new System.Drawing.Point(316, 71);
            this.label_ClockPhase.Name = "label_ClockPhase";
            this.label_ClockPhase.Size = new System.Drawing.Size(53, 20);
            this.label_ClockPhase.TabIndex = 307;
            this.label_ClockPhase.Text = "时钟相位";
            this.label_ClockPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxRefresh.FormattingEnabled = true;
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(118, 40);
            this.comboBox_MaxRefresh.MaxDropDownItems = 60;
            this.comboBox_MaxRefresh.Name = "comboBox_MaxRefresh";
            this.comboBox_MaxRefresh.Size = new System.Drawing.Size(95, 20);
            this.comboBox_MaxRefresh.TabIndex = 306;
            this.comboBox_MaxRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_MaxRefresh_SelectedIndexChanged);
            // 
            // comboBox_StartRefresh
            // 
            this.comboBox_StartRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartRefresh.FormattingEnabled = true;
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(118, 104);
            this.comboBox_StartRefresh.MaxDropDownItems = 60;
            this.comboBox_StartRefresh.Name = "comboBox_StartRefresh";
            this.comboBox_StartRefresh.Size = new System.Drawing.Size(95, 20);
            this.comboBox_StartRefresh.TabIndex = 305;
            this.comboBox_StartRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_StartRefresh_SelectedIndexChanged);
            // 
            // comboBox_highNumber
            // 
            this.comboBox_highNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_highNumber.FormattingEnabled = true;
            this.comboBox_highNumber.Location = new System.Drawing.Point(118, 73);
            this.comboBox_highNumber.MaxDropDownItems = 60;
            this.comboBox_highNumber.Name = "comboBox_highNumber";
            this.comboBox_highNumber.Size = new System.Drawing.Size(95, 20);
            this.comboBox_highNumber.TabIndex = 304;
            this.comboBox_highNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_highNumber_SelectedIndexChanged);
            // 
            // label_highNumber
            // 
            this.label_highNumber.AutoEllipsis = true;
            this.label_highNumber.Location = new System.Drawing.Point(15, 74);
            this.label_highNumber.Name = "label_highNumber";
            this.label_highNumber.Size = new System.Drawing.Size(86, 20);
            this.label_highNumber.TabIndex = 303;
            this.label_highNumber.Text = "模式:";
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(407, 40);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 300;
            this.numericUpDown_maxBrightValue.ValueChanged += new System.EventHandler(this.numericUpDown_maxBrightValue_ValueChanged);
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.AutoEllipsis = true;
            this.label_maxBrightValue.Location = new System.Drawing.Point(316, 43);
            this.label_maxBrightValue.Name = "label_maxBrightValue";
            this.label_maxBrightValue.Size = new System.Drawing.Size(71, 20);
            this.label_maxBrightValue.TabIndex = 298;
            this.label_maxBrightValue.Text = "最大亮度：";
            // 
            // label_moveStepLengthLable
            // 
            this.label_moveStepLengthLable.AutoEllipsis = true;
            this.label_moveStepLengthLable.Location = new System.Drawing.Point(507, 12);
            this.label_moveStepLengthLable.Name = "label_moveStepLengthLable";
            this.label_moveStepLengthLable.Size = new System.Drawing.Size(113, 20);
            this.label_moveStepLengthLable.TabIndex = 287;
            this.label_moveStepLengthLable.Text = "(16~512)需16的倍数";
            this.label_moveStepLengthLable.Visible = false;
            // 
            // textBox_moveStepLength
            // 
            this.textBox_moveStepLength.Location = new System.Drawing.Point(406, 9);
            this.textBox_moveStepLength.Name = "textBox_moveStepLength";
            this.textBox_moveStepLength.Size = new System.Drawing.Size(96, 21);
            this.textBox_moveStepLength.TabIndex = 286;
            this.textBox_moveStepLength.TextChanged += new System.EventHandler(this.textBox_moveStepLength_TextChanged);
            // 
            // label_moveStepLength
            // 
            this.label_moveStepLength.AutoEllipsis = true;
            this.label_moveStepLength.Location = new System.Drawing.Point(316, 13);
            this.label_moveStepLength.Name = "label_moveStepLength";
            this.label_moveStepLength.Size = new System.Drawing.Size(77, 20);
            this.label_moveStepLength.TabIndex = 285;
            this.label_moveStepLength.Text = "移位长度:";
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Location = new System.Drawing.Point(225, 172);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 20);
            this.label11.TabIndex = 284;
            this.label11.Text = "%";
            // 
            // textBox_BrightEfficiency
            // 
            this.textBox_BrightEfficiency.Enabled = false;
            this.textBox_BrightEfficiency.Location = new System.Drawing.Point(118, 169);
            this.textBox_BrightEfficiency.Name = "textBox_BrightEfficiency";
            this.textBox_BrightEfficiency.Size = new System.Drawing.Size(94, 21);
            this.textBox_BrightEfficiency.TabIndex = 283;
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(13, 172);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(82, 20);
            this.label_BrightEfficiency36.TabIndex = 282;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(223, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 20);
            this.label2.TabIndex = 281;
            this.label2.Text = "Hz";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(225, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 20);
            this.label1.TabIndex = 280;
            this.label1.Text = "Hz";
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.AutoEllipsis = true;
            this.label_StartRefresh.Location = new System.Drawing.Point(13, 106);
            this.label_StartRefresh.Name = "label_StartRefresh";
            this.label_StartRefresh.Size = new System.Drawing.Size(100, 20);
            this.label_StartRefresh.TabIndex = 277;
            this.label_StartRefresh.Text = "起辉刷新率:";
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.AutoEllipsis = true;
            this.label_MaxRefresh.Location = new System.Drawing.Point(13, 44);
            this.label_MaxRefresh.Name = "label_MaxRefresh";
            this.label_MaxRefresh.Size = new System.Drawing.Size(100, 20);
            this.label_MaxRefresh.TabIndex = 276;
            this.label_MaxRefresh.Text = "最高刷新率:";
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(223, 14);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(33, 20);
            this.label_MHZ36.TabIndex = 275;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(118, 9);
            this.comboBox_ShiftClock.MaxDropDownItems = 60;
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 273;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(13, 11);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(100, 20);
            this.label_ShiftClock36.TabIndex = 274;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_Is9929Simplied
            // 
            this.checkBox_Is9929Simplied.Location = new System.Drawing.Point(407, 140);
            this.checkBox_Is9929Simplied.Name = "checkBox_Is9929Simplied";
            this.checkBox_Is9929Simplied.Size = new System.Drawing.Size(104, 19);
            this.checkBox_Is9929Simplied.TabIndex = 334;
            this.checkBox_Is9929Simplied.Text = "精简版";
            this.checkBox_Is9929Simplied.UseVisualStyleBackColor = true;
            this.checkBox_Is9929Simplied.CheckedChanged += new System.EventHandler(this.checkBox_Is9929Simplied_CheckedChanged);
            // 
            // label_Is9930Simplied
            // 
            this.label_Is9930Simplied.AutoEllipsis = true;
            this.label_Is9930Simplied.Location = new System.Drawing.Point(316, 139);
            this.label_Is9930Simplied.Name = "label_Is9930Simplied";
            this.label_Is9930Simplied.Size = new System.Drawing.Size(84, 18);
            this.label_Is9930Simplied.TabIndex = 333;
            this.label_Is9930Simplied.Text = "9930程序版本:";
            this.label_Is9930Simplied.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_DriverChip9930
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.checkBox_Is9929Simplied);
            this.Controls.Add(this.label_Is9930Simplied);
            this.Controls.Add(this.comboBox_FlashTotal);
            this.Controls.Add(this.label_FlashTotal);
            this.Controls.Add(this.numericUpDown_OELoLevel);
            this.Controls.Add(this.label_OEHiLevel);
            this.Controls.Add(this.numericUpDown_OEHiLevel);
            this.Controls.Add(this.label_OEHiLevelLimit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBox_HighFrequence);
            this.Controls.Add(this.crystalButton_Default);
            this.Controls.Add(this.label_ClockPhase1);
            this.Controls.Add(this.numericUpDown_Conpensate);
            this.Controls.Add(this.label_ClockPhase);
            this.Controls.Add(this.comboBox_MaxRefresh);
            this.Controls.Add(this.comboBox_StartRefresh);
            this.Controls.Add(this.comboBox_highNumber);
            this.Controls.Add(this.label_highNumber);
            this.Controls.Add(this.numericUpDown_maxBrightValue);
            this.Controls.Add(this.label_maxBrightValue);
            this.Controls.Add(this.label_moveStepLengthLable);
            this.Controls.Add(this.textBox_moveStepLength);
            this.Controls.Add(this.label_moveStepLength);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBox_BrightEfficiency);
            this.Controls.Add(this.label_BrightEfficiency36);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_StartRefresh);
            this.Controls.Add(this.label_MaxRefresh);
            this.Controls.Add(this.label_MHZ36);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock36);
            this.Name = "UC_Capability_DriverChip9930";
            this.Size = new System.Drawing.Size(623, 222);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip9930_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.TextBox textBox_sysClkAndPhase;
        private System.Windows.Forms.Label label_sysClkAndPhase;
        private System.Windows.Forms.Label label_MHZ36;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock36;
        private System.Windows.Forms.Label label_StartRefresh;
        private System.Windows.Forms.Label label_MaxRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_BrightEfficiency;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_moveStepLength;
        private System.Windows.Forms.TextBox textBox_moveStepLength;
        private System.Windows.Forms.Label label_moveStepLengthLable;
        private System.Windows.Forms.Label label_minGama;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        private System.Windows.Forms.NumericUpDown textBox_GammaStep;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_contrast;
        private System.Windows.Forms.TextBox textBox_contrast;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBrightValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_maxBrightValue;
        private System.Windows.Forms.Label label_highNumber;
        private Nova.Control.ComboBoxWithTooltip comboBox_highNumber;
        private Nova.Control.ComboBoxWithTooltip comboBox_StartRefresh;
        private Nova.Control.ComboBoxWithTooltip comboBox_MaxRefresh;
        private Nova.Control.CrystalButton crystalButton_Default;
        private System.Windows.Forms.Label label_ClockPhase1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        private System.Windows.Forms.Label label_ClockPhase;
        private System.Windows.Forms.CheckBox checkBox_HighFrequence;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.ComboBox comboBox_RGBSort;
        private System.Windows.Forms.Label label_RGBSort;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_OELoLevel;
        private System.Windows.Forms.Label label_OEHiLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_OEHiLevel;
        private System.Windows.Forms.Label label_OEHiLevelLimit;
        private System.Windows.Forms.ComboBox comboBox_FlashTotal;
        private System.Windows.Forms.Label label_FlashTotal;
        private System.Windows.Forms.CheckBox checkBox_Is9929Simplied;
        private System.Windows.Forms.Label label_Is9930Simplied;

        #region 自定义
        static char GAMMADIVIDE = '*';
        static char GAMMARANGEDIVIDE = '#';
        static char GAMMATABLEDIVIDE = ',';

        private ScanBoardProperty _scanBdProperty = null;
        private IScanBoardCapability _scanBdCapability = new ScannerCapability5042();
        private ClockAndPhaseValue _clkAndPhase;
        private SenderProperty _senderProperty = null;

        protected Hashtable _hsTable;
        protected Hashtable _hsProtocalTable;

        private bool _isChange;
        private bool _isIntialUI;

        public IScanBoardCapability ScanBdCapability
        {
            get
            {
                return _scanBdCapability;
            }
        }

        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
            }
        }

        //底层驱动参数计算类
        LS9930Caculater.LS9930SpecialParamterCaculate _ls9930Special = null;

        public event EventHandler CapValueChanged;

        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();

        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set { _scannerFunctionDic = value; }
        }


        /// <summary>
        /// 保存驱动芯片参数
        /// </summary>
        public void SaveParameter()
        {
            if (_ls9930Special == null)
            {
                return;
            }

            _scanBdProperty.LS9930Data.IsSimplyfy = checkBox_Is9929Simplied.Checked;
            _scanBdProperty.LS9930Data.ScanType = (Int32)_scanBdProperty.StandardLedModuleProp.ScanType;

            _scanBdProperty.LS9930Data.CopyTo(_ls9930Special.ls9930Data);
            _ls9930Special.UpdateParamaters(true); //获取ls9930Special中的ls9930Data
            _scanBdProperty.LS9930Data = (LS9930Data)_ls9930Special.ls9930Data.Clone();
            if (_scanBdProperty.GammaValue != 254)
            {

                Array.Copy(_ls9930Special.ls9930Data.GameTable, 0, _scanBdProperty.RedGammaTable, 0, _ls9930Special.ls9930Data.GameTable.Length);

                SaveGammaTable();
            }


        }


        void SaveGammaTable()
        {
            string strFilePath = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            File.Delete(strFilePath);
            TextWriterTraceListener myWriter = new TextWriterTraceListener(strFilePath, "GammaValueFile");
            myWriter.Flush();
            try
            {
                int[] newGammaTabForSc9900 = _ls9930Special.GetNewGammaTable(_scanBdProperty.GammaValue / 10.0d, _scanBdProperty.LS9930Data.GammaStartValue, _scanBdProperty.LS9930Data.GammaShift, _scanBdProperty.LS9930Data.GammaMaxValue, 0);
                myWriter.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                myWriter.Write(0.ToString() + GAMMARANGEDIVIDE);     //输入的Gamma值起始区间
                myWriter.Write(255.ToString() + GAMMARANGEDIVIDE);	 //输入的Gamma值终止区间
                myWriter.Write(_scanBdProperty.LS9930Data.GammaStartValue.ToString() + GAMMARANGEDIVIDE); //Gamma值对应的起点偏移
                myWriter.Write(_scanBdProperty.LS9930Data.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);	 //Gamma值对应的终点偏移

                if (newGammaTabForSc9900 != null)
                {
                    for (int i = 0; i < newGammaTabForSc9900.Length - 1; i++)
                    {
                        myWriter.Write(newGammaTabForSc9900[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    myWriter.Write(newGammaTabForSc9900[newGammaTabForSc9900.Length - 1].ToString());	//GammaValue
                }
                myWriter.Flush();
                myWriter.Close();
            }
            catch
            {
                myWriter.Flush();
                myWriter.Close();
            }
        }
        #endregion

        public UC_Capability_DriverChip9930()
        {
            InitializeComponent();
        }

        private void UC_Capability_DriverChip9930_Load(object sender, EventArgs e)
        {
            _isIntialUI = true;
            InitalizaFromDat();

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            comboBox_FlashTotal.DropDownClosed += comboBox_FlashTotal_DropDownClosed;
            _isIntialUI = false;
        }

        public void InitalizaFromDat()
        {
            bool isNeedCreateNewLS9930Data = false; //是否需要根据初始化001_9930中的LS9930数据
            DecodeType decodeType = DecodeType.NONE;

            if (_ls9930Special == null)
            {
                _ls9930Special = new LS9930Caculater.LS9930SpecialParamterCaculate();
            }

            if (_scanBdProperty == null)
            {
                isNeedCreateNewLS9930Data = true;
            }
            else
            {
                _ls9930Special.ls9930Data = (LS9930Data)_scanBdProperty.LS9930Data.Clone();
                decodeType = _scanBdProperty.StandardLedModuleProp.DecType;
            }
            _ls9930Special.ReadParamaters(isNeedCreateNewLS9930Data, decodeType);
            if (_scanBdProperty != null)
            {
                _ls9930Special.GamaValue = _scanBdProperty.GammaValue / 10.0f;
                _scanBdProperty.LS9930Data = (LS9930Data)_ls9930Special.ls9930Data.Clone();
            }

            UpdateParamtersUI();

        }

        private void UpdateParamtersUI()
        {
            try
            {
                _isChange = true;
                if (_scanBdProperty != null &&
                    _scanBdProperty.LS9930Data != null &&
                        _ls9930Special != null)
                {

                    _scanBdProperty.LS9930Data.CopyTo(_ls9930Special.ls9930Data);

                    #region   Ini9930
                    textBox_sysClkAndPhase.Text = _scanBdProperty.LS9930Data.SystemClock.ToString();
                    this.textBox_BrightEfficiency.Text = _scanBdProperty.LS9930Data.BrightnessEfficiency.ToString();
                    textBox_moveStepLength.Text = _scanBdProperty.LS9930Data.ShiftLenth.ToString();
                    numericUpDown_maxBrightValue.Value = (decimal)_scanBdProperty.LS9930Data.MaxBrightness;
                    numericUpDown_Conpensate.Value = (decimal)_scanBdProperty.LS9930Data.ClockPhase;
                    comboBox_RGBSort.SelectedIndex = _scanBdProperty.LS9930Data.RGBSQ;

                    numericUpDown_OEHiLevel.Value = (decimal)_scanBdProperty.LS9930Data.OEHiLevel;
                    numericUpDown_OELoLevel.Value = (decimal)_scanBdProperty.LS9930Data.OELoLevel;
                    checkBox_Is9929Simplied.Checked = _scanBdProperty.LS9930Data.IsSimplyfy;


                    //Update移位频率
                    comboBox_ShiftClock.Items.Clear();
                    Int32 selectedIndex = 0;
                    foreach (double value in _scanBdProperty.LS9930Data.ShiftClockList)
                    {
                        comboBox_ShiftClock.Items.Add(value.ToString("0.00"));
                    }
                    foreach (double value in _scanBdProperty.LS9930Data.ShiftClockList)
                    {
                        if (value.ToString("0.00") == _scanBdProperty.LS9930Data.ShiftClock.ToString("0.00"))
                        {
                            break;
                        }
                        selectedIndex++;
                    }
                    if (selectedIndex == _scanBdProperty.LS9930Data.ShiftClockList.Count)
                    {
                        comboBox_ShiftClock.SelectedIndex = selectedIndex - 1;
                    }
                    else
                    {
                        comboBox_ShiftClock.SelectedIndex = selectedIndex;
                    }
                    //Update high number
                    selectedIndex = 0;
                    comboBox_highNumber.Items.Clear();
                    foreach (int value in _scanBdProperty.LS9930Data.HighNumberList)
                    {
                        comboBox_highNumber.Items.Add(value.ToString("X"));
                    }

                    foreach (int value in _scanBdProperty.LS9930Data.HighNumberList)
                    {
                        if (value.ToString() == _scanBdProperty.LS9930Data.HighNumber.ToString())
                        {
                            break;
                        }
                        selectedIndex++;
                    }
                    if (selectedIndex == _scanBdProperty.LS9930Data.HighNumberList.Count)
                    {
                        comboBox_highNumber.SelectedIndex = selectedIndex - 1;
                    }
                    else
                    {
                        comboBox_highNumber.SelectedIndex = selectedIndex;
                    }
                    //Start
                    comboBox_StartRefresh.Items.Clear();
                    selectedIndex = 0;
                    foreach (int value in _scanBdProperty.LS9930Data.StarRefreshRateList)
                    {
                        comboBox_StartRefresh.Items.Add(value.ToString());
                    }

                    foreach (int value in _scanBdProperty.LS9930Data.StarRefreshRateList)
                    {
                        if (value.ToString() == _scanBdProperty.LS9930Data.StarRefreshRate.ToString())
                        {
                            break;
                        }
                        selectedIndex++;
                    }
                    if (selectedIndex == _scanBdProperty.LS9930Data.StarRefreshRateList.Count)
                    {
                        comboBox_StartRefresh.SelectedIndex = selectedIndex - 1;
                    }
                    else
                    {
                        comboBox_StartRefresh.SelectedIndex = selectedIndex;
                    }

                    selectedIndex = 0;
                    comboBox_MaxRefresh.Items.Clear();
                    foreach (int value in _scanBdProperty.LS9930Data.MaxRefreshRateList)
                    {
                        comboBox_MaxRefresh.Items.Add(value.ToString());
                    }

                    foreach (int value in _scanBdProperty.LS9930Data.MaxRefreshRateList)
                    {
                        if (value.ToString() == _scanBdProperty.LS9930Data.MaxRefreshRate.ToString())
                        {
                            break;
                        }
                        selectedIndex++;
                    }
                    if (selectedIndex == _scanBdProperty.LS9930Data.MaxRefreshRateList.Count)
                    {
                        comboBox_MaxRefresh.SelectedIndex = selectedIndex - 1;
                    }
                    else
                    {
                        comboBox_MaxRefresh.SelectedIndex = selectedIndex;
                    }


                    if (_scanBdProperty.LS9930Data.HighFrequenceStatus == 1)
                    {
                        checkBox_HighFrequence.Checked = true;

                    }
                    else
                    {
                        checkBox_HighFrequence.Checked = false;
                    }

                    comboBox_FlashTotal.DataSource = null;

                    List<ComboBoxDataSet> flashTotalDataList = new List<ComboBoxDataSet>();
                    if (_scanBdProperty.LS9930Data.CurFlashTotal > 0)
                    {
                        for (int iIdex = 0; iIdex < _scanBdProperty.LS9930Data.CurFlashTotal; iIdex++)
                        {
                            flashTotalDataList.Add(new ComboBoxDataSet("Def" + iIdex, iIdex));
                        }
                    }
                    comboBox_FlashTotal.DataSource = flashTotalDataList;
                    comboBox_FlashTotal.DisplayMember = "Name";
                    comboBox_FlashTotal.ValueMember = "Data";

                    if (_scanBdProperty.LS9930Data.CurFlashTotal > 0)
                    {
                        if (_scanBdProperty.LS9930Data.CurFlashIndex >= _scanBdProperty.LS9930Data.CurFlashTotal)
                        {
                            comboBox_FlashTotal.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox_FlashTotal.SelectedIndex = _scanBdProperty.LS9930Data.CurFlashIndex;
                        }
                    }

                    #endregion

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                _isChange = false;
            }

        }


        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _scanBdCapability = new ScannerCapability5042();
                _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                //UC_Sender发送卡值在CapacityControlForm中，驱动IC在其之后加载
                if (_ls9930Special != null && _isIntialUI)
                {
                    if ((_ls9930Special.ls9930Data.Value3D == -1) != _senderProperty.Is3DEnable)//当sender和ls9930data中的3D状态值不同时再更新
                    {
                        _ls9930Special.UpDate3DParam(_senderProperty.Is3DEnable == true ? -1 : 0);
                    }
                    _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                }

                if (this.CapValueChanged != null)
                {
                    this.CapValueChanged(this, new EventArgs());
                    _scanBdProperty.LS9930Data.ShiftLenth = _scanBdProperty.ShiftUnitNum;
                    this.textBox_moveStepLength.Text = _scanBdProperty.LS9930Data.ShiftLenth.ToString();
                    UpdateShiftLenParam();
                }
            }
        }

        void UpdateMaxRefresh(LS9930Data lsData)
        {
            try
            {
                if (lsData == null)
                {
                    return;
                }
                comboBox_StartRefresh.Items.Clear();
                Int32 selectedIndex = 0;
                foreach (int value in lsData.StarRefreshRateList)
                {
                    comboBox_StartRefresh.Items.Add(value.ToString());
                }

                foreach (int value in lsData.StarRefreshRateList)
                {
                    if (value.ToString() == lsData.StarRefreshRate.ToString())
                    {
                        break;
                    }
                    selectedIndex++;
                }
                if (selectedIndex == lsData.StarRefreshRateList.Count)
                {
                    comboBox_StartRefresh.SelectedIndex = selectedIndex - 1;
                }
                else
                {
                    comboBox_StartRefresh.SelectedIndex = selectedIndex;
                }

                selectedIndex = 0;
                comboBox_MaxRefresh.Items.Clear();
                foreach (int value in lsData.MaxRefreshRateList)
                {
                    comboBox_MaxRefresh.Items.Add(value.ToString());
                }

                foreach (int value in lsData.MaxRefreshRateList)
                {
                    if (value.ToString() == lsData.MaxRefreshRate.ToString())
                    {
                        break;
                    }
                    selectedIndex++;
                }
                if (selectedIndex == lsData.MaxRefreshRateList.Count)
                {
                    comboBox_MaxRefresh.SelectedIndex = selectedIndex - 1;
                }
                else
                {
                    comboBox_MaxRefresh.SelectedIndex = selectedIndex;
                }
                selectedIndex = 0;
                comboBox_highNumber.Items.Clear();
                foreach (int value in lsData.HighNumberList)
                {
                    comboBox_highNumber.Items.Add(value.ToString());
                }

                foreach (int value in lsData.HighNumberList)
                {
                    if (value.ToString() == lsData.HighNumber.ToString())
                    {
                        break;
                    }
                    selectedIndex++;
                }
                if (selectedIndex == lsData.HighNumberList.Count)
                {
                    comboBox_highNumber.SelectedIndex = selectedIndex - 1;
                }
                else
                {
                    comboBox_highNumber.SelectedIndex = selectedIndex;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void IntialSimplyStatus()
        {
            _isChange = true;
            if (_scannerFunctionDic != null && _scannerFunctionDic.ContainsKey(ScannerFunctionListEnum.ProgramIsSimplyVersion))
            {
                checkBox_Is9929Simplied.Checked = _scannerFunctionDic[ScannerFunctionListEnum.ProgramIsSimplyVersion];
            }
            else
            {
                checkBox_Is9929Simplied.Checked = _scanBdProperty.LS9929Data.IsSimplyfy;
            }
            _isChange = false;
        }

        private void UpdateShiftLenParam()
        {
            Int32 value = 0;
            if (!Int32.TryParse(textBox_moveStepLength.Text, out value) || _ls9930Special == null)
            {
                textBox_moveStepLength.Text = "64";
                return;
            }
            int shiftLenValueInt = Convert.ToInt32(textBox_moveStepLength.Text);
            if (shiftLenValueInt >= 16 && shiftLenValueInt % 16 == 0)
            {
                if (_ls9930Special.ls9930Data.ShiftLenth != shiftLenValueInt)
                {
                    double defCompValue = _ls9930Special.GetDefaultConpensate();
                    _ls9930Special.ls9930Data.CompensateValue = defCompValue;
                }
                _ls9930Special.ls9930Data.ShiftLenth = Convert.ToInt32(textBox_moveStepLength.Text);
                _ls9930Special.UpdateShiftLength(Convert.ToInt32(textBox_moveStepLength.Text));

            }
        }

        public virtual void UpdateParameters()
        {
            _isIntialUI = true;
            this.InitalizaFromDat();
            this.UpdateCapability();
            _isIntialUI = false;
        }

        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Frame.Text == "")
            {
                return;
            }

            if (_isChange || _ls9930Special == null)
            {
                if (_ls9930Special != null && _scanBdProperty != null && _senderProperty != null)
                {
                    GetDataToScanBP();
                }
                return;
            }

            Int32 value = 0;
            if (!Int32.TryParse(textBox_Frame.Text, out value))
            {
                textBox_Frame.Text = "60";
                return;
            }


            if (Convert.ToInt32(textBox_Frame.Text) >= 30)
            {
                _ls9930Special.ls9930Data.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
                _ls9930Special.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
                _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                this.UpdateParamtersUI();

                UpdataGamma();
            }
        }
        private void GetDataToScanBP()
        {
            _scanBdProperty.RefNumPerVs = _ls9930Special.ls9930Data.Factor;
            _scanBdProperty.SubFields = _ls9930Special.ls9930Data.SubFrameNum;
            _scanBdProperty.DclkUnitCycle = (byte)_ls9930Special.ls9930Data.FrequenceDivsion;
            byte tempValue = (Byte)_ls9930Special.ls9930Data.BitsNum;
            byte[] Parray = new byte[8] { tempValue, tempValue, tempValue, tempValue, tempValue, tempValue, tempValue, tempValue };
            _scanBdProperty.SubFieldPart = Parray;

            _scanBdProperty.ShiftUnitNum = _ls9930Special.ls9930Data.ShiftLenth;
            UpdateCapability();
        }


        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }
            if (textBox_sysClkAndPhase.Text == "")
            {
                return;
            }

            Int32 value = 0;
            if (!Int32.TryParse(textBox_sysClkAndPhase.Text, out value))
            {
                textBox_sysClkAndPhase.Text = "125";
                return;
            }

            _ls9930Special.ls9930Data.SystemClock = Convert.ToInt32(textBox_sysClkAndPhase.Text);
            _ls9930Special.UpdateSystemClock(Convert.ToInt32(textBox_sysClkAndPhase.Text));
            _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
            this.UpdateParamtersUI();
            UpdataGamma();

        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                if (_ls9930Special != null && _scanBdProperty != null && _senderProperty != null)
                {
                    GetDataToScanBP();
                }
                return;
            }

            _ls9930Special.ls9930Data.ShiftClock = Convert.ToDouble(comboBox_ShiftClock.SelectedItem);
            _ls9930Special.UpdateShiftClock(Convert.ToDouble(comboBox_ShiftClock.SelectedItem));
            Int32 compPhase = _ls9930Special.GetDefaultClock();
            if (compPhase >= 0 && compPhase <= 63)
            {
                this.numericUpDown_Conpensate.Value = compPhase;
            }

            UpdataParam();
            UpdataGamma();

            _ls9930Special.ls9930Data.LineClockPhase = _ls9930Special.GetRowDefaultClock();
            _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
        }

        private void textBox_moveStepLength_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }
            if (textBox_moveStepLength.Text == "")
            {
                return;
            }

            Int32 value = 0;
            if (!Int32.TryParse(textBox_moveStepLength.Text, out value))
            {
                textBox_moveStepLength.Text = "64";
                return;
            }
            int shiftLenValueInt = Convert.ToInt32(textBox_moveStepLength.Text);
            if (shiftLenValueInt >= 16 && shiftLenValueInt % 16 == 0)
            {
                if (_ls9930Special.ls9930Data.ShiftLenth != shiftLenValueInt)
                {
                    double defCompValue = _ls9930Special.GetDefaultConpensate();
                    _ls9930Special.ls9930Data.CompensateValue = defCompValue;
                    _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                    UpdataParam();
                }
                _ls9930Special.ls9930Data.ShiftLenth = Convert.ToInt32(textBox_moveStepLength.Text);

                Int32 ret = _ls9930Special.UpdateShiftLength(Convert.ToInt32(textBox_moveStepLength.Text));

                if (ret != 0)
                {
                    string msg = "移位时钟太小，请提高移位时钟！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
                UpdataParam();
                this.UpdateParamtersUI();

                UpdataGamma();

            }
        }

        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }
            if (textBox_minGama.Text == "")
            {
                return;
            }

            Int32 value = 0;
            if (!Int32.TryParse(textBox_minGama.Text, out value))
            {
                textBox_minGama.Text = "2";
                return;
            }


            _ls9930Special.ls9930Data.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _ls9930Special.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
            UpdataParam();

        }

        private void UpdataParam()
        {
            _ls9930Special.Initailize(false);
            _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);

            this.UpdateParamtersUI();
        }

        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            _ls9930Special.ls9930Data.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _ls9930Special.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));
            UpdataParam();

        }

        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            _ls9930Special.ls9930Data.MaxBrightness = (Int32)numericUpDown_maxBrightValue.Value;
            _ls9930Special.UpdateMaxBright((Int32)numericUpDown_maxBrightValue.Value);
            UpdataParam();
        }

        void comboBox_FlashTotal_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDataSet cboData = comboBox_FlashTotal.SelectedItem as ComboBoxDataSet;
            if (cboData != null)
            {
                Int32 curIndex = (int)cboData.Data;
                if (curIndex != _ls9930Special.ls9930Data.CurFlashIndex)
                {
                    _ls9930Special.ls9930Data.CurFlashIndex = curIndex;
                    _ls9930Special.SetCurFlashIndex(curIndex);
                    UpdataParam();
                }
            }

        }

        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            Int32 value = Convert.ToInt32(comboBox_highNumber.SelectedItem.ToString(), 16);
            _ls9930Special.ls9930Data.HighNumber = value;
            _ls9930Special.UpdateHighNumber(value);
            _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);

            this.UpdateParamtersUI();

            UpdataGamma();
        }

        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            Int32 value = Convert.ToInt32(comboBox_StartRefresh.SelectedItem);
            _ls9930Special.ls9930Data.StarRefreshRate = value;
            _ls9930Special.UpdateStartRefresh(value);
            UpdataParam();

            UpdataGamma();
        }

        private void comboBox_MaxRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            Int32 value = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
            _ls9930Special.ls9930Data.MaxRefreshRate = value;
            _ls9930Special.UpdateMaxRefresh(value);
            UpdataParam();

            UpdataGamma();
        }

        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            Int32 value = (Int32)numericUpDown_Conpensate.Value;
            _ls9930Special.ls9930Data.ClockPhase = value;
            _ls9930Special.UpdateClockPhase(value);
            UpdataParam();
        }

        private void crystalButton_Default_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            Int32 compPhase = _ls9930Special.GetDefaultClock();
            if (compPhase >= 0 && compPhase <= 63)
            {
                this.numericUpDown_Conpensate.Value = compPhase;
            }

        }

        private void checkBox_HighFrequence_CheckedChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            Int32 value = 0;
            if (checkBox_HighFrequence.Checked)
            {
                value = 1;
            }

            _ls9930Special.ls9930Data.HighFrequenceStatus = value;
            _ls9930Special.UpdateHighFrequenceStatus(value);
            Int32 compPhase = _ls9930Special.GetDefaultClock();
            _ls9930Special.ls9930Data.ClockPhase = compPhase;
            UpdataParam();
        }

        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }

            UpdataGamma();

        }

        private void UpdataGamma()
        {
            if (_isIntialUI)
            {
                return;
            }

            Int32 startValue = 0;
            Int32 step = 0;
            _ls9930Special.GetGammaDefaultClock(out startValue, out step);

            textBox_minGama.Text = startValue.ToString();
            textBox_GammaStep.Value = step;
        }

        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _ls9930Special == null)
            {
                return;
            }


            Int32 value = comboBox_RGBSort.SelectedIndex;
            _ls9930Special.ls9930Data.RGBSQ = value;
            _ls9930Special.UpdataSetRGBSeq9930(value);
            _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);

            this.UpdateParamtersUI();

        }
        /// <summary>
        /// 通讯脉宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_OEHiLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Special == null || _isChange)
            {
                return;
            }
            Int32 value = (Int32)numericUpDown_OEHiLevel.Value;
            _ls9930Special.ls9930Data.OEHiLevel = value;
            _ls9930Special.UpdateOEHiLevel(value);
            _ls9930Special.Initailize(true);
            UpdataParam();

        }

        private void numericUpDown_OELoLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9930Special == null || _isChange)
            {
                return;
            }
            Int32 value = (Int32)numericUpDown_OELoLevel.Value;
            _ls9930Special.ls9930Data.OELoLevel = value;
            _ls9930Special.UpdateOELoLevel(value);
            _ls9930Special.Initailize(true);
            UpdataParam();
        }


        private void checkBox_Is9929Simplied_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9930Special == null || _isChange)
            {
                return;
            }

            _ls9930Special.ls9930Data.IsSimplyfy = checkBox_Is9929Simplied.Checked;
            _ls9930Special.SetJianMode(_ls9930Special.ls9930Data.IsSimplyfy);
            _ls9930Special.ls9930Data.CopyTo(_scanBdProperty.LS9930Data);
        }

    }
}
