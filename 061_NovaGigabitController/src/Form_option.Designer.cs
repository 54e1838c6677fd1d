namespace Nova.GigabitController
{
    partial class Form_option
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows 窗体设计器支持所必需的方法 - 不要使用代码编辑器修改此方法
        /// 的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Screenlist = new System.Windows.Forms.Label();
            this.label_CurrentSerilPort = new System.Windows.Forms.Label();
            this.comboBox_SerilPort = new Nova.Control.ComboBoxWithTooltip();
            this.crystalButton_settime = new Nova.Control.CrystalButton();
            this.label_runtime = new System.Windows.Forms.Label();
            this.textBox_ScreenTime = new System.Windows.Forms.TextBox();
            this.groupBox_ScreenTime = new System.Windows.Forms.GroupBox();
            this.listBox_screenlist = new System.Windows.Forms.ListBox();
            this.groupBox_ScreenTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Screenlist
            // 
            this.label_Screenlist.AutoSize = true;
            this.label_Screenlist.Location = new System.Drawing.Point(12, 75);
            this.label_Screenlist.Name = "label_Screenlist";
            this.label_Screenlist.Size = new System.Drawing.Size(77, 12);
            this.label_Screenlist.TabIndex = 29;
            this.label_Screenlist.Text = "显示屏列表：";
            // 
            // label_CurrentSerilPort
            // 
            this.label_CurrentSerilPort.AutoEllipsis = true;
            this.label_CurrentSerilPort.Location = new System.Drawing.Point(12, 20);
            this.label_CurrentSerilPort.Name = "label_CurrentSerilPort";
            this.label_CurrentSerilPort.Size = new System.Drawing.Size(120, 20);
            this.label_CurrentSerilPort.TabIndex = 28;
            this.label_CurrentSerilPort.Text = "当前操作串口：";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(11, 43);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(121, 20);
            this.comboBox_SerilPort.TabIndex = 27;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // crystalButton_settime
            // 
            this.crystalButton_settime.AutoEllipsis = true;
            this.crystalButton_settime.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_settime.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_settime.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_settime.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_settime.ButtonCornorRadius = 5;
            this.crystalButton_settime.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_settime.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_settime.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_settime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_settime.IsButtonFoucs = false;
            this.crystalButton_settime.Location = new System.Drawing.Point(164, 56);
            this.crystalButton_settime.Name = "crystalButton_settime";
            this.crystalButton_settime.Size = new System.Drawing.Size(72, 28);
            this.crystalButton_settime.TabIndex = 25;
            this.crystalButton_settime.Text = "立即清零";
            this.crystalButton_settime.Transparency = 50;
            this.crystalButton_settime.UseVisualStyleBackColor = false;
            this.crystalButton_settime.Click += new System.EventHandler(this.crystalButton_settime_Click);
            // 
            // label_runtime
            // 
            this.label_runtime.AutoSize = true;
            this.label_runtime.Location = new System.Drawing.Point(16, 37);
            this.label_runtime.Name = "label_runtime";
            this.label_runtime.Size = new System.Drawing.Size(89, 12);
            this.label_runtime.TabIndex = 23;
            this.label_runtime.Text = "液晶运行时间：";
            // 
            // textBox_ScreenTime
            // 
            this.textBox_ScreenTime.Location = new System.Drawing.Point(21, 61);
            this.textBox_ScreenTime.Name = "textBox_ScreenTime";
            this.textBox_ScreenTime.ReadOnly = true;
            this.textBox_ScreenTime.Size = new System.Drawing.Size(137, 21);
            this.textBox_ScreenTime.TabIndex = 24;
            // 
            // groupBox_ScreenTime
            // 
            this.groupBox_ScreenTime.Controls.Add(this.label_runtime);
            this.groupBox_ScreenTime.Controls.Add(this.textBox_ScreenTime);
            this.groupBox_ScreenTime.Controls.Add(this.crystalButton_settime);
            this.groupBox_ScreenTime.Location = new System.Drawing.Point(148, 20);
            this.groupBox_ScreenTime.Name = "groupBox_ScreenTime";
            this.groupBox_ScreenTime.Size = new System.Drawing.Size(344, 166);
            this.groupBox_ScreenTime.TabIndex = 30;
            this.groupBox_ScreenTime.TabStop = false;
            this.groupBox_ScreenTime.Text = "液晶时间";
            // 
            // listBox_screenlist
            // 
            this.listBox_screenlist.BackColor = System.Drawing.Color.AliceBlue;
            this.listBox_screenlist.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox_screenlist.FormattingEnabled = true;
            this.listBox_screenlist.ItemHeight = 17;
            this.listBox_screenlist.Location = new System.Drawing.Point(12, 95);
            this.listBox_screenlist.Name = "listBox_screenlist";
            this.listBox_screenlist.Size = new System.Drawing.Size(120, 89);
            this.listBox_screenlist.TabIndex = 31;
            this.listBox_screenlist.SelectedIndexChanged += new System.EventHandler(this.listBox_screenlist_SelectedIndexChanged);
            // 
            // Form_option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(503, 196);
            this.Controls.Add(this.listBox_screenlist);
            this.Controls.Add(this.groupBox_ScreenTime);
            this.Controls.Add(this.label_Screenlist);
            this.Controls.Add(this.label_CurrentSerilPort);
            this.Controls.Add(this.comboBox_SerilPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_option";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "液晶清零";
            this.TopMost = true;
            this.groupBox_ScreenTime.ResumeLayout(false);
            this.groupBox_ScreenTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Screenlist;
        private System.Windows.Forms.Label label_CurrentSerilPort;
        private Nova.Control.ComboBoxWithTooltip comboBox_SerilPort;
        private Nova.Control.CrystalButton crystalButton_settime;
        private System.Windows.Forms.Label label_runtime;
        private System.Windows.Forms.TextBox textBox_ScreenTime;
        private System.Windows.Forms.GroupBox groupBox_ScreenTime;
        private System.Windows.Forms.ListBox listBox_screenlist;
    }
}
