namespace Nova.Control
{
    partial class DragRectangleGridLayout
    {
        /// <summary> 
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源,为 true;否则为 false</param>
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
            this.doubleBufferPanel_Scroll = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.doubleBufferPanel_Draw = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.doubleBufferPanel_Scroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferPanel_Scroll
            // 
            this.doubleBufferPanel_Scroll.AutoScroll = true;
            this.doubleBufferPanel_Scroll.Controls.Add(this.doubleBufferPanel_Draw);
            this.doubleBufferPanel_Scroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel_Scroll.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferPanel_Scroll.MaximumSize = new System.Drawing.Size(32000, 32000);
            this.doubleBufferPanel_Scroll.Name = "doubleBufferPanel_Scroll";
            this.doubleBufferPanel_Scroll.Size = new System.Drawing.Size(346, 342);
            this.doubleBufferPanel_Scroll.TabIndex = 0;
            // 
            // doubleBufferPanel_Draw
            // 
            this.doubleBufferPanel_Draw.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferPanel_Draw.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferPanel_Draw.MaximumSize = new System.Drawing.Size(32000, 32000);
            this.doubleBufferPanel_Draw.Name = "doubleBufferPanel_Draw";
            this.doubleBufferPanel_Draw.Size = new System.Drawing.Size(343, 342);
            this.doubleBufferPanel_Draw.TabIndex = 0;
            this.doubleBufferPanel_Draw.Paint += new System.Windows.Forms.PaintEventHandler(this.doubleBufferPanel_Draw_Paint);
            this.doubleBufferPanel_Draw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseClick);
            this.doubleBufferPanel_Draw.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseDoubleClick);
            this.doubleBufferPanel_Draw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseDown);
            this.doubleBufferPanel_Draw.MouseEnter += new System.EventHandler(this.doubleBufferPanel_Draw_MouseEnter);
            this.doubleBufferPanel_Draw.MouseLeave += new System.EventHandler(this.doubleBufferPanel_Draw_MouseLeave);
            this.doubleBufferPanel_Draw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseMove);
            this.doubleBufferPanel_Draw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseUp);
            this.doubleBufferPanel_Draw.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.doubleBufferPanel_Draw_PreviewKeyDown);
            // 
            // DragRectangleGridLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferPanel_Scroll);
            this.Name = "DragRectangleGridLayout";
            this.Size = new System.Drawing.Size(346, 342);
            this.SizeChanged += new System.EventHandler(this.DragRectangleGridLayout_SizeChanged);
            this.doubleBufferPanel_Scroll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_Scroll;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_Draw;
    }
}
