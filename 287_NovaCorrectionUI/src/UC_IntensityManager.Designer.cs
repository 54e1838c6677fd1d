namespace Nova.Correction.UI
{
    partial class UC_IntensityManager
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label_blue = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label_green = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label_red = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.numericUpDown_blueLumInLight = new System.Windows.Forms.NumericUpDown();
            this.panel16 = new System.Windows.Forms.Panel();
            this.numericUpDown_greenLumInLight = new System.Windows.Forms.NumericUpDown();
            this.panel13 = new System.Windows.Forms.Panel();
            this.numericUpDown_redLumInLight = new System.Windows.Forms.NumericUpDown();
            this.panel_blueInLight = new System.Windows.Forms.Panel();
            this.pictureBox_blueLum = new System.Windows.Forms.PictureBox();
            this.hScrollBar_blueInLight = new System.Windows.Forms.HScrollBar();
            this.panel_greenInLight = new System.Windows.Forms.Panel();
            this.pictureBox_greenLum = new System.Windows.Forms.PictureBox();
            this.hScrollBar_greenInLight = new System.Windows.Forms.HScrollBar();
            this.panel_redInLight = new System.Windows.Forms.Panel();
            this.pictureBox_redLum = new System.Windows.Forms.PictureBox();
            this.hScrollBar_redInLight = new System.Windows.Forms.HScrollBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLumInLight)).BeginInit();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLumInLight)).BeginInit();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLumInLight)).BeginInit();
            this.panel_blueInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_blueLum)).BeginInit();
            this.panel_greenInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_greenLum)).BeginInit();
            this.panel_redInLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_redLum)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.Controls.Add(this.panel17, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel18, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel14, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel15, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel16, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel13, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_blueInLight, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_greenInLight, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_redInLight, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(476, 151);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label_blue);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.Location = new System.Drawing.Point(3, 103);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(78, 45);
            this.panel17.TabIndex = 13;
            // 
            // label_blue
            // 
            this.label_blue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_blue.AutoSize = true;
            this.label_blue.Location = new System.Drawing.Point(8, 16);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(65, 12);
            this.label_blue.TabIndex = 21;
            this.label_blue.Text = "蓝色亮度：";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.label_green);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(3, 53);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(78, 44);
            this.panel18.TabIndex = 13;
            // 
            // label_green
            // 
            this.label_green.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_green.AutoSize = true;
            this.label_green.Location = new System.Drawing.Point(8, 16);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(65, 12);
            this.label_green.TabIndex = 22;
            this.label_green.Text = "绿色亮度：";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label_red);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(3, 3);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(78, 44);
            this.panel14.TabIndex = 12;
            // 
            // label_red
            // 
            this.label_red.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_red.AutoSize = true;
            this.label_red.Location = new System.Drawing.Point(8, 16);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(65, 12);
            this.label_red.TabIndex = 20;
            this.label_red.Text = "红色亮度：";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.numericUpDown_blueLumInLight);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(405, 103);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(68, 45);
            this.panel15.TabIndex = 12;
            // 
            // numericUpDown_blueLumInLight
            // 
            this.numericUpDown_blueLumInLight.DecimalPlaces = 1;
            this.numericUpDown_blueLumInLight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_blueLumInLight.Location = new System.Drawing.Point(5, 9);
            this.numericUpDown_blueLumInLight.Name = "numericUpDown_blueLumInLight";
            this.numericUpDown_blueLumInLight.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_blueLumInLight.TabIndex = 28;
            this.numericUpDown_blueLumInLight.ValueChanged += new System.EventHandler(this.numericUpDown_blueLumInLight_ValueChanged);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.numericUpDown_greenLumInLight);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(405, 53);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(68, 44);
            this.panel16.TabIndex = 12;
            // 
            // numericUpDown_greenLumInLight
            // 
            this.numericUpDown_greenLumInLight.DecimalPlaces = 1;
            this.numericUpDown_greenLumInLight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_greenLumInLight.Location = new System.Drawing.Point(5, 9);
            this.numericUpDown_greenLumInLight.Name = "numericUpDown_greenLumInLight";
            this.numericUpDown_greenLumInLight.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_greenLumInLight.TabIndex = 27;
            this.numericUpDown_greenLumInLight.ValueChanged += new System.EventHandler(this.numericUpDown_greenLumInLight_ValueChanged);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.numericUpDown_redLumInLight);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(405, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(68, 44);
            this.panel13.TabIndex = 11;
            // 
            // numericUpDown_redLumInLight
            // 
            this.numericUpDown_redLumInLight.DecimalPlaces = 1;
            this.numericUpDown_redLumInLight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_redLumInLight.Location = new System.Drawing.Point(5, 9);
            this.numericUpDown_redLumInLight.Name = "numericUpDown_redLumInLight";
            this.numericUpDown_redLumInLight.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_redLumInLight.TabIndex = 1;
            this.numericUpDown_redLumInLight.ValueChanged += new System.EventHandler(this.numericUpDown_redLumInLight_ValueChanged);
            // 
            // panel_blueInLight
            // 
            this.panel_blueInLight.Controls.Add(this.pictureBox_blueLum);
            this.panel_blueInLight.Controls.Add(this.hScrollBar_blueInLight);
            this.panel_blueInLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_blueInLight.Location = new System.Drawing.Point(86, 102);
            this.panel_blueInLight.Margin = new System.Windows.Forms.Padding(2);
            this.panel_blueInLight.Name = "panel_blueInLight";
            this.panel_blueInLight.Size = new System.Drawing.Size(314, 47);
            this.panel_blueInLight.TabIndex = 10;
            // 
            // pictureBox_blueLum
            // 
            this.pictureBox_blueLum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_blueLum.Image = global::Nova.Correction.UI.Properties.Resources.BlueLum;
            this.pictureBox_blueLum.Location = new System.Drawing.Point(0, 31);
            this.pictureBox_blueLum.Name = "pictureBox_blueLum";
            this.pictureBox_blueLum.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pictureBox_blueLum.Size = new System.Drawing.Size(263, 10);
            this.pictureBox_blueLum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_blueLum.TabIndex = 25;
            this.pictureBox_blueLum.TabStop = false;
            // 
            // hScrollBar_blueInLight
            // 
            this.hScrollBar_blueInLight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_blueInLight.LargeChange = 1;
            this.hScrollBar_blueInLight.Location = new System.Drawing.Point(0, 10);
            this.hScrollBar_blueInLight.Maximum = 120;
            this.hScrollBar_blueInLight.Name = "hScrollBar_blueInLight";
            this.hScrollBar_blueInLight.Size = new System.Drawing.Size(298, 20);
            this.hScrollBar_blueInLight.TabIndex = 24;
            this.hScrollBar_blueInLight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_blueInLight_Scroll);
            // 
            // panel_greenInLight
            // 
            this.panel_greenInLight.Controls.Add(this.pictureBox_greenLum);
            this.panel_greenInLight.Controls.Add(this.hScrollBar_greenInLight);
            this.panel_greenInLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_greenInLight.Location = new System.Drawing.Point(86, 52);
            this.panel_greenInLight.Margin = new System.Windows.Forms.Padding(2);
            this.panel_greenInLight.Name = "panel_greenInLight";
            this.panel_greenInLight.Size = new System.Drawing.Size(314, 46);
            this.panel_greenInLight.TabIndex = 10;
            // 
            // pictureBox_greenLum
            // 
            this.pictureBox_greenLum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_greenLum.Image = global::Nova.Correction.UI.Properties.Resources.GreenLum;
            this.pictureBox_greenLum.Location = new System.Drawing.Point(0, 30);
            this.pictureBox_greenLum.Name = "pictureBox_greenLum";
            this.pictureBox_greenLum.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pictureBox_greenLum.Size = new System.Drawing.Size(263, 10);
            this.pictureBox_greenLum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_greenLum.TabIndex = 24;
            this.pictureBox_greenLum.TabStop = false;
            // 
            // hScrollBar_greenInLight
            // 
            this.hScrollBar_greenInLight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_greenInLight.LargeChange = 1;
            this.hScrollBar_greenInLight.Location = new System.Drawing.Point(0, 10);
            this.hScrollBar_greenInLight.Maximum = 120;
            this.hScrollBar_greenInLight.Name = "hScrollBar_greenInLight";
            this.hScrollBar_greenInLight.Size = new System.Drawing.Size(298, 20);
            this.hScrollBar_greenInLight.TabIndex = 23;
            this.hScrollBar_greenInLight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_greenInLight_Scroll);
            // 
            // panel_redInLight
            // 
            this.panel_redInLight.Controls.Add(this.pictureBox_redLum);
            this.panel_redInLight.Controls.Add(this.hScrollBar_redInLight);
            this.panel_redInLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_redInLight.Location = new System.Drawing.Point(86, 2);
            this.panel_redInLight.Margin = new System.Windows.Forms.Padding(2);
            this.panel_redInLight.Name = "panel_redInLight";
            this.panel_redInLight.Size = new System.Drawing.Size(314, 46);
            this.panel_redInLight.TabIndex = 10;
            // 
            // pictureBox_redLum
            // 
            this.pictureBox_redLum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_redLum.Image = global::Nova.Correction.UI.Properties.Resources.RedLum;
            this.pictureBox_redLum.Location = new System.Drawing.Point(0, 29);
            this.pictureBox_redLum.Name = "pictureBox_redLum";
            this.pictureBox_redLum.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pictureBox_redLum.Size = new System.Drawing.Size(263, 10);
            this.pictureBox_redLum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_redLum.TabIndex = 23;
            this.pictureBox_redLum.TabStop = false;
            // 
            // hScrollBar_redInLight
            // 
            this.hScrollBar_redInLight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_redInLight.LargeChange = 1;
            this.hScrollBar_redInLight.Location = new System.Drawing.Point(0, 10);
            this.hScrollBar_redInLight.Maximum = 120;
            this.hScrollBar_redInLight.Name = "hScrollBar_redInLight";
            this.hScrollBar_redInLight.Size = new System.Drawing.Size(298, 20);
            this.hScrollBar_redInLight.TabIndex = 22;
            this.hScrollBar_redInLight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_redInLight_Scroll);
            // 
            // UC_IntensityManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UC_IntensityManager";
            this.Size = new System.Drawing.Size(482, 463);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLumInLight)).EndInit();
            this.panel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLumInLight)).EndInit();
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLumInLight)).EndInit();
            this.panel_blueInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_blueLum)).EndInit();
            this.panel_greenInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_greenLum)).EndInit();
            this.panel_redInLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_redLum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_redInLight;
        private System.Windows.Forms.HScrollBar hScrollBar_redInLight;
        private System.Windows.Forms.Panel panel_greenInLight;
        private System.Windows.Forms.HScrollBar hScrollBar_greenInLight;
        private System.Windows.Forms.Panel panel_blueInLight;
        private System.Windows.Forms.HScrollBar hScrollBar_blueInLight;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.PictureBox pictureBox_blueLum;
        private System.Windows.Forms.PictureBox pictureBox_greenLum;
        private System.Windows.Forms.PictureBox pictureBox_redLum;
        private System.Windows.Forms.NumericUpDown numericUpDown_redLumInLight;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueLumInLight;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenLumInLight;


    }
}
