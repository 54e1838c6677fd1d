using Nova.Control;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipNT27003
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label_GCKF;
        private Label label_FrameStartTime;
        private Label label_MHZ50;
        private Label label_ShiftClock50;
        private Label label_GrayScale50;
        private Label label_HZ50;
        private Label label_LEDRefreshRate;
        private Label label_BrightEcyValue;
        private Label label_BrightEfficiency50;
        private ComboBoxWithTooltip comboBox_RefreshRate;
        private Label label_SystemScanType;
        private ComboBoxWithTooltip comboBox_GCKF;
        private ComboBoxWithTooltip comboBox_FrameStartTime;
        private TextBox textBox_ShiftClock;
        private NumericUpDown numericUpDown_GrayDepth;
        private TextBox textBox_ScanType;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_PrechargeTime;
        private System.Windows.Forms.Label label_PrechargeTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox_CLK;
        private System.Windows.Forms.TextBox textBox_GclkFreq;
        private System.Windows.Forms.Label label_GclkFreq;
        private System.Windows.Forms.Label label_GclkFreqUnit;
        private System.Windows.Forms.GroupBox groupBox_Params;
        private System.Windows.Forms.Label label_RefreshRate;
        private System.Windows.Forms.TextBox textBox_VisionRefreshRate;
        private System.Windows.Forms.GroupBox groupBox_Time;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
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
            this.label_GCKF = new System.Windows.Forms.Label();
            this.label_FrameStartTime = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            this.label_SystemScanType = new System.Windows.Forms.Label();
            this.comboBox_GCKF = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_FrameStartTime = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_ShiftClock = new System.Windows.Forms.TextBox();
            this.numericUpDown_GrayDepth = new System.Windows.Forms.NumericUpDown();
            this.textBox_ScanType = new System.Windows.Forms.TextBox();
            this.comboBox_ShadowEliminationTime = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.comboBox_PrechargeTime = new Nova.Control.ComboBoxWithTooltip();
            this.label_PrechargeTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox_CLK = new System.Windows.Forms.GroupBox();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.label_GclkFreq = new System.Windows.Forms.Label();
            this.label_GclkFreqUnit = new System.Windows.Forms.Label();
            this.groupBox_Params = new System.Windows.Forms.GroupBox();
            this.label_RefreshRate = new System.Windows.Forms.Label();
            this.textBox_VisionRefreshRate = new System.Windows.Forms.TextBox();
            this.groupBox_Time = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).BeginInit();
            this.groupBox_CLK.SuspendLayout();
            this.groupBox_Params.SuspendLayout();
            this.groupBox_Time.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_GCKF
            // 
            this.label_GCKF.AutoEllipsis = true;
            this.label_GCKF.Location = new System.Drawing.Point(6, 69);
            this.label_GCKF.Name = "label_GCKF";
            this.label_GCKF.Size = new System.Drawing.Size(102, 20);
            this.label_GCKF.TabIndex = 246;
            this.label_GCKF.Text = "GCKF:";
            this.label_GCKF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FrameStartTime
            // 
            this.label_FrameStartTime.AutoEllipsis = true;
            this.label_FrameStartTime.Location = new System.Drawing.Point(6, 69);
            this.label_FrameStartTime.Name = "label_FrameStartTime";
            this.label_FrameStartTime.Size = new System.Drawing.Size(110, 20);
            this.label_FrameStartTime.TabIndex = 242;
            this.label_FrameStartTime.Text = "帧起始时间:";
            this.label_FrameStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(258, 17);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(70, 20);
            this.label_MHZ50.TabIndex = 235;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(6, 17);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(103, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(6, 69);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 230;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(258, 17);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 229;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(6, 17);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(103, 20);
            this.label_LEDRefreshRate.TabIndex = 228;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(158, 129);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(29, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "100%";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(4, 128);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 21);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(161, 43);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(82, 20);
            this.comboBox_RefreshRate.TabIndex = 335;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged_1);
            // 
            // label_SystemScanType
            // 
            this.label_SystemScanType.AutoEllipsis = true;
            this.label_SystemScanType.Location = new System.Drawing.Point(5, 97);
            this.label_SystemScanType.Name = "label_SystemScanType";
            this.label_SystemScanType.Size = new System.Drawing.Size(111, 20);
            this.label_SystemScanType.TabIndex = 365;
            this.label_SystemScanType.Text = "系统扫数:";
            this.label_SystemScanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GCKF
            // 
            this.comboBox_GCKF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCKF.FormattingEnabled = true;
            this.comboBox_GCKF.Location = new System.Drawing.Point(161, 70);
            this.comboBox_GCKF.Name = "comboBox_GCKF";
            this.comboBox_GCKF.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GCKF.TabIndex = 366;
            this.comboBox_GCKF.SelectedIndexChanged += new System.EventHandler(this.comboBox_GCKF_SelectedIndexChanged);
            // 
            // comboBox_FrameStartTime
            // 
            this.comboBox_FrameStartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FrameStartTime.FormattingEnabled = true;
            this.comboBox_FrameStartTime.Location = new System.Drawing.Point(160, 69);
            this.comboBox_FrameStartTime.Name = "comboBox_FrameStartTime";
            this.comboBox_FrameStartTime.Size = new System.Drawing.Size(83, 20);
            this.comboBox_FrameStartTime.TabIndex = 367;
            this.comboBox_FrameStartTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_FrameStartTime_SelectedIndexChanged_1);
            // 
            // textBox_ShiftClock
            // 
            this.textBox_ShiftClock.Enabled = false;
            this.textBox_ShiftClock.Location = new System.Drawing.Point(161, 16);
            this.textBox_ShiftClock.Name = "textBox_ShiftClock";
            this.textBox_ShiftClock.ReadOnly = true;
            this.textBox_ShiftClock.Size = new System.Drawing.Size(82, 21);
            this.textBox_ShiftClock.TabIndex = 369;
            // 
            // numericUpDown_GrayDepth
            // 
            this.numericUpDown_GrayDepth.Location = new System.Drawing.Point(160, 69);
            this.numericUpDown_GrayDepth.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.Minimum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.Name = "numericUpDown_GrayDepth";
            this.numericUpDown_GrayDepth.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GrayDepth.TabIndex = 395;
            this.numericUpDown_GrayDepth.Value = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.ValueChanged += new System.EventHandler(this.numericUpDown_GrayDepth_ValueChanged);
            // 
            // textBox_ScanType
            // 
            this.textBox_ScanType.Enabled = false;
            this.textBox_ScanType.Location = new System.Drawing.Point(160, 96);
            this.textBox_ScanType.Name = "textBox_ScanType";
            this.textBox_ScanType.ReadOnly = true;
            this.textBox_ScanType.Size = new System.Drawing.Size(83, 21);
            this.textBox_ScanType.TabIndex = 396;
            // 
            // comboBox_ShadowEliminationTime
            // 
            this.comboBox_ShadowEliminationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShadowEliminationTime.FormattingEnabled = true;
            this.comboBox_ShadowEliminationTime.Location = new System.Drawing.Point(160, 17);
            this.comboBox_ShadowEliminationTime.Name = "comboBox_ShadowEliminationTime";
            this.comboBox_ShadowEliminationTime.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShadowEliminationTime.TabIndex = 402;
            this.comboBox_ShadowEliminationTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShadowEliminationTime_SelectedIndexChanged_1);
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 17);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(110, 20);
            this.label_ShadowEliminationTime.TabIndex = 401;
            this.label_ShadowEliminationTime.Text = "消影时间:";
            this.label_ShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_PrechargeTime
            // 
            this.comboBox_PrechargeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PrechargeTime.FormattingEnabled = true;
            this.comboBox_PrechargeTime.Location = new System.Drawing.Point(160, 43);
            this.comboBox_PrechargeTime.Name = "comboBox_PrechargeTime";
            this.comboBox_PrechargeTime.Size = new System.Drawing.Size(83, 20);
            this.comboBox_PrechargeTime.TabIndex = 404;
            this.comboBox_PrechargeTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrechargeTime_SelectedIndexChanged_1);
            // 
            // label_PrechargeTime
            // 
            this.label_PrechargeTime.AutoEllipsis = true;
            this.label_PrechargeTime.Location = new System.Drawing.Point(6, 44);
            this.label_PrechargeTime.Name = "label_PrechargeTime";
            this.label_PrechargeTime.Size = new System.Drawing.Size(102, 20);
            this.label_PrechargeTime.TabIndex = 403;
            this.label_PrechargeTime.Text = "预充电时间:";
            this.label_PrechargeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(257, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 20);
            this.label6.TabIndex = 406;
            this.label6.Text = "ns";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Location = new System.Drawing.Point(257, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 20);
            this.label7.TabIndex = 407;
            this.label7.Text = "us";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.Location = new System.Drawing.Point(257, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 20);
            this.label9.TabIndex = 409;
            this.label9.Text = "ns";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_CLK
            // 
            this.groupBox_CLK.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_CLK.Controls.Add(this.label_GclkFreq);
            this.groupBox_CLK.Controls.Add(this.label_GclkFreqUnit);
            this.groupBox_CLK.Controls.Add(this.textBox_ShiftClock);
            this.groupBox_CLK.Controls.Add(this.label_ShiftClock50);
            this.groupBox_CLK.Controls.Add(this.label_MHZ50);
            this.groupBox_CLK.Controls.Add(this.comboBox_GCKF);
            this.groupBox_CLK.Controls.Add(this.label_GCKF);
            this.groupBox_CLK.Location = new System.Drawing.Point(3, 3);
            this.groupBox_CLK.Name = "groupBox_CLK";
            this.groupBox_CLK.Size = new System.Drawing.Size(350, 100);
            this.groupBox_CLK.TabIndex = 410;
            this.groupBox_CLK.TabStop = false;
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(161, 43);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.ReadOnly = true;
            this.textBox_GclkFreq.Size = new System.Drawing.Size(82, 21);
            this.textBox_GclkFreq.TabIndex = 372;
            // 
            // label_GclkFreq
            // 
            this.label_GclkFreq.AutoEllipsis = true;
            this.label_GclkFreq.Location = new System.Drawing.Point(6, 44);
            this.label_GclkFreq.Name = "label_GclkFreq";
            this.label_GclkFreq.Size = new System.Drawing.Size(103, 20);
            this.label_GclkFreq.TabIndex = 370;
            this.label_GclkFreq.Text = "GCLK频率:";
            this.label_GclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GclkFreqUnit
            // 
            this.label_GclkFreqUnit.AutoEllipsis = true;
            this.label_GclkFreqUnit.Location = new System.Drawing.Point(258, 44);
            this.label_GclkFreqUnit.Name = "label_GclkFreqUnit";
            this.label_GclkFreqUnit.Size = new System.Drawing.Size(70, 20);
            this.label_GclkFreqUnit.TabIndex = 371;
            this.label_GclkFreqUnit.Text = "MHz";
            this.label_GclkFreqUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_Params
            // 
            this.groupBox_Params.Controls.Add(this.label_RefreshRate);
            this.groupBox_Params.Controls.Add(this.textBox_VisionRefreshRate);
            this.groupBox_Params.Controls.Add(this.comboBox_RefreshRate);
            this.groupBox_Params.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_Params.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_Params.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_Params.Controls.Add(this.label_HZ50);
            this.groupBox_Params.Controls.Add(this.numericUpDown_GrayDepth);
            this.groupBox_Params.Controls.Add(this.textBox_ScanType);
            this.groupBox_Params.Controls.Add(this.label_SystemScanType);
            this.groupBox_Params.Controls.Add(this.label_GrayScale50);
            this.groupBox_Params.Location = new System.Drawing.Point(359, 3);
            this.groupBox_Params.Name = "groupBox_Params";
            this.groupBox_Params.Size = new System.Drawing.Size(344, 156);
            this.groupBox_Params.TabIndex = 411;
            this.groupBox_Params.TabStop = false;
            // 
            // label_RefreshRate
            // 
            this.label_RefreshRate.AutoEllipsis = true;
            this.label_RefreshRate.Location = new System.Drawing.Point(6, 42);
            this.label_RefreshRate.Name = "label_RefreshRate";
            this.label_RefreshRate.Size = new System.Drawing.Size(103, 20);
            this.label_RefreshRate.TabIndex = 371;
            this.label_RefreshRate.Text = "刷新率:";
            this.label_RefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_VisionRefreshRate
            // 
            this.textBox_VisionRefreshRate.Enabled = false;
            this.textBox_VisionRefreshRate.Location = new System.Drawing.Point(161, 16);
            this.textBox_VisionRefreshRate.Name = "textBox_VisionRefreshRate";
            this.textBox_VisionRefreshRate.ReadOnly = true;
            this.textBox_VisionRefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_VisionRefreshRate.TabIndex = 370;
            // 
            // groupBox_Time
            // 
            this.groupBox_Time.Controls.Add(this.comboBox_ShadowEliminationTime);
            this.groupBox_Time.Controls.Add(this.label_ShadowEliminationTime);
            this.groupBox_Time.Controls.Add(this.label9);
            this.groupBox_Time.Controls.Add(this.label6);
            this.groupBox_Time.Controls.Add(this.label7);
            this.groupBox_Time.Controls.Add(this.comboBox_PrechargeTime);
            this.groupBox_Time.Controls.Add(this.label_PrechargeTime);
            this.groupBox_Time.Controls.Add(this.comboBox_FrameStartTime);
            this.groupBox_Time.Controls.Add(this.label_FrameStartTime);
            this.groupBox_Time.Location = new System.Drawing.Point(3, 109);
            this.groupBox_Time.Name = "groupBox_Time";
            this.groupBox_Time.Size = new System.Drawing.Size(350, 102);
            this.groupBox_Time.TabIndex = 396;
            this.groupBox_Time.TabStop = false;
            // 
            // UC_Capability_ChipNT27003
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_Time);
            this.Controls.Add(this.groupBox_Params);
            this.Controls.Add(this.groupBox_CLK);
            this.Name = "UC_Capability_ChipNT27003";
            this.Size = new System.Drawing.Size(739, 382);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).EndInit();
            this.groupBox_CLK.ResumeLayout(false);
            this.groupBox_CLK.PerformLayout();
            this.groupBox_Params.ResumeLayout(false);
            this.groupBox_Params.PerformLayout();
            this.groupBox_Time.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
