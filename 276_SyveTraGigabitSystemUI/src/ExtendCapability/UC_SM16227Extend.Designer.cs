namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_SM16227Extend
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
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_UnderEaliminateGhosting1 = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting2 = new System.Windows.Forms.Label();
            this.label_Partialcolor = new System.Windows.Forms.Label();
            this.label_firstLineCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_RUnderEliminateGhostOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhostOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BUnderEliminateGhostOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RUnderEliminateGhostTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhostTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BUnderEliminateGhostTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ROffsetCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GOffsetCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BOffsetCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFirstCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstCompsation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BFirstCompsation = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.groupBox_first.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.panel_expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhostOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhostOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhostOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhostTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhostTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhostTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROffsetCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOffsetCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOffsetCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstCompsation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstCompsation)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(19, 8);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(481, 159);
            this.groupBox_first.TabIndex = 8;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(136, 85);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(292, 121);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(288, 21);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(99, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(292, 85);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(136, 21);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(101, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(136, 49);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(27, 122);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(85, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(292, 49);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(27, 85);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(85, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(27, 49);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(85, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(136, 122);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(18, 179);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(511, 136);
            this.groupBox_Gain.TabIndex = 158;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            this.groupBox_Gain.Visible = false;
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(417, 102);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 37;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(491, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(491, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(491, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(441, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.ReadOnly = true;
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(440, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.ReadOnly = true;
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(441, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.ReadOnly = true;
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 47);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 17);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 31;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(397, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 31;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(397, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 31;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(398, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(412, 324);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(108, 33);
            this.crystalButton_SewndData.TabIndex = 159;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(7, 0);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(517, 173);
            this.panel_expert.TabIndex = 161;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(389, 11);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 164;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(263, 11);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 163;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(145, 11);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 162;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_UnderEaliminateGhosting1
            // 
            this.label_UnderEaliminateGhosting1.AutoEllipsis = true;
            this.label_UnderEaliminateGhosting1.Location = new System.Drawing.Point(31, 41);
            this.label_UnderEaliminateGhosting1.Name = "label_UnderEaliminateGhosting1";
            this.label_UnderEaliminateGhosting1.Size = new System.Drawing.Size(104, 20);
            this.label_UnderEaliminateGhosting1.TabIndex = 165;
            this.label_UnderEaliminateGhosting1.Text = "下鬼影消除1";
            this.label_UnderEaliminateGhosting1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UnderEliminateGhosting2
            // 
            this.label_UnderEliminateGhosting2.AutoEllipsis = true;
            this.label_UnderEliminateGhosting2.Location = new System.Drawing.Point(30, 77);
            this.label_UnderEliminateGhosting2.Name = "label_UnderEliminateGhosting2";
            this.label_UnderEliminateGhosting2.Size = new System.Drawing.Size(109, 20);
            this.label_UnderEliminateGhosting2.TabIndex = 166;
            this.label_UnderEliminateGhosting2.Text = "下鬼影消除2";
            this.label_UnderEliminateGhosting2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Partialcolor
            // 
            this.label_Partialcolor.AutoEllipsis = true;
            this.label_Partialcolor.Location = new System.Drawing.Point(30, 114);
            this.label_Partialcolor.Name = "label_Partialcolor";
            this.label_Partialcolor.Size = new System.Drawing.Size(102, 20);
            this.label_Partialcolor.TabIndex = 167;
            this.label_Partialcolor.Text = "偏色补偿";
            this.label_Partialcolor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_firstLineCompensation
            // 
            this.label_firstLineCompensation.AutoEllipsis = true;
            this.label_firstLineCompensation.Location = new System.Drawing.Point(29, 150);
            this.label_firstLineCompensation.Name = "label_firstLineCompensation";
            this.label_firstLineCompensation.Size = new System.Drawing.Size(102, 20);
            this.label_firstLineCompensation.TabIndex = 168;
            this.label_firstLineCompensation.Text = "第一扫偏暗补偿";
            this.label_firstLineCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RUnderEliminateGhostOne
            // 
            this.numericUpDown_RUnderEliminateGhostOne.Location = new System.Drawing.Point(147, 40);
            this.numericUpDown_RUnderEliminateGhostOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RUnderEliminateGhostOne.Name = "numericUpDown_RUnderEliminateGhostOne";
            this.numericUpDown_RUnderEliminateGhostOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RUnderEliminateGhostOne.TabIndex = 169;
            // 
            // numericUpDown_GUnderEliminateGhostOne
            // 
            this.numericUpDown_GUnderEliminateGhostOne.Location = new System.Drawing.Point(265, 40);
            this.numericUpDown_GUnderEliminateGhostOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GUnderEliminateGhostOne.Name = "numericUpDown_GUnderEliminateGhostOne";
            this.numericUpDown_GUnderEliminateGhostOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GUnderEliminateGhostOne.TabIndex = 170;
            // 
            // numericUpDown_BUnderEliminateGhostOne
            // 
            this.numericUpDown_BUnderEliminateGhostOne.Location = new System.Drawing.Point(391, 40);
            this.numericUpDown_BUnderEliminateGhostOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BUnderEliminateGhostOne.Name = "numericUpDown_BUnderEliminateGhostOne";
            this.numericUpDown_BUnderEliminateGhostOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BUnderEliminateGhostOne.TabIndex = 171;
            // 
            // numericUpDown_RUnderEliminateGhostTwo
            // 
            this.numericUpDown_RUnderEliminateGhostTwo.Location = new System.Drawing.Point(147, 76);
            this.numericUpDown_RUnderEliminateGhostTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RUnderEliminateGhostTwo.Name = "numericUpDown_RUnderEliminateGhostTwo";
            this.numericUpDown_RUnderEliminateGhostTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RUnderEliminateGhostTwo.TabIndex = 172;
            // 
            // numericUpDown_GUnderEliminateGhostTwo
            // 
            this.numericUpDown_GUnderEliminateGhostTwo.Location = new System.Drawing.Point(265, 76);
            this.numericUpDown_GUnderEliminateGhostTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GUnderEliminateGhostTwo.Name = "numericUpDown_GUnderEliminateGhostTwo";
            this.numericUpDown_GUnderEliminateGhostTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GUnderEliminateGhostTwo.TabIndex = 173;
            // 
            // numericUpDown_BUnderEliminateGhostTwo
            // 
            this.numericUpDown_BUnderEliminateGhostTwo.Location = new System.Drawing.Point(391, 76);
            this.numericUpDown_BUnderEliminateGhostTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BUnderEliminateGhostTwo.Name = "numericUpDown_BUnderEliminateGhostTwo";
            this.numericUpDown_BUnderEliminateGhostTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BUnderEliminateGhostTwo.TabIndex = 174;
            // 
            // numericUpDown_ROffsetCompsation
            // 
            this.numericUpDown_ROffsetCompsation.Location = new System.Drawing.Point(147, 114);
            this.numericUpDown_ROffsetCompsation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ROffsetCompsation.Name = "numericUpDown_ROffsetCompsation";
            this.numericUpDown_ROffsetCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_ROffsetCompsation.TabIndex = 175;
            // 
            // numericUpDown_GOffsetCompsation
            // 
            this.numericUpDown_GOffsetCompsation.Location = new System.Drawing.Point(265, 114);
            this.numericUpDown_GOffsetCompsation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GOffsetCompsation.Name = "numericUpDown_GOffsetCompsation";
            this.numericUpDown_GOffsetCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GOffsetCompsation.TabIndex = 176;
            // 
            // numericUpDown_BOffsetCompsation
            // 
            this.numericUpDown_BOffsetCompsation.Location = new System.Drawing.Point(391, 114);
            this.numericUpDown_BOffsetCompsation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BOffsetCompsation.Name = "numericUpDown_BOffsetCompsation";
            this.numericUpDown_BOffsetCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BOffsetCompsation.TabIndex = 177;
            // 
            // numericUpDown_RFirstCompsation
            // 
            this.numericUpDown_RFirstCompsation.Location = new System.Drawing.Point(147, 152);
            this.numericUpDown_RFirstCompsation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RFirstCompsation.Name = "numericUpDown_RFirstCompsation";
            this.numericUpDown_RFirstCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RFirstCompsation.TabIndex = 178;
            // 
            // numericUpDown_GFirstCompsation
            // 
            this.numericUpDown_GFirstCompsation.Location = new System.Drawing.Point(265, 152);
            this.numericUpDown_GFirstCompsation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GFirstCompsation.Name = "numericUpDown_GFirstCompsation";
            this.numericUpDown_GFirstCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GFirstCompsation.TabIndex = 179;
            // 
            // numericUpDown_BFirstCompsation
            // 
            this.numericUpDown_BFirstCompsation.Location = new System.Drawing.Point(391, 152);
            this.numericUpDown_BFirstCompsation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BFirstCompsation.Name = "numericUpDown_BFirstCompsation";
            this.numericUpDown_BFirstCompsation.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BFirstCompsation.TabIndex = 180;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(28, 324);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 33);
            this.crystalButton_expert.TabIndex = 222;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // UC_SM16227Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.numericUpDown_BFirstCompsation);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.numericUpDown_GFirstCompsation);
            this.Controls.Add(this.numericUpDown_RFirstCompsation);
            this.Controls.Add(this.numericUpDown_BOffsetCompsation);
            this.Controls.Add(this.numericUpDown_GOffsetCompsation);
            this.Controls.Add(this.numericUpDown_ROffsetCompsation);
            this.Controls.Add(this.numericUpDown_BUnderEliminateGhostTwo);
            this.Controls.Add(this.numericUpDown_GUnderEliminateGhostTwo);
            this.Controls.Add(this.numericUpDown_RUnderEliminateGhostTwo);
            this.Controls.Add(this.numericUpDown_BUnderEliminateGhostOne);
            this.Controls.Add(this.numericUpDown_GUnderEliminateGhostOne);
            this.Controls.Add(this.numericUpDown_RUnderEliminateGhostOne);
            this.Controls.Add(this.label_firstLineCompensation);
            this.Controls.Add(this.label_Partialcolor);
            this.Controls.Add(this.label_UnderEliminateGhosting2);
            this.Controls.Add(this.label_UnderEaliminateGhosting1);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_SM16227Extend";
            this.Size = new System.Drawing.Size(545, 372);
            this.Load += new System.EventHandler(this.UC_SM16227Extend_Load);
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.panel_expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhostOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhostOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhostOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhostTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhostTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhostTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROffsetCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOffsetCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOffsetCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstCompsation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstCompsation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_UnderEaliminateGhosting1;
        private System.Windows.Forms.Label label_UnderEliminateGhosting2;
        private System.Windows.Forms.Label label_Partialcolor;
        private System.Windows.Forms.Label label_firstLineCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhostOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhostOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhostOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhostTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhostTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhostTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROffsetCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GOffsetCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BOffsetCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstCompsation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstCompsation;
        private Nova.Control.CrystalButton crystalButton_expert;
    }
}
