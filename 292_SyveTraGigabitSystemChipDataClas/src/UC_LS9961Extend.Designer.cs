namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9961Extend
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ColUpDriveLimit = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpDriveThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveOne = new System.Windows.Forms.NumericUpDown();
            this.label_ColUpDrive = new System.Windows.Forms.Label();
            this.crystalButton_LoadTestData = new Nova.Control.CrystalButton();
            this.label_ErrorBegin = new System.Windows.Forms.Label();
            this.numericUpDown_ErrorBegin = new System.Windows.Forms.NumericUpDown();
            this.label_ErrorStartValue = new System.Windows.Forms.Label();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.tabPage_Extend.SuspendLayout();
            this.groupBox_AnotherShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
            this.groupBox_RowConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrorBegin)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Size = new System.Drawing.Size(718, 501);
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Size = new System.Drawing.Size(710, 475);
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Size = new System.Drawing.Size(702, 311);
            this.checkBox_GammaParameter.Checked = true;
            this.checkBox_GammaParameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(130, 106);
            this.label14.Location = new System.Drawing.Point(180, 107);
            this.label_maxBrightValue.Location = new System.Drawing.Point(6, 106);
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(6, 77);
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(180, 77);
            this.numericUpDown_ColEliminateUpPointTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointTwo_ValueChanged);
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(280, 77);
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(130, 77);
            this.numericUpDown_ColEliminateUpPointOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointOne_ValueChanged);
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(230, 77);
            this.numericUpDown_ColEliminateUpPointThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointThree_ValueChanged);
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(6, 46);
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(130, 46);
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(280, 46);
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(230, 46);
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(180, 46);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Location = new System.Drawing.Point(6, 323);
            this.floatNumberTextbox_BlueGain.Text = "0.0";
            this.floatNumberTextbox_GreenGain.Text = "0.0";
            this.floatNumberTextbox_RedGain.Text = "0.0";
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Size = new System.Drawing.Size(710, 475);
            // 
            // groupBox_AnotherShadow
            // 
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDriveLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDrive);
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(328, 179);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CourrentThresholdVoltage, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CourrentThresholdVoltageLimit, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ModePinControl, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ModePinControlRange, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_EliminateModle, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LineCharge9929, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBoxWithTooltip_EliminateModle, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LineChargeval, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_LineCharge, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ColUpDrive, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveOne, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveTwo, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ColUpDriveThree, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ColUpDriveLimit, 0);

            this.numericUpDown_CourrentThresholdVoltageThree.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageThree_ValueChanged);
            this.numericUpDown_CourrentThresholdVoltageTwo.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageTwo_ValueChanged);
            this.numericUpDown_CourrentThresholdVoltageOne.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageOne_ValueChanged);
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.label_ErrorBegin);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ErrorBegin);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ErrorStartValue);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_LoadTestData);
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(374, 425);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Conpensate_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ROScale, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_ROScale, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ConpenSation, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_PassThrough, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Conpensate, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_32Port9929, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_Conpensate, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_IsNewPcbVersion, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Frame, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frequence, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_MHz, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_sysClkAndPhase, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_StartRefresh, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_RGBSort, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Hz, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_highNumber, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_RGBSort, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_highNumber, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_StartRefresh, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal0, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal1, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal2, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_PrePullParameter, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_PrePullParameterArange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_FixValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ROScaleRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValueRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_16To16, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_16To16, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_LoadTestData, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ErrorStartValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_ErrorBegin, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ErrorBegin, 0);

            // 
            // label_FixValue
            // 
            this.label_FixValue.Size = new System.Drawing.Size(103, 20);
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.Size = new System.Drawing.Size(103, 20);
            // 
            // label_highNumber
            // 
            this.label_highNumber.Size = new System.Drawing.Size(103, 20);
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Size = new System.Drawing.Size(103, 20);
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.Size = new System.Drawing.Size(103, 20);
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(103, 20);
            // 
            // label_Frame
            // 
            this.label_Frame.Size = new System.Drawing.Size(103, 20);
            // 
            // checkBox_IsNewPcbVersion
            // 
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(12, 386);
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(178, 20);

            this.checkBox_32Port9929.Location = new System.Drawing.Point(198, 361);
            this.checkBox_PassThrough.Location = new System.Drawing.Point(12, 361);
            this.checkBox_PassThrough.Size = new System.Drawing.Size(178, 20);
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.Size = new System.Drawing.Size(103, 20);
            // 
            // label_ROScale
            // 
            this.label_ROScale.Size = new System.Drawing.Size(103, 20);
            // 
            // groupBox_RowConfig
            // 
            this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 203);
            this.groupBox_RowConfig.Size = new System.Drawing.Size(328, 240);
            this.crystalButton_LineClockPhaseDefual.Location = new System.Drawing.Point(256, 111);
            this.label_LineOutPutDalayLimit.Location = new System.Drawing.Point(188, 174);
            this.label_LineOutPutDalayLimit.Size = new System.Drawing.Size(61, 20);
            this.label_LineOutPutDalay.Location = new System.Drawing.Point(6, 174);
            this.label_LineDutyCycleLimit.Location = new System.Drawing.Point(188, 143);
            this.label_LineDutyCycleLimit.Size = new System.Drawing.Size(61, 20);
            this.label_LineClockPhaseLimit.Location = new System.Drawing.Point(188, 112);
            this.label_LineClockPhaseLimit.Size = new System.Drawing.Size(61, 20);
            this.label_RowMergeModeLimit.Location = new System.Drawing.Point(188, 83);
            this.label_RowMergeModeLimit.Size = new System.Drawing.Size(61, 20);
            this.checkBox_RowJiangPing.Location = new System.Drawing.Point(7, 201);
            this.crystalButton_SewndData.Location = new System.Drawing.Point(624, 513);
            this.label_16To16.Size = new System.Drawing.Size(103, 20);
            this.panel1.Location = new System.Drawing.Point(5, 141);
            // 
            // label_ColUpDriveLimit
            // 
            this.label_ColUpDriveLimit.AutoEllipsis = true;
            this.label_ColUpDriveLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ColUpDriveLimit.Location = new System.Drawing.Point(266, 138);
            this.label_ColUpDriveLimit.Name = "label_ColUpDriveLimit";
            this.label_ColUpDriveLimit.Size = new System.Drawing.Size(42, 20);
            this.label_ColUpDriveLimit.TabIndex = 342;
            this.label_ColUpDriveLimit.Text = "(0~3)";
            this.label_ColUpDriveLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColUpDriveThree
            // 
            this.numericUpDown_ColUpDriveThree.Location = new System.Drawing.Point(216, 138);
            this.numericUpDown_ColUpDriveThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveThree.Name = "numericUpDown_ColUpDriveThree";
            this.numericUpDown_ColUpDriveThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveThree.TabIndex = 341;
            this.numericUpDown_ColUpDriveThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // numericUpDown_ColUpDriveTwo
            // 
            this.numericUpDown_ColUpDriveTwo.Location = new System.Drawing.Point(165, 138);
            this.numericUpDown_ColUpDriveTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveTwo.Name = "numericUpDown_ColUpDriveTwo";
            this.numericUpDown_ColUpDriveTwo.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveTwo.TabIndex = 340;
            this.numericUpDown_ColUpDriveTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // numericUpDown_ColUpDriveOne
            // 
            this.numericUpDown_ColUpDriveOne.Location = new System.Drawing.Point(117, 138);
            this.numericUpDown_ColUpDriveOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveOne.Name = "numericUpDown_ColUpDriveOne";
            this.numericUpDown_ColUpDriveOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ColUpDriveOne.TabIndex = 339;
            this.numericUpDown_ColUpDriveOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDrive_ValueChanged);
            // 
            // label_ColUpDrive
            // 
            this.label_ColUpDrive.AutoEllipsis = true;
            this.label_ColUpDrive.Location = new System.Drawing.Point(9, 138);
            this.label_ColUpDrive.Name = "label_ColUpDrive";
            this.label_ColUpDrive.Size = new System.Drawing.Size(103, 20);
            this.label_ColUpDrive.TabIndex = 338;
            this.label_ColUpDrive.Text = "列消影驱动";
            this.label_ColUpDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_LoadTestData
            // 
            this.crystalButton_LoadTestData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_LoadTestData.AutoEllipsis = true;
            this.crystalButton_LoadTestData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadTestData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadTestData.ButtonCornorRadius = 3;
            this.crystalButton_LoadTestData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadTestData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadTestData.IsButtonFoucs = false;
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(285, 314);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(77, 25);
            this.crystalButton_LoadTestData.TabIndex = 431;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // label_ErrorBegin
            // 
            this.label_ErrorBegin.AutoEllipsis = true;
            this.label_ErrorBegin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ErrorBegin.Location = new System.Drawing.Point(216, 318);
            this.label_ErrorBegin.Name = "label_ErrorBegin";
            this.label_ErrorBegin.Size = new System.Drawing.Size(63, 20);
            this.label_ErrorBegin.TabIndex = 434;
            this.label_ErrorBegin.Text = "(>=7)";
            this.label_ErrorBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ErrorBegin
            // 
            this.numericUpDown_ErrorBegin.Location = new System.Drawing.Point(124, 318);
            this.numericUpDown_ErrorBegin.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ErrorBegin.Name = "numericUpDown_ErrorBegin";
            this.numericUpDown_ErrorBegin.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ErrorBegin.TabIndex = 432;
            this.numericUpDown_ErrorBegin.ValueChanged += new System.EventHandler(this.numericUpDown_ErrorBegin_ValueChanged);
            // 
            // label_ErrorStartValue
            // 
            this.label_ErrorStartValue.AutoEllipsis = true;
            this.label_ErrorStartValue.Location = new System.Drawing.Point(10, 318);
            this.label_ErrorStartValue.Name = "label_ErrorStartValue";
            this.label_ErrorStartValue.Size = new System.Drawing.Size(77, 20);
            this.label_ErrorStartValue.TabIndex = 433;
            this.label_ErrorStartValue.Text = "误差启动值";
            this.label_ErrorStartValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_LS9961Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9961Extend";
            this.Size = new System.Drawing.Size(730, 557);
            this.Load += new System.EventHandler(this.UC_LS9961Extend_Load);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.tabPage_Extend.ResumeLayout(false);
            this.groupBox_AnotherShadow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            this.groupBox_RowConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrorBegin)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_ColUpDriveLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColUpDriveOne;
        private System.Windows.Forms.Label label_ColUpDrive;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        private System.Windows.Forms.Label label_ErrorBegin;
        private System.Windows.Forms.NumericUpDown numericUpDown_ErrorBegin;
        private System.Windows.Forms.Label label_ErrorStartValue;
    }
}
