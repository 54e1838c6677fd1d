namespace Nova.Control.ScreenViewLib
{
    partial class ScreenViewNew1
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
            if (disposing)
            {
                _pen.Dispose();
                _font.Dispose();
                _brush.Dispose();
                _selbrush.Dispose();
                _headbrush.Dispose();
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
            this.panel_drawzone = new Nova.Control.ScreenViewLib.CPanel();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            //
            // panel_drawzone
            //
            this.panel_drawzone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_drawzone.BackColor = System.Drawing.Color.DarkGray;
            this.panel_drawzone.Location = new System.Drawing.Point(0, 0);
            this.panel_drawzone.Name = "panel_drawzone";
            this.panel_drawzone.Size = new System.Drawing.Size(252, 169);
            this.panel_drawzone.TabIndex = 5;
            this.panel_drawzone.SizeChanged += new System.EventHandler(this.panel_drawzone_SizeChanged);
            this.panel_drawzone.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_drawzone_Paint);
            this.panel_drawzone.DoubleClick += new System.EventHandler(this.panel_drawzone_DoubleClick);
            this.panel_drawzone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseDown);
            this.panel_drawzone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseMove);
            this.panel_drawzone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseUp);
            //
            // hScrollBar
            //
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Location = new System.Drawing.Point(0, 169);
            this.hScrollBar.Maximum = 0;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(253, 16);
            this.hScrollBar.SmallChange = 0;
            this.hScrollBar.TabIndex = 6;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            //
            // vScrollBar
            //
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(252, 0);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 169);
            this.vScrollBar.SmallChange = 0;
            this.vScrollBar.TabIndex = 7;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            //
            // ScreenViewNew
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.panel_drawzone);
            this.Name = "ScreenViewNew";
            this.Size = new System.Drawing.Size(268, 185);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScreenView_Scroll);
            this.ResumeLayout(false);

        }

        #endregion

        private CPanel panel_drawzone;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
