namespace SyveTra.GigabitSystem.UI
{
    partial class FrmSelectEditType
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.rdoCut = new System.Windows.Forms.RadioButton();
            this.rdoRotate = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.gbSelectEditType = new System.Windows.Forms.GroupBox();
            this.radioButton_Strentch = new System.Windows.Forms.RadioButton();
            this.radioButton_Align = new System.Windows.Forms.RadioButton();
            this.btnCancel = new Nova.Control.CrystalButton();
            this.btnOk = new Nova.Control.CrystalButton();
            this.pnlRatate = new System.Windows.Forms.Panel();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.lblRotateAngle = new System.Windows.Forms.Label();
            this.rdoRightRorate = new System.Windows.Forms.RadioButton();
            this.rdoLeftRorate = new System.Windows.Forms.RadioButton();
            this.pnlMirror = new System.Windows.Forms.Panel();
            this.rdoLeftRightMirror = new System.Windows.Forms.RadioButton();
            this.rdoTopAndBottomMinrror = new System.Windows.Forms.RadioButton();
            this.label_AlignType = new System.Windows.Forms.Label();
            this.panel_AlignStyle = new System.Windows.Forms.Panel();
            this.panel_Strentch = new System.Windows.Forms.Panel();
            this.gbheight = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label_HeightTensileRange = new System.Windows.Forms.Label();
            this.label_OriginalHeight = new System.Windows.Forms.Label();
            this.nudYend = new System.Windows.Forms.NumericUpDown();
            this.label_TargetHeight = new System.Windows.Forms.Label();
            this.nudYstart = new System.Windows.Forms.NumericUpDown();
            this.nudYnew = new System.Windows.Forms.NumericUpDown();
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.gbwidth = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.label_OriginalWidth = new System.Windows.Forms.Label();
            this.nudXend = new System.Windows.Forms.NumericUpDown();
            this.label_TargetWidth = new System.Windows.Forms.Label();
            this.nudXnew = new System.Windows.Forms.NumericUpDown();
            this.nudXstart = new System.Windows.Forms.NumericUpDown();
            this.label_TensileRange = new System.Windows.Forms.Label();
            this.comboBox_AlignMode = new Nova.Control.ComboBoxWithTooltip();
            this.gbSelectEditType.SuspendLayout();
            this.pnlRatate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            this.pnlMirror.SuspendLayout();
            this.panel_AlignStyle.SuspendLayout();
            this.panel_Strentch.SuspendLayout();
            this.gbheight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYstart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYnew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            this.gbwidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXnew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXstart)).BeginInit();
            this.SuspendLayout();
            // 
            // rdoCut
            // 
            this.rdoCut.AutoEllipsis = true;
            this.rdoCut.Checked = true;
            this.rdoCut.Location = new System.Drawing.Point(11, 23);
            this.rdoCut.Margin = new System.Windows.Forms.Padding(2);
            this.rdoCut.Name = "rdoCut";
            this.rdoCut.Size = new System.Drawing.Size(80, 20);
            this.rdoCut.TabIndex = 0;
            this.rdoCut.TabStop = true;
            this.rdoCut.Tag = "Cut";
            this.rdoCut.Text = "剪裁";
            this.rdoCut.UseVisualStyleBackColor = true;
            this.rdoCut.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdoRotate
            // 
            this.rdoRotate.AutoEllipsis = true;
            this.rdoRotate.Cursor = System.Windows.Forms.Cursors.Default;
            this.rdoRotate.Location = new System.Drawing.Point(103, 23);
            this.rdoRotate.Margin = new System.Windows.Forms.Padding(2);
            this.rdoRotate.Name = "rdoRotate";
            this.rdoRotate.Size = new System.Drawing.Size(80, 20);
            this.rdoRotate.TabIndex = 1;
            this.rdoRotate.Tag = "Rotate";
            this.rdoRotate.Text = "旋转";
            this.rdoRotate.UseVisualStyleBackColor = true;
            this.rdoRotate.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoEllipsis = true;
            this.radioButton3.Location = new System.Drawing.Point(196, 23);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(80, 20);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Tag = "Mirror";
            this.radioButton3.Text = "镜像";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // gbSelectEditType
            // 
            this.gbSelectEditType.Controls.Add(this.radioButton_Strentch);
            this.gbSelectEditType.Controls.Add(this.radioButton_Align);
            this.gbSelectEditType.Controls.Add(this.rdoRotate);
            this.gbSelectEditType.Controls.Add(this.radioButton3);
            this.gbSelectEditType.Controls.Add(this.rdoCut);
            this.gbSelectEditType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSelectEditType.Location = new System.Drawing.Point(0, 0);
            this.gbSelectEditType.Margin = new System.Windows.Forms.Padding(2);
            this.gbSelectEditType.Name = "gbSelectEditType";
            this.gbSelectEditType.Padding = new System.Windows.Forms.Padding(2);
            this.gbSelectEditType.Size = new System.Drawing.Size(465, 56);
            this.gbSelectEditType.TabIndex = 3;
            this.gbSelectEditType.TabStop = false;
            this.gbSelectEditType.Text = "选择编辑类型";
            // 
            // radioButton_Strentch
            // 
            this.radioButton_Strentch.AutoEllipsis = true;
            this.radioButton_Strentch.Location = new System.Drawing.Point(377, 23);
            this.radioButton_Strentch.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Strentch.Name = "radioButton_Strentch";
            this.radioButton_Strentch.Size = new System.Drawing.Size(80, 20);
            this.radioButton_Strentch.TabIndex = 6;
            this.radioButton_Strentch.TabStop = true;
            this.radioButton_Strentch.Tag = "Strentch";
            this.radioButton_Strentch.Text = "拉伸";
            this.radioButton_Strentch.UseVisualStyleBackColor = true;
            this.radioButton_Strentch.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Align
            // 
            this.radioButton_Align.AutoEllipsis = true;
            this.radioButton_Align.Location = new System.Drawing.Point(288, 23);
            this.radioButton_Align.Margin = new System.Windows.Forms.Padding(2);
            this.radioButton_Align.Name = "radioButton_Align";
            this.radioButton_Align.Size = new System.Drawing.Size(80, 20);
            this.radioButton_Align.TabIndex = 5;
            this.radioButton_Align.TabStop = true;
            this.radioButton_Align.Tag = "Align";
            this.radioButton_Align.Text = "对齐";
            this.radioButton_Align.UseVisualStyleBackColor = true;
            this.radioButton_Align.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoEllipsis = true;
            this.btnCancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnCancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnCancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.ButtonClickColor = System.Drawing.Color.Green;
            this.btnCancel.ButtonCornorRadius = 5;
            this.btnCancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.IsButtonFoucs = false;
            this.btnCancel.Location = new System.Drawing.Point(358, 360);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.Transparency = 50;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoEllipsis = true;
            this.btnOk.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOk.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnOk.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnOk.ButtonClickColor = System.Drawing.Color.Green;
            this.btnOk.ButtonCornorRadius = 5;
            this.btnOk.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnOk.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.IsButtonFoucs = false;
            this.btnOk.Location = new System.Drawing.Point(260, 360);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 2, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 28);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "确定";
            this.btnOk.Transparency = 50;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlRatate
            // 
            this.pnlRatate.Controls.Add(this.numAngle);
            this.pnlRatate.Controls.Add(this.lblRotateAngle);
            this.pnlRatate.Controls.Add(this.rdoRightRorate);
            this.pnlRatate.Controls.Add(this.rdoLeftRorate);
            this.pnlRatate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRatate.Location = new System.Drawing.Point(0, 56);
            this.pnlRatate.Margin = new System.Windows.Forms.Padding(2);
            this.pnlRatate.Name = "pnlRatate";
            this.pnlRatate.Size = new System.Drawing.Size(465, 70);
            this.pnlRatate.TabIndex = 10;
            // 
            // numAngle
            // 
            this.numAngle.Location = new System.Drawing.Point(205, 38);
            this.numAngle.Margin = new System.Windows.Forms.Padding(2);
            this.numAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numAngle.Name = "numAngle";
            this.numAngle.Size = new System.Drawing.Size(104, 21);
            this.numAngle.TabIndex = 3;
            this.numAngle.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // lblRotateAngle
            // 
            this.lblRotateAngle.AutoEllipsis = true;
            this.lblRotateAngle.Location = new System.Drawing.Point(82, 38);
            this.lblRotateAngle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRotateAngle.Name = "lblRotateAngle";
            this.lblRotateAngle.Size = new System.Drawing.Size(108, 20);
            this.lblRotateAngle.TabIndex = 2;
            this.lblRotateAngle.Text = "旋转角度：";
            this.lblRotateAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoRightRorate
            // 
            this.rdoRightRorate.AutoEllipsis = true;
            this.rdoRightRorate.Checked = true;
            this.rdoRightRorate.Location = new System.Drawing.Point(205, 8);
            this.rdoRightRorate.Margin = new System.Windows.Forms.Padding(2);
            this.rdoRightRorate.Name = "rdoRightRorate";
            this.rdoRightRorate.Size = new System.Drawing.Size(105, 20);
            this.rdoRightRorate.TabIndex = 1;
            this.rdoRightRorate.TabStop = true;
            this.rdoRightRorate.Text = "右旋";
            this.rdoRightRorate.UseVisualStyleBackColor = true;
            // 
            // rdoLeftRorate
            // 
            this.rdoLeftRorate.AutoEllipsis = true;
            this.rdoLeftRorate.Location = new System.Drawing.Point(84, 8);
            this.rdoLeftRorate.Margin = new System.Windows.Forms.Padding(2);
            this.rdoLeftRorate.Name = "rdoLeftRorate";
            this.rdoLeftRorate.Size = new System.Drawing.Size(106, 20);
            this.rdoLeftRorate.TabIndex = 0;
            this.rdoLeftRorate.Text = "左旋";
            this.rdoLeftRorate.UseVisualStyleBackColor = true;
            // 
            // pnlMirror
            // 
            this.pnlMirror.Controls.Add(this.rdoLeftRightMirror);
            this.pnlMirror.Controls.Add(this.rdoTopAndBottomMinrror);
            this.pnlMirror.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMirror.Location = new System.Drawing.Point(0, 126);
            this.pnlMirror.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMirror.Name = "pnlMirror";
            this.pnlMirror.Size = new System.Drawing.Size(465, 40);
            this.pnlMirror.TabIndex = 11;
            // 
            // rdoLeftRightMirror
            // 
            this.rdoLeftRightMirror.AutoEllipsis = true;
            this.rdoLeftRightMirror.Location = new System.Drawing.Point(205, 10);
            this.rdoLeftRightMirror.Margin = new System.Windows.Forms.Padding(2);
            this.rdoLeftRightMirror.Name = "rdoLeftRightMirror";
            this.rdoLeftRightMirror.Size = new System.Drawing.Size(105, 20);
            this.rdoLeftRightMirror.TabIndex = 3;
            this.rdoLeftRightMirror.Tag = "90";
            this.rdoLeftRightMirror.Text = "左右镜像";
            this.rdoLeftRightMirror.UseVisualStyleBackColor = true;
            // 
            // rdoTopAndBottomMinrror
            // 
            this.rdoTopAndBottomMinrror.AutoEllipsis = true;
            this.rdoTopAndBottomMinrror.Checked = true;
            this.rdoTopAndBottomMinrror.Location = new System.Drawing.Point(84, 10);
            this.rdoTopAndBottomMinrror.Margin = new System.Windows.Forms.Padding(2);
            this.rdoTopAndBottomMinrror.Name = "rdoTopAndBottomMinrror";
            this.rdoTopAndBottomMinrror.Size = new System.Drawing.Size(106, 20);
            this.rdoTopAndBottomMinrror.TabIndex = 2;
            this.rdoTopAndBottomMinrror.TabStop = true;
            this.rdoTopAndBottomMinrror.Tag = "0";
            this.rdoTopAndBottomMinrror.Text = "上下镜像";
            this.rdoTopAndBottomMinrror.UseVisualStyleBackColor = true;
            // 
            // label_AlignType
            // 
            this.label_AlignType.AutoEllipsis = true;
            this.label_AlignType.Location = new System.Drawing.Point(84, 11);
            this.label_AlignType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AlignType.Name = "label_AlignType";
            this.label_AlignType.Size = new System.Drawing.Size(106, 20);
            this.label_AlignType.TabIndex = 107;
            this.label_AlignType.Text = "对齐模式：";
            this.label_AlignType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_AlignStyle
            // 
            this.panel_AlignStyle.Controls.Add(this.comboBox_AlignMode);
            this.panel_AlignStyle.Controls.Add(this.label_AlignType);
            this.panel_AlignStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_AlignStyle.Location = new System.Drawing.Point(0, 166);
            this.panel_AlignStyle.Margin = new System.Windows.Forms.Padding(2);
            this.panel_AlignStyle.Name = "panel_AlignStyle";
            this.panel_AlignStyle.Size = new System.Drawing.Size(465, 40);
            this.panel_AlignStyle.TabIndex = 109;
            // 
            // panel_Strentch
            // 
            this.panel_Strentch.Controls.Add(this.gbheight);
            this.panel_Strentch.Controls.Add(this.gbwidth);
            this.panel_Strentch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Strentch.Location = new System.Drawing.Point(0, 206);
            this.panel_Strentch.Name = "panel_Strentch";
            this.panel_Strentch.Size = new System.Drawing.Size(465, 146);
            this.panel_Strentch.TabIndex = 110;
            // 
            // gbheight
            // 
            this.gbheight.Controls.Add(this.label8);
            this.gbheight.Controls.Add(this.label_HeightTensileRange);
            this.gbheight.Controls.Add(this.label_OriginalHeight);
            this.gbheight.Controls.Add(this.nudYend);
            this.gbheight.Controls.Add(this.label_TargetHeight);
            this.gbheight.Controls.Add(this.nudYstart);
            this.gbheight.Controls.Add(this.nudYnew);
            this.gbheight.Controls.Add(this.nudY);
            this.gbheight.Location = new System.Drawing.Point(239, 7);
            this.gbheight.Name = "gbheight";
            this.gbheight.Size = new System.Drawing.Size(214, 122);
            this.gbheight.TabIndex = 74;
            this.gbheight.TabStop = false;
            this.gbheight.Text = "竖直方向";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(139, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 71;
            this.label8.Text = "~";
            // 
            // label_HeightTensileRange
            // 
            this.label_HeightTensileRange.AutoEllipsis = true;
            this.label_HeightTensileRange.Location = new System.Drawing.Point(9, 58);
            this.label_HeightTensileRange.Name = "label_HeightTensileRange";
            this.label_HeightTensileRange.Size = new System.Drawing.Size(65, 20);
            this.label_HeightTensileRange.TabIndex = 66;
            this.label_HeightTensileRange.Text = "拉伸范围：";
            this.label_HeightTensileRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OriginalHeight
            // 
            this.label_OriginalHeight.AutoEllipsis = true;
            this.label_OriginalHeight.Location = new System.Drawing.Point(9, 23);
            this.label_OriginalHeight.Name = "label_OriginalHeight";
            this.label_OriginalHeight.Size = new System.Drawing.Size(65, 20);
            this.label_OriginalHeight.TabIndex = 52;
            this.label_OriginalHeight.Text = "原始高：";
            this.label_OriginalHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudYend
            // 
            this.nudYend.Location = new System.Drawing.Point(155, 58);
            this.nudYend.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudYend.Name = "nudYend";
            this.nudYend.Size = new System.Drawing.Size(50, 21);
            this.nudYend.TabIndex = 70;
            this.nudYend.ValueChanged += new System.EventHandler(this.nudYend_ValueChanged);
            // 
            // label_TargetHeight
            // 
            this.label_TargetHeight.AutoEllipsis = true;
            this.label_TargetHeight.Location = new System.Drawing.Point(9, 92);
            this.label_TargetHeight.Name = "label_TargetHeight";
            this.label_TargetHeight.Size = new System.Drawing.Size(65, 20);
            this.label_TargetHeight.TabIndex = 56;
            this.label_TargetHeight.Text = "目标高：";
            this.label_TargetHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudYstart
            // 
            this.nudYstart.Location = new System.Drawing.Point(75, 58);
            this.nudYstart.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudYstart.Name = "nudYstart";
            this.nudYstart.Size = new System.Drawing.Size(55, 21);
            this.nudYstart.TabIndex = 68;
            this.nudYstart.ValueChanged += new System.EventHandler(this.nudYstart_ValueChanged);
            // 
            // nudYnew
            // 
            this.nudYnew.Location = new System.Drawing.Point(75, 92);
            this.nudYnew.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudYnew.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudYnew.Name = "nudYnew";
            this.nudYnew.Size = new System.Drawing.Size(64, 21);
            this.nudYnew.TabIndex = 62;
            this.nudYnew.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudY
            // 
            this.nudY.Enabled = false;
            this.nudY.Location = new System.Drawing.Point(75, 23);
            this.nudY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudY.Name = "nudY";
            this.nudY.ReadOnly = true;
            this.nudY.Size = new System.Drawing.Size(100, 21);
            this.nudY.TabIndex = 63;
            // 
            // gbwidth
            // 
            this.gbwidth.Controls.Add(this.label7);
            this.gbwidth.Controls.Add(this.nudX);
            this.gbwidth.Controls.Add(this.label_OriginalWidth);
            this.gbwidth.Controls.Add(this.nudXend);
            this.gbwidth.Controls.Add(this.label_TargetWidth);
            this.gbwidth.Controls.Add(this.nudXnew);
            this.gbwidth.Controls.Add(this.nudXstart);
            this.gbwidth.Controls.Add(this.label_TensileRange);
            this.gbwidth.Location = new System.Drawing.Point(7, 7);
            this.gbwidth.Name = "gbwidth";
            this.gbwidth.Size = new System.Drawing.Size(220, 122);
            this.gbwidth.TabIndex = 73;
            this.gbwidth.TabStop = false;
            this.gbwidth.Text = "水平方向";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(141, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 70;
            this.label7.Text = "~";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudX
            // 
            this.nudX.Enabled = false;
            this.nudX.Location = new System.Drawing.Point(80, 23);
            this.nudX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudX.Name = "nudX";
            this.nudX.ReadOnly = true;
            this.nudX.Size = new System.Drawing.Size(100, 21);
            this.nudX.TabIndex = 64;
            // 
            // label_OriginalWidth
            // 
            this.label_OriginalWidth.AutoEllipsis = true;
            this.label_OriginalWidth.Location = new System.Drawing.Point(6, 23);
            this.label_OriginalWidth.Name = "label_OriginalWidth";
            this.label_OriginalWidth.Size = new System.Drawing.Size(65, 20);
            this.label_OriginalWidth.TabIndex = 51;
            this.label_OriginalWidth.Text = "原始宽:";
            this.label_OriginalWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudXend
            // 
            this.nudXend.Location = new System.Drawing.Point(159, 58);
            this.nudXend.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudXend.Name = "nudXend";
            this.nudXend.Size = new System.Drawing.Size(54, 21);
            this.nudXend.TabIndex = 69;
            this.nudXend.ValueChanged += new System.EventHandler(this.nudXend_ValueChanged);
            // 
            // label_TargetWidth
            // 
            this.label_TargetWidth.AutoEllipsis = true;
            this.label_TargetWidth.Location = new System.Drawing.Point(6, 92);
            this.label_TargetWidth.Name = "label_TargetWidth";
            this.label_TargetWidth.Size = new System.Drawing.Size(65, 20);
            this.label_TargetWidth.TabIndex = 55;
            this.label_TargetWidth.Text = "目标宽:";
            this.label_TargetWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudXnew
            // 
            this.nudXnew.Location = new System.Drawing.Point(80, 92);
            this.nudXnew.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudXnew.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudXnew.Name = "nudXnew";
            this.nudXnew.Size = new System.Drawing.Size(72, 21);
            this.nudXnew.TabIndex = 61;
            this.nudXnew.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudXstart
            // 
            this.nudXstart.Location = new System.Drawing.Point(80, 58);
            this.nudXstart.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudXstart.Name = "nudXstart";
            this.nudXstart.Size = new System.Drawing.Size(55, 21);
            this.nudXstart.TabIndex = 67;
            this.nudXstart.ValueChanged += new System.EventHandler(this.nudXstart_ValueChanged);
            // 
            // label_TensileRange
            // 
            this.label_TensileRange.Location = new System.Drawing.Point(6, 58);
            this.label_TensileRange.Name = "label_TensileRange";
            this.label_TensileRange.Size = new System.Drawing.Size(65, 20);
            this.label_TensileRange.TabIndex = 65;
            this.label_TensileRange.Text = "拉伸范围:";
            this.label_TensileRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_AlignMode
            // 
            this.comboBox_AlignMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AlignMode.FormattingEnabled = true;
            this.comboBox_AlignMode.Items.AddRange(new object[] {
            "靠左",
            "居中",
            "靠右",
            "打散"});
            this.comboBox_AlignMode.Location = new System.Drawing.Point(196, 11);
            this.comboBox_AlignMode.Name = "comboBox_AlignMode";
            this.comboBox_AlignMode.Size = new System.Drawing.Size(104, 20);
            this.comboBox_AlignMode.TabIndex = 109;
            this.comboBox_AlignMode.Tag = "";
            this.comboBox_AlignMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_AlignMode_SelectedIndexChanged);
            // 
            // FrmSelectEditType
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(465, 396);
            this.Controls.Add(this.panel_Strentch);
            this.Controls.Add(this.panel_AlignStyle);
            this.Controls.Add(this.pnlMirror);
            this.Controls.Add(this.pnlRatate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbSelectEditType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectEditType";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑模组";
            this.gbSelectEditType.ResumeLayout(false);
            this.pnlRatate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            this.pnlMirror.ResumeLayout(false);
            this.panel_AlignStyle.ResumeLayout(false);
            this.panel_Strentch.ResumeLayout(false);
            this.gbheight.ResumeLayout(false);
            this.gbheight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYstart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYnew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            this.gbwidth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXnew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXstart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rdoCut;
        private System.Windows.Forms.RadioButton rdoRotate;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.GroupBox gbSelectEditType;
        private Nova.Control.CrystalButton btnCancel;
        private Nova.Control.CrystalButton btnOk;
        private System.Windows.Forms.Panel pnlRatate;
        private System.Windows.Forms.Panel pnlMirror;
        private System.Windows.Forms.RadioButton rdoRightRorate;
        private System.Windows.Forms.RadioButton rdoLeftRorate;
        private System.Windows.Forms.Label lblRotateAngle;
        private System.Windows.Forms.NumericUpDown numAngle;
        private System.Windows.Forms.RadioButton rdoLeftRightMirror;
        private System.Windows.Forms.RadioButton rdoTopAndBottomMinrror;
        private System.Windows.Forms.Label label_AlignType;
        private System.Windows.Forms.Panel panel_AlignStyle;
        private System.Windows.Forms.Panel panel_Strentch;
        private System.Windows.Forms.GroupBox gbheight;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_HeightTensileRange;
        private System.Windows.Forms.Label label_OriginalHeight;
        private System.Windows.Forms.NumericUpDown nudYend;
        private System.Windows.Forms.Label label_TargetHeight;
        private System.Windows.Forms.NumericUpDown nudYstart;
        private System.Windows.Forms.NumericUpDown nudYnew;
        private System.Windows.Forms.NumericUpDown nudY;
        private System.Windows.Forms.GroupBox gbwidth;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudX;
        private System.Windows.Forms.Label label_OriginalWidth;
        private System.Windows.Forms.NumericUpDown nudXend;
        private System.Windows.Forms.Label label_TargetWidth;
        private System.Windows.Forms.NumericUpDown nudXnew;
        private System.Windows.Forms.NumericUpDown nudXstart;
        private System.Windows.Forms.Label label_TensileRange;
        private System.Windows.Forms.RadioButton radioButton_Strentch;
        private System.Windows.Forms.RadioButton radioButton_Align;
        private Nova.Control.ComboBoxWithTooltip comboBox_AlignMode;
    }
}
