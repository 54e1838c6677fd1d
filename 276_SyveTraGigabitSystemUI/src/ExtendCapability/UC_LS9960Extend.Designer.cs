namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_LS9960Extend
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
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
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
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.crystalButton_redJumpRight = new Nova.Control.CrystalButton();
            this.textBox_redJump = new System.Windows.Forms.TextBox();
            this.textBox_greenJump = new System.Windows.Forms.TextBox();
            this.crystalButton_greenJumpRight = new Nova.Control.CrystalButton();
            this.textBox_blueJump = new System.Windows.Forms.TextBox();
            this.crystalButton_blueJumpRight = new Nova.Control.CrystalButton();
            this.crystalButton_blueJumpLeft = new Nova.Control.CrystalButton();
            this.crystalButton_greenJumpLeft = new Nova.Control.CrystalButton();
            this.crystalButton_redJumpLeft = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_BluePhase = new System.Windows.Forms.Label();
            this.label_GreenPhase = new System.Windows.Forms.Label();
            this.label_RedPhase = new System.Windows.Forms.Label();
            this.label_RedPhaseLimit = new System.Windows.Forms.Label();
            this.label_GcolLimit = new System.Windows.Forms.Label();
            this.label_BcolLimit = new System.Windows.Forms.Label();
            this.label_ConpensateLimit = new System.Windows.Forms.Label();
            this.label_ConpenSation = new System.Windows.Forms.Label();
            this.numericUpDown_Rcol = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Bcol = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Gcol = new System.Windows.Forms.NumericUpDown();
            this.scanComb = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.rgbSeq = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label_FirstB = new System.Windows.Forms.Label();
            this.label_FirstG = new System.Windows.Forms.Label();
            this.label_FirstR = new System.Windows.Forms.Label();
            this.label_mode_blklLimit = new System.Windows.Forms.Label();
            this.label_vol_blklLimit = new System.Windows.Forms.Label();
            this.label_mode_blkl = new System.Windows.Forms.Label();
            this.label_vol_blkl = new System.Windows.Forms.Label();
            this.label_minPulseBLimit = new System.Windows.Forms.Label();
            this.label_minPulseGLimit = new System.Windows.Forms.Label();
            this.label_minPulseRLimit = new System.Windows.Forms.Label();
            this.label_BlueMinWidth = new System.Windows.Forms.Label();
            this.label_GreenMinWidth = new System.Windows.Forms.Label();
            this.label_RedMinWidth = new System.Windows.Forms.Label();
            this.label_ICNumber = new System.Windows.Forms.Label();
            this.label_view = new System.Windows.Forms.Label();
            this.label_pllModeLimit = new System.Windows.Forms.Label();
            this.label_coefficient = new System.Windows.Forms.Label();
            this.label_colBankingModeLimit = new System.Windows.Forms.Label();
            this.label_BlankingMod = new System.Windows.Forms.Label();
            this.label_VersionNumber = new System.Windows.Forms.Label();
            this.m_nVersion = new System.Windows.Forms.TextBox();
            this.minPulseR = new System.Windows.Forms.NumericUpDown();
            this.minPulseG = new System.Windows.Forms.NumericUpDown();
            this.minPulseB = new System.Windows.Forms.NumericUpDown();
            this.vol_blkl = new System.Windows.Forms.NumericUpDown();
            this.mode_blkl = new System.Windows.Forms.NumericUpDown();
            this.colBankingMode = new System.Windows.Forms.NumericUpDown();
            this.pllMode = new System.Windows.Forms.NumericUpDown();
            this.textBox1 = new System.Windows.Forms.NumericUpDown();
            this.blkIC = new System.Windows.Forms.NumericUpDown();
            this.FirstR = new System.Windows.Forms.NumericUpDown();
            this.FirstG = new System.Windows.Forms.NumericUpDown();
            this.FirstB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LookTable = new System.Windows.Forms.NumericUpDown();
            this.label_LookTableLimit = new System.Windows.Forms.Label();
            this.label_LookTable = new System.Windows.Forms.Label();
            this.label_PreVoltageRed = new System.Windows.Forms.Label();
            this.label_PreVoltageGreen = new System.Windows.Forms.Label();
            this.label_PreVoltageBlue = new System.Windows.Forms.Label();
            this.numericUpDown_PreVoltageRed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreVoltageGreen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreVoltageBlue = new System.Windows.Forms.NumericUpDown();
            this.label_PreVoltageRedLimit = new System.Windows.Forms.Label();
            this.label_PreVoltageGreenLimit = new System.Windows.Forms.Label();
            this.label_PreVoltageBlueLimit = new System.Windows.Forms.Label();
            this.label_cutTime = new System.Windows.Forms.Label();
            this.label_lowPower = new System.Windows.Forms.Label();
            this.comboBox_LowPower = new System.Windows.Forms.ComboBox();
            this.numericUpDown_cutTime = new System.Windows.Forms.NumericUpDown();
            this.checkBox_96Port = new System.Windows.Forms.CheckBox();
            this.groupBox_Gain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rcol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bcol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gcol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPulseR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPulseG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPulseB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vol_blkl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mode_blkl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colBankingMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pllMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blkIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LookTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreVoltageRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreVoltageGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreVoltageBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cutTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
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
            this.groupBox_Gain.Location = new System.Drawing.Point(0, 323);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(695, 130);
            this.groupBox_Gain.TabIndex = 89;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(64, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(675, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(675, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(675, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(625, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(624, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(45, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(625, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(21, 25);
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
            this.label_GGain.Size = new System.Drawing.Size(21, 25);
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
            this.label_RGain.Size = new System.Drawing.Size(21, 25);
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
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(581, 20);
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
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(581, 20);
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
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(582, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_blueChip.Location = new System.Drawing.Point(4, 96);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(47, 20);
            this.label_blueChip.TabIndex = 92;
            this.label_blueChip.Text = "B芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_greenChip.Location = new System.Drawing.Point(4, 53);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(47, 20);
            this.label_greenChip.TabIndex = 91;
            this.label_greenChip.Text = "G芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_redChip.Location = new System.Drawing.Point(4, 10);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(47, 20);
            this.label_redChip.TabIndex = 90;
            this.label_redChip.Text = "R芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_redJumpRight
            // 
            this.crystalButton_redJumpRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_redJumpRight.AutoEllipsis = true;
            this.crystalButton_redJumpRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_redJumpRight.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_redJumpRight.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_redJumpRight.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_redJumpRight.ButtonCornorRadius = 3;
            this.crystalButton_redJumpRight.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_redJumpRight.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_redJumpRight.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_redJumpRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_redJumpRight.IsButtonFoucs = false;
            this.crystalButton_redJumpRight.Location = new System.Drawing.Point(145, 10);
            this.crystalButton_redJumpRight.Name = "crystalButton_redJumpRight";
            this.crystalButton_redJumpRight.Size = new System.Drawing.Size(68, 24);
            this.crystalButton_redJumpRight.TabIndex = 94;
            this.crystalButton_redJumpRight.Text = "去正跳";
            this.crystalButton_redJumpRight.Transparency = 50;
            this.crystalButton_redJumpRight.UseVisualStyleBackColor = false;
            this.crystalButton_redJumpRight.Click += new System.EventHandler(this.crystalButton_redJumpRight_Click);
            // 
            // textBox_redJump
            // 
            this.textBox_redJump.Enabled = false;
            this.textBox_redJump.Location = new System.Drawing.Point(57, 13);
            this.textBox_redJump.Name = "textBox_redJump";
            this.textBox_redJump.Size = new System.Drawing.Size(76, 21);
            this.textBox_redJump.TabIndex = 95;
            // 
            // textBox_greenJump
            // 
            this.textBox_greenJump.Enabled = false;
            this.textBox_greenJump.Location = new System.Drawing.Point(57, 52);
            this.textBox_greenJump.Name = "textBox_greenJump";
            this.textBox_greenJump.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenJump.TabIndex = 97;
            // 
            // crystalButton_greenJumpRight
            // 
            this.crystalButton_greenJumpRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_greenJumpRight.AutoEllipsis = true;
            this.crystalButton_greenJumpRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_greenJumpRight.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_greenJumpRight.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_greenJumpRight.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_greenJumpRight.ButtonCornorRadius = 3;
            this.crystalButton_greenJumpRight.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_greenJumpRight.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_greenJumpRight.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_greenJumpRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_greenJumpRight.IsButtonFoucs = false;
            this.crystalButton_greenJumpRight.Location = new System.Drawing.Point(145, 51);
            this.crystalButton_greenJumpRight.Name = "crystalButton_greenJumpRight";
            this.crystalButton_greenJumpRight.Size = new System.Drawing.Size(68, 24);
            this.crystalButton_greenJumpRight.TabIndex = 96;
            this.crystalButton_greenJumpRight.Text = "去正跳";
            this.crystalButton_greenJumpRight.Transparency = 50;
            this.crystalButton_greenJumpRight.UseVisualStyleBackColor = false;
            this.crystalButton_greenJumpRight.Click += new System.EventHandler(this.crystalButton_greenJumpRight_Click);
            // 
            // textBox_blueJump
            // 
            this.textBox_blueJump.Enabled = false;
            this.textBox_blueJump.Location = new System.Drawing.Point(57, 95);
            this.textBox_blueJump.Name = "textBox_blueJump";
            this.textBox_blueJump.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueJump.TabIndex = 99;
            // 
            // crystalButton_blueJumpRight
            // 
            this.crystalButton_blueJumpRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_blueJumpRight.AutoEllipsis = true;
            this.crystalButton_blueJumpRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_blueJumpRight.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_blueJumpRight.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_blueJumpRight.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_blueJumpRight.ButtonCornorRadius = 3;
            this.crystalButton_blueJumpRight.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_blueJumpRight.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_blueJumpRight.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_blueJumpRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_blueJumpRight.IsButtonFoucs = false;
            this.crystalButton_blueJumpRight.Location = new System.Drawing.Point(145, 93);
            this.crystalButton_blueJumpRight.Name = "crystalButton_blueJumpRight";
            this.crystalButton_blueJumpRight.Size = new System.Drawing.Size(68, 24);
            this.crystalButton_blueJumpRight.TabIndex = 98;
            this.crystalButton_blueJumpRight.Text = "去正跳";
            this.crystalButton_blueJumpRight.Transparency = 50;
            this.crystalButton_blueJumpRight.UseVisualStyleBackColor = false;
            this.crystalButton_blueJumpRight.Click += new System.EventHandler(this.crystalButton_blueJumpRight_Click);
            // 
            // crystalButton_blueJumpLeft
            // 
            this.crystalButton_blueJumpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_blueJumpLeft.AutoEllipsis = true;
            this.crystalButton_blueJumpLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_blueJumpLeft.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_blueJumpLeft.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_blueJumpLeft.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_blueJumpLeft.ButtonCornorRadius = 3;
            this.crystalButton_blueJumpLeft.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_blueJumpLeft.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_blueJumpLeft.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_blueJumpLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_blueJumpLeft.IsButtonFoucs = false;
            this.crystalButton_blueJumpLeft.Location = new System.Drawing.Point(224, 93);
            this.crystalButton_blueJumpLeft.Name = "crystalButton_blueJumpLeft";
            this.crystalButton_blueJumpLeft.Size = new System.Drawing.Size(70, 24);
            this.crystalButton_blueJumpLeft.TabIndex = 104;
            this.crystalButton_blueJumpLeft.Text = "去反跳";
            this.crystalButton_blueJumpLeft.Transparency = 50;
            this.crystalButton_blueJumpLeft.UseVisualStyleBackColor = false;
            this.crystalButton_blueJumpLeft.Click += new System.EventHandler(this.crystalButton_blueJumpLeft_Click);
            // 
            // crystalButton_greenJumpLeft
            // 
            this.crystalButton_greenJumpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_greenJumpLeft.AutoEllipsis = true;
            this.crystalButton_greenJumpLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_greenJumpLeft.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_greenJumpLeft.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_greenJumpLeft.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_greenJumpLeft.ButtonCornorRadius = 3;
            this.crystalButton_greenJumpLeft.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_greenJumpLeft.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_greenJumpLeft.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_greenJumpLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_greenJumpLeft.IsButtonFoucs = false;
            this.crystalButton_greenJumpLeft.Location = new System.Drawing.Point(224, 51);
            this.crystalButton_greenJumpLeft.Name = "crystalButton_greenJumpLeft";
            this.crystalButton_greenJumpLeft.Size = new System.Drawing.Size(70, 24);
            this.crystalButton_greenJumpLeft.TabIndex = 102;
            this.crystalButton_greenJumpLeft.Text = "去反跳";
            this.crystalButton_greenJumpLeft.Transparency = 50;
            this.crystalButton_greenJumpLeft.UseVisualStyleBackColor = false;
            this.crystalButton_greenJumpLeft.Click += new System.EventHandler(this.crystalButton_greenJumpLeft_Click);
            // 
            // crystalButton_redJumpLeft
            // 
            this.crystalButton_redJumpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_redJumpLeft.AutoEllipsis = true;
            this.crystalButton_redJumpLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_redJumpLeft.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_redJumpLeft.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_redJumpLeft.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_redJumpLeft.ButtonCornorRadius = 3;
            this.crystalButton_redJumpLeft.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_redJumpLeft.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_redJumpLeft.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_redJumpLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_redJumpLeft.IsButtonFoucs = false;
            this.crystalButton_redJumpLeft.Location = new System.Drawing.Point(224, 10);
            this.crystalButton_redJumpLeft.Name = "crystalButton_redJumpLeft";
            this.crystalButton_redJumpLeft.Size = new System.Drawing.Size(70, 24);
            this.crystalButton_redJumpLeft.TabIndex = 100;
            this.crystalButton_redJumpLeft.Text = "去反跳";
            this.crystalButton_redJumpLeft.Transparency = 50;
            this.crystalButton_redJumpLeft.UseVisualStyleBackColor = false;
            this.crystalButton_redJumpLeft.Click += new System.EventHandler(this.crystalButton_redJumpLeft_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(615, 461);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_SewndData.TabIndex = 108;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Visible = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_BluePhase
            // 
            this.label_BluePhase.AutoEllipsis = true;
            this.label_BluePhase.Location = new System.Drawing.Point(4, 226);
            this.label_BluePhase.Name = "label_BluePhase";
            this.label_BluePhase.Size = new System.Drawing.Size(60, 20);
            this.label_BluePhase.TabIndex = 111;
            this.label_BluePhase.Text = "蓝列相位";
            this.label_BluePhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GreenPhase
            // 
            this.label_GreenPhase.AutoEllipsis = true;
            this.label_GreenPhase.Location = new System.Drawing.Point(4, 190);
            this.label_GreenPhase.Name = "label_GreenPhase";
            this.label_GreenPhase.Size = new System.Drawing.Size(60, 20);
            this.label_GreenPhase.TabIndex = 110;
            this.label_GreenPhase.Text = "绿列相位";
            this.label_GreenPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RedPhase
            // 
            this.label_RedPhase.AutoEllipsis = true;
            this.label_RedPhase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RedPhase.Location = new System.Drawing.Point(4, 158);
            this.label_RedPhase.Name = "label_RedPhase";
            this.label_RedPhase.Size = new System.Drawing.Size(60, 20);
            this.label_RedPhase.TabIndex = 109;
            this.label_RedPhase.Text = "红列相位";
            this.label_RedPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RedPhaseLimit
            // 
            this.label_RedPhaseLimit.AutoEllipsis = true;
            this.label_RedPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RedPhaseLimit.Location = new System.Drawing.Point(139, 160);
            this.label_RedPhaseLimit.Name = "label_RedPhaseLimit";
            this.label_RedPhaseLimit.Size = new System.Drawing.Size(42, 20);
            this.label_RedPhaseLimit.TabIndex = 115;
            this.label_RedPhaseLimit.Text = "(0-3)";
            this.label_RedPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GcolLimit
            // 
            this.label_GcolLimit.AutoEllipsis = true;
            this.label_GcolLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GcolLimit.Location = new System.Drawing.Point(139, 192);
            this.label_GcolLimit.Name = "label_GcolLimit";
            this.label_GcolLimit.Size = new System.Drawing.Size(42, 20);
            this.label_GcolLimit.TabIndex = 116;
            this.label_GcolLimit.Text = "(0-3)";
            this.label_GcolLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BcolLimit
            // 
            this.label_BcolLimit.AutoEllipsis = true;
            this.label_BcolLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_BcolLimit.Location = new System.Drawing.Point(139, 227);
            this.label_BcolLimit.Name = "label_BcolLimit";
            this.label_BcolLimit.Size = new System.Drawing.Size(42, 20);
            this.label_BcolLimit.TabIndex = 117;
            this.label_BcolLimit.Text = "(0-3)";
            this.label_BcolLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConpensateLimit
            // 
            this.label_ConpensateLimit.AutoEllipsis = true;
            this.label_ConpensateLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ConpensateLimit.Location = new System.Drawing.Point(137, 259);
            this.label_ConpensateLimit.Name = "label_ConpensateLimit";
            this.label_ConpensateLimit.Size = new System.Drawing.Size(54, 20);
            this.label_ConpensateLimit.TabIndex = 120;
            this.label_ConpensateLimit.Text = "(-31-31)";
            this.label_ConpensateLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.AutoEllipsis = true;
            this.label_ConpenSation.Location = new System.Drawing.Point(3, 258);
            this.label_ConpenSation.Name = "label_ConpenSation";
            this.label_ConpenSation.Size = new System.Drawing.Size(60, 20);
            this.label_ConpenSation.TabIndex = 118;
            this.label_ConpenSation.Text = "补偿";
            this.label_ConpenSation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Rcol
            // 
            this.numericUpDown_Rcol.Location = new System.Drawing.Point(71, 160);
            this.numericUpDown_Rcol.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_Rcol.Name = "numericUpDown_Rcol";
            this.numericUpDown_Rcol.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_Rcol.TabIndex = 121;
            this.numericUpDown_Rcol.ValueChanged += new System.EventHandler(this.numericUpDown_Rcol_ValueChanged);
            // 
            // numericUpDown_Bcol
            // 
            this.numericUpDown_Bcol.Location = new System.Drawing.Point(71, 228);
            this.numericUpDown_Bcol.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_Bcol.Name = "numericUpDown_Bcol";
            this.numericUpDown_Bcol.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_Bcol.TabIndex = 122;
            this.numericUpDown_Bcol.ValueChanged += new System.EventHandler(this.numericUpDown_Bcol_ValueChanged);
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(71, 261);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_Conpensate.Minimum = new decimal(new int[] {
            31,
            0,
            0,
            -2147483648});
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_Conpensate.TabIndex = 123;
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler(this.numericUpDown_Conpensate_ValueChanged);
            // 
            // numericUpDown_Gcol
            // 
            this.numericUpDown_Gcol.Location = new System.Drawing.Point(71, 194);
            this.numericUpDown_Gcol.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_Gcol.Name = "numericUpDown_Gcol";
            this.numericUpDown_Gcol.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_Gcol.TabIndex = 124;
            this.numericUpDown_Gcol.ValueChanged += new System.EventHandler(this.numericUpDown_Gcol_ValueChanged);
            // 
            // scanComb
            // 
            this.scanComb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scanComb.FormattingEnabled = true;
            this.scanComb.Location = new System.Drawing.Point(647, 12);
            this.scanComb.Name = "scanComb";
            this.scanComb.Size = new System.Drawing.Size(49, 20);
            this.scanComb.TabIndex = 126;
            this.scanComb.Visible = false;
            this.scanComb.SelectedIndexChanged += new System.EventHandler(this.scanComb_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Location = new System.Drawing.Point(581, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 20);
            this.label8.TabIndex = 125;
            this.label8.Text = "扫描数";
            this.label8.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoEllipsis = true;
            this.label44.Location = new System.Drawing.Point(581, 58);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(60, 20);
            this.label44.TabIndex = 127;
            this.label44.Text = "Gamma步长";
            this.label44.Visible = false;
            // 
            // rgbSeq
            // 
            this.rgbSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rgbSeq.FormattingEnabled = true;
            this.rgbSeq.Location = new System.Drawing.Point(647, 91);
            this.rgbSeq.Name = "rgbSeq";
            this.rgbSeq.Size = new System.Drawing.Size(49, 20);
            this.rgbSeq.TabIndex = 131;
            this.rgbSeq.Visible = false;
            this.rgbSeq.SelectedIndexChanged += new System.EventHandler(this.rgbSeq_SelectedIndexChanged);
            // 
            // label39
            // 
            this.label39.AutoEllipsis = true;
            this.label39.Location = new System.Drawing.Point(581, 96);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(60, 20);
            this.label39.TabIndex = 130;
            this.label39.Text = "RGB顺序";
            this.label39.Visible = false;
            // 
            // label_FirstB
            // 
            this.label_FirstB.AutoEllipsis = true;
            this.label_FirstB.Location = new System.Drawing.Point(454, 177);
            this.label_FirstB.Name = "label_FirstB";
            this.label_FirstB.Size = new System.Drawing.Size(89, 20);
            this.label_FirstB.TabIndex = 136;
            this.label_FirstB.Text = "1st行偏暗消除B";
            this.label_FirstB.Visible = false;
            // 
            // label_FirstG
            // 
            this.label_FirstG.AutoEllipsis = true;
            this.label_FirstG.Location = new System.Drawing.Point(454, 151);
            this.label_FirstG.Name = "label_FirstG";
            this.label_FirstG.Size = new System.Drawing.Size(89, 20);
            this.label_FirstG.TabIndex = 134;
            this.label_FirstG.Text = "1st行偏暗消除G";
            this.label_FirstG.Visible = false;
            // 
            // label_FirstR
            // 
            this.label_FirstR.AutoEllipsis = true;
            this.label_FirstR.Location = new System.Drawing.Point(454, 122);
            this.label_FirstR.Name = "label_FirstR";
            this.label_FirstR.Size = new System.Drawing.Size(89, 20);
            this.label_FirstR.TabIndex = 132;
            this.label_FirstR.Text = "1st行偏暗消除R";
            this.label_FirstR.Visible = false;
            // 
            // label_mode_blklLimit
            // 
            this.label_mode_blklLimit.AutoSize = true;
            this.label_mode_blklLimit.Location = new System.Drawing.Point(380, 294);
            this.label_mode_blklLimit.Name = "label_mode_blklLimit";
            this.label_mode_blklLimit.Size = new System.Drawing.Size(41, 12);
            this.label_mode_blklLimit.TabIndex = 143;
            this.label_mode_blklLimit.Text = "(0-15)";
            // 
            // label_vol_blklLimit
            // 
            this.label_vol_blklLimit.AutoSize = true;
            this.label_vol_blklLimit.Location = new System.Drawing.Point(381, 264);
            this.label_vol_blklLimit.Name = "label_vol_blklLimit";
            this.label_vol_blklLimit.Size = new System.Drawing.Size(35, 12);
            this.label_vol_blklLimit.TabIndex = 142;
            this.label_vol_blklLimit.Text = "(0-3)";
            // 
            // label_mode_blkl
            // 
            this.label_mode_blkl.AutoEllipsis = true;
            this.label_mode_blkl.Location = new System.Drawing.Point(205, 293);
            this.label_mode_blkl.Name = "label_mode_blkl";
            this.label_mode_blkl.Size = new System.Drawing.Size(90, 20);
            this.label_mode_blkl.TabIndex = 140;
            this.label_mode_blkl.Text = "行消影模式";
            // 
            // label_vol_blkl
            // 
            this.label_vol_blkl.AutoEllipsis = true;
            this.label_vol_blkl.Location = new System.Drawing.Point(205, 264);
            this.label_vol_blkl.Name = "label_vol_blkl";
            this.label_vol_blkl.Size = new System.Drawing.Size(90, 20);
            this.label_vol_blkl.TabIndex = 138;
            this.label_vol_blkl.Text = "行钳位电压";
            // 
            // label_minPulseBLimit
            // 
            this.label_minPulseBLimit.AutoSize = true;
            this.label_minPulseBLimit.Location = new System.Drawing.Point(382, 198);
            this.label_minPulseBLimit.Name = "label_minPulseBLimit";
            this.label_minPulseBLimit.Size = new System.Drawing.Size(41, 12);
            this.label_minPulseBLimit.TabIndex = 152;
            this.label_minPulseBLimit.Text = "(1-13)";
            // 
            // label_minPulseGLimit
            // 
            this.label_minPulseGLimit.AutoSize = true;
            this.label_minPulseGLimit.Location = new System.Drawing.Point(382, 164);
            this.label_minPulseGLimit.Name = "label_minPulseGLimit";
            this.label_minPulseGLimit.Size = new System.Drawing.Size(41, 12);
            this.label_minPulseGLimit.TabIndex = 151;
            this.label_minPulseGLimit.Text = "(1-13)";
            // 
            // label_minPulseRLimit
            // 
            this.label_minPulseRLimit.AutoSize = true;
            this.label_minPulseRLimit.Location = new System.Drawing.Point(382, 136);
            this.label_minPulseRLimit.Name = "label_minPulseRLimit";
            this.label_minPulseRLimit.Size = new System.Drawing.Size(41, 12);
            this.label_minPulseRLimit.TabIndex = 150;
            this.label_minPulseRLimit.Text = "(1-13)";
            // 
            // label_BlueMinWidth
            // 
            this.label_BlueMinWidth.AutoEllipsis = true;
            this.label_BlueMinWidth.Location = new System.Drawing.Point(207, 200);
            this.label_BlueMinWidth.Name = "label_BlueMinWidth";
            this.label_BlueMinWidth.Size = new System.Drawing.Size(90, 20);
            this.label_BlueMinWidth.TabIndex = 148;
            this.label_BlueMinWidth.Text = "B最小脉宽";
            // 
            // label_GreenMinWidth
            // 
            this.label_GreenMinWidth.AutoEllipsis = true;
            this.label_GreenMinWidth.Location = new System.Drawing.Point(207, 169);
            this.label_GreenMinWidth.Name = "label_GreenMinWidth";
            this.label_GreenMinWidth.Size = new System.Drawing.Size(90, 20);
            this.label_GreenMinWidth.TabIndex = 146;
            this.label_GreenMinWidth.Text = "G最小脉宽";
            // 
            // label_RedMinWidth
            // 
            this.label_RedMinWidth.AutoEllipsis = true;
            this.label_RedMinWidth.Location = new System.Drawing.Point(207, 140);
            this.label_RedMinWidth.Name = "label_RedMinWidth";
            this.label_RedMinWidth.Size = new System.Drawing.Size(90, 20);
            this.label_RedMinWidth.TabIndex = 144;
            this.label_RedMinWidth.Text = "R最小脉宽";
            // 
            // label_ICNumber
            // 
            this.label_ICNumber.AutoEllipsis = true;
            this.label_ICNumber.Location = new System.Drawing.Point(205, 234);
            this.label_ICNumber.Name = "label_ICNumber";
            this.label_ICNumber.Size = new System.Drawing.Size(90, 20);
            this.label_ICNumber.TabIndex = 153;
            this.label_ICNumber.Text = "每次传输IC数";
            this.label_ICNumber.Visible = false;
            // 
            // label_view
            // 
            this.label_view.AutoEllipsis = true;
            this.label_view.Location = new System.Drawing.Point(454, 235);
            this.label_view.Name = "label_view";
            this.label_view.Size = new System.Drawing.Size(209, 20);
            this.label_view.TabIndex = 155;
            this.label_view.Text = "以下参数仅供6660D版本";
            this.label_view.Visible = false;
            // 
            // label_pllModeLimit
            // 
            this.label_pllModeLimit.AutoSize = true;
            this.label_pllModeLimit.Location = new System.Drawing.Point(632, 296);
            this.label_pllModeLimit.Name = "label_pllModeLimit";
            this.label_pllModeLimit.Size = new System.Drawing.Size(35, 12);
            this.label_pllModeLimit.TabIndex = 161;
            this.label_pllModeLimit.Text = "(2-9)";
            // 
            // label_coefficient
            // 
            this.label_coefficient.AutoEllipsis = true;
            this.label_coefficient.Location = new System.Drawing.Point(474, 296);
            this.label_coefficient.Name = "label_coefficient";
            this.label_coefficient.Size = new System.Drawing.Size(70, 20);
            this.label_coefficient.TabIndex = 159;
            this.label_coefficient.Text = "PLL系数";
            // 
            // label_colBankingModeLimit
            // 
            this.label_colBankingModeLimit.AutoSize = true;
            this.label_colBankingModeLimit.Location = new System.Drawing.Point(632, 266);
            this.label_colBankingModeLimit.Name = "label_colBankingModeLimit";
            this.label_colBankingModeLimit.Size = new System.Drawing.Size(35, 12);
            this.label_colBankingModeLimit.TabIndex = 158;
            this.label_colBankingModeLimit.Text = "(0-3)";
            // 
            // label_BlankingMod
            // 
            this.label_BlankingMod.AutoEllipsis = true;
            this.label_BlankingMod.Location = new System.Drawing.Point(473, 265);
            this.label_BlankingMod.Name = "label_BlankingMod";
            this.label_BlankingMod.Size = new System.Drawing.Size(70, 20);
            this.label_BlankingMod.TabIndex = 156;
            this.label_BlankingMod.Text = "列消隐模式";
            // 
            // label_VersionNumber
            // 
            this.label_VersionNumber.AutoEllipsis = true;
            this.label_VersionNumber.Location = new System.Drawing.Point(4, 134);
            this.label_VersionNumber.Name = "label_VersionNumber";
            this.label_VersionNumber.Size = new System.Drawing.Size(60, 20);
            this.label_VersionNumber.TabIndex = 163;
            this.label_VersionNumber.Text = "版本号";
            // 
            // m_nVersion
            // 
            this.m_nVersion.Location = new System.Drawing.Point(73, 131);
            this.m_nVersion.Name = "m_nVersion";
            this.m_nVersion.ReadOnly = true;
            this.m_nVersion.Size = new System.Drawing.Size(60, 21);
            this.m_nVersion.TabIndex = 162;
            // 
            // minPulseR
            // 
            this.minPulseR.Location = new System.Drawing.Point(301, 134);
            this.minPulseR.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.minPulseR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minPulseR.Name = "minPulseR";
            this.minPulseR.Size = new System.Drawing.Size(74, 21);
            this.minPulseR.TabIndex = 164;
            this.minPulseR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minPulseR.ValueChanged += new System.EventHandler(this.minPulseR_TextChanged);
            // 
            // minPulseG
            // 
            this.minPulseG.Location = new System.Drawing.Point(301, 163);
            this.minPulseG.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.minPulseG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minPulseG.Name = "minPulseG";
            this.minPulseG.Size = new System.Drawing.Size(74, 21);
            this.minPulseG.TabIndex = 165;
            this.minPulseG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minPulseG.ValueChanged += new System.EventHandler(this.minPulseG_TextChanged);
            // 
            // minPulseB
            // 
            this.minPulseB.Location = new System.Drawing.Point(301, 196);
            this.minPulseB.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.minPulseB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minPulseB.Name = "minPulseB";
            this.minPulseB.Size = new System.Drawing.Size(74, 21);
            this.minPulseB.TabIndex = 166;
            this.minPulseB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minPulseB.ValueChanged += new System.EventHandler(this.minPulseB_TextChanged);
            // 
            // vol_blkl
            // 
            this.vol_blkl.Location = new System.Drawing.Point(300, 259);
            this.vol_blkl.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.vol_blkl.Name = "vol_blkl";
            this.vol_blkl.Size = new System.Drawing.Size(74, 21);
            this.vol_blkl.TabIndex = 167;
            this.vol_blkl.ValueChanged += new System.EventHandler(this.vol_blkl_TextChanged);
            // 
            // mode_blkl
            // 
            this.mode_blkl.Location = new System.Drawing.Point(300, 289);
            this.mode_blkl.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.mode_blkl.Name = "mode_blkl";
            this.mode_blkl.Size = new System.Drawing.Size(74, 21);
            this.mode_blkl.TabIndex = 168;
            this.mode_blkl.ValueChanged += new System.EventHandler(this.mode_blkl_TextChanged);
            // 
            // colBankingMode
            // 
            this.colBankingMode.Location = new System.Drawing.Point(552, 261);
            this.colBankingMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.colBankingMode.Name = "colBankingMode";
            this.colBankingMode.Size = new System.Drawing.Size(74, 21);
            this.colBankingMode.TabIndex = 169;
            this.colBankingMode.ValueChanged += new System.EventHandler(this.colBankingMode_TextChanged);
            // 
            // pllMode
            // 
            this.pllMode.Location = new System.Drawing.Point(552, 292);
            this.pllMode.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.pllMode.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pllMode.Name = "pllMode";
            this.pllMode.Size = new System.Drawing.Size(74, 21);
            this.pllMode.TabIndex = 170;
            this.pllMode.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.pllMode.ValueChanged += new System.EventHandler(this.pllMode_TextChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(647, 55);
            this.textBox1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.textBox1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(50, 21);
            this.textBox1.TabIndex = 171;
            this.textBox1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox1.Visible = false;
            this.textBox1.ValueChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // blkIC
            // 
            this.blkIC.Location = new System.Drawing.Point(300, 229);
            this.blkIC.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.blkIC.Name = "blkIC";
            this.blkIC.Size = new System.Drawing.Size(74, 21);
            this.blkIC.TabIndex = 172;
            this.blkIC.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.blkIC.Visible = false;
            this.blkIC.ValueChanged += new System.EventHandler(this.blkIC_TextChanged);
            // 
            // FirstR
            // 
            this.FirstR.Location = new System.Drawing.Point(553, 118);
            this.FirstR.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.FirstR.Name = "FirstR";
            this.FirstR.Size = new System.Drawing.Size(74, 21);
            this.FirstR.TabIndex = 173;
            this.FirstR.Visible = false;
            this.FirstR.ValueChanged += new System.EventHandler(this.FirstR_TextChanged);
            // 
            // FirstG
            // 
            this.FirstG.Location = new System.Drawing.Point(553, 147);
            this.FirstG.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.FirstG.Name = "FirstG";
            this.FirstG.Size = new System.Drawing.Size(74, 21);
            this.FirstG.TabIndex = 174;
            this.FirstG.Visible = false;
            this.FirstG.ValueChanged += new System.EventHandler(this.FirstG_TextChanged);
            // 
            // FirstB
            // 
            this.FirstB.Location = new System.Drawing.Point(553, 173);
            this.FirstB.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.FirstB.Name = "FirstB";
            this.FirstB.Size = new System.Drawing.Size(74, 21);
            this.FirstB.TabIndex = 175;
            this.FirstB.Visible = false;
            this.FirstB.ValueChanged += new System.EventHandler(this.FirstB_TextChanged);
            // 
            // numericUpDown_LookTable
            // 
            this.numericUpDown_LookTable.Location = new System.Drawing.Point(71, 292);
            this.numericUpDown_LookTable.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LookTable.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_LookTable.Name = "numericUpDown_LookTable";
            this.numericUpDown_LookTable.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_LookTable.TabIndex = 178;
            this.numericUpDown_LookTable.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LookTable.ValueChanged += new System.EventHandler(this.numericUpDown_LookTable_ValueChanged);
            // 
            // label_LookTableLimit
            // 
            this.label_LookTableLimit.AutoEllipsis = true;
            this.label_LookTableLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LookTableLimit.Location = new System.Drawing.Point(137, 290);
            this.label_LookTableLimit.Name = "label_LookTableLimit";
            this.label_LookTableLimit.Size = new System.Drawing.Size(54, 20);
            this.label_LookTableLimit.TabIndex = 177;
            this.label_LookTableLimit.Text = "(2 or 3)";
            this.label_LookTableLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LookTable
            // 
            this.label_LookTable.AutoEllipsis = true;
            this.label_LookTable.Location = new System.Drawing.Point(3, 289);
            this.label_LookTable.Name = "label_LookTable";
            this.label_LookTable.Size = new System.Drawing.Size(60, 20);
            this.label_LookTable.TabIndex = 176;
            this.label_LookTable.Text = "查表模式";
            this.label_LookTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PreVoltageRed
            // 
            this.label_PreVoltageRed.AutoEllipsis = true;
            this.label_PreVoltageRed.Location = new System.Drawing.Point(301, 14);
            this.label_PreVoltageRed.Name = "label_PreVoltageRed";
            this.label_PreVoltageRed.Size = new System.Drawing.Size(50, 20);
            this.label_PreVoltageRed.TabIndex = 179;
            this.label_PreVoltageRed.Text = "R预钳位";
            // 
            // label_PreVoltageGreen
            // 
            this.label_PreVoltageGreen.AutoEllipsis = true;
            this.label_PreVoltageGreen.Location = new System.Drawing.Point(301, 58);
            this.label_PreVoltageGreen.Name = "label_PreVoltageGreen";
            this.label_PreVoltageGreen.Size = new System.Drawing.Size(50, 20);
            this.label_PreVoltageGreen.TabIndex = 180;
            this.label_PreVoltageGreen.Text = "G预钳位";
            // 
            // label_PreVoltageBlue
            // 
            this.label_PreVoltageBlue.AutoEllipsis = true;
            this.label_PreVoltageBlue.Location = new System.Drawing.Point(301, 98);
            this.label_PreVoltageBlue.Name = "label_PreVoltageBlue";
            this.label_PreVoltageBlue.Size = new System.Drawing.Size(50, 20);
            this.label_PreVoltageBlue.TabIndex = 181;
            this.label_PreVoltageBlue.Text = "B预钳位";
            // 
            // numericUpDown_PreVoltageRed
            // 
            this.numericUpDown_PreVoltageRed.Location = new System.Drawing.Point(363, 10);
            this.numericUpDown_PreVoltageRed.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_PreVoltageRed.Name = "numericUpDown_PreVoltageRed";
            this.numericUpDown_PreVoltageRed.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_PreVoltageRed.TabIndex = 182;
            this.numericUpDown_PreVoltageRed.ValueChanged += new System.EventHandler(this.numericUpDown_PreVoltageRed_ValueChanged);
            // 
            // numericUpDown_PreVoltageGreen
            // 
            this.numericUpDown_PreVoltageGreen.Location = new System.Drawing.Point(363, 54);
            this.numericUpDown_PreVoltageGreen.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_PreVoltageGreen.Name = "numericUpDown_PreVoltageGreen";
            this.numericUpDown_PreVoltageGreen.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_PreVoltageGreen.TabIndex = 183;
            this.numericUpDown_PreVoltageGreen.ValueChanged += new System.EventHandler(this.numericUpDown_PreVoltageGreen_ValueChanged);
            // 
            // numericUpDown_PreVoltageBlue
            // 
            this.numericUpDown_PreVoltageBlue.Location = new System.Drawing.Point(363, 94);
            this.numericUpDown_PreVoltageBlue.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_PreVoltageBlue.Name = "numericUpDown_PreVoltageBlue";
            this.numericUpDown_PreVoltageBlue.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_PreVoltageBlue.TabIndex = 184;
            this.numericUpDown_PreVoltageBlue.ValueChanged += new System.EventHandler(this.numericUpDown_PreVoltageBlue_ValueChanged);
            // 
            // label_PreVoltageRedLimit
            // 
            this.label_PreVoltageRedLimit.AutoSize = true;
            this.label_PreVoltageRedLimit.Location = new System.Drawing.Point(422, 16);
            this.label_PreVoltageRedLimit.Name = "label_PreVoltageRedLimit";
            this.label_PreVoltageRedLimit.Size = new System.Drawing.Size(35, 12);
            this.label_PreVoltageRedLimit.TabIndex = 185;
            this.label_PreVoltageRedLimit.Text = "(0-7)";
            // 
            // label_PreVoltageGreenLimit
            // 
            this.label_PreVoltageGreenLimit.AutoSize = true;
            this.label_PreVoltageGreenLimit.Location = new System.Drawing.Point(422, 58);
            this.label_PreVoltageGreenLimit.Name = "label_PreVoltageGreenLimit";
            this.label_PreVoltageGreenLimit.Size = new System.Drawing.Size(35, 12);
            this.label_PreVoltageGreenLimit.TabIndex = 186;
            this.label_PreVoltageGreenLimit.Text = "(0-7)";
            // 
            // label_PreVoltageBlueLimit
            // 
            this.label_PreVoltageBlueLimit.AutoSize = true;
            this.label_PreVoltageBlueLimit.Location = new System.Drawing.Point(422, 98);
            this.label_PreVoltageBlueLimit.Name = "label_PreVoltageBlueLimit";
            this.label_PreVoltageBlueLimit.Size = new System.Drawing.Size(35, 12);
            this.label_PreVoltageBlueLimit.TabIndex = 187;
            this.label_PreVoltageBlueLimit.Text = "(0-7)";
            // 
            // label_cutTime
            // 
            this.label_cutTime.AutoEllipsis = true;
            this.label_cutTime.Location = new System.Drawing.Point(465, 15);
            this.label_cutTime.Name = "label_cutTime";
            this.label_cutTime.Size = new System.Drawing.Size(50, 20);
            this.label_cutTime.TabIndex = 188;
            this.label_cutTime.Text = "钳位时间";
            // 
            // label_lowPower
            // 
            this.label_lowPower.AutoEllipsis = true;
            this.label_lowPower.Location = new System.Drawing.Point(466, 61);
            this.label_lowPower.Name = "label_lowPower";
            this.label_lowPower.Size = new System.Drawing.Size(50, 20);
            this.label_lowPower.TabIndex = 189;
            this.label_lowPower.Text = "低能耗";
            this.label_lowPower.Visible = false;
            // 
            // comboBox_LowPower
            // 
            this.comboBox_LowPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowPower.FormattingEnabled = true;
            this.comboBox_LowPower.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.comboBox_LowPower.Location = new System.Drawing.Point(521, 56);
            this.comboBox_LowPower.Name = "comboBox_LowPower";
            this.comboBox_LowPower.Size = new System.Drawing.Size(53, 20);
            this.comboBox_LowPower.TabIndex = 190;
            this.comboBox_LowPower.Visible = false;
            this.comboBox_LowPower.SelectedIndexChanged += new System.EventHandler(this.comboBox_LowPower_SelectedIndexChanged);
            // 
            // numericUpDown_cutTime
            // 
            this.numericUpDown_cutTime.Location = new System.Drawing.Point(521, 11);
            this.numericUpDown_cutTime.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_cutTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cutTime.Name = "numericUpDown_cutTime";
            this.numericUpDown_cutTime.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_cutTime.TabIndex = 191;
            this.numericUpDown_cutTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cutTime.ValueChanged += new System.EventHandler(this.numericUpDown_cutTime_ValueChanged);
            // 
            // checkBox_96Port
            // 
            this.checkBox_96Port.AutoEllipsis = true;
            this.checkBox_96Port.Location = new System.Drawing.Point(472, 205);
            this.checkBox_96Port.Name = "checkBox_96Port";
            this.checkBox_96Port.Size = new System.Drawing.Size(169, 20);
            this.checkBox_96Port.TabIndex = 192;
            this.checkBox_96Port.Text = "开启96端口";
            this.checkBox_96Port.UseVisualStyleBackColor = true;
            this.checkBox_96Port.CheckedChanged += new System.EventHandler(this.checkBox_96Port_CheckedChanged);
            // 
            // UC_LS9960Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.checkBox_96Port);
            this.Controls.Add(this.numericUpDown_cutTime);
            this.Controls.Add(this.comboBox_LowPower);
            this.Controls.Add(this.label_lowPower);
            this.Controls.Add(this.label_cutTime);
            this.Controls.Add(this.label_PreVoltageBlueLimit);
            this.Controls.Add(this.label_PreVoltageGreenLimit);
            this.Controls.Add(this.label_PreVoltageRedLimit);
            this.Controls.Add(this.numericUpDown_PreVoltageBlue);
            this.Controls.Add(this.numericUpDown_PreVoltageGreen);
            this.Controls.Add(this.numericUpDown_PreVoltageRed);
            this.Controls.Add(this.label_PreVoltageBlue);
            this.Controls.Add(this.label_PreVoltageGreen);
            this.Controls.Add(this.label_PreVoltageRed);
            this.Controls.Add(this.numericUpDown_LookTable);
            this.Controls.Add(this.label_LookTableLimit);
            this.Controls.Add(this.label_LookTable);
            this.Controls.Add(this.FirstB);
            this.Controls.Add(this.FirstG);
            this.Controls.Add(this.FirstR);
            this.Controls.Add(this.blkIC);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pllMode);
            this.Controls.Add(this.colBankingMode);
            this.Controls.Add(this.mode_blkl);
            this.Controls.Add(this.vol_blkl);
            this.Controls.Add(this.minPulseB);
            this.Controls.Add(this.minPulseG);
            this.Controls.Add(this.minPulseR);
            this.Controls.Add(this.label_VersionNumber);
            this.Controls.Add(this.m_nVersion);
            this.Controls.Add(this.label_pllModeLimit);
            this.Controls.Add(this.label_coefficient);
            this.Controls.Add(this.label_colBankingModeLimit);
            this.Controls.Add(this.label_BlankingMod);
            this.Controls.Add(this.label_view);
            this.Controls.Add(this.label_ICNumber);
            this.Controls.Add(this.label_minPulseBLimit);
            this.Controls.Add(this.label_minPulseGLimit);
            this.Controls.Add(this.label_minPulseRLimit);
            this.Controls.Add(this.label_BlueMinWidth);
            this.Controls.Add(this.label_GreenMinWidth);
            this.Controls.Add(this.label_RedMinWidth);
            this.Controls.Add(this.label_mode_blklLimit);
            this.Controls.Add(this.label_vol_blklLimit);
            this.Controls.Add(this.label_mode_blkl);
            this.Controls.Add(this.label_vol_blkl);
            this.Controls.Add(this.label_FirstB);
            this.Controls.Add(this.label_FirstG);
            this.Controls.Add(this.label_FirstR);
            this.Controls.Add(this.rgbSeq);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.scanComb);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericUpDown_Gcol);
            this.Controls.Add(this.numericUpDown_Conpensate);
            this.Controls.Add(this.numericUpDown_Bcol);
            this.Controls.Add(this.numericUpDown_Rcol);
            this.Controls.Add(this.label_ConpensateLimit);
            this.Controls.Add(this.label_ConpenSation);
            this.Controls.Add(this.label_BcolLimit);
            this.Controls.Add(this.label_GcolLimit);
            this.Controls.Add(this.label_RedPhaseLimit);
            this.Controls.Add(this.label_BluePhase);
            this.Controls.Add(this.label_GreenPhase);
            this.Controls.Add(this.label_RedPhase);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_blueJumpLeft);
            this.Controls.Add(this.crystalButton_greenJumpLeft);
            this.Controls.Add(this.crystalButton_redJumpLeft);
            this.Controls.Add(this.textBox_blueJump);
            this.Controls.Add(this.crystalButton_blueJumpRight);
            this.Controls.Add(this.textBox_greenJump);
            this.Controls.Add(this.crystalButton_greenJumpRight);
            this.Controls.Add(this.textBox_redJump);
            this.Controls.Add(this.crystalButton_redJumpRight);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.groupBox_Gain);
            this.Name = "UC_LS9960Extend";
            this.Size = new System.Drawing.Size(701, 502);
            this.Load += new System.EventHandler(this.UC_LS9960Extend_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rcol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bcol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gcol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPulseR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPulseG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPulseB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vol_blkl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mode_blkl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colBankingMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pllMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blkIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirstB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LookTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreVoltageRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreVoltageGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreVoltageBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cutTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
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
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private Nova.Control.CrystalButton crystalButton_redJumpRight;
        private System.Windows.Forms.TextBox textBox_redJump;
        private System.Windows.Forms.TextBox textBox_greenJump;
        private Nova.Control.CrystalButton crystalButton_greenJumpRight;
        private System.Windows.Forms.TextBox textBox_blueJump;
        private Nova.Control.CrystalButton crystalButton_blueJumpRight;
        private Nova.Control.CrystalButton crystalButton_blueJumpLeft;
        private Nova.Control.CrystalButton crystalButton_greenJumpLeft;
        private Nova.Control.CrystalButton crystalButton_redJumpLeft;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_BluePhase;
        private System.Windows.Forms.Label label_GreenPhase;
        private System.Windows.Forms.Label label_RedPhase;
        private System.Windows.Forms.Label label_RedPhaseLimit;
        private System.Windows.Forms.Label label_GcolLimit;
        private System.Windows.Forms.Label label_BcolLimit;
        private System.Windows.Forms.Label label_ConpensateLimit;
        private System.Windows.Forms.Label label_ConpenSation;
        private System.Windows.Forms.NumericUpDown numericUpDown_Rcol;
        private System.Windows.Forms.NumericUpDown numericUpDown_Bcol;
        private System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gcol;
        private System.Windows.Forms.ComboBox scanComb;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox rgbSeq;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label_FirstB;
        private System.Windows.Forms.Label label_FirstG;
        private System.Windows.Forms.Label label_FirstR;
        private System.Windows.Forms.Label label_mode_blklLimit;
        private System.Windows.Forms.Label label_vol_blklLimit;
        private System.Windows.Forms.Label label_mode_blkl;
        private System.Windows.Forms.Label label_vol_blkl;
        private System.Windows.Forms.Label label_minPulseBLimit;
        private System.Windows.Forms.Label label_minPulseGLimit;
        private System.Windows.Forms.Label label_minPulseRLimit;
        private System.Windows.Forms.Label label_BlueMinWidth;
        private System.Windows.Forms.Label label_GreenMinWidth;
        private System.Windows.Forms.Label label_RedMinWidth;
        private System.Windows.Forms.Label label_ICNumber;
        private System.Windows.Forms.Label label_view;
        private System.Windows.Forms.Label label_pllModeLimit;
        private System.Windows.Forms.Label label_coefficient;
        private System.Windows.Forms.Label label_colBankingModeLimit;
        private System.Windows.Forms.Label label_BlankingMod;
        private System.Windows.Forms.Label label_VersionNumber;
        private System.Windows.Forms.TextBox m_nVersion;
        private System.Windows.Forms.NumericUpDown minPulseR;
        private System.Windows.Forms.NumericUpDown minPulseG;
        private System.Windows.Forms.NumericUpDown minPulseB;
        private System.Windows.Forms.NumericUpDown vol_blkl;
        private System.Windows.Forms.NumericUpDown mode_blkl;
        private System.Windows.Forms.NumericUpDown colBankingMode;
        private System.Windows.Forms.NumericUpDown pllMode;
        private System.Windows.Forms.NumericUpDown textBox1;
        private System.Windows.Forms.NumericUpDown blkIC;
        private System.Windows.Forms.NumericUpDown FirstR;
        private System.Windows.Forms.NumericUpDown FirstG;
        private System.Windows.Forms.NumericUpDown FirstB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LookTable;
        private System.Windows.Forms.Label label_LookTableLimit;
        private System.Windows.Forms.Label label_LookTable;
        private System.Windows.Forms.Label label_PreVoltageRed;
        private System.Windows.Forms.Label label_PreVoltageGreen;
        private System.Windows.Forms.Label label_PreVoltageBlue;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreVoltageRed;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreVoltageGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreVoltageBlue;
        private System.Windows.Forms.Label label_PreVoltageRedLimit;
        private System.Windows.Forms.Label label_PreVoltageGreenLimit;
        private System.Windows.Forms.Label label_PreVoltageBlueLimit;
        private System.Windows.Forms.Label label_cutTime;
        private System.Windows.Forms.Label label_lowPower;
        private System.Windows.Forms.ComboBox comboBox_LowPower;
        private System.Windows.Forms.NumericUpDown numericUpDown_cutTime;
        private System.Windows.Forms.CheckBox checkBox_96Port;
    }
}
