namespace SyveTra.GigabitSystem.UI
{
    partial class Form_AutoResetTimeSet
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_AutomaticResetTimeInterval = new System.Windows.Forms.GroupBox();
            this.crystalButton_Setting = new Nova.Control.CrystalButton();
            this.numericUpDown_Hours = new System.Windows.Forms.NumericUpDown();
            this.label_Day = new System.Windows.Forms.Label();
            this.numericUpDown_Minutes = new System.Windows.Forms.NumericUpDown();
            this.label_Minute = new System.Windows.Forms.Label();
            this.numericUpDown_Days = new System.Windows.Forms.NumericUpDown();
            this.label_Hours = new System.Windows.Forms.Label();
            this.groupBox_ResetInterval = new System.Windows.Forms.GroupBox();
            this.groupBox_AutomaticResetTimeInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Hours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Minutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Days)).BeginInit();
            this.groupBox_ResetInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_AutomaticResetTimeInterval
            // 
            this.groupBox_AutomaticResetTimeInterval.Controls.Add(this.numericUpDown_Hours);
            this.groupBox_AutomaticResetTimeInterval.Controls.Add(this.numericUpDown_Minutes);
            this.groupBox_AutomaticResetTimeInterval.Controls.Add(this.label_Minute);
            this.groupBox_AutomaticResetTimeInterval.Controls.Add(this.label_Hours);
            this.groupBox_AutomaticResetTimeInterval.Location = new System.Drawing.Point(12, 102);
            this.groupBox_AutomaticResetTimeInterval.Name = "groupBox_AutomaticResetTimeInterval";
            this.groupBox_AutomaticResetTimeInterval.Size = new System.Drawing.Size(305, 71);
            this.groupBox_AutomaticResetTimeInterval.TabIndex = 7;
            this.groupBox_AutomaticResetTimeInterval.TabStop = false;
            this.groupBox_AutomaticResetTimeInterval.Text = "复位时间";
            // 
            // crystalButton_Setting
            // 
            this.crystalButton_Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Setting.AutoEllipsis = true;
            this.crystalButton_Setting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Setting.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Setting.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Setting.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Setting.ButtonCornorRadius = 3;
            this.crystalButton_Setting.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Setting.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Setting.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_Setting.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Setting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Setting.IsButtonFoucs = false;
            this.crystalButton_Setting.Location = new System.Drawing.Point(124, 183);
            this.crystalButton_Setting.Name = "crystalButton_Setting";
            this.crystalButton_Setting.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_Setting.TabIndex = 38;
            this.crystalButton_Setting.Text = "设置";
            this.crystalButton_Setting.Transparency = ((byte)(50));
            this.crystalButton_Setting.UseVisualStyleBackColor = false;
            this.crystalButton_Setting.Click += new System.EventHandler(this.crystalButton_Setting_Click);
            // 
            // numericUpDown_Hours
            // 
            this.numericUpDown_Hours.Location = new System.Drawing.Point(18, 28);
            this.numericUpDown_Hours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDown_Hours.Name = "numericUpDown_Hours";
            this.numericUpDown_Hours.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_Hours.TabIndex = 0;
            // 
            // label_Day
            // 
            this.label_Day.AutoEllipsis = true;
            this.label_Day.Location = new System.Drawing.Point(97, 33);
            this.label_Day.Name = "label_Day";
            this.label_Day.Size = new System.Drawing.Size(57, 12);
            this.label_Day.TabIndex = 5;
            this.label_Day.Text = "天";
            // 
            // numericUpDown_Minutes
            // 
            this.numericUpDown_Minutes.Location = new System.Drawing.Point(161, 28);
            this.numericUpDown_Minutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_Minutes.Name = "numericUpDown_Minutes";
            this.numericUpDown_Minutes.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_Minutes.TabIndex = 1;
            // 
            // label_Minute
            // 
            this.label_Minute.AutoEllipsis = true;
            this.label_Minute.Location = new System.Drawing.Point(240, 32);
            this.label_Minute.Name = "label_Minute";
            this.label_Minute.Size = new System.Drawing.Size(50, 12);
            this.label_Minute.TabIndex = 4;
            this.label_Minute.Text = "分";
            // 
            // numericUpDown_Days
            // 
            this.numericUpDown_Days.Location = new System.Drawing.Point(17, 29);
            this.numericUpDown_Days.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_Days.Name = "numericUpDown_Days";
            this.numericUpDown_Days.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_Days.TabIndex = 2;
            // 
            // label_Hours
            // 
            this.label_Hours.AutoEllipsis = true;
            this.label_Hours.Location = new System.Drawing.Point(96, 32);
            this.label_Hours.Name = "label_Hours";
            this.label_Hours.Size = new System.Drawing.Size(58, 12);
            this.label_Hours.TabIndex = 3;
            this.label_Hours.Text = "时";
            // 
            // groupBox_ResetInterval
            // 
            this.groupBox_ResetInterval.Controls.Add(this.numericUpDown_Days);
            this.groupBox_ResetInterval.Controls.Add(this.label_Day);
            this.groupBox_ResetInterval.Location = new System.Drawing.Point(12, 12);
            this.groupBox_ResetInterval.Name = "groupBox_ResetInterval";
            this.groupBox_ResetInterval.Size = new System.Drawing.Size(304, 71);
            this.groupBox_ResetInterval.TabIndex = 7;
            this.groupBox_ResetInterval.TabStop = false;
            this.groupBox_ResetInterval.Text = "复位间隔";
            // 
            // Form_AutoResetTimeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(325, 224);
            this.Controls.Add(this.crystalButton_Setting);
            this.Controls.Add(this.groupBox_ResetInterval);
            this.Controls.Add(this.groupBox_AutomaticResetTimeInterval);
            this.Name = "Form_AutoResetTimeSet";
            this.Text = "复位设置";
            this.Load += new System.EventHandler(this.Form_AutoResetTimeSet_Load);
            this.groupBox_AutomaticResetTimeInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Minutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Days)).EndInit();
            this.groupBox_ResetInterval.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox_AutomaticResetTimeInterval;
        private Nova.Control.CrystalButton crystalButton_Setting;
        private System.Windows.Forms.NumericUpDown numericUpDown_Hours;
        private System.Windows.Forms.Label label_Day;
        private System.Windows.Forms.NumericUpDown numericUpDown_Minutes;
        private System.Windows.Forms.Label label_Minute;
        private System.Windows.Forms.NumericUpDown numericUpDown_Days;
        private System.Windows.Forms.Label label_Hours;
        private System.Windows.Forms.GroupBox groupBox_ResetInterval;
    }
}
