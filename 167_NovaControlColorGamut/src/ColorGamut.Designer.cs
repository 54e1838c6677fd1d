namespace Nova.Control.ColorGamut
{
    partial class ColorGamut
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox_doubleBuffer = new Nova.Control.ColorGamut.PictureBox_doubleBuffer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_doubleBuffer)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_doubleBuffer
            // 
            this.pictureBox_doubleBuffer.BackgroundImage = global::Nova.Control.ColorGamut.Properties.Resources.ChromaticDiagram;
            this.pictureBox_doubleBuffer.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_doubleBuffer.Name = "pictureBox_doubleBuffer";
            this.pictureBox_doubleBuffer.Size = new System.Drawing.Size(512, 512);
            this.pictureBox_doubleBuffer.TabIndex = 1;
            this.pictureBox_doubleBuffer.TabStop = false;
            this.pictureBox_doubleBuffer.MouseLeave += new System.EventHandler(this.pictureBox_doubleBuffer_MouseLeave);
            this.pictureBox_doubleBuffer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_doubleBuffer_MouseMove);
            this.pictureBox_doubleBuffer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_doubleBuffer_MouseDown);
            this.pictureBox_doubleBuffer.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_doubleBuffer_Paint);
            this.pictureBox_doubleBuffer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_doubleBuffer_MouseUp);
            this.pictureBox_doubleBuffer.MouseEnter += new System.EventHandler(this.pictureBox_doubleBuffer_MouseEnter);
            // 
            // ColorGamut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_doubleBuffer);
            this.Name = "ColorGamut";
            this.Size = new System.Drawing.Size(512, 512);
            this.Load += new System.EventHandler(this.ColorGamut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_doubleBuffer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PictureBox_doubleBuffer pictureBox_doubleBuffer;
    }
}
