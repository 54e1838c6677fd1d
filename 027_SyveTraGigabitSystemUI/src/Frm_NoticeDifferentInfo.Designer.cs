namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_NoticeDifferentInfo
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
            this.crystalButton_View = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.label_msg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_View
            // 
            this.crystalButton_View.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_View.AutoEllipsis = true;
            this.crystalButton_View.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_View.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_View.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_View.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_View.ButtonCornorRadius = 5;
            this.crystalButton_View.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_View.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_View.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_View.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_View.IsButtonFoucs = false;
            this.crystalButton_View.Location = new System.Drawing.Point(86, 92);
            this.crystalButton_View.Name = "crystalButton_View";
            this.crystalButton_View.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_View.TabIndex = 0;
            this.crystalButton_View.Text = "查看";
            this.crystalButton_View.Transparency = 50;
            this.crystalButton_View.UseVisualStyleBackColor = false;
            this.crystalButton_View.Click += new System.EventHandler(this.crystalButton_View_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(245, 92);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Cancel.TabIndex = 1;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // label_msg
            // 
            this.label_msg.AutoEllipsis = true;
            this.label_msg.Location = new System.Drawing.Point(59, 15);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(332, 64);
            this.label_msg.TabIndex = 28;
            this.label_msg.Text = "提示信息";
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Resource1.question;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(16, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 31);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // Frm_NoticeDifferentInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(408, 138);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_msg);
            this.Controls.Add(this.crystalButton_View);
            this.Controls.Add(this.crystalButton_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_NoticeDifferentInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.Load += new System.EventHandler(this.Frm_NoticeDifferentInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_View;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_msg;
    }
}
