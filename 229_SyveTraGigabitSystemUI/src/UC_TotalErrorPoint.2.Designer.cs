namespace SyveTra.GigabitSystem.UI
{
    partial class UC_TotalErrorPoint
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pictureBox_errorPointColor = new System.Windows.Forms.PictureBox();
            this.label_errorPointCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_errorPointColor)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_errorPointColor
            // 
            this.pictureBox_errorPointColor.Location = new System.Drawing.Point(6, 4);
            this.pictureBox_errorPointColor.Name = "pictureBox_errorPointColor";
            this.pictureBox_errorPointColor.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_errorPointColor.TabIndex = 0;
            this.pictureBox_errorPointColor.TabStop = false;
            this.pictureBox_errorPointColor.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_errorPointColor_Paint);
            // 
            // label_errorPointCount
            // 
            this.label_errorPointCount.AutoSize = true;
            this.label_errorPointCount.Location = new System.Drawing.Point(27, 7);
            this.label_errorPointCount.Name = "label_errorPointCount";
            this.label_errorPointCount.Size = new System.Drawing.Size(47, 12);
            this.label_errorPointCount.TabIndex = 1;
            this.label_errorPointCount.Text = "Ra 3000";
            // 
            // UC_TotalErrorPoint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label_errorPointCount);
            this.Controls.Add(this.pictureBox_errorPointColor);
            this.Name = "UC_TotalErrorPoint";
            this.Size = new System.Drawing.Size(88, 27);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_errorPointColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_errorPointColor;
        private System.Windows.Forms.Label label_errorPointCount;
    }
}
