namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_IT1505Extend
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
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.label_BgainValue = new System.Windows.Forms.Label();
            this.label_GgainValue = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_RgainValue = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.group_chainRed = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_R0x = new System.Windows.Forms.RadioButton();
            this.radioButton_R73x = new System.Windows.Forms.RadioButton();
            this.radioButton_R53x = new System.Windows.Forms.RadioButton();
            this.radioButton_R43x = new System.Windows.Forms.RadioButton();
            this.label_ThreadHold1 = new System.Windows.Forms.Label();
            this.groupBox_FirstReg = new System.Windows.Forms.GroupBox();
            this.numericUpDown_BlueLow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlueHigh = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenLow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenHigh = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RedLow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RedHigh = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLowByte = new System.Windows.Forms.Label();
            this.label_FirstHightByte = new System.Windows.Forms.Label();
            this.label_blue = new System.Windows.Forms.Label();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.DisplayNormal = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_Breakup = new System.Windows.Forms.RadioButton();
            this.radioButton_tradition = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButton_Close = new System.Windows.Forms.RadioButton();
            this.radioButton_Open = new System.Windows.Forms.RadioButton();
            this.label_PWMmode = new System.Windows.Forms.Label();
            this.label_savingPowerMode = new System.Windows.Forms.Label();
            this.groupBox_chainGreen = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton_G0x = new System.Windows.Forms.RadioButton();
            this.radioButton_G73x = new System.Windows.Forms.RadioButton();
            this.radioButton_G53x = new System.Windows.Forms.RadioButton();
            this.radioButton_G43x = new System.Windows.Forms.RadioButton();
            this.label_ThreadHold2 = new System.Windows.Forms.Label();
            this.groupBox_chainBlue = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButton_B0x = new System.Windows.Forms.RadioButton();
            this.radioButton_B73x = new System.Windows.Forms.RadioButton();
            this.radioButton_B53x = new System.Windows.Forms.RadioButton();
            this.radioButton_B43x = new System.Windows.Forms.RadioButton();
            this.label_ThreadHold3 = new System.Windows.Forms.Label();
            this.groupBox_Gain.SuspendLayout();
            this.group_chainRed.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_FirstReg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedHigh)).BeginInit();
            this.DisplayNormal.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox_chainGreen.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox_chainBlue.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.CausesValidation = false;
            this.groupBox_Gain.Controls.Add(this.label_BgainValue);
            this.groupBox_Gain.Controls.Add(this.label_GgainValue);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_RgainValue);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(347, 3);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(333, 134);
            this.groupBox_Gain.TabIndex = 93;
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
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.CausesValidation = false;
            this.floatNumberTextbox_BlueGain.Enabled = false;
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(263, 78);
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
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(262, 49);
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
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(263, 21);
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
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.CausesValidation = false;
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 127;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(219, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Tag = "2";
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.CausesValidation = false;
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 127;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(219, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Tag = "1";
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.CausesValidation = false;
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 127;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(219, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Tag = "0";
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // group_chainRed
            // 
            this.group_chainRed.Controls.Add(this.panel1);
            this.group_chainRed.Controls.Add(this.label_ThreadHold1);
            this.group_chainRed.Location = new System.Drawing.Point(16, 4);
            this.group_chainRed.Name = "group_chainRed";
            this.group_chainRed.Size = new System.Drawing.Size(300, 139);
            this.group_chainRed.TabIndex = 104;
            this.group_chainRed.TabStop = false;
            this.group_chainRed.Text = "红芯片";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_R0x);
            this.panel1.Controls.Add(this.radioButton_R73x);
            this.panel1.Controls.Add(this.radioButton_R53x);
            this.panel1.Controls.Add(this.radioButton_R43x);
            this.panel1.Location = new System.Drawing.Point(115, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 119);
            this.panel1.TabIndex = 127;
            // 
            // radioButton_R0x
            // 
            this.radioButton_R0x.AutoSize = true;
            this.radioButton_R0x.Location = new System.Drawing.Point(6, 96);
            this.radioButton_R0x.Name = "radioButton_R0x";
            this.radioButton_R0x.Size = new System.Drawing.Size(65, 16);
            this.radioButton_R0x.TabIndex = 104;
            this.radioButton_R0x.TabStop = true;
            this.radioButton_R0x.Tag = "4";
            this.radioButton_R0x.Text = "Disable";
            this.radioButton_R0x.UseVisualStyleBackColor = true;
            this.radioButton_R0x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_R73x
            // 
            this.radioButton_R73x.AutoSize = true;
            this.radioButton_R73x.Location = new System.Drawing.Point(6, 66);
            this.radioButton_R73x.Name = "radioButton_R73x";
            this.radioButton_R73x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_R73x.TabIndex = 103;
            this.radioButton_R73x.TabStop = true;
            this.radioButton_R73x.Tag = "3";
            this.radioButton_R73x.Text = "0.73xVDD";
            this.radioButton_R73x.UseVisualStyleBackColor = true;
            this.radioButton_R73x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_R53x
            // 
            this.radioButton_R53x.AutoSize = true;
            this.radioButton_R53x.Location = new System.Drawing.Point(6, 38);
            this.radioButton_R53x.Name = "radioButton_R53x";
            this.radioButton_R53x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_R53x.TabIndex = 102;
            this.radioButton_R53x.TabStop = true;
            this.radioButton_R53x.Tag = "2";
            this.radioButton_R53x.Text = "0.53xVDD";
            this.radioButton_R53x.UseVisualStyleBackColor = true;
            this.radioButton_R53x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_R43x
            // 
            this.radioButton_R43x.AutoSize = true;
            this.radioButton_R43x.Location = new System.Drawing.Point(6, 10);
            this.radioButton_R43x.Name = "radioButton_R43x";
            this.radioButton_R43x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_R43x.TabIndex = 101;
            this.radioButton_R43x.TabStop = true;
            this.radioButton_R43x.Tag = "1";
            this.radioButton_R43x.Text = "0.43xVDD";
            this.radioButton_R43x.UseVisualStyleBackColor = true;
            this.radioButton_R43x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // label_ThreadHold1
            // 
            this.label_ThreadHold1.AutoEllipsis = true;
            this.label_ThreadHold1.Location = new System.Drawing.Point(6, 17);
            this.label_ThreadHold1.Name = "label_ThreadHold1";
            this.label_ThreadHold1.Size = new System.Drawing.Size(103, 12);
            this.label_ThreadHold1.TabIndex = 100;
            this.label_ThreadHold1.Text = "短路侦测电压：";
            // 
            // groupBox_FirstReg
            // 
            this.groupBox_FirstReg.Controls.Add(this.numericUpDown_BlueLow);
            this.groupBox_FirstReg.Controls.Add(this.numericUpDown_BlueHigh);
            this.groupBox_FirstReg.Controls.Add(this.numericUpDown_GreenLow);
            this.groupBox_FirstReg.Controls.Add(this.numericUpDown_GreenHigh);
            this.groupBox_FirstReg.Controls.Add(this.numericUpDown_RedLow);
            this.groupBox_FirstReg.Controls.Add(this.numericUpDown_RedHigh);
            this.groupBox_FirstReg.Controls.Add(this.label_FirstLowByte);
            this.groupBox_FirstReg.Controls.Add(this.label_FirstHightByte);
            this.groupBox_FirstReg.Controls.Add(this.label_blue);
            this.groupBox_FirstReg.Controls.Add(this.label_green);
            this.groupBox_FirstReg.Controls.Add(this.label_red);
            this.groupBox_FirstReg.Location = new System.Drawing.Point(339, 325);
            this.groupBox_FirstReg.Name = "groupBox_FirstReg";
            this.groupBox_FirstReg.Size = new System.Drawing.Size(341, 128);
            this.groupBox_FirstReg.TabIndex = 129;
            this.groupBox_FirstReg.TabStop = false;
            this.groupBox_FirstReg.Text = "高级模式第一组寄存器";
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
            // label_FirstLowByte
            // 
            this.label_FirstLowByte.AutoEllipsis = true;
            this.label_FirstLowByte.Location = new System.Drawing.Point(220, 17);
            this.label_FirstLowByte.Name = "label_FirstLowByte";
            this.label_FirstLowByte.Size = new System.Drawing.Size(85, 20);
            this.label_FirstLowByte.TabIndex = 15;
            this.label_FirstLowByte.Text = "低字节(Hex)";
            // 
            // label_FirstHightByte
            // 
            this.label_FirstHightByte.AutoEllipsis = true;
            this.label_FirstHightByte.Location = new System.Drawing.Point(129, 17);
            this.label_FirstHightByte.Name = "label_FirstHightByte";
            this.label_FirstHightByte.Size = new System.Drawing.Size(85, 20);
            this.label_FirstHightByte.TabIndex = 14;
            this.label_FirstHightByte.Text = "高字节(Hex)";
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(570, 463);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_SewndData.TabIndex = 130;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // DisplayNormal
            // 
            this.DisplayNormal.Controls.Add(this.panel2);
            this.DisplayNormal.Controls.Add(this.panel4);
            this.DisplayNormal.Controls.Add(this.label_PWMmode);
            this.DisplayNormal.Controls.Add(this.label_savingPowerMode);
            this.DisplayNormal.Location = new System.Drawing.Point(347, 148);
            this.DisplayNormal.Name = "DisplayNormal";
            this.DisplayNormal.Size = new System.Drawing.Size(333, 152);
            this.DisplayNormal.TabIndex = 131;
            this.DisplayNormal.TabStop = false;
            this.DisplayNormal.Text = "通用设置";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_Breakup);
            this.panel2.Controls.Add(this.radioButton_tradition);
            this.panel2.Location = new System.Drawing.Point(53, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(237, 30);
            this.panel2.TabIndex = 128;
            // 
            // radioButton_Breakup
            // 
            this.radioButton_Breakup.AutoSize = true;
            this.radioButton_Breakup.Location = new System.Drawing.Point(111, 9);
            this.radioButton_Breakup.Name = "radioButton_Breakup";
            this.radioButton_Breakup.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Breakup.TabIndex = 102;
            this.radioButton_Breakup.TabStop = true;
            this.radioButton_Breakup.Text = "打散";
            this.radioButton_Breakup.UseVisualStyleBackColor = true;
            this.radioButton_Breakup.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_tradition
            // 
            this.radioButton_tradition.AutoSize = true;
            this.radioButton_tradition.Location = new System.Drawing.Point(6, 10);
            this.radioButton_tradition.Name = "radioButton_tradition";
            this.radioButton_tradition.Size = new System.Drawing.Size(47, 16);
            this.radioButton_tradition.TabIndex = 101;
            this.radioButton_tradition.TabStop = true;
            this.radioButton_tradition.Text = "传统";
            this.radioButton_tradition.UseVisualStyleBackColor = true;
            this.radioButton_tradition.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButton_Close);
            this.panel4.Controls.Add(this.radioButton_Open);
            this.panel4.Location = new System.Drawing.Point(53, 41);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(237, 30);
            this.panel4.TabIndex = 127;
            // 
            // radioButton_Close
            // 
            this.radioButton_Close.AutoSize = true;
            this.radioButton_Close.Location = new System.Drawing.Point(111, 9);
            this.radioButton_Close.Name = "radioButton_Close";
            this.radioButton_Close.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Close.TabIndex = 102;
            this.radioButton_Close.TabStop = true;
            this.radioButton_Close.Text = "关闭";
            this.radioButton_Close.UseVisualStyleBackColor = true;
            this.radioButton_Close.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_Open
            // 
            this.radioButton_Open.AutoSize = true;
            this.radioButton_Open.Location = new System.Drawing.Point(6, 10);
            this.radioButton_Open.Name = "radioButton_Open";
            this.radioButton_Open.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Open.TabIndex = 101;
            this.radioButton_Open.TabStop = true;
            this.radioButton_Open.Text = "打开";
            this.radioButton_Open.UseVisualStyleBackColor = true;
            this.radioButton_Open.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // label_PWMmode
            // 
            this.label_PWMmode.AutoEllipsis = true;
            this.label_PWMmode.Location = new System.Drawing.Point(8, 84);
            this.label_PWMmode.Name = "label_PWMmode";
            this.label_PWMmode.Size = new System.Drawing.Size(103, 12);
            this.label_PWMmode.TabIndex = 101;
            this.label_PWMmode.Text = "PWM算法模式：";
            // 
            // label_savingPowerMode
            // 
            this.label_savingPowerMode.AutoEllipsis = true;
            this.label_savingPowerMode.Location = new System.Drawing.Point(6, 17);
            this.label_savingPowerMode.Name = "label_savingPowerMode";
            this.label_savingPowerMode.Size = new System.Drawing.Size(103, 12);
            this.label_savingPowerMode.TabIndex = 100;
            this.label_savingPowerMode.Text = "节能模式：";
            // 
            // groupBox_chainGreen
            // 
            this.groupBox_chainGreen.Controls.Add(this.panel3);
            this.groupBox_chainGreen.Controls.Add(this.label_ThreadHold2);
            this.groupBox_chainGreen.Location = new System.Drawing.Point(16, 152);
            this.groupBox_chainGreen.Name = "groupBox_chainGreen";
            this.groupBox_chainGreen.Size = new System.Drawing.Size(300, 139);
            this.groupBox_chainGreen.TabIndex = 132;
            this.groupBox_chainGreen.TabStop = false;
            this.groupBox_chainGreen.Text = "绿芯片";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButton_G0x);
            this.panel3.Controls.Add(this.radioButton_G73x);
            this.panel3.Controls.Add(this.radioButton_G53x);
            this.panel3.Controls.Add(this.radioButton_G43x);
            this.panel3.Location = new System.Drawing.Point(115, 14);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(160, 119);
            this.panel3.TabIndex = 127;
            // 
            // radioButton_G0x
            // 
            this.radioButton_G0x.AutoSize = true;
            this.radioButton_G0x.Location = new System.Drawing.Point(6, 96);
            this.radioButton_G0x.Name = "radioButton_G0x";
            this.radioButton_G0x.Size = new System.Drawing.Size(65, 16);
            this.radioButton_G0x.TabIndex = 104;
            this.radioButton_G0x.TabStop = true;
            this.radioButton_G0x.Tag = "4";
            this.radioButton_G0x.Text = "Disable";
            this.radioButton_G0x.UseVisualStyleBackColor = true;
            this.radioButton_G0x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_G73x
            // 
            this.radioButton_G73x.AutoSize = true;
            this.radioButton_G73x.Location = new System.Drawing.Point(6, 66);
            this.radioButton_G73x.Name = "radioButton_G73x";
            this.radioButton_G73x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_G73x.TabIndex = 103;
            this.radioButton_G73x.TabStop = true;
            this.radioButton_G73x.Tag = "3";
            this.radioButton_G73x.Text = "0.73xVDD";
            this.radioButton_G73x.UseVisualStyleBackColor = true;
            this.radioButton_G73x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_G53x
            // 
            this.radioButton_G53x.AutoSize = true;
            this.radioButton_G53x.Location = new System.Drawing.Point(6, 38);
            this.radioButton_G53x.Name = "radioButton_G53x";
            this.radioButton_G53x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_G53x.TabIndex = 102;
            this.radioButton_G53x.TabStop = true;
            this.radioButton_G53x.Tag = "2";
            this.radioButton_G53x.Text = "0.53xVDD";
            this.radioButton_G53x.UseVisualStyleBackColor = true;
            this.radioButton_G53x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_G43x
            // 
            this.radioButton_G43x.AutoSize = true;
            this.radioButton_G43x.Location = new System.Drawing.Point(6, 10);
            this.radioButton_G43x.Name = "radioButton_G43x";
            this.radioButton_G43x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_G43x.TabIndex = 101;
            this.radioButton_G43x.TabStop = true;
            this.radioButton_G43x.Tag = "1";
            this.radioButton_G43x.Text = "0.43xVDD";
            this.radioButton_G43x.UseVisualStyleBackColor = true;
            this.radioButton_G43x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // label_ThreadHold2
            // 
            this.label_ThreadHold2.AutoEllipsis = true;
            this.label_ThreadHold2.Location = new System.Drawing.Point(6, 17);
            this.label_ThreadHold2.Name = "label_ThreadHold2";
            this.label_ThreadHold2.Size = new System.Drawing.Size(103, 12);
            this.label_ThreadHold2.TabIndex = 100;
            this.label_ThreadHold2.Text = "短路侦测电压：";
            // 
            // groupBox_chainBlue
            // 
            this.groupBox_chainBlue.Controls.Add(this.panel5);
            this.groupBox_chainBlue.Controls.Add(this.label_ThreadHold3);
            this.groupBox_chainBlue.Location = new System.Drawing.Point(16, 315);
            this.groupBox_chainBlue.Name = "groupBox_chainBlue";
            this.groupBox_chainBlue.Size = new System.Drawing.Size(300, 139);
            this.groupBox_chainBlue.TabIndex = 133;
            this.groupBox_chainBlue.TabStop = false;
            this.groupBox_chainBlue.Text = "蓝芯片";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButton_B0x);
            this.panel5.Controls.Add(this.radioButton_B73x);
            this.panel5.Controls.Add(this.radioButton_B53x);
            this.panel5.Controls.Add(this.radioButton_B43x);
            this.panel5.Location = new System.Drawing.Point(115, 14);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(160, 119);
            this.panel5.TabIndex = 127;
            // 
            // radioButton_B0x
            // 
            this.radioButton_B0x.AutoSize = true;
            this.radioButton_B0x.Location = new System.Drawing.Point(6, 96);
            this.radioButton_B0x.Name = "radioButton_B0x";
            this.radioButton_B0x.Size = new System.Drawing.Size(65, 16);
            this.radioButton_B0x.TabIndex = 104;
            this.radioButton_B0x.TabStop = true;
            this.radioButton_B0x.Tag = "4";
            this.radioButton_B0x.Text = "Disable";
            this.radioButton_B0x.UseVisualStyleBackColor = true;
            this.radioButton_B0x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_B73x
            // 
            this.radioButton_B73x.AutoSize = true;
            this.radioButton_B73x.Location = new System.Drawing.Point(6, 66);
            this.radioButton_B73x.Name = "radioButton_B73x";
            this.radioButton_B73x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_B73x.TabIndex = 103;
            this.radioButton_B73x.TabStop = true;
            this.radioButton_B73x.Tag = "3";
            this.radioButton_B73x.Text = "0.73xVDD";
            this.radioButton_B73x.UseVisualStyleBackColor = true;
            this.radioButton_B73x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_B53x
            // 
            this.radioButton_B53x.AutoSize = true;
            this.radioButton_B53x.Location = new System.Drawing.Point(6, 38);
            this.radioButton_B53x.Name = "radioButton_B53x";
            this.radioButton_B53x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_B53x.TabIndex = 102;
            this.radioButton_B53x.TabStop = true;
            this.radioButton_B53x.Tag = "2";
            this.radioButton_B53x.Text = "0.53xVDD";
            this.radioButton_B53x.UseVisualStyleBackColor = true;
            this.radioButton_B53x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // radioButton_B43x
            // 
            this.radioButton_B43x.AutoSize = true;
            this.radioButton_B43x.Location = new System.Drawing.Point(6, 10);
            this.radioButton_B43x.Name = "radioButton_B43x";
            this.radioButton_B43x.Size = new System.Drawing.Size(71, 16);
            this.radioButton_B43x.TabIndex = 101;
            this.radioButton_B43x.TabStop = true;
            this.radioButton_B43x.Tag = "1";
            this.radioButton_B43x.Text = "0.43xVDD";
            this.radioButton_B43x.UseVisualStyleBackColor = true;
            this.radioButton_B43x.CheckedChanged += new System.EventHandler(this.CommChanged);
            // 
            // label_ThreadHold3
            // 
            this.label_ThreadHold3.AutoEllipsis = true;
            this.label_ThreadHold3.Location = new System.Drawing.Point(6, 17);
            this.label_ThreadHold3.Name = "label_ThreadHold3";
            this.label_ThreadHold3.Size = new System.Drawing.Size(103, 12);
            this.label_ThreadHold3.TabIndex = 100;
            this.label_ThreadHold3.Text = "短路侦测电压：";
            // 
            // UC_IT1505Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_chainBlue);
            this.Controls.Add(this.groupBox_chainGreen);
            this.Controls.Add(this.DisplayNormal);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.groupBox_FirstReg);
            this.Controls.Add(this.group_chainRed);
            this.Controls.Add(this.groupBox_Gain);
            this.Name = "UC_IT1505Extend";
            this.Size = new System.Drawing.Size(702, 500);
            this.Load += new System.EventHandler(this.UC_IT1505Extend_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_IT1505Extend_VisibleChanged);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.group_chainRed.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox_FirstReg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedHigh)).EndInit();
            this.DisplayNormal.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox_chainGreen.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox_chainBlue.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.Label label_BgainValue;
        private System.Windows.Forms.Label label_GgainValue;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_RgainValue;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.GroupBox group_chainRed;
        private System.Windows.Forms.Label label_ThreadHold1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_R73x;
        private System.Windows.Forms.RadioButton radioButton_R53x;
        private System.Windows.Forms.RadioButton radioButton_R43x;
        private System.Windows.Forms.RadioButton radioButton_R0x;
        private System.Windows.Forms.GroupBox groupBox_FirstReg;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueHigh;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenHigh;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedHigh;
        private System.Windows.Forms.Label label_FirstLowByte;
        private System.Windows.Forms.Label label_FirstHightByte;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.GroupBox DisplayNormal;
        private System.Windows.Forms.Label label_savingPowerMode;
        private System.Windows.Forms.Label label_PWMmode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton_Breakup;
        private System.Windows.Forms.RadioButton radioButton_tradition;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButton_Close;
        private System.Windows.Forms.RadioButton radioButton_Open;
        private System.Windows.Forms.GroupBox groupBox_chainGreen;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButton_G0x;
        private System.Windows.Forms.RadioButton radioButton_G73x;
        private System.Windows.Forms.RadioButton radioButton_G53x;
        private System.Windows.Forms.RadioButton radioButton_G43x;
        private System.Windows.Forms.Label label_ThreadHold2;
        private System.Windows.Forms.GroupBox groupBox_chainBlue;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButton_B0x;
        private System.Windows.Forms.RadioButton radioButton_B73x;
        private System.Windows.Forms.RadioButton radioButton_B53x;
        private System.Windows.Forms.RadioButton radioButton_B43x;
        private System.Windows.Forms.Label label_ThreadHold3;
    }
}
