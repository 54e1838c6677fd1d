namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_MY9866Extend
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
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_NormalRed = new System.Windows.Forms.Label();
            this.label_NormalGreen = new System.Windows.Forms.Label();
            this.label_NormalBlue = new System.Windows.Forms.Label();
            this.label_Speed = new System.Windows.Forms.Label();
            this.comboBox_RedSpeed = new System.Windows.Forms.ComboBox();
            this.comboBox_GreenSpeed = new System.Windows.Forms.ComboBox();
            this.comboBox_BlueSpeed = new System.Windows.Forms.ComboBox();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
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
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_B = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_G = new System.Windows.Forms.Label();
            this.label_R = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.numericUpDown_RBlankingFunction = new System.Windows.Forms.NumericUpDown();
            this.label_RBlankingFunction = new System.Windows.Forms.Label();
            this.numericUpDown_GBlankingFunction = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingFunction = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RQuicklyOpenFunction = new System.Windows.Forms.NumericUpDown();
            this.label_RQuicklyOpenFunction = new System.Windows.Forms.Label();
            this.numericUpDown_GQuicklyOpenFunction = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BQuicklyOpenFunction = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Gain.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RQuicklyOpenFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GQuicklyOpenFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BQuicklyOpenFunction)).BeginInit();
            this.SuspendLayout();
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
            this.crystalButton_expert.Location = new System.Drawing.Point(13, 279);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(88, 28);
            this.crystalButton_expert.TabIndex = 221;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(363, 279);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(76, 28);
            this.crystalButton_SewndData.TabIndex = 222;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_NormalRed
            // 
            this.label_NormalRed.BackColor = System.Drawing.Color.Red;
            this.label_NormalRed.Location = new System.Drawing.Point(155, 32);
            this.label_NormalRed.Name = "label_NormalRed";
            this.label_NormalRed.Size = new System.Drawing.Size(30, 30);
            this.label_NormalRed.TabIndex = 235;
            this.label_NormalRed.Text = "R";
            this.label_NormalRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_NormalGreen
            // 
            this.label_NormalGreen.BackColor = System.Drawing.Color.Green;
            this.label_NormalGreen.Location = new System.Drawing.Point(263, 32);
            this.label_NormalGreen.Name = "label_NormalGreen";
            this.label_NormalGreen.Size = new System.Drawing.Size(30, 30);
            this.label_NormalGreen.TabIndex = 236;
            this.label_NormalGreen.Text = "G";
            this.label_NormalGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_NormalBlue
            // 
            this.label_NormalBlue.BackColor = System.Drawing.Color.Blue;
            this.label_NormalBlue.Location = new System.Drawing.Point(361, 32);
            this.label_NormalBlue.Name = "label_NormalBlue";
            this.label_NormalBlue.Size = new System.Drawing.Size(30, 30);
            this.label_NormalBlue.TabIndex = 237;
            this.label_NormalBlue.Text = "B";
            this.label_NormalBlue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Speed
            // 
            this.label_Speed.Location = new System.Drawing.Point(25, 72);
            this.label_Speed.Name = "label_Speed";
            this.label_Speed.Size = new System.Drawing.Size(98, 25);
            this.label_Speed.TabIndex = 238;
            this.label_Speed.Text = "反应速度：";
            this.label_Speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RedSpeed
            // 
            this.comboBox_RedSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedSpeed.FormattingEnabled = true;
            this.comboBox_RedSpeed.Location = new System.Drawing.Point(150, 77);
            this.comboBox_RedSpeed.Name = "comboBox_RedSpeed";
            this.comboBox_RedSpeed.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RedSpeed.TabIndex = 240;
            // 
            // comboBox_GreenSpeed
            // 
            this.comboBox_GreenSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenSpeed.FormattingEnabled = true;
            this.comboBox_GreenSpeed.Location = new System.Drawing.Point(256, 77);
            this.comboBox_GreenSpeed.Name = "comboBox_GreenSpeed";
            this.comboBox_GreenSpeed.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GreenSpeed.TabIndex = 241;
            // 
            // comboBox_BlueSpeed
            // 
            this.comboBox_BlueSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueSpeed.FormattingEnabled = true;
            this.comboBox_BlueSpeed.Location = new System.Drawing.Point(353, 77);
            this.comboBox_BlueSpeed.Name = "comboBox_BlueSpeed";
            this.comboBox_BlueSpeed.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BlueSpeed.TabIndex = 242;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBox_Gain.Location = new System.Drawing.Point(13, 155);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(408, 114);
            this.groupBox_Gain.TabIndex = 243;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(388, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(388, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(388, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(338, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.ReadOnly = true;
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(337, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.ReadOnly = true;
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(338, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.ReadOnly = true;
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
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
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(294, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Value = 63;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(294, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Value = 63;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(295, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Value = 63;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_B);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_G);
            this.groupBox_first.Controls.Add(this.label_R);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(13, 30);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(440, 243);
            this.groupBox_first.TabIndex = 244;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            this.groupBox_first.Visible = false;
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(121, 127);
            this.textBox_greenHighReg.MaxLength = 2;
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(285, 175);
            this.textBox_blueLowReg.MaxLength = 2;
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(283, 43);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(117, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            this.label_lowByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(285, 127);
            this.textBox_greenLowReg.MaxLength = 2;
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(119, 43);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(117, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            this.label_hightByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(121, 79);
            this.textBox_redHighReg.MaxLength = 2;
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_B
            // 
            this.label_B.AutoEllipsis = true;
            this.label_B.Location = new System.Drawing.Point(33, 175);
            this.label_B.Name = "label_B";
            this.label_B.Size = new System.Drawing.Size(82, 20);
            this.label_B.TabIndex = 3;
            this.label_B.Text = "蓝芯片：";
            this.label_B.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(285, 79);
            this.textBox_redLowReg.MaxLength = 2;
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_G
            // 
            this.label_G.AutoEllipsis = true;
            this.label_G.Location = new System.Drawing.Point(33, 127);
            this.label_G.Name = "label_G";
            this.label_G.Size = new System.Drawing.Size(82, 20);
            this.label_G.TabIndex = 2;
            this.label_G.Text = "绿芯片：";
            this.label_G.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_R
            // 
            this.label_R.AutoEllipsis = true;
            this.label_R.Location = new System.Drawing.Point(33, 79);
            this.label_R.Name = "label_R";
            this.label_R.Size = new System.Drawing.Size(82, 20);
            this.label_R.TabIndex = 1;
            this.label_R.Text = "红芯片：";
            this.label_R.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(121, 175);
            this.textBox_blueHighReg.MaxLength = 2;
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // numericUpDown_RBlankingFunction
            // 
            this.numericUpDown_RBlankingFunction.Location = new System.Drawing.Point(150, 103);
            this.numericUpDown_RBlankingFunction.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RBlankingFunction.Name = "numericUpDown_RBlankingFunction";
            this.numericUpDown_RBlankingFunction.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RBlankingFunction.TabIndex = 246;
            // 
            // label_RBlankingFunction
            // 
            this.label_RBlankingFunction.AutoSize = true;
            this.label_RBlankingFunction.Location = new System.Drawing.Point(25, 105);
            this.label_RBlankingFunction.Name = "label_RBlankingFunction";
            this.label_RBlankingFunction.Size = new System.Drawing.Size(65, 12);
            this.label_RBlankingFunction.TabIndex = 247;
            this.label_RBlankingFunction.Text = "消影功能：";
            // 
            // numericUpDown_GBlankingFunction
            // 
            this.numericUpDown_GBlankingFunction.Location = new System.Drawing.Point(256, 103);
            this.numericUpDown_GBlankingFunction.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GBlankingFunction.Name = "numericUpDown_GBlankingFunction";
            this.numericUpDown_GBlankingFunction.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GBlankingFunction.TabIndex = 248;
            // 
            // numericUpDown_BBlankingFunction
            // 
            this.numericUpDown_BBlankingFunction.Location = new System.Drawing.Point(353, 103);
            this.numericUpDown_BBlankingFunction.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BBlankingFunction.Name = "numericUpDown_BBlankingFunction";
            this.numericUpDown_BBlankingFunction.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BBlankingFunction.TabIndex = 249;
            // 
            // numericUpDown_RQuicklyOpenFunction
            // 
            this.numericUpDown_RQuicklyOpenFunction.Location = new System.Drawing.Point(150, 130);
            this.numericUpDown_RQuicklyOpenFunction.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RQuicklyOpenFunction.Name = "numericUpDown_RQuicklyOpenFunction";
            this.numericUpDown_RQuicklyOpenFunction.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RQuicklyOpenFunction.TabIndex = 246;
            // 
            // label_RQuicklyOpenFunction
            // 
            this.label_RQuicklyOpenFunction.AutoSize = true;
            this.label_RQuicklyOpenFunction.Location = new System.Drawing.Point(25, 132);
            this.label_RQuicklyOpenFunction.Name = "label_RQuicklyOpenFunction";
            this.label_RQuicklyOpenFunction.Size = new System.Drawing.Size(89, 12);
            this.label_RQuicklyOpenFunction.TabIndex = 247;
            this.label_RQuicklyOpenFunction.Text = "快速开启功能：";
            // 
            // numericUpDown_GQuicklyOpenFunction
            // 
            this.numericUpDown_GQuicklyOpenFunction.Location = new System.Drawing.Point(256, 130);
            this.numericUpDown_GQuicklyOpenFunction.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GQuicklyOpenFunction.Name = "numericUpDown_GQuicklyOpenFunction";
            this.numericUpDown_GQuicklyOpenFunction.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GQuicklyOpenFunction.TabIndex = 248;
            // 
            // numericUpDown_BQuicklyOpenFunction
            // 
            this.numericUpDown_BQuicklyOpenFunction.Location = new System.Drawing.Point(353, 130);
            this.numericUpDown_BQuicklyOpenFunction.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BQuicklyOpenFunction.Name = "numericUpDown_BQuicklyOpenFunction";
            this.numericUpDown_BQuicklyOpenFunction.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BQuicklyOpenFunction.TabIndex = 249;
            // 
            // UC_MY9866Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_first);
            this.Controls.Add(this.numericUpDown_BQuicklyOpenFunction);
            this.Controls.Add(this.numericUpDown_BBlankingFunction);
            this.Controls.Add(this.numericUpDown_GQuicklyOpenFunction);
            this.Controls.Add(this.numericUpDown_GBlankingFunction);
            this.Controls.Add(this.label_RQuicklyOpenFunction);
            this.Controls.Add(this.label_RBlankingFunction);
            this.Controls.Add(this.numericUpDown_RQuicklyOpenFunction);
            this.Controls.Add(this.numericUpDown_RBlankingFunction);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.comboBox_BlueSpeed);
            this.Controls.Add(this.comboBox_GreenSpeed);
            this.Controls.Add(this.comboBox_RedSpeed);
            this.Controls.Add(this.label_Speed);
            this.Controls.Add(this.label_NormalBlue);
            this.Controls.Add(this.label_NormalGreen);
            this.Controls.Add(this.label_NormalRed);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Name = "UC_MY9866Extend";
            this.Size = new System.Drawing.Size(458, 311);
            this.Load += new System.EventHandler(this.UC_MY9866Extend_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RQuicklyOpenFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GQuicklyOpenFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BQuicklyOpenFunction)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_NormalRed;
        private System.Windows.Forms.Label label_NormalGreen;
        private System.Windows.Forms.Label label_NormalBlue;
        private System.Windows.Forms.Label label_Speed;
        private System.Windows.Forms.ComboBox comboBox_RedSpeed;
        private System.Windows.Forms.ComboBox comboBox_GreenSpeed;
        private System.Windows.Forms.ComboBox comboBox_BlueSpeed;
        private System.Windows.Forms.GroupBox groupBox_Gain;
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
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_G;
        private System.Windows.Forms.Label label_R;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingFunction;
        private System.Windows.Forms.Label label_RBlankingFunction;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingFunction;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingFunction;
        private System.Windows.Forms.NumericUpDown numericUpDown_RQuicklyOpenFunction;
        private System.Windows.Forms.Label label_RQuicklyOpenFunction;
        private System.Windows.Forms.NumericUpDown numericUpDown_GQuicklyOpenFunction;
        private System.Windows.Forms.NumericUpDown numericUpDown_BQuicklyOpenFunction;
    }
}
