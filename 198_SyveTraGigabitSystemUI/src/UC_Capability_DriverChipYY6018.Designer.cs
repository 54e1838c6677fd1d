using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChipYY6018
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        /// <summary>
        /// 释放所有正在使用的资源。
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_ImageFrame = new System.Windows.Forms.TextBox();
            this.label_ImageFrame = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new System.Windows.Forms.ComboBox();
            this.comboBox_Phase = new System.Windows.Forms.ComboBox();
            this.label_Phase36 = new System.Windows.Forms.Label();
            this.label_OccupyPercent36 = new System.Windows.Forms.Label();
            this.label_Occupy36 = new System.Windows.Forms.Label();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.label_GrayScale36 = new System.Windows.Forms.Label();
            this.label_HZ36 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate36 = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_DCM_M = new System.Windows.Forms.Label();
            this.numericUpDown_DCM_M = new System.Windows.Forms.NumericUpDown();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.textBox_ShiftClock = new System.Windows.Forms.TextBox();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_ICLKDIVNum = new System.Windows.Forms.NumericUpDown();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DCM_M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICLKDIVNum)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_ImageFrame
            // 
            this.textBox_ImageFrame.Enabled = false;
            this.textBox_ImageFrame.Location = new System.Drawing.Point(442, 3);
            this.textBox_ImageFrame.Name = "textBox_ImageFrame";
            this.textBox_ImageFrame.Size = new System.Drawing.Size(117, 21);
            this.textBox_ImageFrame.TabIndex = 144;
            // 
            // label_ImageFrame
            // 
            this.label_ImageFrame.AutoEllipsis = true;
            this.label_ImageFrame.Location = new System.Drawing.Point(306, 8);
            this.label_ImageFrame.Name = "label_ImageFrame";
            this.label_ImageFrame.Size = new System.Drawing.Size(108, 20);
            this.label_ImageFrame.TabIndex = 166;
            this.label_ImageFrame.Text = "图像帧:";
            this.label_ImageFrame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.Location = new System.Drawing.Point(112, 142);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(83, 12);
            this.label_BrightEcyValue.TabIndex = 162;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(8, 139);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(97, 20);
            this.label_BrightEfficiency36.TabIndex = 161;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(219, 75);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(63, 20);
            this.label_MHZ36.TabIndex = 159;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.Enabled = false;
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(442, 74);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(117, 20);
            this.comboBox_Occupy.TabIndex = 147;
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(442, 107);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(117, 20);
            this.comboBox_Phase.TabIndex = 141;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase36
            // 
            this.label_Phase36.AutoEllipsis = true;
            this.label_Phase36.Location = new System.Drawing.Point(306, 106);
            this.label_Phase36.Name = "label_Phase36";
            this.label_Phase36.Size = new System.Drawing.Size(97, 20);
            this.label_Phase36.TabIndex = 158;
            this.label_Phase36.Text = "相位:";
            this.label_Phase36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent36
            // 
            this.label_OccupyPercent36.Location = new System.Drawing.Point(566, 75);
            this.label_OccupyPercent36.Name = "label_OccupyPercent36";
            this.label_OccupyPercent36.Size = new System.Drawing.Size(86, 20);
            this.label_OccupyPercent36.TabIndex = 157;
            this.label_OccupyPercent36.Text = "%";
            this.label_OccupyPercent36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy36
            // 
            this.label_Occupy36.AutoEllipsis = true;
            this.label_Occupy36.Location = new System.Drawing.Point(304, 75);
            this.label_Occupy36.Name = "label_Occupy36";
            this.label_Occupy36.Size = new System.Drawing.Size(110, 20);
            this.label_Occupy36.TabIndex = 156;
            this.label_Occupy36.Text = "占空比:";
            this.label_Occupy36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(8, 70);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(97, 20);
            this.label_ShiftClock36.TabIndex = 155;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale36
            // 
            this.label_GrayScale36.AutoEllipsis = true;
            this.label_GrayScale36.Location = new System.Drawing.Point(9, 40);
            this.label_GrayScale36.Name = "label_GrayScale36";
            this.label_GrayScale36.Size = new System.Drawing.Size(97, 20);
            this.label_GrayScale36.TabIndex = 154;
            this.label_GrayScale36.Text = "灰度级数:";
            this.label_GrayScale36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ36
            // 
            this.label_HZ36.AutoEllipsis = true;
            this.label_HZ36.Location = new System.Drawing.Point(221, 11);
            this.label_HZ36.Name = "label_HZ36";
            this.label_HZ36.Size = new System.Drawing.Size(63, 20);
            this.label_HZ36.TabIndex = 153;
            this.label_HZ36.Text = "Hz";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoEllipsis = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(8, 9);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(97, 20);
            this.label_LEDRefreshRate36.TabIndex = 152;
            this.label_LEDRefreshRate36.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 9);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_RefreshRate.TabIndex = 217;
            this.numTextBox_RefreshRate.Text = "4";
            // 
            // label_DCM_M
            // 
            this.label_DCM_M.AutoEllipsis = true;
            this.label_DCM_M.Location = new System.Drawing.Point(304, 139);
            this.label_DCM_M.Name = "label_DCM_M";
            this.label_DCM_M.Size = new System.Drawing.Size(97, 20);
            this.label_DCM_M.TabIndex = 218;
            this.label_DCM_M.Text = "DCM_M:";
            this.label_DCM_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_DCM_M
            // 
            this.numericUpDown_DCM_M.Location = new System.Drawing.Point(442, 140);
            this.numericUpDown_DCM_M.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_DCM_M.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_DCM_M.Name = "numericUpDown_DCM_M";
            this.numericUpDown_DCM_M.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_DCM_M.TabIndex = 219;
            this.numericUpDown_DCM_M.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_DCM_M.ValueChanged += new System.EventHandler(this.numericUpDown_DCM_M_ValueChanged);
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(115, 39);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(95, 21);
            this.textBox_GrayDepth.TabIndex = 220;
            this.textBox_GrayDepth.Text = "13";
            // 
            // textBox_ShiftClock
            // 
            this.textBox_ShiftClock.Enabled = false;
            this.textBox_ShiftClock.Location = new System.Drawing.Point(115, 71);
            this.textBox_ShiftClock.Name = "textBox_ShiftClock";
            this.textBox_ShiftClock.Size = new System.Drawing.Size(96, 21);
            this.textBox_ShiftClock.TabIndex = 221;
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(442, 39);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(117, 20);
            this.comboBox_grayRealType.TabIndex = 222;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(304, 39);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(99, 20);
            this.label_grayRealizeType.TabIndex = 223;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(565, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 18);
            this.label1.TabIndex = 224;
            this.label1.Text = "(128~255)";
            // 
            // numericUpDown_ICLKDIVNum
            // 
            this.numericUpDown_ICLKDIVNum.Location = new System.Drawing.Point(116, 105);
            this.numericUpDown_ICLKDIVNum.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ICLKDIVNum.Name = "numericUpDown_ICLKDIVNum";
            this.numericUpDown_ICLKDIVNum.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_ICLKDIVNum.TabIndex = 226;
            this.numericUpDown_ICLKDIVNum.ValueChanged += new System.EventHandler(this.numericUpDown_ICLKDIVNum_ValueChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(9, 105);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(72, 20);
            this.label_ICLKDIVNum.TabIndex = 225;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_DriverChipYY6018
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.numericUpDown_ICLKDIVNum);
            this.Controls.Add(this.label_ICLKDIVNum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_grayRealType);
            this.Controls.Add(this.label_grayRealizeType);
            this.Controls.Add(this.textBox_ShiftClock);
            this.Controls.Add(this.textBox_GrayDepth);
            this.Controls.Add(this.numericUpDown_DCM_M);
            this.Controls.Add(this.label_DCM_M);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.textBox_ImageFrame);
            this.Controls.Add(this.label_ImageFrame);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency36);
            this.Controls.Add(this.label_MHZ36);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase36);
            this.Controls.Add(this.label_OccupyPercent36);
            this.Controls.Add(this.label_Occupy36);
            this.Controls.Add(this.label_ShiftClock36);
            this.Controls.Add(this.label_GrayScale36);
            this.Controls.Add(this.label_HZ36);
            this.Controls.Add(this.label_LEDRefreshRate36);
            this.Name = "UC_Capability_DriverChipYY6018";
            this.Size = new System.Drawing.Size(663, 174);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DCM_M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICLKDIVNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_ImageFrame;
        private System.Windows.Forms.Label label_ImageFrame;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_MHZ36;
        private System.Windows.Forms.ComboBox comboBox_Occupy;
        private System.Windows.Forms.ComboBox comboBox_Phase;
        private System.Windows.Forms.Label label_Phase36;
        private System.Windows.Forms.Label label_OccupyPercent36;
        private System.Windows.Forms.Label label_Occupy36;
        private System.Windows.Forms.Label label_ShiftClock36;
        private System.Windows.Forms.Label label_GrayScale36;
        private System.Windows.Forms.Label label_HZ36;
        private System.Windows.Forms.Label label_LEDRefreshRate36;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_DCM_M;
        private System.Windows.Forms.NumericUpDown numericUpDown_DCM_M;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private System.Windows.Forms.TextBox textBox_ShiftClock;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private System.Windows.Forms.Label label_grayRealizeType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ICLKDIVNum;
        private System.Windows.Forms.Label label_ICLKDIVNum;           
    }
}
