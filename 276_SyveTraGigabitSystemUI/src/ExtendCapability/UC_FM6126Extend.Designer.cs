namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_FM6126Extend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_second = new System.Windows.Forms.GroupBox();
            this.textBox_blueLowRegSecond = new System.Windows.Forms.NumericUpDown();
            this.textBox_blueHighRegSecond = new System.Windows.Forms.NumericUpDown();
            this.textBox_greenLowRegSecond = new System.Windows.Forms.NumericUpDown();
            this.textBox_greenHighRegSecond = new System.Windows.Forms.NumericUpDown();
            this.textBox_redLowRegSecond = new System.Windows.Forms.NumericUpDown();
            this.textBox_redHighRegSecond = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_blueLowRegFirst = new System.Windows.Forms.NumericUpDown();
            this.textBox_blueHighRegFirst = new System.Windows.Forms.NumericUpDown();
            this.textBox_greenLowRegFirst = new System.Windows.Forms.NumericUpDown();
            this.textBox_greenHighRegFirst = new System.Windows.Forms.NumericUpDown();
            this.textBox_redLowRegFirst = new System.Windows.Forms.NumericUpDown();
            this.textBox_redHighRegFirst = new System.Windows.Forms.NumericUpDown();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.label_blue = new System.Windows.Forms.Label();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.label_BgainValue = new System.Windows.Forms.Label();
            this.label_GgainValue = new System.Windows.Forms.Label();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_RgainValue = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            this.label_BlankingMode = new System.Windows.Forms.Label();
            this.comboBox_BlankingMode = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_HandUpdata = new System.Windows.Forms.CheckBox();
            this.label_HandUpdata = new System.Windows.Forms.Label();
            this.label_OEWidthSelect = new System.Windows.Forms.Label();
            this.comboBox_SYVOTIXWidthSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GOEWidthSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_ROEWidthSelect = new System.Windows.Forms.ComboBox();
            this.panel_info = new System.Windows.Forms.Panel();
            this.comboBox_Rinflexion = new System.Windows.Forms.ComboBox();
            this.comboBox_Binflexion = new System.Windows.Forms.ComboBox();
            this.comboBox_Ginflexion = new System.Windows.Forms.ComboBox();
            this.comboBox_OERdelay = new System.Windows.Forms.ComboBox();
            this.comboBox_OEBdelay = new System.Windows.Forms.ComboBox();
            this.comboBox_OEGdelay = new System.Windows.Forms.ComboBox();
            this.labe_inflexionChoice = new System.Windows.Forms.Label();
            this.label_OEStagger = new System.Windows.Forms.Label();
            this.groupBox_WhiteBalance.SuspendLayout();
            this.panel_expert.SuspendLayout();
            this.groupBox_second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_blueLowRegSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_blueHighRegSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_greenLowRegSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_greenHighRegSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_redLowRegSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_redHighRegSecond)).BeginInit();
            this.groupBox_first.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_blueLowRegFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_blueHighRegFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_greenLowRegFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_greenHighRegFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_redLowRegFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_redHighRegFirst)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.panel_info.SuspendLayout();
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
            this.groupBox_WhiteBalance.Location = new System.Drawing.Point(15, 46);
            this.groupBox_WhiteBalance.Name = "groupBox_WhiteBalance";
            this.groupBox_WhiteBalance.Size = new System.Drawing.Size(341, 115);
            this.groupBox_WhiteBalance.TabIndex = 89;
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
            this.hScrollBar_BWhiteBalance.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BWhiteBalance.Maximum = 31;
            this.hScrollBar_BWhiteBalance.Minimum = 16;
            this.hScrollBar_BWhiteBalance.Name = "hScrollBar_BWhiteBalance";
            this.hScrollBar_BWhiteBalance.Size = new System.Drawing.Size(215, 20);
            this.hScrollBar_BWhiteBalance.TabIndex = 7;
            this.hScrollBar_BWhiteBalance.TabStop = true;
            this.hScrollBar_BWhiteBalance.Value = 16;
            this.hScrollBar_BWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BWhiteBalance_Scroll);
            // 
            // hScrollBar_GWhiteBalance
            // 
            this.hScrollBar_GWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GWhiteBalance.CausesValidation = false;
            this.hScrollBar_GWhiteBalance.LargeChange = 1;
            this.hScrollBar_GWhiteBalance.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GWhiteBalance.Maximum = 31;
            this.hScrollBar_GWhiteBalance.Minimum = 16;
            this.hScrollBar_GWhiteBalance.Name = "hScrollBar_GWhiteBalance";
            this.hScrollBar_GWhiteBalance.Size = new System.Drawing.Size(214, 20);
            this.hScrollBar_GWhiteBalance.TabIndex = 4;
            this.hScrollBar_GWhiteBalance.TabStop = true;
            this.hScrollBar_GWhiteBalance.Value = 16;
            this.hScrollBar_GWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GWhiteBalance_Scroll);
            // 
            // hScrollBar_RWhiteBalance
            // 
            this.hScrollBar_RWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RWhiteBalance.CausesValidation = false;
            this.hScrollBar_RWhiteBalance.LargeChange = 1;
            this.hScrollBar_RWhiteBalance.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RWhiteBalance.Maximum = 31;
            this.hScrollBar_RWhiteBalance.Minimum = 16;
            this.hScrollBar_RWhiteBalance.Name = "hScrollBar_RWhiteBalance";
            this.hScrollBar_RWhiteBalance.Size = new System.Drawing.Size(215, 20);
            this.hScrollBar_RWhiteBalance.TabIndex = 1;
            this.hScrollBar_RWhiteBalance.TabStop = true;
            this.hScrollBar_RWhiteBalance.Value = 16;
            this.hScrollBar_RWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RWhiteBalance_Scroll);
            // 
            // panel_expert
            // 
            this.panel_expert.AutoSize = true;
            this.panel_expert.Controls.Add(this.groupBox_second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(18, 41);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(696, 517);
            this.panel_expert.TabIndex = 233;
            // 
            // groupBox_second
            // 
            this.groupBox_second.Controls.Add(this.textBox_blueLowRegSecond);
            this.groupBox_second.Controls.Add(this.textBox_blueHighRegSecond);
            this.groupBox_second.Controls.Add(this.textBox_greenLowRegSecond);
            this.groupBox_second.Controls.Add(this.textBox_greenHighRegSecond);
            this.groupBox_second.Controls.Add(this.textBox_redLowRegSecond);
            this.groupBox_second.Controls.Add(this.textBox_redHighRegSecond);
            this.groupBox_second.Controls.Add(this.label16);
            this.groupBox_second.Controls.Add(this.label17);
            this.groupBox_second.Controls.Add(this.label18);
            this.groupBox_second.Controls.Add(this.label19);
            this.groupBox_second.Controls.Add(this.label20);
            this.groupBox_second.Location = new System.Drawing.Point(13, 253);
            this.groupBox_second.Name = "groupBox_second";
            this.groupBox_second.Size = new System.Drawing.Size(579, 196);
            this.groupBox_second.TabIndex = 300;
            this.groupBox_second.TabStop = false;
            this.groupBox_second.Text = "第二组寄存器";
            // 
            // textBox_blueLowRegSecond
            // 
            this.textBox_blueLowRegSecond.Hexadecimal = true;
            this.textBox_blueLowRegSecond.Location = new System.Drawing.Point(305, 140);
            this.textBox_blueLowRegSecond.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_blueLowRegSecond.Name = "textBox_blueLowRegSecond";
            this.textBox_blueLowRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueLowRegSecond.TabIndex = 19;
            // 
            // textBox_blueHighRegSecond
            // 
            this.textBox_blueHighRegSecond.Hexadecimal = true;
            this.textBox_blueHighRegSecond.Location = new System.Drawing.Point(159, 139);
            this.textBox_blueHighRegSecond.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_blueHighRegSecond.Name = "textBox_blueHighRegSecond";
            this.textBox_blueHighRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueHighRegSecond.TabIndex = 18;
            // 
            // textBox_greenLowRegSecond
            // 
            this.textBox_greenLowRegSecond.Hexadecimal = true;
            this.textBox_greenLowRegSecond.Location = new System.Drawing.Point(305, 98);
            this.textBox_greenLowRegSecond.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_greenLowRegSecond.Name = "textBox_greenLowRegSecond";
            this.textBox_greenLowRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenLowRegSecond.TabIndex = 17;
            // 
            // textBox_greenHighRegSecond
            // 
            this.textBox_greenHighRegSecond.Hexadecimal = true;
            this.textBox_greenHighRegSecond.Location = new System.Drawing.Point(159, 97);
            this.textBox_greenHighRegSecond.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_greenHighRegSecond.Name = "textBox_greenHighRegSecond";
            this.textBox_greenHighRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenHighRegSecond.TabIndex = 16;
            // 
            // textBox_redLowRegSecond
            // 
            this.textBox_redLowRegSecond.Hexadecimal = true;
            this.textBox_redLowRegSecond.Location = new System.Drawing.Point(305, 52);
            this.textBox_redLowRegSecond.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_redLowRegSecond.Name = "textBox_redLowRegSecond";
            this.textBox_redLowRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_redLowRegSecond.TabIndex = 15;
            // 
            // textBox_redHighRegSecond
            // 
            this.textBox_redHighRegSecond.Hexadecimal = true;
            this.textBox_redHighRegSecond.Location = new System.Drawing.Point(159, 52);
            this.textBox_redHighRegSecond.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_redHighRegSecond.Name = "textBox_redHighRegSecond";
            this.textBox_redHighRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_redHighRegSecond.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.Location = new System.Drawing.Point(296, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 20);
            this.label16.TabIndex = 5;
            this.label16.Text = "低字节(Hex)";
            // 
            // label17
            // 
            this.label17.AutoEllipsis = true;
            this.label17.Location = new System.Drawing.Point(150, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 20);
            this.label17.TabIndex = 4;
            this.label17.Text = "高字节(Hex)";
            // 
            // label18
            // 
            this.label18.AutoEllipsis = true;
            this.label18.Location = new System.Drawing.Point(36, 146);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(99, 20);
            this.label18.TabIndex = 3;
            this.label18.Text = "蓝芯片：";
            // 
            // label19
            // 
            this.label19.AutoEllipsis = true;
            this.label19.Location = new System.Drawing.Point(36, 98);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 20);
            this.label19.TabIndex = 2;
            this.label19.Text = "绿芯片：";
            // 
            // label20
            // 
            this.label20.AutoEllipsis = true;
            this.label20.Location = new System.Drawing.Point(36, 54);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(99, 20);
            this.label20.TabIndex = 1;
            this.label20.Text = "红芯片：";
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_blueLowRegFirst);
            this.groupBox_first.Controls.Add(this.textBox_blueHighRegFirst);
            this.groupBox_first.Controls.Add(this.textBox_greenLowRegFirst);
            this.groupBox_first.Controls.Add(this.textBox_greenHighRegFirst);
            this.groupBox_first.Controls.Add(this.textBox_redLowRegFirst);
            this.groupBox_first.Controls.Add(this.textBox_redHighRegFirst);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Location = new System.Drawing.Point(13, 36);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(579, 196);
            this.groupBox_first.TabIndex = 299;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_blueLowRegFirst
            // 
            this.textBox_blueLowRegFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_blueLowRegFirst.Hexadecimal = true;
            this.textBox_blueLowRegFirst.Location = new System.Drawing.Point(305, 144);
            this.textBox_blueLowRegFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_blueLowRegFirst.Name = "textBox_blueLowRegFirst";
            this.textBox_blueLowRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueLowRegFirst.TabIndex = 13;
            // 
            // textBox_blueHighRegFirst
            // 
            this.textBox_blueHighRegFirst.Hexadecimal = true;
            this.textBox_blueHighRegFirst.Location = new System.Drawing.Point(159, 142);
            this.textBox_blueHighRegFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_blueHighRegFirst.Name = "textBox_blueHighRegFirst";
            this.textBox_blueHighRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueHighRegFirst.TabIndex = 12;
            // 
            // textBox_greenLowRegFirst
            // 
            this.textBox_greenLowRegFirst.Hexadecimal = true;
            this.textBox_greenLowRegFirst.Location = new System.Drawing.Point(305, 94);
            this.textBox_greenLowRegFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_greenLowRegFirst.Name = "textBox_greenLowRegFirst";
            this.textBox_greenLowRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenLowRegFirst.TabIndex = 11;
            // 
            // textBox_greenHighRegFirst
            // 
            this.textBox_greenHighRegFirst.Hexadecimal = true;
            this.textBox_greenHighRegFirst.Location = new System.Drawing.Point(159, 94);
            this.textBox_greenHighRegFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_greenHighRegFirst.Name = "textBox_greenHighRegFirst";
            this.textBox_greenHighRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenHighRegFirst.TabIndex = 10;
            // 
            // textBox_redLowRegFirst
            // 
            this.textBox_redLowRegFirst.Hexadecimal = true;
            this.textBox_redLowRegFirst.Location = new System.Drawing.Point(305, 49);
            this.textBox_redLowRegFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_redLowRegFirst.Name = "textBox_redLowRegFirst";
            this.textBox_redLowRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_redLowRegFirst.TabIndex = 9;
            // 
            // textBox_redHighRegFirst
            // 
            this.textBox_redHighRegFirst.Hexadecimal = true;
            this.textBox_redHighRegFirst.Location = new System.Drawing.Point(159, 49);
            this.textBox_redHighRegFirst.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.textBox_redHighRegFirst.Name = "textBox_redHighRegFirst";
            this.textBox_redHighRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_redHighRegFirst.TabIndex = 8;
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(296, 17);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(85, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(150, 17);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(85, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(36, 146);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(99, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(36, 98);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(99, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(36, 54);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(99, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.CausesValidation = false;
            this.groupBox_Gain.Controls.Add(this.label_BgainValue);
            this.groupBox_Gain.Controls.Add(this.label_GgainValue);
            this.groupBox_Gain.Controls.Add(this.checkBox_Gain);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_RgainValue);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(375, 46);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(331, 115);
            this.groupBox_Gain.TabIndex = 90;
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
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(311, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(311, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(311, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.CausesValidation = false;
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(261, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.CausesValidation = false;
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(260, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.CausesValidation = false;
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(261, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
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
            this.hScrollBar_BGain.Minimum = 15;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(217, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Value = 15;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.CausesValidation = false;
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Minimum = 15;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(217, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Value = 15;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.CausesValidation = false;
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Minimum = 15;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(217, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Value = 15;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(186, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 25);
            this.label13.TabIndex = 93;
            this.label13.Tag = "";
            this.label13.Text = "R";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.LimeGreen;
            this.label14.Location = new System.Drawing.Point(353, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 25);
            this.label14.TabIndex = 94;
            this.label14.Tag = "";
            this.label14.Text = "G";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(516, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 25);
            this.label15.TabIndex = 38;
            this.label15.Tag = "";
            this.label15.Text = "B";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.crystalButton_expert.Location = new System.Drawing.Point(17, 563);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 221;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(362, 565);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 222;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // crystalButton_DefaultValue
            // 
            this.crystalButton_DefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_DefaultValue.AutoEllipsis = true;
            this.crystalButton_DefaultValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultValue.ButtonCornorRadius = 3;
            this.crystalButton_DefaultValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultValue.IsButtonFoucs = false;
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(207, 563);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultValue.TabIndex = 234;
            this.crystalButton_DefaultValue.Text = "默认值";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.crystalButton_DefaultValue_Click);
            // 
            // label_BlankingMode
            // 
            this.label_BlankingMode.AutoEllipsis = true;
            this.label_BlankingMode.Location = new System.Drawing.Point(431, 15);
            this.label_BlankingMode.Name = "label_BlankingMode";
            this.label_BlankingMode.Size = new System.Drawing.Size(70, 20);
            this.label_BlankingMode.TabIndex = 302;
            this.label_BlankingMode.Text = "消隐模式:";
            this.label_BlankingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_BlankingMode.Visible = false;
            // 
            // comboBox_BlankingMode
            // 
            this.comboBox_BlankingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlankingMode.FormattingEnabled = true;
            this.comboBox_BlankingMode.Location = new System.Drawing.Point(497, 15);
            this.comboBox_BlankingMode.Name = "comboBox_BlankingMode";
            this.comboBox_BlankingMode.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlankingMode.TabIndex = 303;
            this.comboBox_BlankingMode.Visible = false;
            // 
            // checkBox_HandUpdata
            // 
            this.checkBox_HandUpdata.AutoEllipsis = true;
            this.checkBox_HandUpdata.Location = new System.Drawing.Point(123, 13);
            this.checkBox_HandUpdata.Name = "checkBox_HandUpdata";
            this.checkBox_HandUpdata.Size = new System.Drawing.Size(80, 20);
            this.checkBox_HandUpdata.TabIndex = 304;
            this.checkBox_HandUpdata.Text = "开启";
            this.checkBox_HandUpdata.UseVisualStyleBackColor = true;
            this.checkBox_HandUpdata.Visible = false;
            this.checkBox_HandUpdata.CheckedChanged += new System.EventHandler(this.checkBox_HandUpdata_CheckedChanged);
            // 
            // label_HandUpdata
            // 
            this.label_HandUpdata.AutoEllipsis = true;
            this.label_HandUpdata.Location = new System.Drawing.Point(23, 15);
            this.label_HandUpdata.Name = "label_HandUpdata";
            this.label_HandUpdata.Size = new System.Drawing.Size(99, 20);
            this.label_HandUpdata.TabIndex = 305;
            this.label_HandUpdata.Text = "手动调节参数：";
            this.label_HandUpdata.Visible = false;
            // 
            // label_OEWidthSelect
            // 
            this.label_OEWidthSelect.AutoEllipsis = true;
            this.label_OEWidthSelect.Location = new System.Drawing.Point(19, 56);
            this.label_OEWidthSelect.Name = "label_OEWidthSelect";
            this.label_OEWidthSelect.Size = new System.Drawing.Size(105, 18);
            this.label_OEWidthSelect.TabIndex = 306;
            this.label_OEWidthSelect.Text = "低灰补偿：";
            // 
            // comboBox_SYVOTIXWidthSelect
            // 
            this.comboBox_SYVOTIXWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SYVOTIXWidthSelect.FormattingEnabled = true;
            this.comboBox_SYVOTIXWidthSelect.Location = new System.Drawing.Point(498, 56);
            this.comboBox_SYVOTIXWidthSelect.Name = "comboBox_SYVOTIXWidthSelect";
            this.comboBox_SYVOTIXWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_SYVOTIXWidthSelect.TabIndex = 309;
            this.comboBox_SYVOTIXWidthSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBox_GOEWidthSelect
            // 
            this.comboBox_GOEWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOEWidthSelect.FormattingEnabled = true;
            this.comboBox_GOEWidthSelect.Location = new System.Drawing.Point(316, 56);
            this.comboBox_GOEWidthSelect.Name = "comboBox_GOEWidthSelect";
            this.comboBox_GOEWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GOEWidthSelect.TabIndex = 308;
            this.comboBox_GOEWidthSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBox_ROEWidthSelect
            // 
            this.comboBox_ROEWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROEWidthSelect.FormattingEnabled = true;
            this.comboBox_ROEWidthSelect.Location = new System.Drawing.Point(155, 56);
            this.comboBox_ROEWidthSelect.Name = "comboBox_ROEWidthSelect";
            this.comboBox_ROEWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_ROEWidthSelect.TabIndex = 307;
            this.comboBox_ROEWidthSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // panel_info
            // 
            this.panel_info.Controls.Add(this.comboBox_Rinflexion);
            this.panel_info.Controls.Add(this.comboBox_Binflexion);
            this.panel_info.Controls.Add(this.comboBox_Ginflexion);
            this.panel_info.Controls.Add(this.comboBox_OERdelay);
            this.panel_info.Controls.Add(this.comboBox_OEBdelay);
            this.panel_info.Controls.Add(this.comboBox_OEGdelay);
            this.panel_info.Controls.Add(this.labe_inflexionChoice);
            this.panel_info.Controls.Add(this.label_OEStagger);
            this.panel_info.Controls.Add(this.comboBox_ROEWidthSelect);
            this.panel_info.Controls.Add(this.comboBox_SYVOTIXWidthSelect);
            this.panel_info.Controls.Add(this.comboBox_GOEWidthSelect);
            this.panel_info.Controls.Add(this.label_OEWidthSelect);
            this.panel_info.Controls.Add(this.label13);
            this.panel_info.Controls.Add(this.label14);
            this.panel_info.Controls.Add(this.label15);
            this.panel_info.Location = new System.Drawing.Point(15, 171);
            this.panel_info.Name = "panel_info";
            this.panel_info.Size = new System.Drawing.Size(687, 303);
            this.panel_info.TabIndex = 310;
            // 
            // comboBox_Rinflexion
            // 
            this.comboBox_Rinflexion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Rinflexion.FormattingEnabled = true;
            this.comboBox_Rinflexion.Location = new System.Drawing.Point(155, 136);
            this.comboBox_Rinflexion.Name = "comboBox_Rinflexion";
            this.comboBox_Rinflexion.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Rinflexion.TabIndex = 315;
            this.comboBox_Rinflexion.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBox_Binflexion
            // 
            this.comboBox_Binflexion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Binflexion.FormattingEnabled = true;
            this.comboBox_Binflexion.Location = new System.Drawing.Point(498, 136);
            this.comboBox_Binflexion.Name = "comboBox_Binflexion";
            this.comboBox_Binflexion.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Binflexion.TabIndex = 317;
            this.comboBox_Binflexion.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBox_Ginflexion
            // 
            this.comboBox_Ginflexion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Ginflexion.FormattingEnabled = true;
            this.comboBox_Ginflexion.Location = new System.Drawing.Point(316, 136);
            this.comboBox_Ginflexion.Name = "comboBox_Ginflexion";
            this.comboBox_Ginflexion.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Ginflexion.TabIndex = 316;
            this.comboBox_Ginflexion.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBox_OERdelay
            // 
            this.comboBox_OERdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OERdelay.FormattingEnabled = true;
            this.comboBox_OERdelay.Location = new System.Drawing.Point(155, 98);
            this.comboBox_OERdelay.Name = "comboBox_OERdelay";
            this.comboBox_OERdelay.Size = new System.Drawing.Size(79, 20);
            this.comboBox_OERdelay.TabIndex = 312;
            this.comboBox_OERdelay.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBox_OEBdelay
            // 
            this.comboBox_OEBdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEBdelay.FormattingEnabled = true;
            this.comboBox_OEBdelay.Location = new System.Drawing.Point(498, 98);
            this.comboBox_OEBdelay.Name = "comboBox_OEBdelay";
            this.comboBox_OEBdelay.Size = new System.Drawing.Size(79, 20);
            this.comboBox_OEBdelay.TabIndex = 314;
            this.comboBox_OEBdelay.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBox_OEGdelay
            // 
            this.comboBox_OEGdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEGdelay.FormattingEnabled = true;
            this.comboBox_OEGdelay.Location = new System.Drawing.Point(316, 98);
            this.comboBox_OEGdelay.Name = "comboBox_OEGdelay";
            this.comboBox_OEGdelay.Size = new System.Drawing.Size(79, 20);
            this.comboBox_OEGdelay.TabIndex = 313;
            this.comboBox_OEGdelay.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labe_inflexionChoice
            // 
            this.labe_inflexionChoice.AutoEllipsis = true;
            this.labe_inflexionChoice.Location = new System.Drawing.Point(19, 136);
            this.labe_inflexionChoice.Name = "labe_inflexionChoice";
            this.labe_inflexionChoice.Size = new System.Drawing.Size(105, 18);
            this.labe_inflexionChoice.TabIndex = 311;
            this.labe_inflexionChoice.Text = "拐点调节：";
            // 
            // label_OEStagger
            // 
            this.label_OEStagger.AutoEllipsis = true;
            this.label_OEStagger.Location = new System.Drawing.Point(19, 98);
            this.label_OEStagger.Name = "label_OEStagger";
            this.label_OEStagger.Size = new System.Drawing.Size(105, 18);
            this.label_OEStagger.TabIndex = 310;
            this.label_OEStagger.Text = "OE延时：";
            // 
            // UC_FM6126Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.label_HandUpdata);
            this.Controls.Add(this.checkBox_HandUpdata);
            this.Controls.Add(this.comboBox_BlankingMode);
            this.Controls.Add(this.label_BlankingMode);
            this.Controls.Add(this.groupBox_WhiteBalance);
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.panel_info);
            this.Name = "UC_FM6126Extend";
            this.Size = new System.Drawing.Size(748, 600);
            this.Load += new System.EventHandler(this.UC_FM6126Extend_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_FM6126Extend_VisibleChanged);
            this.groupBox_WhiteBalance.ResumeLayout(false);
            this.groupBox_WhiteBalance.PerformLayout();
            this.panel_expert.ResumeLayout(false);
            this.groupBox_second.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_blueLowRegSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_blueHighRegSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_greenLowRegSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_greenHighRegSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_redLowRegSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_redHighRegSecond)).EndInit();
            this.groupBox_first.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_blueLowRegFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_blueHighRegFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_greenLowRegFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_greenHighRegFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_redLowRegFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_redHighRegFirst)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.panel_info.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_WhiteBalance;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BWhiteBalance;
        private System.Windows.Forms.HScrollBar hScrollBar_GWhiteBalance;
        private System.Windows.Forms.HScrollBar hScrollBar_RWhiteBalance;
        private System.Windows.Forms.CheckBox checkBox_WhiteBalance;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_RgainValue;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.GroupBox groupBox_second;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_BlueWhiteBalance;
        private System.Windows.Forms.TextBox textBox_GreenWhiteBalance;
        private System.Windows.Forms.TextBox textBox_RedWhiteBalance;
        private Nova.Control.CrystalButton crystalButton_DefaultValue;
        private System.Windows.Forms.Label label_BlankingMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlankingMode;
        private System.Windows.Forms.CheckBox checkBox_HandUpdata;
        private System.Windows.Forms.Label label_HandUpdata;
        private System.Windows.Forms.Label label_BgainValue;
        private System.Windows.Forms.Label label_GgainValue;
        private System.Windows.Forms.NumericUpDown textBox_blueLowRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_blueHighRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_greenLowRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_greenHighRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_redLowRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_redHighRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_redHighRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_blueLowRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_blueHighRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_greenLowRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_greenHighRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_redLowRegSecond;
        private System.Windows.Forms.Label label_OEWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_SYVOTIXWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_GOEWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_ROEWidthSelect;
        private System.Windows.Forms.Panel panel_info;
        private System.Windows.Forms.ComboBox comboBox_Rinflexion;
        private System.Windows.Forms.ComboBox comboBox_Binflexion;
        private System.Windows.Forms.ComboBox comboBox_Ginflexion;
        private System.Windows.Forms.ComboBox comboBox_OERdelay;
        private System.Windows.Forms.ComboBox comboBox_OEBdelay;
        private System.Windows.Forms.ComboBox comboBox_OEGdelay;
        private System.Windows.Forms.Label labe_inflexionChoice;
        private System.Windows.Forms.Label label_OEStagger;
    }
}
