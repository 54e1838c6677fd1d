namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_DP3265Extend
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.labelR = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_CouplingOptimization = new System.Windows.Forms.Label();
            this.label_CoupledEnhancementModeEn = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.label_CouplingCoefficient = new System.Windows.Forms.Label();
            this.numUD_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingCoefficient = new System.Windows.Forms.NumericUpDown();
            this.numUD_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingCoefficient = new System.Windows.Forms.NumericUpDown();
            this.numUD_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingCoefficient = new System.Windows.Forms.NumericUpDown();
            this.lb_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.lb_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.lb_CouplingCoefficient = new System.Windows.Forms.Label();
            this.lb_KneeVoltage = new System.Windows.Forms.Label();
            this.lable_CurrentOutputRange = new System.Windows.Forms.Label();
            this.lable_FirstLineCompsLevel = new System.Windows.Forms.Label();
            this.numUD_RGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_GGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_BGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.lable_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.numUD_RLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numUD_GLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numUD_BLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.lable_ShadowEliminationMoment = new System.Windows.Forms.Label();
            this.numUD_RShadowEliminationMoment = new System.Windows.Forms.NumericUpDown();
            this.numUD_GShadowEliminationMoment = new System.Windows.Forms.NumericUpDown();
            this.numUD_BShadowEliminationMoment = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numUD_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.lb_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.lb_GammaSmoothingLevel = new System.Windows.Forms.Label();
            this.lb_ShadowEliminationLevel = new System.Windows.Forms.Label();
            this.lb_ShadowEliminationMoment = new System.Windows.Forms.Label();
            this.cb_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.TB_RCurOutputRange = new System.Windows.Forms.TextBox();
            this.TB_GCurOutputRange = new System.Windows.Forms.TextBox();
            this.TB_BCurOutputRange = new System.Windows.Forms.TextBox();
            this.checkBox_RGammaSmLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GGammaSmLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BGammaSmLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_RShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_GShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_BShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_RCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_GCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_BCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_BCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.comboBox_BlackScreenEnergySaving = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_BlackScreenEnergySavingEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_GammaMode = new System.Windows.Forms.CheckBox();
            this.checkBox_Ben = new System.Windows.Forms.CheckBox();
            this.checkBox_Gen = new System.Windows.Forms.CheckBox();
            this.checkBox_Ren = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Res = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Ges = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Bes = new System.Windows.Forms.NumericUpDown();
            this.label_ResistanceRange = new System.Windows.Forms.Label();
            this.lb_resistance = new System.Windows.Forms.Label();
            this.lb_LowGrayDisplayEnhance = new System.Windows.Forms.Label();
            this.checkBox_LowGrayDisplayEnhanceB = new System.Windows.Forms.CheckBox();
            this.checkBox_LowGrayDisplayEnhanceG = new System.Windows.Forms.CheckBox();
            this.checkBox_LowGrayDisplayEnhanceR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_CoupledOptimization1_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CoupledOptimization1_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CoupledOptimization1_B = new System.Windows.Forms.NumericUpDown();
            this.lb_CouplingOptimization1 = new System.Windows.Forms.Label();
            this.label_CouplingOptimization1 = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationLevel)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Res)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledOptimization1_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledOptimization1_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledOptimization1_B)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(687, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(672, 609);
            this.panel_Expert.TabIndex = 102;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.Panel_Expert_VisibleChanged);
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(672, 609);
            this.dataGridView_RegistorList.TabIndex = 286;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(447, 632);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 31);
            this.crystalButton_DefalutValue.TabIndex = 286;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(577, 633);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 285;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 632);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 31);
            this.crystalButton_Advance.TabIndex = 284;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(169, 9);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 562;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(327, 9);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(29, 25);
            this.labelG.TabIndex = 563;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(477, 9);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 564;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(10, 216);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(106, 17);
            this.label_ShadowEliminationTime.TabIndex = 565;
            this.label_ShadowEliminationTime.Text = "消影时间";
            this.label_ShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimization
            // 
            this.label_CouplingOptimization.AutoEllipsis = true;
            this.label_CouplingOptimization.Location = new System.Drawing.Point(10, 244);
            this.label_CouplingOptimization.Name = "label_CouplingOptimization";
            this.label_CouplingOptimization.Size = new System.Drawing.Size(106, 17);
            this.label_CouplingOptimization.TabIndex = 565;
            this.label_CouplingOptimization.Text = "耦合优化";
            this.label_CouplingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(10, 271);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(106, 17);
            this.label_CoupledEnhancementModeEn.TabIndex = 565;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式";
            this.label_CoupledEnhancementModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimizationGrade
            // 
            this.label_CouplingOptimizationGrade.AutoEllipsis = true;
            this.label_CouplingOptimizationGrade.Location = new System.Drawing.Point(10, 298);
            this.label_CouplingOptimizationGrade.Name = "label_CouplingOptimizationGrade";
            this.label_CouplingOptimizationGrade.Size = new System.Drawing.Size(106, 17);
            this.label_CouplingOptimizationGrade.TabIndex = 565;
            this.label_CouplingOptimizationGrade.Text = "耦合优化等级";
            this.label_CouplingOptimizationGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingCoefficient
            // 
            this.label_CouplingCoefficient.AutoEllipsis = true;
            this.label_CouplingCoefficient.Location = new System.Drawing.Point(10, 326);
            this.label_CouplingCoefficient.Name = "label_CouplingCoefficient";
            this.label_CouplingCoefficient.Size = new System.Drawing.Size(106, 17);
            this.label_CouplingCoefficient.TabIndex = 565;
            this.label_CouplingCoefficient.Text = "耦合优化系数";
            this.label_CouplingCoefficient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RShadowEliminationTime
            // 
            this.numUD_RShadowEliminationTime.Location = new System.Drawing.Point(149, 214);
            this.numUD_RShadowEliminationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_RShadowEliminationTime.Name = "numUD_RShadowEliminationTime";
            this.numUD_RShadowEliminationTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_RShadowEliminationTime.TabIndex = 566;
            // 
            // numericUpDown_RCouplingOptimizationGrade
            // 
            this.numericUpDown_RCouplingOptimizationGrade.Location = new System.Drawing.Point(149, 296);
            this.numericUpDown_RCouplingOptimizationGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationGrade.Name = "numericUpDown_RCouplingOptimizationGrade";
            this.numericUpDown_RCouplingOptimizationGrade.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_RCouplingOptimizationGrade.TabIndex = 566;
            // 
            // numericUpDown_RCouplingCoefficient
            // 
            this.numericUpDown_RCouplingCoefficient.DecimalPlaces = 1;
            this.numericUpDown_RCouplingCoefficient.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_RCouplingCoefficient.Location = new System.Drawing.Point(149, 324);
            this.numericUpDown_RCouplingCoefficient.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_RCouplingCoefficient.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_RCouplingCoefficient.Name = "numericUpDown_RCouplingCoefficient";
            this.numericUpDown_RCouplingCoefficient.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_RCouplingCoefficient.TabIndex = 566;
            this.numericUpDown_RCouplingCoefficient.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // numUD_GShadowEliminationTime
            // 
            this.numUD_GShadowEliminationTime.Location = new System.Drawing.Point(302, 214);
            this.numUD_GShadowEliminationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_GShadowEliminationTime.Name = "numUD_GShadowEliminationTime";
            this.numUD_GShadowEliminationTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_GShadowEliminationTime.TabIndex = 567;
            // 
            // numericUpDown_GCouplingOptimizationGrade
            // 
            this.numericUpDown_GCouplingOptimizationGrade.Location = new System.Drawing.Point(302, 296);
            this.numericUpDown_GCouplingOptimizationGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationGrade.Name = "numericUpDown_GCouplingOptimizationGrade";
            this.numericUpDown_GCouplingOptimizationGrade.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_GCouplingOptimizationGrade.TabIndex = 567;
            // 
            // numericUpDown_GCouplingCoefficient
            // 
            this.numericUpDown_GCouplingCoefficient.DecimalPlaces = 1;
            this.numericUpDown_GCouplingCoefficient.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_GCouplingCoefficient.Location = new System.Drawing.Point(302, 324);
            this.numericUpDown_GCouplingCoefficient.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_GCouplingCoefficient.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_GCouplingCoefficient.Name = "numericUpDown_GCouplingCoefficient";
            this.numericUpDown_GCouplingCoefficient.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_GCouplingCoefficient.TabIndex = 567;
            this.numericUpDown_GCouplingCoefficient.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // numUD_BShadowEliminationTime
            // 
            this.numUD_BShadowEliminationTime.Location = new System.Drawing.Point(453, 214);
            this.numUD_BShadowEliminationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_BShadowEliminationTime.Name = "numUD_BShadowEliminationTime";
            this.numUD_BShadowEliminationTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_BShadowEliminationTime.TabIndex = 568;
            // 
            // numericUpDown_BCouplingOptimizationGrade
            // 
            this.numericUpDown_BCouplingOptimizationGrade.Location = new System.Drawing.Point(453, 296);
            this.numericUpDown_BCouplingOptimizationGrade.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationGrade.Name = "numericUpDown_BCouplingOptimizationGrade";
            this.numericUpDown_BCouplingOptimizationGrade.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_BCouplingOptimizationGrade.TabIndex = 568;
            // 
            // numericUpDown_BCouplingCoefficient
            // 
            this.numericUpDown_BCouplingCoefficient.DecimalPlaces = 1;
            this.numericUpDown_BCouplingCoefficient.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_BCouplingCoefficient.Location = new System.Drawing.Point(453, 324);
            this.numericUpDown_BCouplingCoefficient.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_BCouplingCoefficient.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_BCouplingCoefficient.Name = "numericUpDown_BCouplingCoefficient";
            this.numericUpDown_BCouplingCoefficient.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_BCouplingCoefficient.TabIndex = 568;
            this.numericUpDown_BCouplingCoefficient.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // lb_ShadowEliminationTime
            // 
            this.lb_ShadowEliminationTime.AutoSize = true;
            this.lb_ShadowEliminationTime.Location = new System.Drawing.Point(569, 216);
            this.lb_ShadowEliminationTime.Name = "lb_ShadowEliminationTime";
            this.lb_ShadowEliminationTime.Size = new System.Drawing.Size(53, 12);
            this.lb_ShadowEliminationTime.TabIndex = 569;
            this.lb_ShadowEliminationTime.Text = "（0~15）";
            // 
            // lb_CouplingOptimizationGrade
            // 
            this.lb_CouplingOptimizationGrade.AutoSize = true;
            this.lb_CouplingOptimizationGrade.Location = new System.Drawing.Point(569, 298);
            this.lb_CouplingOptimizationGrade.Name = "lb_CouplingOptimizationGrade";
            this.lb_CouplingOptimizationGrade.Size = new System.Drawing.Size(53, 12);
            this.lb_CouplingOptimizationGrade.TabIndex = 569;
            this.lb_CouplingOptimizationGrade.Text = "（0~31）";
            // 
            // lb_CouplingCoefficient
            // 
            this.lb_CouplingCoefficient.AutoSize = true;
            this.lb_CouplingCoefficient.Location = new System.Drawing.Point(569, 326);
            this.lb_CouplingCoefficient.Name = "lb_CouplingCoefficient";
            this.lb_CouplingCoefficient.Size = new System.Drawing.Size(59, 12);
            this.lb_CouplingCoefficient.TabIndex = 569;
            this.lb_CouplingCoefficient.Text = "（0.5~2）";
            // 
            // lb_KneeVoltage
            // 
            this.lb_KneeVoltage.AutoEllipsis = true;
            this.lb_KneeVoltage.Location = new System.Drawing.Point(10, 51);
            this.lb_KneeVoltage.Name = "lb_KneeVoltage";
            this.lb_KneeVoltage.Size = new System.Drawing.Size(106, 17);
            this.lb_KneeVoltage.TabIndex = 570;
            this.lb_KneeVoltage.Text = "输出拐点电压";
            this.lb_KneeVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lable_CurrentOutputRange
            // 
            this.lable_CurrentOutputRange.AutoEllipsis = true;
            this.lable_CurrentOutputRange.Location = new System.Drawing.Point(10, 78);
            this.lable_CurrentOutputRange.Name = "lable_CurrentOutputRange";
            this.lable_CurrentOutputRange.Size = new System.Drawing.Size(106, 17);
            this.lable_CurrentOutputRange.TabIndex = 574;
            this.lable_CurrentOutputRange.Text = "电流输出范围";
            this.lable_CurrentOutputRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lable_FirstLineCompsLevel
            // 
            this.lable_FirstLineCompsLevel.AutoEllipsis = true;
            this.lable_FirstLineCompsLevel.Location = new System.Drawing.Point(10, 133);
            this.lable_FirstLineCompsLevel.Name = "lable_FirstLineCompsLevel";
            this.lable_FirstLineCompsLevel.Size = new System.Drawing.Size(106, 17);
            this.lable_FirstLineCompsLevel.TabIndex = 578;
            this.lable_FirstLineCompsLevel.Text = "Gamma平滑";
            this.lable_FirstLineCompsLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RGammaSmoothingLevel
            // 
            this.numUD_RGammaSmoothingLevel.Location = new System.Drawing.Point(149, 131);
            this.numUD_RGammaSmoothingLevel.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numUD_RGammaSmoothingLevel.Name = "numUD_RGammaSmoothingLevel";
            this.numUD_RGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_RGammaSmoothingLevel.TabIndex = 581;
            this.numUD_RGammaSmoothingLevel.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_GGammaSmoothingLevel
            // 
            this.numUD_GGammaSmoothingLevel.Location = new System.Drawing.Point(302, 131);
            this.numUD_GGammaSmoothingLevel.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numUD_GGammaSmoothingLevel.Name = "numUD_GGammaSmoothingLevel";
            this.numUD_GGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_GGammaSmoothingLevel.TabIndex = 580;
            this.numUD_GGammaSmoothingLevel.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numUD_BGammaSmoothingLevel
            // 
            this.numUD_BGammaSmoothingLevel.Location = new System.Drawing.Point(453, 131);
            this.numUD_BGammaSmoothingLevel.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numUD_BGammaSmoothingLevel.Name = "numUD_BGammaSmoothingLevel";
            this.numUD_BGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_BGammaSmoothingLevel.TabIndex = 579;
            this.numUD_BGammaSmoothingLevel.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // lable_LowGreyPittingOptimization
            // 
            this.lable_LowGreyPittingOptimization.AutoEllipsis = true;
            this.lable_LowGreyPittingOptimization.Location = new System.Drawing.Point(10, 103);
            this.lable_LowGreyPittingOptimization.Name = "lable_LowGreyPittingOptimization";
            this.lable_LowGreyPittingOptimization.Size = new System.Drawing.Size(106, 17);
            this.lable_LowGreyPittingOptimization.TabIndex = 582;
            this.lable_LowGreyPittingOptimization.Text = "低灰麻点优化";
            this.lable_LowGreyPittingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RLowGreyPittingOptimization
            // 
            this.numUD_RLowGreyPittingOptimization.Location = new System.Drawing.Point(149, 101);
            this.numUD_RLowGreyPittingOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_RLowGreyPittingOptimization.Name = "numUD_RLowGreyPittingOptimization";
            this.numUD_RLowGreyPittingOptimization.Size = new System.Drawing.Size(67, 21);
            this.numUD_RLowGreyPittingOptimization.TabIndex = 583;
            this.numUD_RLowGreyPittingOptimization.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numUD_GLowGreyPittingOptimization
            // 
            this.numUD_GLowGreyPittingOptimization.Location = new System.Drawing.Point(302, 101);
            this.numUD_GLowGreyPittingOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_GLowGreyPittingOptimization.Name = "numUD_GLowGreyPittingOptimization";
            this.numUD_GLowGreyPittingOptimization.Size = new System.Drawing.Size(67, 21);
            this.numUD_GLowGreyPittingOptimization.TabIndex = 584;
            this.numUD_GLowGreyPittingOptimization.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numUD_BLowGreyPittingOptimization
            // 
            this.numUD_BLowGreyPittingOptimization.Location = new System.Drawing.Point(453, 101);
            this.numUD_BLowGreyPittingOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_BLowGreyPittingOptimization.Name = "numUD_BLowGreyPittingOptimization";
            this.numUD_BLowGreyPittingOptimization.Size = new System.Drawing.Size(67, 21);
            this.numUD_BLowGreyPittingOptimization.TabIndex = 585;
            this.numUD_BLowGreyPittingOptimization.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lable_ShadowEliminationMoment
            // 
            this.lable_ShadowEliminationMoment.AutoEllipsis = true;
            this.lable_ShadowEliminationMoment.Location = new System.Drawing.Point(10, 188);
            this.lable_ShadowEliminationMoment.Name = "lable_ShadowEliminationMoment";
            this.lable_ShadowEliminationMoment.Size = new System.Drawing.Size(106, 17);
            this.lable_ShadowEliminationMoment.TabIndex = 586;
            this.lable_ShadowEliminationMoment.Text = "消影时刻";
            this.lable_ShadowEliminationMoment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RShadowEliminationMoment
            // 
            this.numUD_RShadowEliminationMoment.Location = new System.Drawing.Point(149, 186);
            this.numUD_RShadowEliminationMoment.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_RShadowEliminationMoment.Name = "numUD_RShadowEliminationMoment";
            this.numUD_RShadowEliminationMoment.Size = new System.Drawing.Size(67, 21);
            this.numUD_RShadowEliminationMoment.TabIndex = 589;
            this.numUD_RShadowEliminationMoment.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numUD_GShadowEliminationMoment
            // 
            this.numUD_GShadowEliminationMoment.Location = new System.Drawing.Point(302, 186);
            this.numUD_GShadowEliminationMoment.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_GShadowEliminationMoment.Name = "numUD_GShadowEliminationMoment";
            this.numUD_GShadowEliminationMoment.Size = new System.Drawing.Size(67, 21);
            this.numUD_GShadowEliminationMoment.TabIndex = 588;
            this.numUD_GShadowEliminationMoment.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // numUD_BShadowEliminationMoment
            // 
            this.numUD_BShadowEliminationMoment.Location = new System.Drawing.Point(453, 186);
            this.numUD_BShadowEliminationMoment.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_BShadowEliminationMoment.Name = "numUD_BShadowEliminationMoment";
            this.numUD_BShadowEliminationMoment.Size = new System.Drawing.Size(67, 21);
            this.numUD_BShadowEliminationMoment.TabIndex = 587;
            this.numUD_BShadowEliminationMoment.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(10, 162);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(128, 17);
            this.label_ShadowEliminationLevel1.TabIndex = 590;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            this.label_ShadowEliminationLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RShadowEliminationLevel
            // 
            this.numUD_RShadowEliminationLevel.Location = new System.Drawing.Point(149, 160);
            this.numUD_RShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RShadowEliminationLevel.Name = "numUD_RShadowEliminationLevel";
            this.numUD_RShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_RShadowEliminationLevel.TabIndex = 591;
            this.numUD_RShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_GShadowEliminationLevel
            // 
            this.numUD_GShadowEliminationLevel.Location = new System.Drawing.Point(302, 160);
            this.numUD_GShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GShadowEliminationLevel.Name = "numUD_GShadowEliminationLevel";
            this.numUD_GShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_GShadowEliminationLevel.TabIndex = 592;
            this.numUD_GShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_BShadowEliminationLevel
            // 
            this.numUD_BShadowEliminationLevel.Location = new System.Drawing.Point(453, 160);
            this.numUD_BShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BShadowEliminationLevel.Name = "numUD_BShadowEliminationLevel";
            this.numUD_BShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_BShadowEliminationLevel.TabIndex = 593;
            this.numUD_BShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lb_LowGreyPittingOptimization
            // 
            this.lb_LowGreyPittingOptimization.AutoSize = true;
            this.lb_LowGreyPittingOptimization.Location = new System.Drawing.Point(569, 105);
            this.lb_LowGreyPittingOptimization.Name = "lb_LowGreyPittingOptimization";
            this.lb_LowGreyPittingOptimization.Size = new System.Drawing.Size(47, 12);
            this.lb_LowGreyPittingOptimization.TabIndex = 599;
            this.lb_LowGreyPittingOptimization.Text = "（0~3）";
            // 
            // lb_GammaSmoothingLevel
            // 
            this.lb_GammaSmoothingLevel.AutoSize = true;
            this.lb_GammaSmoothingLevel.Location = new System.Drawing.Point(569, 135);
            this.lb_GammaSmoothingLevel.Name = "lb_GammaSmoothingLevel";
            this.lb_GammaSmoothingLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_GammaSmoothingLevel.TabIndex = 600;
            this.lb_GammaSmoothingLevel.Text = "（0~32）";
            // 
            // lb_ShadowEliminationLevel
            // 
            this.lb_ShadowEliminationLevel.AutoSize = true;
            this.lb_ShadowEliminationLevel.Location = new System.Drawing.Point(569, 164);
            this.lb_ShadowEliminationLevel.Name = "lb_ShadowEliminationLevel";
            this.lb_ShadowEliminationLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_ShadowEliminationLevel.TabIndex = 601;
            this.lb_ShadowEliminationLevel.Text = "（0~31）";
            // 
            // lb_ShadowEliminationMoment
            // 
            this.lb_ShadowEliminationMoment.AutoSize = true;
            this.lb_ShadowEliminationMoment.Location = new System.Drawing.Point(569, 188);
            this.lb_ShadowEliminationMoment.Name = "lb_ShadowEliminationMoment";
            this.lb_ShadowEliminationMoment.Size = new System.Drawing.Size(53, 12);
            this.lb_ShadowEliminationMoment.TabIndex = 603;
            this.lb_ShadowEliminationMoment.Text = "（0~15）";
            // 
            // cb_RKneeVoltage
            // 
            this.cb_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RKneeVoltage.FormattingEnabled = true;
            this.cb_RKneeVoltage.Location = new System.Drawing.Point(149, 48);
            this.cb_RKneeVoltage.Name = "cb_RKneeVoltage";
            this.cb_RKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_RKneeVoltage.TabIndex = 604;
            this.cb_RKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_RKneeVoltage_SelectedIndexChanged);
            // 
            // cb_BKneeVoltage
            // 
            this.cb_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BKneeVoltage.FormattingEnabled = true;
            this.cb_BKneeVoltage.Location = new System.Drawing.Point(453, 48);
            this.cb_BKneeVoltage.Name = "cb_BKneeVoltage";
            this.cb_BKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_BKneeVoltage.TabIndex = 606;
            this.cb_BKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_BKneeVoltage_SelectedIndexChanged);
            // 
            // cb_GKneeVoltage
            // 
            this.cb_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GKneeVoltage.FormattingEnabled = true;
            this.cb_GKneeVoltage.Location = new System.Drawing.Point(302, 48);
            this.cb_GKneeVoltage.Name = "cb_GKneeVoltage";
            this.cb_GKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_GKneeVoltage.TabIndex = 605;
            this.cb_GKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_GKneeVoltage_SelectedIndexChanged);
            // 
            // TB_RCurOutputRange
            // 
            this.TB_RCurOutputRange.Enabled = false;
            this.TB_RCurOutputRange.Location = new System.Drawing.Point(149, 74);
            this.TB_RCurOutputRange.Name = "TB_RCurOutputRange";
            this.TB_RCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_RCurOutputRange.TabIndex = 607;
            // 
            // TB_GCurOutputRange
            // 
            this.TB_GCurOutputRange.Enabled = false;
            this.TB_GCurOutputRange.Location = new System.Drawing.Point(302, 76);
            this.TB_GCurOutputRange.Name = "TB_GCurOutputRange";
            this.TB_GCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_GCurOutputRange.TabIndex = 608;
            // 
            // TB_BCurOutputRange
            // 
            this.TB_BCurOutputRange.Enabled = false;
            this.TB_BCurOutputRange.Location = new System.Drawing.Point(453, 74);
            this.TB_BCurOutputRange.Name = "TB_BCurOutputRange";
            this.TB_BCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_BCurOutputRange.TabIndex = 609;
            // 
            // checkBox_RGammaSmLevelEnable
            // 
            this.checkBox_RGammaSmLevelEnable.AutoEllipsis = true;
            this.checkBox_RGammaSmLevelEnable.Location = new System.Drawing.Point(222, 132);
            this.checkBox_RGammaSmLevelEnable.Name = "checkBox_RGammaSmLevelEnable";
            this.checkBox_RGammaSmLevelEnable.Size = new System.Drawing.Size(41, 18);
            this.checkBox_RGammaSmLevelEnable.TabIndex = 610;
            this.checkBox_RGammaSmLevelEnable.UseVisualStyleBackColor = true;
            this.checkBox_RGammaSmLevelEnable.Visible = false;
            // 
            // checkBox_GGammaSmLevelEnable
            // 
            this.checkBox_GGammaSmLevelEnable.AutoEllipsis = true;
            this.checkBox_GGammaSmLevelEnable.Location = new System.Drawing.Point(373, 132);
            this.checkBox_GGammaSmLevelEnable.Name = "checkBox_GGammaSmLevelEnable";
            this.checkBox_GGammaSmLevelEnable.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GGammaSmLevelEnable.TabIndex = 611;
            this.checkBox_GGammaSmLevelEnable.UseVisualStyleBackColor = true;
            this.checkBox_GGammaSmLevelEnable.Visible = false;
            // 
            // checkBox_BGammaSmLevelEnable
            // 
            this.checkBox_BGammaSmLevelEnable.AutoEllipsis = true;
            this.checkBox_BGammaSmLevelEnable.Location = new System.Drawing.Point(524, 132);
            this.checkBox_BGammaSmLevelEnable.Name = "checkBox_BGammaSmLevelEnable";
            this.checkBox_BGammaSmLevelEnable.Size = new System.Drawing.Size(34, 18);
            this.checkBox_BGammaSmLevelEnable.TabIndex = 612;
            this.checkBox_BGammaSmLevelEnable.UseVisualStyleBackColor = true;
            this.checkBox_BGammaSmLevelEnable.Visible = false;
            // 
            // checkBox_RShadowEliminationLevel
            // 
            this.checkBox_RShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_RShadowEliminationLevel.Location = new System.Drawing.Point(222, 161);
            this.checkBox_RShadowEliminationLevel.Name = "checkBox_RShadowEliminationLevel";
            this.checkBox_RShadowEliminationLevel.Size = new System.Drawing.Size(41, 18);
            this.checkBox_RShadowEliminationLevel.TabIndex = 613;
            this.checkBox_RShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_GShadowEliminationLevel
            // 
            this.checkBox_GShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_GShadowEliminationLevel.Location = new System.Drawing.Point(373, 161);
            this.checkBox_GShadowEliminationLevel.Name = "checkBox_GShadowEliminationLevel";
            this.checkBox_GShadowEliminationLevel.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GShadowEliminationLevel.TabIndex = 614;
            this.checkBox_GShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_BShadowEliminationLevel
            // 
            this.checkBox_BShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_BShadowEliminationLevel.Location = new System.Drawing.Point(524, 161);
            this.checkBox_BShadowEliminationLevel.Name = "checkBox_BShadowEliminationLevel";
            this.checkBox_BShadowEliminationLevel.Size = new System.Drawing.Size(34, 18);
            this.checkBox_BShadowEliminationLevel.TabIndex = 615;
            this.checkBox_BShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimization
            // 
            this.checkBox_RCouplingOptimization.AutoEllipsis = true;
            this.checkBox_RCouplingOptimization.Location = new System.Drawing.Point(149, 244);
            this.checkBox_RCouplingOptimization.Name = "checkBox_RCouplingOptimization";
            this.checkBox_RCouplingOptimization.Size = new System.Drawing.Size(67, 18);
            this.checkBox_RCouplingOptimization.TabIndex = 616;
            this.checkBox_RCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCoupledEnhancementModeEn
            // 
            this.checkBox_RCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_RCoupledEnhancementModeEn.Location = new System.Drawing.Point(149, 271);
            this.checkBox_RCoupledEnhancementModeEn.Name = "checkBox_RCoupledEnhancementModeEn";
            this.checkBox_RCoupledEnhancementModeEn.Size = new System.Drawing.Size(67, 18);
            this.checkBox_RCoupledEnhancementModeEn.TabIndex = 616;
            this.checkBox_RCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingOptimization
            // 
            this.checkBox_GCouplingOptimization.AutoEllipsis = true;
            this.checkBox_GCouplingOptimization.Location = new System.Drawing.Point(300, 244);
            this.checkBox_GCouplingOptimization.Name = "checkBox_GCouplingOptimization";
            this.checkBox_GCouplingOptimization.Size = new System.Drawing.Size(69, 18);
            this.checkBox_GCouplingOptimization.TabIndex = 617;
            this.checkBox_GCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCoupledEnhancementModeEn
            // 
            this.checkBox_GCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_GCoupledEnhancementModeEn.Location = new System.Drawing.Point(300, 271);
            this.checkBox_GCoupledEnhancementModeEn.Name = "checkBox_GCoupledEnhancementModeEn";
            this.checkBox_GCoupledEnhancementModeEn.Size = new System.Drawing.Size(69, 18);
            this.checkBox_GCoupledEnhancementModeEn.TabIndex = 617;
            this.checkBox_GCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCouplingOptimization
            // 
            this.checkBox_BCouplingOptimization.AutoEllipsis = true;
            this.checkBox_BCouplingOptimization.Location = new System.Drawing.Point(451, 244);
            this.checkBox_BCouplingOptimization.Name = "checkBox_BCouplingOptimization";
            this.checkBox_BCouplingOptimization.Size = new System.Drawing.Size(69, 18);
            this.checkBox_BCouplingOptimization.TabIndex = 618;
            this.checkBox_BCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCoupledEnhancementModeEn
            // 
            this.checkBox_BCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_BCoupledEnhancementModeEn.Location = new System.Drawing.Point(451, 271);
            this.checkBox_BCoupledEnhancementModeEn.Name = "checkBox_BCoupledEnhancementModeEn";
            this.checkBox_BCoupledEnhancementModeEn.Size = new System.Drawing.Size(69, 18);
            this.checkBox_BCoupledEnhancementModeEn.TabIndex = 618;
            this.checkBox_BCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.AutoEllipsis = true;
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(12, 437);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(106, 19);
            this.label_BlackScreenEnergySaving.TabIndex = 619;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            this.label_BlackScreenEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BlackScreenEnergySaving
            // 
            this.comboBox_BlackScreenEnergySaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySaving.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySaving.Location = new System.Drawing.Point(190, 434);
            this.comboBox_BlackScreenEnergySaving.Name = "comboBox_BlackScreenEnergySaving";
            this.comboBox_BlackScreenEnergySaving.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlackScreenEnergySaving.TabIndex = 620;
            // 
            // checkBox_BlackScreenEnergySavingEnable
            // 
            this.checkBox_BlackScreenEnergySavingEnable.AutoEllipsis = true;
            this.checkBox_BlackScreenEnergySavingEnable.Location = new System.Drawing.Point(151, 436);
            this.checkBox_BlackScreenEnergySavingEnable.Name = "checkBox_BlackScreenEnergySavingEnable";
            this.checkBox_BlackScreenEnergySavingEnable.Size = new System.Drawing.Size(33, 18);
            this.checkBox_BlackScreenEnergySavingEnable.TabIndex = 621;
            this.checkBox_BlackScreenEnergySavingEnable.UseVisualStyleBackColor = true;
            this.checkBox_BlackScreenEnergySavingEnable.Click += new System.EventHandler(this.checkBox_BlackScreenEnergySavingEnable_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(12, 472);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 25);
            this.checkBox_SetConfig.TabIndex = 622;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(149, 468);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_SetConfig.TabIndex = 623;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label_GammaMode);
            this.panel_Normal.Controls.Add(this.checkBox_Ben);
            this.panel_Normal.Controls.Add(this.checkBox_Gen);
            this.panel_Normal.Controls.Add(this.checkBox_Ren);
            this.panel_Normal.Controls.Add(this.numericUpDown_Res);
            this.panel_Normal.Controls.Add(this.numericUpDown_Ges);
            this.panel_Normal.Controls.Add(this.numericUpDown_Bes);
            this.panel_Normal.Controls.Add(this.label_ResistanceRange);
            this.panel_Normal.Controls.Add(this.lb_resistance);
            this.panel_Normal.Controls.Add(this.lb_LowGrayDisplayEnhance);
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayDisplayEnhanceB);
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayDisplayEnhanceG);
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayDisplayEnhanceR);
            this.panel_Normal.Controls.Add(this.numericUpDown_CoupledOptimization1_R);
            this.panel_Normal.Controls.Add(this.numericUpDown_CoupledOptimization1_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_CoupledOptimization1_B);
            this.panel_Normal.Controls.Add(this.lb_CouplingOptimization1);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization1);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_BlackScreenEnergySavingEnable);
            this.panel_Normal.Controls.Add(this.comboBox_BlackScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_BCoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_BCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_GCoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_GCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_RCoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_RCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_BShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_GShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_RShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_BGammaSmLevelEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GGammaSmLevelEnable);
            this.panel_Normal.Controls.Add(this.checkBox_RGammaSmLevelEnable);
            this.panel_Normal.Controls.Add(this.TB_BCurOutputRange);
            this.panel_Normal.Controls.Add(this.TB_GCurOutputRange);
            this.panel_Normal.Controls.Add(this.TB_RCurOutputRange);
            this.panel_Normal.Controls.Add(this.cb_GKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_BKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_RKneeVoltage);
            this.panel_Normal.Controls.Add(this.lb_ShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.lb_ShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.lb_GammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.lb_LowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_BShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numUD_GShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numUD_RShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.numUD_BShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.numUD_GShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.numUD_RShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.lable_ShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.numUD_BLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_GLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_RLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.lable_LowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_BGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.numUD_GGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.numUD_RGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.lable_FirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.lable_CurrentOutputRange);
            this.panel_Normal.Controls.Add(this.lb_KneeVoltage);
            this.panel_Normal.Controls.Add(this.lb_CouplingCoefficient);
            this.panel_Normal.Controls.Add(this.lb_CouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.lb_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingCoefficient);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.numUD_BShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingCoefficient);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.numUD_GShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingCoefficient);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.numUD_RShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_CouplingCoefficient);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.label_CoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(672, 609);
            this.panel_Normal.TabIndex = 101;
            // 
            // label_GammaMode
            // 
            this.label_GammaMode.AutoEllipsis = true;
            this.label_GammaMode.Location = new System.Drawing.Point(12, 501);
            this.label_GammaMode.Name = "label_GammaMode";
            this.label_GammaMode.Size = new System.Drawing.Size(126, 25);
            this.label_GammaMode.TabIndex = 647;
            this.label_GammaMode.Text = "低有效Gamma模式";
            this.label_GammaMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_Ben
            // 
            this.checkBox_Ben.AutoEllipsis = true;
            this.checkBox_Ben.Location = new System.Drawing.Point(524, 406);
            this.checkBox_Ben.Name = "checkBox_Ben";
            this.checkBox_Ben.Size = new System.Drawing.Size(40, 21);
            this.checkBox_Ben.TabIndex = 646;
            this.checkBox_Ben.UseVisualStyleBackColor = true;
            this.checkBox_Ben.CheckedChanged += new System.EventHandler(this.checkBox_Ben_CheckedChanged);
            // 
            // checkBox_Gen
            // 
            this.checkBox_Gen.AutoEllipsis = true;
            this.checkBox_Gen.Location = new System.Drawing.Point(373, 408);
            this.checkBox_Gen.Name = "checkBox_Gen";
            this.checkBox_Gen.Size = new System.Drawing.Size(67, 21);
            this.checkBox_Gen.TabIndex = 645;
            this.checkBox_Gen.UseVisualStyleBackColor = true;
            this.checkBox_Gen.CheckedChanged += new System.EventHandler(this.checkBox_Gen_CheckedChanged);
            // 
            // checkBox_Ren
            // 
            this.checkBox_Ren.AutoEllipsis = true;
            this.checkBox_Ren.Location = new System.Drawing.Point(221, 405);
            this.checkBox_Ren.Name = "checkBox_Ren";
            this.checkBox_Ren.Size = new System.Drawing.Size(67, 21);
            this.checkBox_Ren.TabIndex = 644;
            this.checkBox_Ren.UseVisualStyleBackColor = true;
            this.checkBox_Ren.CheckedChanged += new System.EventHandler(this.checkBox_Ren_CheckedChanged);
            // 
            // numericUpDown_Res
            // 
            this.numericUpDown_Res.Enabled = false;
            this.numericUpDown_Res.Location = new System.Drawing.Point(148, 404);
            this.numericUpDown_Res.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.numericUpDown_Res.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_Res.Name = "numericUpDown_Res";
            this.numericUpDown_Res.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_Res.TabIndex = 643;
            this.numericUpDown_Res.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_Ges
            // 
            this.numericUpDown_Ges.Enabled = false;
            this.numericUpDown_Ges.Location = new System.Drawing.Point(300, 407);
            this.numericUpDown_Ges.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.numericUpDown_Ges.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_Ges.Name = "numericUpDown_Ges";
            this.numericUpDown_Ges.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_Ges.TabIndex = 642;
            this.numericUpDown_Ges.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_Bes
            // 
            this.numericUpDown_Bes.Enabled = false;
            this.numericUpDown_Bes.Location = new System.Drawing.Point(451, 405);
            this.numericUpDown_Bes.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.numericUpDown_Bes.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_Bes.Name = "numericUpDown_Bes";
            this.numericUpDown_Bes.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_Bes.TabIndex = 641;
            this.numericUpDown_Bes.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label_ResistanceRange
            // 
            this.label_ResistanceRange.AutoSize = true;
            this.label_ResistanceRange.Location = new System.Drawing.Point(570, 409);
            this.label_ResistanceRange.Name = "label_ResistanceRange";
            this.label_ResistanceRange.Size = new System.Drawing.Size(53, 12);
            this.label_ResistanceRange.TabIndex = 640;
            this.label_ResistanceRange.Text = "（2~25）";
            // 
            // lb_resistance
            // 
            this.lb_resistance.AutoEllipsis = true;
            this.lb_resistance.Location = new System.Drawing.Point(12, 407);
            this.lb_resistance.Name = "lb_resistance";
            this.lb_resistance.Size = new System.Drawing.Size(106, 17);
            this.lb_resistance.TabIndex = 639;
            this.lb_resistance.Text = "电阻";
            this.lb_resistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_LowGrayDisplayEnhance
            // 
            this.lb_LowGrayDisplayEnhance.AutoEllipsis = true;
            this.lb_LowGrayDisplayEnhance.Location = new System.Drawing.Point(10, 379);
            this.lb_LowGrayDisplayEnhance.Name = "lb_LowGrayDisplayEnhance";
            this.lb_LowGrayDisplayEnhance.Size = new System.Drawing.Size(106, 19);
            this.lb_LowGrayDisplayEnhance.TabIndex = 638;
            this.lb_LowGrayDisplayEnhance.Text = "低灰显示效果增强";
            this.lb_LowGrayDisplayEnhance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_LowGrayDisplayEnhanceB
            // 
            this.checkBox_LowGrayDisplayEnhanceB.AutoEllipsis = true;
            this.checkBox_LowGrayDisplayEnhanceB.Location = new System.Drawing.Point(451, 379);
            this.checkBox_LowGrayDisplayEnhanceB.Name = "checkBox_LowGrayDisplayEnhanceB";
            this.checkBox_LowGrayDisplayEnhanceB.Size = new System.Drawing.Size(67, 21);
            this.checkBox_LowGrayDisplayEnhanceB.TabIndex = 637;
            this.checkBox_LowGrayDisplayEnhanceB.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowGrayDisplayEnhanceG
            // 
            this.checkBox_LowGrayDisplayEnhanceG.AutoEllipsis = true;
            this.checkBox_LowGrayDisplayEnhanceG.Location = new System.Drawing.Point(300, 379);
            this.checkBox_LowGrayDisplayEnhanceG.Name = "checkBox_LowGrayDisplayEnhanceG";
            this.checkBox_LowGrayDisplayEnhanceG.Size = new System.Drawing.Size(67, 21);
            this.checkBox_LowGrayDisplayEnhanceG.TabIndex = 636;
            this.checkBox_LowGrayDisplayEnhanceG.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowGrayDisplayEnhanceR
            // 
            this.checkBox_LowGrayDisplayEnhanceR.AutoEllipsis = true;
            this.checkBox_LowGrayDisplayEnhanceR.Location = new System.Drawing.Point(149, 379);
            this.checkBox_LowGrayDisplayEnhanceR.Name = "checkBox_LowGrayDisplayEnhanceR";
            this.checkBox_LowGrayDisplayEnhanceR.Size = new System.Drawing.Size(67, 21);
            this.checkBox_LowGrayDisplayEnhanceR.TabIndex = 635;
            this.checkBox_LowGrayDisplayEnhanceR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_CoupledOptimization1_R
            // 
            this.numericUpDown_CoupledOptimization1_R.Location = new System.Drawing.Point(149, 351);
            this.numericUpDown_CoupledOptimization1_R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CoupledOptimization1_R.Name = "numericUpDown_CoupledOptimization1_R";
            this.numericUpDown_CoupledOptimization1_R.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_CoupledOptimization1_R.TabIndex = 634;
            // 
            // numericUpDown_CoupledOptimization1_G
            // 
            this.numericUpDown_CoupledOptimization1_G.Location = new System.Drawing.Point(302, 354);
            this.numericUpDown_CoupledOptimization1_G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CoupledOptimization1_G.Name = "numericUpDown_CoupledOptimization1_G";
            this.numericUpDown_CoupledOptimization1_G.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_CoupledOptimization1_G.TabIndex = 633;
            // 
            // numericUpDown_CoupledOptimization1_B
            // 
            this.numericUpDown_CoupledOptimization1_B.Location = new System.Drawing.Point(453, 352);
            this.numericUpDown_CoupledOptimization1_B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CoupledOptimization1_B.Name = "numericUpDown_CoupledOptimization1_B";
            this.numericUpDown_CoupledOptimization1_B.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_CoupledOptimization1_B.TabIndex = 632;
            // 
            // lb_CouplingOptimization1
            // 
            this.lb_CouplingOptimization1.AutoSize = true;
            this.lb_CouplingOptimization1.Location = new System.Drawing.Point(570, 356);
            this.lb_CouplingOptimization1.Name = "lb_CouplingOptimization1";
            this.lb_CouplingOptimization1.Size = new System.Drawing.Size(53, 12);
            this.lb_CouplingOptimization1.TabIndex = 631;
            this.lb_CouplingOptimization1.Text = "（0~31）";
            // 
            // label_CouplingOptimization1
            // 
            this.label_CouplingOptimization1.AutoEllipsis = true;
            this.label_CouplingOptimization1.Location = new System.Drawing.Point(10, 351);
            this.label_CouplingOptimization1.Name = "label_CouplingOptimization1";
            this.label_CouplingOptimization1.Size = new System.Drawing.Size(106, 17);
            this.label_CouplingOptimization1.TabIndex = 627;
            this.label_CouplingOptimization1.Text = "耦合优化1";
            this.label_CouplingOptimization1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(3, 535);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(635, 149);
            this.uC_ChipCurrentGain2.TabIndex = 625;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 681);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(635, 149);
            this.uC_ChipCurrentGain1.TabIndex = 281;
            // 
            // UC_DP3265Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_DP3265Extend";
            this.Size = new System.Drawing.Size(1371, 675);
            this.Load += new System.EventHandler(this.UC_DP3265Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationLevel)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Res)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledOptimization1_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledOptimization1_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledOptimization1_B)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_CouplingOptimization;
        private System.Windows.Forms.Label label_CoupledEnhancementModeEn;
        private System.Windows.Forms.Label label_CouplingOptimizationGrade;
        private System.Windows.Forms.Label label_CouplingCoefficient;
        private System.Windows.Forms.NumericUpDown numUD_RShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingCoefficient;
        private System.Windows.Forms.NumericUpDown numUD_GShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingCoefficient;
        private System.Windows.Forms.NumericUpDown numUD_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingCoefficient;
        private System.Windows.Forms.Label lb_ShadowEliminationTime;
        private System.Windows.Forms.Label lb_CouplingOptimizationGrade;
        private System.Windows.Forms.Label lb_CouplingCoefficient;
        private System.Windows.Forms.Label lb_KneeVoltage;
        private System.Windows.Forms.Label lable_CurrentOutputRange;
        private System.Windows.Forms.Label lable_FirstLineCompsLevel;
        private System.Windows.Forms.NumericUpDown numUD_RGammaSmoothingLevel;
        private System.Windows.Forms.NumericUpDown numUD_GGammaSmoothingLevel;
        private System.Windows.Forms.NumericUpDown numUD_BGammaSmoothingLevel;
        private System.Windows.Forms.Label lable_LowGreyPittingOptimization;
        private System.Windows.Forms.NumericUpDown numUD_RLowGreyPittingOptimization;
        private System.Windows.Forms.NumericUpDown numUD_GLowGreyPittingOptimization;
        private System.Windows.Forms.NumericUpDown numUD_BLowGreyPittingOptimization;
        private System.Windows.Forms.Label lable_ShadowEliminationMoment;
        private System.Windows.Forms.NumericUpDown numUD_RShadowEliminationMoment;
        private System.Windows.Forms.NumericUpDown numUD_GShadowEliminationMoment;
        private System.Windows.Forms.NumericUpDown numUD_BShadowEliminationMoment;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numUD_RShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numUD_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numUD_BShadowEliminationLevel;
        private System.Windows.Forms.Label lb_LowGreyPittingOptimization;
        private System.Windows.Forms.Label lb_GammaSmoothingLevel;
        private System.Windows.Forms.Label lb_ShadowEliminationLevel;
        private System.Windows.Forms.Label lb_ShadowEliminationMoment;
        private Nova.Control.ComboBoxWithTooltip cb_RKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_GKneeVoltage;
        private System.Windows.Forms.TextBox TB_RCurOutputRange;
        private System.Windows.Forms.TextBox TB_GCurOutputRange;
        private System.Windows.Forms.TextBox TB_BCurOutputRange;
        private System.Windows.Forms.CheckBox checkBox_RGammaSmLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_GGammaSmLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_BGammaSmLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_RShadowEliminationLevel;
        private System.Windows.Forms.CheckBox checkBox_GShadowEliminationLevel;
        private System.Windows.Forms.CheckBox checkBox_BShadowEliminationLevel;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_RCoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_GCoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_BCoupledEnhancementModeEn;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_BlackScreenEnergySavingEnable;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_CouplingOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupledOptimization1_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupledOptimization1_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupledOptimization1_B;
        private System.Windows.Forms.Label lb_CouplingOptimization1;
        private System.Windows.Forms.Label lb_LowGrayDisplayEnhance;
        private System.Windows.Forms.CheckBox checkBox_LowGrayDisplayEnhanceB;
        private System.Windows.Forms.CheckBox checkBox_LowGrayDisplayEnhanceG;
        private System.Windows.Forms.CheckBox checkBox_LowGrayDisplayEnhanceR;
        private System.Windows.Forms.NumericUpDown numericUpDown_Res;
        private System.Windows.Forms.NumericUpDown numericUpDown_Ges;
        private System.Windows.Forms.NumericUpDown numericUpDown_Bes;
        private System.Windows.Forms.Label label_ResistanceRange;
        private System.Windows.Forms.Label lb_resistance;
        private System.Windows.Forms.CheckBox checkBox_Ben;
        private System.Windows.Forms.CheckBox checkBox_Gen;
        private System.Windows.Forms.CheckBox checkBox_Ren;
        private System.Windows.Forms.CheckBox label_GammaMode;
    }
}
