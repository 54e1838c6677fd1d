namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5153Extend
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MBI5153Extend));
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.checkBox_RLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.checkBox_BLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.checkBox_RUnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.CheckBox();
            this.checkBox_GUnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.CheckBox();
            this.checkBox_BUnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.CheckBox();
            this.checkBox_RGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_GGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_BGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_third = new System.Windows.Forms.GroupBox();
            this.textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            this.textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdlowByte = new System.Windows.Forms.Label();
            this.textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdhightByte = new System.Windows.Forms.Label();
            this.textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            this.label_thirdBlue = new System.Windows.Forms.Label();
            this.textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            this.label_thirdGreen = new System.Windows.Forms.Label();
            this.label_thirdRed = new System.Windows.Forms.Label();
            this.textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegs = new System.Windows.Forms.TextBox();
            this.label_blues = new System.Windows.Forms.Label();
            this.textBox_redLowRegs = new System.Windows.Forms.TextBox();
            this.label_greens = new System.Windows.Forms.Label();
            this.label_reds = new System.Windows.Forms.Label();
            this.textBox_blueHighRegs = new System.Windows.Forms.TextBox();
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
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.label_SwapErrorPointTxt = new System.Windows.Forms.Label();
            this.numericUpDown_BSwapErrorPoint = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.numericUpDown_GSwapErrorPoint = new System.Windows.Forms.NumericUpDown();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RSwapErrorPoint = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_LowAshEnhanceUniformity = new System.Windows.Forms.GroupBox();
            this.label_SlowOpenTxt = new System.Windows.Forms.Label();
            this.label_ox_BGrayHorizontalStripesEliminateLowTxt = new System.Windows.Forms.Label();
            this.label_LowAshEnhanceUniformityTxt = new System.Windows.Forms.Label();
            this.label_SlowOpen = new System.Windows.Forms.Label();
            this.checkBox_BSlowOpen = new System.Windows.Forms.CheckBox();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.checkBox_RSlowOpen = new System.Windows.Forms.CheckBox();
            this.label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            this.checkBox_GSlowOpen = new System.Windows.Forms.CheckBox();
            this.groupBox_LowAshColorCastCompensation = new System.Windows.Forms.GroupBox();
            this.checkBox_BFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.checkBox_GFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.label_FirstSweepDimEliminationMaster = new System.Windows.Forms.Label();
            this.numericUpDown_BFirstSweepDimElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstSweepDimElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation1Txt = new System.Windows.Forms.Label();
            this.numericUpDown_GLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.label_FirstSweepEliminationSecondTxt = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_FirstSweepEliminationMediumTxt = new System.Windows.Forms.Label();
            this.numericUpDown_RFirstSweepDimElimination = new System.Windows.Forms.NumericUpDown();
            this.label_FirstSweepDimEliminationTxt = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.label_FirstSweepDimEliminationSecond = new System.Windows.Forms.Label();
            this.label_FirstSweepDimEliminationMedium = new System.Windows.Forms.Label();
            this.numericUpDown_RFirstSweepEliminationSecond = new System.Windows.Forms.NumericUpDown();
            this.checkBox_RFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GFirstSweepEliminationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BFirstSweepEliminationSecond = new System.Windows.Forms.NumericUpDown();
            this.groupBox_UnderEliminateGhosting = new System.Windows.Forms.GroupBox();
            this.comboBox_RUnderEliminateGhost = new System.Windows.Forms.ComboBox();
            this.comboBox_BUnderEliminateGhost = new System.Windows.Forms.ComboBox();
            this.comboBox_GUnderEliminateGhost = new System.Windows.Forms.ComboBox();
            this.crystalButton_SetTime = new Nova.Control.CrystalButton();
            this.label_Proposal1 = new System.Windows.Forms.Label();
            this.label_Proposal2 = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.Label();
            this.checkBox_RUnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.CheckBox();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.checkBox_GUnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.CheckBox();
            this.checkBox_BUnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.CheckBox();
            this.label_UnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.Label();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoRester = new System.Windows.Forms.CheckBox();
            this.crystalButton_AutoResterSet = new Nova.Control.CrystalButton();
            this.crystalButton_Rester = new Nova.Control.CrystalButton();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.panel_expert.SuspendLayout();
            this.groupBox_third.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSwapErrorPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSwapErrorPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSwapErrorPoint)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox_LowAshEnhanceUniformity.SuspendLayout();
            this.groupBox_LowAshColorCastCompensation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepDimElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepDimElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepDimElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepEliminationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepEliminationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepEliminationSecond)).BeginInit();
            this.groupBox_UnderEliminateGhosting.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(464, 3);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 2;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(213, 3);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 0;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(335, 3);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 1;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_RLowAshEnhanceUniformity
            // 
            this.checkBox_RLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(215, 20);
            this.checkBox_RLowAshEnhanceUniformity.Name = "checkBox_RLowAshEnhanceUniformity";
            this.checkBox_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RLowAshEnhanceUniformity.TabIndex = 51;
            this.checkBox_RLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_RLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLowAshEnhanceUniformity
            // 
            this.checkBox_GLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(343, 20);
            this.checkBox_GLowAshEnhanceUniformity.Name = "checkBox_GLowAshEnhanceUniformity";
            this.checkBox_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GLowAshEnhanceUniformity.TabIndex = 52;
            this.checkBox_GLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_GLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLowAshEnhanceUniformity
            // 
            this.checkBox_BLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(471, 20);
            this.checkBox_BLowAshEnhanceUniformity.Name = "checkBox_BLowAshEnhanceUniformity";
            this.checkBox_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BLowAshEnhanceUniformity.TabIndex = 53;
            this.checkBox_BLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_BLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            // 
            // checkBox_RUnderEliminateGhostingEnhancedMode1
            // 
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(214, 48);
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.Name = "checkBox_RUnderEliminateGhostingEnhancedMode1";
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.TabIndex = 8;
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.Text = "开启";
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.UseVisualStyleBackColor = true;
            // 
            // checkBox_GUnderEliminateGhostingEnhancedMode1
            // 
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(343, 47);
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.Name = "checkBox_GUnderEliminateGhostingEnhancedMode1";
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.TabIndex = 9;
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.Text = "开启";
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.UseVisualStyleBackColor = true;
            // 
            // checkBox_BUnderEliminateGhostingEnhancedMode1
            // 
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(469, 48);
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.Name = "checkBox_BUnderEliminateGhostingEnhancedMode1";
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(82, 23);
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.TabIndex = 10;
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.Text = "开启";
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.UseVisualStyleBackColor = true;
            // 
            // checkBox_RGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_RGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(215, 52);
            this.checkBox_RGrayHorizontalStripesEliminateLow.Name = "checkBox_RGrayHorizontalStripesEliminateLow";
            this.checkBox_RGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RGrayHorizontalStripesEliminateLow.TabIndex = 12;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_RGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // checkBox_GGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_GGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Enabled = false;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(343, 52);
            this.checkBox_GGrayHorizontalStripesEliminateLow.Name = "checkBox_GGrayHorizontalStripesEliminateLow";
            this.checkBox_GGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GGrayHorizontalStripesEliminateLow.TabIndex = 13;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_GGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // checkBox_BGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_BGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Enabled = false;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(471, 52);
            this.checkBox_BGrayHorizontalStripesEliminateLow.Name = "checkBox_BGrayHorizontalStripesEliminateLow";
            this.checkBox_BGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BGrayHorizontalStripesEliminateLow.TabIndex = 14;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_BGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_third);
            this.panel_expert.Controls.Add(this.groupBox_Second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(2, 4);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(809, 408);
            this.panel_expert.TabIndex = 61;
            // 
            // groupBox_third
            // 
            this.groupBox_third.Controls.Add(this.textBox_GthirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_BthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdlowByte);
            this.groupBox_third.Controls.Add(this.textBox_GthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_RthirdhightByte);
            this.groupBox_third.Controls.Add(this.label_thirdBlue);
            this.groupBox_third.Controls.Add(this.textBox_RthirdlowByte);
            this.groupBox_third.Controls.Add(this.label_thirdGreen);
            this.groupBox_third.Controls.Add(this.label_thirdRed);
            this.groupBox_third.Controls.Add(this.textBox_BthirdhightByte);
            this.groupBox_third.Location = new System.Drawing.Point(484, 44);
            this.groupBox_third.Name = "groupBox_third";
            this.groupBox_third.Size = new System.Drawing.Size(231, 244);
            this.groupBox_third.TabIndex = 9;
            this.groupBox_third.TabStop = false;
            this.groupBox_third.Text = "第三组寄存器";
            // 
            // textBox_GthirdhightByte
            // 
            this.textBox_GthirdhightByte.Location = new System.Drawing.Point(63, 127);
            this.textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            this.textBox_GthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdhightByte.TabIndex = 3;
            this.textBox_GthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_BthirdLowByte
            // 
            this.textBox_BthirdLowByte.Location = new System.Drawing.Point(153, 175);
            this.textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            this.textBox_BthirdLowByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdLowByte.TabIndex = 6;
            this.textBox_BthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdlowByte
            // 
            this.label_thirdlowByte.AutoEllipsis = true;
            this.label_thirdlowByte.Location = new System.Drawing.Point(147, 43);
            this.label_thirdlowByte.Name = "label_thirdlowByte";
            this.label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdlowByte.TabIndex = 5;
            this.label_thirdlowByte.Text = "低字节(Hex)";
            // 
            // textBox_GthirdLowByte
            // 
            this.textBox_GthirdLowByte.Location = new System.Drawing.Point(153, 127);
            this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            this.textBox_GthirdLowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdLowByte.TabIndex = 4;
            this.textBox_GthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdhightByte
            // 
            this.label_thirdhightByte.AutoEllipsis = true;
            this.label_thirdhightByte.Location = new System.Drawing.Point(58, 43);
            this.label_thirdhightByte.Name = "label_thirdhightByte";
            this.label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdhightByte.TabIndex = 4;
            this.label_thirdhightByte.Text = "高字节(Hex)";
            // 
            // textBox_RthirdhightByte
            // 
            this.textBox_RthirdhightByte.Location = new System.Drawing.Point(63, 81);
            this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            this.textBox_RthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdhightByte.TabIndex = 1;
            this.textBox_RthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdBlue
            // 
            this.label_thirdBlue.AutoEllipsis = true;
            this.label_thirdBlue.Location = new System.Drawing.Point(9, 175);
            this.label_thirdBlue.Name = "label_thirdBlue";
            this.label_thirdBlue.Size = new System.Drawing.Size(53, 20);
            this.label_thirdBlue.TabIndex = 3;
            this.label_thirdBlue.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            this.textBox_RthirdlowByte.Location = new System.Drawing.Point(153, 81);
            this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            this.textBox_RthirdlowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdlowByte.TabIndex = 2;
            this.textBox_RthirdlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdGreen
            // 
            this.label_thirdGreen.AutoEllipsis = true;
            this.label_thirdGreen.Location = new System.Drawing.Point(9, 127);
            this.label_thirdGreen.Name = "label_thirdGreen";
            this.label_thirdGreen.Size = new System.Drawing.Size(53, 20);
            this.label_thirdGreen.TabIndex = 2;
            this.label_thirdGreen.Text = "绿芯片：";
            // 
            // label_thirdRed
            // 
            this.label_thirdRed.AutoEllipsis = true;
            this.label_thirdRed.Location = new System.Drawing.Point(9, 81);
            this.label_thirdRed.Name = "label_thirdRed";
            this.label_thirdRed.Size = new System.Drawing.Size(53, 20);
            this.label_thirdRed.TabIndex = 1;
            this.label_thirdRed.Text = "红芯片：";
            // 
            // textBox_BthirdhightByte
            // 
            this.textBox_BthirdhightByte.Location = new System.Drawing.Point(63, 175);
            this.textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            this.textBox_BthirdhightByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdhightByte.TabIndex = 5;
            this.textBox_BthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighRegs);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowRegs);
            this.groupBox_Second.Controls.Add(this.label_lowBytes);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowRegs);
            this.groupBox_Second.Controls.Add(this.label_hightBytes);
            this.groupBox_Second.Controls.Add(this.textBox_redHighRegs);
            this.groupBox_Second.Controls.Add(this.label_blues);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegs);
            this.groupBox_Second.Controls.Add(this.label_greens);
            this.groupBox_Second.Controls.Add(this.label_reds);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegs);
            this.groupBox_Second.Location = new System.Drawing.Point(249, 44);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(231, 244);
            this.groupBox_Second.TabIndex = 8;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegs
            // 
            this.textBox_greenHighRegs.Location = new System.Drawing.Point(63, 127);
            this.textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            this.textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegs.TabIndex = 3;
            this.textBox_greenHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowRegs
            // 
            this.textBox_blueLowRegs.Location = new System.Drawing.Point(153, 175);
            this.textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            this.textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegs.TabIndex = 6;
            this.textBox_blueLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(147, 43);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegs
            // 
            this.textBox_greenLowRegs.Location = new System.Drawing.Point(153, 127);
            this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            this.textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegs.TabIndex = 4;
            this.textBox_greenLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(58, 43);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegs
            // 
            this.textBox_redHighRegs.Location = new System.Drawing.Point(63, 81);
            this.textBox_redHighRegs.Name = "textBox_redHighRegs";
            this.textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegs.TabIndex = 1;
            this.textBox_redHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(9, 175);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(53, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            this.textBox_redLowRegs.Location = new System.Drawing.Point(153, 81);
            this.textBox_redLowRegs.Name = "textBox_redLowRegs";
            this.textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegs.TabIndex = 2;
            this.textBox_redLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(9, 127);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(53, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(9, 81);
            this.label_reds.Name = "label_reds";
            this.label_reds.Size = new System.Drawing.Size(53, 20);
            this.label_reds.TabIndex = 1;
            this.label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            this.textBox_blueHighRegs.Location = new System.Drawing.Point(63, 175);
            this.textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            this.textBox_blueHighRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegs.TabIndex = 5;
            this.textBox_blueHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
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
            this.groupBox_first.Location = new System.Drawing.Point(10, 44);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(233, 243);
            this.groupBox_first.TabIndex = 7;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(64, 127);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(154, 175);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(141, 43);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(154, 127);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(52, 43);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(64, 81);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(4, 175);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(154, 81);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(4, 127);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(4, 81);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(64, 175);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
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
            this.groupBox_Gain.Location = new System.Drawing.Point(8, 444);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(808, 136);
            this.groupBox_Gain.TabIndex = 88;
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
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(714, 102);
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
            this.label_BGainUnit.Location = new System.Drawing.Point(788, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(788, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(788, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(738, 78);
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
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(737, 49);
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
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(738, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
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
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(694, 20);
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
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(694, 20);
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
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(695, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(8, 586);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 60;
            this.crystalButton_expert.Text = "普通模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.label_SwapErrorPointTxt);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_BSwapErrorPoint);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_GSwapErrorPoint);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_RSwapErrorPoint);
            this.groupBox_SerCong.Location = new System.Drawing.Point(8, 444);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(804, 99);
            this.groupBox_SerCong.TabIndex = 10;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // label_SwapErrorPointTxt
            // 
            this.label_SwapErrorPointTxt.AutoEllipsis = true;
            this.label_SwapErrorPointTxt.Location = new System.Drawing.Point(585, 18);
            this.label_SwapErrorPointTxt.Name = "label_SwapErrorPointTxt";
            this.label_SwapErrorPointTxt.Size = new System.Drawing.Size(147, 20);
            this.label_SwapErrorPointTxt.TabIndex = 107;
            this.label_SwapErrorPointTxt.Text = "建议R:2 G:0 B:0";
            // 
            // numericUpDown_BSwapErrorPoint
            // 
            this.numericUpDown_BSwapErrorPoint.Location = new System.Drawing.Point(482, 18);
            this.numericUpDown_BSwapErrorPoint.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BSwapErrorPoint.Name = "numericUpDown_BSwapErrorPoint";
            this.numericUpDown_BSwapErrorPoint.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BSwapErrorPoint.TabIndex = 103;
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(220, 52);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(17, 18);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(190, 20);
            this.label_SwapErrorPoint.TabIndex = 100;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(376, 56);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(349, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // numericUpDown_GSwapErrorPoint
            // 
            this.numericUpDown_GSwapErrorPoint.Location = new System.Drawing.Point(354, 18);
            this.numericUpDown_GSwapErrorPoint.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GSwapErrorPoint.Name = "numericUpDown_GSwapErrorPoint";
            this.numericUpDown_GSwapErrorPoint.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GSwapErrorPoint.TabIndex = 102;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(17, 56);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // numericUpDown_RSwapErrorPoint
            // 
            this.numericUpDown_RSwapErrorPoint.Location = new System.Drawing.Point(226, 18);
            this.numericUpDown_RSwapErrorPoint.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RSwapErrorPoint.Name = "numericUpDown_RSwapErrorPoint";
            this.numericUpDown_RSwapErrorPoint.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RSwapErrorPoint.TabIndex = 101;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_LowAshEnhanceUniformity);
            this.panel1.Controls.Add(this.groupBox_LowAshColorCastCompensation);
            this.panel1.Controls.Add(this.groupBox_UnderEliminateGhosting);
            this.panel1.Controls.Add(this.label_blueChip);
            this.panel1.Controls.Add(this.label_redChip);
            this.panel1.Controls.Add(this.label_greenChip);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 413);
            this.panel1.TabIndex = 62;
            // 
            // groupBox_LowAshEnhanceUniformity
            // 
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_RLowAshEnhanceUniformity);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.label_SlowOpenTxt);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_GLowAshEnhanceUniformity);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_BGrayHorizontalStripesEliminateLow);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.label_ox_BGrayHorizontalStripesEliminateLowTxt);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_RGrayHorizontalStripesEliminateLow);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.label_LowAshEnhanceUniformityTxt);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_BLowAshEnhanceUniformity);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.label_SlowOpen);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_GGrayHorizontalStripesEliminateLow);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_BSlowOpen);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_RSlowOpen);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.label_GrayHorizontalStripesEliminateLow);
            this.groupBox_LowAshEnhanceUniformity.Controls.Add(this.checkBox_GSlowOpen);
            this.groupBox_LowAshEnhanceUniformity.Location = new System.Drawing.Point(3, 299);
            this.groupBox_LowAshEnhanceUniformity.Name = "groupBox_LowAshEnhanceUniformity";
            this.groupBox_LowAshEnhanceUniformity.Size = new System.Drawing.Size(803, 109);
            this.groupBox_LowAshEnhanceUniformity.TabIndex = 90;
            this.groupBox_LowAshEnhanceUniformity.TabStop = false;
            this.groupBox_LowAshEnhanceUniformity.Text = "低灰均匀性";
            // 
            // label_SlowOpenTxt
            // 
            this.label_SlowOpenTxt.AutoEllipsis = true;
            this.label_SlowOpenTxt.Location = new System.Drawing.Point(570, 85);
            this.label_SlowOpenTxt.Name = "label_SlowOpenTxt";
            this.label_SlowOpenTxt.Size = new System.Drawing.Size(147, 18);
            this.label_SlowOpenTxt.TabIndex = 106;
            this.label_SlowOpenTxt.Text = "建议勾选";
            // 
            // label_ox_BGrayHorizontalStripesEliminateLowTxt
            // 
            this.label_ox_BGrayHorizontalStripesEliminateLowTxt.AutoEllipsis = true;
            this.label_ox_BGrayHorizontalStripesEliminateLowTxt.Location = new System.Drawing.Point(570, 56);
            this.label_ox_BGrayHorizontalStripesEliminateLowTxt.Name = "label_ox_BGrayHorizontalStripesEliminateLowTxt";
            this.label_ox_BGrayHorizontalStripesEliminateLowTxt.Size = new System.Drawing.Size(224, 23);
            this.label_ox_BGrayHorizontalStripesEliminateLowTxt.TabIndex = 105;
            this.label_ox_BGrayHorizontalStripesEliminateLowTxt.Text = "勾选后可能出现低灰第一扫偏红";
            // 
            // label_LowAshEnhanceUniformityTxt
            // 
            this.label_LowAshEnhanceUniformityTxt.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformityTxt.Location = new System.Drawing.Point(570, 23);
            this.label_LowAshEnhanceUniformityTxt.Name = "label_LowAshEnhanceUniformityTxt";
            this.label_LowAshEnhanceUniformityTxt.Size = new System.Drawing.Size(147, 23);
            this.label_LowAshEnhanceUniformityTxt.TabIndex = 104;
            this.label_LowAshEnhanceUniformityTxt.Text = "建议勾选";
            // 
            // label_SlowOpen
            // 
            this.label_SlowOpen.AutoEllipsis = true;
            this.label_SlowOpen.Location = new System.Drawing.Point(6, 80);
            this.label_SlowOpen.Name = "label_SlowOpen";
            this.label_SlowOpen.Size = new System.Drawing.Size(177, 23);
            this.label_SlowOpen.TabIndex = 99;
            this.label_SlowOpen.Text = "慢速开启：";
            // 
            // checkBox_BSlowOpen
            // 
            this.checkBox_BSlowOpen.AutoEllipsis = true;
            this.checkBox_BSlowOpen.Location = new System.Drawing.Point(471, 81);
            this.checkBox_BSlowOpen.Name = "checkBox_BSlowOpen";
            this.checkBox_BSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BSlowOpen.TabIndex = 97;
            this.checkBox_BSlowOpen.Text = "开启";
            this.checkBox_BSlowOpen.UseVisualStyleBackColor = true;
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(6, 23);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(177, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 70;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性提升：";
            // 
            // checkBox_RSlowOpen
            // 
            this.checkBox_RSlowOpen.AutoEllipsis = true;
            this.checkBox_RSlowOpen.Location = new System.Drawing.Point(215, 81);
            this.checkBox_RSlowOpen.Name = "checkBox_RSlowOpen";
            this.checkBox_RSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RSlowOpen.TabIndex = 96;
            this.checkBox_RSlowOpen.Text = "开启";
            this.checkBox_RSlowOpen.UseVisualStyleBackColor = true;
            // 
            // label_GrayHorizontalStripesEliminateLow
            // 
            this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(6, 51);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(177, 23);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 71;
            this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除：";
            // 
            // checkBox_GSlowOpen
            // 
            this.checkBox_GSlowOpen.AutoEllipsis = true;
            this.checkBox_GSlowOpen.Location = new System.Drawing.Point(343, 83);
            this.checkBox_GSlowOpen.Name = "checkBox_GSlowOpen";
            this.checkBox_GSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GSlowOpen.TabIndex = 98;
            this.checkBox_GSlowOpen.Text = "开启";
            this.checkBox_GSlowOpen.UseVisualStyleBackColor = true;
            // 
            // groupBox_LowAshColorCastCompensation
            // 
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.checkBox_BFirstSweepEliminationMedium);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.checkBox_GFirstSweepEliminationMedium);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_FirstSweepDimEliminationMaster);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_BFirstSweepDimElimination);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_GFirstSweepDimElimination);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation2);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_LowAshColorCastCompensation1Txt);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation2);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_FirstSweepEliminationSecondTxt);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_FirstSweepEliminationMediumTxt);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_RFirstSweepDimElimination);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_FirstSweepDimEliminationTxt);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation2);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation1);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation1);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation1);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_FirstSweepDimEliminationSecond);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_FirstSweepDimEliminationMedium);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_RFirstSweepEliminationSecond);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.checkBox_RFirstSweepEliminationMedium);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_GFirstSweepEliminationSecond);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_BFirstSweepEliminationSecond);
            this.groupBox_LowAshColorCastCompensation.Location = new System.Drawing.Point(3, 134);
            this.groupBox_LowAshColorCastCompensation.Name = "groupBox_LowAshColorCastCompensation";
            this.groupBox_LowAshColorCastCompensation.Size = new System.Drawing.Size(803, 165);
            this.groupBox_LowAshColorCastCompensation.TabIndex = 91;
            this.groupBox_LowAshColorCastCompensation.TabStop = false;
            this.groupBox_LowAshColorCastCompensation.Text = "低灰偏色补偿";
            // 
            // checkBox_BFirstSweepEliminationMedium
            // 
            this.checkBox_BFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_BFirstSweepEliminationMedium.Location = new System.Drawing.Point(471, 44);
            this.checkBox_BFirstSweepEliminationMedium.Name = "checkBox_BFirstSweepEliminationMedium";
            this.checkBox_BFirstSweepEliminationMedium.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BFirstSweepEliminationMedium.TabIndex = 105;
            this.checkBox_BFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_BFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // checkBox_GFirstSweepEliminationMedium
            // 
            this.checkBox_GFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_GFirstSweepEliminationMedium.Location = new System.Drawing.Point(343, 45);
            this.checkBox_GFirstSweepEliminationMedium.Name = "checkBox_GFirstSweepEliminationMedium";
            this.checkBox_GFirstSweepEliminationMedium.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GFirstSweepEliminationMedium.TabIndex = 104;
            this.checkBox_GFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_GFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // label_FirstSweepDimEliminationMaster
            // 
            this.label_FirstSweepDimEliminationMaster.AutoEllipsis = true;
            this.label_FirstSweepDimEliminationMaster.Location = new System.Drawing.Point(6, 20);
            this.label_FirstSweepDimEliminationMaster.Name = "label_FirstSweepDimEliminationMaster";
            this.label_FirstSweepDimEliminationMaster.Size = new System.Drawing.Size(177, 23);
            this.label_FirstSweepDimEliminationMaster.TabIndex = 58;
            this.label_FirstSweepDimEliminationMaster.Text = "第一扫偏暗消除-主要：";
            // 
            // numericUpDown_BFirstSweepDimElimination
            // 
            this.numericUpDown_BFirstSweepDimElimination.Location = new System.Drawing.Point(471, 19);
            this.numericUpDown_BFirstSweepDimElimination.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BFirstSweepDimElimination.Name = "numericUpDown_BFirstSweepDimElimination";
            this.numericUpDown_BFirstSweepDimElimination.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BFirstSweepDimElimination.TabIndex = 61;
            // 
            // numericUpDown_GFirstSweepDimElimination
            // 
            this.numericUpDown_GFirstSweepDimElimination.Location = new System.Drawing.Point(343, 20);
            this.numericUpDown_GFirstSweepDimElimination.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GFirstSweepDimElimination.Name = "numericUpDown_GFirstSweepDimElimination";
            this.numericUpDown_GFirstSweepDimElimination.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GFirstSweepDimElimination.TabIndex = 60;
            // 
            // numericUpDown_RLowAshColorCastCompensation2
            // 
            this.numericUpDown_RLowAshColorCastCompensation2.Location = new System.Drawing.Point(215, 139);
            this.numericUpDown_RLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCastCompensation2.Name = "numericUpDown_RLowAshColorCastCompensation2";
            this.numericUpDown_RLowAshColorCastCompensation2.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RLowAshColorCastCompensation2.TabIndex = 67;
            // 
            // label_LowAshColorCastCompensation1Txt
            // 
            this.label_LowAshColorCastCompensation1Txt.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1Txt.Location = new System.Drawing.Point(570, 109);
            this.label_LowAshColorCastCompensation1Txt.Name = "label_LowAshColorCastCompensation1Txt";
            this.label_LowAshColorCastCompensation1Txt.Size = new System.Drawing.Size(162, 23);
            this.label_LowAshColorCastCompensation1Txt.TabIndex = 103;
            this.label_LowAshColorCastCompensation1Txt.Text = "优先调整补偿1";
            // 
            // numericUpDown_GLowAshColorCastCompensation2
            // 
            this.numericUpDown_GLowAshColorCastCompensation2.Location = new System.Drawing.Point(343, 138);
            this.numericUpDown_GLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCastCompensation2.Name = "numericUpDown_GLowAshColorCastCompensation2";
            this.numericUpDown_GLowAshColorCastCompensation2.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GLowAshColorCastCompensation2.TabIndex = 68;
            // 
            // label_FirstSweepEliminationSecondTxt
            // 
            this.label_FirstSweepEliminationSecondTxt.AutoEllipsis = true;
            this.label_FirstSweepEliminationSecondTxt.Location = new System.Drawing.Point(570, 78);
            this.label_FirstSweepEliminationSecondTxt.Name = "label_FirstSweepEliminationSecondTxt";
            this.label_FirstSweepEliminationSecondTxt.Size = new System.Drawing.Size(162, 23);
            this.label_FirstSweepEliminationSecondTxt.TabIndex = 102;
            this.label_FirstSweepEliminationSecondTxt.Text = "建议填0";
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(6, 138);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(177, 23);
            this.label_LowAshColorCastCompensation2.TabIndex = 66;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2：";
            // 
            // label_FirstSweepEliminationMediumTxt
            // 
            this.label_FirstSweepEliminationMediumTxt.AutoEllipsis = true;
            this.label_FirstSweepEliminationMediumTxt.Location = new System.Drawing.Point(570, 48);
            this.label_FirstSweepEliminationMediumTxt.Name = "label_FirstSweepEliminationMediumTxt";
            this.label_FirstSweepEliminationMediumTxt.Size = new System.Drawing.Size(162, 23);
            this.label_FirstSweepEliminationMediumTxt.TabIndex = 101;
            this.label_FirstSweepEliminationMediumTxt.Text = "建议不开启";
            // 
            // numericUpDown_RFirstSweepDimElimination
            // 
            this.numericUpDown_RFirstSweepDimElimination.Location = new System.Drawing.Point(215, 21);
            this.numericUpDown_RFirstSweepDimElimination.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RFirstSweepDimElimination.Name = "numericUpDown_RFirstSweepDimElimination";
            this.numericUpDown_RFirstSweepDimElimination.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RFirstSweepDimElimination.TabIndex = 59;
            // 
            // label_FirstSweepDimEliminationTxt
            // 
            this.label_FirstSweepDimEliminationTxt.AutoEllipsis = true;
            this.label_FirstSweepDimEliminationTxt.Location = new System.Drawing.Point(570, 22);
            this.label_FirstSweepDimEliminationTxt.Name = "label_FirstSweepDimEliminationTxt";
            this.label_FirstSweepDimEliminationTxt.Size = new System.Drawing.Size(231, 23);
            this.label_FirstSweepDimEliminationTxt.TabIndex = 100;
            this.label_FirstSweepDimEliminationTxt.Text = "数字越小能力越强灰度越亮，0表示关闭";
            // 
            // numericUpDown_BLowAshColorCastCompensation2
            // 
            this.numericUpDown_BLowAshColorCastCompensation2.Location = new System.Drawing.Point(471, 137);
            this.numericUpDown_BLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCastCompensation2.Name = "numericUpDown_BLowAshColorCastCompensation2";
            this.numericUpDown_BLowAshColorCastCompensation2.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BLowAshColorCastCompensation2.TabIndex = 69;
            // 
            // numericUpDown_BLowAshColorCastCompensation1
            // 
            this.numericUpDown_BLowAshColorCastCompensation1.Location = new System.Drawing.Point(471, 105);
            this.numericUpDown_BLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCastCompensation1.Name = "numericUpDown_BLowAshColorCastCompensation1";
            this.numericUpDown_BLowAshColorCastCompensation1.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BLowAshColorCastCompensation1.TabIndex = 65;
            // 
            // numericUpDown_GLowAshColorCastCompensation1
            // 
            this.numericUpDown_GLowAshColorCastCompensation1.Location = new System.Drawing.Point(343, 106);
            this.numericUpDown_GLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCastCompensation1.Name = "numericUpDown_GLowAshColorCastCompensation1";
            this.numericUpDown_GLowAshColorCastCompensation1.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GLowAshColorCastCompensation1.TabIndex = 64;
            // 
            // numericUpDown_RLowAshColorCastCompensation1
            // 
            this.numericUpDown_RLowAshColorCastCompensation1.Location = new System.Drawing.Point(215, 107);
            this.numericUpDown_RLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCastCompensation1.Name = "numericUpDown_RLowAshColorCastCompensation1";
            this.numericUpDown_RLowAshColorCastCompensation1.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RLowAshColorCastCompensation1.TabIndex = 63;
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(6, 106);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(177, 23);
            this.label_LowAshColorCastCompensation1.TabIndex = 62;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1：";
            // 
            // label_FirstSweepDimEliminationSecond
            // 
            this.label_FirstSweepDimEliminationSecond.AutoEllipsis = true;
            this.label_FirstSweepDimEliminationSecond.Location = new System.Drawing.Point(6, 77);
            this.label_FirstSweepDimEliminationSecond.Name = "label_FirstSweepDimEliminationSecond";
            this.label_FirstSweepDimEliminationSecond.Size = new System.Drawing.Size(177, 23);
            this.label_FirstSweepDimEliminationSecond.TabIndex = 92;
            this.label_FirstSweepDimEliminationSecond.Text = "第一扫偏暗消除-次要：";
            // 
            // label_FirstSweepDimEliminationMedium
            // 
            this.label_FirstSweepDimEliminationMedium.AutoEllipsis = true;
            this.label_FirstSweepDimEliminationMedium.Location = new System.Drawing.Point(6, 46);
            this.label_FirstSweepDimEliminationMedium.Name = "label_FirstSweepDimEliminationMedium";
            this.label_FirstSweepDimEliminationMedium.Size = new System.Drawing.Size(177, 23);
            this.label_FirstSweepDimEliminationMedium.TabIndex = 90;
            this.label_FirstSweepDimEliminationMedium.Text = "第一扫偏暗消除-强度减弱：";
            // 
            // numericUpDown_RFirstSweepEliminationSecond
            // 
            this.numericUpDown_RFirstSweepEliminationSecond.Location = new System.Drawing.Point(215, 75);
            this.numericUpDown_RFirstSweepEliminationSecond.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RFirstSweepEliminationSecond.Name = "numericUpDown_RFirstSweepEliminationSecond";
            this.numericUpDown_RFirstSweepEliminationSecond.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RFirstSweepEliminationSecond.TabIndex = 93;
            // 
            // checkBox_RFirstSweepEliminationMedium
            // 
            this.checkBox_RFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_RFirstSweepEliminationMedium.Location = new System.Drawing.Point(215, 46);
            this.checkBox_RFirstSweepEliminationMedium.Name = "checkBox_RFirstSweepEliminationMedium";
            this.checkBox_RFirstSweepEliminationMedium.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RFirstSweepEliminationMedium.TabIndex = 91;
            this.checkBox_RFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_RFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GFirstSweepEliminationSecond
            // 
            this.numericUpDown_GFirstSweepEliminationSecond.Location = new System.Drawing.Point(343, 74);
            this.numericUpDown_GFirstSweepEliminationSecond.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GFirstSweepEliminationSecond.Name = "numericUpDown_GFirstSweepEliminationSecond";
            this.numericUpDown_GFirstSweepEliminationSecond.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GFirstSweepEliminationSecond.TabIndex = 94;
            // 
            // numericUpDown_BFirstSweepEliminationSecond
            // 
            this.numericUpDown_BFirstSweepEliminationSecond.Location = new System.Drawing.Point(471, 73);
            this.numericUpDown_BFirstSweepEliminationSecond.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BFirstSweepEliminationSecond.Name = "numericUpDown_BFirstSweepEliminationSecond";
            this.numericUpDown_BFirstSweepEliminationSecond.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BFirstSweepEliminationSecond.TabIndex = 95;
            // 
            // groupBox_UnderEliminateGhosting
            // 
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.comboBox_RUnderEliminateGhost);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.comboBox_BUnderEliminateGhost);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.comboBox_GUnderEliminateGhost);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.crystalButton_SetTime);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.label_Proposal1);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBox_BUnderEliminateGhostingEnhancedMode1);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.label_Proposal2);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBox_GUnderEliminateGhostingEnhancedMode1);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.label_UnderEliminateGhostingEnhancedMode2);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBox_RUnderEliminateGhostingEnhancedMode1);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBox_RUnderEliminateGhostingEnhancedMode2);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.label_UnderEliminateGhosting);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBox_GUnderEliminateGhostingEnhancedMode2);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBox_BUnderEliminateGhostingEnhancedMode2);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.label_UnderEliminateGhostingEnhancedMode1);
            this.groupBox_UnderEliminateGhosting.Location = new System.Drawing.Point(5, 29);
            this.groupBox_UnderEliminateGhosting.Name = "groupBox_UnderEliminateGhosting";
            this.groupBox_UnderEliminateGhosting.Size = new System.Drawing.Size(801, 104);
            this.groupBox_UnderEliminateGhosting.TabIndex = 90;
            this.groupBox_UnderEliminateGhosting.TabStop = false;
            this.groupBox_UnderEliminateGhosting.Text = "下鬼影消除";
            // 
            // comboBox_RUnderEliminateGhost
            // 
            this.comboBox_RUnderEliminateGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RUnderEliminateGhost.FormattingEnabled = true;
            this.comboBox_RUnderEliminateGhost.Location = new System.Drawing.Point(213, 15);
            this.comboBox_RUnderEliminateGhost.Name = "comboBox_RUnderEliminateGhost";
            this.comboBox_RUnderEliminateGhost.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RUnderEliminateGhost.TabIndex = 177;
            // 
            // comboBox_BUnderEliminateGhost
            // 
            this.comboBox_BUnderEliminateGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BUnderEliminateGhost.FormattingEnabled = true;
            this.comboBox_BUnderEliminateGhost.Location = new System.Drawing.Point(469, 15);
            this.comboBox_BUnderEliminateGhost.Name = "comboBox_BUnderEliminateGhost";
            this.comboBox_BUnderEliminateGhost.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BUnderEliminateGhost.TabIndex = 179;
            // 
            // comboBox_GUnderEliminateGhost
            // 
            this.comboBox_GUnderEliminateGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GUnderEliminateGhost.FormattingEnabled = true;
            this.comboBox_GUnderEliminateGhost.Location = new System.Drawing.Point(341, 15);
            this.comboBox_GUnderEliminateGhost.Name = "comboBox_GUnderEliminateGhost";
            this.comboBox_GUnderEliminateGhost.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GUnderEliminateGhost.TabIndex = 178;
            // 
            // crystalButton_SetTime
            // 
            this.crystalButton_SetTime.AutoEllipsis = true;
            this.crystalButton_SetTime.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetTime.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTime.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTime.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetTime.ButtonCornorRadius = 5;
            this.crystalButton_SetTime.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTime.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTime.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetTime.IsButtonFoucs = false;
            this.crystalButton_SetTime.Location = new System.Drawing.Point(643, 14);
            this.crystalButton_SetTime.Name = "crystalButton_SetTime";
            this.crystalButton_SetTime.Size = new System.Drawing.Size(122, 28);
            this.crystalButton_SetTime.TabIndex = 83;
            this.crystalButton_SetTime.Text = "下消影时间设置";
            this.crystalButton_SetTime.Transparency = 50;
            this.crystalButton_SetTime.UseVisualStyleBackColor = false;
            this.crystalButton_SetTime.Click += new System.EventHandler(this.crystalButton_SetTime_Click);
            // 
            // label_Proposal1
            // 
            this.label_Proposal1.AutoEllipsis = true;
            this.label_Proposal1.Location = new System.Drawing.Point(568, 79);
            this.label_Proposal1.Name = "label_Proposal1";
            this.label_Proposal1.Size = new System.Drawing.Size(162, 23);
            this.label_Proposal1.TabIndex = 89;
            this.label_Proposal1.Text = "建议开启";
            // 
            // label_Proposal2
            // 
            this.label_Proposal2.AutoEllipsis = true;
            this.label_Proposal2.Location = new System.Drawing.Point(568, 52);
            this.label_Proposal2.Name = "label_Proposal2";
            this.label_Proposal2.Size = new System.Drawing.Size(135, 23);
            this.label_Proposal2.TabIndex = 88;
            this.label_Proposal2.Text = "建议勾选";
            // 
            // label_UnderEliminateGhostingEnhancedMode2
            // 
            this.label_UnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.label_UnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(15, 77);
            this.label_UnderEliminateGhostingEnhancedMode2.Name = "label_UnderEliminateGhostingEnhancedMode2";
            this.label_UnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(177, 23);
            this.label_UnderEliminateGhostingEnhancedMode2.TabIndex = 76;
            this.label_UnderEliminateGhostingEnhancedMode2.Text = "下鬼影消除增强模式2：";
            // 
            // checkBox_RUnderEliminateGhostingEnhancedMode2
            // 
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(213, 77);
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.Name = "checkBox_RUnderEliminateGhostingEnhancedMode2";
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.TabIndex = 73;
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.Text = "开启";
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.UseVisualStyleBackColor = true;
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(15, 22);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(177, 23);
            this.label_UnderEliminateGhosting.TabIndex = 54;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            // 
            // checkBox_GUnderEliminateGhostingEnhancedMode2
            // 
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(343, 76);
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.Name = "checkBox_GUnderEliminateGhostingEnhancedMode2";
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.TabIndex = 74;
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.Text = "开启";
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.UseVisualStyleBackColor = true;
            // 
            // checkBox_BUnderEliminateGhostingEnhancedMode2
            // 
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(469, 75);
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.Name = "checkBox_BUnderEliminateGhostingEnhancedMode2";
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.TabIndex = 75;
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.Text = "开启";
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.UseVisualStyleBackColor = true;
            // 
            // label_UnderEliminateGhostingEnhancedMode1
            // 
            this.label_UnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.label_UnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(15, 51);
            this.label_UnderEliminateGhostingEnhancedMode1.Name = "label_UnderEliminateGhostingEnhancedMode1";
            this.label_UnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(177, 23);
            this.label_UnderEliminateGhostingEnhancedMode1.TabIndex = 72;
            this.label_UnderEliminateGhostingEnhancedMode1.Text = "下鬼影消除增强模式1：";
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(11, 555);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(155, 23);
            this.label_GammaAdjust.TabIndex = 78;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(716, 589);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 84;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(10, 422);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 89;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
            // 
            // checkBox_AutoRester
            // 
            this.checkBox_AutoRester.AutoEllipsis = true;
            this.checkBox_AutoRester.Location = new System.Drawing.Point(232, 596);
            this.checkBox_AutoRester.Name = "checkBox_AutoRester";
            this.checkBox_AutoRester.Size = new System.Drawing.Size(87, 16);
            this.checkBox_AutoRester.TabIndex = 101;
            this.checkBox_AutoRester.Text = "自动复位";
            this.checkBox_AutoRester.UseVisualStyleBackColor = true;
            this.checkBox_AutoRester.CheckedChanged += new System.EventHandler(this.checkBox_AutoRester_CheckedChanged);
            // 
            // crystalButton_AutoResterSet
            // 
            this.crystalButton_AutoResterSet.AutoEllipsis = true;
            this.crystalButton_AutoResterSet.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AutoResterSet.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoResterSet.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoResterSet.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AutoResterSet.ButtonCornorRadius = 5;
            this.crystalButton_AutoResterSet.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoResterSet.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoResterSet.Enabled = false;
            this.crystalButton_AutoResterSet.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AutoResterSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AutoResterSet.IsButtonFoucs = false;
            this.crystalButton_AutoResterSet.Location = new System.Drawing.Point(334, 589);
            this.crystalButton_AutoResterSet.Name = "crystalButton_AutoResterSet";
            this.crystalButton_AutoResterSet.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_AutoResterSet.TabIndex = 100;
            this.crystalButton_AutoResterSet.Text = "自动复位设置";
            this.crystalButton_AutoResterSet.Transparency = 50;
            this.crystalButton_AutoResterSet.UseVisualStyleBackColor = false;
            this.crystalButton_AutoResterSet.Click += new System.EventHandler(this.crystalButton_AutoResterSet_Click);
            // 
            // crystalButton_Rester
            // 
            this.crystalButton_Rester.AutoEllipsis = true;
            this.crystalButton_Rester.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Rester.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Rester.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Rester.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Rester.ButtonCornorRadius = 5;
            this.crystalButton_Rester.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Rester.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Rester.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Rester.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Rester.IsButtonFoucs = false;
            this.crystalButton_Rester.Location = new System.Drawing.Point(453, 589);
            this.crystalButton_Rester.Name = "crystalButton_Rester";
            this.crystalButton_Rester.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Rester.TabIndex = 99;
            this.crystalButton_Rester.Text = "复位 ";
            this.crystalButton_Rester.Transparency = 50;
            this.crystalButton_Rester.UseVisualStyleBackColor = false;
            this.crystalButton_Rester.Click += new System.EventHandler(this.crystalButton_Rester_Click);
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(185, 550);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(85, 29);
            this.popButton_AType.TabIndex = 64;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(613, 550);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(85, 29);
            this.popButton_ManuallySet.TabIndex = 87;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // popButton_BType
            // 
            this.popButton_BType.AutoEllipsis = true;
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(286, 550);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(85, 29);
            this.popButton_BType.TabIndex = 84;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设B";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.AutoEllipsis = true;
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(487, 550);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DType.TabIndex = 86;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "预设D";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // popButton_CType
            // 
            this.popButton_CType.AutoEllipsis = true;
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Static;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(384, 550);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(85, 29);
            this.popButton_CType.TabIndex = 85;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "预设C";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // UC_MBI5153Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.checkBox_AutoRester);
            this.Controls.Add(this.crystalButton_AutoResterSet);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.crystalButton_Rester);
            this.Controls.Add(this.checkBox_Gain);
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.popButton_AType);
            this.Controls.Add(this.popButton_ManuallySet);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.popButton_BType);
            this.Controls.Add(this.popButton_DType);
            this.Controls.Add(this.popButton_CType);
            this.Controls.Add(this.groupBox_SerCong);
            this.Controls.Add(this.label_GammaAdjust);
            this.Name = "UC_MBI5153Extend";
            this.Size = new System.Drawing.Size(821, 625);
            this.Load += new System.EventHandler(this.UC_MBI5153Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_third.ResumeLayout(false);
            this.groupBox_third.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSwapErrorPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSwapErrorPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSwapErrorPoint)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox_LowAshEnhanceUniformity.ResumeLayout(false);
            this.groupBox_LowAshColorCastCompensation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepDimElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepDimElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepDimElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepEliminationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepEliminationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepEliminationSecond)).EndInit();
            this.groupBox_UnderEliminateGhosting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
