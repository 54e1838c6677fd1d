namespace SyveTra.GigabitSystem.UI
{
    partial class UC_RGBAdjust
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl_RGB = new System.Windows.Forms.TabControl();
            this.tabPage_R = new System.Windows.Forms.TabPage();
            this.label_RB = new System.Windows.Forms.Label();
            this.label_RG = new System.Windows.Forms.Label();
            this.label_RR = new System.Windows.Forms.Label();
            this.numericUpDown_RGBRB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGBRG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGBRR = new System.Windows.Forms.NumericUpDown();
            this.hScrollBar_RB = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RG = new System.Windows.Forms.HScrollBar();
            this.labelRB = new System.Windows.Forms.Label();
            this.labelRG = new System.Windows.Forms.Label();
            this.labelRR = new System.Windows.Forms.Label();
            this.hScrollBar_RR = new System.Windows.Forms.HScrollBar();
            this.tabPage_G = new System.Windows.Forms.TabPage();
            this.label_GB = new System.Windows.Forms.Label();
            this.label_GG = new System.Windows.Forms.Label();
            this.label_GR = new System.Windows.Forms.Label();
            this.numericUpDown_RGBGB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGBGG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGBGR = new System.Windows.Forms.NumericUpDown();
            this.hScrollBar_GB = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GG = new System.Windows.Forms.HScrollBar();
            this.labelGB = new System.Windows.Forms.Label();
            this.labelGG = new System.Windows.Forms.Label();
            this.labelGR = new System.Windows.Forms.Label();
            this.hScrollBar_GR = new System.Windows.Forms.HScrollBar();
            this.tabPage_B = new System.Windows.Forms.TabPage();
            this.label_BB = new System.Windows.Forms.Label();
            this.label_BG = new System.Windows.Forms.Label();
            this.label_BR = new System.Windows.Forms.Label();
            this.numericUpDown_RGBBB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGBBG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGBBR = new System.Windows.Forms.NumericUpDown();
            this.hScrollBar_BB = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_BG = new System.Windows.Forms.HScrollBar();
            this.labelBB = new System.Windows.Forms.Label();
            this.labelBG = new System.Windows.Forms.Label();
            this.labelBR = new System.Windows.Forms.Label();
            this.hScrollBar_BR = new System.Windows.Forms.HScrollBar();
            this.tabPage_W = new System.Windows.Forms.TabPage();
            this.label_WB = new System.Windows.Forms.Label();
            this.label_WG = new System.Windows.Forms.Label();
            this.label_WR = new System.Windows.Forms.Label();
            this.label_WMain = new System.Windows.Forms.Label();
            this.numericUpDown_WBlue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_WGreen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_WRed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_WMain = new System.Windows.Forms.NumericUpDown();
            this.hScrollBar_WBlue = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_WGreen = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_WRed = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_WMain = new System.Windows.Forms.HScrollBar();
            this.labelWB = new System.Windows.Forms.Label();
            this.labelWG = new System.Windows.Forms.Label();
            this.labelWR = new System.Windows.Forms.Label();
            this.labelWM = new System.Windows.Forms.Label();
            this.tabControl_RGB.SuspendLayout();
            this.tabPage_R.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRR)).BeginInit();
            this.tabPage_G.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGR)).BeginInit();
            this.tabPage_B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBR)).BeginInit();
            this.tabPage_W.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WMain)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_RGB
            // 
            this.tabControl_RGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_RGB.Controls.Add(this.tabPage_R);
            this.tabControl_RGB.Controls.Add(this.tabPage_G);
            this.tabControl_RGB.Controls.Add(this.tabPage_B);
            this.tabControl_RGB.Controls.Add(this.tabPage_W);
            this.tabControl_RGB.Location = new System.Drawing.Point(3, 3);
            this.tabControl_RGB.Name = "tabControl_RGB";
            this.tabControl_RGB.SelectedIndex = 0;
            this.tabControl_RGB.Size = new System.Drawing.Size(419, 160);
            this.tabControl_RGB.TabIndex = 0;
            this.tabControl_RGB.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_RGB_DrawItem);
            this.tabControl_RGB.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_RGB_Selected);
            // 
            // tabPage_R
            // 
            this.tabPage_R.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_R.Controls.Add(this.label_RB);
            this.tabPage_R.Controls.Add(this.label_RG);
            this.tabPage_R.Controls.Add(this.label_RR);
            this.tabPage_R.Controls.Add(this.numericUpDown_RGBRB);
            this.tabPage_R.Controls.Add(this.numericUpDown_RGBRG);
            this.tabPage_R.Controls.Add(this.numericUpDown_RGBRR);
            this.tabPage_R.Controls.Add(this.hScrollBar_RB);
            this.tabPage_R.Controls.Add(this.hScrollBar_RG);
            this.tabPage_R.Controls.Add(this.labelRB);
            this.tabPage_R.Controls.Add(this.labelRG);
            this.tabPage_R.Controls.Add(this.labelRR);
            this.tabPage_R.Controls.Add(this.hScrollBar_RR);
            this.tabPage_R.Location = new System.Drawing.Point(4, 22);
            this.tabPage_R.Name = "tabPage_R";
            this.tabPage_R.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_R.Size = new System.Drawing.Size(411, 134);
            this.tabPage_R.TabIndex = 0;
            this.tabPage_R.Text = "红色系数";
            // 
            // label_RB
            // 
            this.label_RB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RB.AutoSize = true;
            this.label_RB.Location = new System.Drawing.Point(358, 82);
            this.label_RB.Name = "label_RB";
            this.label_RB.Size = new System.Drawing.Size(23, 12);
            this.label_RB.TabIndex = 38;
            this.label_RB.Text = "512";
            // 
            // label_RG
            // 
            this.label_RG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RG.AutoSize = true;
            this.label_RG.Location = new System.Drawing.Point(358, 50);
            this.label_RG.Name = "label_RG";
            this.label_RG.Size = new System.Drawing.Size(23, 12);
            this.label_RG.TabIndex = 37;
            this.label_RG.Text = "512";
            // 
            // label_RR
            // 
            this.label_RR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RR.AutoSize = true;
            this.label_RR.Location = new System.Drawing.Point(358, 17);
            this.label_RR.Name = "label_RR";
            this.label_RR.Size = new System.Drawing.Size(29, 12);
            this.label_RR.TabIndex = 36;
            this.label_RR.Text = "2048";
            // 
            // numericUpDown_RGBRB
            // 
            this.numericUpDown_RGBRB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBRB.Location = new System.Drawing.Point(357, 78);
            this.numericUpDown_RGBRB.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBRB.Name = "numericUpDown_RGBRB";
            this.numericUpDown_RGBRB.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBRB.TabIndex = 41;
            this.numericUpDown_RGBRB.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBRB.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_RGBRG
            // 
            this.numericUpDown_RGBRG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBRG.Location = new System.Drawing.Point(356, 46);
            this.numericUpDown_RGBRG.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBRG.Name = "numericUpDown_RGBRG";
            this.numericUpDown_RGBRG.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBRG.TabIndex = 40;
            this.numericUpDown_RGBRG.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBRG.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_RGBRR
            // 
            this.numericUpDown_RGBRR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBRR.Location = new System.Drawing.Point(356, 13);
            this.numericUpDown_RGBRR.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBRR.Name = "numericUpDown_RGBRR";
            this.numericUpDown_RGBRR.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBRR.TabIndex = 39;
            this.numericUpDown_RGBRR.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBRR.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // hScrollBar_RB
            // 
            this.hScrollBar_RB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RB.LargeChange = 1;
            this.hScrollBar_RB.Location = new System.Drawing.Point(84, 80);
            this.hScrollBar_RB.Name = "hScrollBar_RB";
            this.hScrollBar_RB.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_RB.TabIndex = 35;
            this.hScrollBar_RB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_RB.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // hScrollBar_RG
            // 
            this.hScrollBar_RG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RG.LargeChange = 1;
            this.hScrollBar_RG.Location = new System.Drawing.Point(84, 48);
            this.hScrollBar_RG.Name = "hScrollBar_RG";
            this.hScrollBar_RG.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_RG.TabIndex = 34;
            this.hScrollBar_RG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_RG.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // labelRB
            // 
            this.labelRB.AutoEllipsis = true;
            this.labelRB.Location = new System.Drawing.Point(13, 79);
            this.labelRB.Name = "labelRB";
            this.labelRB.Size = new System.Drawing.Size(68, 18);
            this.labelRB.TabIndex = 33;
            this.labelRB.Text = "补蓝：";
            this.labelRB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRG
            // 
            this.labelRG.AutoEllipsis = true;
            this.labelRG.Location = new System.Drawing.Point(13, 47);
            this.labelRG.Name = "labelRG";
            this.labelRG.Size = new System.Drawing.Size(68, 18);
            this.labelRG.TabIndex = 32;
            this.labelRG.Text = "补绿：";
            this.labelRG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRR
            // 
            this.labelRR.AutoEllipsis = true;
            this.labelRR.Location = new System.Drawing.Point(13, 14);
            this.labelRR.Name = "labelRR";
            this.labelRR.Size = new System.Drawing.Size(68, 18);
            this.labelRR.TabIndex = 31;
            this.labelRR.Text = "主分量";
            this.labelRR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hScrollBar_RR
            // 
            this.hScrollBar_RR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RR.LargeChange = 1;
            this.hScrollBar_RR.Location = new System.Drawing.Point(84, 15);
            this.hScrollBar_RR.Name = "hScrollBar_RR";
            this.hScrollBar_RR.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_RR.TabIndex = 30;
            this.hScrollBar_RR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_RR.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // tabPage_G
            // 
            this.tabPage_G.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_G.Controls.Add(this.label_GB);
            this.tabPage_G.Controls.Add(this.label_GG);
            this.tabPage_G.Controls.Add(this.label_GR);
            this.tabPage_G.Controls.Add(this.numericUpDown_RGBGB);
            this.tabPage_G.Controls.Add(this.numericUpDown_RGBGG);
            this.tabPage_G.Controls.Add(this.numericUpDown_RGBGR);
            this.tabPage_G.Controls.Add(this.hScrollBar_GB);
            this.tabPage_G.Controls.Add(this.hScrollBar_GG);
            this.tabPage_G.Controls.Add(this.labelGB);
            this.tabPage_G.Controls.Add(this.labelGG);
            this.tabPage_G.Controls.Add(this.labelGR);
            this.tabPage_G.Controls.Add(this.hScrollBar_GR);
            this.tabPage_G.Location = new System.Drawing.Point(4, 22);
            this.tabPage_G.Name = "tabPage_G";
            this.tabPage_G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_G.Size = new System.Drawing.Size(411, 134);
            this.tabPage_G.TabIndex = 1;
            this.tabPage_G.Text = "绿色系数";
            // 
            // label_GB
            // 
            this.label_GB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GB.AutoSize = true;
            this.label_GB.Location = new System.Drawing.Point(358, 82);
            this.label_GB.Name = "label_GB";
            this.label_GB.Size = new System.Drawing.Size(29, 12);
            this.label_GB.TabIndex = 47;
            this.label_GB.Text = "2048";
            // 
            // label_GG
            // 
            this.label_GG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GG.AutoSize = true;
            this.label_GG.Location = new System.Drawing.Point(358, 17);
            this.label_GG.Name = "label_GG";
            this.label_GG.Size = new System.Drawing.Size(29, 12);
            this.label_GG.TabIndex = 46;
            this.label_GG.Text = "2048";
            // 
            // label_GR
            // 
            this.label_GR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GR.AutoSize = true;
            this.label_GR.Location = new System.Drawing.Point(358, 50);
            this.label_GR.Name = "label_GR";
            this.label_GR.Size = new System.Drawing.Size(29, 12);
            this.label_GR.TabIndex = 45;
            this.label_GR.Text = "2048";
            // 
            // numericUpDown_RGBGB
            // 
            this.numericUpDown_RGBGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBGB.Location = new System.Drawing.Point(360, 78);
            this.numericUpDown_RGBGB.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBGB.Name = "numericUpDown_RGBGB";
            this.numericUpDown_RGBGB.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBGB.TabIndex = 50;
            this.numericUpDown_RGBGB.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBGB.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_RGBGG
            // 
            this.numericUpDown_RGBGG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBGG.Location = new System.Drawing.Point(359, 13);
            this.numericUpDown_RGBGG.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBGG.Name = "numericUpDown_RGBGG";
            this.numericUpDown_RGBGG.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBGG.TabIndex = 49;
            this.numericUpDown_RGBGG.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBGG.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_RGBGR
            // 
            this.numericUpDown_RGBGR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBGR.Location = new System.Drawing.Point(359, 46);
            this.numericUpDown_RGBGR.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBGR.Name = "numericUpDown_RGBGR";
            this.numericUpDown_RGBGR.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBGR.TabIndex = 48;
            this.numericUpDown_RGBGR.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBGR.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // hScrollBar_GB
            // 
            this.hScrollBar_GB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GB.LargeChange = 1;
            this.hScrollBar_GB.Location = new System.Drawing.Point(84, 80);
            this.hScrollBar_GB.Name = "hScrollBar_GB";
            this.hScrollBar_GB.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_GB.TabIndex = 44;
            this.hScrollBar_GB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_GB.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // hScrollBar_GG
            // 
            this.hScrollBar_GG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GG.LargeChange = 1;
            this.hScrollBar_GG.Location = new System.Drawing.Point(84, 15);
            this.hScrollBar_GG.Name = "hScrollBar_GG";
            this.hScrollBar_GG.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_GG.TabIndex = 43;
            this.hScrollBar_GG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_GG.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // labelGB
            // 
            this.labelGB.AutoEllipsis = true;
            this.labelGB.Location = new System.Drawing.Point(13, 79);
            this.labelGB.Name = "labelGB";
            this.labelGB.Size = new System.Drawing.Size(68, 18);
            this.labelGB.TabIndex = 42;
            this.labelGB.Text = "补蓝：";
            this.labelGB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGG
            // 
            this.labelGG.AutoEllipsis = true;
            this.labelGG.Location = new System.Drawing.Point(13, 14);
            this.labelGG.Name = "labelGG";
            this.labelGG.Size = new System.Drawing.Size(68, 18);
            this.labelGG.TabIndex = 41;
            this.labelGG.Text = "主分量：";
            this.labelGG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGR
            // 
            this.labelGR.AutoEllipsis = true;
            this.labelGR.Location = new System.Drawing.Point(13, 47);
            this.labelGR.Name = "labelGR";
            this.labelGR.Size = new System.Drawing.Size(68, 18);
            this.labelGR.TabIndex = 40;
            this.labelGR.Text = "补红：";
            this.labelGR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hScrollBar_GR
            // 
            this.hScrollBar_GR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GR.LargeChange = 1;
            this.hScrollBar_GR.Location = new System.Drawing.Point(84, 48);
            this.hScrollBar_GR.Name = "hScrollBar_GR";
            this.hScrollBar_GR.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_GR.TabIndex = 39;
            this.hScrollBar_GR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_GR.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // tabPage_B
            // 
            this.tabPage_B.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_B.Controls.Add(this.label_BB);
            this.tabPage_B.Controls.Add(this.label_BG);
            this.tabPage_B.Controls.Add(this.label_BR);
            this.tabPage_B.Controls.Add(this.numericUpDown_RGBBB);
            this.tabPage_B.Controls.Add(this.numericUpDown_RGBBG);
            this.tabPage_B.Controls.Add(this.numericUpDown_RGBBR);
            this.tabPage_B.Controls.Add(this.hScrollBar_BB);
            this.tabPage_B.Controls.Add(this.hScrollBar_BG);
            this.tabPage_B.Controls.Add(this.labelBB);
            this.tabPage_B.Controls.Add(this.labelBG);
            this.tabPage_B.Controls.Add(this.labelBR);
            this.tabPage_B.Controls.Add(this.hScrollBar_BR);
            this.tabPage_B.Location = new System.Drawing.Point(4, 22);
            this.tabPage_B.Name = "tabPage_B";
            this.tabPage_B.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_B.Size = new System.Drawing.Size(411, 134);
            this.tabPage_B.TabIndex = 2;
            this.tabPage_B.Text = "蓝色系数";
            // 
            // label_BB
            // 
            this.label_BB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BB.AutoSize = true;
            this.label_BB.Location = new System.Drawing.Point(358, 17);
            this.label_BB.Name = "label_BB";
            this.label_BB.Size = new System.Drawing.Size(29, 12);
            this.label_BB.TabIndex = 47;
            this.label_BB.Text = "2048";
            // 
            // label_BG
            // 
            this.label_BG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BG.AutoSize = true;
            this.label_BG.Location = new System.Drawing.Point(358, 82);
            this.label_BG.Name = "label_BG";
            this.label_BG.Size = new System.Drawing.Size(29, 12);
            this.label_BG.TabIndex = 46;
            this.label_BG.Text = "2048";
            // 
            // label_BR
            // 
            this.label_BR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BR.AutoSize = true;
            this.label_BR.Location = new System.Drawing.Point(358, 50);
            this.label_BR.Name = "label_BR";
            this.label_BR.Size = new System.Drawing.Size(29, 12);
            this.label_BR.TabIndex = 45;
            this.label_BR.Text = "2048";
            // 
            // numericUpDown_RGBBB
            // 
            this.numericUpDown_RGBBB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBBB.Location = new System.Drawing.Point(359, 13);
            this.numericUpDown_RGBBB.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBBB.Name = "numericUpDown_RGBBB";
            this.numericUpDown_RGBBB.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBBB.TabIndex = 53;
            this.numericUpDown_RGBBB.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBBB.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_RGBBG
            // 
            this.numericUpDown_RGBBG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBBG.Location = new System.Drawing.Point(358, 78);
            this.numericUpDown_RGBBG.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBBG.Name = "numericUpDown_RGBBG";
            this.numericUpDown_RGBBG.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBBG.TabIndex = 52;
            this.numericUpDown_RGBBG.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBBG.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_RGBBR
            // 
            this.numericUpDown_RGBBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_RGBBR.Location = new System.Drawing.Point(358, 46);
            this.numericUpDown_RGBBR.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_RGBBR.Name = "numericUpDown_RGBBR";
            this.numericUpDown_RGBBR.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_RGBBR.TabIndex = 51;
            this.numericUpDown_RGBBR.Value = new decimal(new int[] { 6500, 0, 0, 0 });
            this.numericUpDown_RGBBR.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // hScrollBar_BB
            // 
            this.hScrollBar_BB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BB.LargeChange = 1;
            this.hScrollBar_BB.Location = new System.Drawing.Point(84, 15);
            this.hScrollBar_BB.Name = "hScrollBar_BB";
            this.hScrollBar_BB.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_BB.TabIndex = 44;
            this.hScrollBar_BB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_BB.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // hScrollBar_BG
            // 
            this.hScrollBar_BG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BG.LargeChange = 1;
            this.hScrollBar_BG.Location = new System.Drawing.Point(84, 80);
            this.hScrollBar_BG.Name = "hScrollBar_BG";
            this.hScrollBar_BG.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_BG.TabIndex = 43;
            this.hScrollBar_BG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_BG.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // labelBB
            // 
            this.labelBB.AutoEllipsis = true;
            this.labelBB.Location = new System.Drawing.Point(13, 14);
            this.labelBB.Name = "labelBB";
            this.labelBB.Size = new System.Drawing.Size(68, 18);
            this.labelBB.TabIndex = 42;
            this.labelBB.Text = "主分量：";
            this.labelBB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBG
            // 
            this.labelBG.AutoEllipsis = true;
            this.labelBG.Location = new System.Drawing.Point(13, 79);
            this.labelBG.Name = "labelBG";
            this.labelBG.Size = new System.Drawing.Size(68, 18);
            this.labelBG.TabIndex = 41;
            this.labelBG.Text = "补绿：";
            this.labelBG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBR
            // 
            this.labelBR.AutoEllipsis = true;
            this.labelBR.Location = new System.Drawing.Point(13, 47);
            this.labelBR.Name = "labelBR";
            this.labelBR.Size = new System.Drawing.Size(68, 18);
            this.labelBR.TabIndex = 40;
            this.labelBR.Text = "补红：";
            this.labelBR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hScrollBar_BR
            // 
            this.hScrollBar_BR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BR.LargeChange = 1;
            this.hScrollBar_BR.Location = new System.Drawing.Point(84, 48);
            this.hScrollBar_BR.Name = "hScrollBar_BR";
            this.hScrollBar_BR.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_BR.TabIndex = 39;
            this.hScrollBar_BR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_BR.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // tabPage_W
            // 
            this.tabPage_W.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_W.Controls.Add(this.label_WB);
            this.tabPage_W.Controls.Add(this.label_WG);
            this.tabPage_W.Controls.Add(this.label_WR);
            this.tabPage_W.Controls.Add(this.label_WMain);
            this.tabPage_W.Controls.Add(this.numericUpDown_WBlue);
            this.tabPage_W.Controls.Add(this.numericUpDown_WGreen);
            this.tabPage_W.Controls.Add(this.numericUpDown_WRed);
            this.tabPage_W.Controls.Add(this.numericUpDown_WMain);
            this.tabPage_W.Controls.Add(this.hScrollBar_WBlue);
            this.tabPage_W.Controls.Add(this.hScrollBar_WGreen);
            this.tabPage_W.Controls.Add(this.hScrollBar_WRed);
            this.tabPage_W.Controls.Add(this.hScrollBar_WMain);
            this.tabPage_W.Controls.Add(this.labelWB);
            this.tabPage_W.Controls.Add(this.labelWG);
            this.tabPage_W.Controls.Add(this.labelWR);
            this.tabPage_W.Controls.Add(this.labelWM);
            this.tabPage_W.Location = new System.Drawing.Point(4, 22);
            this.tabPage_W.Name = "tabPage_W";
            this.tabPage_W.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_W.Size = new System.Drawing.Size(411, 134);
            this.tabPage_W.TabIndex = 3;
            this.tabPage_W.Text = "白色系数";
            // 
            // label_WB
            // 
            this.label_WB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_WB.AutoSize = true;
            this.label_WB.Location = new System.Drawing.Point(358, 112);
            this.label_WB.Name = "label_WB";
            this.label_WB.Size = new System.Drawing.Size(29, 12);
            this.label_WB.TabIndex = 53;
            this.label_WB.Text = "2048";
            // 
            // label_WG
            // 
            this.label_WG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_WG.AutoSize = true;
            this.label_WG.Location = new System.Drawing.Point(358, 79);
            this.label_WG.Name = "label_WG";
            this.label_WG.Size = new System.Drawing.Size(29, 12);
            this.label_WG.TabIndex = 52;
            this.label_WG.Text = "2048";
            // 
            // label_WR
            // 
            this.label_WR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_WR.AutoSize = true;
            this.label_WR.Location = new System.Drawing.Point(358, 47);
            this.label_WR.Name = "label_WR";
            this.label_WR.Size = new System.Drawing.Size(29, 12);
            this.label_WR.TabIndex = 51;
            this.label_WR.Text = "2048";
            // 
            // label_WMain
            // 
            this.label_WMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_WMain.AutoSize = true;
            this.label_WMain.Location = new System.Drawing.Point(358, 15);
            this.label_WMain.Name = "label_WMain";
            this.label_WMain.Size = new System.Drawing.Size(29, 12);
            this.label_WMain.TabIndex = 50;
            this.label_WMain.Text = "2048";
            // 
            // numericUpDown_WBlue
            // 
            this.numericUpDown_WBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_WBlue.Location = new System.Drawing.Point(359, 108);
            this.numericUpDown_WBlue.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_WBlue.Name = "numericUpDown_WBlue";
            this.numericUpDown_WBlue.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_WBlue.TabIndex = 57;
            this.numericUpDown_WBlue.Value = new decimal(new int[] { 2048, 0, 0, 0 });
            this.numericUpDown_WBlue.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_WGreen
            // 
            this.numericUpDown_WGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_WGreen.Location = new System.Drawing.Point(359, 75);
            this.numericUpDown_WGreen.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_WGreen.Name = "numericUpDown_WGreen";
            this.numericUpDown_WGreen.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_WGreen.TabIndex = 56;
            this.numericUpDown_WGreen.Value = new decimal(new int[] { 2048, 0, 0, 0 });
            this.numericUpDown_WGreen.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_WRed
            // 
            this.numericUpDown_WRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_WRed.Location = new System.Drawing.Point(359, 43);
            this.numericUpDown_WRed.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_WRed.Name = "numericUpDown_WRed";
            this.numericUpDown_WRed.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_WRed.TabIndex = 55;
            this.numericUpDown_WRed.Value = new decimal(new int[] { 2048, 0, 0, 0 });
            this.numericUpDown_WRed.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // numericUpDown_WMain
            // 
            this.numericUpDown_WMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_WMain.Location = new System.Drawing.Point(359, 11);
            this.numericUpDown_WMain.Maximum = new decimal(new int[] { 15000, 0, 0, 0 });
            this.numericUpDown_WMain.Name = "numericUpDown_WMain";
            this.numericUpDown_WMain.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_WMain.TabIndex = 54;
            this.numericUpDown_WMain.Value = new decimal(new int[] { 2048, 0, 0, 0 });
            this.numericUpDown_WMain.ValueChanged += new System.EventHandler(this.numericUpDown_RGBRR_ValueChanged);
            // 
            // hScrollBar_WBlue
            // 
            this.hScrollBar_WBlue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_WBlue.LargeChange = 1;
            this.hScrollBar_WBlue.Location = new System.Drawing.Point(84, 110);
            this.hScrollBar_WBlue.Name = "hScrollBar_WBlue";
            this.hScrollBar_WBlue.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_WBlue.TabIndex = 49;
            this.hScrollBar_WBlue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_WBlue.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // hScrollBar_WGreen
            // 
            this.hScrollBar_WGreen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_WGreen.LargeChange = 1;
            this.hScrollBar_WGreen.Location = new System.Drawing.Point(84, 77);
            this.hScrollBar_WGreen.Name = "hScrollBar_WGreen";
            this.hScrollBar_WGreen.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_WGreen.TabIndex = 48;
            this.hScrollBar_WGreen.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_WGreen.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // hScrollBar_WRed
            // 
            this.hScrollBar_WRed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_WRed.LargeChange = 1;
            this.hScrollBar_WRed.Location = new System.Drawing.Point(84, 45);
            this.hScrollBar_WRed.Name = "hScrollBar_WRed";
            this.hScrollBar_WRed.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_WRed.TabIndex = 47;
            this.hScrollBar_WRed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_WRed.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // hScrollBar_WMain
            // 
            this.hScrollBar_WMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_WMain.LargeChange = 1;
            this.hScrollBar_WMain.Location = new System.Drawing.Point(84, 13);
            this.hScrollBar_WMain.Name = "hScrollBar_WMain";
            this.hScrollBar_WMain.Size = new System.Drawing.Size(271, 17);
            this.hScrollBar_WMain.TabIndex = 46;
            this.hScrollBar_WMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RB_Scroll);
            this.hScrollBar_WMain.ValueChanged += new System.EventHandler(this.hScrollBar_RB_ValueChanged);
            // 
            // labelWB
            // 
            this.labelWB.AutoEllipsis = true;
            this.labelWB.Location = new System.Drawing.Point(13, 109);
            this.labelWB.Name = "labelWB";
            this.labelWB.Size = new System.Drawing.Size(68, 18);
            this.labelWB.TabIndex = 45;
            this.labelWB.Text = "补蓝：";
            this.labelWB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWG
            // 
            this.labelWG.AutoEllipsis = true;
            this.labelWG.Location = new System.Drawing.Point(13, 76);
            this.labelWG.Name = "labelWG";
            this.labelWG.Size = new System.Drawing.Size(68, 18);
            this.labelWG.TabIndex = 44;
            this.labelWG.Text = "补绿：";
            this.labelWG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWR
            // 
            this.labelWR.AutoEllipsis = true;
            this.labelWR.Location = new System.Drawing.Point(13, 44);
            this.labelWR.Name = "labelWR";
            this.labelWR.Size = new System.Drawing.Size(68, 18);
            this.labelWR.TabIndex = 43;
            this.labelWR.Text = "补红：";
            this.labelWR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWM
            // 
            this.labelWM.AutoEllipsis = true;
            this.labelWM.Location = new System.Drawing.Point(13, 12);
            this.labelWM.Name = "labelWM";
            this.labelWM.Size = new System.Drawing.Size(68, 18);
            this.labelWM.TabIndex = 42;
            this.labelWM.Text = "主分量：";
            this.labelWM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_RGBAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControl_RGB);
            this.Name = "UC_RGBAdjust";
            this.Size = new System.Drawing.Size(432, 176);
            this.tabControl_RGB.ResumeLayout(false);
            this.tabPage_R.ResumeLayout(false);
            this.tabPage_R.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBRR)).EndInit();
            this.tabPage_G.ResumeLayout(false);
            this.tabPage_G.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBGR)).EndInit();
            this.tabPage_B.ResumeLayout(false);
            this.tabPage_B.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGBBR)).EndInit();
            this.tabPage_W.ResumeLayout(false);
            this.tabPage_W.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_RGB;
        private System.Windows.Forms.TabPage tabPage_R;
        private System.Windows.Forms.TabPage tabPage_G;
        private System.Windows.Forms.TabPage tabPage_B;
        private System.Windows.Forms.TabPage tabPage_W;
        private System.Windows.Forms.Label label_RB;
        private System.Windows.Forms.Label label_RG;
        private System.Windows.Forms.Label label_RR;
        private System.Windows.Forms.HScrollBar hScrollBar_RB;
        private System.Windows.Forms.HScrollBar hScrollBar_RG;
        private System.Windows.Forms.Label labelRB;
        private System.Windows.Forms.Label labelRG;
        private System.Windows.Forms.Label labelRR;
        private System.Windows.Forms.HScrollBar hScrollBar_RR;
        private System.Windows.Forms.Label label_GB;
        private System.Windows.Forms.Label label_GG;
        private System.Windows.Forms.Label label_GR;
        private System.Windows.Forms.HScrollBar hScrollBar_GB;
        private System.Windows.Forms.HScrollBar hScrollBar_GG;
        private System.Windows.Forms.Label labelGB;
        private System.Windows.Forms.Label labelGG;
        private System.Windows.Forms.Label labelGR;
        private System.Windows.Forms.HScrollBar hScrollBar_GR;
        private System.Windows.Forms.Label label_WMain;
        private System.Windows.Forms.Label label_WR;
        private System.Windows.Forms.Label label_WG;
        private System.Windows.Forms.Label label_WB;
        private System.Windows.Forms.Label labelWM;
        private System.Windows.Forms.Label labelWR;
        private System.Windows.Forms.Label labelWG;
        private System.Windows.Forms.Label labelWB;
        private System.Windows.Forms.Label label_BB;
        private System.Windows.Forms.Label label_BG;
        private System.Windows.Forms.Label label_BR;
        private System.Windows.Forms.HScrollBar hScrollBar_BB;
        private System.Windows.Forms.HScrollBar hScrollBar_BG;
        private System.Windows.Forms.Label labelBB;
        private System.Windows.Forms.Label labelBG;
        private System.Windows.Forms.Label labelBR;
        private System.Windows.Forms.HScrollBar hScrollBar_BR;
        private System.Windows.Forms.HScrollBar hScrollBar_WMain;
        private System.Windows.Forms.HScrollBar hScrollBar_WRed;
        private System.Windows.Forms.HScrollBar hScrollBar_WGreen;
        private System.Windows.Forms.HScrollBar hScrollBar_WBlue;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBRB;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBRG;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBRR;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBGB;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBGG;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBGR;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBBB;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBBG;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGBBR;
        private System.Windows.Forms.NumericUpDown numericUpDown_WMain;
        private System.Windows.Forms.NumericUpDown numericUpDown_WRed;
        private System.Windows.Forms.NumericUpDown numericUpDown_WGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_WBlue;
    }
}
