namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5155Extend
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MBI5155Extend));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.checkBox_IsOpenLowAshCompensation = new System.Windows.Forms.CheckBox();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.label_Proposal1 = new System.Windows.Forms.Label();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.label_Proposal2 = new System.Windows.Forms.Label();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.checkBox_RGradualTransitionOptimization = new System.Windows.Forms.CheckBox();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.crystalButton_SetTime = new Nova.Control.CrystalButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.label_UnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.Label();
            this.checkBox_RUnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.CheckBox();
            this.checkBox_GUnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.CheckBox();
            this.checkBox_BUnderEliminateGhostingEnhancedMode2 = new System.Windows.Forms.CheckBox();
            this.checkBox_BGradualTransitionOptimization = new System.Windows.Forms.CheckBox();
            this.label_UnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.Label();
            this.label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.checkBox_GGradualTransitionOptimization = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.numericUpDown_BFirstSweepDimElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstSweepDimElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFirstSweepDimElimination = new System.Windows.Forms.NumericUpDown();
            this.label_FirstSweepDimElimination = new System.Windows.Forms.Label();
            this.numericUpDown_BUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.checkBox_RLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.checkBox_BLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.checkBox_RUnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.checkBox_GUnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.CheckBox();
            this.checkBox_BGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_RGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_GGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_BUnderEliminateGhostingEnhancedMode1 = new System.Windows.Forms.CheckBox();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            this.panel_expert.SuspendLayout();
            this.groupBox_third.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepDimElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepDimElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepDimElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(693, 408);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "1~255";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(389, 408);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "1~255";
            this.label1.Visible = false;
            // 
            // numericUpDown_LowAshCompensationTwo
            // 
            this.numericUpDown_LowAshCompensationTwo.Location = new System.Drawing.Point(597, 404);
            this.numericUpDown_LowAshCompensationTwo.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo.Name = "numericUpDown_LowAshCompensationTwo";
            this.numericUpDown_LowAshCompensationTwo.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_LowAshCompensationTwo.TabIndex = 4;
            this.numericUpDown_LowAshCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationTwo.Visible = false;
            // 
            // numericUpDown_LowAshCompensationOne
            // 
            this.numericUpDown_LowAshCompensationOne.Location = new System.Drawing.Point(293, 403);
            this.numericUpDown_LowAshCompensationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne.Name = "numericUpDown_LowAshCompensationOne";
            this.numericUpDown_LowAshCompensationOne.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_LowAshCompensationOne.TabIndex = 3;
            this.numericUpDown_LowAshCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshCompensationOne.Visible = false;
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(493, 406);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(94, 20);
            this.label_LowAshCompensationTwo.TabIndex = 2;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            this.label_LowAshCompensationTwo.Visible = false;
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(189, 406);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(94, 18);
            this.label_LowAshCompensationOne.TabIndex = 1;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            this.label_LowAshCompensationOne.Visible = false;
            // 
            // checkBox_IsOpenLowAshCompensation
            // 
            this.checkBox_IsOpenLowAshCompensation.AutoEllipsis = true;
            this.checkBox_IsOpenLowAshCompensation.Location = new System.Drawing.Point(21, 401);
            this.checkBox_IsOpenLowAshCompensation.Name = "checkBox_IsOpenLowAshCompensation";
            this.checkBox_IsOpenLowAshCompensation.Size = new System.Drawing.Size(162, 24);
            this.checkBox_IsOpenLowAshCompensation.TabIndex = 0;
            this.checkBox_IsOpenLowAshCompensation.Text = "启用低灰补偿";
            this.checkBox_IsOpenLowAshCompensation.UseVisualStyleBackColor = true;
            this.checkBox_IsOpenLowAshCompensation.Visible = false;
            this.checkBox_IsOpenLowAshCompensation.CheckedChanged += new System.EventHandler(this.checkBox_IsOpenLowAshCompensation_CheckedChanged);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(5, 427);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(737, 55);
            this.groupBox_SerCong.TabIndex = 10;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "去坏点设置";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(161, 15);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(376, 20);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(349, 26);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(23, 22);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(132, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(34, 493);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 60;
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(597, 493);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 84;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_third);
            this.panel_expert.Controls.Add(this.groupBox_Second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(5, 9);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(743, 325);
            this.panel_expert.TabIndex = 87;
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
            this.groupBox_third.Location = new System.Drawing.Point(493, 25);
            this.groupBox_third.Name = "groupBox_third";
            this.groupBox_third.Size = new System.Drawing.Size(231, 242);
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
            this.textBox_BthirdLowByte.Size = new System.Drawing.Size(63, 21);
            this.textBox_BthirdLowByte.TabIndex = 6;
            this.textBox_BthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdlowByte
            // 
            this.label_thirdlowByte.AutoEllipsis = true;
            this.label_thirdlowByte.Location = new System.Drawing.Point(146, 43);
            this.label_thirdlowByte.Name = "label_thirdlowByte";
            this.label_thirdlowByte.Size = new System.Drawing.Size(78, 20);
            this.label_thirdlowByte.TabIndex = 5;
            this.label_thirdlowByte.Text = "低字节(Hex)";
            // 
            // textBox_GthirdLowByte
            // 
            this.textBox_GthirdLowByte.Location = new System.Drawing.Point(153, 127);
            this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            this.textBox_GthirdLowByte.Size = new System.Drawing.Size(63, 21);
            this.textBox_GthirdLowByte.TabIndex = 4;
            this.textBox_GthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdhightByte
            // 
            this.label_thirdhightByte.AutoEllipsis = true;
            this.label_thirdhightByte.Location = new System.Drawing.Point(57, 43);
            this.label_thirdhightByte.Name = "label_thirdhightByte";
            this.label_thirdhightByte.Size = new System.Drawing.Size(78, 20);
            this.label_thirdhightByte.TabIndex = 4;
            this.label_thirdhightByte.Text = "高字节(Hex)";
            // 
            // textBox_RthirdhightByte
            // 
            this.textBox_RthirdhightByte.Location = new System.Drawing.Point(63, 79);
            this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            this.textBox_RthirdhightByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_RthirdhightByte.TabIndex = 1;
            this.textBox_RthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdBlue
            // 
            this.label_thirdBlue.AutoEllipsis = true;
            this.label_thirdBlue.Location = new System.Drawing.Point(7, 175);
            this.label_thirdBlue.Name = "label_thirdBlue";
            this.label_thirdBlue.Size = new System.Drawing.Size(53, 20);
            this.label_thirdBlue.TabIndex = 3;
            this.label_thirdBlue.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            this.textBox_RthirdlowByte.Location = new System.Drawing.Point(153, 79);
            this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            this.textBox_RthirdlowByte.Size = new System.Drawing.Size(63, 21);
            this.textBox_RthirdlowByte.TabIndex = 2;
            this.textBox_RthirdlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdGreen
            // 
            this.label_thirdGreen.AutoEllipsis = true;
            this.label_thirdGreen.Location = new System.Drawing.Point(7, 127);
            this.label_thirdGreen.Name = "label_thirdGreen";
            this.label_thirdGreen.Size = new System.Drawing.Size(53, 20);
            this.label_thirdGreen.TabIndex = 2;
            this.label_thirdGreen.Text = "绿芯片：";
            // 
            // label_thirdRed
            // 
            this.label_thirdRed.AutoEllipsis = true;
            this.label_thirdRed.Location = new System.Drawing.Point(7, 79);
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
            this.groupBox_Second.Location = new System.Drawing.Point(251, 25);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(231, 242);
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
            this.label_lowBytes.Location = new System.Drawing.Point(146, 43);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(78, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegs
            // 
            this.textBox_greenLowRegs.Location = new System.Drawing.Point(153, 127);
            this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            this.textBox_greenLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_greenLowRegs.TabIndex = 4;
            this.textBox_greenLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(57, 43);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(78, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegs
            // 
            this.textBox_redHighRegs.Location = new System.Drawing.Point(63, 79);
            this.textBox_redHighRegs.Name = "textBox_redHighRegs";
            this.textBox_redHighRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_redHighRegs.TabIndex = 1;
            this.textBox_redHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(7, 175);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(53, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            this.textBox_redLowRegs.Location = new System.Drawing.Point(153, 79);
            this.textBox_redLowRegs.Name = "textBox_redLowRegs";
            this.textBox_redLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_redLowRegs.TabIndex = 2;
            this.textBox_redLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(7, 127);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(53, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(7, 79);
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
            this.groupBox_first.Location = new System.Drawing.Point(10, 24);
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
            this.textBox_greenHighReg.Size = new System.Drawing.Size(63, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(154, 175);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(64, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(140, 43);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(78, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(154, 127);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(64, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(51, 43);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(78, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(64, 79);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(63, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(5, 175);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(154, 79);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(64, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(5, 127);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(5, 79);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(64, 175);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(63, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.popButton_AType);
            this.panel1.Controls.Add(this.label_Proposal1);
            this.panel1.Controls.Add(this.popButton_ManuallySet);
            this.panel1.Controls.Add(this.popButton_BType);
            this.panel1.Controls.Add(this.label_Proposal2);
            this.panel1.Controls.Add(this.label_GammaAdjust);
            this.panel1.Controls.Add(this.checkBox_RGradualTransitionOptimization);
            this.panel1.Controls.Add(this.popButton_CType);
            this.panel1.Controls.Add(this.crystalButton_SetTime);
            this.panel1.Controls.Add(this.popButton_DType);
            this.panel1.Controls.Add(this.label_UnderEliminateGhostingEnhancedMode2);
            this.panel1.Controls.Add(this.checkBox_RUnderEliminateGhostingEnhancedMode2);
            this.panel1.Controls.Add(this.checkBox_GUnderEliminateGhostingEnhancedMode2);
            this.panel1.Controls.Add(this.checkBox_BUnderEliminateGhostingEnhancedMode2);
            this.panel1.Controls.Add(this.checkBox_BGradualTransitionOptimization);
            this.panel1.Controls.Add(this.label_UnderEliminateGhostingEnhancedMode1);
            this.panel1.Controls.Add(this.label_GrayHorizontalStripesEliminateLow);
            this.panel1.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.panel1.Controls.Add(this.checkBox_GGradualTransitionOptimization);
            this.panel1.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation2);
            this.panel1.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation2);
            this.panel1.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation2);
            this.panel1.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.panel1.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation1);
            this.panel1.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation1);
            this.panel1.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation1);
            this.panel1.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.panel1.Controls.Add(this.numericUpDown_BFirstSweepDimElimination);
            this.panel1.Controls.Add(this.numericUpDown_GFirstSweepDimElimination);
            this.panel1.Controls.Add(this.numericUpDown_RFirstSweepDimElimination);
            this.panel1.Controls.Add(this.label_FirstSweepDimElimination);
            this.panel1.Controls.Add(this.numericUpDown_BUnderEliminateGhost);
            this.panel1.Controls.Add(this.numericUpDown_GUnderEliminateGhost);
            this.panel1.Controls.Add(this.numericUpDown_RUnderEliminateGhost);
            this.panel1.Controls.Add(this.label_UnderEliminateGhosting);
            this.panel1.Controls.Add(this.checkBox_RLowAshEnhanceUniformity);
            this.panel1.Controls.Add(this.label_blueChip);
            this.panel1.Controls.Add(this.checkBox_BLowAshEnhanceUniformity);
            this.panel1.Controls.Add(this.checkBox_RUnderEliminateGhostingEnhancedMode1);
            this.panel1.Controls.Add(this.checkBox_GLowAshEnhanceUniformity);
            this.panel1.Controls.Add(this.label_redChip);
            this.panel1.Controls.Add(this.label_greenChip);
            this.panel1.Controls.Add(this.checkBox_GUnderEliminateGhostingEnhancedMode1);
            this.panel1.Controls.Add(this.checkBox_BGrayHorizontalStripesEliminateLow);
            this.panel1.Controls.Add(this.checkBox_RGrayHorizontalStripesEliminateLow);
            this.panel1.Controls.Add(this.checkBox_GGrayHorizontalStripesEliminateLow);
            this.panel1.Controls.Add(this.checkBox_BUnderEliminateGhostingEnhancedMode1);
            this.panel1.Controls.Add(this.label_GradualTransitionOptimization);
            this.panel1.Location = new System.Drawing.Point(5, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(743, 384);
            this.panel1.TabIndex = 88;
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Groove;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(198, 342);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(85, 29);
            this.popButton_AType.TabIndex = 64;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // label_Proposal1
            // 
            this.label_Proposal1.AutoEllipsis = true;
            this.label_Proposal1.Location = new System.Drawing.Point(551, 284);
            this.label_Proposal1.Name = "label_Proposal1";
            this.label_Proposal1.Size = new System.Drawing.Size(99, 23);
            this.label_Proposal1.TabIndex = 89;
            this.label_Proposal1.Text = "建议不勾选";
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Groove;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(624, 342);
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
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Groove;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(297, 342);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(85, 29);
            this.popButton_BType.TabIndex = 84;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设B";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // label_Proposal2
            // 
            this.label_Proposal2.AutoEllipsis = true;
            this.label_Proposal2.Location = new System.Drawing.Point(551, 252);
            this.label_Proposal2.Name = "label_Proposal2";
            this.label_Proposal2.Size = new System.Drawing.Size(99, 23);
            this.label_Proposal2.TabIndex = 88;
            this.label_Proposal2.Text = "建议不勾选";
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(14, 346);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(177, 23);
            this.label_GammaAdjust.TabIndex = 78;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            // 
            // checkBox_RGradualTransitionOptimization
            // 
            this.checkBox_RGradualTransitionOptimization.AutoEllipsis = true;
            this.checkBox_RGradualTransitionOptimization.Location = new System.Drawing.Point(223, 308);
            this.checkBox_RGradualTransitionOptimization.Name = "checkBox_RGradualTransitionOptimization";
            this.checkBox_RGradualTransitionOptimization.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RGradualTransitionOptimization.TabIndex = 90;
            this.checkBox_RGradualTransitionOptimization.Text = "开启";
            this.checkBox_RGradualTransitionOptimization.UseVisualStyleBackColor = true;
            this.checkBox_RGradualTransitionOptimization.Visible = false;
            // 
            // popButton_CType
            // 
            this.popButton_CType.AutoEllipsis = true;
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Groove;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(395, 342);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(85, 29);
            this.popButton_CType.TabIndex = 85;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "预设C";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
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
            this.crystalButton_SetTime.Location = new System.Drawing.Point(624, 50);
            this.crystalButton_SetTime.Name = "crystalButton_SetTime";
            this.crystalButton_SetTime.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SetTime.TabIndex = 83;
            this.crystalButton_SetTime.Text = "时间设置";
            this.crystalButton_SetTime.Transparency = 50;
            this.crystalButton_SetTime.UseVisualStyleBackColor = false;
            this.crystalButton_SetTime.Click += new System.EventHandler(this.crystalButton_SetTime_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.AutoEllipsis = true;
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Groove;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(498, 342);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DType.TabIndex = 86;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "预设D";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // label_UnderEliminateGhostingEnhancedMode2
            // 
            this.label_UnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.label_UnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(14, 283);
            this.label_UnderEliminateGhostingEnhancedMode2.Name = "label_UnderEliminateGhostingEnhancedMode2";
            this.label_UnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(177, 23);
            this.label_UnderEliminateGhostingEnhancedMode2.TabIndex = 76;
            this.label_UnderEliminateGhostingEnhancedMode2.Text = "下鬼影消除增强模式2：";
            // 
            // checkBox_RUnderEliminateGhostingEnhancedMode2
            // 
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(223, 276);
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.Name = "checkBox_RUnderEliminateGhostingEnhancedMode2";
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.TabIndex = 73;
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.Text = "开启";
            this.checkBox_RUnderEliminateGhostingEnhancedMode2.UseVisualStyleBackColor = true;
            // 
            // checkBox_GUnderEliminateGhostingEnhancedMode2
            // 
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(351, 280);
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.Name = "checkBox_GUnderEliminateGhostingEnhancedMode2";
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.TabIndex = 74;
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.Text = "开启";
            this.checkBox_GUnderEliminateGhostingEnhancedMode2.UseVisualStyleBackColor = true;
            // 
            // checkBox_BUnderEliminateGhostingEnhancedMode2
            // 
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.AutoEllipsis = true;
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.Location = new System.Drawing.Point(479, 280);
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.Name = "checkBox_BUnderEliminateGhostingEnhancedMode2";
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.TabIndex = 75;
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.Text = "开启";
            this.checkBox_BUnderEliminateGhostingEnhancedMode2.UseVisualStyleBackColor = true;
            // 
            // checkBox_BGradualTransitionOptimization
            // 
            this.checkBox_BGradualTransitionOptimization.AutoEllipsis = true;
            this.checkBox_BGradualTransitionOptimization.Location = new System.Drawing.Point(479, 308);
            this.checkBox_BGradualTransitionOptimization.Name = "checkBox_BGradualTransitionOptimization";
            this.checkBox_BGradualTransitionOptimization.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BGradualTransitionOptimization.TabIndex = 92;
            this.checkBox_BGradualTransitionOptimization.Text = "开启";
            this.checkBox_BGradualTransitionOptimization.UseVisualStyleBackColor = true;
            this.checkBox_BGradualTransitionOptimization.Visible = false;
            // 
            // label_UnderEliminateGhostingEnhancedMode1
            // 
            this.label_UnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.label_UnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(14, 252);
            this.label_UnderEliminateGhostingEnhancedMode1.Name = "label_UnderEliminateGhostingEnhancedMode1";
            this.label_UnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(177, 23);
            this.label_UnderEliminateGhostingEnhancedMode1.TabIndex = 72;
            this.label_UnderEliminateGhostingEnhancedMode1.Text = "下鬼影消除增强模式1：";
            // 
            // label_GrayHorizontalStripesEliminateLow
            // 
            this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(14, 219);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(177, 23);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 71;
            this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除：";
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(14, 191);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(177, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 70;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性提升：";
            // 
            // checkBox_GGradualTransitionOptimization
            // 
            this.checkBox_GGradualTransitionOptimization.AutoEllipsis = true;
            this.checkBox_GGradualTransitionOptimization.Location = new System.Drawing.Point(351, 308);
            this.checkBox_GGradualTransitionOptimization.Name = "checkBox_GGradualTransitionOptimization";
            this.checkBox_GGradualTransitionOptimization.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GGradualTransitionOptimization.TabIndex = 91;
            this.checkBox_GGradualTransitionOptimization.Text = "开启";
            this.checkBox_GGradualTransitionOptimization.UseVisualStyleBackColor = true;
            this.checkBox_GGradualTransitionOptimization.Visible = false;
            // 
            // numericUpDown_BLowAshColorCastCompensation2
            // 
            this.numericUpDown_BLowAshColorCastCompensation2.Location = new System.Drawing.Point(479, 156);
            this.numericUpDown_BLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCastCompensation2.Name = "numericUpDown_BLowAshColorCastCompensation2";
            this.numericUpDown_BLowAshColorCastCompensation2.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BLowAshColorCastCompensation2.TabIndex = 69;
            // 
            // numericUpDown_GLowAshColorCastCompensation2
            // 
            this.numericUpDown_GLowAshColorCastCompensation2.Location = new System.Drawing.Point(351, 157);
            this.numericUpDown_GLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCastCompensation2.Name = "numericUpDown_GLowAshColorCastCompensation2";
            this.numericUpDown_GLowAshColorCastCompensation2.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GLowAshColorCastCompensation2.TabIndex = 68;
            // 
            // numericUpDown_RLowAshColorCastCompensation2
            // 
            this.numericUpDown_RLowAshColorCastCompensation2.Location = new System.Drawing.Point(220, 158);
            this.numericUpDown_RLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCastCompensation2.Name = "numericUpDown_RLowAshColorCastCompensation2";
            this.numericUpDown_RLowAshColorCastCompensation2.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RLowAshColorCastCompensation2.TabIndex = 67;
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(14, 157);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(177, 23);
            this.label_LowAshColorCastCompensation2.TabIndex = 66;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2：";
            // 
            // numericUpDown_BLowAshColorCastCompensation1
            // 
            this.numericUpDown_BLowAshColorCastCompensation1.Location = new System.Drawing.Point(479, 124);
            this.numericUpDown_BLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCastCompensation1.Name = "numericUpDown_BLowAshColorCastCompensation1";
            this.numericUpDown_BLowAshColorCastCompensation1.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BLowAshColorCastCompensation1.TabIndex = 65;
            // 
            // numericUpDown_GLowAshColorCastCompensation1
            // 
            this.numericUpDown_GLowAshColorCastCompensation1.Location = new System.Drawing.Point(351, 125);
            this.numericUpDown_GLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCastCompensation1.Name = "numericUpDown_GLowAshColorCastCompensation1";
            this.numericUpDown_GLowAshColorCastCompensation1.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GLowAshColorCastCompensation1.TabIndex = 64;
            // 
            // numericUpDown_RLowAshColorCastCompensation1
            // 
            this.numericUpDown_RLowAshColorCastCompensation1.Location = new System.Drawing.Point(220, 126);
            this.numericUpDown_RLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCastCompensation1.Name = "numericUpDown_RLowAshColorCastCompensation1";
            this.numericUpDown_RLowAshColorCastCompensation1.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RLowAshColorCastCompensation1.TabIndex = 63;
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(14, 125);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(177, 23);
            this.label_LowAshColorCastCompensation1.TabIndex = 62;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1：";
            // 
            // numericUpDown_BFirstSweepDimElimination
            // 
            this.numericUpDown_BFirstSweepDimElimination.Location = new System.Drawing.Point(479, 87);
            this.numericUpDown_BFirstSweepDimElimination.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BFirstSweepDimElimination.Name = "numericUpDown_BFirstSweepDimElimination";
            this.numericUpDown_BFirstSweepDimElimination.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BFirstSweepDimElimination.TabIndex = 61;
            // 
            // numericUpDown_GFirstSweepDimElimination
            // 
            this.numericUpDown_GFirstSweepDimElimination.Location = new System.Drawing.Point(351, 88);
            this.numericUpDown_GFirstSweepDimElimination.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GFirstSweepDimElimination.Name = "numericUpDown_GFirstSweepDimElimination";
            this.numericUpDown_GFirstSweepDimElimination.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GFirstSweepDimElimination.TabIndex = 60;
            // 
            // numericUpDown_RFirstSweepDimElimination
            // 
            this.numericUpDown_RFirstSweepDimElimination.Location = new System.Drawing.Point(220, 89);
            this.numericUpDown_RFirstSweepDimElimination.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RFirstSweepDimElimination.Name = "numericUpDown_RFirstSweepDimElimination";
            this.numericUpDown_RFirstSweepDimElimination.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RFirstSweepDimElimination.TabIndex = 59;
            // 
            // label_FirstSweepDimElimination
            // 
            this.label_FirstSweepDimElimination.AutoEllipsis = true;
            this.label_FirstSweepDimElimination.Location = new System.Drawing.Point(14, 88);
            this.label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
            this.label_FirstSweepDimElimination.Size = new System.Drawing.Size(177, 23);
            this.label_FirstSweepDimElimination.TabIndex = 58;
            this.label_FirstSweepDimElimination.Text = "第一扫偏暗消除：";
            // 
            // numericUpDown_BUnderEliminateGhost
            // 
            this.numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(479, 54);
            this.numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
            this.numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BUnderEliminateGhost.TabIndex = 57;
            // 
            // numericUpDown_GUnderEliminateGhost
            // 
            this.numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(351, 55);
            this.numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
            this.numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GUnderEliminateGhost.TabIndex = 56;
            // 
            // numericUpDown_RUnderEliminateGhost
            // 
            this.numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(220, 56);
            this.numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
            this.numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RUnderEliminateGhost.TabIndex = 55;
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(14, 55);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(177, 23);
            this.label_UnderEliminateGhosting.TabIndex = 54;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            // 
            // checkBox_RLowAshEnhanceUniformity
            // 
            this.checkBox_RLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(223, 188);
            this.checkBox_RLowAshEnhanceUniformity.Name = "checkBox_RLowAshEnhanceUniformity";
            this.checkBox_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RLowAshEnhanceUniformity.TabIndex = 51;
            this.checkBox_RLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_RLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(463, 21);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 16);
            this.label_blueChip.TabIndex = 2;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_BLowAshEnhanceUniformity
            // 
            this.checkBox_BLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(479, 188);
            this.checkBox_BLowAshEnhanceUniformity.Name = "checkBox_BLowAshEnhanceUniformity";
            this.checkBox_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BLowAshEnhanceUniformity.TabIndex = 53;
            this.checkBox_BLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_BLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            // 
            // checkBox_RUnderEliminateGhostingEnhancedMode1
            // 
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(223, 249);
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.Name = "checkBox_RUnderEliminateGhostingEnhancedMode1";
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.TabIndex = 8;
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.Text = "开启";
            this.checkBox_RUnderEliminateGhostingEnhancedMode1.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLowAshEnhanceUniformity
            // 
            this.checkBox_GLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(351, 188);
            this.checkBox_GLowAshEnhanceUniformity.Name = "checkBox_GLowAshEnhanceUniformity";
            this.checkBox_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GLowAshEnhanceUniformity.TabIndex = 52;
            this.checkBox_GLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_GLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(223, 21);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 16);
            this.label_redChip.TabIndex = 0;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(345, 21);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 16);
            this.label_greenChip.TabIndex = 1;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_GUnderEliminateGhostingEnhancedMode1
            // 
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(351, 249);
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.Name = "checkBox_GUnderEliminateGhostingEnhancedMode1";
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.TabIndex = 9;
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.Text = "开启";
            this.checkBox_GUnderEliminateGhostingEnhancedMode1.UseVisualStyleBackColor = true;
            // 
            // checkBox_BGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_BGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Enabled = false;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(479, 220);
            this.checkBox_BGrayHorizontalStripesEliminateLow.Name = "checkBox_BGrayHorizontalStripesEliminateLow";
            this.checkBox_BGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BGrayHorizontalStripesEliminateLow.TabIndex = 14;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_BGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // checkBox_RGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_RGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(223, 220);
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
            this.checkBox_GGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(351, 220);
            this.checkBox_GGrayHorizontalStripesEliminateLow.Name = "checkBox_GGrayHorizontalStripesEliminateLow";
            this.checkBox_GGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GGrayHorizontalStripesEliminateLow.TabIndex = 13;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_GGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // checkBox_BUnderEliminateGhostingEnhancedMode1
            // 
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.AutoEllipsis = true;
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.Location = new System.Drawing.Point(479, 249);
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.Name = "checkBox_BUnderEliminateGhostingEnhancedMode1";
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.TabIndex = 10;
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.Text = "开启";
            this.checkBox_BUnderEliminateGhostingEnhancedMode1.UseVisualStyleBackColor = true;
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(14, 311);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(177, 23);
            this.label_GradualTransitionOptimization.TabIndex = 93;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化：";
            this.label_GradualTransitionOptimization.Visible = false;
            // 
            // UC_MBI5155Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.groupBox_SerCong);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown_LowAshCompensationTwo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.numericUpDown_LowAshCompensationOne);
            this.Controls.Add(this.checkBox_IsOpenLowAshCompensation);
            this.Controls.Add(this.label_LowAshCompensationTwo);
            this.Controls.Add(this.label_LowAshCompensationOne);
            this.Name = "UC_MBI5155Extend";
            this.Size = new System.Drawing.Size(757, 530);
            this.Load += new System.EventHandler(this.UC_MBI5155Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_third.ResumeLayout(false);
            this.groupBox_third.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepDimElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepDimElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepDimElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.CheckBox checkBox_IsOpenLowAshCompensation;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_third;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_thirdBlue;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_thirdGreen;
        private System.Windows.Forms.Label label_thirdRed;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegs;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegs;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegs;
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
        private System.Windows.Forms.Panel panel1;
        private Nova.Control.Button.PopButton popButton_AType;
        private System.Windows.Forms.Label label_Proposal1;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private Nova.Control.Button.PopButton popButton_BType;
        private System.Windows.Forms.Label label_Proposal2;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.CheckBox checkBox_RGradualTransitionOptimization;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.CrystalButton crystalButton_SetTime;
        private Nova.Control.Button.PopButton popButton_DType;
        private System.Windows.Forms.Label label_UnderEliminateGhostingEnhancedMode2;
        private System.Windows.Forms.CheckBox checkBox_RUnderEliminateGhostingEnhancedMode2;
        private System.Windows.Forms.CheckBox checkBox_GUnderEliminateGhostingEnhancedMode2;
        private System.Windows.Forms.CheckBox checkBox_BUnderEliminateGhostingEnhancedMode2;
        private System.Windows.Forms.CheckBox checkBox_BGradualTransitionOptimization;
        private System.Windows.Forms.Label label_UnderEliminateGhostingEnhancedMode1;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_GGradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstSweepDimElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstSweepDimElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstSweepDimElimination;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.CheckBox checkBox_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.CheckBox checkBox_BLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_RUnderEliminateGhostingEnhancedMode1;
        private System.Windows.Forms.CheckBox checkBox_GLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.CheckBox checkBox_GUnderEliminateGhostingEnhancedMode1;
        private System.Windows.Forms.CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_BUnderEliminateGhostingEnhancedMode1;
    }
}
