namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipUCS8603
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
            this.label_T1 = new System.Windows.Forms.Label();
            this.label_T0 = new System.Windows.Forms.Label();
            this.label_T1T = new System.Windows.Forms.Label();
            this.label_T0T = new System.Windows.Forms.Label();
            this.label_TH1 = new System.Windows.Forms.Label();
            this.label_TL1 = new System.Windows.Forms.Label();
            this.label_TH0 = new System.Windows.Forms.Label();
            this.label_TL0 = new System.Windows.Forms.Label();
            this.textBox_T0H = new System.Windows.Forms.TextBox();
            this.textBox_T1L = new System.Windows.Forms.TextBox();
            this.comboBox_GrayDepth = new System.Windows.Forms.ComboBox();
            this.checkBox_ChannelCheck = new System.Windows.Forms.CheckBox();
            this.label_ChannelCheck = new System.Windows.Forms.Label();
            this.textBox_T0L = new System.Windows.Forms.TextBox();
            this.textBox_T1H = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label_BPS
            // 
            this.label_BPS.AutoEllipsis = true;
            this.label_BPS.Location = new System.Drawing.Point(198, 50);
            this.label_BPS.Name = "label_BPS";
            this.label_BPS.Size = new System.Drawing.Size(59, 20);
            this.label_BPS.TabIndex = 146;
            this.label_BPS.Text = "Kbps";
            this.label_BPS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(98, 51);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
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
            // label_T1
            // 
            this.label_T1.AutoEllipsis = true;
            this.label_T1.Location = new System.Drawing.Point(293, 17);
            this.label_T1.Name = "label_T1";
            this.label_T1.Size = new System.Drawing.Size(84, 20);
            this.label_T1.TabIndex = 374;
            this.label_T1.Text = "一码周期:";
            this.label_T1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0
            // 
            this.label_T0.AutoEllipsis = true;
            this.label_T0.Location = new System.Drawing.Point(293, 110);
            this.label_T0.Name = "label_T0";
            this.label_T0.Size = new System.Drawing.Size(84, 20);
            this.label_T0.TabIndex = 375;
            this.label_T0.Text = "零码周期:";
            this.label_T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1T
            // 
            this.label_T1T.AutoEllipsis = true;
            this.label_T1T.Location = new System.Drawing.Point(383, 17);
            this.label_T1T.Name = "label_T1T";
            this.label_T1T.Size = new System.Drawing.Size(83, 20);
            this.label_T1T.TabIndex = 376;
            this.label_T1T.Text = "xx ns";
            // 
            // label_T0T
            // 
            this.label_T0T.AutoEllipsis = true;
            this.label_T0T.Location = new System.Drawing.Point(383, 112);
            this.label_T0T.Name = "label_T0T";
            this.label_T0T.Size = new System.Drawing.Size(83, 20);
            this.label_T0T.TabIndex = 377;
            this.label_T0T.Text = "xx ns";
            this.label_T0T.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TH1
            // 
            this.label_TH1.AutoEllipsis = true;
            this.label_TH1.Location = new System.Drawing.Point(293, 48);
            this.label_TH1.Name = "label_TH1";
            this.label_TH1.Size = new System.Drawing.Size(84, 20);
            this.label_TH1.TabIndex = 378;
            this.label_TH1.Text = "T1H:";
            this.label_TH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TL1
            // 
            this.label_TL1.AutoEllipsis = true;
            this.label_TL1.Location = new System.Drawing.Point(293, 79);
            this.label_TL1.Name = "label_TL1";
            this.label_TL1.Size = new System.Drawing.Size(84, 20);
            this.label_TL1.TabIndex = 379;
            this.label_TL1.Text = "T1L:";
            this.label_TL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TH0
            // 
            this.label_TH0.AutoEllipsis = true;
            this.label_TH0.Location = new System.Drawing.Point(293, 141);
            this.label_TH0.Name = "label_TH0";
            this.label_TH0.Size = new System.Drawing.Size(84, 20);
            this.label_TH0.TabIndex = 380;
            this.label_TH0.Text = "T0H:";
            this.label_TH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TL0
            // 
            this.label_TL0.AutoEllipsis = true;
            this.label_TL0.Location = new System.Drawing.Point(293, 172);
            this.label_TL0.Name = "label_TL0";
            this.label_TL0.Size = new System.Drawing.Size(84, 20);
            this.label_TL0.TabIndex = 381;
            this.label_TL0.Text = "T0L:";
            this.label_TL0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_T0H
            // 
            this.textBox_T0H.Enabled = false;
            this.textBox_T0H.Location = new System.Drawing.Point(383, 141);
            this.textBox_T0H.Name = "textBox_T0H";
            this.textBox_T0H.ReadOnly = true;
            this.textBox_T0H.Size = new System.Drawing.Size(83, 21);
            this.textBox_T0H.TabIndex = 399;
            // 
            // textBox_T1L
            // 
            this.textBox_T1L.Enabled = false;
            this.textBox_T1L.Location = new System.Drawing.Point(383, 79);
            this.textBox_T1L.Name = "textBox_T1L";
            this.textBox_T1L.ReadOnly = true;
            this.textBox_T1L.Size = new System.Drawing.Size(83, 21);
            this.textBox_T1L.TabIndex = 400;
            // 
            // comboBox_GrayDepth
            // 
            this.comboBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayDepth.FormattingEnabled = true;
            this.comboBox_GrayDepth.Location = new System.Drawing.Point(98, 18);
            this.comboBox_GrayDepth.Name = "comboBox_GrayDepth";
            this.comboBox_GrayDepth.Size = new System.Drawing.Size(83, 20);
            this.comboBox_GrayDepth.TabIndex = 401;
            this.comboBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayDepth_SelectedIndexChanged);
            // 
            // checkBox_ChannelCheck
            // 
            this.checkBox_ChannelCheck.AutoSize = true;
            this.checkBox_ChannelCheck.Location = new System.Drawing.Point(98, 88);
            this.checkBox_ChannelCheck.Name = "checkBox_ChannelCheck";
            this.checkBox_ChannelCheck.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ChannelCheck.TabIndex = 403;
            this.checkBox_ChannelCheck.Text = "开启";
            this.checkBox_ChannelCheck.UseVisualStyleBackColor = true;
            this.checkBox_ChannelCheck.CheckedChanged += new System.EventHandler(this.checkBox_ChannelCheck_CheckedChanged);
            // 
            // label_ChannelCheck
            // 
            this.label_ChannelCheck.AutoEllipsis = true;
            this.label_ChannelCheck.Location = new System.Drawing.Point(19, 86);
            this.label_ChannelCheck.Name = "label_ChannelCheck";
            this.label_ChannelCheck.Size = new System.Drawing.Size(71, 20);
            this.label_ChannelCheck.TabIndex = 402;
            this.label_ChannelCheck.Text = "通道检测：";
            this.label_ChannelCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_T0L
            // 
            this.textBox_T0L.Enabled = false;
            this.textBox_T0L.Location = new System.Drawing.Point(383, 173);
            this.textBox_T0L.Name = "textBox_T0L";
            this.textBox_T0L.ReadOnly = true;
            this.textBox_T0L.Size = new System.Drawing.Size(83, 21);
            this.textBox_T0L.TabIndex = 404;
            // 
            // textBox_T1H
            // 
            this.textBox_T1H.Enabled = false;
            this.textBox_T1H.Location = new System.Drawing.Point(383, 48);
            this.textBox_T1H.Name = "textBox_T1H";
            this.textBox_T1H.ReadOnly = true;
            this.textBox_T1H.Size = new System.Drawing.Size(83, 21);
            this.textBox_T1H.TabIndex = 405;
            // 
            // UC_Capability_ChipUCS8603
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.textBox_T1H);
            this.Controls.Add(this.textBox_T0L);
            this.Controls.Add(this.checkBox_ChannelCheck);
            this.Controls.Add(this.label_ChannelCheck);
            this.Controls.Add(this.comboBox_GrayDepth);
            this.Controls.Add(this.textBox_T1L);
            this.Controls.Add(this.textBox_T0H);
            this.Controls.Add(this.label_TL0);
            this.Controls.Add(this.label_TH0);
            this.Controls.Add(this.label_TL1);
            this.Controls.Add(this.label_TH1);
            this.Controls.Add(this.label_T0T);
            this.Controls.Add(this.label_T1T);
            this.Controls.Add(this.label_T0);
            this.Controls.Add(this.label_T1);
            this.Controls.Add(this.label_BPS);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock3001);
            this.Controls.Add(this.label_GrayDepth);
            this.Name = "UC_Capability_ChipUCS8603";
            this.Size = new System.Drawing.Size(579, 208);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip3001_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock3001;
        private System.Windows.Forms.Label label_GrayDepth;
        private System.Windows.Forms.Label label_BPS;
        private System.Windows.Forms.Label label_T1;
        private System.Windows.Forms.Label label_T0;
        private System.Windows.Forms.Label label_T1T;
        private System.Windows.Forms.Label label_T0T;
        private System.Windows.Forms.Label label_TH1;
        private System.Windows.Forms.Label label_TL1;
        private System.Windows.Forms.Label label_TH0;
        private System.Windows.Forms.Label label_TL0;
        private System.Windows.Forms.TextBox textBox_T0H;
        private System.Windows.Forms.TextBox textBox_T1L;
        private System.Windows.Forms.ComboBox comboBox_GrayDepth;
        private System.Windows.Forms.CheckBox checkBox_ChannelCheck;
        private System.Windows.Forms.Label label_ChannelCheck;
        private System.Windows.Forms.TextBox textBox_T0L;
        private System.Windows.Forms.TextBox textBox_T1H;
    }
}
