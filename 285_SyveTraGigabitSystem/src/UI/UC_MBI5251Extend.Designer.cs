namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5251Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MBI5251Extend));
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.groupBox_sixth = new UC_ChipExtendReg();
            this.groupBox_fifth = new UC_ChipExtendReg();
            this.groupBox_fourth = new UC_ChipExtendReg();
            this.groupBox_third = new UC_ChipExtendReg();
            this.groupBox_second = new UC_ChipExtendReg();
            this.groupBox_first = new UC_ChipExtendReg();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.numericUpDown_RDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.numericUpDown_BDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_UnderEliminateGhostRange = new System.Windows.Forms.Label();
            this.label_AdvancedLowAshColorCastCompensation3 = new System.Windows.Forms.Label();
            this.checkBox_BGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.label_AdvancedRLowAshColorCastCompensation3Range = new System.Windows.Forms.Label();
            this.checkBox_GGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            this.label_FirstSweepDimEliminationFirRange = new System.Windows.Forms.Label();
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_RGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.label_AdvancedLowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            this.label_AdvancedLowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.comboBox_greenFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_RLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_FirstSweepDimElimination = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionRange = new System.Windows.Forms.Label();
            this.comboBox_blueFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.label_AdvancedRLowAshColorCastCompensation1Range = new System.Windows.Forms.Label();
            this.numericUpDown_BUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.labelAdvancedRLowAshColorCastCompensation2Range = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.comboBox_redFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.checkBox_AutoRester = new System.Windows.Forms.CheckBox();
            this.crystalButton_AutoResterSet = new Nova.Control.CrystalButton();
            this.crystalButton_Rester = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.groupBox_sixth);
            this.panel_Expert.Controls.Add(this.groupBox_fifth);
            this.panel_Expert.Controls.Add(this.groupBox_fourth);
            this.panel_Expert.Controls.Add(this.groupBox_third);
            this.panel_Expert.Controls.Add(this.groupBox_second);
            this.panel_Expert.Controls.Add(this.groupBox_first);
            this.panel_Expert.Location = new System.Drawing.Point(700, 10);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 501);
            this.panel_Expert.TabIndex = 181;
            this.panel_Expert.Visible = false;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.panel_Expert_VisibleChanged);
            // 
            // groupBox_sixth
            // 
            this.groupBox_sixth.Location = new System.Drawing.Point(347, 335);
            this.groupBox_sixth.Name = "groupBox_sixth";
            this.groupBox_sixth.RegName = "第六组寄存器";
            this.groupBox_sixth.Size = new System.Drawing.Size(294, 154);
            this.groupBox_sixth.TabIndex = 5;
            // 
            // groupBox_fifth
            // 
            this.groupBox_fifth.Location = new System.Drawing.Point(13, 331);
            this.groupBox_fifth.Name = "groupBox_fifth";
            this.groupBox_fifth.RegName = "第五组寄存器";
            this.groupBox_fifth.Size = new System.Drawing.Size(286, 154);
            this.groupBox_fifth.TabIndex = 4;
            // 
            // groupBox_fourth
            // 
            this.groupBox_fourth.Location = new System.Drawing.Point(347, 170);
            this.groupBox_fourth.Name = "groupBox_fourth";
            this.groupBox_fourth.RegName = "第四组寄存器";
            this.groupBox_fourth.Size = new System.Drawing.Size(293, 154);
            this.groupBox_fourth.TabIndex = 3;
            // 
            // groupBox_third
            // 
            this.groupBox_third.Location = new System.Drawing.Point(13, 169);
            this.groupBox_third.Name = "groupBox_third";
            this.groupBox_third.RegName = "第三组寄存器";
            this.groupBox_third.Size = new System.Drawing.Size(286, 154);
            this.groupBox_third.TabIndex = 2;
            // 
            // groupBox_second
            // 
            this.groupBox_second.Location = new System.Drawing.Point(347, 5);
            this.groupBox_second.Name = "groupBox_second";
            this.groupBox_second.RegName = "第二组寄存器";
            this.groupBox_second.Size = new System.Drawing.Size(293, 154);
            this.groupBox_second.TabIndex = 1;
            // 
            // groupBox_first
            // 
            this.groupBox_first.Location = new System.Drawing.Point(13, 5);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.RegName = "第一组寄存器";
            this.groupBox_first.Size = new System.Drawing.Size(286, 154);
            this.groupBox_first.TabIndex = 0;
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(26, 308);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 183;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.uC_ChipCurrentGain1);
            this.groupBox_SerCong.Controls.Add(this.groupBox5);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(16, 332);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(638, 146);
            this.groupBox_SerCong.TabIndex = 184;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(0, -2);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(652, 150);
            this.uC_ChipCurrentGain1.TabIndex = 64;
            this.uC_ChipCurrentGain1.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_chainRed);
            this.groupBox5.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox5.Controls.Add(this.numericUpDown_RDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.numericUpDown_GDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.label_chainGreen);
            this.groupBox5.Controls.Add(this.numericUpDown_BDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.label_chainBue);
            this.groupBox5.Location = new System.Drawing.Point(9, 63);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(623, 74);
            this.groupBox5.TabIndex = 63;
            this.groupBox5.TabStop = false;
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(212, 15);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(93, 20);
            this.label_chainRed.TabIndex = 206;
            this.label_chainRed.Text = "红芯片";
            this.label_chainRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(13, 38);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(162, 23);
            this.label_SwapErrorPoint.TabIndex = 174;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            // 
            // numericUpDown_RDislodgeBadPointsGrade
            // 
            this.numericUpDown_RDislodgeBadPointsGrade.Location = new System.Drawing.Point(211, 40);
            this.numericUpDown_RDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RDislodgeBadPointsGrade.Name = "numericUpDown_RDislodgeBadPointsGrade";
            this.numericUpDown_RDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_RDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GDislodgeBadPointsGrade
            // 
            this.numericUpDown_GDislodgeBadPointsGrade.Location = new System.Drawing.Point(324, 40);
            this.numericUpDown_GDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GDislodgeBadPointsGrade.Name = "numericUpDown_GDislodgeBadPointsGrade";
            this.numericUpDown_GDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_GDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(320, 15);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(93, 20);
            this.label_chainGreen.TabIndex = 207;
            this.label_chainGreen.Text = "绿芯片";
            this.label_chainGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BDislodgeBadPointsGrade
            // 
            this.numericUpDown_BDislodgeBadPointsGrade.Location = new System.Drawing.Point(450, 38);
            this.numericUpDown_BDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BDislodgeBadPointsGrade.Name = "numericUpDown_BDislodgeBadPointsGrade";
            this.numericUpDown_BDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_BDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.Location = new System.Drawing.Point(538, 39);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(58, 20);
            this.label37.TabIndex = 198;
            this.label37.Text = "(0-7)";
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(447, 15);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(93, 20);
            this.label_chainBue.TabIndex = 208;
            this.label_chainBue.Text = "蓝芯片";
            this.label_chainBue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(223, 30);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(24, 35);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(574, 517);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 186;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(4, 517);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 185;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.label_UnderEliminateGhostRange);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.checkBox_BGrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.label_AdvancedRLowAshColorCastCompensation3Range);
            this.panel_Normal.Controls.Add(this.checkBox_GGrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.numericUpDown_BAdvancedRLowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.label_FirstSweepDimEliminationFirRange);
            this.panel_Normal.Controls.Add(this.numericUpDown_GAdvancedRLowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.checkBox_RGrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.numericUpDown_RAdvancedRLowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.label_UnderEliminateGhosting);
            this.panel_Normal.Controls.Add(this.checkBox_Gain);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label_GrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.comboBox_greenFirstSweepDimFirst);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.label_FirstSweepDimElimination);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionRange);
            this.panel_Normal.Controls.Add(this.comboBox_blueFirstSweepDimFirst);
            this.panel_Normal.Controls.Add(this.label_AdvancedRLowAshColorCastCompensation1Range);
            this.panel_Normal.Controls.Add(this.numericUpDown_BUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.labelAdvancedRLowAshColorCastCompensation2Range);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.comboBox_redFirstSweepDimFirst);
            this.panel_Normal.Controls.Add(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.popButton_AType);
            this.panel_Normal.Controls.Add(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.popButton_BType);
            this.panel_Normal.Controls.Add(this.popButton_CType);
            this.panel_Normal.Controls.Add(this.popButton_DType);
            this.panel_Normal.Controls.Add(this.popButton_ManuallySet);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Location = new System.Drawing.Point(13, 10);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(674, 501);
            this.panel_Normal.TabIndex = 187;
            // 
            // label_UnderEliminateGhostRange
            // 
            this.label_UnderEliminateGhostRange.AutoEllipsis = true;
            this.label_UnderEliminateGhostRange.Location = new System.Drawing.Point(559, 52);
            this.label_UnderEliminateGhostRange.Name = "label_UnderEliminateGhostRange";
            this.label_UnderEliminateGhostRange.Size = new System.Drawing.Size(77, 23);
            this.label_UnderEliminateGhostRange.TabIndex = 208;
            this.label_UnderEliminateGhostRange.Text = "(0-31)";
            // 
            // label_AdvancedLowAshColorCastCompensation3
            // 
            this.label_AdvancedLowAshColorCastCompensation3.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation3.Location = new System.Drawing.Point(20, 211);
            this.label_AdvancedLowAshColorCastCompensation3.Name = "label_AdvancedLowAshColorCastCompensation3";
            this.label_AdvancedLowAshColorCastCompensation3.Size = new System.Drawing.Size(139, 23);
            this.label_AdvancedLowAshColorCastCompensation3.TabIndex = 203;
            this.label_AdvancedLowAshColorCastCompensation3.Text = "进阶低灰偏色补偿3：";
            // 
            // checkBox_BGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_BGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(474, 84);
            this.checkBox_BGrayHorizontalStripesEliminateLow.Name = "checkBox_BGrayHorizontalStripesEliminateLow";
            this.checkBox_BGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_BGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_BGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // label_AdvancedRLowAshColorCastCompensation3Range
            // 
            this.label_AdvancedRLowAshColorCastCompensation3Range.AutoEllipsis = true;
            this.label_AdvancedRLowAshColorCastCompensation3Range.Location = new System.Drawing.Point(560, 212);
            this.label_AdvancedRLowAshColorCastCompensation3Range.Name = "label_AdvancedRLowAshColorCastCompensation3Range";
            this.label_AdvancedRLowAshColorCastCompensation3Range.Size = new System.Drawing.Size(77, 23);
            this.label_AdvancedRLowAshColorCastCompensation3Range.TabIndex = 204;
            this.label_AdvancedRLowAshColorCastCompensation3Range.Text = "(0-31)";
            // 
            // checkBox_GGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_GGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(324, 85);
            this.checkBox_GGrayHorizontalStripesEliminateLow.Name = "checkBox_GGrayHorizontalStripesEliminateLow";
            this.checkBox_GGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_GGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_GGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BAdvancedRLowAshColorCastCompensation3
            // 
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(474, 209);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.TabIndex = 205;
            // 
            // label_FirstSweepDimEliminationFirRange
            // 
            this.label_FirstSweepDimEliminationFirRange.AutoEllipsis = true;
            this.label_FirstSweepDimEliminationFirRange.Location = new System.Drawing.Point(559, 24);
            this.label_FirstSweepDimEliminationFirRange.Name = "label_FirstSweepDimEliminationFirRange";
            this.label_FirstSweepDimEliminationFirRange.Size = new System.Drawing.Size(77, 23);
            this.label_FirstSweepDimEliminationFirRange.TabIndex = 198;
            this.label_FirstSweepDimEliminationFirRange.Text = "(0-31)";
            // 
            // numericUpDown_GAdvancedRLowAshColorCastCompensation3
            // 
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(323, 208);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.TabIndex = 206;
            // 
            // checkBox_RGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_RGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(168, 89);
            this.checkBox_RGrayHorizontalStripesEliminateLow.Name = "checkBox_RGrayHorizontalStripesEliminateLow";
            this.checkBox_RGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_RGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_RGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RAdvancedRLowAshColorCastCompensation3
            // 
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(168, 211);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.TabIndex = 207;
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(19, 58);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(139, 23);
            this.label_UnderEliminateGhosting.TabIndex = 196;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            // 
            // label_AdvancedLowAshColorCastCompensation2
            // 
            this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(20, 180);
            this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
            this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(139, 23);
            this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 197;
            this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2：";
            // 
            // label_GrayHorizontalStripesEliminateLow
            // 
            this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(20, 87);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(139, 23);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 197;
            this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除：";
            // 
            // label_AdvancedLowAshColorCastCompensation1
            // 
            this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(19, 145);
            this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
            this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(139, 23);
            this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 197;
            this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1：";
            // 
            // comboBox_greenFirstSweepDimFirst
            // 
            this.comboBox_greenFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_greenFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_greenFirstSweepDimFirst.Location = new System.Drawing.Point(321, 23);
            this.comboBox_greenFirstSweepDimFirst.Name = "comboBox_greenFirstSweepDimFirst";
            this.comboBox_greenFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_greenFirstSweepDimFirst.TabIndex = 176;
            // 
            // label_LowAshColorCastCompensation
            // 
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(19, 117);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(139, 23);
            this.label_LowAshColorCastCompensation.TabIndex = 196;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_RLowAshColorCastCompensation
            // 
            this.numericUpDown_RLowAshColorCastCompensation.Location = new System.Drawing.Point(168, 117);
            this.numericUpDown_RLowAshColorCastCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCastCompensation.Name = "numericUpDown_RLowAshColorCastCompensation";
            this.numericUpDown_RLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RLowAshColorCastCompensation.TabIndex = 202;
            // 
            // numericUpDown_RUnderEliminateGhost
            // 
            this.numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(168, 59);
            this.numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
            this.numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RUnderEliminateGhost.TabIndex = 202;
            this.numericUpDown_RUnderEliminateGhost.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowAshColorCastCompensation
            // 
            this.numericUpDown_GLowAshColorCastCompensation.Location = new System.Drawing.Point(321, 115);
            this.numericUpDown_GLowAshColorCastCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCastCompensation.Name = "numericUpDown_GLowAshColorCastCompensation";
            this.numericUpDown_GLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GLowAshColorCastCompensation.TabIndex = 202;
            // 
            // label_FirstSweepDimElimination
            // 
            this.label_FirstSweepDimElimination.AutoEllipsis = true;
            this.label_FirstSweepDimElimination.Location = new System.Drawing.Point(19, 26);
            this.label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
            this.label_FirstSweepDimElimination.Size = new System.Drawing.Size(129, 23);
            this.label_FirstSweepDimElimination.TabIndex = 174;
            this.label_FirstSweepDimElimination.Text = "第一扫偏暗等级：";
            // 
            // numericUpDown_BLowAshColorCastCompensation
            // 
            this.numericUpDown_BLowAshColorCastCompensation.Location = new System.Drawing.Point(474, 113);
            this.numericUpDown_BLowAshColorCastCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCastCompensation.Name = "numericUpDown_BLowAshColorCastCompensation";
            this.numericUpDown_BLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BLowAshColorCastCompensation.TabIndex = 202;
            // 
            // numericUpDown_GUnderEliminateGhost
            // 
            this.numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(322, 56);
            this.numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
            this.numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GUnderEliminateGhost.TabIndex = 202;
            // 
            // label_LowGrayCompsentionRange
            // 
            this.label_LowGrayCompsentionRange.AutoEllipsis = true;
            this.label_LowGrayCompsentionRange.Location = new System.Drawing.Point(559, 118);
            this.label_LowGrayCompsentionRange.Name = "label_LowGrayCompsentionRange";
            this.label_LowGrayCompsentionRange.Size = new System.Drawing.Size(77, 23);
            this.label_LowGrayCompsentionRange.TabIndex = 198;
            this.label_LowGrayCompsentionRange.Text = "(0-15)";
            // 
            // comboBox_blueFirstSweepDimFirst
            // 
            this.comboBox_blueFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_blueFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_blueFirstSweepDimFirst.Location = new System.Drawing.Point(474, 24);
            this.comboBox_blueFirstSweepDimFirst.Name = "comboBox_blueFirstSweepDimFirst";
            this.comboBox_blueFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_blueFirstSweepDimFirst.TabIndex = 177;
            // 
            // label_AdvancedRLowAshColorCastCompensation1Range
            // 
            this.label_AdvancedRLowAshColorCastCompensation1Range.AutoEllipsis = true;
            this.label_AdvancedRLowAshColorCastCompensation1Range.Location = new System.Drawing.Point(559, 146);
            this.label_AdvancedRLowAshColorCastCompensation1Range.Name = "label_AdvancedRLowAshColorCastCompensation1Range";
            this.label_AdvancedRLowAshColorCastCompensation1Range.Size = new System.Drawing.Size(77, 23);
            this.label_AdvancedRLowAshColorCastCompensation1Range.TabIndex = 198;
            this.label_AdvancedRLowAshColorCastCompensation1Range.Text = "(0-31)";
            // 
            // numericUpDown_BUnderEliminateGhost
            // 
            this.numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(474, 54);
            this.numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
            this.numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BUnderEliminateGhost.TabIndex = 202;
            // 
            // labelAdvancedRLowAshColorCastCompensation2Range
            // 
            this.labelAdvancedRLowAshColorCastCompensation2Range.AutoEllipsis = true;
            this.labelAdvancedRLowAshColorCastCompensation2Range.Location = new System.Drawing.Point(559, 181);
            this.labelAdvancedRLowAshColorCastCompensation2Range.Name = "labelAdvancedRLowAshColorCastCompensation2Range";
            this.labelAdvancedRLowAshColorCastCompensation2Range.Size = new System.Drawing.Size(77, 23);
            this.labelAdvancedRLowAshColorCastCompensation2Range.TabIndex = 198;
            this.labelAdvancedRLowAshColorCastCompensation2Range.Text = "(0-7)";
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(168, 5);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 146;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(473, 177);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(308, 2);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 147;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(473, 145);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(471, 2);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 148;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_GAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(322, 146);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBox_redFirstSweepDimFirst
            // 
            this.comboBox_redFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_redFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_redFirstSweepDimFirst.Location = new System.Drawing.Point(167, 27);
            this.comboBox_redFirstSweepDimFirst.Name = "comboBox_redFirstSweepDimFirst";
            this.comboBox_redFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_redFirstSweepDimFirst.TabIndex = 175;
            // 
            // numericUpDown_GAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(322, 177);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // numericUpDown_RAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(167, 180);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // popButton_AType
            // 
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(129, 246);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(80, 28);
            this.popButton_AType.TabIndex = 205;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // numericUpDown_RAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(167, 148);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // popButton_BType
            // 
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(226, 246);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(77, 28);
            this.popButton_BType.TabIndex = 205;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设A";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_CType
            // 
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(324, 246);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(81, 28);
            this.popButton_CType.TabIndex = 205;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "预设A";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(424, 246);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(80, 28);
            this.popButton_DType.TabIndex = 205;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "预设A";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.None;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(519, 246);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(83, 28);
            this.popButton_ManuallySet.TabIndex = 205;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(25, 249);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(98, 23);
            this.label_GammaAdjust.TabIndex = 174;
            this.label_GammaAdjust.Text = "伽马曲线修正";
            // 
            // checkBox_AutoRester
            // 
            this.checkBox_AutoRester.AutoEllipsis = true;
            this.checkBox_AutoRester.Location = new System.Drawing.Point(138, 523);
            this.checkBox_AutoRester.Name = "checkBox_AutoRester";
            this.checkBox_AutoRester.Size = new System.Drawing.Size(83, 22);
            this.checkBox_AutoRester.TabIndex = 190;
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
            this.crystalButton_AutoResterSet.Location = new System.Drawing.Point(243, 517);
            this.crystalButton_AutoResterSet.Name = "crystalButton_AutoResterSet";
            this.crystalButton_AutoResterSet.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_AutoResterSet.TabIndex = 189;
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
            this.crystalButton_Rester.Location = new System.Drawing.Point(337, 517);
            this.crystalButton_Rester.Name = "crystalButton_Rester";
            this.crystalButton_Rester.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Rester.TabIndex = 188;
            this.crystalButton_Rester.Text = "复位 ";
            this.crystalButton_Rester.Transparency = 50;
            this.crystalButton_Rester.UseVisualStyleBackColor = false;
            this.crystalButton_Rester.Click += new System.EventHandler(this.crystalButton_Rester_Click);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(467, 517);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(98, 28);
            this.crystalButton_DefalutValue.TabIndex = 203;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // UC_MBI5251Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.checkBox_AutoRester);
            this.Controls.Add(this.crystalButton_AutoResterSet);
            this.Controls.Add(this.crystalButton_Rester);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Name = "UC_MBI5251Extend";
            this.Size = new System.Drawing.Size(1381, 557);
            this.Load += new System.EventHandler(this.UC_MBI5251Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.groupBox_SerCong.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation3;
        private System.Windows.Forms.CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_AdvancedRLowAshColorCastCompensation3Range;
        private System.Windows.Forms.CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.Label label_FirstSweepDimEliminationFirRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.ComboBox comboBox_greenFirstSweepDimFirst;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.Label label_LowGrayCompsentionRange;
        private System.Windows.Forms.ComboBox comboBox_blueFirstSweepDimFirst;
        private System.Windows.Forms.Label label_AdvancedRLowAshColorCastCompensation1Range;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.Label labelAdvancedRLowAshColorCastCompensation2Range;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.ComboBox comboBox_redFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation2;
        private Nova.Control.Button.PopButton popButton_AType;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation1;
        private Nova.Control.Button.PopButton popButton_BType;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.CheckBox checkBox_AutoRester;
        private Nova.Control.CrystalButton crystalButton_AutoResterSet;
        private Nova.Control.CrystalButton crystalButton_Rester;
        private UC_ChipExtendReg groupBox_sixth;
        private UC_ChipExtendReg groupBox_fifth;
        private UC_ChipExtendReg groupBox_fourth;
        private UC_ChipExtendReg groupBox_third;
        private UC_ChipExtendReg groupBox_second;
        private UC_ChipExtendReg groupBox_first;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_UnderEliminateGhostRange;
    }
}
