namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CutMove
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
            this.panel_PicArea = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_PicArea
            // 
            this.panel_PicArea.BackColor = System.Drawing.Color.Transparent;
            this.panel_PicArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_PicArea.Location = new System.Drawing.Point(0, 0);
            this.panel_PicArea.Name = "panel_PicArea";
            this.panel_PicArea.Size = new System.Drawing.Size(150, 150);
            this.panel_PicArea.TabIndex = 0;
            this.panel_PicArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_PicArea_MouseDown);
            this.panel_PicArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_PicArea_MouseMove);
            this.panel_PicArea.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_PicArea_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Controls.Add(this.panel_PicArea);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 150);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // UC_CutMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "UC_CutMove";
            this.SizeChanged += new System.EventHandler(this.UC_CutMove_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_PicArea;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
