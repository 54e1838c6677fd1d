namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipHB200B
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
            this.label_BPS = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new System.Windows.Forms.ComboBox();
            this.label_ShiftClock3001 = new System.Windows.Forms.Label();
            this.label_GrayDepth = new System.Windows.Forms.Label();
            this.comboBox_GrayLevel = new System.Windows.Forms.TextBox();
            this.label_T1 = new System.Windows.Forms.Label();
            this.label_T0 = new System.Windows.Forms.Label();
            this.label_T1T = new System.Windows.Forms.Label();
            this.label_T0T = new System.Windows.Forms.Label();
            this.label_TH1 = new System.Windows.Forms.Label();
            this.label_TL1 = new System.Windows.Forms.Label();
            this.label_TH0 = new System.Windows.Forms.Label();
            this.label_TL0 = new System.Windows.Forms.Label();
            this.numUD_T1H = new System.Windows.Forms.NumericUpDown();
            this.numUD_T0L = new System.Windows.Forms.NumericUpDown();
            this.label_T1H = new System.Windows.Forms.Label();
            this.label_T1L = new System.Windows.Forms.Label();
            this.label_T0H = new System.Windows.Forms.Label();
            this.label_T0L = new System.Windows.Forms.Label();
            this.comboBox_T0L = new System.Windows.Forms.TextBox();
            this.comboBox_T1L = new System.Windows.Forms.TextBox();
            this.checkBox_myBTL = new System.Windows.Forms.CheckBox();
            this.numericUpDown_myShiftClock = new System.Windows.Forms.NumericUpDown();
            this.label_WorkingMode = new System.Windows.Forms.Label();
            this.comboBox_WorkingMode = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_AntiInterferenceEn = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T1H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T0L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_myShiftClock)).BeginInit();
            this.SuspendLayout();
            // 
            // label_BPS
            // 
            this.label_BPS.AutoEllipsis = true;
            this.label_BPS.Location = new System.Drawing.Point(209, 50);
            this.label_BPS.Name = "label_BPS";
            this.label_BPS.Size = new System.Drawing.Size(59, 20);
            this.label_BPS.TabIndex = 146;
            this.label_BPS.Text = "Kbps";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(98, 48);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(105, 20);
            this.comboBox_ShiftClock.TabIndex = 133;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock3001
            // 
            this.label_ShiftClock3001.AutoEllipsis = true;
            this.label_ShiftClock3001.Location = new System.Drawing.Point(19, 50);
            this.label_ShiftClock3001.Name = "label_ShiftClock3001";
            this.label_ShiftClock3001.Size = new System.Drawing.Size(71, 20);
            this.label_ShiftClock3001.TabIndex = 140;
            this.label_ShiftClock3001.Text = "波特率:";
            this.label_ShiftClock3001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new System.Drawing.Point(19, 17);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new System.Drawing.Size(73, 20);
            this.label_GrayDepth.TabIndex = 139;
            this.label_GrayDepth.Text = "灰度级数:";
            this.label_GrayDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayLevel
            // 
            this.comboBox_GrayLevel.Enabled = false;
            this.comboBox_GrayLevel.Location = new System.Drawing.Point(98, 17);
            this.comboBox_GrayLevel.Name = "comboBox_GrayLevel";
            this.comboBox_GrayLevel.ReadOnly = true;
            this.comboBox_GrayLevel.Size = new System.Drawing.Size(105, 21);
            this.comboBox_GrayLevel.TabIndex = 371;
            // 
            // label_T1
            // 
            this.label_T1.AutoEllipsis = true;
            this.label_T1.Location = new System.Drawing.Point(293, 10);
            this.label_T1.Name = "label_T1";
            this.label_T1.Size = new System.Drawing.Size(73, 20);
            this.label_T1.TabIndex = 374;
            this.label_T1.Text = "一码周期:";
            this.label_T1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0
            // 
            this.label_T0.AutoEllipsis = true;
            this.label_T0.Location = new System.Drawing.Point(293, 80);
            this.label_T0.Name = "label_T0";
            this.label_T0.Size = new System.Drawing.Size(73, 20);
            this.label_T0.TabIndex = 375;
            this.label_T0.Text = "零码周期:";
            this.label_T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1T
            // 
            this.label_T1T.AutoEllipsis = true;
            this.label_T1T.Location = new System.Drawing.Point(375, 12);
            this.label_T1T.Name = "label_T1T";
            this.label_T1T.Size = new System.Drawing.Size(59, 17);
            this.label_T1T.TabIndex = 376;
            this.label_T1T.Text = "xx ns";
            // 
            // label_T0T
            // 
            this.label_T0T.AutoEllipsis = true;
            this.label_T0T.Location = new System.Drawing.Point(370, 84);
            this.label_T0T.Name = "label_T0T";
            this.label_T0T.Size = new System.Drawing.Size(59, 20);
            this.label_T0T.TabIndex = 377;
            this.label_T0T.Text = "xx ns";
            // 
            // label_TH1
            // 
            this.label_TH1.AutoEllipsis = true;
            this.label_TH1.Location = new System.Drawing.Point(323, 33);
            this.label_TH1.Name = "label_TH1";
            this.label_TH1.Size = new System.Drawing.Size(29, 20);
            this.label_TH1.TabIndex = 378;
            this.label_TH1.Text = "T1H:";
            this.label_TH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TL1
            // 
            this.label_TL1.AutoEllipsis = true;
            this.label_TL1.Location = new System.Drawing.Point(322, 54);
            this.label_TL1.Name = "label_TL1";
            this.label_TL1.Size = new System.Drawing.Size(31, 20);
            this.label_TL1.TabIndex = 379;
            this.label_TL1.Text = "T1L:";
            this.label_TL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TH0
            // 
            this.label_TH0.AutoEllipsis = true;
            this.label_TH0.Location = new System.Drawing.Point(322, 104);
            this.label_TH0.Name = "label_TH0";
            this.label_TH0.Size = new System.Drawing.Size(30, 20);
            this.label_TH0.TabIndex = 380;
            this.label_TH0.Text = "T0H:";
            this.label_TH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TL0
            // 
            this.label_TL0.AutoEllipsis = true;
            this.label_TL0.Location = new System.Drawing.Point(323, 129);
            this.label_TL0.Name = "label_TL0";
            this.label_TL0.Size = new System.Drawing.Size(30, 20);
            this.label_TL0.TabIndex = 381;
            this.label_TL0.Text = "T0L:";
            this.label_TL0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_T1H
            // 
            this.numUD_T1H.Location = new System.Drawing.Point(372, 32);
            this.numUD_T1H.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_T1H.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_T1H.Name = "numUD_T1H";
            this.numUD_T1H.Size = new System.Drawing.Size(83, 21);
            this.numUD_T1H.TabIndex = 391;
            this.numUD_T1H.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_T1H.ValueChanged += new System.EventHandler(this.numUD_T1H_ValueChanged);
            // 
            // numUD_T0L
            // 
            this.numUD_T0L.Location = new System.Drawing.Point(372, 128);
            this.numUD_T0L.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_T0L.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_T0L.Name = "numUD_T0L";
            this.numUD_T0L.Size = new System.Drawing.Size(83, 21);
            this.numUD_T0L.TabIndex = 393;
            this.numUD_T0L.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_T0L.ValueChanged += new System.EventHandler(this.numUD_T0L_ValueChanged);
            // 
            // label_T1H
            // 
            this.label_T1H.AutoEllipsis = true;
            this.label_T1H.Location = new System.Drawing.Point(479, 34);
            this.label_T1H.Name = "label_T1H";
            this.label_T1H.Size = new System.Drawing.Size(96, 21);
            this.label_T1H.TabIndex = 395;
            this.label_T1H.Text = "* 8 = xxx";
            // 
            // label_T1L
            // 
            this.label_T1L.AutoEllipsis = true;
            this.label_T1L.Location = new System.Drawing.Point(479, 60);
            this.label_T1L.Name = "label_T1L";
            this.label_T1L.Size = new System.Drawing.Size(96, 23);
            this.label_T1L.TabIndex = 396;
            this.label_T1L.Text = "* 8 = xxx";
            // 
            // label_T0H
            // 
            this.label_T0H.AutoEllipsis = true;
            this.label_T0H.Location = new System.Drawing.Point(479, 105);
            this.label_T0H.Name = "label_T0H";
            this.label_T0H.Size = new System.Drawing.Size(96, 19);
            this.label_T0H.TabIndex = 397;
            this.label_T0H.Text = "* 8 = xxx";
            // 
            // label_T0L
            // 
            this.label_T0L.AutoEllipsis = true;
            this.label_T0L.Location = new System.Drawing.Point(479, 132);
            this.label_T0L.Name = "label_T0L";
            this.label_T0L.Size = new System.Drawing.Size(96, 19);
            this.label_T0L.TabIndex = 398;
            this.label_T0L.Text = "* 8 = xxx";
            // 
            // comboBox_T0L
            // 
            this.comboBox_T0L.Enabled = false;
            this.comboBox_T0L.Location = new System.Drawing.Point(372, 104);
            this.comboBox_T0L.Name = "comboBox_T0L";
            this.comboBox_T0L.ReadOnly = true;
            this.comboBox_T0L.Size = new System.Drawing.Size(83, 21);
            this.comboBox_T0L.TabIndex = 399;
            // 
            // comboBox_T1L
            // 
            this.comboBox_T1L.Enabled = false;
            this.comboBox_T1L.Location = new System.Drawing.Point(372, 56);
            this.comboBox_T1L.Name = "comboBox_T1L";
            this.comboBox_T1L.ReadOnly = true;
            this.comboBox_T1L.Size = new System.Drawing.Size(83, 21);
            this.comboBox_T1L.TabIndex = 400;
            // 
            // checkBox_myBTL
            // 
            this.checkBox_myBTL.AutoSize = true;
            this.checkBox_myBTL.Location = new System.Drawing.Point(21, 87);
            this.checkBox_myBTL.Name = "checkBox_myBTL";
            this.checkBox_myBTL.Size = new System.Drawing.Size(120, 16);
            this.checkBox_myBTL.TabIndex = 401;
            this.checkBox_myBTL.Text = "开启自定义波特率";
            this.checkBox_myBTL.UseVisualStyleBackColor = true;
            this.checkBox_myBTL.Click += new System.EventHandler(this.checkBox_myBTL_Click);
            // 
            // numericUpDown_myShiftClock
            // 
            this.numericUpDown_myShiftClock.Location = new System.Drawing.Point(98, 48);
            this.numericUpDown_myShiftClock.Maximum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.numericUpDown_myShiftClock.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDown_myShiftClock.Name = "numericUpDown_myShiftClock";
            this.numericUpDown_myShiftClock.Size = new System.Drawing.Size(105, 21);
            this.numericUpDown_myShiftClock.TabIndex = 402;
            this.numericUpDown_myShiftClock.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDown_myShiftClock.ValueChanged += new System.EventHandler(this.numericUpDown_myShiftClock_ValueChanged);
            // 
            // label_WorkingMode
            // 
            this.label_WorkingMode.AutoEllipsis = true;
            this.label_WorkingMode.Location = new System.Drawing.Point(19, 115);
            this.label_WorkingMode.Name = "label_WorkingMode";
            this.label_WorkingMode.Size = new System.Drawing.Size(71, 20);
            this.label_WorkingMode.TabIndex = 403;
            this.label_WorkingMode.Text = "工作模式:";
            this.label_WorkingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_WorkingMode
            // 
            this.comboBox_WorkingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WorkingMode.FormattingEnabled = true;
            this.comboBox_WorkingMode.Location = new System.Drawing.Point(98, 115);
            this.comboBox_WorkingMode.Name = "comboBox_WorkingMode";
            this.comboBox_WorkingMode.Size = new System.Drawing.Size(105, 20);
            this.comboBox_WorkingMode.TabIndex = 451;
            this.comboBox_WorkingMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_WorkingMode_SelectedIndexChanged);
            // 
            // checkBox_AntiInterferenceEn
            // 
            this.checkBox_AntiInterferenceEn.AutoSize = true;
            this.checkBox_AntiInterferenceEn.Location = new System.Drawing.Point(21, 150);
            this.checkBox_AntiInterferenceEn.Name = "checkBox_AntiInterferenceEn";
            this.checkBox_AntiInterferenceEn.Size = new System.Drawing.Size(84, 16);
            this.checkBox_AntiInterferenceEn.TabIndex = 452;
            this.checkBox_AntiInterferenceEn.Text = "抗干扰开启";
            this.checkBox_AntiInterferenceEn.UseVisualStyleBackColor = true;
            this.checkBox_AntiInterferenceEn.CheckedChanged += new System.EventHandler(this.checkBox_AntiInterferenceEn_CheckedChanged);
            // 
            // UC_Capability_ChipHB200B
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.checkBox_AntiInterferenceEn);
            this.Controls.Add(this.comboBox_WorkingMode);
            this.Controls.Add(this.label_WorkingMode);
            this.Controls.Add(this.checkBox_myBTL);
            this.Controls.Add(this.comboBox_T1L);
            this.Controls.Add(this.comboBox_T0L);
            this.Controls.Add(this.label_T0L);
            this.Controls.Add(this.label_T0H);
            this.Controls.Add(this.label_T1L);
            this.Controls.Add(this.label_T1H);
            this.Controls.Add(this.numUD_T0L);
            this.Controls.Add(this.numUD_T1H);
            this.Controls.Add(this.label_TL0);
            this.Controls.Add(this.label_TH0);
            this.Controls.Add(this.label_TL1);
            this.Controls.Add(this.label_TH1);
            this.Controls.Add(this.label_T0T);
            this.Controls.Add(this.label_T1T);
            this.Controls.Add(this.label_T0);
            this.Controls.Add(this.label_T1);
            this.Controls.Add(this.comboBox_GrayLevel);
            this.Controls.Add(this.label_BPS);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock3001);
            this.Controls.Add(this.label_GrayDepth);
            this.Controls.Add(this.numericUpDown_myShiftClock);
            this.Name = "UC_Capability_ChipHB200B";
            this.Size = new System.Drawing.Size(579, 208);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip3001_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T1H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T0L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_myShiftClock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock3001;
        private System.Windows.Forms.Label label_GrayDepth;
        private System.Windows.Forms.Label label_BPS;
        private System.Windows.Forms.TextBox comboBox_GrayLevel;
        private System.Windows.Forms.Label label_T1;
        private System.Windows.Forms.Label label_T0;
        private System.Windows.Forms.Label label_T1T;
        private System.Windows.Forms.Label label_T0T;
        private System.Windows.Forms.Label label_TH1;
        private System.Windows.Forms.Label label_TL1;
        private System.Windows.Forms.Label label_TH0;
        private System.Windows.Forms.Label label_TL0;
        private System.Windows.Forms.NumericUpDown numUD_T1H;
        private System.Windows.Forms.NumericUpDown numUD_T0L;
        private System.Windows.Forms.Label label_T1H;
        private System.Windows.Forms.Label label_T1L;
        private System.Windows.Forms.Label label_T0H;
        private System.Windows.Forms.Label label_T0L;
        private System.Windows.Forms.TextBox comboBox_T0L;
        private System.Windows.Forms.TextBox comboBox_T1L;
        private System.Windows.Forms.CheckBox checkBox_myBTL;
        private System.Windows.Forms.NumericUpDown numericUpDown_myShiftClock;
        private System.Windows.Forms.Label label_WorkingMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_WorkingMode;
        private System.Windows.Forms.CheckBox checkBox_AntiInterferenceEn;
    }
}
