namespace SyveTra.GigabitSystem.UI
{
    partial class Form_SaveClosing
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
            this.label_title = new System.Windows.Forms.Label();
            this.crystalButton_InportFile = new Nova.Control.CrystalButton();
            this.crystalButton_savelocal = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Location = new System.Drawing.Point(75, 83);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(293, 12);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "保存你的系统配置文件，方便后期对显示屏的维护更新";
            // 
            // crystalButton_InportFile
            // 
            this.crystalButton_InportFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_InportFile.AutoEllipsis = true;
            this.crystalButton_InportFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_InportFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_InportFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_InportFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_InportFile.ButtonCornorRadius = 3;
            this.crystalButton_InportFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_InportFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_InportFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_InportFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_InportFile.IsButtonFoucs = false;
            this.crystalButton_InportFile.Location = new System.Drawing.Point(123, 174);
            this.crystalButton_InportFile.Name = "crystalButton_InportFile";
            this.crystalButton_InportFile.Size = new System.Drawing.Size(96, 30);
            this.crystalButton_InportFile.TabIndex = 54;
            this.crystalButton_InportFile.Text = "保存到云端";
            this.crystalButton_InportFile.Transparency = 50;
            this.crystalButton_InportFile.UseVisualStyleBackColor = false;
            this.crystalButton_InportFile.Click += new System.EventHandler(this.crystalButton_InportFile_Click);
            // 
            // crystalButton_savelocal
            // 
            this.crystalButton_savelocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_savelocal.AutoEllipsis = true;
            this.crystalButton_savelocal.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_savelocal.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_savelocal.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_savelocal.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_savelocal.ButtonCornorRadius = 3;
            this.crystalButton_savelocal.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_savelocal.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_savelocal.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_savelocal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_savelocal.IsButtonFoucs = false;
            this.crystalButton_savelocal.Location = new System.Drawing.Point(239, 174);
            this.crystalButton_savelocal.Name = "crystalButton_savelocal";
            this.crystalButton_savelocal.Size = new System.Drawing.Size(96, 30);
            this.crystalButton_savelocal.TabIndex = 55;
            this.crystalButton_savelocal.Text = "保存到本地";
            this.crystalButton_savelocal.Transparency = 50;
            this.crystalButton_savelocal.UseVisualStyleBackColor = false;
            this.crystalButton_savelocal.Click += new System.EventHandler(this.crystalButton1_Click);
            // 
            // Form_SaveClosing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(439, 264);
            this.Controls.Add(this.crystalButton_savelocal);
            this.Controls.Add(this.crystalButton_InportFile);
            this.Controls.Add(this.label_title);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SaveClosing";
            this.Text = "关闭";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_title;
        private Nova.Control.CrystalButton crystalButton_InportFile;
        private Nova.Control.CrystalButton crystalButton_savelocal;
    }
}
