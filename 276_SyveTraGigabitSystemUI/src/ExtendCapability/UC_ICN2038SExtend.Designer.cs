namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_ICN2038SExtend
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.cs holds fuller
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_WhiteBalance = new System.Windows.Forms.GroupBox();
            this.textBox_BlueWhiteBalance = new Nova.Control.FloatNumberTextbox();
            this.textBox_GreenWhiteBalance = new Nova.Control.FloatNumberTextbox();
            this.textBox_RedWhiteBalance = new Nova.Control.FloatNumberTextbox();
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
            this.groupBox_CurrentPoint = new System.Windows.Forms.GroupBox();
            this.comboBox_BGainPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GGainPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RGainPoint = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox_ConstantCurrent = new System.Windows.Forms.GroupBox();
            this.textBox_BConstantCurrent = new System.Windows.Forms.TextBox();
            this.textBox_GConstantCurrent = new System.Windows.Forms.TextBox();
            this.textBox_RConstantCurrent = new System.Windows.Forms.TextBox();
            this.checkBox_ConstantCurrent = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.hScrollBar_BConstantCurrent = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GConstantCurrent = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RConstantCurrent = new System.Windows.Forms.HScrollBar();
            this.comboBox_ROESignalSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GOESignalSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_SYVOTIXSignalSelect = new System.Windows.Forms.ComboBox();
            this.label_OESignalSelect = new System.Windows.Forms.Label();
            this.label_EnableSignalSelect = new System.Windows.Forms.Label();
            this.label16_BlankingSignalSelect = new System.Windows.Forms.Label();
            this.comboBox_RBlankingSignalSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GBlankingSignalSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_BBlankingSignalSelect = new System.Windows.Forms.ComboBox();
            this.label_FallingTimeSelect = new System.Windows.Forms.Label();
            this.comboBox_RFallingTimeSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GFallingTimeSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_BFallingTimeSelect = new System.Windows.Forms.ComboBox();
            this.label_LATCHSelect = new System.Windows.Forms.Label();
            this.comboBox_RLATCHSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GLATCHSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_BLATCHSelect = new System.Windows.Forms.ComboBox();
            this.label_AMSelect = new System.Windows.Forms.Label();
            this.comboBox_RAMSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GAMSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_BAMSelect = new System.Windows.Forms.ComboBox();
            this.label_AMSignalSelect = new System.Windows.Forms.Label();
            this.label_CurrentRangSelect = new System.Windows.Forms.Label();
            this.comboBox_RCurrentRangSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentRangSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_BCurrentRangSelect = new System.Windows.Forms.ComboBox();
            this.label_CLKtoSDOSelect = new System.Windows.Forms.Label();
            this.comboBox_RCLKtoSDOSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GCLKtoSDOSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_BCLKtoSDOSelect = new System.Windows.Forms.ComboBox();
            this.label_OEWidthSelect = new System.Windows.Forms.Label();
            this.comboBox_ROEWidthSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_GOEWidthSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_SYVOTIXWidthSelect = new System.Windows.Forms.ComboBox();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.checkBox_REnableSignalSelect = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableSignalSelect = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableSignalSelect = new System.Windows.Forms.CheckBox();
            this.checkBox_RAMSignalSelect = new System.Windows.Forms.CheckBox();
            this.checkBox_GAMSignalSelect = new System.Windows.Forms.CheckBox();
            this.checkBox_BAMSignalSelect = new System.Windows.Forms.CheckBox();
            this.label_DelayTime = new System.Windows.Forms.Label();
            this.comboBox_RDelayTime = new System.Windows.Forms.ComboBox();
            this.comboBox_GDelayTime = new System.Windows.Forms.ComboBox();
            this.comboBox_BDelayTime = new System.Windows.Forms.ComboBox();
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
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_BadPoints = new System.Windows.Forms.Panel();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_BlankingMode = new System.Windows.Forms.Label();
            this.comboBox_BlankingMode = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_HandUpdata = new System.Windows.Forms.CheckBox();
            this.label_HandUpdata = new System.Windows.Forms.Label();
            this.label_ROEWidth = new System.Windows.Forms.Label();
            this.label_GOEWidth = new System.Windows.Forms.Label();
            this.label_SYVOTIXWidth = new System.Windows.Forms.Label();
            this.groupBox_WhiteBalance.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.groupBox_CurrentPoint.SuspendLayout();
            this.groupBox_ConstantCurrent.SuspendLayout();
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
            this.panel1.SuspendLayout();
            this.panel_BadPoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_WhiteBalance
            // 
            this.groupBox_WhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBox_WhiteBalance.Size = new System.Drawing.Size(307, 115);
            this.groupBox_WhiteBalance.TabIndex = 89;
            this.groupBox_WhiteBalance.TabStop = false;
            this.groupBox_WhiteBalance.Text = "消影等级";
            // 
            // textBox_BlueWhiteBalance
            // 
            this.textBox_BlueWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_BlueWhiteBalance.CausesValidation = false;
            this.textBox_BlueWhiteBalance.HideSelection = false;
            this.textBox_BlueWhiteBalance.Location = new System.Drawing.Point(248, 81);
            this.textBox_BlueWhiteBalance.Name = "textBox_BlueWhiteBalance";
            this.textBox_BlueWhiteBalance.Size = new System.Drawing.Size(50, 21);
            this.textBox_BlueWhiteBalance.TabIndex = 47;
            this.textBox_BlueWhiteBalance.Text = "100";
            this.textBox_BlueWhiteBalance.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.textBox_BlueWhiteBalance_EnterKeyDownEvent);
            this.textBox_BlueWhiteBalance.TextChanged += new System.EventHandler(this.textBox_BlueWhiteBalance_TextChanged);
            // 
            // textBox_GreenWhiteBalance
            // 
            this.textBox_GreenWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_GreenWhiteBalance.CausesValidation = false;
            this.textBox_GreenWhiteBalance.HideSelection = false;
            this.textBox_GreenWhiteBalance.Location = new System.Drawing.Point(248, 52);
            this.textBox_GreenWhiteBalance.Name = "textBox_GreenWhiteBalance";
            this.textBox_GreenWhiteBalance.Size = new System.Drawing.Size(50, 21);
            this.textBox_GreenWhiteBalance.TabIndex = 46;
            this.textBox_GreenWhiteBalance.Text = "100";
            this.textBox_GreenWhiteBalance.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.textBox_GreenWhiteBalance_EnterKeyDownEvent);
            this.textBox_GreenWhiteBalance.TextChanged += new System.EventHandler(this.textBox_GreenWhiteBalance_TextChanged);
            // 
            // textBox_RedWhiteBalance
            // 
            this.textBox_RedWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_RedWhiteBalance.CausesValidation = false;
            this.textBox_RedWhiteBalance.HideSelection = false;
            this.textBox_RedWhiteBalance.Location = new System.Drawing.Point(248, 19);
            this.textBox_RedWhiteBalance.Name = "textBox_RedWhiteBalance";
            this.textBox_RedWhiteBalance.Size = new System.Drawing.Size(50, 21);
            this.textBox_RedWhiteBalance.TabIndex = 45;
            this.textBox_RedWhiteBalance.Text = "100";
            this.textBox_RedWhiteBalance.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.textBox_RedWhiteBalance_EnterKeyDownEvent);
            this.textBox_RedWhiteBalance.TextChanged += new System.EventHandler(this.textBox_RedWhiteBalance_TextChanged);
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
            this.hScrollBar_BWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BWhiteBalance.CausesValidation = false;
            this.hScrollBar_BWhiteBalance.LargeChange = 1;
            this.hScrollBar_BWhiteBalance.Location = new System.Drawing.Point(45, 78);
            this.hScrollBar_BWhiteBalance.Maximum = 31;
            this.hScrollBar_BWhiteBalance.Minimum = 16;
            this.hScrollBar_BWhiteBalance.Name = "hScrollBar_BWhiteBalance";
            this.hScrollBar_BWhiteBalance.Size = new System.Drawing.Size(192, 20);
            this.hScrollBar_BWhiteBalance.TabIndex = 7;
            this.hScrollBar_BWhiteBalance.TabStop = true;
            this.hScrollBar_BWhiteBalance.Value = 16;
            this.hScrollBar_BWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BWhiteBalance_Scroll);
            // 
            // hScrollBar_GWhiteBalance
            // 
            this.hScrollBar_GWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GWhiteBalance.CausesValidation = false;
            this.hScrollBar_GWhiteBalance.LargeChange = 1;
            this.hScrollBar_GWhiteBalance.Location = new System.Drawing.Point(45, 50);
            this.hScrollBar_GWhiteBalance.Maximum = 31;
            this.hScrollBar_GWhiteBalance.Minimum = 16;
            this.hScrollBar_GWhiteBalance.Name = "hScrollBar_GWhiteBalance";
            this.hScrollBar_GWhiteBalance.Size = new System.Drawing.Size(192, 20);
            this.hScrollBar_GWhiteBalance.TabIndex = 4;
            this.hScrollBar_GWhiteBalance.TabStop = true;
            this.hScrollBar_GWhiteBalance.Value = 16;
            this.hScrollBar_GWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GWhiteBalance_Scroll);
            // 
            // hScrollBar_RWhiteBalance
            // 
            this.hScrollBar_RWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RWhiteBalance.CausesValidation = false;
            this.hScrollBar_RWhiteBalance.LargeChange = 1;
            this.hScrollBar_RWhiteBalance.Location = new System.Drawing.Point(45, 20);
            this.hScrollBar_RWhiteBalance.Maximum = 31;
            this.hScrollBar_RWhiteBalance.Minimum = 16;
            this.hScrollBar_RWhiteBalance.Name = "hScrollBar_RWhiteBalance";
            this.hScrollBar_RWhiteBalance.Size = new System.Drawing.Size(192, 20);
            this.hScrollBar_RWhiteBalance.TabIndex = 1;
            this.hScrollBar_RWhiteBalance.TabStop = true;
            this.hScrollBar_RWhiteBalance.Value = 16;
            this.hScrollBar_RWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RWhiteBalance_Scroll);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBox_Gain.Location = new System.Drawing.Point(333, 46);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(302, 115);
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
            this.label_BGainUnit.Location = new System.Drawing.Point(282, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(282, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(282, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.CausesValidation = false;
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(232, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.CausesValidation = false;
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(231, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.CausesValidation = false;
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(232, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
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
            this.hScrollBar_BGain.Maximum = 15;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(188, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.CausesValidation = false;
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 15;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(188, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.CausesValidation = false;
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 15;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(189, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // groupBox_CurrentPoint
            // 
            this.groupBox_CurrentPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_CurrentPoint.Controls.Add(this.comboBox_BGainPoint);
            this.groupBox_CurrentPoint.Controls.Add(this.comboBox_GGainPoint);
            this.groupBox_CurrentPoint.Controls.Add(this.comboBox_RGainPoint);
            this.groupBox_CurrentPoint.Controls.Add(this.label7);
            this.groupBox_CurrentPoint.Controls.Add(this.label8);
            this.groupBox_CurrentPoint.Controls.Add(this.label9);
            this.groupBox_CurrentPoint.ForeColor = System.Drawing.Color.Black;
            this.groupBox_CurrentPoint.Location = new System.Drawing.Point(15, 210);
            this.groupBox_CurrentPoint.Name = "groupBox_CurrentPoint";
            this.groupBox_CurrentPoint.Size = new System.Drawing.Size(579, 59);
            this.groupBox_CurrentPoint.TabIndex = 91;
            this.groupBox_CurrentPoint.TabStop = false;
            this.groupBox_CurrentPoint.Text = "恒流拐点基础电压";
            // 
            // comboBox_BGainPoint
            // 
            this.comboBox_BGainPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BGainPoint.FormattingEnabled = true;
            this.comboBox_BGainPoint.Location = new System.Drawing.Point(511, 22);
            this.comboBox_BGainPoint.Name = "comboBox_BGainPoint";
            this.comboBox_BGainPoint.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BGainPoint.TabIndex = 180;
            // 
            // comboBox_GGainPoint
            // 
            this.comboBox_GGainPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GGainPoint.FormattingEnabled = true;
            this.comboBox_GGainPoint.Location = new System.Drawing.Point(282, 22);
            this.comboBox_GGainPoint.Name = "comboBox_GGainPoint";
            this.comboBox_GGainPoint.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GGainPoint.TabIndex = 179;
            // 
            // comboBox_RGainPoint
            // 
            this.comboBox_RGainPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGainPoint.FormattingEnabled = true;
            this.comboBox_RGainPoint.Location = new System.Drawing.Point(70, 22);
            this.comboBox_RGainPoint.Name = "comboBox_RGainPoint";
            this.comboBox_RGainPoint.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RGainPoint.TabIndex = 178;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(465, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 25);
            this.label7.TabIndex = 11;
            this.label7.Tag = "";
            this.label7.Text = "B";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.LimeGreen;
            this.label8.Location = new System.Drawing.Point(225, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 25);
            this.label8.TabIndex = 10;
            this.label8.Tag = "";
            this.label8.Text = "G";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(8, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 25);
            this.label9.TabIndex = 9;
            this.label9.Tag = "";
            this.label9.Text = "R";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_ConstantCurrent
            // 
            this.groupBox_ConstantCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ConstantCurrent.Controls.Add(this.textBox_BConstantCurrent);
            this.groupBox_ConstantCurrent.Controls.Add(this.textBox_GConstantCurrent);
            this.groupBox_ConstantCurrent.Controls.Add(this.textBox_RConstantCurrent);
            this.groupBox_ConstantCurrent.Controls.Add(this.checkBox_ConstantCurrent);
            this.groupBox_ConstantCurrent.Controls.Add(this.label4);
            this.groupBox_ConstantCurrent.Controls.Add(this.label5);
            this.groupBox_ConstantCurrent.Controls.Add(this.label6);
            this.groupBox_ConstantCurrent.Controls.Add(this.label10);
            this.groupBox_ConstantCurrent.Controls.Add(this.label11);
            this.groupBox_ConstantCurrent.Controls.Add(this.label12);
            this.groupBox_ConstantCurrent.Controls.Add(this.hScrollBar_BConstantCurrent);
            this.groupBox_ConstantCurrent.Controls.Add(this.hScrollBar_GConstantCurrent);
            this.groupBox_ConstantCurrent.Controls.Add(this.hScrollBar_RConstantCurrent);
            this.groupBox_ConstantCurrent.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ConstantCurrent.Location = new System.Drawing.Point(15, 275);
            this.groupBox_ConstantCurrent.Name = "groupBox_ConstantCurrent";
            this.groupBox_ConstantCurrent.Size = new System.Drawing.Size(599, 136);
            this.groupBox_ConstantCurrent.TabIndex = 92;
            this.groupBox_ConstantCurrent.TabStop = false;
            this.groupBox_ConstantCurrent.Text = "恒流电流微调";
            // 
            // textBox_BConstantCurrent
            // 
            this.textBox_BConstantCurrent.Location = new System.Drawing.Point(621, 78);
            this.textBox_BConstantCurrent.Name = "textBox_BConstantCurrent";
            this.textBox_BConstantCurrent.Size = new System.Drawing.Size(51, 21);
            this.textBox_BConstantCurrent.TabIndex = 235;
            // 
            // textBox_GConstantCurrent
            // 
            this.textBox_GConstantCurrent.Location = new System.Drawing.Point(620, 47);
            this.textBox_GConstantCurrent.Name = "textBox_GConstantCurrent";
            this.textBox_GConstantCurrent.Size = new System.Drawing.Size(51, 21);
            this.textBox_GConstantCurrent.TabIndex = 234;
            // 
            // textBox_RConstantCurrent
            // 
            this.textBox_RConstantCurrent.Location = new System.Drawing.Point(621, 17);
            this.textBox_RConstantCurrent.Name = "textBox_RConstantCurrent";
            this.textBox_RConstantCurrent.Size = new System.Drawing.Size(51, 21);
            this.textBox_RConstantCurrent.TabIndex = 233;
            // 
            // checkBox_ConstantCurrent
            // 
            this.checkBox_ConstantCurrent.AutoEllipsis = true;
            this.checkBox_ConstantCurrent.Location = new System.Drawing.Point(19, 107);
            this.checkBox_ConstantCurrent.Name = "checkBox_ConstantCurrent";
            this.checkBox_ConstantCurrent.Size = new System.Drawing.Size(139, 20);
            this.checkBox_ConstantCurrent.TabIndex = 36;
            this.checkBox_ConstantCurrent.Text = "同步";
            this.checkBox_ConstantCurrent.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(579, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "%";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(579, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 35;
            this.label5.Text = "%";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(579, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 35;
            this.label6.Text = "%";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(8, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 25);
            this.label10.TabIndex = 11;
            this.label10.Tag = "";
            this.label10.Text = "B";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.LimeGreen;
            this.label11.Location = new System.Drawing.Point(8, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 25);
            this.label11.TabIndex = 10;
            this.label11.Tag = "";
            this.label11.Text = "G";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(8, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 25);
            this.label12.TabIndex = 9;
            this.label12.Tag = "";
            this.label12.Text = "R";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BConstantCurrent
            // 
            this.hScrollBar_BConstantCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BConstantCurrent.LargeChange = 1;
            this.hScrollBar_BConstantCurrent.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BConstantCurrent.Maximum = 15;
            this.hScrollBar_BConstantCurrent.Name = "hScrollBar_BConstantCurrent";
            this.hScrollBar_BConstantCurrent.Size = new System.Drawing.Size(485, 20);
            this.hScrollBar_BConstantCurrent.TabIndex = 7;
            this.hScrollBar_BConstantCurrent.TabStop = true;
            this.hScrollBar_BConstantCurrent.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BConstantCurrent_Scroll);
            // 
            // hScrollBar_GConstantCurrent
            // 
            this.hScrollBar_GConstantCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GConstantCurrent.LargeChange = 1;
            this.hScrollBar_GConstantCurrent.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GConstantCurrent.Maximum = 15;
            this.hScrollBar_GConstantCurrent.Name = "hScrollBar_GConstantCurrent";
            this.hScrollBar_GConstantCurrent.Size = new System.Drawing.Size(485, 20);
            this.hScrollBar_GConstantCurrent.TabIndex = 4;
            this.hScrollBar_GConstantCurrent.TabStop = true;
            this.hScrollBar_GConstantCurrent.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GConstantCurrent_Scroll);
            // 
            // hScrollBar_RConstantCurrent
            // 
            this.hScrollBar_RConstantCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RConstantCurrent.LargeChange = 1;
            this.hScrollBar_RConstantCurrent.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RConstantCurrent.Maximum = 15;
            this.hScrollBar_RConstantCurrent.Name = "hScrollBar_RConstantCurrent";
            this.hScrollBar_RConstantCurrent.Size = new System.Drawing.Size(486, 20);
            this.hScrollBar_RConstantCurrent.TabIndex = 1;
            this.hScrollBar_RConstantCurrent.TabStop = true;
            this.hScrollBar_RConstantCurrent.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RConstantCurrent_Scroll);
            // 
            // comboBox_ROESignalSelect
            // 
            this.comboBox_ROESignalSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROESignalSelect.FormattingEnabled = true;
            this.comboBox_ROESignalSelect.Location = new System.Drawing.Point(191, 279);
            this.comboBox_ROESignalSelect.Name = "comboBox_ROESignalSelect";
            this.comboBox_ROESignalSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_ROESignalSelect.TabIndex = 181;
            this.comboBox_ROESignalSelect.Visible = false;
            // 
            // comboBox_GOESignalSelect
            // 
            this.comboBox_GOESignalSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOESignalSelect.FormattingEnabled = true;
            this.comboBox_GOESignalSelect.Location = new System.Drawing.Point(354, 279);
            this.comboBox_GOESignalSelect.Name = "comboBox_GOESignalSelect";
            this.comboBox_GOESignalSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GOESignalSelect.TabIndex = 182;
            this.comboBox_GOESignalSelect.Visible = false;
            // 
            // comboBox_SYVOTIXSignalSelect
            // 
            this.comboBox_SYVOTIXSignalSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SYVOTIXSignalSelect.FormattingEnabled = true;
            this.comboBox_SYVOTIXSignalSelect.Location = new System.Drawing.Point(525, 279);
            this.comboBox_SYVOTIXSignalSelect.Name = "comboBox_SYVOTIXSignalSelect";
            this.comboBox_SYVOTIXSignalSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_SYVOTIXSignalSelect.TabIndex = 183;
            this.comboBox_SYVOTIXSignalSelect.Visible = false;
            // 
            // label_OESignalSelect
            // 
            this.label_OESignalSelect.AutoEllipsis = true;
            this.label_OESignalSelect.Location = new System.Drawing.Point(26, 282);
            this.label_OESignalSelect.Name = "label_OESignalSelect";
            this.label_OESignalSelect.Size = new System.Drawing.Size(142, 23);
            this.label_OESignalSelect.TabIndex = 184;
            this.label_OESignalSelect.Text = "延时选择：";
            this.label_OESignalSelect.Visible = false;
            // 
            // label_EnableSignalSelect
            // 
            this.label_EnableSignalSelect.AutoEllipsis = true;
            this.label_EnableSignalSelect.Location = new System.Drawing.Point(9, 14);
            this.label_EnableSignalSelect.Name = "label_EnableSignalSelect";
            this.label_EnableSignalSelect.Size = new System.Drawing.Size(142, 23);
            this.label_EnableSignalSelect.TabIndex = 185;
            this.label_EnableSignalSelect.Text = "开启分时打开：";
            this.label_EnableSignalSelect.Visible = false;
            // 
            // label16_BlankingSignalSelect
            // 
            this.label16_BlankingSignalSelect.AutoEllipsis = true;
            this.label16_BlankingSignalSelect.Location = new System.Drawing.Point(26, 350);
            this.label16_BlankingSignalSelect.Name = "label16_BlankingSignalSelect";
            this.label16_BlankingSignalSelect.Size = new System.Drawing.Size(142, 23);
            this.label16_BlankingSignalSelect.TabIndex = 189;
            this.label16_BlankingSignalSelect.Text = "消影信号选择：";
            // 
            // comboBox_RBlankingSignalSelect
            // 
            this.comboBox_RBlankingSignalSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RBlankingSignalSelect.FormattingEnabled = true;
            this.comboBox_RBlankingSignalSelect.Location = new System.Drawing.Point(191, 347);
            this.comboBox_RBlankingSignalSelect.Name = "comboBox_RBlankingSignalSelect";
            this.comboBox_RBlankingSignalSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RBlankingSignalSelect.TabIndex = 190;
            // 
            // comboBox_GBlankingSignalSelect
            // 
            this.comboBox_GBlankingSignalSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GBlankingSignalSelect.FormattingEnabled = true;
            this.comboBox_GBlankingSignalSelect.Location = new System.Drawing.Point(354, 347);
            this.comboBox_GBlankingSignalSelect.Name = "comboBox_GBlankingSignalSelect";
            this.comboBox_GBlankingSignalSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GBlankingSignalSelect.TabIndex = 191;
            // 
            // comboBox_BBlankingSignalSelect
            // 
            this.comboBox_BBlankingSignalSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BBlankingSignalSelect.FormattingEnabled = true;
            this.comboBox_BBlankingSignalSelect.Location = new System.Drawing.Point(525, 347);
            this.comboBox_BBlankingSignalSelect.Name = "comboBox_BBlankingSignalSelect";
            this.comboBox_BBlankingSignalSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BBlankingSignalSelect.TabIndex = 192;
            // 
            // label_FallingTimeSelect
            // 
            this.label_FallingTimeSelect.AutoEllipsis = true;
            this.label_FallingTimeSelect.Location = new System.Drawing.Point(26, 382);
            this.label_FallingTimeSelect.Name = "label_FallingTimeSelect";
            this.label_FallingTimeSelect.Size = new System.Drawing.Size(142, 23);
            this.label_FallingTimeSelect.TabIndex = 193;
            this.label_FallingTimeSelect.Text = "下降沿时间选择：";
            // 
            // comboBox_RFallingTimeSelect
            // 
            this.comboBox_RFallingTimeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RFallingTimeSelect.FormattingEnabled = true;
            this.comboBox_RFallingTimeSelect.Location = new System.Drawing.Point(191, 379);
            this.comboBox_RFallingTimeSelect.Name = "comboBox_RFallingTimeSelect";
            this.comboBox_RFallingTimeSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RFallingTimeSelect.TabIndex = 194;
            // 
            // comboBox_GFallingTimeSelect
            // 
            this.comboBox_GFallingTimeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GFallingTimeSelect.FormattingEnabled = true;
            this.comboBox_GFallingTimeSelect.Location = new System.Drawing.Point(354, 379);
            this.comboBox_GFallingTimeSelect.Name = "comboBox_GFallingTimeSelect";
            this.comboBox_GFallingTimeSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GFallingTimeSelect.TabIndex = 195;
            // 
            // comboBox_BFallingTimeSelect
            // 
            this.comboBox_BFallingTimeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BFallingTimeSelect.FormattingEnabled = true;
            this.comboBox_BFallingTimeSelect.Location = new System.Drawing.Point(525, 379);
            this.comboBox_BFallingTimeSelect.Name = "comboBox_BFallingTimeSelect";
            this.comboBox_BFallingTimeSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BFallingTimeSelect.TabIndex = 196;
            // 
            // label_LATCHSelect
            // 
            this.label_LATCHSelect.AutoEllipsis = true;
            this.label_LATCHSelect.Location = new System.Drawing.Point(26, 414);
            this.label_LATCHSelect.Name = "label_LATCHSelect";
            this.label_LATCHSelect.Size = new System.Drawing.Size(142, 23);
            this.label_LATCHSelect.TabIndex = 197;
            this.label_LATCHSelect.Text = "LATCH方式选择：";
            this.label_LATCHSelect.Visible = false;
            // 
            // comboBox_RLATCHSelect
            // 
            this.comboBox_RLATCHSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLATCHSelect.FormattingEnabled = true;
            this.comboBox_RLATCHSelect.Location = new System.Drawing.Point(191, 411);
            this.comboBox_RLATCHSelect.Name = "comboBox_RLATCHSelect";
            this.comboBox_RLATCHSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RLATCHSelect.TabIndex = 198;
            this.comboBox_RLATCHSelect.Visible = false;
            // 
            // comboBox_GLATCHSelect
            // 
            this.comboBox_GLATCHSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLATCHSelect.FormattingEnabled = true;
            this.comboBox_GLATCHSelect.Location = new System.Drawing.Point(354, 411);
            this.comboBox_GLATCHSelect.Name = "comboBox_GLATCHSelect";
            this.comboBox_GLATCHSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GLATCHSelect.TabIndex = 199;
            this.comboBox_GLATCHSelect.Visible = false;
            // 
            // comboBox_BLATCHSelect
            // 
            this.comboBox_BLATCHSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLATCHSelect.FormattingEnabled = true;
            this.comboBox_BLATCHSelect.Location = new System.Drawing.Point(525, 411);
            this.comboBox_BLATCHSelect.Name = "comboBox_BLATCHSelect";
            this.comboBox_BLATCHSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BLATCHSelect.TabIndex = 200;
            this.comboBox_BLATCHSelect.Visible = false;
            // 
            // label_AMSelect
            // 
            this.label_AMSelect.AutoEllipsis = true;
            this.label_AMSelect.Location = new System.Drawing.Point(26, 447);
            this.label_AMSelect.Name = "label_AMSelect";
            this.label_AMSelect.Size = new System.Drawing.Size(142, 23);
            this.label_AMSelect.TabIndex = 201;
            this.label_AMSelect.Text = "调幅方案选择：";
            this.label_AMSelect.Visible = false;
            // 
            // comboBox_RAMSelect
            // 
            this.comboBox_RAMSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RAMSelect.FormattingEnabled = true;
            this.comboBox_RAMSelect.Location = new System.Drawing.Point(190, 437);
            this.comboBox_RAMSelect.Name = "comboBox_RAMSelect";
            this.comboBox_RAMSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RAMSelect.TabIndex = 202;
            this.comboBox_RAMSelect.Visible = false;
            // 
            // comboBox_GAMSelect
            // 
            this.comboBox_GAMSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GAMSelect.FormattingEnabled = true;
            this.comboBox_GAMSelect.Location = new System.Drawing.Point(354, 444);
            this.comboBox_GAMSelect.Name = "comboBox_GAMSelect";
            this.comboBox_GAMSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GAMSelect.TabIndex = 203;
            this.comboBox_GAMSelect.Visible = false;
            // 
            // comboBox_BAMSelect
            // 
            this.comboBox_BAMSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BAMSelect.FormattingEnabled = true;
            this.comboBox_BAMSelect.Location = new System.Drawing.Point(525, 444);
            this.comboBox_BAMSelect.Name = "comboBox_BAMSelect";
            this.comboBox_BAMSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BAMSelect.TabIndex = 204;
            this.comboBox_BAMSelect.Visible = false;
            // 
            // label_AMSignalSelect
            // 
            this.label_AMSignalSelect.AutoEllipsis = true;
            this.label_AMSignalSelect.Location = new System.Drawing.Point(26, 480);
            this.label_AMSignalSelect.Name = "label_AMSignalSelect";
            this.label_AMSignalSelect.Size = new System.Drawing.Size(142, 23);
            this.label_AMSignalSelect.TabIndex = 205;
            this.label_AMSignalSelect.Text = "调幅方案使能信号";
            this.label_AMSignalSelect.Visible = false;
            // 
            // label_CurrentRangSelect
            // 
            this.label_CurrentRangSelect.AutoEllipsis = true;
            this.label_CurrentRangSelect.Location = new System.Drawing.Point(26, 512);
            this.label_CurrentRangSelect.Name = "label_CurrentRangSelect";
            this.label_CurrentRangSelect.Size = new System.Drawing.Size(142, 23);
            this.label_CurrentRangSelect.TabIndex = 209;
            this.label_CurrentRangSelect.Text = "电流档位选择：";
            this.label_CurrentRangSelect.Visible = false;
            // 
            // comboBox_RCurrentRangSelect
            // 
            this.comboBox_RCurrentRangSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentRangSelect.FormattingEnabled = true;
            this.comboBox_RCurrentRangSelect.Location = new System.Drawing.Point(191, 509);
            this.comboBox_RCurrentRangSelect.Name = "comboBox_RCurrentRangSelect";
            this.comboBox_RCurrentRangSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RCurrentRangSelect.TabIndex = 210;
            this.comboBox_RCurrentRangSelect.Visible = false;
            // 
            // comboBox_GCurrentRangSelect
            // 
            this.comboBox_GCurrentRangSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentRangSelect.FormattingEnabled = true;
            this.comboBox_GCurrentRangSelect.Location = new System.Drawing.Point(354, 512);
            this.comboBox_GCurrentRangSelect.Name = "comboBox_GCurrentRangSelect";
            this.comboBox_GCurrentRangSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GCurrentRangSelect.TabIndex = 211;
            this.comboBox_GCurrentRangSelect.Visible = false;
            // 
            // comboBox_BCurrentRangSelect
            // 
            this.comboBox_BCurrentRangSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentRangSelect.FormattingEnabled = true;
            this.comboBox_BCurrentRangSelect.Location = new System.Drawing.Point(525, 512);
            this.comboBox_BCurrentRangSelect.Name = "comboBox_BCurrentRangSelect";
            this.comboBox_BCurrentRangSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BCurrentRangSelect.TabIndex = 212;
            this.comboBox_BCurrentRangSelect.Visible = false;
            // 
            // label_CLKtoSDOSelect
            // 
            this.label_CLKtoSDOSelect.AutoEllipsis = true;
            this.label_CLKtoSDOSelect.Location = new System.Drawing.Point(26, 545);
            this.label_CLKtoSDOSelect.Name = "label_CLKtoSDOSelect";
            this.label_CLKtoSDOSelect.Size = new System.Drawing.Size(142, 23);
            this.label_CLKtoSDOSelect.TabIndex = 213;
            this.label_CLKtoSDOSelect.Text = "CLK到SDO延时选择：";
            this.label_CLKtoSDOSelect.Visible = false;
            // 
            // comboBox_RCLKtoSDOSelect
            // 
            this.comboBox_RCLKtoSDOSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCLKtoSDOSelect.FormattingEnabled = true;
            this.comboBox_RCLKtoSDOSelect.Location = new System.Drawing.Point(191, 542);
            this.comboBox_RCLKtoSDOSelect.Name = "comboBox_RCLKtoSDOSelect";
            this.comboBox_RCLKtoSDOSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RCLKtoSDOSelect.TabIndex = 214;
            this.comboBox_RCLKtoSDOSelect.Visible = false;
            // 
            // comboBox_GCLKtoSDOSelect
            // 
            this.comboBox_GCLKtoSDOSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCLKtoSDOSelect.FormattingEnabled = true;
            this.comboBox_GCLKtoSDOSelect.Location = new System.Drawing.Point(354, 542);
            this.comboBox_GCLKtoSDOSelect.Name = "comboBox_GCLKtoSDOSelect";
            this.comboBox_GCLKtoSDOSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GCLKtoSDOSelect.TabIndex = 215;
            this.comboBox_GCLKtoSDOSelect.Visible = false;
            // 
            // comboBox_BCLKtoSDOSelect
            // 
            this.comboBox_BCLKtoSDOSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCLKtoSDOSelect.FormattingEnabled = true;
            this.comboBox_BCLKtoSDOSelect.Location = new System.Drawing.Point(525, 542);
            this.comboBox_BCLKtoSDOSelect.Name = "comboBox_BCLKtoSDOSelect";
            this.comboBox_BCLKtoSDOSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BCLKtoSDOSelect.TabIndex = 216;
            this.comboBox_BCLKtoSDOSelect.Visible = false;
            // 
            // label_OEWidthSelect
            // 
            this.label_OEWidthSelect.AutoEllipsis = true;
            this.label_OEWidthSelect.Location = new System.Drawing.Point(21, 4);
            this.label_OEWidthSelect.Name = "label_OEWidthSelect";
            this.label_OEWidthSelect.Size = new System.Drawing.Size(105, 23);
            this.label_OEWidthSelect.TabIndex = 217;
            this.label_OEWidthSelect.Text = "低灰补偿：";
            // 
            // comboBox_ROEWidthSelect
            // 
            this.comboBox_ROEWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROEWidthSelect.FormattingEnabled = true;
            this.comboBox_ROEWidthSelect.Location = new System.Drawing.Point(157, 0);
            this.comboBox_ROEWidthSelect.Name = "comboBox_ROEWidthSelect";
            this.comboBox_ROEWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_ROEWidthSelect.TabIndex = 218;
            // 
            // comboBox_GOEWidthSelect
            // 
            this.comboBox_GOEWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOEWidthSelect.FormattingEnabled = true;
            this.comboBox_GOEWidthSelect.Location = new System.Drawing.Point(318, 0);
            this.comboBox_GOEWidthSelect.Name = "comboBox_GOEWidthSelect";
            this.comboBox_GOEWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GOEWidthSelect.TabIndex = 219;
            // 
            // comboBox_SYVOTIXWidthSelect
            // 
            this.comboBox_SYVOTIXWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SYVOTIXWidthSelect.FormattingEnabled = true;
            this.comboBox_SYVOTIXWidthSelect.Location = new System.Drawing.Point(500, 0);
            this.comboBox_SYVOTIXWidthSelect.Name = "comboBox_SYVOTIXWidthSelect";
            this.comboBox_SYVOTIXWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_SYVOTIXWidthSelect.TabIndex = 220;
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
            this.crystalButton_expert.Location = new System.Drawing.Point(17, 568);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(517, 568);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 222;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // checkBox_REnableSignalSelect
            // 
            this.checkBox_REnableSignalSelect.AutoEllipsis = true;
            this.checkBox_REnableSignalSelect.Location = new System.Drawing.Point(157, 0);
            this.checkBox_REnableSignalSelect.Name = "checkBox_REnableSignalSelect";
            this.checkBox_REnableSignalSelect.Size = new System.Drawing.Size(93, 23);
            this.checkBox_REnableSignalSelect.TabIndex = 223;
            this.checkBox_REnableSignalSelect.Text = "开启";
            this.checkBox_REnableSignalSelect.UseVisualStyleBackColor = true;
            this.checkBox_REnableSignalSelect.Visible = false;
            this.checkBox_REnableSignalSelect.CheckedChanged += new System.EventHandler(this.checkBox_REnableSignalSelect_CheckedChanged);
            // 
            // checkBox_GEnableSignalSelect
            // 
            this.checkBox_GEnableSignalSelect.AutoEllipsis = true;
            this.checkBox_GEnableSignalSelect.Location = new System.Drawing.Point(337, 10);
            this.checkBox_GEnableSignalSelect.Name = "checkBox_GEnableSignalSelect";
            this.checkBox_GEnableSignalSelect.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GEnableSignalSelect.TabIndex = 224;
            this.checkBox_GEnableSignalSelect.Text = "开启";
            this.checkBox_GEnableSignalSelect.UseVisualStyleBackColor = true;
            this.checkBox_GEnableSignalSelect.Visible = false;
            // 
            // checkBox_BEnableSignalSelect
            // 
            this.checkBox_BEnableSignalSelect.AutoEllipsis = true;
            this.checkBox_BEnableSignalSelect.Location = new System.Drawing.Point(509, 10);
            this.checkBox_BEnableSignalSelect.Name = "checkBox_BEnableSignalSelect";
            this.checkBox_BEnableSignalSelect.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BEnableSignalSelect.TabIndex = 225;
            this.checkBox_BEnableSignalSelect.Text = "开启";
            this.checkBox_BEnableSignalSelect.UseVisualStyleBackColor = true;
            this.checkBox_BEnableSignalSelect.Visible = false;
            // 
            // checkBox_RAMSignalSelect
            // 
            this.checkBox_RAMSignalSelect.AutoEllipsis = true;
            this.checkBox_RAMSignalSelect.Location = new System.Drawing.Point(191, 476);
            this.checkBox_RAMSignalSelect.Name = "checkBox_RAMSignalSelect";
            this.checkBox_RAMSignalSelect.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RAMSignalSelect.TabIndex = 226;
            this.checkBox_RAMSignalSelect.Text = "开启";
            this.checkBox_RAMSignalSelect.UseVisualStyleBackColor = true;
            this.checkBox_RAMSignalSelect.Visible = false;
            // 
            // checkBox_GAMSignalSelect
            // 
            this.checkBox_GAMSignalSelect.AutoEllipsis = true;
            this.checkBox_GAMSignalSelect.Location = new System.Drawing.Point(354, 476);
            this.checkBox_GAMSignalSelect.Name = "checkBox_GAMSignalSelect";
            this.checkBox_GAMSignalSelect.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GAMSignalSelect.TabIndex = 227;
            this.checkBox_GAMSignalSelect.Text = "开启";
            this.checkBox_GAMSignalSelect.UseVisualStyleBackColor = true;
            this.checkBox_GAMSignalSelect.Visible = false;
            // 
            // checkBox_BAMSignalSelect
            // 
            this.checkBox_BAMSignalSelect.AutoEllipsis = true;
            this.checkBox_BAMSignalSelect.Location = new System.Drawing.Point(526, 476);
            this.checkBox_BAMSignalSelect.Name = "checkBox_BAMSignalSelect";
            this.checkBox_BAMSignalSelect.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BAMSignalSelect.TabIndex = 228;
            this.checkBox_BAMSignalSelect.Text = "开启";
            this.checkBox_BAMSignalSelect.UseVisualStyleBackColor = true;
            this.checkBox_BAMSignalSelect.Visible = false;
            // 
            // label_DelayTime
            // 
            this.label_DelayTime.AutoEllipsis = true;
            this.label_DelayTime.Location = new System.Drawing.Point(26, 314);
            this.label_DelayTime.Name = "label_DelayTime";
            this.label_DelayTime.Size = new System.Drawing.Size(142, 23);
            this.label_DelayTime.TabIndex = 229;
            this.label_DelayTime.Text = "延时时间：";
            this.label_DelayTime.Visible = false;
            // 
            // comboBox_RDelayTime
            // 
            this.comboBox_RDelayTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RDelayTime.Enabled = false;
            this.comboBox_RDelayTime.FormattingEnabled = true;
            this.comboBox_RDelayTime.Location = new System.Drawing.Point(191, 311);
            this.comboBox_RDelayTime.Name = "comboBox_RDelayTime";
            this.comboBox_RDelayTime.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RDelayTime.TabIndex = 230;
            this.comboBox_RDelayTime.Visible = false;
            // 
            // comboBox_GDelayTime
            // 
            this.comboBox_GDelayTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GDelayTime.FormattingEnabled = true;
            this.comboBox_GDelayTime.Location = new System.Drawing.Point(354, 311);
            this.comboBox_GDelayTime.Name = "comboBox_GDelayTime";
            this.comboBox_GDelayTime.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GDelayTime.TabIndex = 231;
            this.comboBox_GDelayTime.Visible = false;
            // 
            // comboBox_BDelayTime
            // 
            this.comboBox_BDelayTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BDelayTime.FormattingEnabled = true;
            this.comboBox_BDelayTime.Location = new System.Drawing.Point(526, 311);
            this.comboBox_BDelayTime.Name = "comboBox_BDelayTime";
            this.comboBox_BDelayTime.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BDelayTime.TabIndex = 232;
            this.comboBox_BDelayTime.Visible = false;
            // 
            // panel_expert
            // 
            this.panel_expert.AutoSize = true;
            this.panel_expert.Controls.Add(this.groupBox_second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(15, 174);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(635, 388);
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
            this.groupBox_second.Location = new System.Drawing.Point(13, 189);
            this.groupBox_second.Name = "groupBox_second";
            this.groupBox_second.Size = new System.Drawing.Size(610, 178);
            this.groupBox_second.TabIndex = 300;
            this.groupBox_second.TabStop = false;
            this.groupBox_second.Text = "第二组寄存器";
            this.groupBox_second.Visible = false;
            // 
            // textBox_blueLowRegSecond
            // 
            this.textBox_blueLowRegSecond.Hexadecimal = true;
            this.textBox_blueLowRegSecond.Location = new System.Drawing.Point(305, 139);
            this.textBox_blueLowRegSecond.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_blueLowRegSecond.Name = "textBox_blueLowRegSecond";
            this.textBox_blueLowRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueLowRegSecond.TabIndex = 19;
            // 
            // textBox_blueHighRegSecond
            // 
            this.textBox_blueHighRegSecond.Hexadecimal = true;
            this.textBox_blueHighRegSecond.Location = new System.Drawing.Point(159, 139);
            this.textBox_blueHighRegSecond.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_blueHighRegSecond.Name = "textBox_blueHighRegSecond";
            this.textBox_blueHighRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueHighRegSecond.TabIndex = 18;
            this.textBox_blueHighRegSecond.Validated += new System.EventHandler(this.textBox_redHighRegSecond_Validated);
            // 
            // textBox_greenLowRegSecond
            // 
            this.textBox_greenLowRegSecond.Hexadecimal = true;
            this.textBox_greenLowRegSecond.Location = new System.Drawing.Point(305, 96);
            this.textBox_greenLowRegSecond.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_greenLowRegSecond.Name = "textBox_greenLowRegSecond";
            this.textBox_greenLowRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenLowRegSecond.TabIndex = 17;
            // 
            // textBox_greenHighRegSecond
            // 
            this.textBox_greenHighRegSecond.Hexadecimal = true;
            this.textBox_greenHighRegSecond.Location = new System.Drawing.Point(159, 97);
            this.textBox_greenHighRegSecond.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_greenHighRegSecond.Name = "textBox_greenHighRegSecond";
            this.textBox_greenHighRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenHighRegSecond.TabIndex = 16;
            this.textBox_greenHighRegSecond.Validated += new System.EventHandler(this.textBox_redHighRegSecond_Validated);
            // 
            // textBox_redLowRegSecond
            // 
            this.textBox_redLowRegSecond.Hexadecimal = true;
            this.textBox_redLowRegSecond.Location = new System.Drawing.Point(305, 52);
            this.textBox_redLowRegSecond.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_redLowRegSecond.Name = "textBox_redLowRegSecond";
            this.textBox_redLowRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_redLowRegSecond.TabIndex = 15;
            // 
            // textBox_redHighRegSecond
            // 
            this.textBox_redHighRegSecond.Hexadecimal = true;
            this.textBox_redHighRegSecond.Location = new System.Drawing.Point(159, 52);
            this.textBox_redHighRegSecond.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_redHighRegSecond.Name = "textBox_redHighRegSecond";
            this.textBox_redHighRegSecond.Size = new System.Drawing.Size(76, 21);
            this.textBox_redHighRegSecond.TabIndex = 14;
            this.textBox_redHighRegSecond.Validated += new System.EventHandler(this.textBox_redHighRegSecond_Validated);
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.Location = new System.Drawing.Point(305, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 20);
            this.label16.TabIndex = 5;
            this.label16.Text = "低字节(Hex)";
            // 
            // label17
            // 
            this.label17.AutoEllipsis = true;
            this.label17.Location = new System.Drawing.Point(159, 17);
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
            this.groupBox_first.Location = new System.Drawing.Point(13, 11);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(607, 172);
            this.groupBox_first.TabIndex = 299;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            this.groupBox_first.Visible = false;
            // 
            // textBox_blueLowRegFirst
            // 
            this.textBox_blueLowRegFirst.Hexadecimal = true;
            this.textBox_blueLowRegFirst.Location = new System.Drawing.Point(305, 140);
            this.textBox_blueLowRegFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_blueLowRegFirst.Name = "textBox_blueLowRegFirst";
            this.textBox_blueLowRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueLowRegFirst.TabIndex = 13;
            this.textBox_blueLowRegFirst.Validated += new System.EventHandler(this.textBox_blueHighRegFirst_Validated);
            // 
            // textBox_blueHighRegFirst
            // 
            this.textBox_blueHighRegFirst.Hexadecimal = true;
            this.textBox_blueHighRegFirst.Location = new System.Drawing.Point(159, 142);
            this.textBox_blueHighRegFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_blueHighRegFirst.Name = "textBox_blueHighRegFirst";
            this.textBox_blueHighRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueHighRegFirst.TabIndex = 12;
            this.textBox_blueHighRegFirst.Validated += new System.EventHandler(this.textBox_blueHighRegFirst_Validated);
            // 
            // textBox_greenLowRegFirst
            // 
            this.textBox_greenLowRegFirst.Hexadecimal = true;
            this.textBox_greenLowRegFirst.Location = new System.Drawing.Point(305, 95);
            this.textBox_greenLowRegFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_greenLowRegFirst.Name = "textBox_greenLowRegFirst";
            this.textBox_greenLowRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenLowRegFirst.TabIndex = 11;
            this.textBox_greenLowRegFirst.Validated += new System.EventHandler(this.textBox_blueHighRegFirst_Validated);
            // 
            // textBox_greenHighRegFirst
            // 
            this.textBox_greenHighRegFirst.Hexadecimal = true;
            this.textBox_greenHighRegFirst.Location = new System.Drawing.Point(159, 94);
            this.textBox_greenHighRegFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_greenHighRegFirst.Name = "textBox_greenHighRegFirst";
            this.textBox_greenHighRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenHighRegFirst.TabIndex = 10;
            this.textBox_greenHighRegFirst.Validated += new System.EventHandler(this.textBox_blueHighRegFirst_Validated);
            // 
            // textBox_redLowRegFirst
            // 
            this.textBox_redLowRegFirst.Hexadecimal = true;
            this.textBox_redLowRegFirst.Location = new System.Drawing.Point(305, 47);
            this.textBox_redLowRegFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_redLowRegFirst.Name = "textBox_redLowRegFirst";
            this.textBox_redLowRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_redLowRegFirst.TabIndex = 9;
            this.textBox_redLowRegFirst.Validated += new System.EventHandler(this.textBox_blueHighRegFirst_Validated);
            // 
            // textBox_redHighRegFirst
            // 
            this.textBox_redHighRegFirst.Hexadecimal = true;
            this.textBox_redHighRegFirst.Location = new System.Drawing.Point(159, 49);
            this.textBox_redHighRegFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.textBox_redHighRegFirst.Name = "textBox_redHighRegFirst";
            this.textBox_redHighRegFirst.Size = new System.Drawing.Size(76, 21);
            this.textBox_redHighRegFirst.TabIndex = 8;
            this.textBox_redHighRegFirst.Validated += new System.EventHandler(this.textBox_blueHighRegFirst_Validated);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(305, 17);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(85, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(159, 17);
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
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(167, 567);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultValue.TabIndex = 234;
            this.crystalButton_DefaultValue.Text = "默认值";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.crystalButton_DefaultValue_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_OEWidthSelect);
            this.panel1.Controls.Add(this.comboBox_SYVOTIXWidthSelect);
            this.panel1.Controls.Add(this.comboBox_GOEWidthSelect);
            this.panel1.Controls.Add(this.checkBox_GEnableSignalSelect);
            this.panel1.Controls.Add(this.comboBox_ROEWidthSelect);
            this.panel1.Controls.Add(this.checkBox_REnableSignalSelect);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label_EnableSignalSelect);
            this.panel1.Controls.Add(this.checkBox_BEnableSignalSelect);
            this.panel1.Location = new System.Drawing.Point(15, 210);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 226);
            this.panel1.TabIndex = 301;
            // 
            // panel_BadPoints
            // 
            this.panel_BadPoints.Controls.Add(this.crystalButton_SetConfig);
            this.panel_BadPoints.Controls.Add(this.checkBox_SetConfig);
            this.panel_BadPoints.Location = new System.Drawing.Point(15, 173);
            this.panel_BadPoints.Name = "panel_BadPoints";
            this.panel_BadPoints.Size = new System.Drawing.Size(626, 100);
            this.panel_BadPoints.TabIndex = 306;
            this.panel_BadPoints.Visible = false;
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 3;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(358, 11);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_SetConfig.TabIndex = 306;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_BadPoints_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(113, 14);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(156, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_BadPoints_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 135);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(691, 219);
            this.panel2.TabIndex = 302;
            // 
            // label_BlankingMode
            // 
            this.label_BlankingMode.AutoEllipsis = true;
            this.label_BlankingMode.Location = new System.Drawing.Point(23, 19);
            this.label_BlankingMode.Name = "label_BlankingMode";
            this.label_BlankingMode.Size = new System.Drawing.Size(70, 20);
            this.label_BlankingMode.TabIndex = 302;
            this.label_BlankingMode.Text = "消隐模式:";
            this.label_BlankingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BlankingMode
            // 
            this.comboBox_BlankingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlankingMode.FormattingEnabled = true;
            this.comboBox_BlankingMode.Location = new System.Drawing.Point(103, 19);
            this.comboBox_BlankingMode.Name = "comboBox_BlankingMode";
            this.comboBox_BlankingMode.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BlankingMode.TabIndex = 303;
            this.comboBox_BlankingMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_BlankingMode_SelectedIndexChanged);
            // 
            // checkBox_HandUpdata
            // 
            this.checkBox_HandUpdata.AutoEllipsis = true;
            this.checkBox_HandUpdata.Location = new System.Drawing.Point(434, 16);
            this.checkBox_HandUpdata.Name = "checkBox_HandUpdata";
            this.checkBox_HandUpdata.Size = new System.Drawing.Size(80, 20);
            this.checkBox_HandUpdata.TabIndex = 304;
            this.checkBox_HandUpdata.Text = "开启";
            this.checkBox_HandUpdata.UseVisualStyleBackColor = true;
            this.checkBox_HandUpdata.CheckedChanged += new System.EventHandler(this.checkBox_HandUpdata_CheckedChanged);
            // 
            // label_HandUpdata
            // 
            this.label_HandUpdata.AutoEllipsis = true;
            this.label_HandUpdata.Location = new System.Drawing.Point(332, 19);
            this.label_HandUpdata.Name = "label_HandUpdata";
            this.label_HandUpdata.Size = new System.Drawing.Size(99, 20);
            this.label_HandUpdata.TabIndex = 305;
            this.label_HandUpdata.Text = "手动调节参数：";
            // 
            // label_ROEWidth
            // 
            this.label_ROEWidth.BackColor = System.Drawing.Color.Red;
            this.label_ROEWidth.Location = new System.Drawing.Point(197, 182);
            this.label_ROEWidth.Name = "label_ROEWidth";
            this.label_ROEWidth.Size = new System.Drawing.Size(29, 25);
            this.label_ROEWidth.TabIndex = 306;
            this.label_ROEWidth.Tag = "";
            this.label_ROEWidth.Text = "R";
            this.label_ROEWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GOEWidth
            // 
            this.label_GOEWidth.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GOEWidth.Location = new System.Drawing.Point(352, 182);
            this.label_GOEWidth.Name = "label_GOEWidth";
            this.label_GOEWidth.Size = new System.Drawing.Size(29, 25);
            this.label_GOEWidth.TabIndex = 307;
            this.label_GOEWidth.Tag = "";
            this.label_GOEWidth.Text = "G";
            this.label_GOEWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SYVOTIXWidth
            // 
            this.label_SYVOTIXWidth.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_SYVOTIXWidth.Location = new System.Drawing.Point(533, 182);
            this.label_SYVOTIXWidth.Name = "label_SYVOTIXWidth";
            this.label_SYVOTIXWidth.Size = new System.Drawing.Size(29, 25);
            this.label_SYVOTIXWidth.TabIndex = 308;
            this.label_SYVOTIXWidth.Tag = "";
            this.label_SYVOTIXWidth.Text = "B";
            this.label_SYVOTIXWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_ICN2038SExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.panel_BadPoints);
            this.Controls.Add(this.label_SYVOTIXWidth);
            this.Controls.Add(this.label_GOEWidth);
            this.Controls.Add(this.label_ROEWidth);
            this.Controls.Add(this.label_HandUpdata);
            this.Controls.Add(this.checkBox_HandUpdata);
            this.Controls.Add(this.comboBox_BlankingMode);
            this.Controls.Add(this.label_BlankingMode);
            this.Controls.Add(this.comboBox_BDelayTime);
            this.Controls.Add(this.comboBox_GDelayTime);
            this.Controls.Add(this.comboBox_RDelayTime);
            this.Controls.Add(this.label_DelayTime);
            this.Controls.Add(this.checkBox_BAMSignalSelect);
            this.Controls.Add(this.checkBox_GAMSignalSelect);
            this.Controls.Add(this.comboBox_BAMSelect);
            this.Controls.Add(this.label_OESignalSelect);
            this.Controls.Add(this.comboBox_SYVOTIXSignalSelect);
            this.Controls.Add(this.comboBox_GOESignalSelect);
            this.Controls.Add(this.comboBox_ROESignalSelect);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox_WhiteBalance);
            this.Controls.Add(this.groupBox_CurrentPoint);
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.groupBox_ConstantCurrent);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.label16_BlankingSignalSelect);
            this.Controls.Add(this.checkBox_RAMSignalSelect);
            this.Controls.Add(this.comboBox_BCLKtoSDOSelect);
            this.Controls.Add(this.comboBox_GCLKtoSDOSelect);
            this.Controls.Add(this.comboBox_RCLKtoSDOSelect);
            this.Controls.Add(this.label_CLKtoSDOSelect);
            this.Controls.Add(this.comboBox_BCurrentRangSelect);
            this.Controls.Add(this.comboBox_GCurrentRangSelect);
            this.Controls.Add(this.comboBox_RCurrentRangSelect);
            this.Controls.Add(this.label_CurrentRangSelect);
            this.Controls.Add(this.label_AMSignalSelect);
            this.Controls.Add(this.comboBox_GAMSelect);
            this.Controls.Add(this.comboBox_RAMSelect);
            this.Controls.Add(this.label_AMSelect);
            this.Controls.Add(this.comboBox_BLATCHSelect);
            this.Controls.Add(this.comboBox_GLATCHSelect);
            this.Controls.Add(this.comboBox_RLATCHSelect);
            this.Controls.Add(this.label_LATCHSelect);
            this.Controls.Add(this.comboBox_BFallingTimeSelect);
            this.Controls.Add(this.comboBox_GFallingTimeSelect);
            this.Controls.Add(this.comboBox_RFallingTimeSelect);
            this.Controls.Add(this.label_FallingTimeSelect);
            this.Controls.Add(this.comboBox_BBlankingSignalSelect);
            this.Controls.Add(this.comboBox_GBlankingSignalSelect);
            this.Controls.Add(this.comboBox_RBlankingSignalSelect);
            this.Name = "UC_ICN2038SExtend";
            this.Size = new System.Drawing.Size(688, 600);
            this.Load += new System.EventHandler(this.UC_ICN2038SExtend_Load);
            this.groupBox_WhiteBalance.ResumeLayout(false);
            this.groupBox_WhiteBalance.PerformLayout();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox_CurrentPoint.ResumeLayout(false);
            this.groupBox_ConstantCurrent.ResumeLayout(false);
            this.groupBox_ConstantCurrent.PerformLayout();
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
            this.panel1.ResumeLayout(false);
            this.panel_BadPoints.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_WhiteBalance;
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
        private System.Windows.Forms.GroupBox groupBox_CurrentPoint;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox_ConstantCurrent;
        private System.Windows.Forms.CheckBox checkBox_ConstantCurrent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.HScrollBar hScrollBar_BConstantCurrent;
        private System.Windows.Forms.HScrollBar hScrollBar_GConstantCurrent;
        private System.Windows.Forms.HScrollBar hScrollBar_RConstantCurrent;
        private System.Windows.Forms.Label label16_BlankingSignalSelect;
        private System.Windows.Forms.Label label_OESignalSelect;
        private System.Windows.Forms.Label label_EnableSignalSelect;
        private System.Windows.Forms.Label label_FallingTimeSelect;
        private System.Windows.Forms.Label label_LATCHSelect;
        private System.Windows.Forms.Label label_AMSelect;
        private System.Windows.Forms.ComboBox comboBox_BAMSelect;
        private System.Windows.Forms.ComboBox comboBox_GAMSelect;
        private System.Windows.Forms.ComboBox comboBox_RAMSelect;
        private System.Windows.Forms.Label label_AMSignalSelect;
        private System.Windows.Forms.Label label_CurrentRangSelect;
        private System.Windows.Forms.ComboBox comboBox_BCurrentRangSelect;
        private System.Windows.Forms.ComboBox comboBox_GCurrentRangSelect;
        private System.Windows.Forms.ComboBox comboBox_RCurrentRangSelect;
        private System.Windows.Forms.Label label_CLKtoSDOSelect;
        private System.Windows.Forms.ComboBox comboBox_BCLKtoSDOSelect;
        private System.Windows.Forms.ComboBox comboBox_GCLKtoSDOSelect;
        private System.Windows.Forms.ComboBox comboBox_RCLKtoSDOSelect;
        private System.Windows.Forms.Label label_OEWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_SYVOTIXWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_GOEWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_ROEWidthSelect;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.CheckBox checkBox_BEnableSignalSelect;
        private System.Windows.Forms.CheckBox checkBox_GEnableSignalSelect;
        private System.Windows.Forms.CheckBox checkBox_REnableSignalSelect;
        private System.Windows.Forms.CheckBox checkBox_RAMSignalSelect;
        private System.Windows.Forms.CheckBox checkBox_GAMSignalSelect;
        private System.Windows.Forms.CheckBox checkBox_BAMSignalSelect;
        private System.Windows.Forms.Label label_DelayTime;
        private System.Windows.Forms.ComboBox comboBox_RDelayTime;
        private System.Windows.Forms.ComboBox comboBox_GDelayTime;
        private System.Windows.Forms.ComboBox comboBox_BDelayTime;
        private System.Windows.Forms.Label label_SYVOTIXWidth;
        private System.Windows.Forms.Label label_GOEWidth;
        private System.Windows.Forms.Label label_ROEWidth;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.Label label_HandUpdata;
        private System.Windows.Forms.CheckBox checkBox_HandUpdata;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_BlankingMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlankingMode;
        private System.Windows.Forms.Panel panel2;
        private Nova.Control.FloatNumberTextbox textBox_BlueWhiteBalance;
        private Nova.Control.FloatNumberTextbox textBox_GreenWhiteBalance;
        private Nova.Control.FloatNumberTextbox textBox_RedWhiteBalance;
        private System.Windows.Forms.ComboBox comboBox_BLATCHSelect;
        private System.Windows.Forms.ComboBox comboBox_GLATCHSelect;
        private System.Windows.Forms.ComboBox comboBox_RLATCHSelect;
        private System.Windows.Forms.ComboBox comboBox_BFallingTimeSelect;
        private System.Windows.Forms.ComboBox comboBox_GFallingTimeSelect;
        private System.Windows.Forms.ComboBox comboBox_RFallingTimeSelect;
        private System.Windows.Forms.ComboBox comboBox_BBlankingSignalSelect;
        private System.Windows.Forms.ComboBox comboBox_GBlankingSignalSelect;
        private System.Windows.Forms.ComboBox comboBox_RBlankingSignalSelect;
        private System.Windows.Forms.ComboBox comboBox_SYVOTIXSignalSelect;
        private System.Windows.Forms.ComboBox comboBox_GOESignalSelect;
        private System.Windows.Forms.ComboBox comboBox_ROESignalSelect;
        private System.Windows.Forms.ComboBox comboBox_BGainPoint;
        private System.Windows.Forms.ComboBox comboBox_GGainPoint;
        private System.Windows.Forms.ComboBox comboBox_RGainPoint;
        private System.Windows.Forms.TextBox textBox_BConstantCurrent;
        private System.Windows.Forms.TextBox textBox_GConstantCurrent;
        private System.Windows.Forms.TextBox textBox_RConstantCurrent;
        private Nova.Control.CrystalButton crystalButton_DefaultValue;
        private System.Windows.Forms.NumericUpDown textBox_blueLowRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_blueHighRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_greenLowRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_greenHighRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_redLowRegSecond;
        private System.Windows.Forms.NumericUpDown textBox_redHighRegSecond;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown textBox_blueLowRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_blueHighRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_greenLowRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_greenHighRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_redLowRegFirst;
        private System.Windows.Forms.NumericUpDown textBox_redHighRegFirst;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.GroupBox groupBox_second;
        private System.Windows.Forms.GroupBox groupBox_first;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Panel panel_BadPoints;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;

    }
}
