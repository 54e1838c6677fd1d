namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_Change660FileName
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.textBox_newFileName = new System.Windows.Forms.TextBox();
            this.label_newFileName = new System.Windows.Forms.Label();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ok.ButtonCornorRadius = 5;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(52, 76);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(79, 32);
            this.crystalButton_ok.TabIndex = 9;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            // 
            // textBox_newFileName
            // 
            this.textBox_newFileName.Location = new System.Drawing.Point(114, 27);
            this.textBox_newFileName.MaxLength = 32;
            this.textBox_newFileName.Name = "textBox_newFileName";
            this.textBox_newFileName.Size = new System.Drawing.Size(145, 21);
            this.textBox_newFileName.TabIndex = 10;
            this.textBox_newFileName.TextChanged += new System.EventHandler(this.textBox_newFileName_TextChanged);
            this.textBox_newFileName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_newFileName_KeyUp);
            // 
            // label_newFileName
            // 
            this.label_newFileName.AutoEllipsis = true;
            this.label_newFileName.Location = new System.Drawing.Point(12, 27);
            this.label_newFileName.Name = "label_newFileName";
            this.label_newFileName.Size = new System.Drawing.Size(96, 18);
            this.label_newFileName.TabIndex = 11;
            this.label_newFileName.Text = "新文件名：";
            this.label_newFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 5;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(149, 76);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(79, 32);
            this.crystalButton_cancel.TabIndex = 12;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            // 
            // Frm_Change660FileName
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(283, 126);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.label_newFileName);
            this.Controls.Add(this.textBox_newFileName);
            this.Controls.Add(this.crystalButton_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm_Change660FileName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_Change660FileName";
            this.Load += new System.EventHandler(this.Frm_Change660FileName_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_ok;
        private System.Windows.Forms.TextBox textBox_newFileName;
        private System.Windows.Forms.Label label_newFileName;
        private Nova.Control.CrystalButton crystalButton_cancel;
    }
}
