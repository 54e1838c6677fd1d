namespace SyveTra.GigabitSystem.UI
{
    partial class UC_HS3257Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.UC_ChipExtendGlobalRegFourth = new UC_ChipExtendGlobalReg();
            this.UC_ChipExtendGlobalRegThird = new UC_ChipExtendGlobalReg();
            this.UC_ChipExtendGlobalRegSecond = new UC_ChipExtendGlobalReg();
            this.UC_ChipExtendGlobalRegFirst = new UC_ChipExtendGlobalReg();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.numericUpDown_bLowGrayCompensateGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGrayCompensateGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rLowGrayCompensateGrade = new System.Windows.Forms.NumericUpDown();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.numericUpDown_bFirstLineSlantsDarkOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            this.label_PwmOptions = new System.Windows.Forms.Label();
            this.numericUpDown_gFirstLineSlantsDarkOptimization = new System.Windows.Forms.NumericUpDown();
            this.checkBox_gIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.numericUpDown_rFirstLineSlantsDarkOptimization = new System.Windows.Forms.NumericUpDown();
            this.checkBox_rIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.checkBox_bIsLowGrayAdjust = new System.Windows.Forms.CheckBox();
            this.label_FirstLineSlantsDarkOptimization = new System.Windows.Forms.Label();
            this.label_IsElimateShadow = new System.Windows.Forms.Label();
            this.label_LowGrayAdjustGrade = new System.Windows.Forms.Label();
            this.checkBox_bIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.checkBox_rIsLowGrayAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_rLowGrayAdjustGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGrayAdjustGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bLowGrayAdjustGrade = new System.Windows.Forms.NumericUpDown();
            this.checkBox_rIsLowGrayCompensate = new System.Windows.Forms.CheckBox();
            this.checkBox_gIsLowGrayAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_gIsLowGrayCompensate = new System.Windows.Forms.CheckBox();
            this.checkBox_bIsLowGrayCompensate = new System.Windows.Forms.CheckBox();
            this.label_LowLowGrayCompensateGrade = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompensateGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompensateGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompensateGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineSlantsDarkOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineSlantsDarkOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineSlantsDarkOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayAdjustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayAdjustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayAdjustGrade)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.UC_ChipExtendGlobalRegFourth);
            this.panel_expert.Controls.Add(this.UC_ChipExtendGlobalRegThird);
            this.panel_expert.Controls.Add(this.UC_ChipExtendGlobalRegSecond);
            this.panel_expert.Controls.Add(this.UC_ChipExtendGlobalRegFirst);
            this.panel_expert.Location = new System.Drawing.Point(8, 9);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(624, 407);
            this.panel_expert.TabIndex = 181;
            // 
            // UC_ChipExtendGlobalRegFourth
            // 
            this.UC_ChipExtendGlobalRegFourth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UC_ChipExtendGlobalRegFourth.Location = new System.Drawing.Point(302, 182);
            this.UC_ChipExtendGlobalRegFourth.Name = "UC_ChipExtendGlobalRegFourth";
            this.UC_ChipExtendGlobalRegFourth.Reg1Name = "第十组：";
            this.UC_ChipExtendGlobalRegFourth.Reg2Name = "第十一组：";
            this.UC_ChipExtendGlobalRegFourth.Reg3Name = "第十二组：";
            this.UC_ChipExtendGlobalRegFourth.RegName = "";
            this.UC_ChipExtendGlobalRegFourth.Size = new System.Drawing.Size(289, 175);
            this.UC_ChipExtendGlobalRegFourth.TabIndex = 5;
            // 
            // UC_ChipExtendGlobalRegThird
            // 
            this.UC_ChipExtendGlobalRegThird.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UC_ChipExtendGlobalRegThird.Location = new System.Drawing.Point(7, 182);
            this.UC_ChipExtendGlobalRegThird.Name = "UC_ChipExtendGlobalRegThird";
            this.UC_ChipExtendGlobalRegThird.Reg1Name = "第七组：";
            this.UC_ChipExtendGlobalRegThird.Reg2Name = "第八组：";
            this.UC_ChipExtendGlobalRegThird.Reg3Name = "第九组：";
            this.UC_ChipExtendGlobalRegThird.RegName = "";
            this.UC_ChipExtendGlobalRegThird.Size = new System.Drawing.Size(288, 174);
            this.UC_ChipExtendGlobalRegThird.TabIndex = 4;
            // 
            // UC_ChipExtendGlobalRegSecond
            // 
            this.UC_ChipExtendGlobalRegSecond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UC_ChipExtendGlobalRegSecond.Location = new System.Drawing.Point(304, 11);
            this.UC_ChipExtendGlobalRegSecond.Name = "UC_ChipExtendGlobalRegSecond";
            this.UC_ChipExtendGlobalRegSecond.Reg1Name = "第四组：";
            this.UC_ChipExtendGlobalRegSecond.Reg2Name = "第五组：";
            this.UC_ChipExtendGlobalRegSecond.Reg3Name = "第六组：";
            this.UC_ChipExtendGlobalRegSecond.RegName = "";
            this.UC_ChipExtendGlobalRegSecond.Size = new System.Drawing.Size(287, 162);
            this.UC_ChipExtendGlobalRegSecond.TabIndex = 3;
            // 
            // UC_ChipExtendGlobalRegFirst
            // 
            this.UC_ChipExtendGlobalRegFirst.Location = new System.Drawing.Point(8, 11);
            this.UC_ChipExtendGlobalRegFirst.Name = "UC_ChipExtendGlobalRegFirst";
            this.UC_ChipExtendGlobalRegFirst.Reg1Name = "第一组：";
            this.UC_ChipExtendGlobalRegFirst.Reg2Name = "第二组：";
            this.UC_ChipExtendGlobalRegFirst.Reg3Name = "第三组：";
            this.UC_ChipExtendGlobalRegFirst.RegName = "";
            this.UC_ChipExtendGlobalRegFirst.Size = new System.Drawing.Size(288, 159);
            this.UC_ChipExtendGlobalRegFirst.TabIndex = 2;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_expert.Location = new System.Drawing.Point(22, 435);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 184;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Visible = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.CrystalButton_expert_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(513, 435);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(89, 28);
            this.crystalButton_SewndData.TabIndex = 185;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.CrystalButton_SewndData_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.panel1);
            this.panel_Normal.Controls.Add(this.numericUpDown_bLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_rLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.numericUpDown_bFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshPitsImprove);
            this.panel_Normal.Controls.Add(this.label_PwmOptions);
            this.panel_Normal.Controls.Add(this.numericUpDown_gFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_gIsElimateShadow);
            this.panel_Normal.Controls.Add(this.numericUpDown_rFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_rIsElimateShadow);
            this.panel_Normal.Controls.Add(this.checkBox_bIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.label_FirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.label_IsElimateShadow);
            this.panel_Normal.Controls.Add(this.label_LowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.checkBox_bIsElimateShadow);
            this.panel_Normal.Controls.Add(this.checkBox_rIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_rLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_bLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.checkBox_rIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.checkBox_gIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_gIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.checkBox_bIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.label_LowLowGrayCompensateGrade);
            this.panel_Normal.Location = new System.Drawing.Point(15, 9);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(607, 329);
            this.panel_Normal.TabIndex = 198;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_SerCong);
            this.panel1.Location = new System.Drawing.Point(3, 212);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(601, 114);
            this.panel1.TabIndex = 297;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(4, 28);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(580, 62);
            this.groupBox_SerCong.TabIndex = 200;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(199, 22);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.CrystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(335, 22);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(179, 27);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(6, 27);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(168, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // numericUpDown_bLowGrayCompensateGrade
            // 
            this.numericUpDown_bLowGrayCompensateGrade.Location = new System.Drawing.Point(458, 83);
            this.numericUpDown_bLowGrayCompensateGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_bLowGrayCompensateGrade.Name = "numericUpDown_bLowGrayCompensateGrade";
            this.numericUpDown_bLowGrayCompensateGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_bLowGrayCompensateGrade.TabIndex = 294;
            this.numericUpDown_bLowGrayCompensateGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gLowGrayCompensateGrade
            // 
            this.numericUpDown_gLowGrayCompensateGrade.Location = new System.Drawing.Point(298, 83);
            this.numericUpDown_gLowGrayCompensateGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_gLowGrayCompensateGrade.Name = "numericUpDown_gLowGrayCompensateGrade";
            this.numericUpDown_gLowGrayCompensateGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gLowGrayCompensateGrade.TabIndex = 293;
            this.numericUpDown_gLowGrayCompensateGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_rLowGrayCompensateGrade
            // 
            this.numericUpDown_rLowGrayCompensateGrade.Location = new System.Drawing.Point(137, 83);
            this.numericUpDown_rLowGrayCompensateGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_rLowGrayCompensateGrade.Name = "numericUpDown_rLowGrayCompensateGrade";
            this.numericUpDown_rLowGrayCompensateGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rLowGrayCompensateGrade.TabIndex = 292;
            this.numericUpDown_rLowGrayCompensateGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(138, 8);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(301, 8);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(460, 8);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_bFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(459, 117);
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Name = "numericUpDown_bFirstLineSlantsDarkOptimization";
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_bFirstLineSlantsDarkOptimization.TabIndex = 288;
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowAshPitsImprove
            // 
            this.numericUpDown_LowAshPitsImprove.Location = new System.Drawing.Point(137, 188);
            this.numericUpDown_LowAshPitsImprove.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_LowAshPitsImprove.Name = "numericUpDown_LowAshPitsImprove";
            this.numericUpDown_LowAshPitsImprove.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowAshPitsImprove.TabIndex = 200;
            this.numericUpDown_LowAshPitsImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_PwmOptions
            // 
            this.label_PwmOptions.AutoEllipsis = true;
            this.label_PwmOptions.Location = new System.Drawing.Point(5, 186);
            this.label_PwmOptions.Name = "label_PwmOptions";
            this.label_PwmOptions.Size = new System.Drawing.Size(114, 23);
            this.label_PwmOptions.TabIndex = 200;
            this.label_PwmOptions.Text = "低灰均匀性提升：";
            this.label_PwmOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_gFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(299, 117);
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Name = "numericUpDown_gFirstLineSlantsDarkOptimization";
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gFirstLineSlantsDarkOptimization.TabIndex = 287;
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_gIsElimateShadow
            // 
            this.checkBox_gIsElimateShadow.AutoEllipsis = true;
            this.checkBox_gIsElimateShadow.Location = new System.Drawing.Point(299, 153);
            this.checkBox_gIsElimateShadow.Name = "checkBox_gIsElimateShadow";
            this.checkBox_gIsElimateShadow.Size = new System.Drawing.Size(79, 23);
            this.checkBox_gIsElimateShadow.TabIndex = 284;
            this.checkBox_gIsElimateShadow.Text = "开启";
            this.checkBox_gIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_rFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(138, 117);
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Name = "numericUpDown_rFirstLineSlantsDarkOptimization";
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rFirstLineSlantsDarkOptimization.TabIndex = 286;
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_rIsElimateShadow
            // 
            this.checkBox_rIsElimateShadow.AutoEllipsis = true;
            this.checkBox_rIsElimateShadow.Location = new System.Drawing.Point(137, 153);
            this.checkBox_rIsElimateShadow.Name = "checkBox_rIsElimateShadow";
            this.checkBox_rIsElimateShadow.Size = new System.Drawing.Size(79, 23);
            this.checkBox_rIsElimateShadow.TabIndex = 282;
            this.checkBox_rIsElimateShadow.Text = "开启";
            this.checkBox_rIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsLowGrayAdjust
            // 
            this.checkBox_bIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_bIsLowGrayAdjust.Location = new System.Drawing.Point(539, 43);
            this.checkBox_bIsLowGrayAdjust.Name = "checkBox_bIsLowGrayAdjust";
            this.checkBox_bIsLowGrayAdjust.Size = new System.Drawing.Size(66, 23);
            this.checkBox_bIsLowGrayAdjust.TabIndex = 266;
            this.checkBox_bIsLowGrayAdjust.Text = "开启";
            this.checkBox_bIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // label_FirstLineSlantsDarkOptimization
            // 
            this.label_FirstLineSlantsDarkOptimization.AutoEllipsis = true;
            this.label_FirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(5, 116);
            this.label_FirstLineSlantsDarkOptimization.Name = "label_FirstLineSlantsDarkOptimization";
            this.label_FirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(115, 23);
            this.label_FirstLineSlantsDarkOptimization.TabIndex = 278;
            this.label_FirstLineSlantsDarkOptimization.Text = "第一扫偏暗补偿：";
            this.label_FirstLineSlantsDarkOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_IsElimateShadow
            // 
            this.label_IsElimateShadow.AutoEllipsis = true;
            this.label_IsElimateShadow.Location = new System.Drawing.Point(5, 152);
            this.label_IsElimateShadow.Name = "label_IsElimateShadow";
            this.label_IsElimateShadow.Size = new System.Drawing.Size(114, 23);
            this.label_IsElimateShadow.TabIndex = 283;
            this.label_IsElimateShadow.Text = "消除文字鬼影：";
            this.label_IsElimateShadow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayAdjustGrade
            // 
            this.label_LowGrayAdjustGrade.AutoEllipsis = true;
            this.label_LowGrayAdjustGrade.Location = new System.Drawing.Point(5, 44);
            this.label_LowGrayAdjustGrade.Name = "label_LowGrayAdjustGrade";
            this.label_LowGrayAdjustGrade.Size = new System.Drawing.Size(115, 23);
            this.label_LowGrayAdjustGrade.TabIndex = 225;
            this.label_LowGrayAdjustGrade.Text = "下鬼影消除等级：";
            this.label_LowGrayAdjustGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_bIsElimateShadow
            // 
            this.checkBox_bIsElimateShadow.AutoEllipsis = true;
            this.checkBox_bIsElimateShadow.Location = new System.Drawing.Point(459, 153);
            this.checkBox_bIsElimateShadow.Name = "checkBox_bIsElimateShadow";
            this.checkBox_bIsElimateShadow.Size = new System.Drawing.Size(76, 23);
            this.checkBox_bIsElimateShadow.TabIndex = 285;
            this.checkBox_bIsElimateShadow.Text = "开启";
            this.checkBox_bIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_rIsLowGrayAdjust
            // 
            this.checkBox_rIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_rIsLowGrayAdjust.Location = new System.Drawing.Point(218, 43);
            this.checkBox_rIsLowGrayAdjust.Name = "checkBox_rIsLowGrayAdjust";
            this.checkBox_rIsLowGrayAdjust.Size = new System.Drawing.Size(62, 23);
            this.checkBox_rIsLowGrayAdjust.TabIndex = 222;
            this.checkBox_rIsLowGrayAdjust.Text = "开启";
            this.checkBox_rIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_rLowGrayAdjustGrade
            // 
            this.numericUpDown_rLowGrayAdjustGrade.Location = new System.Drawing.Point(138, 44);
            this.numericUpDown_rLowGrayAdjustGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_rLowGrayAdjustGrade.Name = "numericUpDown_rLowGrayAdjustGrade";
            this.numericUpDown_rLowGrayAdjustGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rLowGrayAdjustGrade.TabIndex = 259;
            this.numericUpDown_rLowGrayAdjustGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gLowGrayAdjustGrade
            // 
            this.numericUpDown_gLowGrayAdjustGrade.Location = new System.Drawing.Point(299, 44);
            this.numericUpDown_gLowGrayAdjustGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_gLowGrayAdjustGrade.Name = "numericUpDown_gLowGrayAdjustGrade";
            this.numericUpDown_gLowGrayAdjustGrade.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gLowGrayAdjustGrade.TabIndex = 260;
            this.numericUpDown_gLowGrayAdjustGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bLowGrayAdjustGrade
            // 
            this.numericUpDown_bLowGrayAdjustGrade.Location = new System.Drawing.Point(459, 44);
            this.numericUpDown_bLowGrayAdjustGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_bLowGrayAdjustGrade.Name = "numericUpDown_bLowGrayAdjustGrade";
            this.numericUpDown_bLowGrayAdjustGrade.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bLowGrayAdjustGrade.TabIndex = 261;
            this.numericUpDown_bLowGrayAdjustGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_rIsLowGrayCompensate
            // 
            this.checkBox_rIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_rIsLowGrayCompensate.Location = new System.Drawing.Point(217, 82);
            this.checkBox_rIsLowGrayCompensate.Name = "checkBox_rIsLowGrayCompensate";
            this.checkBox_rIsLowGrayCompensate.Size = new System.Drawing.Size(64, 23);
            this.checkBox_rIsLowGrayCompensate.TabIndex = 252;
            this.checkBox_rIsLowGrayCompensate.Text = "开启";
            this.checkBox_rIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsLowGrayAdjust
            // 
            this.checkBox_gIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_gIsLowGrayAdjust.Location = new System.Drawing.Point(378, 43);
            this.checkBox_gIsLowGrayAdjust.Name = "checkBox_gIsLowGrayAdjust";
            this.checkBox_gIsLowGrayAdjust.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gIsLowGrayAdjust.TabIndex = 265;
            this.checkBox_gIsLowGrayAdjust.Text = "开启";
            this.checkBox_gIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsLowGrayCompensate
            // 
            this.checkBox_gIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_gIsLowGrayCompensate.Location = new System.Drawing.Point(377, 82);
            this.checkBox_gIsLowGrayCompensate.Name = "checkBox_gIsLowGrayCompensate";
            this.checkBox_gIsLowGrayCompensate.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gIsLowGrayCompensate.TabIndex = 256;
            this.checkBox_gIsLowGrayCompensate.Text = "开启";
            this.checkBox_gIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsLowGrayCompensate
            // 
            this.checkBox_bIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_bIsLowGrayCompensate.Location = new System.Drawing.Point(538, 82);
            this.checkBox_bIsLowGrayCompensate.Name = "checkBox_bIsLowGrayCompensate";
            this.checkBox_bIsLowGrayCompensate.Size = new System.Drawing.Size(67, 23);
            this.checkBox_bIsLowGrayCompensate.TabIndex = 251;
            this.checkBox_bIsLowGrayCompensate.Text = "开启";
            this.checkBox_bIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // label_LowLowGrayCompensateGrade
            // 
            this.label_LowLowGrayCompensateGrade.AutoEllipsis = true;
            this.label_LowLowGrayCompensateGrade.Location = new System.Drawing.Point(5, 80);
            this.label_LowLowGrayCompensateGrade.Name = "label_LowLowGrayCompensateGrade";
            this.label_LowLowGrayCompensateGrade.Size = new System.Drawing.Size(115, 23);
            this.label_LowLowGrayCompensateGrade.TabIndex = 252;
            this.label_LowLowGrayCompensateGrade.Text = "低灰偏色补偿：";
            this.label_LowLowGrayCompensateGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(8, 224);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(614, 141);
            this.uC_ChipCurrentGain1.TabIndex = 200;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(392, 435);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_DefalutValue.TabIndex = 199;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.CrystalButton_DefalutValue_Click);
            // 
            // UC_HS3257Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_HS3257Extend";
            this.Size = new System.Drawing.Size(652, 480);
            this.Load += new System.EventHandler(this.UC_FM6353Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompensateGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompensateGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompensateGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineSlantsDarkOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineSlantsDarkOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineSlantsDarkOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayAdjustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayAdjustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayAdjustGrade)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_expert;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_PwmOptions;
        private System.Windows.Forms.CheckBox checkBox_rIsLowGrayAdjust;
        private System.Windows.Forms.Label label_LowGrayAdjustGrade;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_LowLowGrayCompensateGrade;
        private System.Windows.Forms.CheckBox checkBox_bIsLowGrayCompensate;
        private System.Windows.Forms.CheckBox checkBox_bIsLowGrayAdjust;
        private System.Windows.Forms.CheckBox checkBox_gIsLowGrayAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGrayAdjustGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGrayAdjustGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGrayAdjustGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshPitsImprove;
        private System.Windows.Forms.CheckBox checkBox_rIsLowGrayCompensate;
        private System.Windows.Forms.CheckBox checkBox_gIsLowGrayCompensate;
        private System.Windows.Forms.Label label_IsElimateShadow;
        private System.Windows.Forms.Label label_FirstLineSlantsDarkOptimization;
        private System.Windows.Forms.CheckBox checkBox_bIsElimateShadow;
        private System.Windows.Forms.CheckBox checkBox_gIsElimateShadow;
        private System.Windows.Forms.CheckBox checkBox_rIsElimateShadow;
        private System.Windows.Forms.NumericUpDown numericUpDown_bFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_gFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_rFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGrayCompensateGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGrayCompensateGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGrayCompensateGrade;
        private UC_ChipExtendGlobalReg UC_ChipExtendGlobalRegSecond;
        private UC_ChipExtendGlobalReg UC_ChipExtendGlobalRegFirst;
        private UC_ChipExtendGlobalReg UC_ChipExtendGlobalRegThird;
        private UC_ChipExtendGlobalReg UC_ChipExtendGlobalRegFourth;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.Panel panel1;
    }
}
