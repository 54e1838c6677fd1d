namespace SyveTra.GigabitSystem.UI
{
    partial class UC_DM413Extend
    {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_Register = new System.Windows.Forms.GroupBox();
            this.label_dm413value = new System.Windows.Forms.Label();
            this.label_DM413 = new System.Windows.Forms.Label();
            this.hScrollBar_brightness = new System.Windows.Forms.HScrollBar();
            this.panel_expert.SuspendLayout();
            this.groupBox_Register.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(376, 309);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 200;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_Register);
            this.panel_expert.Location = new System.Drawing.Point(15, 16);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(468, 261);
            this.panel_expert.TabIndex = 202;
            // 
            // groupBox_Register
            // 
            this.groupBox_Register.Controls.Add(this.label_dm413value);
            this.groupBox_Register.Controls.Add(this.label_DM413);
            this.groupBox_Register.Controls.Add(this.hScrollBar_brightness);
            this.groupBox_Register.Location = new System.Drawing.Point(24, 22);
            this.groupBox_Register.Name = "groupBox_Register";
            this.groupBox_Register.Size = new System.Drawing.Size(417, 233);
            this.groupBox_Register.TabIndex = 0;
            this.groupBox_Register.TabStop = false;
            this.groupBox_Register.Text = "寄存器";
            // 
            // label_dm413value
            // 
            this.label_dm413value.AutoSize = true;
            this.label_dm413value.Location = new System.Drawing.Point(377, 100);
            this.label_dm413value.Name = "label_dm413value";
            this.label_dm413value.Size = new System.Drawing.Size(17, 12);
            this.label_dm413value.TabIndex = 2;
            this.label_dm413value.Text = "31";
            // 
            // label_DM413
            // 
            this.label_DM413.AutoSize = true;
            this.label_DM413.Location = new System.Drawing.Point(30, 97);
            this.label_DM413.Name = "label_DM413";
            this.label_DM413.Size = new System.Drawing.Size(41, 12);
            this.label_DM413.TabIndex = 1;
            this.label_DM413.Text = "亮度：";
            // 
            // hScrollBar_brightness
            // 
            this.hScrollBar_brightness.LargeChange = 1;
            this.hScrollBar_brightness.Location = new System.Drawing.Point(83, 95);
            this.hScrollBar_brightness.Maximum = 63;
            this.hScrollBar_brightness.Name = "hScrollBar_brightness";
            this.hScrollBar_brightness.Size = new System.Drawing.Size(272, 20);
            this.hScrollBar_brightness.TabIndex = 0;
            this.hScrollBar_brightness.Value = 31;
            this.hScrollBar_brightness.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // UC_DM413Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_DM413Extend";
            this.Size = new System.Drawing.Size(511, 353);
            this.Load += new System.EventHandler(this.UC_DM413Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_Register.ResumeLayout(false);
            this.groupBox_Register.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_Register;
        private System.Windows.Forms.HScrollBar hScrollBar_brightness;
        private System.Windows.Forms.Label label_DM413;
        private System.Windows.Forms.Label label_dm413value;
    }
}
