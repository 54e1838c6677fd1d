namespace Nova.Control
{
    partial class DragScreenRectangleGrid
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
            this.doubleBufferPanel_Scroll = new DoubleBufferPanelUnScroll();
            this.doubleBufferPanel_Draw = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.panel_Ruler = new System.Windows.Forms.Panel();
            this.doubleBufferPanel_Scroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferPanel_Scroll
            // 
            this.doubleBufferPanel_Scroll.AutoScroll = true;
            this.doubleBufferPanel_Scroll.Controls.Add(this.doubleBufferPanel_Draw);
            this.doubleBufferPanel_Scroll.Controls.Add(this.panel_Ruler);
            this.doubleBufferPanel_Scroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel_Scroll.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferPanel_Scroll.Name = "doubleBufferPanel_Scroll";
            this.doubleBufferPanel_Scroll.Size = new System.Drawing.Size(346, 342);
            this.doubleBufferPanel_Scroll.TabIndex = 0;
            // 
            // doubleBufferPanel_Draw
            // 
            this.doubleBufferPanel_Draw.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferPanel_Draw.Location = new System.Drawing.Point(30, 30);
            this.doubleBufferPanel_Draw.Name = "doubleBufferPanel_Draw";
            this.doubleBufferPanel_Draw.Size = new System.Drawing.Size(316, 312);
            this.doubleBufferPanel_Draw.TabIndex = 0;
            this.doubleBufferPanel_Draw.Scroll += new System.Windows.Forms.ScrollEventHandler(this.doubleBufferPanel_Draw_Scroll);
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
            // panel_Ruler
            // 
            this.panel_Ruler.BackColor = System.Drawing.Color.Transparent;
            this.panel_Ruler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Ruler.Enabled = false;
            this.panel_Ruler.Location = new System.Drawing.Point(0, 0);
            this.panel_Ruler.Name = "panel_Ruler";
            this.panel_Ruler.Size = new System.Drawing.Size(346, 342);
            this.panel_Ruler.TabIndex = 0;
            this.panel_Ruler.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Ruler_Paint);
            // 
            // DragScreenRectangleGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferPanel_Scroll);
            this.Name = "DragScreenRectangleGrid";
            this.Size = new System.Drawing.Size(346, 342);
            this.Load += new System.EventHandler(this.DragScreenRectangleGrid_Load);
            this.SizeChanged += new System.EventHandler(this.DragRectangleGridLayout_SizeChanged);
            this.doubleBufferPanel_Scroll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DoubleBufferPanelUnScroll doubleBufferPanel_Scroll;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_Draw;
        private System.Windows.Forms.Panel panel_Ruler;
    }
}
