namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9005Extend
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl_Extend = new System.Windows.Forms.TabControl();
            this.tabPage_Common = new System.Windows.Forms.TabPage();
            this.label_Gain = new System.Windows.Forms.GroupBox();
            this.floatNumberTextbox_BCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.checkBox_WhiteBalance = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.hScrollBar_BCurrentGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GCurrentGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RCurrentGain = new System.Windows.Forms.HScrollBar();
            this.crystalButton_SendData = new Nova.Control.CrystalButton();
            this.groupBox_NormalSet = new System.Windows.Forms.GroupBox();
            this.numericUpDown_blueJumpOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpOne = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GammaParameter = new System.Windows.Forms.CheckBox();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.label_lowGrayOffsetCompsentionRange = new System.Windows.Forms.Label();
            this.panel_GammaParan = new System.Windows.Forms.Panel();
            this.numericUpDown_GammaValue = new System.Windows.Forms.NumericUpDown();
            this.label_GammaModulus9960 = new System.Windows.Forms.Label();
            this.numericUpDown_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.label_minGama = new System.Windows.Forms.Label();
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.label_GrayColorCompensation = new System.Windows.Forms.Label();
            this.tabPage_Extend = new System.Windows.Forms.TabPage();
            this.groupBox_AnotherConfig = new System.Windows.Forms.GroupBox();
            this.label_presentGainRange = new System.Windows.Forms.Label();
            this.label_presentGain = new System.Windows.Forms.Label();
            this.numericUpDown_bluePersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenPersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redPersentGain = new System.Windows.Forms.NumericUpDown();
            this.label_FixValueRange = new System.Windows.Forms.Label();
            this.label_FixValue = new System.Windows.Forms.Label();
            this.numericUpDown_FixValue = new System.Windows.Forms.NumericUpDown();
            this.label_ModePinControlRange = new System.Windows.Forms.Label();
            this.numericUpDown_ModePinControlThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModePinControlTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModePinControlOne = new System.Windows.Forms.NumericUpDown();
            this.label_ModePinControl = new System.Windows.Forms.Label();
            this.label_CourrentThresholdVoltageLimit = new System.Windows.Forms.Label();
            this.numericUpDown_CourrentThresholdVoltageThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CourrentThresholdVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.label_CourrentThresholdVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_CourrentThresholdVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.label_PrePullParameterArange = new System.Windows.Forms.Label();
            this.label_PrePullParameter = new System.Windows.Forms.Label();
            this.numericUpDownVal2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal0 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
            this.checkBox_CorrectionEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_PassThrough = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_Conpensate_range = new System.Windows.Forms.Label();
            this.crystalButton_Conpensate = new Nova.Control.CrystalButton();
            this.label_ConpenSation = new System.Windows.Forms.Label();
            this.numericUpDown_sysClkAndPhase = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MultiRate = new System.Windows.Forms.NumericUpDown();
            this.label2_gears = new System.Windows.Forms.Label();
            this.label_MultiRateRange = new System.Windows.Forms.Label();
            this.comboBox_StartRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_highNumber = new Nova.Control.ComboBoxWithTooltip();
            this.label_highNumber = new System.Windows.Forms.Label();
            this.label_Hz = new System.Windows.Forms.Label();
            this.label_StartRefresh = new System.Windows.Forms.Label();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.label_MHz = new System.Windows.Forms.Label();
            this.label_ROScaleRange = new System.Windows.Forms.Label();
            this.numericUpDown_ROScale = new System.Windows.Forms.NumericUpDown();
            this.label_ROScale = new System.Windows.Forms.Label();
            this.label_LowGrayOffsetCompsention = new System.Windows.Forms.Label();
            this.label_LowGrayRange = new System.Windows.Forms.Label();
            this.label_HighGrayRange = new System.Windows.Forms.Label();
            this.label_MidGrayCompsention = new System.Windows.Forms.Label();
            this.label_Frequence = new System.Windows.Forms.Label();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.numericUpDown_BCorrectionDispersion = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCorrectionDispersion = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_BCalibrationcorrectionparameters = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCalibrationcorrectionparameters = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCalibrationcorrectionparameters = new System.Windows.Forms.NumericUpDown();
            this.label_Calibrationcorrectionparameters = new System.Windows.Forms.Label();
            this.label299 = new System.Windows.Forms.Label();
            this.numericUpDown_RCorrectionDispersion = new System.Windows.Forms.NumericUpDown();
            this.label_RCorrectionDispersion = new System.Windows.Forms.Label();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.label_Gain.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaStep)).BeginInit();
            this.tabPage_Extend.SuspendLayout();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MultiRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCorrectionDispersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCorrectionDispersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCalibrationcorrectionparameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCalibrationcorrectionparameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCalibrationcorrectionparameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCorrectionDispersion)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Controls.Add(this.tabPage_Common);
            this.tabControl_Extend.Controls.Add(this.tabPage_Extend);
            this.tabControl_Extend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Extend.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Extend.Name = "tabControl_Extend";
            this.tabControl_Extend.SelectedIndex = 0;
            this.tabControl_Extend.Size = new System.Drawing.Size(700, 476);
            this.tabControl_Extend.TabIndex = 0;
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Controls.Add(this.label_Gain);
            this.tabPage_Common.Controls.Add(this.crystalButton_SendData);
            this.tabPage_Common.Controls.Add(this.groupBox_NormalSet);
            this.tabPage_Common.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Common.Name = "tabPage_Common";
            this.tabPage_Common.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Common.Size = new System.Drawing.Size(692, 450);
            this.tabPage_Common.TabIndex = 0;
            this.tabPage_Common.Text = "常规";
            this.tabPage_Common.UseVisualStyleBackColor = true;
            // 
            // label_Gain
            // 
            this.label_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Gain.Controls.Add(this.floatNumberTextbox_BCurrentGain);
            this.label_Gain.Controls.Add(this.floatNumberTextbox_GCurrentGain);
            this.label_Gain.Controls.Add(this.floatNumberTextbox_RCurrentGain);
            this.label_Gain.Controls.Add(this.checkBox_WhiteBalance);
            this.label_Gain.Controls.Add(this.label4);
            this.label_Gain.Controls.Add(this.label5);
            this.label_Gain.Controls.Add(this.label6);
            this.label_Gain.Controls.Add(this.hScrollBar_BCurrentGain);
            this.label_Gain.Controls.Add(this.hScrollBar_GCurrentGain);
            this.label_Gain.Controls.Add(this.hScrollBar_RCurrentGain);
            this.label_Gain.ForeColor = System.Drawing.Color.Black;
            this.label_Gain.Location = new System.Drawing.Point(1, 274);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(685, 136);
            this.label_Gain.TabIndex = 317;
            this.label_Gain.TabStop = false;
            this.label_Gain.Text = "电流增益";
            // 
            // floatNumberTextbox_BCurrentGain
            // 
            this.floatNumberTextbox_BCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BCurrentGain.Location = new System.Drawing.Point(635, 78);
            this.floatNumberTextbox_BCurrentGain.Name = "floatNumberTextbox_BCurrentGain";
            this.floatNumberTextbox_BCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_BCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_BCurrentGain.Text = "100";
            this.floatNumberTextbox_BCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BCurrentGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_GCurrentGain
            // 
            this.floatNumberTextbox_GCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GCurrentGain.Location = new System.Drawing.Point(635, 49);
            this.floatNumberTextbox_GCurrentGain.Name = "floatNumberTextbox_GCurrentGain";
            this.floatNumberTextbox_GCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_GCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_GCurrentGain.Text = "100";
            this.floatNumberTextbox_GCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GCurrentGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_RCurrentGain
            // 
            this.floatNumberTextbox_RCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RCurrentGain.Location = new System.Drawing.Point(635, 20);
            this.floatNumberTextbox_RCurrentGain.Name = "floatNumberTextbox_RCurrentGain";
            this.floatNumberTextbox_RCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_RCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_RCurrentGain.Text = "100";
            this.floatNumberTextbox_RCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RCurrentGain_EnterKeyDownEvent);
            // 
            // checkBox_WhiteBalance
            // 
            this.checkBox_WhiteBalance.AutoEllipsis = true;
            this.checkBox_WhiteBalance.Location = new System.Drawing.Point(10, 112);
            this.checkBox_WhiteBalance.Name = "checkBox_WhiteBalance";
            this.checkBox_WhiteBalance.Size = new System.Drawing.Size(139, 20);
            this.checkBox_WhiteBalance.TabIndex = 37;
            this.checkBox_WhiteBalance.Text = "同步";
            this.checkBox_WhiteBalance.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DodgerBlue;
            this.label4.Location = new System.Drawing.Point(8, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 25);
            this.label4.TabIndex = 11;
            this.label4.Tag = "";
            this.label4.Text = "B";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.LimeGreen;
            this.label5.Location = new System.Drawing.Point(8, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 25);
            this.label5.TabIndex = 10;
            this.label5.Tag = "";
            this.label5.Text = "G";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(8, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 25);
            this.label6.TabIndex = 9;
            this.label6.Tag = "";
            this.label6.Text = "R";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BCurrentGain
            // 
            this.hScrollBar_BCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BCurrentGain.LargeChange = 1;
            this.hScrollBar_BCurrentGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BCurrentGain.Maximum = 1000;
            this.hScrollBar_BCurrentGain.Name = "hScrollBar_BCurrentGain";
            this.hScrollBar_BCurrentGain.Size = new System.Drawing.Size(592, 20);
            this.hScrollBar_BCurrentGain.TabIndex = 7;
            this.hScrollBar_BCurrentGain.TabStop = true;
            this.hScrollBar_BCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BCurrentGain_Scroll);
            // 
            // hScrollBar_GCurrentGain
            // 
            this.hScrollBar_GCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GCurrentGain.LargeChange = 1;
            this.hScrollBar_GCurrentGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GCurrentGain.Maximum = 1000;
            this.hScrollBar_GCurrentGain.Name = "hScrollBar_GCurrentGain";
            this.hScrollBar_GCurrentGain.Size = new System.Drawing.Size(592, 20);
            this.hScrollBar_GCurrentGain.TabIndex = 4;
            this.hScrollBar_GCurrentGain.TabStop = true;
            this.hScrollBar_GCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GCurrentGain_Scroll);
            // 
            // hScrollBar_RCurrentGain
            // 
            this.hScrollBar_RCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RCurrentGain.LargeChange = 1;
            this.hScrollBar_RCurrentGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RCurrentGain.Maximum = 1000;
            this.hScrollBar_RCurrentGain.Name = "hScrollBar_RCurrentGain";
            this.hScrollBar_RCurrentGain.Size = new System.Drawing.Size(592, 20);
            this.hScrollBar_RCurrentGain.TabIndex = 1;
            this.hScrollBar_RCurrentGain.TabStop = true;
            this.hScrollBar_RCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RCurrentGain_Scroll);
            // 
            // crystalButton_SendData
            // 
            this.crystalButton_SendData.AutoEllipsis = true;
            this.crystalButton_SendData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendData.ButtonCornorRadius = 5;
            this.crystalButton_SendData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendData.IsButtonFoucs = false;
            this.crystalButton_SendData.Location = new System.Drawing.Point(585, 416);
            this.crystalButton_SendData.Name = "crystalButton_SendData";
            this.crystalButton_SendData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SendData.TabIndex = 316;
            this.crystalButton_SendData.Text = "发送";
            this.crystalButton_SendData.Transparency = 50;
            this.crystalButton_SendData.UseVisualStyleBackColor = false;
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_blueJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_greenJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_redJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_GammaParameter);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label14);
            this.groupBox_NormalSet.Controls.Add(this.label_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label_lowGrayOffsetCompsentionRange);
            this.groupBox_NormalSet.Controls.Add(this.panel_GammaParan);
            this.groupBox_NormalSet.Controls.Add(this.label_GrayColorCompensation);
            this.groupBox_NormalSet.Location = new System.Drawing.Point(6, 6);
            this.groupBox_NormalSet.Name = "groupBox_NormalSet";
            this.groupBox_NormalSet.Size = new System.Drawing.Size(680, 259);
            this.groupBox_NormalSet.TabIndex = 283;
            this.groupBox_NormalSet.TabStop = false;
            // 
            // numericUpDown_blueJumpOne
            // 
            this.numericUpDown_blueJumpOne.Location = new System.Drawing.Point(331, 15);
            this.numericUpDown_blueJumpOne.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_blueJumpOne.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_blueJumpOne.Name = "numericUpDown_blueJumpOne";
            this.numericUpDown_blueJumpOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_blueJumpOne.TabIndex = 356;
            // 
            // numericUpDown_greenJumpOne
            // 
            this.numericUpDown_greenJumpOne.Location = new System.Drawing.Point(231, 15);
            this.numericUpDown_greenJumpOne.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_greenJumpOne.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_greenJumpOne.Name = "numericUpDown_greenJumpOne";
            this.numericUpDown_greenJumpOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_greenJumpOne.TabIndex = 355;
            // 
            // numericUpDown_redJumpOne
            // 
            this.numericUpDown_redJumpOne.Location = new System.Drawing.Point(133, 15);
            this.numericUpDown_redJumpOne.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_redJumpOne.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_redJumpOne.Name = "numericUpDown_redJumpOne";
            this.numericUpDown_redJumpOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_redJumpOne.TabIndex = 354;
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.AutoSize = true;
            this.checkBox_GammaParameter.Location = new System.Drawing.Point(10, 84);
            this.checkBox_GammaParameter.Name = "checkBox_GammaParameter";
            this.checkBox_GammaParameter.Size = new System.Drawing.Size(72, 16);
            this.checkBox_GammaParameter.TabIndex = 352;
            this.checkBox_GammaParameter.Text = "伽马参数";
            this.checkBox_GammaParameter.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(133, 46);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 353;
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(215, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 352;
            this.label14.Text = "%";
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.AutoEllipsis = true;
            this.label_maxBrightValue.Location = new System.Drawing.Point(9, 49);
            this.label_maxBrightValue.Name = "label_maxBrightValue";
            this.label_maxBrightValue.Size = new System.Drawing.Size(85, 20);
            this.label_maxBrightValue.TabIndex = 351;
            this.label_maxBrightValue.Text = "亮度：";
            // 
            // label_lowGrayOffsetCompsentionRange
            // 
            this.label_lowGrayOffsetCompsentionRange.AutoEllipsis = true;
            this.label_lowGrayOffsetCompsentionRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lowGrayOffsetCompsentionRange.Location = new System.Drawing.Point(412, 16);
            this.label_lowGrayOffsetCompsentionRange.Name = "label_lowGrayOffsetCompsentionRange";
            this.label_lowGrayOffsetCompsentionRange.Size = new System.Drawing.Size(83, 21);
            this.label_lowGrayOffsetCompsentionRange.TabIndex = 349;
            this.label_lowGrayOffsetCompsentionRange.Text = "(-64.0~64.0)";
            this.label_lowGrayOffsetCompsentionRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_GammaParan
            // 
            this.panel_GammaParan.BackColor = System.Drawing.Color.White;
            this.panel_GammaParan.Controls.Add(this.numericUpDown_GammaValue);
            this.panel_GammaParan.Controls.Add(this.label_GammaModulus9960);
            this.panel_GammaParan.Controls.Add(this.numericUpDown_GammaStep);
            this.panel_GammaParan.Controls.Add(this.textBox_minGama);
            this.panel_GammaParan.Controls.Add(this.label_minGama);
            this.panel_GammaParan.Controls.Add(this.crystalButton_DefaultGamma);
            this.panel_GammaParan.Controls.Add(this.textBox_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_GammaStep);
            this.panel_GammaParan.Location = new System.Drawing.Point(6, 106);
            this.panel_GammaParan.Name = "panel_GammaParan";
            this.panel_GammaParan.Size = new System.Drawing.Size(489, 135);
            this.panel_GammaParan.TabIndex = 314;
            this.panel_GammaParan.Visible = false;
            // 
            // numericUpDown_GammaValue
            // 
            this.numericUpDown_GammaValue.DecimalPlaces = 1;
            this.numericUpDown_GammaValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_GammaValue.Location = new System.Drawing.Point(129, 93);
            this.numericUpDown_GammaValue.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            65536});
            this.numericUpDown_GammaValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GammaValue.Name = "numericUpDown_GammaValue";
            this.numericUpDown_GammaValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GammaValue.TabIndex = 350;
            this.numericUpDown_GammaValue.Value = new decimal(new int[] {
            28,
            0,
            0,
            65536});
            // 
            // label_GammaModulus9960
            // 
            this.label_GammaModulus9960.AutoEllipsis = true;
            this.label_GammaModulus9960.Location = new System.Drawing.Point(7, 94);
            this.label_GammaModulus9960.Name = "label_GammaModulus9960";
            this.label_GammaModulus9960.Size = new System.Drawing.Size(71, 18);
            this.label_GammaModulus9960.TabIndex = 349;
            this.label_GammaModulus9960.Text = "Gamma系数：";
            // 
            // numericUpDown_GammaStep
            // 
            this.numericUpDown_GammaStep.Location = new System.Drawing.Point(129, 64);
            this.numericUpDown_GammaStep.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_GammaStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GammaStep.Name = "numericUpDown_GammaStep";
            this.numericUpDown_GammaStep.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GammaStep.TabIndex = 345;
            this.numericUpDown_GammaStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(129, 9);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(75, 21);
            this.textBox_minGama.TabIndex = 340;
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(7, 13);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(83, 20);
            this.label_minGama.TabIndex = 341;
            this.label_minGama.Text = "Gamma起辉值:";
            // 
            // crystalButton_DefaultGamma
            // 
            this.crystalButton_DefaultGamma.AutoEllipsis = true;
            this.crystalButton_DefaultGamma.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultGamma.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultGamma.ButtonCornorRadius = 3;
            this.crystalButton_DefaultGamma.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultGamma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultGamma.IsButtonFoucs = false;
            this.crystalButton_DefaultGamma.Location = new System.Drawing.Point(225, 8);
            this.crystalButton_DefaultGamma.Name = "crystalButton_DefaultGamma";
            this.crystalButton_DefaultGamma.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_DefaultGamma.TabIndex = 348;
            this.crystalButton_DefaultGamma.Text = "默认";
            this.crystalButton_DefaultGamma.Transparency = 50;
            this.crystalButton_DefaultGamma.UseVisualStyleBackColor = false;
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(129, 37);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.ReadOnly = true;
            this.textBox_MaxGama.Size = new System.Drawing.Size(75, 21);
            this.textBox_MaxGama.TabIndex = 342;
            // 
            // label_MaxGama
            // 
            this.label_MaxGama.AutoEllipsis = true;
            this.label_MaxGama.Location = new System.Drawing.Point(7, 40);
            this.label_MaxGama.Name = "label_MaxGama";
            this.label_MaxGama.Size = new System.Drawing.Size(83, 20);
            this.label_MaxGama.TabIndex = 343;
            this.label_MaxGama.Text = "Gamma最大值:";
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoEllipsis = true;
            this.label_GammaStep.Location = new System.Drawing.Point(7, 67);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(71, 18);
            this.label_GammaStep.TabIndex = 344;
            this.label_GammaStep.Text = "Gamma步长：";
            // 
            // label_GrayColorCompensation
            // 
            this.label_GrayColorCompensation.AutoEllipsis = true;
            this.label_GrayColorCompensation.Location = new System.Drawing.Point(8, 17);
            this.label_GrayColorCompensation.Name = "label_GrayColorCompensation";
            this.label_GrayColorCompensation.Size = new System.Drawing.Size(77, 20);
            this.label_GrayColorCompensation.TabIndex = 235;
            this.label_GrayColorCompensation.Text = "起灰偏色补偿";
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Controls.Add(this.numericUpDown_BCorrectionDispersion);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_GCorrectionDispersion);
            this.tabPage_Extend.Controls.Add(this.label3);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_BCalibrationcorrectionparameters);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_GCalibrationcorrectionparameters);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_RCalibrationcorrectionparameters);
            this.tabPage_Extend.Controls.Add(this.label_Calibrationcorrectionparameters);
            this.tabPage_Extend.Controls.Add(this.label299);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_RCorrectionDispersion);
            this.tabPage_Extend.Controls.Add(this.label_RCorrectionDispersion);
            this.tabPage_Extend.Controls.Add(this.groupBox_AnotherConfig);
            this.tabPage_Extend.Controls.Add(this.label_Frequence);
            this.tabPage_Extend.Controls.Add(this.textBox_Frame);
            this.tabPage_Extend.Controls.Add(this.label_Frame);
            this.tabPage_Extend.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Extend.Name = "tabPage_Extend";
            this.tabPage_Extend.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Extend.Size = new System.Drawing.Size(692, 450);
            this.tabPage_Extend.TabIndex = 1;
            this.tabPage_Extend.Text = "高级";
            this.tabPage_Extend.UseVisualStyleBackColor = true;
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.label_presentGainRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_presentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_bluePersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenPersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redPersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.label_FixValueRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_FixValue);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_FixValue);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ModePinControlRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlOne);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ModePinControl);
            this.groupBox_AnotherConfig.Controls.Add(this.label_CourrentThresholdVoltageLimit);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.label_CourrentThresholdVoltage);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageOne);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameterArange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameter);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal2);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal1);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal0);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_LowPower);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_CorrectionEnable);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_PassThrough);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Conpensate_range);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ConpenSation);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_blueJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_blueJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_MultiRate);
            this.groupBox_AnotherConfig.Controls.Add(this.label2_gears);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MultiRateRange);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.label_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Hz);
            this.groupBox_AnotherConfig.Controls.Add(this.label_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MHz);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScaleRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ROScale);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScale);
            this.groupBox_AnotherConfig.Controls.Add(this.label_LowGrayOffsetCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.label_LowGrayRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_HighGrayRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MidGrayCompsention);
            this.groupBox_AnotherConfig.Location = new System.Drawing.Point(328, 6);
            this.groupBox_AnotherConfig.Name = "groupBox_AnotherConfig";
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(358, 438);
            this.groupBox_AnotherConfig.TabIndex = 421;
            this.groupBox_AnotherConfig.TabStop = false;
            this.groupBox_AnotherConfig.Text = "其它配置";
            // 
            // label_presentGainRange
            // 
            this.label_presentGainRange.AutoSize = true;
            this.label_presentGainRange.Location = new System.Drawing.Point(262, 375);
            this.label_presentGainRange.Name = "label_presentGainRange";
            this.label_presentGainRange.Size = new System.Drawing.Size(47, 12);
            this.label_presentGainRange.TabIndex = 472;
            this.label_presentGainRange.Text = "(0~100)";
            // 
            // label_presentGain
            // 
            this.label_presentGain.AutoEllipsis = true;
            this.label_presentGain.Location = new System.Drawing.Point(8, 371);
            this.label_presentGain.Name = "label_presentGain";
            this.label_presentGain.Size = new System.Drawing.Size(74, 21);
            this.label_presentGain.TabIndex = 471;
            this.label_presentGain.Text = "预下拉电流";
            this.label_presentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bluePersentGain
            // 
            this.numericUpDown_bluePersentGain.Location = new System.Drawing.Point(204, 371);
            this.numericUpDown_bluePersentGain.Name = "numericUpDown_bluePersentGain";
            this.numericUpDown_bluePersentGain.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_bluePersentGain.TabIndex = 470;
            // 
            // numericUpDown_greenPersentGain
            // 
            this.numericUpDown_greenPersentGain.Location = new System.Drawing.Point(152, 372);
            this.numericUpDown_greenPersentGain.Name = "numericUpDown_greenPersentGain";
            this.numericUpDown_greenPersentGain.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenPersentGain.TabIndex = 469;
            // 
            // numericUpDown_redPersentGain
            // 
            this.numericUpDown_redPersentGain.Location = new System.Drawing.Point(101, 373);
            this.numericUpDown_redPersentGain.Name = "numericUpDown_redPersentGain";
            this.numericUpDown_redPersentGain.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redPersentGain.TabIndex = 468;
            // 
            // label_FixValueRange
            // 
            this.label_FixValueRange.AutoEllipsis = true;
            this.label_FixValueRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FixValueRange.Location = new System.Drawing.Point(193, 345);
            this.label_FixValueRange.Name = "label_FixValueRange";
            this.label_FixValueRange.Size = new System.Drawing.Size(88, 20);
            this.label_FixValueRange.TabIndex = 467;
            this.label_FixValueRange.Text = "(0~1)";
            this.label_FixValueRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FixValueRange.Visible = false;
            // 
            // label_FixValue
            // 
            this.label_FixValue.AutoEllipsis = true;
            this.label_FixValue.Location = new System.Drawing.Point(7, 345);
            this.label_FixValue.Name = "label_FixValue";
            this.label_FixValue.Size = new System.Drawing.Size(64, 20);
            this.label_FixValue.TabIndex = 465;
            this.label_FixValue.Text = "双时钟";
            this.label_FixValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FixValue.Visible = false;
            // 
            // numericUpDown_FixValue
            // 
            this.numericUpDown_FixValue.Location = new System.Drawing.Point(100, 345);
            this.numericUpDown_FixValue.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_FixValue.Name = "numericUpDown_FixValue";
            this.numericUpDown_FixValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FixValue.TabIndex = 466;
            this.numericUpDown_FixValue.Visible = false;
            // 
            // label_ModePinControlRange
            // 
            this.label_ModePinControlRange.AutoEllipsis = true;
            this.label_ModePinControlRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ModePinControlRange.Location = new System.Drawing.Point(250, 319);
            this.label_ModePinControlRange.Name = "label_ModePinControlRange";
            this.label_ModePinControlRange.Size = new System.Drawing.Size(42, 20);
            this.label_ModePinControlRange.TabIndex = 464;
            this.label_ModePinControlRange.Text = "(0~3)";
            this.label_ModePinControlRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ModePinControlThree
            // 
            this.numericUpDown_ModePinControlThree.Location = new System.Drawing.Point(199, 318);
            this.numericUpDown_ModePinControlThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ModePinControlThree.Name = "numericUpDown_ModePinControlThree";
            this.numericUpDown_ModePinControlThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ModePinControlThree.TabIndex = 463;
            // 
            // numericUpDown_ModePinControlTwo
            // 
            this.numericUpDown_ModePinControlTwo.Location = new System.Drawing.Point(148, 318);
            this.numericUpDown_ModePinControlTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ModePinControlTwo.Name = "numericUpDown_ModePinControlTwo";
            this.numericUpDown_ModePinControlTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ModePinControlTwo.TabIndex = 462;
            // 
            // numericUpDown_ModePinControlOne
            // 
            this.numericUpDown_ModePinControlOne.Location = new System.Drawing.Point(100, 318);
            this.numericUpDown_ModePinControlOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ModePinControlOne.Name = "numericUpDown_ModePinControlOne";
            this.numericUpDown_ModePinControlOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ModePinControlOne.TabIndex = 461;
            // 
            // label_ModePinControl
            // 
            this.label_ModePinControl.AutoEllipsis = true;
            this.label_ModePinControl.Location = new System.Drawing.Point(5, 319);
            this.label_ModePinControl.Name = "label_ModePinControl";
            this.label_ModePinControl.Size = new System.Drawing.Size(80, 20);
            this.label_ModePinControl.TabIndex = 460;
            this.label_ModePinControl.Text = "模式管脚控制";
            this.label_ModePinControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CourrentThresholdVoltageLimit
            // 
            this.label_CourrentThresholdVoltageLimit.AutoEllipsis = true;
            this.label_CourrentThresholdVoltageLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_CourrentThresholdVoltageLimit.Location = new System.Drawing.Point(250, 290);
            this.label_CourrentThresholdVoltageLimit.Name = "label_CourrentThresholdVoltageLimit";
            this.label_CourrentThresholdVoltageLimit.Size = new System.Drawing.Size(42, 20);
            this.label_CourrentThresholdVoltageLimit.TabIndex = 459;
            this.label_CourrentThresholdVoltageLimit.Text = "(0~3)";
            this.label_CourrentThresholdVoltageLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageThree
            // 
            this.numericUpDown_CourrentThresholdVoltageThree.Location = new System.Drawing.Point(199, 289);
            this.numericUpDown_CourrentThresholdVoltageThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CourrentThresholdVoltageThree.Name = "numericUpDown_CourrentThresholdVoltageThree";
            this.numericUpDown_CourrentThresholdVoltageThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_CourrentThresholdVoltageThree.TabIndex = 458;
            // 
            // numericUpDown_CourrentThresholdVoltageTwo
            // 
            this.numericUpDown_CourrentThresholdVoltageTwo.Location = new System.Drawing.Point(148, 289);
            this.numericUpDown_CourrentThresholdVoltageTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CourrentThresholdVoltageTwo.Name = "numericUpDown_CourrentThresholdVoltageTwo";
            this.numericUpDown_CourrentThresholdVoltageTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_CourrentThresholdVoltageTwo.TabIndex = 457;
            // 
            // label_CourrentThresholdVoltage
            // 
            this.label_CourrentThresholdVoltage.AutoEllipsis = true;
            this.label_CourrentThresholdVoltage.Location = new System.Drawing.Point(4, 290);
            this.label_CourrentThresholdVoltage.Name = "label_CourrentThresholdVoltage";
            this.label_CourrentThresholdVoltage.Size = new System.Drawing.Size(78, 20);
            this.label_CourrentThresholdVoltage.TabIndex = 455;
            this.label_CourrentThresholdVoltage.Text = "恒流阈值电压";
            this.label_CourrentThresholdVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageOne
            // 
            this.numericUpDown_CourrentThresholdVoltageOne.Location = new System.Drawing.Point(100, 289);
            this.numericUpDown_CourrentThresholdVoltageOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CourrentThresholdVoltageOne.Name = "numericUpDown_CourrentThresholdVoltageOne";
            this.numericUpDown_CourrentThresholdVoltageOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_CourrentThresholdVoltageOne.TabIndex = 456;
            // 
            // label_PrePullParameterArange
            // 
            this.label_PrePullParameterArange.AutoEllipsis = true;
            this.label_PrePullParameterArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_PrePullParameterArange.Location = new System.Drawing.Point(250, 263);
            this.label_PrePullParameterArange.Name = "label_PrePullParameterArange";
            this.label_PrePullParameterArange.Size = new System.Drawing.Size(85, 20);
            this.label_PrePullParameterArange.TabIndex = 454;
            this.label_PrePullParameterArange.Text = "（0-15）";
            this.label_PrePullParameterArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.AutoEllipsis = true;
            this.label_PrePullParameter.Location = new System.Drawing.Point(6, 263);
            this.label_PrePullParameter.Name = "label_PrePullParameter";
            this.label_PrePullParameter.Size = new System.Drawing.Size(79, 20);
            this.label_PrePullParameter.TabIndex = 453;
            this.label_PrePullParameter.Text = "预下拉参数";
            this.label_PrePullParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownVal2
            // 
            this.numericUpDownVal2.Location = new System.Drawing.Point(199, 262);
            this.numericUpDownVal2.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownVal2.Name = "numericUpDownVal2";
            this.numericUpDownVal2.Size = new System.Drawing.Size(46, 21);
            this.numericUpDownVal2.TabIndex = 452;
            // 
            // numericUpDownVal1
            // 
            this.numericUpDownVal1.Location = new System.Drawing.Point(150, 262);
            this.numericUpDownVal1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownVal1.Name = "numericUpDownVal1";
            this.numericUpDownVal1.Size = new System.Drawing.Size(43, 21);
            this.numericUpDownVal1.TabIndex = 451;
            // 
            // numericUpDownVal0
            // 
            this.numericUpDownVal0.Location = new System.Drawing.Point(98, 262);
            this.numericUpDownVal0.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownVal0.Name = "numericUpDownVal0";
            this.numericUpDownVal0.Size = new System.Drawing.Size(44, 21);
            this.numericUpDownVal0.TabIndex = 450;
            // 
            // checkBox_LowPower
            // 
            this.checkBox_LowPower.AutoEllipsis = true;
            this.checkBox_LowPower.Location = new System.Drawing.Point(9, 411);
            this.checkBox_LowPower.Name = "checkBox_LowPower";
            this.checkBox_LowPower.Size = new System.Drawing.Size(76, 20);
            this.checkBox_LowPower.TabIndex = 449;
            this.checkBox_LowPower.Text = "低功耗";
            this.checkBox_LowPower.UseVisualStyleBackColor = true;
            this.checkBox_LowPower.CheckedChanged += new System.EventHandler(this.checkBox_LowPower_CheckedChanged);
            // 
            // checkBox_CorrectionEnable
            // 
            this.checkBox_CorrectionEnable.AutoEllipsis = true;
            this.checkBox_CorrectionEnable.Checked = true;
            this.checkBox_CorrectionEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_CorrectionEnable.Location = new System.Drawing.Point(161, 408);
            this.checkBox_CorrectionEnable.Name = "checkBox_CorrectionEnable";
            this.checkBox_CorrectionEnable.Size = new System.Drawing.Size(91, 20);
            this.checkBox_CorrectionEnable.TabIndex = 448;
            this.checkBox_CorrectionEnable.Text = "开启校正";
            this.checkBox_CorrectionEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.AutoEllipsis = true;
            this.checkBox_PassThrough.Location = new System.Drawing.Point(88, 410);
            this.checkBox_PassThrough.Name = "checkBox_PassThrough";
            this.checkBox_PassThrough.Size = new System.Drawing.Size(72, 20);
            this.checkBox_PassThrough.TabIndex = 447;
            this.checkBox_PassThrough.Text = "直通";
            this.checkBox_PassThrough.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(99, 201);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Conpensate.TabIndex = 446;
            // 
            // label_Conpensate_range
            // 
            this.label_Conpensate_range.AutoEllipsis = true;
            this.label_Conpensate_range.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Conpensate_range.Location = new System.Drawing.Point(210, 202);
            this.label_Conpensate_range.Name = "label_Conpensate_range";
            this.label_Conpensate_range.Size = new System.Drawing.Size(79, 20);
            this.label_Conpensate_range.TabIndex = 445;
            this.label_Conpensate_range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Conpensate
            // 
            this.crystalButton_Conpensate.AutoEllipsis = true;
            this.crystalButton_Conpensate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Conpensate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Conpensate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Conpensate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Conpensate.ButtonCornorRadius = 3;
            this.crystalButton_Conpensate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Conpensate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Conpensate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Conpensate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Conpensate.IsButtonFoucs = false;
            this.crystalButton_Conpensate.Location = new System.Drawing.Point(301, 202);
            this.crystalButton_Conpensate.Name = "crystalButton_Conpensate";
            this.crystalButton_Conpensate.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Conpensate.TabIndex = 444;
            this.crystalButton_Conpensate.Text = "默认";
            this.crystalButton_Conpensate.Transparency = 50;
            this.crystalButton_Conpensate.UseVisualStyleBackColor = false;
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.AutoEllipsis = true;
            this.label_ConpenSation.Location = new System.Drawing.Point(8, 200);
            this.label_ConpenSation.Name = "label_ConpenSation";
            this.label_ConpenSation.Size = new System.Drawing.Size(109, 20);
            this.label_ConpenSation.TabIndex = 443;
            this.label_ConpenSation.Text = "补偿";
            this.label_ConpenSation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_sysClkAndPhase
            // 
            this.numericUpDown_sysClkAndPhase.Location = new System.Drawing.Point(99, 47);
            this.numericUpDown_sysClkAndPhase.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown_sysClkAndPhase.Name = "numericUpDown_sysClkAndPhase";
            this.numericUpDown_sysClkAndPhase.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_sysClkAndPhase.TabIndex = 442;
            this.numericUpDown_sysClkAndPhase.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            // 
            // numericUpDown_blueJumpTwo
            // 
            this.numericUpDown_blueJumpTwo.DecimalPlaces = 1;
            this.numericUpDown_blueJumpTwo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_blueJumpTwo.Location = new System.Drawing.Point(212, 167);
            this.numericUpDown_blueJumpTwo.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_blueJumpTwo.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_blueJumpTwo.Name = "numericUpDown_blueJumpTwo";
            this.numericUpDown_blueJumpTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_blueJumpTwo.TabIndex = 441;
            this.numericUpDown_blueJumpTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_greenJumpTwo
            // 
            this.numericUpDown_greenJumpTwo.DecimalPlaces = 1;
            this.numericUpDown_greenJumpTwo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_greenJumpTwo.Location = new System.Drawing.Point(155, 167);
            this.numericUpDown_greenJumpTwo.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_greenJumpTwo.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_greenJumpTwo.Name = "numericUpDown_greenJumpTwo";
            this.numericUpDown_greenJumpTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_greenJumpTwo.TabIndex = 440;
            this.numericUpDown_greenJumpTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_redJumpTwo
            // 
            this.numericUpDown_redJumpTwo.DecimalPlaces = 1;
            this.numericUpDown_redJumpTwo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_redJumpTwo.Location = new System.Drawing.Point(98, 167);
            this.numericUpDown_redJumpTwo.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_redJumpTwo.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_redJumpTwo.Name = "numericUpDown_redJumpTwo";
            this.numericUpDown_redJumpTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_redJumpTwo.TabIndex = 439;
            this.numericUpDown_redJumpTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_blueJumpThree
            // 
            this.numericUpDown_blueJumpThree.DecimalPlaces = 1;
            this.numericUpDown_blueJumpThree.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_blueJumpThree.Location = new System.Drawing.Point(212, 135);
            this.numericUpDown_blueJumpThree.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_blueJumpThree.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_blueJumpThree.Name = "numericUpDown_blueJumpThree";
            this.numericUpDown_blueJumpThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_blueJumpThree.TabIndex = 438;
            this.numericUpDown_blueJumpThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_greenJumpThree
            // 
            this.numericUpDown_greenJumpThree.DecimalPlaces = 1;
            this.numericUpDown_greenJumpThree.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_greenJumpThree.Location = new System.Drawing.Point(155, 135);
            this.numericUpDown_greenJumpThree.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_greenJumpThree.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_greenJumpThree.Name = "numericUpDown_greenJumpThree";
            this.numericUpDown_greenJumpThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_greenJumpThree.TabIndex = 437;
            this.numericUpDown_greenJumpThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_redJumpThree
            // 
            this.numericUpDown_redJumpThree.DecimalPlaces = 1;
            this.numericUpDown_redJumpThree.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_redJumpThree.Location = new System.Drawing.Point(98, 135);
            this.numericUpDown_redJumpThree.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_redJumpThree.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_redJumpThree.Name = "numericUpDown_redJumpThree";
            this.numericUpDown_redJumpThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_redJumpThree.TabIndex = 436;
            this.numericUpDown_redJumpThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_MultiRate
            // 
            this.numericUpDown_MultiRate.Location = new System.Drawing.Point(98, 235);
            this.numericUpDown_MultiRate.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_MultiRate.Name = "numericUpDown_MultiRate";
            this.numericUpDown_MultiRate.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_MultiRate.TabIndex = 435;
            this.numericUpDown_MultiRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2_gears
            // 
            this.label2_gears.AutoEllipsis = true;
            this.label2_gears.Location = new System.Drawing.Point(7, 236);
            this.label2_gears.Name = "label2_gears";
            this.label2_gears.Size = new System.Drawing.Size(65, 20);
            this.label2_gears.TabIndex = 432;
            this.label2_gears.Text = "倍频";
            this.label2_gears.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MultiRateRange
            // 
            this.label_MultiRateRange.AutoEllipsis = true;
            this.label_MultiRateRange.Location = new System.Drawing.Point(186, 236);
            this.label_MultiRateRange.Name = "label_MultiRateRange";
            this.label_MultiRateRange.Size = new System.Drawing.Size(66, 20);
            this.label_MultiRateRange.TabIndex = 434;
            this.label_MultiRateRange.Text = "(0~7)";
            this.label_MultiRateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_StartRefresh
            // 
            this.comboBox_StartRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartRefresh.FormattingEnabled = true;
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(98, 106);
            this.comboBox_StartRefresh.MaxDropDownItems = 60;
            this.comboBox_StartRefresh.Name = "comboBox_StartRefresh";
            this.comboBox_StartRefresh.Size = new System.Drawing.Size(76, 20);
            this.comboBox_StartRefresh.TabIndex = 431;
            // 
            // comboBox_highNumber
            // 
            this.comboBox_highNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_highNumber.FormattingEnabled = true;
            this.comboBox_highNumber.Location = new System.Drawing.Point(99, 77);
            this.comboBox_highNumber.MaxDropDownItems = 60;
            this.comboBox_highNumber.Name = "comboBox_highNumber";
            this.comboBox_highNumber.Size = new System.Drawing.Size(75, 20);
            this.comboBox_highNumber.TabIndex = 430;
            // 
            // label_highNumber
            // 
            this.label_highNumber.AutoEllipsis = true;
            this.label_highNumber.Location = new System.Drawing.Point(8, 77);
            this.label_highNumber.Name = "label_highNumber";
            this.label_highNumber.Size = new System.Drawing.Size(91, 20);
            this.label_highNumber.TabIndex = 429;
            this.label_highNumber.Text = "模式:";
            this.label_highNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Hz
            // 
            this.label_Hz.AutoEllipsis = true;
            this.label_Hz.Location = new System.Drawing.Point(186, 107);
            this.label_Hz.Name = "label_Hz";
            this.label_Hz.Size = new System.Drawing.Size(33, 20);
            this.label_Hz.TabIndex = 428;
            this.label_Hz.Text = "Hz";
            this.label_Hz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.AutoEllipsis = true;
            this.label_StartRefresh.Location = new System.Drawing.Point(7, 106);
            this.label_StartRefresh.Name = "label_StartRefresh";
            this.label_StartRefresh.Size = new System.Drawing.Size(81, 20);
            this.label_StartRefresh.TabIndex = 427;
            this.label_StartRefresh.Text = "起辉刷新率:";
            this.label_StartRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(8, 48);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(65, 20);
            this.label_sysClkAndPhase.TabIndex = 424;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHz
            // 
            this.label_MHz.AutoEllipsis = true;
            this.label_MHz.Location = new System.Drawing.Point(187, 49);
            this.label_MHz.Name = "label_MHz";
            this.label_MHz.Size = new System.Drawing.Size(33, 20);
            this.label_MHz.TabIndex = 426;
            this.label_MHz.Text = "MHz";
            this.label_MHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ROScaleRange
            // 
            this.label_ROScaleRange.AutoEllipsis = true;
            this.label_ROScaleRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ROScaleRange.Location = new System.Drawing.Point(181, 19);
            this.label_ROScaleRange.Name = "label_ROScaleRange";
            this.label_ROScaleRange.Size = new System.Drawing.Size(72, 20);
            this.label_ROScaleRange.TabIndex = 423;
            this.label_ROScaleRange.Text = "(0~32)";
            this.label_ROScaleRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ROScale
            // 
            this.numericUpDown_ROScale.Location = new System.Drawing.Point(99, 19);
            this.numericUpDown_ROScale.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_ROScale.Name = "numericUpDown_ROScale";
            this.numericUpDown_ROScale.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ROScale.TabIndex = 422;
            this.numericUpDown_ROScale.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label_ROScale
            // 
            this.label_ROScale.AutoEllipsis = true;
            this.label_ROScale.Location = new System.Drawing.Point(8, 22);
            this.label_ROScale.Name = "label_ROScale";
            this.label_ROScale.Size = new System.Drawing.Size(77, 18);
            this.label_ROScale.TabIndex = 421;
            this.label_ROScale.Text = "小脉宽增益";
            this.label_ROScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayOffsetCompsention
            // 
            this.label_LowGrayOffsetCompsention.AutoEllipsis = true;
            this.label_LowGrayOffsetCompsention.Location = new System.Drawing.Point(5, 171);
            this.label_LowGrayOffsetCompsention.Name = "label_LowGrayOffsetCompsention";
            this.label_LowGrayOffsetCompsention.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayOffsetCompsention.TabIndex = 236;
            this.label_LowGrayOffsetCompsention.Text = "低灰偏色补偿";
            // 
            // label_LowGrayRange
            // 
            this.label_LowGrayRange.AutoEllipsis = true;
            this.label_LowGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LowGrayRange.Location = new System.Drawing.Point(269, 167);
            this.label_LowGrayRange.Name = "label_LowGrayRange";
            this.label_LowGrayRange.Size = new System.Drawing.Size(79, 21);
            this.label_LowGrayRange.TabIndex = 350;
            this.label_LowGrayRange.Text = "(-64.0~64.0)";
            this.label_LowGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HighGrayRange
            // 
            this.label_HighGrayRange.AutoEllipsis = true;
            this.label_HighGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_HighGrayRange.Location = new System.Drawing.Point(269, 132);
            this.label_HighGrayRange.Name = "label_HighGrayRange";
            this.label_HighGrayRange.Size = new System.Drawing.Size(77, 21);
            this.label_HighGrayRange.TabIndex = 351;
            this.label_HighGrayRange.Text = "(-64.0~64.0)";
            this.label_HighGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MidGrayCompsention
            // 
            this.label_MidGrayCompsention.AutoEllipsis = true;
            this.label_MidGrayCompsention.Location = new System.Drawing.Point(5, 138);
            this.label_MidGrayCompsention.Name = "label_MidGrayCompsention";
            this.label_MidGrayCompsention.Size = new System.Drawing.Size(77, 18);
            this.label_MidGrayCompsention.TabIndex = 237;
            this.label_MidGrayCompsention.Text = "中灰偏色补偿";
            // 
            // label_Frequence
            // 
            this.label_Frequence.AutoEllipsis = true;
            this.label_Frequence.Location = new System.Drawing.Point(187, 6);
            this.label_Frequence.Name = "label_Frequence";
            this.label_Frequence.Size = new System.Drawing.Size(33, 20);
            this.label_Frequence.TabIndex = 406;
            this.label_Frequence.Text = "Hz";
            this.label_Frequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(99, 6);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(76, 21);
            this.textBox_Frame.TabIndex = 405;
            this.textBox_Frame.Text = "60";
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(8, 6);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(79, 20);
            this.label_Frame.TabIndex = 404;
            this.label_Frame.Text = "场频:";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BCorrectionDispersion
            // 
            this.numericUpDown_BCorrectionDispersion.DecimalPlaces = 2;
            this.numericUpDown_BCorrectionDispersion.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_BCorrectionDispersion.Location = new System.Drawing.Point(102, 83);
            this.numericUpDown_BCorrectionDispersion.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_BCorrectionDispersion.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numericUpDown_BCorrectionDispersion.Name = "numericUpDown_BCorrectionDispersion";
            this.numericUpDown_BCorrectionDispersion.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCorrectionDispersion.TabIndex = 431;
            this.numericUpDown_BCorrectionDispersion.Value = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numericUpDown_BCorrectionDispersion.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // numericUpDown_GCorrectionDispersion
            // 
            this.numericUpDown_GCorrectionDispersion.DecimalPlaces = 2;
            this.numericUpDown_GCorrectionDispersion.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_GCorrectionDispersion.Location = new System.Drawing.Point(189, 53);
            this.numericUpDown_GCorrectionDispersion.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_GCorrectionDispersion.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numericUpDown_GCorrectionDispersion.Name = "numericUpDown_GCorrectionDispersion";
            this.numericUpDown_GCorrectionDispersion.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCorrectionDispersion.TabIndex = 430;
            this.numericUpDown_GCorrectionDispersion.Value = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numericUpDown_GCorrectionDispersion.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(188, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 429;
            this.label3.Text = "(0.33-3.0)";
            // 
            // numericUpDown_BCalibrationcorrectionparameters
            // 
            this.numericUpDown_BCalibrationcorrectionparameters.DecimalPlaces = 2;
            this.numericUpDown_BCalibrationcorrectionparameters.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_BCalibrationcorrectionparameters.Location = new System.Drawing.Point(102, 155);
            this.numericUpDown_BCalibrationcorrectionparameters.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BCalibrationcorrectionparameters.Minimum = new decimal(new int[] {
            33,
            0,
            0,
            131072});
            this.numericUpDown_BCalibrationcorrectionparameters.Name = "numericUpDown_BCalibrationcorrectionparameters";
            this.numericUpDown_BCalibrationcorrectionparameters.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCalibrationcorrectionparameters.TabIndex = 428;
            this.numericUpDown_BCalibrationcorrectionparameters.Value = new decimal(new int[] {
            33,
            0,
            0,
            131072});
            this.numericUpDown_BCalibrationcorrectionparameters.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // numericUpDown_GCalibrationcorrectionparameters
            // 
            this.numericUpDown_GCalibrationcorrectionparameters.DecimalPlaces = 2;
            this.numericUpDown_GCalibrationcorrectionparameters.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_GCalibrationcorrectionparameters.Location = new System.Drawing.Point(189, 125);
            this.numericUpDown_GCalibrationcorrectionparameters.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GCalibrationcorrectionparameters.Minimum = new decimal(new int[] {
            33,
            0,
            0,
            131072});
            this.numericUpDown_GCalibrationcorrectionparameters.Name = "numericUpDown_GCalibrationcorrectionparameters";
            this.numericUpDown_GCalibrationcorrectionparameters.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCalibrationcorrectionparameters.TabIndex = 427;
            this.numericUpDown_GCalibrationcorrectionparameters.Value = new decimal(new int[] {
            33,
            0,
            0,
            131072});
            this.numericUpDown_GCalibrationcorrectionparameters.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // numericUpDown_RCalibrationcorrectionparameters
            // 
            this.numericUpDown_RCalibrationcorrectionparameters.DecimalPlaces = 2;
            this.numericUpDown_RCalibrationcorrectionparameters.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_RCalibrationcorrectionparameters.Location = new System.Drawing.Point(102, 125);
            this.numericUpDown_RCalibrationcorrectionparameters.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RCalibrationcorrectionparameters.Minimum = new decimal(new int[] {
            33,
            0,
            0,
            131072});
            this.numericUpDown_RCalibrationcorrectionparameters.Name = "numericUpDown_RCalibrationcorrectionparameters";
            this.numericUpDown_RCalibrationcorrectionparameters.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCalibrationcorrectionparameters.TabIndex = 426;
            this.numericUpDown_RCalibrationcorrectionparameters.Value = new decimal(new int[] {
            33,
            0,
            0,
            131072});
            this.numericUpDown_RCalibrationcorrectionparameters.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // label_Calibrationcorrectionparameters
            // 
            this.label_Calibrationcorrectionparameters.AutoSize = true;
            this.label_Calibrationcorrectionparameters.Location = new System.Drawing.Point(3, 130);
            this.label_Calibrationcorrectionparameters.Name = "label_Calibrationcorrectionparameters";
            this.label_Calibrationcorrectionparameters.Size = new System.Drawing.Size(89, 12);
            this.label_Calibrationcorrectionparameters.TabIndex = 425;
            this.label_Calibrationcorrectionparameters.Text = "校正修正参数：";
            // 
            // label299
            // 
            this.label299.AutoSize = true;
            this.label299.Location = new System.Drawing.Point(187, 89);
            this.label299.Name = "label299";
            this.label299.Size = new System.Drawing.Size(65, 12);
            this.label299.TabIndex = 424;
            this.label299.Text = "(0.05~0.5)";
            // 
            // numericUpDown_RCorrectionDispersion
            // 
            this.numericUpDown_RCorrectionDispersion.DecimalPlaces = 2;
            this.numericUpDown_RCorrectionDispersion.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_RCorrectionDispersion.Location = new System.Drawing.Point(102, 54);
            this.numericUpDown_RCorrectionDispersion.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_RCorrectionDispersion.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numericUpDown_RCorrectionDispersion.Name = "numericUpDown_RCorrectionDispersion";
            this.numericUpDown_RCorrectionDispersion.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCorrectionDispersion.TabIndex = 423;
            this.numericUpDown_RCorrectionDispersion.Value = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numericUpDown_RCorrectionDispersion.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // label_RCorrectionDispersion
            // 
            this.label_RCorrectionDispersion.AutoSize = true;
            this.label_RCorrectionDispersion.Location = new System.Drawing.Point(3, 60);
            this.label_RCorrectionDispersion.Name = "label_RCorrectionDispersion";
            this.label_RCorrectionDispersion.Size = new System.Drawing.Size(77, 12);
            this.label_RCorrectionDispersion.TabIndex = 422;
            this.label_RCorrectionDispersion.Text = "校正离散度：";
            // 
            // UC_LS9005Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Extend);
            this.Name = "UC_LS9005Extend";
            this.Size = new System.Drawing.Size(700, 476);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.label_Gain.ResumeLayout(false);
            this.label_Gain.PerformLayout();
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaStep)).EndInit();
            this.tabPage_Extend.ResumeLayout(false);
            this.tabPage_Extend.PerformLayout();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            this.groupBox_AnotherConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MultiRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCorrectionDispersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCorrectionDispersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCalibrationcorrectionparameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCalibrationcorrectionparameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCalibrationcorrectionparameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCorrectionDispersion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_Extend;
        private System.Windows.Forms.TabPage tabPage_Common;
        private System.Windows.Forms.TabPage tabPage_Extend;
        private System.Windows.Forms.GroupBox groupBox_NormalSet;
        private System.Windows.Forms.CheckBox checkBox_GammaParameter;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBrightValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_maxBrightValue;
        private System.Windows.Forms.Label label_lowGrayOffsetCompsentionRange;
        private System.Windows.Forms.Panel panel_GammaParan;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaValue;
        private System.Windows.Forms.Label label_GammaModulus9960;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaStep;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.Label label_minGama;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_GrayColorCompensation;
        private System.Windows.Forms.Label label_Frequence;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.GroupBox groupBox_AnotherConfig;
        private Nova.Control.ComboBoxWithTooltip comboBox_StartRefresh;
        private Nova.Control.ComboBoxWithTooltip comboBox_highNumber;
        private System.Windows.Forms.Label label_highNumber;
        private System.Windows.Forms.Label label_Hz;
        private System.Windows.Forms.Label label_StartRefresh;
        private System.Windows.Forms.Label label_sysClkAndPhase;
        private System.Windows.Forms.Label label_MHz;
        private System.Windows.Forms.Label label_ROScaleRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROScale;
        private System.Windows.Forms.Label label_ROScale;
        private System.Windows.Forms.Label label_LowGrayOffsetCompsention;
        private System.Windows.Forms.Label label_LowGrayRange;
        private System.Windows.Forms.Label label_HighGrayRange;
        private System.Windows.Forms.Label label_MidGrayCompsention;
        private System.Windows.Forms.Label label2_gears;
        private System.Windows.Forms.Label label_MultiRateRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_MultiRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueJumpThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenJumpThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_redJumpThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueJumpTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenJumpTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_redJumpTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_sysClkAndPhase;
        public System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        public System.Windows.Forms.Label label_Conpensate_range;
        public Nova.Control.CrystalButton crystalButton_Conpensate;
        public System.Windows.Forms.Label label_ConpenSation;
        public System.Windows.Forms.CheckBox checkBox_CorrectionEnable;
        public System.Windows.Forms.CheckBox checkBox_PassThrough;
        private System.Windows.Forms.NumericUpDown numericUpDown_redJumpOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueJumpOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenJumpOne;
        public Nova.Control.CrystalButton crystalButton_SendData;
        public System.Windows.Forms.Label label_PrePullParameterArange;
        public System.Windows.Forms.Label label_PrePullParameter;
        public System.Windows.Forms.NumericUpDown numericUpDownVal2;
        public System.Windows.Forms.NumericUpDown numericUpDownVal1;
        public System.Windows.Forms.NumericUpDown numericUpDownVal0;
        public System.Windows.Forms.Label label_ModePinControlRange;
        public System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlThree;
        public System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlTwo;
        public System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlOne;
        public System.Windows.Forms.Label label_ModePinControl;
        public System.Windows.Forms.Label label_CourrentThresholdVoltageLimit;
        public System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        public System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        public System.Windows.Forms.Label label_CourrentThresholdVoltage;
        public System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        public System.Windows.Forms.Label label_FixValueRange;
        public System.Windows.Forms.Label label_FixValue;
        public System.Windows.Forms.NumericUpDown numericUpDown_FixValue;
        private System.Windows.Forms.Label label_presentGainRange;
        private System.Windows.Forms.Label label_presentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_bluePersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenPersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_redPersentGain;
        public System.Windows.Forms.GroupBox label_Gain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_BCurrentGain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_GCurrentGain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_RCurrentGain;
        public System.Windows.Forms.CheckBox checkBox_WhiteBalance;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.HScrollBar hScrollBar_BCurrentGain;
        public System.Windows.Forms.HScrollBar hScrollBar_GCurrentGain;
        public System.Windows.Forms.HScrollBar hScrollBar_RCurrentGain;
        public System.Windows.Forms.CheckBox checkBox_LowPower;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCorrectionDispersion;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCorrectionDispersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCalibrationcorrectionparameters;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCalibrationcorrectionparameters;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCalibrationcorrectionparameters;
        private System.Windows.Forms.Label label_Calibrationcorrectionparameters;
        private System.Windows.Forms.Label label299;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCorrectionDispersion;
        private System.Windows.Forms.Label label_RCorrectionDispersion;
    }
}
