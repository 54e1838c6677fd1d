namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5166Extend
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
            this.comboBox_BSetBlanking = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GSetBlanking = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.comboBox_RSetBlanking = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.label_SetBlanking = new System.Windows.Forms.Label();
            this.label_SetColorCompensate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox_BSetBlanking
            // 
            this.comboBox_BSetBlanking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSetBlanking.FormattingEnabled = true;
            this.comboBox_BSetBlanking.Location = new System.Drawing.Point(383, 87);
            this.comboBox_BSetBlanking.Name = "comboBox_BSetBlanking";
            this.comboBox_BSetBlanking.Size = new System.Drawing.Size(76, 20);
            this.comboBox_BSetBlanking.TabIndex = 63;
            // 
            // comboBox_BColorCompensate
            // 
            this.comboBox_BColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BColorCompensate.FormattingEnabled = true;
            this.comboBox_BColorCompensate.Location = new System.Drawing.Point(383, 47);
            this.comboBox_BColorCompensate.Name = "comboBox_BColorCompensate";
            this.comboBox_BColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_BColorCompensate.TabIndex = 62;
            // 
            // comboBox_GSetBlanking
            // 
            this.comboBox_GSetBlanking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSetBlanking.FormattingEnabled = true;
            this.comboBox_GSetBlanking.Location = new System.Drawing.Point(268, 87);
            this.comboBox_GSetBlanking.Name = "comboBox_GSetBlanking";
            this.comboBox_GSetBlanking.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GSetBlanking.TabIndex = 61;
            // 
            // comboBox_GColorCompensate
            // 
            this.comboBox_GColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GColorCompensate.FormattingEnabled = true;
            this.comboBox_GColorCompensate.Location = new System.Drawing.Point(268, 47);
            this.comboBox_GColorCompensate.Name = "comboBox_GColorCompensate";
            this.comboBox_GColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_GColorCompensate.TabIndex = 60;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(364, 15);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 59;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(260, 15);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 58;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(156, 15);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 57;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_RSetBlanking
            // 
            this.comboBox_RSetBlanking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSetBlanking.FormattingEnabled = true;
            this.comboBox_RSetBlanking.Location = new System.Drawing.Point(152, 89);
            this.comboBox_RSetBlanking.Name = "comboBox_RSetBlanking";
            this.comboBox_RSetBlanking.Size = new System.Drawing.Size(76, 20);
            this.comboBox_RSetBlanking.TabIndex = 56;
            // 
            // comboBox_RColorCompensate
            // 
            this.comboBox_RColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RColorCompensate.FormattingEnabled = true;
            this.comboBox_RColorCompensate.Location = new System.Drawing.Point(152, 49);
            this.comboBox_RColorCompensate.Name = "comboBox_RColorCompensate";
            this.comboBox_RColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_RColorCompensate.TabIndex = 55;
            // 
            // label_SetBlanking
            // 
            this.label_SetBlanking.AutoEllipsis = true;
            this.label_SetBlanking.Location = new System.Drawing.Point(8, 91);
            this.label_SetBlanking.Name = "label_SetBlanking";
            this.label_SetBlanking.Size = new System.Drawing.Size(115, 20);
            this.label_SetBlanking.TabIndex = 54;
            this.label_SetBlanking.Text = "消鬼影设置:";
            this.label_SetBlanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SetColorCompensate
            // 
            this.label_SetColorCompensate.AutoEllipsis = true;
            this.label_SetColorCompensate.Location = new System.Drawing.Point(8, 49);
            this.label_SetColorCompensate.Name = "label_SetColorCompensate";
            this.label_SetColorCompensate.Size = new System.Drawing.Size(115, 20);
            this.label_SetColorCompensate.TabIndex = 53;
            this.label_SetColorCompensate.Text = "偏色补偿设置:";
            this.label_SetColorCompensate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_MBI5166Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox_BSetBlanking);
            this.Controls.Add(this.comboBox_BColorCompensate);
            this.Controls.Add(this.comboBox_GSetBlanking);
            this.Controls.Add(this.comboBox_GColorCompensate);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.comboBox_RSetBlanking);
            this.Controls.Add(this.comboBox_RColorCompensate);
            this.Controls.Add(this.label_SetBlanking);
            this.Controls.Add(this.label_SetColorCompensate);
            this.Name = "UC_MBI5166Extend";
            this.Size = new System.Drawing.Size(532, 180);
            this.Load += new System.EventHandler(this.UC_MBI5166Extend_Load);
            this.ResumeLayout(false);
        }

        private Nova.Control.ComboBoxWithTooltip comboBox_BSetBlanking;
        private Nova.Control.ComboBoxWithTooltip comboBox_BColorCompensate;
        private Nova.Control.ComboBoxWithTooltip comboBox_GSetBlanking;
        private Nova.Control.ComboBoxWithTooltip comboBox_GColorCompensate;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private Nova.Control.ComboBoxWithTooltip comboBox_RSetBlanking;
        private Nova.Control.ComboBoxWithTooltip comboBox_RColorCompensate;
        private System.Windows.Forms.Label label_SetBlanking;
        private System.Windows.Forms.Label label_SetColorCompensate;
    }
}
