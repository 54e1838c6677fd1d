using System;
using System.Windows.Forms;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_FM6182Extend
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_CurrentLowCompsention = new System.Windows.Forms.Label();
            this.comboBox_CurrentLowCompsentionRed = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CurrentLowCompsentionGreen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CurrentLowCompsentionBlue = new Nova.Control.ComboBoxWithTooltip();
            this.label_LowGraySet = new System.Windows.Forms.Label();
            this.label_FirstCompsentionOne = new System.Windows.Forms.Label();
            this.comboBox_ErrorDetectionBlue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ErrorDetectionGreen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ErrorDetectionRed = new Nova.Control.ComboBoxWithTooltip();
            this.label_ErrorDetection = new System.Windows.Forms.Label();
            this.comboBox_GhostEliminationBlue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GhostEliminationGreen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GhostEliminationRed = new Nova.Control.ComboBoxWithTooltip();
            this.label_GhostElimination = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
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
            this.comboBox_DetectionEableBlue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_DetectionEableGreen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_DetectionEableRed = new Nova.Control.ComboBoxWithTooltip();
            this.label_DetectionEable = new System.Windows.Forms.Label();
            this.label_FirstCompsentionTwo = new System.Windows.Forms.Label();
            this.comboBox_CurrentPointBlue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CurrentPointGreen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CurrentPointRed = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentPoint = new System.Windows.Forms.Label();
            this.comboBox_OpenUpTimeBlue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_OpenUpTimeGreen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_OpenUpTimeRed = new Nova.Control.ComboBoxWithTooltip();
            this.label_OpenUpTime = new System.Windows.Forms.Label();
            this.comboBox_PDMOpenTimeBlue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_PDMOpenTimeGreen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_PDMOpenTimeRed = new Nova.Control.ComboBoxWithTooltip();
            this.label_PDMOpenTime = new System.Windows.Forms.Label();
            this.comboBox_ParityTimeSetBlue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ParityTimeSetGreen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ParityTimeSetRed = new Nova.Control.ComboBoxWithTooltip();
            this.label_ParityTimeSet = new System.Windows.Forms.Label();
            this.numericUpDown_FirstCompsentionTwoRed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstCompsentionTwoGreen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstCompsentionTwoBlue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstCompsentionOneBlue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstCompsentionOneGreen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstCompsentionOneRed = new System.Windows.Forms.NumericUpDown();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegSecond = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegSecond = new System.Windows.Forms.TextBox();
            this.label_blues = new System.Windows.Forms.Label();
            this.textBox_redLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_greens = new System.Windows.Forms.Label();
            this.label_reds = new System.Windows.Forms.Label();
            this.textBox_blueHighRegSecond = new System.Windows.Forms.TextBox();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegFirst = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegFirst = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowRegFirst = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighRegFirst = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowRegFirst = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighRegFirst = new System.Windows.Forms.TextBox();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.numericUpDown_LowCompsentionBlue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowCompsentionGreen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowCompsentionRed = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Gain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionTwoRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionTwoGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionTwoBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionOneBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionOneGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionOneRed)).BeginInit();
            this.panel_expert.SuspendLayout();
            this.groupBox_second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowCompsentionBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowCompsentionGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowCompsentionRed)).BeginInit();
            this.SuspendLayout();
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(371, 16);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 74;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(252, 16);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 73;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(135, 16);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 72;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CurrentLowCompsention
            // 
            this.label_CurrentLowCompsention.AutoEllipsis = true;
            this.label_CurrentLowCompsention.Location = new System.Drawing.Point(15, 41);
            this.label_CurrentLowCompsention.Name = "label_CurrentLowCompsention";
            this.label_CurrentLowCompsention.Size = new System.Drawing.Size(88, 20);
            this.label_CurrentLowCompsention.TabIndex = 75;
            this.label_CurrentLowCompsention.Text = "电流档位:";
            this.label_CurrentLowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CurrentLowCompsentionRed
            // 
            this.comboBox_CurrentLowCompsentionRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentLowCompsentionRed.FormattingEnabled = true;
            this.comboBox_CurrentLowCompsentionRed.Location = new System.Drawing.Point(131, 42);
            this.comboBox_CurrentLowCompsentionRed.Name = "comboBox_CurrentLowCompsentionRed";
            this.comboBox_CurrentLowCompsentionRed.Size = new System.Drawing.Size(101, 20);
            this.comboBox_CurrentLowCompsentionRed.TabIndex = 179;
            // 
            // comboBox_CurrentLowCompsentionGreen
            // 
            this.comboBox_CurrentLowCompsentionGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentLowCompsentionGreen.FormattingEnabled = true;
            this.comboBox_CurrentLowCompsentionGreen.Location = new System.Drawing.Point(249, 42);
            this.comboBox_CurrentLowCompsentionGreen.Name = "comboBox_CurrentLowCompsentionGreen";
            this.comboBox_CurrentLowCompsentionGreen.Size = new System.Drawing.Size(101, 20);
            this.comboBox_CurrentLowCompsentionGreen.TabIndex = 180;
            // 
            // comboBox_CurrentLowCompsentionBlue
            // 
            this.comboBox_CurrentLowCompsentionBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentLowCompsentionBlue.FormattingEnabled = true;
            this.comboBox_CurrentLowCompsentionBlue.Location = new System.Drawing.Point(367, 42);
            this.comboBox_CurrentLowCompsentionBlue.Name = "comboBox_CurrentLowCompsentionBlue";
            this.comboBox_CurrentLowCompsentionBlue.Size = new System.Drawing.Size(101, 20);
            this.comboBox_CurrentLowCompsentionBlue.TabIndex = 181;
            // 
            // label_LowGraySet
            // 
            this.label_LowGraySet.AutoEllipsis = true;
            this.label_LowGraySet.Location = new System.Drawing.Point(15, 71);
            this.label_LowGraySet.Name = "label_LowGraySet";
            this.label_LowGraySet.Size = new System.Drawing.Size(88, 20);
            this.label_LowGraySet.TabIndex = 182;
            this.label_LowGraySet.Text = "低灰补偿:";
            this.label_LowGraySet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstCompsentionOne
            // 
            this.label_FirstCompsentionOne.AutoEllipsis = true;
            this.label_FirstCompsentionOne.Location = new System.Drawing.Point(15, 100);
            this.label_FirstCompsentionOne.Name = "label_FirstCompsentionOne";
            this.label_FirstCompsentionOne.Size = new System.Drawing.Size(110, 20);
            this.label_FirstCompsentionOne.TabIndex = 186;
            this.label_FirstCompsentionOne.Text = "第一扫偏暗补偿1:";
            this.label_FirstCompsentionOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ErrorDetectionBlue
            // 
            this.comboBox_ErrorDetectionBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ErrorDetectionBlue.FormattingEnabled = true;
            this.comboBox_ErrorDetectionBlue.Location = new System.Drawing.Point(367, 129);
            this.comboBox_ErrorDetectionBlue.Name = "comboBox_ErrorDetectionBlue";
            this.comboBox_ErrorDetectionBlue.Size = new System.Drawing.Size(101, 20);
            this.comboBox_ErrorDetectionBlue.TabIndex = 193;
            // 
            // comboBox_ErrorDetectionGreen
            // 
            this.comboBox_ErrorDetectionGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ErrorDetectionGreen.FormattingEnabled = true;
            this.comboBox_ErrorDetectionGreen.Location = new System.Drawing.Point(249, 129);
            this.comboBox_ErrorDetectionGreen.Name = "comboBox_ErrorDetectionGreen";
            this.comboBox_ErrorDetectionGreen.Size = new System.Drawing.Size(101, 20);
            this.comboBox_ErrorDetectionGreen.TabIndex = 192;
            // 
            // comboBox_ErrorDetectionRed
            // 
            this.comboBox_ErrorDetectionRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ErrorDetectionRed.FormattingEnabled = true;
            this.comboBox_ErrorDetectionRed.Location = new System.Drawing.Point(131, 129);
            this.comboBox_ErrorDetectionRed.Name = "comboBox_ErrorDetectionRed";
            this.comboBox_ErrorDetectionRed.Size = new System.Drawing.Size(101, 20);
            this.comboBox_ErrorDetectionRed.TabIndex = 191;
            // 
            // label_ErrorDetection
            // 
            this.label_ErrorDetection.AutoEllipsis = true;
            this.label_ErrorDetection.Location = new System.Drawing.Point(15, 129);
            this.label_ErrorDetection.Name = "label_ErrorDetection";
            this.label_ErrorDetection.Size = new System.Drawing.Size(110, 20);
            this.label_ErrorDetection.TabIndex = 190;
            this.label_ErrorDetection.Text = "LED错误侦测:";
            this.label_ErrorDetection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GhostEliminationBlue
            // 
            this.comboBox_GhostEliminationBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GhostEliminationBlue.FormattingEnabled = true;
            this.comboBox_GhostEliminationBlue.Location = new System.Drawing.Point(367, 158);
            this.comboBox_GhostEliminationBlue.Name = "comboBox_GhostEliminationBlue";
            this.comboBox_GhostEliminationBlue.Size = new System.Drawing.Size(101, 20);
            this.comboBox_GhostEliminationBlue.TabIndex = 197;
            // 
            // comboBox_GhostEliminationGreen
            // 
            this.comboBox_GhostEliminationGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GhostEliminationGreen.FormattingEnabled = true;
            this.comboBox_GhostEliminationGreen.Location = new System.Drawing.Point(249, 158);
            this.comboBox_GhostEliminationGreen.Name = "comboBox_GhostEliminationGreen";
            this.comboBox_GhostEliminationGreen.Size = new System.Drawing.Size(101, 20);
            this.comboBox_GhostEliminationGreen.TabIndex = 196;
            // 
            // comboBox_GhostEliminationRed
            // 
            this.comboBox_GhostEliminationRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GhostEliminationRed.FormattingEnabled = true;
            this.comboBox_GhostEliminationRed.Location = new System.Drawing.Point(131, 158);
            this.comboBox_GhostEliminationRed.Name = "comboBox_GhostEliminationRed";
            this.comboBox_GhostEliminationRed.Size = new System.Drawing.Size(101, 20);
            this.comboBox_GhostEliminationRed.TabIndex = 195;
            // 
            // label_GhostElimination
            // 
            this.label_GhostElimination.AutoEllipsis = true;
            this.label_GhostElimination.Location = new System.Drawing.Point(15, 158);
            this.label_GhostElimination.Name = "label_GhostElimination";
            this.label_GhostElimination.Size = new System.Drawing.Size(110, 20);
            this.label_GhostElimination.TabIndex = 194;
            this.label_GhostElimination.Text = "鬼影消除设定:";
            this.label_GhostElimination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBox_Gain.Location = new System.Drawing.Point(17, 359);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(451, 114);
            this.groupBox_Gain.TabIndex = 198;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(431, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(431, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(431, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(381, 85);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(380, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(381, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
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
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 85);
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(337, 20);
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
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(337, 20);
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
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(338, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // comboBox_DetectionEableBlue
            // 
            this.comboBox_DetectionEableBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DetectionEableBlue.FormattingEnabled = true;
            this.comboBox_DetectionEableBlue.Location = new System.Drawing.Point(367, 187);
            this.comboBox_DetectionEableBlue.Name = "comboBox_DetectionEableBlue";
            this.comboBox_DetectionEableBlue.Size = new System.Drawing.Size(101, 20);
            this.comboBox_DetectionEableBlue.TabIndex = 202;
            // 
            // comboBox_DetectionEableGreen
            // 
            this.comboBox_DetectionEableGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DetectionEableGreen.FormattingEnabled = true;
            this.comboBox_DetectionEableGreen.Location = new System.Drawing.Point(249, 187);
            this.comboBox_DetectionEableGreen.Name = "comboBox_DetectionEableGreen";
            this.comboBox_DetectionEableGreen.Size = new System.Drawing.Size(101, 20);
            this.comboBox_DetectionEableGreen.TabIndex = 201;
            // 
            // comboBox_DetectionEableRed
            // 
            this.comboBox_DetectionEableRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DetectionEableRed.FormattingEnabled = true;
            this.comboBox_DetectionEableRed.Location = new System.Drawing.Point(131, 187);
            this.comboBox_DetectionEableRed.Name = "comboBox_DetectionEableRed";
            this.comboBox_DetectionEableRed.Size = new System.Drawing.Size(101, 20);
            this.comboBox_DetectionEableRed.TabIndex = 200;
            // 
            // label_DetectionEable
            // 
            this.label_DetectionEable.AutoEllipsis = true;
            this.label_DetectionEable.Location = new System.Drawing.Point(15, 187);
            this.label_DetectionEable.Name = "label_DetectionEable";
            this.label_DetectionEable.Size = new System.Drawing.Size(110, 20);
            this.label_DetectionEable.TabIndex = 199;
            this.label_DetectionEable.Text = "LED侦测使能:";
            this.label_DetectionEable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstCompsentionTwo
            // 
            this.label_FirstCompsentionTwo.AutoEllipsis = true;
            this.label_FirstCompsentionTwo.Location = new System.Drawing.Point(15, 215);
            this.label_FirstCompsentionTwo.Name = "label_FirstCompsentionTwo";
            this.label_FirstCompsentionTwo.Size = new System.Drawing.Size(110, 20);
            this.label_FirstCompsentionTwo.TabIndex = 203;
            this.label_FirstCompsentionTwo.Text = "第一扫偏暗补偿2:";
            this.label_FirstCompsentionTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CurrentPointBlue
            // 
            this.comboBox_CurrentPointBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentPointBlue.FormattingEnabled = true;
            this.comboBox_CurrentPointBlue.Location = new System.Drawing.Point(367, 245);
            this.comboBox_CurrentPointBlue.Name = "comboBox_CurrentPointBlue";
            this.comboBox_CurrentPointBlue.Size = new System.Drawing.Size(101, 20);
            this.comboBox_CurrentPointBlue.TabIndex = 210;
            // 
            // comboBox_CurrentPointGreen
            // 
            this.comboBox_CurrentPointGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentPointGreen.FormattingEnabled = true;
            this.comboBox_CurrentPointGreen.Location = new System.Drawing.Point(249, 245);
            this.comboBox_CurrentPointGreen.Name = "comboBox_CurrentPointGreen";
            this.comboBox_CurrentPointGreen.Size = new System.Drawing.Size(101, 20);
            this.comboBox_CurrentPointGreen.TabIndex = 209;
            // 
            // comboBox_CurrentPointRed
            // 
            this.comboBox_CurrentPointRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentPointRed.FormattingEnabled = true;
            this.comboBox_CurrentPointRed.Location = new System.Drawing.Point(131, 245);
            this.comboBox_CurrentPointRed.Name = "comboBox_CurrentPointRed";
            this.comboBox_CurrentPointRed.Size = new System.Drawing.Size(101, 20);
            this.comboBox_CurrentPointRed.TabIndex = 208;
            // 
            // label_CurrentPoint
            // 
            this.label_CurrentPoint.AutoEllipsis = true;
            this.label_CurrentPoint.Location = new System.Drawing.Point(15, 245);
            this.label_CurrentPoint.Name = "label_CurrentPoint";
            this.label_CurrentPoint.Size = new System.Drawing.Size(110, 20);
            this.label_CurrentPoint.TabIndex = 207;
            this.label_CurrentPoint.Text = "拐点恒流调节:";
            this.label_CurrentPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_OpenUpTimeBlue
            // 
            this.comboBox_OpenUpTimeBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenUpTimeBlue.FormattingEnabled = true;
            this.comboBox_OpenUpTimeBlue.Location = new System.Drawing.Point(367, 275);
            this.comboBox_OpenUpTimeBlue.Name = "comboBox_OpenUpTimeBlue";
            this.comboBox_OpenUpTimeBlue.Size = new System.Drawing.Size(101, 20);
            this.comboBox_OpenUpTimeBlue.TabIndex = 214;
            // 
            // comboBox_OpenUpTimeGreen
            // 
            this.comboBox_OpenUpTimeGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenUpTimeGreen.FormattingEnabled = true;
            this.comboBox_OpenUpTimeGreen.Location = new System.Drawing.Point(249, 275);
            this.comboBox_OpenUpTimeGreen.Name = "comboBox_OpenUpTimeGreen";
            this.comboBox_OpenUpTimeGreen.Size = new System.Drawing.Size(101, 20);
            this.comboBox_OpenUpTimeGreen.TabIndex = 213;
            // 
            // comboBox_OpenUpTimeRed
            // 
            this.comboBox_OpenUpTimeRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenUpTimeRed.FormattingEnabled = true;
            this.comboBox_OpenUpTimeRed.Location = new System.Drawing.Point(131, 275);
            this.comboBox_OpenUpTimeRed.Name = "comboBox_OpenUpTimeRed";
            this.comboBox_OpenUpTimeRed.Size = new System.Drawing.Size(101, 20);
            this.comboBox_OpenUpTimeRed.TabIndex = 212;
            // 
            // label_OpenUpTime
            // 
            this.label_OpenUpTime.AutoEllipsis = true;
            this.label_OpenUpTime.Location = new System.Drawing.Point(15, 275);
            this.label_OpenUpTime.Name = "label_OpenUpTime";
            this.label_OpenUpTime.Size = new System.Drawing.Size(110, 20);
            this.label_OpenUpTime.TabIndex = 211;
            this.label_OpenUpTime.Text = "打开上升沿时间:";
            this.label_OpenUpTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_PDMOpenTimeBlue
            // 
            this.comboBox_PDMOpenTimeBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PDMOpenTimeBlue.FormattingEnabled = true;
            this.comboBox_PDMOpenTimeBlue.Location = new System.Drawing.Point(367, 304);
            this.comboBox_PDMOpenTimeBlue.Name = "comboBox_PDMOpenTimeBlue";
            this.comboBox_PDMOpenTimeBlue.Size = new System.Drawing.Size(101, 20);
            this.comboBox_PDMOpenTimeBlue.TabIndex = 218;
            // 
            // comboBox_PDMOpenTimeGreen
            // 
            this.comboBox_PDMOpenTimeGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PDMOpenTimeGreen.FormattingEnabled = true;
            this.comboBox_PDMOpenTimeGreen.Location = new System.Drawing.Point(249, 304);
            this.comboBox_PDMOpenTimeGreen.Name = "comboBox_PDMOpenTimeGreen";
            this.comboBox_PDMOpenTimeGreen.Size = new System.Drawing.Size(101, 20);
            this.comboBox_PDMOpenTimeGreen.TabIndex = 217;
            // 
            // comboBox_PDMOpenTimeRed
            // 
            this.comboBox_PDMOpenTimeRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PDMOpenTimeRed.FormattingEnabled = true;
            this.comboBox_PDMOpenTimeRed.Location = new System.Drawing.Point(131, 304);
            this.comboBox_PDMOpenTimeRed.Name = "comboBox_PDMOpenTimeRed";
            this.comboBox_PDMOpenTimeRed.Size = new System.Drawing.Size(101, 20);
            this.comboBox_PDMOpenTimeRed.TabIndex = 216;
            // 
            // label_PDMOpenTime
            // 
            this.label_PDMOpenTime.AutoEllipsis = true;
            this.label_PDMOpenTime.Location = new System.Drawing.Point(15, 304);
            this.label_PDMOpenTime.Name = "label_PDMOpenTime";
            this.label_PDMOpenTime.Size = new System.Drawing.Size(110, 20);
            this.label_PDMOpenTime.TabIndex = 215;
            this.label_PDMOpenTime.Text = "PDM打开延时设定:";
            this.label_PDMOpenTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ParityTimeSetBlue
            // 
            this.comboBox_ParityTimeSetBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParityTimeSetBlue.FormattingEnabled = true;
            this.comboBox_ParityTimeSetBlue.Location = new System.Drawing.Point(367, 333);
            this.comboBox_ParityTimeSetBlue.Name = "comboBox_ParityTimeSetBlue";
            this.comboBox_ParityTimeSetBlue.Size = new System.Drawing.Size(101, 20);
            this.comboBox_ParityTimeSetBlue.TabIndex = 222;
            // 
            // comboBox_ParityTimeSetGreen
            // 
            this.comboBox_ParityTimeSetGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParityTimeSetGreen.FormattingEnabled = true;
            this.comboBox_ParityTimeSetGreen.Location = new System.Drawing.Point(249, 333);
            this.comboBox_ParityTimeSetGreen.Name = "comboBox_ParityTimeSetGreen";
            this.comboBox_ParityTimeSetGreen.Size = new System.Drawing.Size(101, 20);
            this.comboBox_ParityTimeSetGreen.TabIndex = 221;
            // 
            // comboBox_ParityTimeSetRed
            // 
            this.comboBox_ParityTimeSetRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParityTimeSetRed.FormattingEnabled = true;
            this.comboBox_ParityTimeSetRed.Location = new System.Drawing.Point(131, 333);
            this.comboBox_ParityTimeSetRed.Name = "comboBox_ParityTimeSetRed";
            this.comboBox_ParityTimeSetRed.Size = new System.Drawing.Size(101, 20);
            this.comboBox_ParityTimeSetRed.TabIndex = 220;
            // 
            // label_ParityTimeSet
            // 
            this.label_ParityTimeSet.AutoEllipsis = true;
            this.label_ParityTimeSet.Location = new System.Drawing.Point(15, 333);
            this.label_ParityTimeSet.Name = "label_ParityTimeSet";
            this.label_ParityTimeSet.Size = new System.Drawing.Size(110, 20);
            this.label_ParityTimeSet.TabIndex = 219;
            this.label_ParityTimeSet.Text = "奇偶延时设定:";
            this.label_ParityTimeSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FirstCompsentionTwoRed
            // 
            this.numericUpDown_FirstCompsentionTwoRed.Location = new System.Drawing.Point(131, 215);
            this.numericUpDown_FirstCompsentionTwoRed.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_FirstCompsentionTwoRed.Name = "numericUpDown_FirstCompsentionTwoRed";
            this.numericUpDown_FirstCompsentionTwoRed.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_FirstCompsentionTwoRed.TabIndex = 223;
            this.numericUpDown_FirstCompsentionTwoRed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstCompsentionTwoGreen
            // 
            this.numericUpDown_FirstCompsentionTwoGreen.Location = new System.Drawing.Point(249, 216);
            this.numericUpDown_FirstCompsentionTwoGreen.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_FirstCompsentionTwoGreen.Name = "numericUpDown_FirstCompsentionTwoGreen";
            this.numericUpDown_FirstCompsentionTwoGreen.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_FirstCompsentionTwoGreen.TabIndex = 224;
            this.numericUpDown_FirstCompsentionTwoGreen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstCompsentionTwoBlue
            // 
            this.numericUpDown_FirstCompsentionTwoBlue.Location = new System.Drawing.Point(367, 216);
            this.numericUpDown_FirstCompsentionTwoBlue.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_FirstCompsentionTwoBlue.Name = "numericUpDown_FirstCompsentionTwoBlue";
            this.numericUpDown_FirstCompsentionTwoBlue.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_FirstCompsentionTwoBlue.TabIndex = 225;
            this.numericUpDown_FirstCompsentionTwoBlue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstCompsentionOneBlue
            // 
            this.numericUpDown_FirstCompsentionOneBlue.Location = new System.Drawing.Point(367, 100);
            this.numericUpDown_FirstCompsentionOneBlue.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstCompsentionOneBlue.Name = "numericUpDown_FirstCompsentionOneBlue";
            this.numericUpDown_FirstCompsentionOneBlue.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_FirstCompsentionOneBlue.TabIndex = 228;
            this.numericUpDown_FirstCompsentionOneBlue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstCompsentionOneGreen
            // 
            this.numericUpDown_FirstCompsentionOneGreen.Location = new System.Drawing.Point(249, 100);
            this.numericUpDown_FirstCompsentionOneGreen.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstCompsentionOneGreen.Name = "numericUpDown_FirstCompsentionOneGreen";
            this.numericUpDown_FirstCompsentionOneGreen.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_FirstCompsentionOneGreen.TabIndex = 227;
            this.numericUpDown_FirstCompsentionOneGreen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstCompsentionOneRed
            // 
            this.numericUpDown_FirstCompsentionOneRed.Location = new System.Drawing.Point(131, 99);
            this.numericUpDown_FirstCompsentionOneRed.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstCompsentionOneRed.Name = "numericUpDown_FirstCompsentionOneRed";
            this.numericUpDown_FirstCompsentionOneRed.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_FirstCompsentionOneRed.TabIndex = 226;
            this.numericUpDown_FirstCompsentionOneRed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panel_expert
            // 
            this.panel_expert.AutoSize = true;
            this.panel_expert.Controls.Add(this.groupBox_second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(10, 4);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(466, 463);
            this.panel_expert.TabIndex = 234;
            // 
            // groupBox_second
            // 
            this.groupBox_second.Controls.Add(this.textBox_greenHighRegSecond);
            this.groupBox_second.Controls.Add(this.textBox_blueLowRegSecond);
            this.groupBox_second.Controls.Add(this.label_lowBytes);
            this.groupBox_second.Controls.Add(this.textBox_greenLowRegSecond);
            this.groupBox_second.Controls.Add(this.label_hightBytes);
            this.groupBox_second.Controls.Add(this.textBox_redHighRegSecond);
            this.groupBox_second.Controls.Add(this.label_blues);
            this.groupBox_second.Controls.Add(this.textBox_redLowRegSecond);
            this.groupBox_second.Controls.Add(this.label_greens);
            this.groupBox_second.Controls.Add(this.label_reds);
            this.groupBox_second.Controls.Add(this.textBox_blueHighRegSecond);
            this.groupBox_second.Location = new System.Drawing.Point(12, 244);
            this.groupBox_second.Name = "groupBox_second";
            this.groupBox_second.Size = new System.Drawing.Size(443, 196);
            this.groupBox_second.TabIndex = 300;
            this.groupBox_second.TabStop = false;
            this.groupBox_second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegSecond
            // 
            this.textBox_greenHighRegSecond.Location = new System.Drawing.Point(163, 97);
            this.textBox_greenHighRegSecond.Name = "textBox_greenHighRegSecond";
            this.textBox_greenHighRegSecond.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegSecond.TabIndex = 3;
            this.textBox_greenHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // textBox_blueLowRegSecond
            // 
            this.textBox_blueLowRegSecond.Location = new System.Drawing.Point(305, 143);
            this.textBox_blueLowRegSecond.Name = "textBox_blueLowRegSecond";
            this.textBox_blueLowRegSecond.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegSecond.TabIndex = 6;
            this.textBox_blueLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(301, 22);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(85, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegSecond
            // 
            this.textBox_greenLowRegSecond.Location = new System.Drawing.Point(305, 95);
            this.textBox_greenLowRegSecond.Name = "textBox_greenLowRegSecond";
            this.textBox_greenLowRegSecond.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegSecond.TabIndex = 4;
            this.textBox_greenLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(163, 21);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(85, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegSecond
            // 
            this.textBox_redHighRegSecond.Location = new System.Drawing.Point(163, 53);
            this.textBox_redHighRegSecond.Name = "textBox_redHighRegSecond";
            this.textBox_redHighRegSecond.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegSecond.TabIndex = 1;
            this.textBox_redHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(36, 146);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(99, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegSecond
            // 
            this.textBox_redLowRegSecond.Location = new System.Drawing.Point(305, 51);
            this.textBox_redLowRegSecond.Name = "textBox_redLowRegSecond";
            this.textBox_redLowRegSecond.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegSecond.TabIndex = 2;
            this.textBox_redLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(36, 98);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(99, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(36, 54);
            this.label_reds.Name = "label_reds";
            this.label_reds.Size = new System.Drawing.Size(99, 20);
            this.label_reds.TabIndex = 1;
            this.label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegSecond
            // 
            this.textBox_blueHighRegSecond.Location = new System.Drawing.Point(163, 145);
            this.textBox_blueHighRegSecond.Name = "textBox_blueHighRegSecond";
            this.textBox_blueHighRegSecond.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegSecond.TabIndex = 5;
            this.textBox_blueHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighRegFirst);
            this.groupBox_first.Controls.Add(this.textBox_blueLowRegFirst);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowRegFirst);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighRegFirst);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowRegFirst);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighRegFirst);
            this.groupBox_first.Location = new System.Drawing.Point(13, 18);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(443, 196);
            this.groupBox_first.TabIndex = 299;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighRegFirst
            // 
            this.textBox_greenHighRegFirst.Location = new System.Drawing.Point(163, 97);
            this.textBox_greenHighRegFirst.Name = "textBox_greenHighRegFirst";
            this.textBox_greenHighRegFirst.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegFirst.TabIndex = 3;
            this.textBox_greenHighRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // textBox_blueLowRegFirst
            // 
            this.textBox_blueLowRegFirst.Location = new System.Drawing.Point(305, 143);
            this.textBox_blueLowRegFirst.Name = "textBox_blueLowRegFirst";
            this.textBox_blueLowRegFirst.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegFirst.TabIndex = 6;
            this.textBox_blueLowRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(302, 20);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(85, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegFirst
            // 
            this.textBox_greenLowRegFirst.Location = new System.Drawing.Point(305, 95);
            this.textBox_greenLowRegFirst.Name = "textBox_greenLowRegFirst";
            this.textBox_greenLowRegFirst.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegFirst.TabIndex = 4;
            this.textBox_greenLowRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(163, 19);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(85, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegFirst
            // 
            this.textBox_redHighRegFirst.Location = new System.Drawing.Point(163, 53);
            this.textBox_redHighRegFirst.Name = "textBox_redHighRegFirst";
            this.textBox_redHighRegFirst.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegFirst.TabIndex = 1;
            this.textBox_redHighRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(36, 146);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(99, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowRegFirst
            // 
            this.textBox_redLowRegFirst.Location = new System.Drawing.Point(305, 51);
            this.textBox_redLowRegFirst.Name = "textBox_redLowRegFirst";
            this.textBox_redLowRegFirst.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegFirst.TabIndex = 2;
            this.textBox_redLowRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(36, 98);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(99, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(36, 54);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(99, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighRegFirst
            // 
            this.textBox_blueHighRegFirst.Location = new System.Drawing.Point(163, 145);
            this.textBox_blueHighRegFirst.Name = "textBox_blueHighRegFirst";
            this.textBox_blueHighRegFirst.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegFirst.TabIndex = 5;
            this.textBox_blueHighRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(348, 488);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 235;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // numericUpDown_LowCompsentionBlue
            // 
            this.numericUpDown_LowCompsentionBlue.Location = new System.Drawing.Point(367, 71);
            this.numericUpDown_LowCompsentionBlue.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowCompsentionBlue.Name = "numericUpDown_LowCompsentionBlue";
            this.numericUpDown_LowCompsentionBlue.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_LowCompsentionBlue.TabIndex = 238;
            this.numericUpDown_LowCompsentionBlue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowCompsentionGreen
            // 
            this.numericUpDown_LowCompsentionGreen.Location = new System.Drawing.Point(249, 71);
            this.numericUpDown_LowCompsentionGreen.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowCompsentionGreen.Name = "numericUpDown_LowCompsentionGreen";
            this.numericUpDown_LowCompsentionGreen.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_LowCompsentionGreen.TabIndex = 237;
            this.numericUpDown_LowCompsentionGreen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowCompsentionRed
            // 
            this.numericUpDown_LowCompsentionRed.Location = new System.Drawing.Point(131, 70);
            this.numericUpDown_LowCompsentionRed.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowCompsentionRed.Name = "numericUpDown_LowCompsentionRed";
            this.numericUpDown_LowCompsentionRed.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_LowCompsentionRed.TabIndex = 236;
            this.numericUpDown_LowCompsentionRed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UC_FM6182Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.numericUpDown_LowCompsentionBlue);
            this.Controls.Add(this.numericUpDown_LowCompsentionGreen);
            this.Controls.Add(this.numericUpDown_LowCompsentionRed);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.numericUpDown_FirstCompsentionOneBlue);
            this.Controls.Add(this.numericUpDown_FirstCompsentionOneGreen);
            this.Controls.Add(this.numericUpDown_FirstCompsentionOneRed);
            this.Controls.Add(this.numericUpDown_FirstCompsentionTwoBlue);
            this.Controls.Add(this.numericUpDown_FirstCompsentionTwoGreen);
            this.Controls.Add(this.numericUpDown_FirstCompsentionTwoRed);
            this.Controls.Add(this.comboBox_ParityTimeSetBlue);
            this.Controls.Add(this.comboBox_ParityTimeSetGreen);
            this.Controls.Add(this.comboBox_ParityTimeSetRed);
            this.Controls.Add(this.label_ParityTimeSet);
            this.Controls.Add(this.comboBox_PDMOpenTimeBlue);
            this.Controls.Add(this.comboBox_PDMOpenTimeGreen);
            this.Controls.Add(this.comboBox_PDMOpenTimeRed);
            this.Controls.Add(this.label_PDMOpenTime);
            this.Controls.Add(this.comboBox_OpenUpTimeBlue);
            this.Controls.Add(this.comboBox_OpenUpTimeGreen);
            this.Controls.Add(this.comboBox_OpenUpTimeRed);
            this.Controls.Add(this.label_OpenUpTime);
            this.Controls.Add(this.comboBox_CurrentPointBlue);
            this.Controls.Add(this.comboBox_CurrentPointGreen);
            this.Controls.Add(this.comboBox_CurrentPointRed);
            this.Controls.Add(this.label_CurrentPoint);
            this.Controls.Add(this.label_FirstCompsentionTwo);
            this.Controls.Add(this.comboBox_DetectionEableBlue);
            this.Controls.Add(this.comboBox_DetectionEableGreen);
            this.Controls.Add(this.comboBox_DetectionEableRed);
            this.Controls.Add(this.label_DetectionEable);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.comboBox_GhostEliminationBlue);
            this.Controls.Add(this.comboBox_GhostEliminationGreen);
            this.Controls.Add(this.comboBox_GhostEliminationRed);
            this.Controls.Add(this.label_GhostElimination);
            this.Controls.Add(this.comboBox_ErrorDetectionBlue);
            this.Controls.Add(this.comboBox_ErrorDetectionGreen);
            this.Controls.Add(this.comboBox_ErrorDetectionRed);
            this.Controls.Add(this.label_ErrorDetection);
            this.Controls.Add(this.label_FirstCompsentionOne);
            this.Controls.Add(this.label_LowGraySet);
            this.Controls.Add(this.comboBox_CurrentLowCompsentionBlue);
            this.Controls.Add(this.comboBox_CurrentLowCompsentionGreen);
            this.Controls.Add(this.comboBox_CurrentLowCompsentionRed);
            this.Controls.Add(this.label_CurrentLowCompsention);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Name = "UC_FM6182Extend";
            this.Size = new System.Drawing.Size(487, 532);
            this.Load += new System.EventHandler(this.UC_FM6182Extend_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionTwoRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionTwoGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionTwoBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionOneBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionOneGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstCompsentionOneRed)).EndInit();
            this.panel_expert.ResumeLayout(false);
            this.groupBox_second.ResumeLayout(false);
            this.groupBox_second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowCompsentionBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowCompsentionGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowCompsentionRed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_CurrentLowCompsention;
        private Nova.Control.ComboBoxWithTooltip comboBox_CurrentLowCompsentionRed;
        private Nova.Control.ComboBoxWithTooltip comboBox_CurrentLowCompsentionGreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_CurrentLowCompsentionBlue;
        private System.Windows.Forms.Label label_LowGraySet;
        private System.Windows.Forms.Label label_FirstCompsentionOne;
        private Nova.Control.ComboBoxWithTooltip comboBox_ErrorDetectionBlue;
        private Nova.Control.ComboBoxWithTooltip comboBox_ErrorDetectionGreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_ErrorDetectionRed;
        private System.Windows.Forms.Label label_ErrorDetection;
        private Nova.Control.ComboBoxWithTooltip comboBox_GhostEliminationBlue;
        private Nova.Control.ComboBoxWithTooltip comboBox_GhostEliminationGreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_GhostEliminationRed;
        private System.Windows.Forms.Label label_GhostElimination;
        private System.Windows.Forms.GroupBox groupBox_Gain;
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
        private Nova.Control.ComboBoxWithTooltip comboBox_DetectionEableBlue;
        private Nova.Control.ComboBoxWithTooltip comboBox_DetectionEableGreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_DetectionEableRed;
        private System.Windows.Forms.Label label_DetectionEable;
        private System.Windows.Forms.Label label_FirstCompsentionTwo;
        private Nova.Control.ComboBoxWithTooltip comboBox_CurrentPointBlue;
        private Nova.Control.ComboBoxWithTooltip comboBox_CurrentPointGreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_CurrentPointRed;
        private System.Windows.Forms.Label label_CurrentPoint;
        private Nova.Control.ComboBoxWithTooltip comboBox_OpenUpTimeBlue;
        private Nova.Control.ComboBoxWithTooltip comboBox_OpenUpTimeGreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_OpenUpTimeRed;
        private System.Windows.Forms.Label label_OpenUpTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_PDMOpenTimeBlue;
        private Nova.Control.ComboBoxWithTooltip comboBox_PDMOpenTimeGreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_PDMOpenTimeRed;
        private System.Windows.Forms.Label label_PDMOpenTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_ParityTimeSetBlue;
        private Nova.Control.ComboBoxWithTooltip comboBox_ParityTimeSetGreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_ParityTimeSetRed;
        private System.Windows.Forms.Label label_ParityTimeSet;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstCompsentionTwoRed;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstCompsentionTwoGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstCompsentionTwoBlue;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstCompsentionOneBlue;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstCompsentionOneGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstCompsentionOneRed;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_second;
        private System.Windows.Forms.TextBox textBox_greenHighRegSecond;
        private System.Windows.Forms.TextBox textBox_blueLowRegSecond;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegSecond;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegSecond;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegSecond;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegSecond;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighRegFirst;
        private System.Windows.Forms.TextBox textBox_blueLowRegFirst;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowRegFirst;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighRegFirst;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowRegFirst;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighRegFirst;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowCompsentionBlue;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowCompsentionGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowCompsentionRed;
    }
}
