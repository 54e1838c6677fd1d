namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_OpenDataLib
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_OpenDataLib));
            this.label_msg = new System.Windows.Forms.Label();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.crystalButton_openDataBase = new Nova.Control.CrystalButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_msg
            // 
            this.label_msg.AutoEllipsis = true;
            this.label_msg.Location = new System.Drawing.Point(73, 24);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(232, 20);
            this.label_msg.TabIndex = 26;
            this.label_msg.Text = "当前数据库未打开，是否打开?";
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_cancel.Location = new System.Drawing.Point(191, 71);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_cancel.TabIndex = 1;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // crystalButton_openDataBase
            // 
            this.crystalButton_openDataBase.AutoEllipsis = true;
            this.crystalButton_openDataBase.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_openDataBase.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDataBase.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDataBase.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_openDataBase.ButtonCornorRadius = 5;
            this.crystalButton_openDataBase.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDataBase.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDataBase.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_openDataBase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_openDataBase.IsButtonFoucs = false;
            this.crystalButton_openDataBase.Location = new System.Drawing.Point(65, 71);
            this.crystalButton_openDataBase.Name = "crystalButton_openDataBase";
            this.crystalButton_openDataBase.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_openDataBase.TabIndex = 0;
            this.crystalButton_openDataBase.Text = "打开";
            this.crystalButton_openDataBase.Transparency = 50;
            this.crystalButton_openDataBase.UseVisualStyleBackColor = false;
            this.crystalButton_openDataBase.Click += new System.EventHandler(this.crystalButton_openDataBase_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(31, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 34);
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            // 
            // Frm_OpenDataLib
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(343, 120);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_msg);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_openDataBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_OpenDataLib";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "灯箱库操作";
            this.Load += new System.EventHandler(this.Frm_OpenDataLib_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_msg;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_openDataBase;
    }
}
