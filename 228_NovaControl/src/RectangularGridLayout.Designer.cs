namespace Nova.Control
{
    partial class RectangularGridLayout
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.bufferPanel_DrawZoon = new BufferPanel();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.Location = new System.Drawing.Point(306, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(20, 289);
            this.vScrollBar.TabIndex = 4;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hScrollBar.Location = new System.Drawing.Point(0, 269);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(306, 20);
            this.hScrollBar.TabIndex = 3;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // bufferPanel_DrawZoon
            // 
            this.bufferPanel_DrawZoon.Location = new System.Drawing.Point(0, 0);
            this.bufferPanel_DrawZoon.Name = "bufferPanel_DrawZoon";
            this.bufferPanel_DrawZoon.Size = new System.Drawing.Size(306, 266);
            this.bufferPanel_DrawZoon.TabIndex = 0;
            this.bufferPanel_DrawZoon.MouseLeave += new System.EventHandler(this.bufferPanel_DrawZoon_MouseLeave);
            this.bufferPanel_DrawZoon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bufferPanel_DrawZoon_MouseDown);
            this.bufferPanel_DrawZoon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bufferPanel_DrawZoon_MouseMove);
            this.bufferPanel_DrawZoon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.bufferPanel_DrawZoon_MouseDoubleClick);
            this.bufferPanel_DrawZoon.MouseEnter += new System.EventHandler(this.bufferPanel_DrawZoon_MouseEnter);
            this.bufferPanel_DrawZoon.Paint += new System.Windows.Forms.PaintEventHandler(this.bufferPanel_DrawZoon_Paint);
            this.bufferPanel_DrawZoon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bufferPanel_DrawZoon_MouseUp);
            this.bufferPanel_DrawZoon.SizeChanged += new System.EventHandler(this.bufferPanel_DrawZoon_SizeChanged);
            // 
            // RectangularGridLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.bufferPanel_DrawZoon);
            this.Name = "RectangularGridLayout";
            this.Size = new System.Drawing.Size(326, 289);
            this.SizeChanged += new System.EventHandler(this.RectangularGridLayout_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private BufferPanel bufferPanel_DrawZoon;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
    }
}
