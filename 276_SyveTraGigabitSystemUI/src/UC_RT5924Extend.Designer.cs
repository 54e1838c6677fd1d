namespace SyveTra.GigabitSystem.UI
{
    partial class UC_RT5924Extend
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
            this.groupBox_GroupOne = new System.Windows.Forms.GroupBox();
            this.groupBox_groupThr = new System.Windows.Forms.GroupBox();
            this.label_chargingTime = new System.Windows.Forms.Label();
            this.checkBox_BlueStar = new System.Windows.Forms.CheckBox();
            this.checkBox_GreenStar = new System.Windows.Forms.CheckBox();
            this.checkBox_RedStar = new System.Windows.Forms.CheckBox();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.numericUpDown_time = new System.Windows.Forms.NumericUpDown();
            this.label_Time = new System.Windows.Forms.Label();
            this.label_OtherScanValue = new System.Windows.Forms.Label();
            this.label_firstScanValue = new System.Windows.Forms.Label();
            this.groupBox_groupTwo = new System.Windows.Forms.GroupBox();
            this.label_lowGrayBlue = new System.Windows.Forms.Label();
            this.label_lowGrayGreen = new System.Windows.Forms.Label();
            this.label_lowGrayRed = new System.Windows.Forms.Label();
            this.numericUpDown_Green = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Blue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Red = new System.Windows.Forms.NumericUpDown();
            this.label_ScanGreen = new System.Windows.Forms.Label();
            this.label_ScanBlue = new System.Windows.Forms.Label();
            this.label_ScanRed = new System.Windows.Forms.Label();
            this.label_otherScanData = new System.Windows.Forms.Label();
            this.numericUpDown_otherScanCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_firstScanCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_FirstScan = new System.Windows.Forms.Label();
            this.checkBox_LowGrayStar = new System.Windows.Forms.CheckBox();
            this.groupBox_GroupOne.SuspendLayout();
            this.groupBox_groupThr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time)).BeginInit();
            this.groupBox_groupTwo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Blue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_otherScanCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_firstScanCompensation)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_GroupOne
            // 
            this.groupBox_GroupOne.Controls.Add(this.groupBox_groupThr);
            this.groupBox_GroupOne.Controls.Add(this.label_OtherScanValue);
            this.groupBox_GroupOne.Controls.Add(this.label_firstScanValue);
            this.groupBox_GroupOne.Controls.Add(this.groupBox_groupTwo);
            this.groupBox_GroupOne.Controls.Add(this.label_otherScanData);
            this.groupBox_GroupOne.Controls.Add(this.numericUpDown_otherScanCompensation);
            this.groupBox_GroupOne.Controls.Add(this.numericUpDown_firstScanCompensation);
            this.groupBox_GroupOne.Controls.Add(this.label_FirstScan);
            this.groupBox_GroupOne.Controls.Add(this.checkBox_LowGrayStar);
            this.groupBox_GroupOne.Location = new System.Drawing.Point(3, 3);
            this.groupBox_GroupOne.Name = "groupBox_GroupOne";
            this.groupBox_GroupOne.Size = new System.Drawing.Size(423, 324);
            this.groupBox_GroupOne.TabIndex = 0;
            this.groupBox_GroupOne.TabStop = false;
            this.groupBox_GroupOne.Text = "低灰补偿";
            // 
            // groupBox_groupThr
            // 
            this.groupBox_groupThr.Controls.Add(this.label_chargingTime);
            this.groupBox_groupThr.Controls.Add(this.checkBox_BlueStar);
            this.groupBox_groupThr.Controls.Add(this.checkBox_GreenStar);
            this.groupBox_groupThr.Controls.Add(this.checkBox_RedStar);
            this.groupBox_groupThr.Controls.Add(this.label_chainGreen);
            this.groupBox_groupThr.Controls.Add(this.label_chainBue);
            this.groupBox_groupThr.Controls.Add(this.label_chainRed);
            this.groupBox_groupThr.Controls.Add(this.numericUpDown_time);
            this.groupBox_groupThr.Controls.Add(this.label_Time);
            this.groupBox_groupThr.Location = new System.Drawing.Point(6, 208);
            this.groupBox_groupThr.Name = "groupBox_groupThr";
            this.groupBox_groupThr.Size = new System.Drawing.Size(411, 110);
            this.groupBox_groupThr.TabIndex = 1;
            this.groupBox_groupThr.TabStop = false;
            this.groupBox_groupThr.Text = "信道预充";
            // 
            // label_chargingTime
            // 
            this.label_chargingTime.AutoSize = true;
            this.label_chargingTime.Location = new System.Drawing.Point(228, 22);
            this.label_chargingTime.Name = "label_chargingTime";
            this.label_chargingTime.Size = new System.Drawing.Size(29, 12);
            this.label_chargingTime.TabIndex = 98;
            this.label_chargingTime.Text = "0~10";
            this.label_chargingTime.Visible = false;
            // 
            // checkBox_BlueStar
            // 
            this.checkBox_BlueStar.AutoEllipsis = true;
            this.checkBox_BlueStar.Location = new System.Drawing.Point(296, 79);
            this.checkBox_BlueStar.Name = "checkBox_BlueStar";
            this.checkBox_BlueStar.Size = new System.Drawing.Size(80, 20);
            this.checkBox_BlueStar.TabIndex = 97;
            this.checkBox_BlueStar.Text = "启用";
            this.checkBox_BlueStar.UseVisualStyleBackColor = true;
            this.checkBox_BlueStar.CheckedChanged += new System.EventHandler(this.checkBox_BlueStar_CheckedChanged);
            // 
            // checkBox_GreenStar
            // 
            this.checkBox_GreenStar.AutoEllipsis = true;
            this.checkBox_GreenStar.Location = new System.Drawing.Point(150, 79);
            this.checkBox_GreenStar.Name = "checkBox_GreenStar";
            this.checkBox_GreenStar.Size = new System.Drawing.Size(80, 20);
            this.checkBox_GreenStar.TabIndex = 96;
            this.checkBox_GreenStar.Text = "启用";
            this.checkBox_GreenStar.UseVisualStyleBackColor = true;
            this.checkBox_GreenStar.CheckedChanged += new System.EventHandler(this.checkBox_GreenStar_CheckedChanged);
            // 
            // checkBox_RedStar
            // 
            this.checkBox_RedStar.AutoEllipsis = true;
            this.checkBox_RedStar.Location = new System.Drawing.Point(20, 79);
            this.checkBox_RedStar.Name = "checkBox_RedStar";
            this.checkBox_RedStar.Size = new System.Drawing.Size(80, 20);
            this.checkBox_RedStar.TabIndex = 95;
            this.checkBox_RedStar.Text = "启用";
            this.checkBox_RedStar.UseVisualStyleBackColor = true;
            this.checkBox_RedStar.CheckedChanged += new System.EventHandler(this.checkBox_RedStar_CheckedChanged);
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(158, 54);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(100, 20);
            this.label_chainGreen.TabIndex = 94;
            this.label_chainGreen.Text = "绿芯片";
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(290, 54);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(100, 20);
            this.label_chainBue.TabIndex = 93;
            this.label_chainBue.Text = "蓝芯片";
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(26, 54);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(100, 20);
            this.label_chainRed.TabIndex = 92;
            this.label_chainRed.Text = "红芯片";
            // 
            // numericUpDown_time
            // 
            this.numericUpDown_time.Location = new System.Drawing.Point(156, 17);
            this.numericUpDown_time.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_time.Name = "numericUpDown_time";
            this.numericUpDown_time.Size = new System.Drawing.Size(66, 21);
            this.numericUpDown_time.TabIndex = 91;
            this.numericUpDown_time.Visible = false;
            this.numericUpDown_time.ValueChanged += new System.EventHandler(this.numericUpDown_time_ValueChanged);
            // 
            // label_Time
            // 
            this.label_Time.AutoEllipsis = true;
            this.label_Time.Location = new System.Drawing.Point(14, 17);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(132, 22);
            this.label_Time.TabIndex = 83;
            this.label_Time.Text = "充电时间：";
            this.label_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Time.Visible = false;
            // 
            // label_OtherScanValue
            // 
            this.label_OtherScanValue.AutoSize = true;
            this.label_OtherScanValue.Location = new System.Drawing.Point(350, 76);
            this.label_OtherScanValue.Name = "label_OtherScanValue";
            this.label_OtherScanValue.Size = new System.Drawing.Size(29, 12);
            this.label_OtherScanValue.TabIndex = 88;
            this.label_OtherScanValue.Text = "1~10";
            // 
            // label_firstScanValue
            // 
            this.label_firstScanValue.AutoSize = true;
            this.label_firstScanValue.Location = new System.Drawing.Point(350, 50);
            this.label_firstScanValue.Name = "label_firstScanValue";
            this.label_firstScanValue.Size = new System.Drawing.Size(29, 12);
            this.label_firstScanValue.TabIndex = 87;
            this.label_firstScanValue.Text = "1~10";
            // 
            // groupBox_groupTwo
            // 
            this.groupBox_groupTwo.Controls.Add(this.label_lowGrayBlue);
            this.groupBox_groupTwo.Controls.Add(this.label_lowGrayGreen);
            this.groupBox_groupTwo.Controls.Add(this.label_lowGrayRed);
            this.groupBox_groupTwo.Controls.Add(this.numericUpDown_Green);
            this.groupBox_groupTwo.Controls.Add(this.numericUpDown_Blue);
            this.groupBox_groupTwo.Controls.Add(this.numericUpDown_Red);
            this.groupBox_groupTwo.Controls.Add(this.label_ScanGreen);
            this.groupBox_groupTwo.Controls.Add(this.label_ScanBlue);
            this.groupBox_groupTwo.Controls.Add(this.label_ScanRed);
            this.groupBox_groupTwo.Location = new System.Drawing.Point(7, 99);
            this.groupBox_groupTwo.Name = "groupBox_groupTwo";
            this.groupBox_groupTwo.Size = new System.Drawing.Size(411, 105);
            this.groupBox_groupTwo.TabIndex = 86;
            this.groupBox_groupTwo.TabStop = false;
            this.groupBox_groupTwo.Text = "补偿幅度";
            // 
            // label_lowGrayBlue
            // 
            this.label_lowGrayBlue.AutoSize = true;
            this.label_lowGrayBlue.Location = new System.Drawing.Point(351, 68);
            this.label_lowGrayBlue.Name = "label_lowGrayBlue";
            this.label_lowGrayBlue.Size = new System.Drawing.Size(23, 12);
            this.label_lowGrayBlue.TabIndex = 94;
            this.label_lowGrayBlue.Text = "0~9";
            // 
            // label_lowGrayGreen
            // 
            this.label_lowGrayGreen.AutoSize = true;
            this.label_lowGrayGreen.Location = new System.Drawing.Point(214, 68);
            this.label_lowGrayGreen.Name = "label_lowGrayGreen";
            this.label_lowGrayGreen.Size = new System.Drawing.Size(23, 12);
            this.label_lowGrayGreen.TabIndex = 93;
            this.label_lowGrayGreen.Text = "0~9";
            // 
            // label_lowGrayRed
            // 
            this.label_lowGrayRed.AutoSize = true;
            this.label_lowGrayRed.Location = new System.Drawing.Point(86, 68);
            this.label_lowGrayRed.Name = "label_lowGrayRed";
            this.label_lowGrayRed.Size = new System.Drawing.Size(23, 12);
            this.label_lowGrayRed.TabIndex = 92;
            this.label_lowGrayRed.Text = "0~9";
            // 
            // numericUpDown_Green
            // 
            this.numericUpDown_Green.Location = new System.Drawing.Point(142, 63);
            this.numericUpDown_Green.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_Green.Name = "numericUpDown_Green";
            this.numericUpDown_Green.Size = new System.Drawing.Size(66, 21);
            this.numericUpDown_Green.TabIndex = 91;
            this.numericUpDown_Green.ValueChanged += new System.EventHandler(this.numericUpDown_Green_ValueChanged);
            // 
            // numericUpDown_Blue
            // 
            this.numericUpDown_Blue.Location = new System.Drawing.Point(279, 63);
            this.numericUpDown_Blue.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_Blue.Name = "numericUpDown_Blue";
            this.numericUpDown_Blue.Size = new System.Drawing.Size(66, 21);
            this.numericUpDown_Blue.TabIndex = 90;
            this.numericUpDown_Blue.ValueChanged += new System.EventHandler(this.numericUpDown_Blue_ValueChanged);
            // 
            // numericUpDown_Red
            // 
            this.numericUpDown_Red.Location = new System.Drawing.Point(14, 63);
            this.numericUpDown_Red.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_Red.Name = "numericUpDown_Red";
            this.numericUpDown_Red.Size = new System.Drawing.Size(66, 21);
            this.numericUpDown_Red.TabIndex = 89;
            this.numericUpDown_Red.ValueChanged += new System.EventHandler(this.numericUpDown_Red_ValueChanged);
            // 
            // label_ScanGreen
            // 
            this.label_ScanGreen.AutoEllipsis = true;
            this.label_ScanGreen.Location = new System.Drawing.Point(151, 29);
            this.label_ScanGreen.Name = "label_ScanGreen";
            this.label_ScanGreen.Size = new System.Drawing.Size(100, 20);
            this.label_ScanGreen.TabIndex = 88;
            this.label_ScanGreen.Text = "绿芯片";
            // 
            // label_ScanBlue
            // 
            this.label_ScanBlue.AutoEllipsis = true;
            this.label_ScanBlue.Location = new System.Drawing.Point(283, 29);
            this.label_ScanBlue.Name = "label_ScanBlue";
            this.label_ScanBlue.Size = new System.Drawing.Size(100, 20);
            this.label_ScanBlue.TabIndex = 87;
            this.label_ScanBlue.Text = "蓝芯片";
            // 
            // label_ScanRed
            // 
            this.label_ScanRed.AutoEllipsis = true;
            this.label_ScanRed.Location = new System.Drawing.Point(19, 29);
            this.label_ScanRed.Name = "label_ScanRed";
            this.label_ScanRed.Size = new System.Drawing.Size(100, 20);
            this.label_ScanRed.TabIndex = 86;
            this.label_ScanRed.Text = "红芯片";
            // 
            // label_otherScanData
            // 
            this.label_otherScanData.AutoEllipsis = true;
            this.label_otherScanData.Location = new System.Drawing.Point(14, 72);
            this.label_otherScanData.Name = "label_otherScanData";
            this.label_otherScanData.Size = new System.Drawing.Size(208, 22);
            this.label_otherScanData.TabIndex = 85;
            this.label_otherScanData.Text = "其他扫补偿时间：";
            // 
            // numericUpDown_otherScanCompensation
            // 
            this.numericUpDown_otherScanCompensation.Location = new System.Drawing.Point(228, 70);
            this.numericUpDown_otherScanCompensation.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_otherScanCompensation.Name = "numericUpDown_otherScanCompensation";
            this.numericUpDown_otherScanCompensation.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_otherScanCompensation.TabIndex = 84;
            this.numericUpDown_otherScanCompensation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_otherScanCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_otherScanCompensation_ValueChanged);
            // 
            // numericUpDown_firstScanCompensation
            // 
            this.numericUpDown_firstScanCompensation.Location = new System.Drawing.Point(228, 43);
            this.numericUpDown_firstScanCompensation.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_firstScanCompensation.Name = "numericUpDown_firstScanCompensation";
            this.numericUpDown_firstScanCompensation.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_firstScanCompensation.TabIndex = 83;
            this.numericUpDown_firstScanCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_firstScanCompensation_ValueChanged);
            // 
            // label_FirstScan
            // 
            this.label_FirstScan.AutoEllipsis = true;
            this.label_FirstScan.Location = new System.Drawing.Point(14, 40);
            this.label_FirstScan.Name = "label_FirstScan";
            this.label_FirstScan.Size = new System.Drawing.Size(208, 22);
            this.label_FirstScan.TabIndex = 82;
            this.label_FirstScan.Text = "第一扫补偿时间：";
            this.label_FirstScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_LowGrayStar
            // 
            this.checkBox_LowGrayStar.AutoEllipsis = true;
            this.checkBox_LowGrayStar.Location = new System.Drawing.Point(16, 21);
            this.checkBox_LowGrayStar.Name = "checkBox_LowGrayStar";
            this.checkBox_LowGrayStar.Size = new System.Drawing.Size(80, 20);
            this.checkBox_LowGrayStar.TabIndex = 0;
            this.checkBox_LowGrayStar.Text = "启用";
            this.checkBox_LowGrayStar.UseVisualStyleBackColor = true;
            this.checkBox_LowGrayStar.CheckedChanged += new System.EventHandler(this.checkBox_LowGrayStar_CheckedChanged);
            // 
            // UC_RT5924Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_GroupOne);
            this.Name = "UC_RT5924Extend";
            this.Size = new System.Drawing.Size(430, 331);
            this.Load += new System.EventHandler(this.UC_RT5924Extend_Load);
            this.groupBox_GroupOne.ResumeLayout(false);
            this.groupBox_GroupOne.PerformLayout();
            this.groupBox_groupThr.ResumeLayout(false);
            this.groupBox_groupThr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time)).EndInit();
            this.groupBox_groupTwo.ResumeLayout(false);
            this.groupBox_groupTwo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Blue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_otherScanCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_firstScanCompensation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_GroupOne;
        private System.Windows.Forms.CheckBox checkBox_LowGrayStar;
        private System.Windows.Forms.Label label_FirstScan;
        private System.Windows.Forms.NumericUpDown numericUpDown_firstScanCompensation;
        private System.Windows.Forms.Label label_otherScanData;
        private System.Windows.Forms.NumericUpDown numericUpDown_otherScanCompensation;
        private System.Windows.Forms.GroupBox groupBox_groupTwo;
        private System.Windows.Forms.Label label_ScanBlue;
        private System.Windows.Forms.Label label_ScanRed;
        private System.Windows.Forms.Label label_ScanGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_Green;
        private System.Windows.Forms.NumericUpDown numericUpDown_Blue;
        private System.Windows.Forms.NumericUpDown numericUpDown_Red;
        private System.Windows.Forms.GroupBox groupBox_groupThr;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.NumericUpDown numericUpDown_time;
        private System.Windows.Forms.CheckBox checkBox_BlueStar;
        private System.Windows.Forms.CheckBox checkBox_GreenStar;
        private System.Windows.Forms.CheckBox checkBox_RedStar;
        private System.Windows.Forms.Label label_OtherScanValue;
        private System.Windows.Forms.Label label_firstScanValue;
        private System.Windows.Forms.Label label_lowGrayGreen;
        private System.Windows.Forms.Label label_lowGrayRed;
        private System.Windows.Forms.Label label_lowGrayBlue;
        private System.Windows.Forms.Label label_chargingTime;
    }
}
