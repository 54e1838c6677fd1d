namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_SetColorRestoreName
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_ColorRestoreName = new System.Windows.Forms.TextBox();
            this.crystalButton_Ok = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(5, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前色域信息名称：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ColorRestoreName
            // 
            this.textBox_ColorRestoreName.Location = new System.Drawing.Point(156, 43);
            this.textBox_ColorRestoreName.MaxLength = 7;
            this.textBox_ColorRestoreName.Name = "textBox_ColorRestoreName";
            this.textBox_ColorRestoreName.Size = new System.Drawing.Size(143, 21);
            this.textBox_ColorRestoreName.TabIndex = 0;
            // 
            // crystalButton_Ok
            // 
            this.crystalButton_Ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Ok.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Ok.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Ok.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Ok.ButtonCornorRadius = 3;
            this.crystalButton_Ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Ok.IsButtonFoucs = false;
            this.crystalButton_Ok.Location = new System.Drawing.Point(45, 87);
            this.crystalButton_Ok.Name = "crystalButton_Ok";
            this.crystalButton_Ok.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_Ok.TabIndex = 1;
            this.crystalButton_Ok.Text = "确定";
            this.crystalButton_Ok.Transparency = 50;
            this.crystalButton_Ok.UseVisualStyleBackColor = false;
            this.crystalButton_Ok.Click += new System.EventHandler(this.crystalButton_Ok_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(196, 87);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_Cancel.TabIndex = 2;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // Frm_SetColorRestoreName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(339, 127);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_Ok);
            this.Controls.Add(this.textBox_ColorRestoreName);
            this.Controls.Add(this.label1);
            this.Name = "Frm_SetColorRestoreName";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存当前色域信息";
            this.Load += new System.EventHandler(this.Frm_SetColorRestoreName_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_ColorRestoreName;
        private Nova.Control.CrystalButton crystalButton_Ok;
        private Nova.Control.CrystalButton crystalButton_Cancel;
    }
}
