namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_SetPointCheckTime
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_everyDay = new System.Windows.Forms.RadioButton();
            this.groupBox_CheckModle = new System.Windows.Forms.GroupBox();
            this.radioButton_mouth = new System.Windows.Forms.RadioButton();
            this.radioButton_week = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel_Set = new System.Windows.Forms.TableLayoutPanel();
            this.panel_day = new System.Windows.Forms.Panel();
            this.numericUpDown_SomeDay = new System.Windows.Forms.NumericUpDown();
            this.label_SomeDay = new System.Windows.Forms.Label();
            this.panel_Week = new System.Windows.Forms.Panel();
            this.radioButton_Sunday = new System.Windows.Forms.RadioButton();
            this.radioButton_Saturday = new System.Windows.Forms.RadioButton();
            this.radioButton_Friday = new System.Windows.Forms.RadioButton();
            this.radioButton_Thursday = new System.Windows.Forms.RadioButton();
            this.radioButton_Wednesday = new System.Windows.Forms.RadioButton();
            this.radioButton_Tuesday = new System.Windows.Forms.RadioButton();
            this.radioButton_Monday = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dateTimePicker_Time = new System.Windows.Forms.DateTimePicker();
            this.label_Time = new System.Windows.Forms.Label();
            this.crystalButton_Ok = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.groupBox_EMail = new System.Windows.Forms.GroupBox();
            this.checkBox_ErrCount = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ErrCount = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Persent = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_Persent = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Open = new System.Windows.Forms.CheckBox();
            this.groupBox_CheckModle.SuspendLayout();
            this.tableLayoutPanel_Set.SuspendLayout();
            this.panel_day.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SomeDay)).BeginInit();
            this.panel_Week.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox_EMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Persent)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButton_everyDay
            // 
            this.radioButton_everyDay.Location = new System.Drawing.Point(10, 20);
            this.radioButton_everyDay.Name = "radioButton_everyDay";
            this.radioButton_everyDay.Size = new System.Drawing.Size(77, 24);
            this.radioButton_everyDay.TabIndex = 0;
            this.radioButton_everyDay.TabStop = true;
            this.radioButton_everyDay.Text = "每天";
            this.radioButton_everyDay.UseVisualStyleBackColor = true;
            this.radioButton_everyDay.CheckedChanged += new System.EventHandler(this.radioButton_everyDay_CheckedChanged);
            // 
            // groupBox_CheckModle
            // 
            this.groupBox_CheckModle.Controls.Add(this.radioButton_mouth);
            this.groupBox_CheckModle.Controls.Add(this.radioButton_week);
            this.groupBox_CheckModle.Controls.Add(this.radioButton_everyDay);
            this.groupBox_CheckModle.Location = new System.Drawing.Point(3, 35);
            this.groupBox_CheckModle.Name = "groupBox_CheckModle";
            this.groupBox_CheckModle.Size = new System.Drawing.Size(338, 57);
            this.groupBox_CheckModle.TabIndex = 1;
            this.groupBox_CheckModle.TabStop = false;
            this.groupBox_CheckModle.Text = "时间模式";
            // 
            // radioButton_mouth
            // 
            this.radioButton_mouth.Location = new System.Drawing.Point(248, 20);
            this.radioButton_mouth.Name = "radioButton_mouth";
            this.radioButton_mouth.Size = new System.Drawing.Size(82, 16);
            this.radioButton_mouth.TabIndex = 2;
            this.radioButton_mouth.TabStop = true;
            this.radioButton_mouth.Text = "每月";
            this.radioButton_mouth.UseVisualStyleBackColor = true;
            this.radioButton_mouth.CheckedChanged += new System.EventHandler(this.radioButton_mouth_CheckedChanged);
            // 
            // radioButton_week
            // 
            this.radioButton_week.Location = new System.Drawing.Point(134, 24);
            this.radioButton_week.Name = "radioButton_week";
            this.radioButton_week.Size = new System.Drawing.Size(65, 16);
            this.radioButton_week.TabIndex = 1;
            this.radioButton_week.TabStop = true;
            this.radioButton_week.Text = "每周";
            this.radioButton_week.UseVisualStyleBackColor = true;
            this.radioButton_week.CheckedChanged += new System.EventHandler(this.radioButton_week_CheckedChanged);
            // 
            // tableLayoutPanel_Set
            // 
            this.tableLayoutPanel_Set.ColumnCount = 1;
            this.tableLayoutPanel_Set.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Set.Controls.Add(this.panel_day, 0, 0);
            this.tableLayoutPanel_Set.Controls.Add(this.panel_Week, 0, 1);
            this.tableLayoutPanel_Set.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel_Set.Location = new System.Drawing.Point(3, 98);
            this.tableLayoutPanel_Set.Name = "tableLayoutPanel_Set";
            this.tableLayoutPanel_Set.RowCount = 3;
            this.tableLayoutPanel_Set.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Set.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Set.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_Set.Size = new System.Drawing.Size(338, 180);
            this.tableLayoutPanel_Set.TabIndex = 2;
            // 
            // panel_day
            // 
            this.panel_day.Controls.Add(this.numericUpDown_SomeDay);
            this.panel_day.Controls.Add(this.label_SomeDay);
            this.panel_day.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_day.Location = new System.Drawing.Point(3, 3);
            this.panel_day.Name = "panel_day";
            this.panel_day.Size = new System.Drawing.Size(332, 42);
            this.panel_day.TabIndex = 0;
            // 
            // numericUpDown_SomeDay
            // 
            this.numericUpDown_SomeDay.Location = new System.Drawing.Point(131, 9);
            this.numericUpDown_SomeDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_SomeDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SomeDay.Name = "numericUpDown_SomeDay";
            this.numericUpDown_SomeDay.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_SomeDay.TabIndex = 3;
            this.numericUpDown_SomeDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_SomeDay
            // 
            this.label_SomeDay.Location = new System.Drawing.Point(7, 9);
            this.label_SomeDay.Name = "label_SomeDay";
            this.label_SomeDay.Size = new System.Drawing.Size(89, 23);
            this.label_SomeDay.TabIndex = 2;
            this.label_SomeDay.Text = "几号：";
            // 
            // panel_Week
            // 
            this.panel_Week.Controls.Add(this.radioButton_Sunday);
            this.panel_Week.Controls.Add(this.radioButton_Saturday);
            this.panel_Week.Controls.Add(this.radioButton_Friday);
            this.panel_Week.Controls.Add(this.radioButton_Thursday);
            this.panel_Week.Controls.Add(this.radioButton_Wednesday);
            this.panel_Week.Controls.Add(this.radioButton_Tuesday);
            this.panel_Week.Controls.Add(this.radioButton_Monday);
            this.panel_Week.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Week.Location = new System.Drawing.Point(3, 51);
            this.panel_Week.Name = "panel_Week";
            this.panel_Week.Size = new System.Drawing.Size(332, 84);
            this.panel_Week.TabIndex = 1;
            // 
            // radioButton_Sunday
            // 
            this.radioButton_Sunday.Location = new System.Drawing.Point(170, 42);
            this.radioButton_Sunday.Name = "radioButton_Sunday";
            this.radioButton_Sunday.Size = new System.Drawing.Size(77, 24);
            this.radioButton_Sunday.TabIndex = 7;
            this.radioButton_Sunday.TabStop = true;
            this.radioButton_Sunday.Text = "周日";
            this.radioButton_Sunday.UseVisualStyleBackColor = true;
            this.radioButton_Sunday.CheckedChanged += new System.EventHandler(this.radioButton_Sunday_CheckedChanged);
            // 
            // radioButton_Saturday
            // 
            this.radioButton_Saturday.Location = new System.Drawing.Point(90, 42);
            this.radioButton_Saturday.Name = "radioButton_Saturday";
            this.radioButton_Saturday.Size = new System.Drawing.Size(77, 24);
            this.radioButton_Saturday.TabIndex = 6;
            this.radioButton_Saturday.TabStop = true;
            this.radioButton_Saturday.Text = "周六";
            this.radioButton_Saturday.UseVisualStyleBackColor = true;
            this.radioButton_Saturday.CheckedChanged += new System.EventHandler(this.radioButton_Saturday_CheckedChanged);
            // 
            // radioButton_Friday
            // 
            this.radioButton_Friday.Location = new System.Drawing.Point(9, 42);
            this.radioButton_Friday.Name = "radioButton_Friday";
            this.radioButton_Friday.Size = new System.Drawing.Size(77, 24);
            this.radioButton_Friday.TabIndex = 5;
            this.radioButton_Friday.TabStop = true;
            this.radioButton_Friday.Text = "周五";
            this.radioButton_Friday.UseVisualStyleBackColor = true;
            this.radioButton_Friday.CheckedChanged += new System.EventHandler(this.radioButton_Friday_CheckedChanged);
            // 
            // radioButton_Thursday
            // 
            this.radioButton_Thursday.Location = new System.Drawing.Point(252, 12);
            this.radioButton_Thursday.Name = "radioButton_Thursday";
            this.radioButton_Thursday.Size = new System.Drawing.Size(77, 24);
            this.radioButton_Thursday.TabIndex = 4;
            this.radioButton_Thursday.TabStop = true;
            this.radioButton_Thursday.Text = "周四";
            this.radioButton_Thursday.UseVisualStyleBackColor = true;
            this.radioButton_Thursday.CheckedChanged += new System.EventHandler(this.radioButton_Thursday_CheckedChanged);
            // 
            // radioButton_Wednesday
            // 
            this.radioButton_Wednesday.Location = new System.Drawing.Point(170, 12);
            this.radioButton_Wednesday.Name = "radioButton_Wednesday";
            this.radioButton_Wednesday.Size = new System.Drawing.Size(77, 24);
            this.radioButton_Wednesday.TabIndex = 3;
            this.radioButton_Wednesday.TabStop = true;
            this.radioButton_Wednesday.Text = "周三";
            this.radioButton_Wednesday.UseVisualStyleBackColor = true;
            this.radioButton_Wednesday.CheckedChanged += new System.EventHandler(this.radioButton_Wednesday_CheckedChanged);
            // 
            // radioButton_Tuesday
            // 
            this.radioButton_Tuesday.Location = new System.Drawing.Point(90, 12);
            this.radioButton_Tuesday.Name = "radioButton_Tuesday";
            this.radioButton_Tuesday.Size = new System.Drawing.Size(77, 24);
            this.radioButton_Tuesday.TabIndex = 2;
            this.radioButton_Tuesday.TabStop = true;
            this.radioButton_Tuesday.Text = "周二";
            this.radioButton_Tuesday.UseVisualStyleBackColor = true;
            this.radioButton_Tuesday.CheckedChanged += new System.EventHandler(this.radioButton_Tuesday_CheckedChanged);
            // 
            // radioButton_Monday
            // 
            this.radioButton_Monday.Location = new System.Drawing.Point(9, 12);
            this.radioButton_Monday.Name = "radioButton_Monday";
            this.radioButton_Monday.Size = new System.Drawing.Size(77, 24);
            this.radioButton_Monday.TabIndex = 1;
            this.radioButton_Monday.TabStop = true;
            this.radioButton_Monday.Text = "周一";
            this.radioButton_Monday.UseVisualStyleBackColor = true;
            this.radioButton_Monday.CheckedChanged += new System.EventHandler(this.radioButton_Monday_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dateTimePicker_Time);
            this.panel3.Controls.Add(this.label_Time);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 141);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(332, 36);
            this.panel3.TabIndex = 2;
            // 
            // dateTimePicker_Time
            // 
            this.dateTimePicker_Time.CustomFormat = "HH:mm";
            this.dateTimePicker_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Time.Location = new System.Drawing.Point(112, 6);
            this.dateTimePicker_Time.Name = "dateTimePicker_Time";
            this.dateTimePicker_Time.ShowUpDown = true;
            this.dateTimePicker_Time.Size = new System.Drawing.Size(89, 21);
            this.dateTimePicker_Time.TabIndex = 1;
            this.dateTimePicker_Time.Value = new System.DateTime(2014, 8, 12, 9, 4, 0, 0);
            // 
            // label_Time
            // 
            this.label_Time.Location = new System.Drawing.Point(7, 6);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(89, 23);
            this.label_Time.TabIndex = 0;
            this.label_Time.Text = "点检时间：";
            // 
            // crystalButton_Ok
            // 
            this.crystalButton_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Ok.AutoEllipsis = true;
            this.crystalButton_Ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Ok.ButtonCornorRadius = 5;
            this.crystalButton_Ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Ok.IsButtonFoucs = false;
            this.crystalButton_Ok.Location = new System.Drawing.Point(200, 385);
            this.crystalButton_Ok.Name = "crystalButton_Ok";
            this.crystalButton_Ok.Size = new System.Drawing.Size(53, 28);
            this.crystalButton_Ok.TabIndex = 6;
            this.crystalButton_Ok.Text = "确定";
            this.crystalButton_Ok.Transparency = 50;
            this.crystalButton_Ok.UseVisualStyleBackColor = false;
            this.crystalButton_Ok.Click += new System.EventHandler(this.crystalButton_Ok_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(278, 385);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(53, 28);
            this.crystalButton_Cancel.TabIndex = 7;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // groupBox_EMail
            // 
            this.groupBox_EMail.Controls.Add(this.checkBox_ErrCount);
            this.groupBox_EMail.Controls.Add(this.numericUpDown_ErrCount);
            this.groupBox_EMail.Controls.Add(this.checkBox_Persent);
            this.groupBox_EMail.Controls.Add(this.label1);
            this.groupBox_EMail.Controls.Add(this.numericUpDown_Persent);
            this.groupBox_EMail.Location = new System.Drawing.Point(3, 281);
            this.groupBox_EMail.Name = "groupBox_EMail";
            this.groupBox_EMail.Size = new System.Drawing.Size(335, 95);
            this.groupBox_EMail.TabIndex = 3;
            this.groupBox_EMail.TabStop = false;
            this.groupBox_EMail.Text = "坏点阈值设置";
            // 
            // checkBox_ErrCount
            // 
            this.checkBox_ErrCount.Location = new System.Drawing.Point(30, 63);
            this.checkBox_ErrCount.Name = "checkBox_ErrCount";
            this.checkBox_ErrCount.Size = new System.Drawing.Size(120, 16);
            this.checkBox_ErrCount.TabIndex = 8;
            this.checkBox_ErrCount.Text = "错误点数:";
            this.checkBox_ErrCount.UseVisualStyleBackColor = true;
            this.checkBox_ErrCount.CheckedChanged += new System.EventHandler(this.checkBox_ErrCount_CheckedChanged);
            // 
            // numericUpDown_ErrCount
            // 
            this.numericUpDown_ErrCount.Location = new System.Drawing.Point(156, 60);
            this.numericUpDown_ErrCount.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_ErrCount.Name = "numericUpDown_ErrCount";
            this.numericUpDown_ErrCount.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_ErrCount.TabIndex = 7;
            // 
            // checkBox_Persent
            // 
            this.checkBox_Persent.Location = new System.Drawing.Point(30, 24);
            this.checkBox_Persent.Name = "checkBox_Persent";
            this.checkBox_Persent.Size = new System.Drawing.Size(120, 16);
            this.checkBox_Persent.TabIndex = 5;
            this.checkBox_Persent.Text = "坏点百分比：";
            this.checkBox_Persent.UseVisualStyleBackColor = true;
            this.checkBox_Persent.CheckedChanged += new System.EventHandler(this.checkBox_Persent_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(239, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "‰";
            // 
            // numericUpDown_Persent
            // 
            this.numericUpDown_Persent.DecimalPlaces = 2;
            this.numericUpDown_Persent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_Persent.Location = new System.Drawing.Point(156, 24);
            this.numericUpDown_Persent.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_Persent.Name = "numericUpDown_Persent";
            this.numericUpDown_Persent.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_Persent.TabIndex = 3;
            // 
            // checkBox_Open
            // 
            this.checkBox_Open.AutoSize = true;
            this.checkBox_Open.Location = new System.Drawing.Point(14, 10);
            this.checkBox_Open.Name = "checkBox_Open";
            this.checkBox_Open.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Open.TabIndex = 8;
            this.checkBox_Open.Text = "开启定时点检";
            this.checkBox_Open.UseVisualStyleBackColor = true;
            this.checkBox_Open.CheckedChanged += new System.EventHandler(this.checkBox_Open_CheckedChanged);
            // 
            // Frm_SetPointCheckTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(344, 422);
            this.Controls.Add(this.checkBox_Open);
            this.Controls.Add(this.groupBox_EMail);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_Ok);
            this.Controls.Add(this.tableLayoutPanel_Set);
            this.Controls.Add(this.groupBox_CheckModle);
            this.MaximizeBox = false;
            this.Name = "Frm_SetPointCheckTime";
            this.ShowIcon = false;
            this.Text = "定时点检配置";
            this.Load += new System.EventHandler(this.Frm_SetPointCheckTime_Load);
            this.groupBox_CheckModle.ResumeLayout(false);
            this.tableLayoutPanel_Set.ResumeLayout(false);
            this.panel_day.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SomeDay)).EndInit();
            this.panel_Week.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox_EMail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Persent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButton_everyDay;
        private System.Windows.Forms.GroupBox groupBox_CheckModle;
        private System.Windows.Forms.RadioButton radioButton_mouth;
        private System.Windows.Forms.RadioButton radioButton_week;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Set;
        private System.Windows.Forms.Panel panel_day;
        private System.Windows.Forms.Panel panel_Week;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Time;
        private System.Windows.Forms.RadioButton radioButton_Sunday;
        private System.Windows.Forms.RadioButton radioButton_Saturday;
        private System.Windows.Forms.RadioButton radioButton_Friday;
        private System.Windows.Forms.RadioButton radioButton_Thursday;
        private System.Windows.Forms.RadioButton radioButton_Wednesday;
        private System.Windows.Forms.RadioButton radioButton_Tuesday;
        private System.Windows.Forms.RadioButton radioButton_Monday;
        private System.Windows.Forms.NumericUpDown numericUpDown_SomeDay;
        private System.Windows.Forms.Label label_SomeDay;
        private Nova.Control.CrystalButton crystalButton_Ok;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.GroupBox groupBox_EMail;
        private System.Windows.Forms.CheckBox checkBox_Persent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Persent;
        private System.Windows.Forms.CheckBox checkBox_ErrCount;
        private System.Windows.Forms.NumericUpDown numericUpDown_ErrCount;
        private System.Windows.Forms.CheckBox checkBox_Open;
    }
}
