namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CoefAdjustMode
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox_mode = new System.Windows.Forms.GroupBox();
            this.radioButton_refArea = new System.Windows.Forms.RadioButton();
            this.radioButton_other = new System.Windows.Forms.RadioButton();
            this.uc_RefSelect = new UC_SelectOperatedArea();
            this.groupBox_mode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_mode
            // 
            this.groupBox_mode.Controls.Add(this.uc_RefSelect);
            this.groupBox_mode.Controls.Add(this.radioButton_other);
            this.groupBox_mode.Controls.Add(this.radioButton_refArea);
            this.groupBox_mode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_mode.Location = new System.Drawing.Point(0, 0);
            this.groupBox_mode.Name = "groupBox_mode";
            this.groupBox_mode.Size = new System.Drawing.Size(420, 320);
            this.groupBox_mode.TabIndex = 0;
            this.groupBox_mode.TabStop = false;
            this.groupBox_mode.Text = "调整模式选择";
            // 
            // radioButton_refArea
            // 
            this.radioButton_refArea.AutoSize = true;
            this.radioButton_refArea.Checked = true;
            this.radioButton_refArea.Location = new System.Drawing.Point(16, 24);
            this.radioButton_refArea.Name = "radioButton_refArea";
            this.radioButton_refArea.Size = new System.Drawing.Size(95, 16);
            this.radioButton_refArea.TabIndex = 0;
            this.radioButton_refArea.TabStop = true;
            this.radioButton_refArea.Text = "参考区域调整";
            this.radioButton_refArea.UseVisualStyleBackColor = true;
            // 
            // radioButton_other
            // 
            this.radioButton_other.AutoSize = true;
            this.radioButton_other.Location = new System.Drawing.Point(160, 24);
            this.radioButton_other.Name = "radioButton_other";
            this.radioButton_other.Size = new System.Drawing.Size(47, 16);
            this.radioButton_other.TabIndex = 1;
            this.radioButton_other.Text = "其他";
            this.radioButton_other.UseVisualStyleBackColor = true;
            // 
            // uc_RefSelect
            // 
            this.uc_RefSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uc_RefSelect.HeadText = "选择参考区域";
            this.uc_RefSelect.Location = new System.Drawing.Point(8, 48);
            this.uc_RefSelect.Name = "uc_RefSelect";
            this.uc_RefSelect.Size = new System.Drawing.Size(404, 264);
            this.uc_RefSelect.TabIndex = 2;
            // 
            // UC_CoefAdjustMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_mode);
            this.Name = "UC_CoefAdjustMode";
            this.Size = new System.Drawing.Size(420, 320);
            this.groupBox_mode.ResumeLayout(false);
            this.groupBox_mode.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_mode;
        private System.Windows.Forms.RadioButton radioButton_refArea;
        private System.Windows.Forms.RadioButton radioButton_other;
        private UC_SelectOperatedArea uc_RefSelect;
    }
}
