namespace SyveTra.GigabitSystem.UI
{
    partial class UC_InputPic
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
            this.label_Source = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageProcessControl1 = new ImageProcessControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Source
            // 
            this.label_Source.AutoSize = true;
            this.label_Source.BackColor = System.Drawing.Color.Transparent;
            this.label_Source.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Source.ForeColor = System.Drawing.Color.White;
            this.label_Source.Location = new System.Drawing.Point(0, 0);
            this.label_Source.Name = "label_Source";
            this.label_Source.Size = new System.Drawing.Size(73, 29);
            this.label_Source.TabIndex = 1;
            this.label_Source.Text = "CSBV";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label_Source);
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(74, 32);
            this.panel1.TabIndex = 2;
            // 
            // imageProcessControl1
            // 
            this.imageProcessControl1.BackColor = System.Drawing.Color.Black;
            this.imageProcessControl1.BaseImage = null;
            this.imageProcessControl1.CanReset = true;
            this.imageProcessControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageProcessControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageProcessControl1.ForeColor = System.Drawing.Color.White;
            this.imageProcessControl1.FullScreenState = false;
            this.imageProcessControl1.IsSupportClear = true;
            this.imageProcessControl1.IsSupportCut = false;
            this.imageProcessControl1.Location = new System.Drawing.Point(0, 0);
            this.imageProcessControl1.MinSelectSize = new System.Drawing.Size(0, 0);
            this.imageProcessControl1.Name = "imageProcessControl1";
            this.imageProcessControl1.Size = new System.Drawing.Size(150, 150);
            this.imageProcessControl1.TabIndex = 0;
            this.imageProcessControl1.Text = "imageProcessControl1";
            this.imageProcessControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.imageProcessControl1_MouseDoubleClick);
            this.imageProcessControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageProcessControl1_MouseUp);
            // 
            // UC_InputPic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.imageProcessControl1);
            this.Name = "UC_InputPic";
            this.SizeChanged += new System.EventHandler(this.UC_InputPic_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ImageProcessControl imageProcessControl1;
        private System.Windows.Forms.Label label_Source;
        private System.Windows.Forms.Panel panel1;
    }
}
