namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_DownLoadFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.downloadStatusLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.circularProgressBar = new SyveTra.GigabitSystem.UI.CircularProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // downloadStatusLabel
            // 
            this.downloadStatusLabel.AutoEllipsis = true;
            this.downloadStatusLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downloadStatusLabel.ForeColor = System.Drawing.Color.Black;
            this.downloadStatusLabel.Location = new System.Drawing.Point(10, 180);
            this.downloadStatusLabel.Name = "downloadStatusLabel";
            this.downloadStatusLabel.Size = new System.Drawing.Size(400, 112);
            this.downloadStatusLabel.TabIndex = 0;
            this.downloadStatusLabel.Text = "正在下载中";
            this.downloadStatusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(200, 74);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(40, 40);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 6;
            this.pictureBox.TabStop = false;
            // 
            // circularProgressBar
            // 
            this.circularProgressBar.BackColor = System.Drawing.Color.AliceBlue;
            this.circularProgressBar.BottomColor = System.Drawing.Color.LightGray;
            this.circularProgressBar.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.circularProgressBar.Location = new System.Drawing.Point(105, 12);
            this.circularProgressBar.MaxValue = 100;
            this.circularProgressBar.Name = "circularProgressBar";
            this.circularProgressBar.Progress = 0;
            this.circularProgressBar.Size = new System.Drawing.Size(228, 167);
            this.circularProgressBar.TabIndex = 5;
            this.circularProgressBar.TopColor = System.Drawing.Color.LimeGreen;
            // 
            // Frm_DownLoadFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(419, 299);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.circularProgressBar);
            this.Controls.Add(this.downloadStatusLabel);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DownLoadFile";
            this.Text = "升级提示";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_DownLoadFile_FormClosed);
            this.Load += new System.EventHandler(this.Frm_DownLoadFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label downloadStatusLabel;
        private CircularProgressBar circularProgressBar;
        private System.Windows.Forms.PictureBox pictureBox;

    }
}
