namespace SyveTra.GigabitSystem.UI
{
    partial class UC_PixelSelect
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_pixelAreaSelect = new System.Windows.Forms.Panel();
            this.numericUpDown_areaHeight = new System.Windows.Forms.NumericUpDown();
            this.label_areaHeightSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaWidth = new System.Windows.Forms.NumericUpDown();
            this.label_areaWidthSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaY = new System.Windows.Forms.NumericUpDown();
            this.label_startRowNumSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaX = new System.Windows.Forms.NumericUpDown();
            this.label_startColNumSc = new System.Windows.Forms.Label();
            this.panel_pixelAreaSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaX)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_pixelAreaSelect
            // 
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaHeight);
            this.panel_pixelAreaSelect.Controls.Add(this.label_areaHeightSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaWidth);
            this.panel_pixelAreaSelect.Controls.Add(this.label_areaWidthSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaY);
            this.panel_pixelAreaSelect.Controls.Add(this.label_startRowNumSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaX);
            this.panel_pixelAreaSelect.Controls.Add(this.label_startColNumSc);
            this.panel_pixelAreaSelect.Location = new System.Drawing.Point(39, 44);
            this.panel_pixelAreaSelect.Name = "panel_pixelAreaSelect";
            this.panel_pixelAreaSelect.Size = new System.Drawing.Size(234, 166);
            this.panel_pixelAreaSelect.TabIndex = 6;
            this.panel_pixelAreaSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_pixelAreaSelect_Paint);
            // 
            // numericUpDown_areaHeight
            // 
            this.numericUpDown_areaHeight.Location = new System.Drawing.Point(127, 128);
            this.numericUpDown_areaHeight.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_areaHeight.Name = "numericUpDown_areaHeight";
            this.numericUpDown_areaHeight.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaHeight.TabIndex = 7;
            this.numericUpDown_areaHeight.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_areaHeight.ValueChanged += new System.EventHandler(this.numericUpDown_area_ValueChanged);
            // 
            // label_areaHeightSc
            // 
            this.label_areaHeightSc.AutoEllipsis = true;
            this.label_areaHeightSc.Location = new System.Drawing.Point(13, 133);
            this.label_areaHeightSc.Name = "label_areaHeightSc";
            this.label_areaHeightSc.Size = new System.Drawing.Size(108, 20);
            this.label_areaHeightSc.TabIndex = 6;
            this.label_areaHeightSc.Text = "区域高度：";
            // 
            // numericUpDown_areaWidth
            // 
            this.numericUpDown_areaWidth.Location = new System.Drawing.Point(127, 91);
            this.numericUpDown_areaWidth.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_areaWidth.Name = "numericUpDown_areaWidth";
            this.numericUpDown_areaWidth.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaWidth.TabIndex = 5;
            this.numericUpDown_areaWidth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_areaWidth.ValueChanged += new System.EventHandler(this.numericUpDown_area_ValueChanged);
            // 
            // label_areaWidthSc
            // 
            this.label_areaWidthSc.AutoEllipsis = true;
            this.label_areaWidthSc.Location = new System.Drawing.Point(13, 96);
            this.label_areaWidthSc.Name = "label_areaWidthSc";
            this.label_areaWidthSc.Size = new System.Drawing.Size(108, 20);
            this.label_areaWidthSc.TabIndex = 4;
            this.label_areaWidthSc.Text = "区域宽度：";
            // 
            // numericUpDown_areaY
            // 
            this.numericUpDown_areaY.Location = new System.Drawing.Point(127, 54);
            this.numericUpDown_areaY.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_areaY.Name = "numericUpDown_areaY";
            this.numericUpDown_areaY.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaY.TabIndex = 3;
            this.numericUpDown_areaY.ValueChanged += new System.EventHandler(this.numericUpDown_area_ValueChanged);
            // 
            // label_startRowNumSc
            // 
            this.label_startRowNumSc.AutoEllipsis = true;
            this.label_startRowNumSc.Location = new System.Drawing.Point(13, 59);
            this.label_startRowNumSc.Name = "label_startRowNumSc";
            this.label_startRowNumSc.Size = new System.Drawing.Size(108, 20);
            this.label_startRowNumSc.TabIndex = 2;
            this.label_startRowNumSc.Text = "起始像素行号：";
            // 
            // numericUpDown_areaX
            // 
            this.numericUpDown_areaX.Location = new System.Drawing.Point(127, 17);
            this.numericUpDown_areaX.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_areaX.Name = "numericUpDown_areaX";
            this.numericUpDown_areaX.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaX.TabIndex = 1;
            this.numericUpDown_areaX.ValueChanged += new System.EventHandler(this.numericUpDown_area_ValueChanged);
            // 
            // label_startColNumSc
            // 
            this.label_startColNumSc.AutoEllipsis = true;
            this.label_startColNumSc.Location = new System.Drawing.Point(13, 22);
            this.label_startColNumSc.Name = "label_startColNumSc";
            this.label_startColNumSc.Size = new System.Drawing.Size(108, 20);
            this.label_startColNumSc.TabIndex = 0;
            this.label_startColNumSc.Text = "起始像素列号：";
            // 
            // UC_PixelSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_pixelAreaSelect);
            this.Name = "UC_PixelSelect";
            this.Size = new System.Drawing.Size(312, 254);
            this.panel_pixelAreaSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaX)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_pixelAreaSelect;
        private System.Windows.Forms.NumericUpDown numericUpDown_areaHeight;
        private System.Windows.Forms.Label label_areaHeightSc;
        private System.Windows.Forms.NumericUpDown numericUpDown_areaWidth;
        private System.Windows.Forms.Label label_areaWidthSc;
        private System.Windows.Forms.NumericUpDown numericUpDown_areaY;
        private System.Windows.Forms.Label label_startRowNumSc;
        private System.Windows.Forms.NumericUpDown numericUpDown_areaX;
        private System.Windows.Forms.Label label_startColNumSc;
    }
}
