namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_SUM2017TDExtend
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
            this.groupBox_WhiteBalance = new System.Windows.Forms.GroupBox();
            this.textBox_BlueWhiteBalance = new System.Windows.Forms.TextBox();
            this.textBox_GreenWhiteBalance = new System.Windows.Forms.TextBox();
            this.textBox_RedWhiteBalance = new System.Windows.Forms.TextBox();
            this.checkBox_WhiteBalance = new System.Windows.Forms.CheckBox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BWhiteBalance = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GWhiteBalance = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RWhiteBalance = new System.Windows.Forms.HScrollBar();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.label_BgainValue = new System.Windows.Forms.Label();
            this.label_GgainValue = new System.Windows.Forms.Label();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_RgainValue = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_DataInput = new System.Windows.Forms.ComboBox();
            this.label_dataIn = new System.Windows.Forms.Label();
            this.groupBox_Blue = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButton_blueHeavyCurrent = new System.Windows.Forms.RadioButton();
            this.radioButton_blueLowCurrent = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButton_blueInflexion45 = new System.Windows.Forms.RadioButton();
            this.radioButton_blueInflexion25 = new System.Windows.Forms.RadioButton();
            this.checkBox_blue = new System.Windows.Forms.CheckBox();
            this.label5_current = new System.Windows.Forms.Label();
            this.label6_gears = new System.Windows.Forms.Label();
            this.groupBox_Green = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton_greenHeavyCurrent = new System.Windows.Forms.RadioButton();
            this.radioButton_greenLowCurrent = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButton_greenInflexion45 = new System.Windows.Forms.RadioButton();
            this.radioButton_greenInflexion25 = new System.Windows.Forms.RadioButton();
            this.checkBox_green = new System.Windows.Forms.CheckBox();
            this.label1_current = new System.Windows.Forms.Label();
            this.label4_gears = new System.Windows.Forms.Label();
            this.groupBox_Red = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_RedHeavyCurrent = new System.Windows.Forms.RadioButton();
            this.radioButton_RedLowCurrent = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_RegInflexion45 = new System.Windows.Forms.RadioButton();
            this.radioButton_RegInflexion25 = new System.Windows.Forms.RadioButton();
            this.checkBox_red = new System.Windows.Forms.CheckBox();
            this.label3_current = new System.Windows.Forms.Label();
            this.label2_gears = new System.Windows.Forms.Label();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.numericUpDown_BlueLow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlueHigh = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenLow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenHigh = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RedLow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RedHigh = new System.Windows.Forms.NumericUpDown();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.label_blue = new System.Windows.Forms.Label();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.groupBox_WhiteBalance.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Blue.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox_Green.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox_Red.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedHigh)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_WhiteBalance
            // 
            this.groupBox_WhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_WhiteBalance.CausesValidation = false;
            this.groupBox_WhiteBalance.Controls.Add(this.textBox_BlueWhiteBalance);
            this.groupBox_WhiteBalance.Controls.Add(this.textBox_GreenWhiteBalance);
            this.groupBox_WhiteBalance.Controls.Add(this.textBox_RedWhiteBalance);
            this.groupBox_WhiteBalance.Controls.Add(this.checkBox_WhiteBalance);
            this.groupBox_WhiteBalance.Controls.Add(this.label_BGain);
            this.groupBox_WhiteBalance.Controls.Add(this.label_GGain);
            this.groupBox_WhiteBalance.Controls.Add(this.label_RGain);
            this.groupBox_WhiteBalance.Controls.Add(this.hScrollBar_BWhiteBalance);
            this.groupBox_WhiteBalance.Controls.Add(this.hScrollBar_GWhiteBalance);
            this.groupBox_WhiteBalance.Controls.Add(this.hScrollBar_RWhiteBalance);
            this.groupBox_WhiteBalance.ForeColor = System.Drawing.Color.Black;
            this.groupBox_WhiteBalance.Location = new System.Drawing.Point(364, 139);
            this.groupBox_WhiteBalance.Name = "groupBox_WhiteBalance";
            this.groupBox_WhiteBalance.Size = new System.Drawing.Size(341, 115);
            this.groupBox_WhiteBalance.TabIndex = 91;
            this.groupBox_WhiteBalance.TabStop = false;
            this.groupBox_WhiteBalance.Text = "消影等级";
            // 
            // textBox_BlueWhiteBalance
            // 
            this.textBox_BlueWhiteBalance.CausesValidation = false;
            this.textBox_BlueWhiteBalance.Enabled = false;
            this.textBox_BlueWhiteBalance.Location = new System.Drawing.Point(263, 75);
            this.textBox_BlueWhiteBalance.Name = "textBox_BlueWhiteBalance";
            this.textBox_BlueWhiteBalance.Size = new System.Drawing.Size(51, 21);
            this.textBox_BlueWhiteBalance.TabIndex = 41;
            // 
            // textBox_GreenWhiteBalance
            // 
            this.textBox_GreenWhiteBalance.CausesValidation = false;
            this.textBox_GreenWhiteBalance.Enabled = false;
            this.textBox_GreenWhiteBalance.Location = new System.Drawing.Point(263, 47);
            this.textBox_GreenWhiteBalance.Name = "textBox_GreenWhiteBalance";
            this.textBox_GreenWhiteBalance.Size = new System.Drawing.Size(51, 21);
            this.textBox_GreenWhiteBalance.TabIndex = 40;
            // 
            // textBox_RedWhiteBalance
            // 
            this.textBox_RedWhiteBalance.CausesValidation = false;
            this.textBox_RedWhiteBalance.Enabled = false;
            this.textBox_RedWhiteBalance.Location = new System.Drawing.Point(263, 20);
            this.textBox_RedWhiteBalance.Name = "textBox_RedWhiteBalance";
            this.textBox_RedWhiteBalance.Size = new System.Drawing.Size(51, 21);
            this.textBox_RedWhiteBalance.TabIndex = 39;
            // 
            // checkBox_WhiteBalance
            // 
            this.checkBox_WhiteBalance.AutoEllipsis = true;
            this.checkBox_WhiteBalance.Location = new System.Drawing.Point(10, 120);
            this.checkBox_WhiteBalance.Name = "checkBox_WhiteBalance";
            this.checkBox_WhiteBalance.Size = new System.Drawing.Size(139, 20);
            this.checkBox_WhiteBalance.TabIndex = 37;
            this.checkBox_WhiteBalance.Text = "同步";
            this.checkBox_WhiteBalance.UseVisualStyleBackColor = true;
            this.checkBox_WhiteBalance.Visible = false;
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
            // hScrollBar_BWhiteBalance
            // 
            this.hScrollBar_BWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BWhiteBalance.CausesValidation = false;
            this.hScrollBar_BWhiteBalance.LargeChange = 1;
            this.hScrollBar_BWhiteBalance.Location = new System.Drawing.Point(40, 77);
            this.hScrollBar_BWhiteBalance.Maximum = 7;
            this.hScrollBar_BWhiteBalance.Name = "hScrollBar_BWhiteBalance";
            this.hScrollBar_BWhiteBalance.Size = new System.Drawing.Size(221, 20);
            this.hScrollBar_BWhiteBalance.TabIndex = 7;
            this.hScrollBar_BWhiteBalance.TabStop = true;
            this.hScrollBar_BWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // hScrollBar_GWhiteBalance
            // 
            this.hScrollBar_GWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GWhiteBalance.CausesValidation = false;
            this.hScrollBar_GWhiteBalance.LargeChange = 1;
            this.hScrollBar_GWhiteBalance.Location = new System.Drawing.Point(40, 49);
            this.hScrollBar_GWhiteBalance.Maximum = 7;
            this.hScrollBar_GWhiteBalance.Name = "hScrollBar_GWhiteBalance";
            this.hScrollBar_GWhiteBalance.Size = new System.Drawing.Size(221, 20);
            this.hScrollBar_GWhiteBalance.TabIndex = 4;
            this.hScrollBar_GWhiteBalance.TabStop = true;
            this.hScrollBar_GWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // hScrollBar_RWhiteBalance
            // 
            this.hScrollBar_RWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RWhiteBalance.CausesValidation = false;
            this.hScrollBar_RWhiteBalance.LargeChange = 1;
            this.hScrollBar_RWhiteBalance.Location = new System.Drawing.Point(40, 17);
            this.hScrollBar_RWhiteBalance.Maximum = 7;
            this.hScrollBar_RWhiteBalance.Name = "hScrollBar_RWhiteBalance";
            this.hScrollBar_RWhiteBalance.Size = new System.Drawing.Size(221, 20);
            this.hScrollBar_RWhiteBalance.TabIndex = 1;
            this.hScrollBar_RWhiteBalance.TabStop = true;
            this.hScrollBar_RWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.CausesValidation = false;
            this.groupBox_Gain.Controls.Add(this.label_BgainValue);
            this.groupBox_Gain.Controls.Add(this.label_GgainValue);
            this.groupBox_Gain.Controls.Add(this.checkBox_Gain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_RgainValue);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(364, 15);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(335, 115);
            this.groupBox_Gain.TabIndex = 92;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // label_BgainValue
            // 
            this.label_BgainValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BgainValue.Location = new System.Drawing.Point(8, 75);
            this.label_BgainValue.Name = "label_BgainValue";
            this.label_BgainValue.Size = new System.Drawing.Size(29, 25);
            this.label_BgainValue.TabIndex = 38;
            this.label_BgainValue.Tag = "";
            this.label_BgainValue.Text = "B";
            this.label_BgainValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GgainValue
            // 
            this.label_GgainValue.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GgainValue.Location = new System.Drawing.Point(8, 46);
            this.label_GgainValue.Name = "label_GgainValue";
            this.label_GgainValue.Size = new System.Drawing.Size(29, 25);
            this.label_GgainValue.TabIndex = 37;
            this.label_GgainValue.Tag = "";
            this.label_GgainValue.Text = "G";
            this.label_GgainValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoEllipsis = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(10, 120);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(139, 20);
            this.checkBox_Gain.TabIndex = 36;
            this.checkBox_Gain.Text = "同步";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.Visible = false;
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.CausesValidation = false;
            this.floatNumberTextbox_BlueGain.Enabled = false;
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(265, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "0";
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.CausesValidation = false;
            this.floatNumberTextbox_GreenGain.Enabled = false;
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(264, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "0";
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.CausesValidation = false;
            this.floatNumberTextbox_RedGain.Enabled = false;
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(265, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "0";
            // 
            // label_RgainValue
            // 
            this.label_RgainValue.BackColor = System.Drawing.Color.Red;
            this.label_RgainValue.Location = new System.Drawing.Point(8, 17);
            this.label_RgainValue.Name = "label_RgainValue";
            this.label_RgainValue.Size = new System.Drawing.Size(29, 25);
            this.label_RgainValue.TabIndex = 9;
            this.label_RgainValue.Tag = "";
            this.label_RgainValue.Text = "R";
            this.label_RgainValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.CausesValidation = false;
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(221, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.CausesValidation = false;
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 47);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(221, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.CausesValidation = false;
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 17);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(221, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_DataInput);
            this.groupBox1.Controls.Add(this.label_dataIn);
            this.groupBox1.Controls.Add(this.groupBox_Blue);
            this.groupBox1.Controls.Add(this.groupBox_Green);
            this.groupBox1.Controls.Add(this.groupBox_Red);
            this.groupBox1.Controls.Add(this.groupBox_first);
            this.groupBox1.Controls.Add(this.groupBox_WhiteBalance);
            this.groupBox1.Controls.Add(this.groupBox_Gain);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(705, 414);
            this.groupBox1.TabIndex = 93;
            this.groupBox1.TabStop = false;
            // 
            // comboBox_DataInput
            // 
            this.comboBox_DataInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataInput.FormattingEnabled = true;
            this.comboBox_DataInput.Location = new System.Drawing.Point(121, 387);
            this.comboBox_DataInput.Name = "comboBox_DataInput";
            this.comboBox_DataInput.Size = new System.Drawing.Size(107, 20);
            this.comboBox_DataInput.TabIndex = 134;
            this.comboBox_DataInput.Visible = false;
            this.comboBox_DataInput.SelectedIndexChanged += new System.EventHandler(this.CommChanged);
            // 
            // label_dataIn
            // 
            this.label_dataIn.AutoEllipsis = true;
            this.label_dataIn.Location = new System.Drawing.Point(13, 390);
            this.label_dataIn.Name = "label_dataIn";
            this.label_dataIn.Size = new System.Drawing.Size(90, 20);
            this.label_dataIn.TabIndex = 133;
            this.label_dataIn.Text = "数据输入模式：";
            this.label_dataIn.Visible = false;
            // 
            // groupBox_Blue
            // 
            this.groupBox_Blue.Controls.Add(this.panel5);
            this.groupBox_Blue.Controls.Add(this.panel6);
            this.groupBox_Blue.Controls.Add(this.checkBox_blue);
            this.groupBox_Blue.Controls.Add(this.label5_current);
            this.groupBox_Blue.Controls.Add(this.label6_gears);
            this.groupBox_Blue.Location = new System.Drawing.Point(7, 260);
            this.groupBox_Blue.Name = "groupBox_Blue";
            this.groupBox_Blue.Size = new System.Drawing.Size(351, 115);
            this.groupBox_Blue.TabIndex = 128;
            this.groupBox_Blue.TabStop = false;
            this.groupBox_Blue.Text = "蓝芯片";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButton_blueHeavyCurrent);
            this.panel5.Controls.Add(this.radioButton_blueLowCurrent);
            this.panel5.Location = new System.Drawing.Point(108, 82);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(237, 30);
            this.panel5.TabIndex = 127;
            // 
            // radioButton_blueHeavyCurrent
            // 
            this.radioButton_blueHeavyCurrent.AutoSize = true;
            this.radioButton_blueHeavyCurrent.Location = new System.Drawing.Point(6, 6);
            this.radioButton_blueHeavyCurrent.Name = "radioButton_blueHeavyCurrent";
            this.radioButton_blueHeavyCurrent.Size = new System.Drawing.Size(59, 16);
            this.radioButton_blueHeavyCurrent.TabIndex = 98;
            this.radioButton_blueHeavyCurrent.TabStop = true;
            this.radioButton_blueHeavyCurrent.Text = "大电流";
            this.radioButton_blueHeavyCurrent.UseVisualStyleBackColor = true;
            this.radioButton_blueHeavyCurrent.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_blueLowCurrent
            // 
            this.radioButton_blueLowCurrent.AutoSize = true;
            this.radioButton_blueLowCurrent.Location = new System.Drawing.Point(111, 6);
            this.radioButton_blueLowCurrent.Name = "radioButton_blueLowCurrent";
            this.radioButton_blueLowCurrent.Size = new System.Drawing.Size(59, 16);
            this.radioButton_blueLowCurrent.TabIndex = 99;
            this.radioButton_blueLowCurrent.TabStop = true;
            this.radioButton_blueLowCurrent.Text = "小电流";
            this.radioButton_blueLowCurrent.UseVisualStyleBackColor = true;
            this.radioButton_blueLowCurrent.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButton_blueInflexion45);
            this.panel6.Controls.Add(this.radioButton_blueInflexion25);
            this.panel6.Location = new System.Drawing.Point(108, 43);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(237, 30);
            this.panel6.TabIndex = 126;
            // 
            // radioButton_blueInflexion45
            // 
            this.radioButton_blueInflexion45.AutoSize = true;
            this.radioButton_blueInflexion45.Location = new System.Drawing.Point(111, 9);
            this.radioButton_blueInflexion45.Name = "radioButton_blueInflexion45";
            this.radioButton_blueInflexion45.Size = new System.Drawing.Size(53, 16);
            this.radioButton_blueInflexion45.TabIndex = 102;
            this.radioButton_blueInflexion45.TabStop = true;
            this.radioButton_blueInflexion45.Text = "0.45V";
            this.radioButton_blueInflexion45.UseVisualStyleBackColor = true;
            this.radioButton_blueInflexion45.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_blueInflexion25
            // 
            this.radioButton_blueInflexion25.AutoSize = true;
            this.radioButton_blueInflexion25.Location = new System.Drawing.Point(6, 10);
            this.radioButton_blueInflexion25.Name = "radioButton_blueInflexion25";
            this.radioButton_blueInflexion25.Size = new System.Drawing.Size(53, 16);
            this.radioButton_blueInflexion25.TabIndex = 101;
            this.radioButton_blueInflexion25.TabStop = true;
            this.radioButton_blueInflexion25.Text = "0.25V";
            this.radioButton_blueInflexion25.UseVisualStyleBackColor = true;
            this.radioButton_blueInflexion25.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // checkBox_blue
            // 
            this.checkBox_blue.AutoSize = true;
            this.checkBox_blue.Location = new System.Drawing.Point(6, 26);
            this.checkBox_blue.Name = "checkBox_blue";
            this.checkBox_blue.Size = new System.Drawing.Size(84, 16);
            this.checkBox_blue.TabIndex = 93;
            this.checkBox_blue.Text = "列消隐使能";
            this.checkBox_blue.UseVisualStyleBackColor = true;
            this.checkBox_blue.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // label5_current
            // 
            this.label5_current.AutoEllipsis = true;
            this.label5_current.Location = new System.Drawing.Point(6, 56);
            this.label5_current.Name = "label5_current";
            this.label5_current.Size = new System.Drawing.Size(65, 12);
            this.label5_current.TabIndex = 100;
            this.label5_current.Text = "恒流拐点：";
            // 
            // label6_gears
            // 
            this.label6_gears.AutoEllipsis = true;
            this.label6_gears.Location = new System.Drawing.Point(6, 88);
            this.label6_gears.Name = "label6_gears";
            this.label6_gears.Size = new System.Drawing.Size(65, 12);
            this.label6_gears.TabIndex = 97;
            this.label6_gears.Text = "电流档位：";
            // 
            // groupBox_Green
            // 
            this.groupBox_Green.Controls.Add(this.panel3);
            this.groupBox_Green.Controls.Add(this.panel4);
            this.groupBox_Green.Controls.Add(this.checkBox_green);
            this.groupBox_Green.Controls.Add(this.label1_current);
            this.groupBox_Green.Controls.Add(this.label4_gears);
            this.groupBox_Green.Location = new System.Drawing.Point(7, 138);
            this.groupBox_Green.Name = "groupBox_Green";
            this.groupBox_Green.Size = new System.Drawing.Size(351, 115);
            this.groupBox_Green.TabIndex = 128;
            this.groupBox_Green.TabStop = false;
            this.groupBox_Green.Text = "绿芯片";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButton_greenHeavyCurrent);
            this.panel3.Controls.Add(this.radioButton_greenLowCurrent);
            this.panel3.Location = new System.Drawing.Point(108, 82);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(237, 30);
            this.panel3.TabIndex = 127;
            // 
            // radioButton_greenHeavyCurrent
            // 
            this.radioButton_greenHeavyCurrent.AutoSize = true;
            this.radioButton_greenHeavyCurrent.Location = new System.Drawing.Point(6, 6);
            this.radioButton_greenHeavyCurrent.Name = "radioButton_greenHeavyCurrent";
            this.radioButton_greenHeavyCurrent.Size = new System.Drawing.Size(59, 16);
            this.radioButton_greenHeavyCurrent.TabIndex = 98;
            this.radioButton_greenHeavyCurrent.TabStop = true;
            this.radioButton_greenHeavyCurrent.Text = "大电流";
            this.radioButton_greenHeavyCurrent.UseVisualStyleBackColor = true;
            this.radioButton_greenHeavyCurrent.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_greenLowCurrent
            // 
            this.radioButton_greenLowCurrent.AutoSize = true;
            this.radioButton_greenLowCurrent.Location = new System.Drawing.Point(111, 6);
            this.radioButton_greenLowCurrent.Name = "radioButton_greenLowCurrent";
            this.radioButton_greenLowCurrent.Size = new System.Drawing.Size(59, 16);
            this.radioButton_greenLowCurrent.TabIndex = 99;
            this.radioButton_greenLowCurrent.TabStop = true;
            this.radioButton_greenLowCurrent.Text = "小电流";
            this.radioButton_greenLowCurrent.UseVisualStyleBackColor = true;
            this.radioButton_greenLowCurrent.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButton_greenInflexion45);
            this.panel4.Controls.Add(this.radioButton_greenInflexion25);
            this.panel4.Location = new System.Drawing.Point(108, 43);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(237, 30);
            this.panel4.TabIndex = 126;
            // 
            // radioButton_greenInflexion45
            // 
            this.radioButton_greenInflexion45.AutoSize = true;
            this.radioButton_greenInflexion45.Location = new System.Drawing.Point(111, 9);
            this.radioButton_greenInflexion45.Name = "radioButton_greenInflexion45";
            this.radioButton_greenInflexion45.Size = new System.Drawing.Size(53, 16);
            this.radioButton_greenInflexion45.TabIndex = 102;
            this.radioButton_greenInflexion45.TabStop = true;
            this.radioButton_greenInflexion45.Text = "0.45V";
            this.radioButton_greenInflexion45.UseVisualStyleBackColor = true;
            this.radioButton_greenInflexion45.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_greenInflexion25
            // 
            this.radioButton_greenInflexion25.AutoSize = true;
            this.radioButton_greenInflexion25.Location = new System.Drawing.Point(6, 10);
            this.radioButton_greenInflexion25.Name = "radioButton_greenInflexion25";
            this.radioButton_greenInflexion25.Size = new System.Drawing.Size(53, 16);
            this.radioButton_greenInflexion25.TabIndex = 101;
            this.radioButton_greenInflexion25.TabStop = true;
            this.radioButton_greenInflexion25.Text = "0.25V";
            this.radioButton_greenInflexion25.UseVisualStyleBackColor = true;
            this.radioButton_greenInflexion25.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // checkBox_green
            // 
            this.checkBox_green.AutoSize = true;
            this.checkBox_green.Location = new System.Drawing.Point(6, 26);
            this.checkBox_green.Name = "checkBox_green";
            this.checkBox_green.Size = new System.Drawing.Size(84, 16);
            this.checkBox_green.TabIndex = 93;
            this.checkBox_green.Text = "列消隐使能";
            this.checkBox_green.UseVisualStyleBackColor = true;
            this.checkBox_green.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // label1_current
            // 
            this.label1_current.AutoEllipsis = true;
            this.label1_current.Location = new System.Drawing.Point(6, 57);
            this.label1_current.Name = "label1_current";
            this.label1_current.Size = new System.Drawing.Size(65, 12);
            this.label1_current.TabIndex = 100;
            this.label1_current.Text = "恒流拐点：";
            // 
            // label4_gears
            // 
            this.label4_gears.AutoEllipsis = true;
            this.label4_gears.Location = new System.Drawing.Point(6, 89);
            this.label4_gears.Name = "label4_gears";
            this.label4_gears.Size = new System.Drawing.Size(65, 12);
            this.label4_gears.TabIndex = 97;
            this.label4_gears.Text = "电流档位：";
            // 
            // groupBox_Red
            // 
            this.groupBox_Red.Controls.Add(this.panel2);
            this.groupBox_Red.Controls.Add(this.panel1);
            this.groupBox_Red.Controls.Add(this.checkBox_red);
            this.groupBox_Red.Controls.Add(this.label3_current);
            this.groupBox_Red.Controls.Add(this.label2_gears);
            this.groupBox_Red.Location = new System.Drawing.Point(7, 15);
            this.groupBox_Red.Name = "groupBox_Red";
            this.groupBox_Red.Size = new System.Drawing.Size(351, 115);
            this.groupBox_Red.TabIndex = 103;
            this.groupBox_Red.TabStop = false;
            this.groupBox_Red.Text = "红芯片";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_RedHeavyCurrent);
            this.panel2.Controls.Add(this.radioButton_RedLowCurrent);
            this.panel2.Location = new System.Drawing.Point(108, 82);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(237, 30);
            this.panel2.TabIndex = 127;
            // 
            // radioButton_RedHeavyCurrent
            // 
            this.radioButton_RedHeavyCurrent.AutoSize = true;
            this.radioButton_RedHeavyCurrent.Location = new System.Drawing.Point(6, 6);
            this.radioButton_RedHeavyCurrent.Name = "radioButton_RedHeavyCurrent";
            this.radioButton_RedHeavyCurrent.Size = new System.Drawing.Size(59, 16);
            this.radioButton_RedHeavyCurrent.TabIndex = 98;
            this.radioButton_RedHeavyCurrent.TabStop = true;
            this.radioButton_RedHeavyCurrent.Text = "大电流";
            this.radioButton_RedHeavyCurrent.UseVisualStyleBackColor = true;
            this.radioButton_RedHeavyCurrent.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_RedLowCurrent
            // 
            this.radioButton_RedLowCurrent.AutoSize = true;
            this.radioButton_RedLowCurrent.Location = new System.Drawing.Point(111, 6);
            this.radioButton_RedLowCurrent.Name = "radioButton_RedLowCurrent";
            this.radioButton_RedLowCurrent.Size = new System.Drawing.Size(59, 16);
            this.radioButton_RedLowCurrent.TabIndex = 99;
            this.radioButton_RedLowCurrent.TabStop = true;
            this.radioButton_RedLowCurrent.Text = "小电流";
            this.radioButton_RedLowCurrent.UseVisualStyleBackColor = true;
            this.radioButton_RedLowCurrent.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_RegInflexion45);
            this.panel1.Controls.Add(this.radioButton_RegInflexion25);
            this.panel1.Location = new System.Drawing.Point(108, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(237, 30);
            this.panel1.TabIndex = 126;
            // 
            // radioButton_RegInflexion45
            // 
            this.radioButton_RegInflexion45.AutoSize = true;
            this.radioButton_RegInflexion45.Location = new System.Drawing.Point(111, 9);
            this.radioButton_RegInflexion45.Name = "radioButton_RegInflexion45";
            this.radioButton_RegInflexion45.Size = new System.Drawing.Size(53, 16);
            this.radioButton_RegInflexion45.TabIndex = 102;
            this.radioButton_RegInflexion45.TabStop = true;
            this.radioButton_RegInflexion45.Text = "0.45V";
            this.radioButton_RegInflexion45.UseVisualStyleBackColor = true;
            this.radioButton_RegInflexion45.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_RegInflexion25
            // 
            this.radioButton_RegInflexion25.AutoSize = true;
            this.radioButton_RegInflexion25.Location = new System.Drawing.Point(6, 10);
            this.radioButton_RegInflexion25.Name = "radioButton_RegInflexion25";
            this.radioButton_RegInflexion25.Size = new System.Drawing.Size(53, 16);
            this.radioButton_RegInflexion25.TabIndex = 101;
            this.radioButton_RegInflexion25.TabStop = true;
            this.radioButton_RegInflexion25.Text = "0.25V";
            this.radioButton_RegInflexion25.UseVisualStyleBackColor = true;
            this.radioButton_RegInflexion25.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // checkBox_red
            // 
            this.checkBox_red.AutoSize = true;
            this.checkBox_red.Location = new System.Drawing.Point(6, 23);
            this.checkBox_red.Name = "checkBox_red";
            this.checkBox_red.Size = new System.Drawing.Size(84, 16);
            this.checkBox_red.TabIndex = 93;
            this.checkBox_red.Text = "列消隐使能";
            this.checkBox_red.UseVisualStyleBackColor = true;
            this.checkBox_red.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // label3_current
            // 
            this.label3_current.AutoEllipsis = true;
            this.label3_current.Location = new System.Drawing.Point(6, 55);
            this.label3_current.Name = "label3_current";
            this.label3_current.Size = new System.Drawing.Size(65, 12);
            this.label3_current.TabIndex = 100;
            this.label3_current.Text = "恒流拐点：";
            // 
            // label2_gears
            // 
            this.label2_gears.AutoEllipsis = true;
            this.label2_gears.Location = new System.Drawing.Point(6, 89);
            this.label2_gears.Name = "label2_gears";
            this.label2_gears.Size = new System.Drawing.Size(65, 12);
            this.label2_gears.TabIndex = 97;
            this.label2_gears.Text = "电流档位：";
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.numericUpDown_BlueLow);
            this.groupBox_first.Controls.Add(this.numericUpDown_BlueHigh);
            this.groupBox_first.Controls.Add(this.numericUpDown_GreenLow);
            this.groupBox_first.Controls.Add(this.numericUpDown_GreenHigh);
            this.groupBox_first.Controls.Add(this.numericUpDown_RedLow);
            this.groupBox_first.Controls.Add(this.numericUpDown_RedHigh);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Location = new System.Drawing.Point(364, 262);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(341, 115);
            this.groupBox_first.TabIndex = 94;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // numericUpDown_BlueLow
            // 
            this.numericUpDown_BlueLow.Hexadecimal = true;
            this.numericUpDown_BlueLow.Location = new System.Drawing.Point(222, 91);
            this.numericUpDown_BlueLow.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BlueLow.Name = "numericUpDown_BlueLow";
            this.numericUpDown_BlueLow.Size = new System.Drawing.Size(73, 21);
            this.numericUpDown_BlueLow.TabIndex = 131;
            // 
            // numericUpDown_BlueHigh
            // 
            this.numericUpDown_BlueHigh.Hexadecimal = true;
            this.numericUpDown_BlueHigh.Location = new System.Drawing.Point(131, 91);
            this.numericUpDown_BlueHigh.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BlueHigh.Name = "numericUpDown_BlueHigh";
            this.numericUpDown_BlueHigh.Size = new System.Drawing.Size(73, 21);
            this.numericUpDown_BlueHigh.TabIndex = 130;
            // 
            // numericUpDown_GreenLow
            // 
            this.numericUpDown_GreenLow.Hexadecimal = true;
            this.numericUpDown_GreenLow.Location = new System.Drawing.Point(222, 63);
            this.numericUpDown_GreenLow.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GreenLow.Name = "numericUpDown_GreenLow";
            this.numericUpDown_GreenLow.Size = new System.Drawing.Size(73, 21);
            this.numericUpDown_GreenLow.TabIndex = 129;
            // 
            // numericUpDown_GreenHigh
            // 
            this.numericUpDown_GreenHigh.Hexadecimal = true;
            this.numericUpDown_GreenHigh.Location = new System.Drawing.Point(131, 63);
            this.numericUpDown_GreenHigh.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GreenHigh.Name = "numericUpDown_GreenHigh";
            this.numericUpDown_GreenHigh.Size = new System.Drawing.Size(73, 21);
            this.numericUpDown_GreenHigh.TabIndex = 128;
            // 
            // numericUpDown_RedLow
            // 
            this.numericUpDown_RedLow.Hexadecimal = true;
            this.numericUpDown_RedLow.Location = new System.Drawing.Point(222, 36);
            this.numericUpDown_RedLow.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RedLow.Name = "numericUpDown_RedLow";
            this.numericUpDown_RedLow.Size = new System.Drawing.Size(73, 21);
            this.numericUpDown_RedLow.TabIndex = 127;
            // 
            // numericUpDown_RedHigh
            // 
            this.numericUpDown_RedHigh.Hexadecimal = true;
            this.numericUpDown_RedHigh.Location = new System.Drawing.Point(131, 36);
            this.numericUpDown_RedHigh.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RedHigh.Name = "numericUpDown_RedHigh";
            this.numericUpDown_RedHigh.Size = new System.Drawing.Size(73, 21);
            this.numericUpDown_RedHigh.TabIndex = 126;
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(220, 17);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(85, 20);
            this.label_lowByte.TabIndex = 15;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(129, 17);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(85, 20);
            this.label_hightByte.TabIndex = 14;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(26, 94);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(99, 20);
            this.label_blue.TabIndex = 12;
            this.label_blue.Text = "蓝芯片：";
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(26, 67);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(99, 20);
            this.label_green.TabIndex = 10;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(26, 40);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(99, 20);
            this.label_red.TabIndex = 8;
            this.label_red.Text = "红芯片：";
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(590, 424);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(100, 33);
            this.crystalButton_SewndData.TabIndex = 125;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // UC_SUM2017TDExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_SUM2017TDExtend";
            this.Size = new System.Drawing.Size(712, 461);
            this.Load += new System.EventHandler(this.UC_SUM2017TDExtend_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_SUM2017TDExtend_VisibleChanged);
            this.groupBox_WhiteBalance.ResumeLayout(false);
            this.groupBox_WhiteBalance.PerformLayout();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox_Blue.ResumeLayout(false);
            this.groupBox_Blue.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox_Green.ResumeLayout(false);
            this.groupBox_Green.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox_Red.ResumeLayout(false);
            this.groupBox_Red.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedHigh)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_WhiteBalance;
        private System.Windows.Forms.TextBox textBox_BlueWhiteBalance;
        private System.Windows.Forms.TextBox textBox_GreenWhiteBalance;
        private System.Windows.Forms.TextBox textBox_RedWhiteBalance;
        private System.Windows.Forms.CheckBox checkBox_WhiteBalance;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BWhiteBalance;
        private System.Windows.Forms.HScrollBar hScrollBar_GWhiteBalance;
        private System.Windows.Forms.HScrollBar hScrollBar_RWhiteBalance;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.Label label_BgainValue;
        private System.Windows.Forms.Label label_GgainValue;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_RgainValue;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_RegInflexion45;
        private System.Windows.Forms.RadioButton radioButton_RegInflexion25;
        private System.Windows.Forms.Label label3_current;
        private System.Windows.Forms.RadioButton radioButton_RedLowCurrent;
        private System.Windows.Forms.RadioButton radioButton_RedHeavyCurrent;
        private System.Windows.Forms.Label label2_gears;
        private System.Windows.Forms.CheckBox checkBox_red;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.GroupBox groupBox_Red;
        private System.Windows.Forms.GroupBox groupBox_Blue;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButton_blueHeavyCurrent;
        private System.Windows.Forms.RadioButton radioButton_blueLowCurrent;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton radioButton_blueInflexion45;
        private System.Windows.Forms.RadioButton radioButton_blueInflexion25;
        private System.Windows.Forms.CheckBox checkBox_blue;
        private System.Windows.Forms.Label label5_current;
        private System.Windows.Forms.Label label6_gears;
        private System.Windows.Forms.GroupBox groupBox_Green;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButton_greenHeavyCurrent;
        private System.Windows.Forms.RadioButton radioButton_greenLowCurrent;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButton_greenInflexion45;
        private System.Windows.Forms.RadioButton radioButton_greenInflexion25;
        private System.Windows.Forms.CheckBox checkBox_green;
        private System.Windows.Forms.Label label1_current;
        private System.Windows.Forms.Label label4_gears;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueHigh;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenHigh;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedHigh;
        private System.Windows.Forms.ComboBox comboBox_DataInput;
        private System.Windows.Forms.Label label_dataIn;
    }
}
