namespace SyveTra.GigabitSystem.UI
{
    partial class UC_HSIAdjust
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_HSIAdjust));
            this.label_BS = new System.Windows.Forms.Label();
            this.label_BH = new System.Windows.Forms.Label();
            this.label_BI = new System.Windows.Forms.Label();
            this.hScrollBar_BS = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_BH = new System.Windows.Forms.HScrollBar();
            this.labelBS = new System.Windows.Forms.Label();
            this.labelBH = new System.Windows.Forms.Label();
            this.hScrollBar_BI = new System.Windows.Forms.HScrollBar();
            this.tabPage_BH = new System.Windows.Forms.TabPage();
            this.pictureBoxBH = new System.Windows.Forms.PictureBox();
            this.pictureBox_BS = new System.Windows.Forms.PictureBox();
            this.pictureBox_BI = new System.Windows.Forms.PictureBox();
            this.numericUpDown_HSIBS = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HSIBH = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HSIBI = new System.Windows.Forms.NumericUpDown();
            this.labelBI = new System.Windows.Forms.Label();
            this.label_GS = new System.Windows.Forms.Label();
            this.label_GH = new System.Windows.Forms.Label();
            this.label_GI = new System.Windows.Forms.Label();
            this.hScrollBar_GS = new System.Windows.Forms.HScrollBar();
            this.tabControl_RGB = new System.Windows.Forms.TabControl();
            this.tabPage_RH = new System.Windows.Forms.TabPage();
            this.pictureBoxRH = new System.Windows.Forms.PictureBox();
            this.pictureBox_RS = new System.Windows.Forms.PictureBox();
            this.pictureBox_RI = new System.Windows.Forms.PictureBox();
            this.numericUpDown_HSIRS = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HSIRH = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HSIRI = new System.Windows.Forms.NumericUpDown();
            this.label_RS = new System.Windows.Forms.Label();
            this.label_RH = new System.Windows.Forms.Label();
            this.label_RI = new System.Windows.Forms.Label();
            this.hScrollBar_RS = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RH = new System.Windows.Forms.HScrollBar();
            this.labelRS = new System.Windows.Forms.Label();
            this.labelRH = new System.Windows.Forms.Label();
            this.labelRI = new System.Windows.Forms.Label();
            this.hScrollBar_RI = new System.Windows.Forms.HScrollBar();
            this.tabPage_GH = new System.Windows.Forms.TabPage();
            this.pictureBox_GH = new System.Windows.Forms.PictureBox();
            this.pictureBox_GS = new System.Windows.Forms.PictureBox();
            this.pictureBox_GI = new System.Windows.Forms.PictureBox();
            this.numericUpDown_HSIGS = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HSIGH = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HSIGI = new System.Windows.Forms.NumericUpDown();
            this.hScrollBar_GH = new System.Windows.Forms.HScrollBar();
            this.labelGS = new System.Windows.Forms.Label();
            this.labelGH = new System.Windows.Forms.Label();
            this.labelGI = new System.Windows.Forms.Label();
            this.hScrollBar_GI = new System.Windows.Forms.HScrollBar();
            this.tabPage_BH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIBH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIBI)).BeginInit();
            this.tabControl_RGB.SuspendLayout();
            this.tabPage_RH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_RS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_RI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIRS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIRH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIRI)).BeginInit();
            this.tabPage_GH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIGS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIGH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIGI)).BeginInit();
            this.SuspendLayout();
            // 
            // label_BS
            // 
            this.label_BS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BS.AutoSize = true;
            this.label_BS.Location = new System.Drawing.Point(376, 47);
            this.label_BS.Name = "label_BS";
            this.label_BS.Size = new System.Drawing.Size(29, 12);
            this.label_BS.TabIndex = 47;
            this.label_BS.Text = "2048";
            // 
            // label_BH
            // 
            this.label_BH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BH.AutoSize = true;
            this.label_BH.Location = new System.Drawing.Point(376, 79);
            this.label_BH.Name = "label_BH";
            this.label_BH.Size = new System.Drawing.Size(29, 12);
            this.label_BH.TabIndex = 46;
            this.label_BH.Text = "2048";
            // 
            // label_BI
            // 
            this.label_BI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BI.AutoSize = true;
            this.label_BI.Location = new System.Drawing.Point(376, 14);
            this.label_BI.Name = "label_BI";
            this.label_BI.Size = new System.Drawing.Size(29, 12);
            this.label_BI.TabIndex = 45;
            this.label_BI.Text = "2048";
            // 
            // hScrollBar_BS
            // 
            this.hScrollBar_BS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BS.LargeChange = 1;
            this.hScrollBar_BS.Location = new System.Drawing.Point(84, 45);
            this.hScrollBar_BS.Name = "hScrollBar_BS";
            this.hScrollBar_BS.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_BS.TabIndex = 44;
            this.hScrollBar_BS.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_BS.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            // 
            // hScrollBar_BH
            // 
            this.hScrollBar_BH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BH.LargeChange = 1;
            this.hScrollBar_BH.Location = new System.Drawing.Point(84, 77);
            this.hScrollBar_BH.Name = "hScrollBar_BH";
            this.hScrollBar_BH.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_BH.TabIndex = 43;
            this.hScrollBar_BH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_BH.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            // 
            // labelBS
            // 
            this.labelBS.AutoSize = true;
            this.labelBS.Location = new System.Drawing.Point(13, 47);
            this.labelBS.Name = "labelBS";
            this.labelBS.Size = new System.Drawing.Size(53, 12);
            this.labelBS.TabIndex = 42;
            this.labelBS.Text = "饱和度：";
            // 
            // labelBH
            // 
            this.labelBH.AutoSize = true;
            this.labelBH.Location = new System.Drawing.Point(13, 79);
            this.labelBH.Name = "labelBH";
            this.labelBH.Size = new System.Drawing.Size(41, 12);
            this.labelBH.TabIndex = 41;
            this.labelBH.Text = "色调：";
            // 
            // hScrollBar_BI
            // 
            this.hScrollBar_BI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BI.LargeChange = 1;
            this.hScrollBar_BI.Location = new System.Drawing.Point(84, 12);
            this.hScrollBar_BI.Name = "hScrollBar_BI";
            this.hScrollBar_BI.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_BI.TabIndex = 39;
            this.hScrollBar_BI.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_BI.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            // 
            // tabPage_BH
            // 
            this.tabPage_BH.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_BH.Controls.Add(this.pictureBoxBH);
            this.tabPage_BH.Controls.Add(this.pictureBox_BS);
            this.tabPage_BH.Controls.Add(this.pictureBox_BI);
            this.tabPage_BH.Controls.Add(this.numericUpDown_HSIBS);
            this.tabPage_BH.Controls.Add(this.numericUpDown_HSIBH);
            this.tabPage_BH.Controls.Add(this.numericUpDown_HSIBI);
            this.tabPage_BH.Controls.Add(this.label_BS);
            this.tabPage_BH.Controls.Add(this.label_BH);
            this.tabPage_BH.Controls.Add(this.label_BI);
            this.tabPage_BH.Controls.Add(this.hScrollBar_BS);
            this.tabPage_BH.Controls.Add(this.hScrollBar_BH);
            this.tabPage_BH.Controls.Add(this.labelBS);
            this.tabPage_BH.Controls.Add(this.labelBH);
            this.tabPage_BH.Controls.Add(this.labelBI);
            this.tabPage_BH.Controls.Add(this.hScrollBar_BI);
            this.tabPage_BH.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BH.Name = "tabPage_BH";
            this.tabPage_BH.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BH.Size = new System.Drawing.Size(418, 107);
            this.tabPage_BH.TabIndex = 2;
            this.tabPage_BH.Text = "蓝色";
            // 
            // pictureBoxBH
            // 
            this.pictureBoxBH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBH.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBH.Image")));
            this.pictureBoxBH.Location = new System.Drawing.Point(84, 92);
            this.pictureBoxBH.Name = "pictureBoxBH";
            this.pictureBoxBH.Size = new System.Drawing.Size(282, 10);
            this.pictureBoxBH.TabIndex = 56;
            this.pictureBoxBH.TabStop = false;
            // 
            // pictureBox_BS
            // 
            this.pictureBox_BS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_BS.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_BS.Image")));
            this.pictureBox_BS.Location = new System.Drawing.Point(84, 61);
            this.pictureBox_BS.Name = "pictureBox_BS";
            this.pictureBox_BS.Size = new System.Drawing.Size(282, 10);
            this.pictureBox_BS.TabIndex = 55;
            this.pictureBox_BS.TabStop = false;
            // 
            // pictureBox_BI
            // 
            this.pictureBox_BI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_BI.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_BI.Image")));
            this.pictureBox_BI.Location = new System.Drawing.Point(84, 30);
            this.pictureBox_BI.Name = "pictureBox_BI";
            this.pictureBox_BI.Size = new System.Drawing.Size(282, 10);
            this.pictureBox_BI.TabIndex = 54;
            this.pictureBox_BI.TabStop = false;
            // 
            // numericUpDown_HSIBS
            // 
            this.numericUpDown_HSIBS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIBS.Location = new System.Drawing.Point(366, 43);
            this.numericUpDown_HSIBS.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIBS.Name = "numericUpDown_HSIBS";
            this.numericUpDown_HSIBS.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIBS.TabIndex = 50;
            this.numericUpDown_HSIBS.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIBS.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // numericUpDown_HSIBH
            // 
            this.numericUpDown_HSIBH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIBH.Location = new System.Drawing.Point(366, 75);
            this.numericUpDown_HSIBH.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIBH.Name = "numericUpDown_HSIBH";
            this.numericUpDown_HSIBH.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIBH.TabIndex = 49;
            this.numericUpDown_HSIBH.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIBH.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // numericUpDown_HSIBI
            // 
            this.numericUpDown_HSIBI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIBI.Location = new System.Drawing.Point(365, 12);
            this.numericUpDown_HSIBI.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIBI.Name = "numericUpDown_HSIBI";
            this.numericUpDown_HSIBI.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIBI.TabIndex = 48;
            this.numericUpDown_HSIBI.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIBI.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // labelBI
            // 
            this.labelBI.AutoSize = true;
            this.labelBI.Location = new System.Drawing.Point(13, 14);
            this.labelBI.Name = "labelBI";
            this.labelBI.Size = new System.Drawing.Size(41, 12);
            this.labelBI.TabIndex = 40;
            this.labelBI.Text = "亮度：";
            // 
            // label_GS
            // 
            this.label_GS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GS.AutoSize = true;
            this.label_GS.Location = new System.Drawing.Point(376, 47);
            this.label_GS.Name = "label_GS";
            this.label_GS.Size = new System.Drawing.Size(29, 12);
            this.label_GS.TabIndex = 47;
            this.label_GS.Text = "2048";
            // 
            // label_GH
            // 
            this.label_GH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GH.AutoSize = true;
            this.label_GH.Location = new System.Drawing.Point(376, 79);
            this.label_GH.Name = "label_GH";
            this.label_GH.Size = new System.Drawing.Size(29, 12);
            this.label_GH.TabIndex = 46;
            this.label_GH.Text = "2048";
            // 
            // label_GI
            // 
            this.label_GI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GI.AutoSize = true;
            this.label_GI.Location = new System.Drawing.Point(376, 14);
            this.label_GI.Name = "label_GI";
            this.label_GI.Size = new System.Drawing.Size(29, 12);
            this.label_GI.TabIndex = 45;
            this.label_GI.Text = "2048";
            // 
            // hScrollBar_GS
            // 
            this.hScrollBar_GS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GS.LargeChange = 1;
            this.hScrollBar_GS.Location = new System.Drawing.Point(84, 45);
            this.hScrollBar_GS.Name = "hScrollBar_GS";
            this.hScrollBar_GS.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_GS.TabIndex = 44;
            this.hScrollBar_GS.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_GS.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            // 
            // tabControl_RGB
            // 
            this.tabControl_RGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_RGB.Controls.Add(this.tabPage_RH);
            this.tabControl_RGB.Controls.Add(this.tabPage_GH);
            this.tabControl_RGB.Controls.Add(this.tabPage_BH);
            this.tabControl_RGB.Location = new System.Drawing.Point(3, 3);
            this.tabControl_RGB.Name = "tabControl_RGB";
            this.tabControl_RGB.SelectedIndex = 0;
            this.tabControl_RGB.Size = new System.Drawing.Size(426, 133);
            this.tabControl_RGB.TabIndex = 1;
            this.tabControl_RGB.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_RGB_Selected);
            // 
            // tabPage_RH
            // 
            this.tabPage_RH.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_RH.Controls.Add(this.pictureBoxRH);
            this.tabPage_RH.Controls.Add(this.pictureBox_RS);
            this.tabPage_RH.Controls.Add(this.pictureBox_RI);
            this.tabPage_RH.Controls.Add(this.numericUpDown_HSIRS);
            this.tabPage_RH.Controls.Add(this.numericUpDown_HSIRH);
            this.tabPage_RH.Controls.Add(this.numericUpDown_HSIRI);
            this.tabPage_RH.Controls.Add(this.label_RS);
            this.tabPage_RH.Controls.Add(this.label_RH);
            this.tabPage_RH.Controls.Add(this.label_RI);
            this.tabPage_RH.Controls.Add(this.hScrollBar_RS);
            this.tabPage_RH.Controls.Add(this.hScrollBar_RH);
            this.tabPage_RH.Controls.Add(this.labelRS);
            this.tabPage_RH.Controls.Add(this.labelRH);
            this.tabPage_RH.Controls.Add(this.labelRI);
            this.tabPage_RH.Controls.Add(this.hScrollBar_RI);
            this.tabPage_RH.Location = new System.Drawing.Point(4, 22);
            this.tabPage_RH.Name = "tabPage_RH";
            this.tabPage_RH.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_RH.Size = new System.Drawing.Size(418, 107);
            this.tabPage_RH.TabIndex = 0;
            this.tabPage_RH.Text = "红色";
            // 
            // pictureBoxRH
            // 
            this.pictureBoxRH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxRH.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRH.Image")));
            this.pictureBoxRH.Location = new System.Drawing.Point(84, 92);
            this.pictureBoxRH.Name = "pictureBoxRH";
            this.pictureBoxRH.Size = new System.Drawing.Size(282, 10);
            this.pictureBoxRH.TabIndex = 47;
            this.pictureBoxRH.TabStop = false;
            // 
            // pictureBox_RS
            // 
            this.pictureBox_RS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_RS.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_RS.Image")));
            this.pictureBox_RS.Location = new System.Drawing.Point(84, 60);
            this.pictureBox_RS.Name = "pictureBox_RS";
            this.pictureBox_RS.Size = new System.Drawing.Size(282, 10);
            this.pictureBox_RS.TabIndex = 46;
            this.pictureBox_RS.TabStop = false;
            // 
            // pictureBox_RI
            // 
            this.pictureBox_RI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_RI.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_RI.Image")));
            this.pictureBox_RI.Location = new System.Drawing.Point(84, 29);
            this.pictureBox_RI.Name = "pictureBox_RI";
            this.pictureBox_RI.Size = new System.Drawing.Size(282, 10);
            this.pictureBox_RI.TabIndex = 45;
            this.pictureBox_RI.TabStop = false;
            // 
            // numericUpDown_HSIRS
            // 
            this.numericUpDown_HSIRS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIRS.Location = new System.Drawing.Point(366, 43);
            this.numericUpDown_HSIRS.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIRS.Name = "numericUpDown_HSIRS";
            this.numericUpDown_HSIRS.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIRS.TabIndex = 44;
            this.numericUpDown_HSIRS.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIRS.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // numericUpDown_HSIRH
            // 
            this.numericUpDown_HSIRH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIRH.Location = new System.Drawing.Point(366, 75);
            this.numericUpDown_HSIRH.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIRH.Name = "numericUpDown_HSIRH";
            this.numericUpDown_HSIRH.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIRH.TabIndex = 43;
            this.numericUpDown_HSIRH.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIRH.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // numericUpDown_HSIRI
            // 
            this.numericUpDown_HSIRI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIRI.Location = new System.Drawing.Point(365, 12);
            this.numericUpDown_HSIRI.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIRI.Name = "numericUpDown_HSIRI";
            this.numericUpDown_HSIRI.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIRI.TabIndex = 42;
            this.numericUpDown_HSIRI.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIRI.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // label_RS
            // 
            this.label_RS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RS.AutoSize = true;
            this.label_RS.Location = new System.Drawing.Point(376, 47);
            this.label_RS.Name = "label_RS";
            this.label_RS.Size = new System.Drawing.Size(23, 12);
            this.label_RS.TabIndex = 38;
            this.label_RS.Text = "512";
            // 
            // label_RH
            // 
            this.label_RH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RH.AutoSize = true;
            this.label_RH.Location = new System.Drawing.Point(376, 79);
            this.label_RH.Name = "label_RH";
            this.label_RH.Size = new System.Drawing.Size(23, 12);
            this.label_RH.TabIndex = 37;
            this.label_RH.Text = "512";
            // 
            // label_RI
            // 
            this.label_RI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RI.AutoSize = true;
            this.label_RI.Location = new System.Drawing.Point(376, 14);
            this.label_RI.Name = "label_RI";
            this.label_RI.Size = new System.Drawing.Size(29, 12);
            this.label_RI.TabIndex = 36;
            this.label_RI.Text = "2048";
            // 
            // hScrollBar_RS
            // 
            this.hScrollBar_RS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RS.LargeChange = 1;
            this.hScrollBar_RS.Location = new System.Drawing.Point(84, 45);
            this.hScrollBar_RS.Name = "hScrollBar_RS";
            this.hScrollBar_RS.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_RS.TabIndex = 35;
            this.hScrollBar_RS.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_RS.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            // 
            // hScrollBar_RH
            // 
            this.hScrollBar_RH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RH.LargeChange = 1;
            this.hScrollBar_RH.Location = new System.Drawing.Point(84, 77);
            this.hScrollBar_RH.Name = "hScrollBar_RH";
            this.hScrollBar_RH.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_RH.TabIndex = 34;
            this.hScrollBar_RH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_RH.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            // 
            // labelRS
            // 
            this.labelRS.AutoSize = true;
            this.labelRS.Location = new System.Drawing.Point(13, 47);
            this.labelRS.Name = "labelRS";
            this.labelRS.Size = new System.Drawing.Size(53, 12);
            this.labelRS.TabIndex = 33;
            this.labelRS.Text = "饱和度：";
            // 
            // labelRH
            // 
            this.labelRH.AutoSize = true;
            this.labelRH.Location = new System.Drawing.Point(13, 79);
            this.labelRH.Name = "labelRH";
            this.labelRH.Size = new System.Drawing.Size(41, 12);
            this.labelRH.TabIndex = 32;
            this.labelRH.Text = "色调：";
            // 
            // labelRI
            // 
            this.labelRI.AutoSize = true;
            this.labelRI.Location = new System.Drawing.Point(13, 14);
            this.labelRI.Name = "labelRI";
            this.labelRI.Size = new System.Drawing.Size(41, 12);
            this.labelRI.TabIndex = 31;
            this.labelRI.Text = "亮度：";
            // 
            // hScrollBar_RI
            // 
            this.hScrollBar_RI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RI.LargeChange = 1;
            this.hScrollBar_RI.Location = new System.Drawing.Point(84, 12);
            this.hScrollBar_RI.Name = "hScrollBar_RI";
            this.hScrollBar_RI.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_RI.TabIndex = 30;
            this.hScrollBar_RI.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_RI.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            this.hScrollBar_RI.Validating += new System.ComponentModel.CancelEventHandler(this.hScrollBar_RI_Validating);
            // 
            // tabPage_GH
            // 
            this.tabPage_GH.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_GH.Controls.Add(this.pictureBox_GH);
            this.tabPage_GH.Controls.Add(this.pictureBox_GS);
            this.tabPage_GH.Controls.Add(this.pictureBox_GI);
            this.tabPage_GH.Controls.Add(this.numericUpDown_HSIGS);
            this.tabPage_GH.Controls.Add(this.numericUpDown_HSIGH);
            this.tabPage_GH.Controls.Add(this.numericUpDown_HSIGI);
            this.tabPage_GH.Controls.Add(this.label_GS);
            this.tabPage_GH.Controls.Add(this.label_GH);
            this.tabPage_GH.Controls.Add(this.label_GI);
            this.tabPage_GH.Controls.Add(this.hScrollBar_GS);
            this.tabPage_GH.Controls.Add(this.hScrollBar_GH);
            this.tabPage_GH.Controls.Add(this.labelGS);
            this.tabPage_GH.Controls.Add(this.labelGH);
            this.tabPage_GH.Controls.Add(this.labelGI);
            this.tabPage_GH.Controls.Add(this.hScrollBar_GI);
            this.tabPage_GH.Location = new System.Drawing.Point(4, 22);
            this.tabPage_GH.Name = "tabPage_GH";
            this.tabPage_GH.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GH.Size = new System.Drawing.Size(418, 107);
            this.tabPage_GH.TabIndex = 1;
            this.tabPage_GH.Text = "绿色";
            // 
            // pictureBox_GH
            // 
            this.pictureBox_GH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_GH.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_GH.Image")));
            this.pictureBox_GH.Location = new System.Drawing.Point(84, 92);
            this.pictureBox_GH.Name = "pictureBox_GH";
            this.pictureBox_GH.Size = new System.Drawing.Size(282, 10);
            this.pictureBox_GH.TabIndex = 53;
            this.pictureBox_GH.TabStop = false;
            // 
            // pictureBox_GS
            // 
            this.pictureBox_GS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_GS.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_GS.Image")));
            this.pictureBox_GS.Location = new System.Drawing.Point(84, 61);
            this.pictureBox_GS.Name = "pictureBox_GS";
            this.pictureBox_GS.Size = new System.Drawing.Size(282, 10);
            this.pictureBox_GS.TabIndex = 52;
            this.pictureBox_GS.TabStop = false;
            // 
            // pictureBox_GI
            // 
            this.pictureBox_GI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_GI.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_GI.Image")));
            this.pictureBox_GI.Location = new System.Drawing.Point(84, 30);
            this.pictureBox_GI.Name = "pictureBox_GI";
            this.pictureBox_GI.Size = new System.Drawing.Size(282, 10);
            this.pictureBox_GI.TabIndex = 51;
            this.pictureBox_GI.TabStop = false;
            // 
            // numericUpDown_HSIGS
            // 
            this.numericUpDown_HSIGS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIGS.Location = new System.Drawing.Point(366, 43);
            this.numericUpDown_HSIGS.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIGS.Name = "numericUpDown_HSIGS";
            this.numericUpDown_HSIGS.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIGS.TabIndex = 50;
            this.numericUpDown_HSIGS.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIGS.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // numericUpDown_HSIGH
            // 
            this.numericUpDown_HSIGH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIGH.Location = new System.Drawing.Point(366, 75);
            this.numericUpDown_HSIGH.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIGH.Name = "numericUpDown_HSIGH";
            this.numericUpDown_HSIGH.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIGH.TabIndex = 49;
            this.numericUpDown_HSIGH.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIGH.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // numericUpDown_HSIGI
            // 
            this.numericUpDown_HSIGI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_HSIGI.Location = new System.Drawing.Point(365, 12);
            this.numericUpDown_HSIGI.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_HSIGI.Name = "numericUpDown_HSIGI";
            this.numericUpDown_HSIGI.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HSIGI.TabIndex = 48;
            this.numericUpDown_HSIGI.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_HSIGI.ValueChanged += new System.EventHandler(this.numericUpDown_HSIRI_ValueChanged);
            // 
            // hScrollBar_GH
            // 
            this.hScrollBar_GH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GH.LargeChange = 1;
            this.hScrollBar_GH.Location = new System.Drawing.Point(84, 77);
            this.hScrollBar_GH.Name = "hScrollBar_GH";
            this.hScrollBar_GH.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_GH.TabIndex = 43;
            this.hScrollBar_GH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_GH.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            // 
            // labelGS
            // 
            this.labelGS.AutoSize = true;
            this.labelGS.Location = new System.Drawing.Point(13, 47);
            this.labelGS.Name = "labelGS";
            this.labelGS.Size = new System.Drawing.Size(53, 12);
            this.labelGS.TabIndex = 42;
            this.labelGS.Text = "饱和度：";
            // 
            // labelGH
            // 
            this.labelGH.AutoSize = true;
            this.labelGH.Location = new System.Drawing.Point(13, 79);
            this.labelGH.Name = "labelGH";
            this.labelGH.Size = new System.Drawing.Size(41, 12);
            this.labelGH.TabIndex = 41;
            this.labelGH.Text = "色调：";
            // 
            // labelGI
            // 
            this.labelGI.AutoSize = true;
            this.labelGI.Location = new System.Drawing.Point(13, 14);
            this.labelGI.Name = "labelGI";
            this.labelGI.Size = new System.Drawing.Size(41, 12);
            this.labelGI.TabIndex = 40;
            this.labelGI.Text = "亮度：";
            // 
            // hScrollBar_GI
            // 
            this.hScrollBar_GI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GI.LargeChange = 1;
            this.hScrollBar_GI.Location = new System.Drawing.Point(84, 12);
            this.hScrollBar_GI.Name = "hScrollBar_GI";
            this.hScrollBar_GI.Size = new System.Drawing.Size(278, 17);
            this.hScrollBar_GI.TabIndex = 39;
            this.hScrollBar_GI.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RS_Scroll);
            this.hScrollBar_GI.ValueChanged += new System.EventHandler(this.hScrollBar_RS_ValueChanged);
            // 
            // UC_HSIAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControl_RGB);
            this.Name = "UC_HSIAdjust";
            this.Size = new System.Drawing.Size(432, 154);
            this.tabPage_BH.ResumeLayout(false);
            this.tabPage_BH.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIBH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIBI)).EndInit();
            this.tabControl_RGB.ResumeLayout(false);
            this.tabPage_RH.ResumeLayout(false);
            this.tabPage_RH.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_RS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_RI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIRS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIRH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIRI)).EndInit();
            this.tabPage_GH.ResumeLayout(false);
            this.tabPage_GH.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIGS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIGH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HSIGI)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label_BS;
        private System.Windows.Forms.Label label_BH;
        private System.Windows.Forms.Label label_BI;
        private System.Windows.Forms.HScrollBar hScrollBar_BS;
        private System.Windows.Forms.HScrollBar hScrollBar_BH;
        private System.Windows.Forms.Label labelBS;
        private System.Windows.Forms.Label labelBH;
        private System.Windows.Forms.HScrollBar hScrollBar_BI;
        private System.Windows.Forms.TabPage tabPage_BH;
        private System.Windows.Forms.Label labelBI;
        private System.Windows.Forms.Label label_GS;
        private System.Windows.Forms.Label label_GH;
        private System.Windows.Forms.Label label_GI;
        private System.Windows.Forms.HScrollBar hScrollBar_GS;
        private System.Windows.Forms.TabControl tabControl_RGB;
        private System.Windows.Forms.TabPage tabPage_RH;
        private System.Windows.Forms.Label label_RS;
        private System.Windows.Forms.Label label_RH;
        private System.Windows.Forms.Label label_RI;
        private System.Windows.Forms.HScrollBar hScrollBar_RS;
        private System.Windows.Forms.HScrollBar hScrollBar_RH;
        private System.Windows.Forms.Label labelRS;
        private System.Windows.Forms.Label labelRH;
        private System.Windows.Forms.Label labelRI;
        private System.Windows.Forms.HScrollBar hScrollBar_RI;
        private System.Windows.Forms.TabPage tabPage_GH;
        private System.Windows.Forms.HScrollBar hScrollBar_GH;
        private System.Windows.Forms.Label labelGS;
        private System.Windows.Forms.Label labelGH;
        private System.Windows.Forms.Label labelGI;
        private System.Windows.Forms.HScrollBar hScrollBar_GI;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIBS;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIBH;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIBI;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIRS;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIRH;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIRI;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIGS;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIGH;
        private System.Windows.Forms.NumericUpDown numericUpDown_HSIGI;
        private System.Windows.Forms.PictureBox pictureBox_RI;
        private System.Windows.Forms.PictureBox pictureBoxRH;
        private System.Windows.Forms.PictureBox pictureBox_RS;
        private System.Windows.Forms.PictureBox pictureBox_GH;
        private System.Windows.Forms.PictureBox pictureBox_GS;
        private System.Windows.Forms.PictureBox pictureBox_GI;
        private System.Windows.Forms.PictureBox pictureBoxBH;
        private System.Windows.Forms.PictureBox pictureBox_BS;
        private System.Windows.Forms.PictureBox pictureBox_BI;
    }
}
