namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SM16369Extend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SM16369Extend));
            this.panel_expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegSeventh = new UC_ChipExtendReg();
            this.uC_ChipExtendRegSixth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFifth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFourth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new UC_ChipExtendReg();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Param = new System.Windows.Forms.Panel();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.numericUpDown_rGrayScaleUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gGrayScaleUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bGrayScaleUniformity = new System.Windows.Forms.NumericUpDown();
            this.comboBox_bEnergySavingMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_gEnergySavingMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_rEnergySavingMode = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_EnergySaving = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_rCouplingOptimization_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gCouplingOptimization_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bCouplingOptimization_2 = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_rCouplingOptimization_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gCouplingOptimization_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bCouplingOptimization_1 = new System.Windows.Forms.NumericUpDown();
            this.label_CoupledEnhancementModeEn = new System.Windows.Forms.Label();
            this.checkBox_bCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_rCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_gCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.label_LowGrayHorizontalStripesImproved = new System.Windows.Forms.Label();
            this.numericUpDown_rLowGrayHorizontalStripesImproved = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGrayHorizontalStripesImproved = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bLowGrayHorizontalStripesImproved = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.numericUpDown_rLowGrayCompsention2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGrayCompsention2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bLowGrayCompsention2 = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.numericUpDown_rLowGrayCompsention1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGrayCompsention1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bLowGrayCompsention1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLineDarkCompensationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel_3 = new System.Windows.Forms.Label();
            this.numericUpDown_rShadowEliminationLevel_3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gShadowEliminationLevel_3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bShadowEliminationLevel_3 = new System.Windows.Forms.NumericUpDown();
            this.label__ShadowEliminationLevel3En = new System.Windows.Forms.Label();
            this.checkBox_bShadowEliminationEnable_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_rShadowEliminationEnable_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_gShadowEliminationEnable_3 = new System.Windows.Forms.CheckBox();
            this.label_ShadowEliminationLevel_2 = new System.Windows.Forms.Label();
            this.numericUpDown_rShadowEliminationLevel_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gShadowEliminationLevel_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bShadowEliminationLevel_2 = new System.Windows.Forms.NumericUpDown();
            this.label__ShadowEliminationLevel2En = new System.Windows.Forms.Label();
            this.checkBox_bShadowEliminationEnable_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_rShadowEliminationEnable_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_gShadowEliminationEnable_2 = new System.Windows.Forms.CheckBox();
            this.label_ShadowEliminationTime_1 = new System.Windows.Forms.Label();
            this.numericUpDown_rShadowEliminationTime_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gShadowEliminationTime_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bShadowEliminationTime_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bFirstLineDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gFirstLineDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rFirstLineDarkCompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLineDarkCompensationLevel = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel_1 = new System.Windows.Forms.Label();
            this.numericUpDown_rShadowEliminationLevel1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gShadowEliminationLevel1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bShadowEliminationLevel1 = new System.Windows.Forms.NumericUpDown();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.numericUpDown_CurrentGainGrade = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentRating = new System.Windows.Forms.Label();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.numericUpDown_RCrossEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GCrossEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCrossEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.panel_expert.SuspendLayout();
            this.panel_Param.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rGrayScaleUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gGrayScaleUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bGrayScaleUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCouplingOptimization_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCouplingOptimization_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCouplingOptimization_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCouplingOptimization_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCouplingOptimization_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCouplingOptimization_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayHorizontalStripesImproved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayHorizontalStripesImproved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayHorizontalStripesImproved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompsention2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompsention2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompsention2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompsention1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompsention1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompsention1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationLevel_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationLevel_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationLevel_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationLevel_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationLevel_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationLevel_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationTime_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationTime_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationTime_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineDarkCompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationLevel1)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossEliminationLevel)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSeventh);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSixth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFifth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_expert.Location = new System.Drawing.Point(660, 3);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(641, 609);
            this.panel_expert.TabIndex = 182;
            // 
            // uC_ChipExtendRegSeventh
            // 
            this.uC_ChipExtendRegSeventh.Location = new System.Drawing.Point(13, 462);
            this.uC_ChipExtendRegSeventh.Name = "uC_ChipExtendRegSeventh";
            this.uC_ChipExtendRegSeventh.RegName = "第七组寄存器";
            this.uC_ChipExtendRegSeventh.Size = new System.Drawing.Size(288, 145);
            this.uC_ChipExtendRegSeventh.TabIndex = 8;
            // 
            // uC_ChipExtendRegSixth
            // 
            this.uC_ChipExtendRegSixth.Location = new System.Drawing.Point(319, 308);
            this.uC_ChipExtendRegSixth.Name = "uC_ChipExtendRegSixth";
            this.uC_ChipExtendRegSixth.RegName = "第六组寄存器";
            this.uC_ChipExtendRegSixth.Size = new System.Drawing.Size(288, 153);
            this.uC_ChipExtendRegSixth.TabIndex = 7;
            // 
            // uC_ChipExtendRegFifth
            // 
            this.uC_ChipExtendRegFifth.Location = new System.Drawing.Point(13, 307);
            this.uC_ChipExtendRegFifth.Name = "uC_ChipExtendRegFifth";
            this.uC_ChipExtendRegFifth.RegName = "第五组寄存器";
            this.uC_ChipExtendRegFifth.Size = new System.Drawing.Size(288, 153);
            this.uC_ChipExtendRegFifth.TabIndex = 6;
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.Location = new System.Drawing.Point(322, 155);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new System.Drawing.Size(288, 149);
            this.uC_ChipExtendRegFourth.TabIndex = 5;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(13, 152);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(288, 152);
            this.uC_ChipExtendRegThird.TabIndex = 4;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(325, 5);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(287, 146);
            this.uC_ChipExtendRegSecond.TabIndex = 3;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(15, 5);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegFirst.TabIndex = 2;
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
            this.crystalButton_expert.Location = new System.Drawing.Point(22, 615);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 200;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(376, 615);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(499, 616);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 201;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Param
            // 
            this.panel_Param.AutoScroll = true;
            this.panel_Param.Controls.Add(this.label_LowAshUniformity);
            this.panel_Param.Controls.Add(this.numericUpDown_rGrayScaleUniformity);
            this.panel_Param.Controls.Add(this.numericUpDown_gGrayScaleUniformity);
            this.panel_Param.Controls.Add(this.numericUpDown_bGrayScaleUniformity);
            this.panel_Param.Controls.Add(this.comboBox_bEnergySavingMode);
            this.panel_Param.Controls.Add(this.comboBox_gEnergySavingMode);
            this.panel_Param.Controls.Add(this.comboBox_rEnergySavingMode);
            this.panel_Param.Controls.Add(this.checkBox_EnergySaving);
            this.panel_Param.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Param.Controls.Add(this.numericUpDown_rCouplingOptimization_2);
            this.panel_Param.Controls.Add(this.numericUpDown_gCouplingOptimization_2);
            this.panel_Param.Controls.Add(this.numericUpDown_bCouplingOptimization_2);
            this.panel_Param.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Param.Controls.Add(this.numericUpDown_rCouplingOptimization_1);
            this.panel_Param.Controls.Add(this.numericUpDown_gCouplingOptimization_1);
            this.panel_Param.Controls.Add(this.numericUpDown_bCouplingOptimization_1);
            this.panel_Param.Controls.Add(this.label_CoupledEnhancementModeEn);
            this.panel_Param.Controls.Add(this.checkBox_bCoupledEnhancementModeEn);
            this.panel_Param.Controls.Add(this.checkBox_rCoupledEnhancementModeEn);
            this.panel_Param.Controls.Add(this.checkBox_gCoupledEnhancementModeEn);
            this.panel_Param.Controls.Add(this.label_LowGrayHorizontalStripesImproved);
            this.panel_Param.Controls.Add(this.numericUpDown_rLowGrayHorizontalStripesImproved);
            this.panel_Param.Controls.Add(this.numericUpDown_gLowGrayHorizontalStripesImproved);
            this.panel_Param.Controls.Add(this.numericUpDown_bLowGrayHorizontalStripesImproved);
            this.panel_Param.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_Param.Controls.Add(this.numericUpDown_rLowGrayCompsention2);
            this.panel_Param.Controls.Add(this.numericUpDown_gLowGrayCompsention2);
            this.panel_Param.Controls.Add(this.numericUpDown_bLowGrayCompsention2);
            this.panel_Param.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_Param.Controls.Add(this.numericUpDown_rLowGrayCompsention1);
            this.panel_Param.Controls.Add(this.numericUpDown_gLowGrayCompsention1);
            this.panel_Param.Controls.Add(this.numericUpDown_bLowGrayCompsention1);
            this.panel_Param.Controls.Add(this.numericUpDown_bFirstLineDarkCompensationTime);
            this.panel_Param.Controls.Add(this.numericUpDown_gFirstLineDarkCompensationTime);
            this.panel_Param.Controls.Add(this.numericUpDown_rFirstLineDarkCompensationTime);
            this.panel_Param.Controls.Add(this.label_FirstLineDarkCompensationTime);
            this.panel_Param.Controls.Add(this.label_ShadowEliminationLevel_3);
            this.panel_Param.Controls.Add(this.numericUpDown_rShadowEliminationLevel_3);
            this.panel_Param.Controls.Add(this.numericUpDown_gShadowEliminationLevel_3);
            this.panel_Param.Controls.Add(this.numericUpDown_bShadowEliminationLevel_3);
            this.panel_Param.Controls.Add(this.label__ShadowEliminationLevel3En);
            this.panel_Param.Controls.Add(this.checkBox_bShadowEliminationEnable_3);
            this.panel_Param.Controls.Add(this.checkBox_rShadowEliminationEnable_3);
            this.panel_Param.Controls.Add(this.checkBox_gShadowEliminationEnable_3);
            this.panel_Param.Controls.Add(this.label_ShadowEliminationLevel_2);
            this.panel_Param.Controls.Add(this.numericUpDown_rShadowEliminationLevel_2);
            this.panel_Param.Controls.Add(this.numericUpDown_gShadowEliminationLevel_2);
            this.panel_Param.Controls.Add(this.numericUpDown_bShadowEliminationLevel_2);
            this.panel_Param.Controls.Add(this.label__ShadowEliminationLevel2En);
            this.panel_Param.Controls.Add(this.checkBox_bShadowEliminationEnable_2);
            this.panel_Param.Controls.Add(this.checkBox_rShadowEliminationEnable_2);
            this.panel_Param.Controls.Add(this.checkBox_gShadowEliminationEnable_2);
            this.panel_Param.Controls.Add(this.label_ShadowEliminationTime_1);
            this.panel_Param.Controls.Add(this.numericUpDown_rShadowEliminationTime_1);
            this.panel_Param.Controls.Add(this.numericUpDown_gShadowEliminationTime_1);
            this.panel_Param.Controls.Add(this.numericUpDown_bShadowEliminationTime_1);
            this.panel_Param.Controls.Add(this.numericUpDown_bFirstLineDarkCompensationLevel);
            this.panel_Param.Controls.Add(this.numericUpDown_gFirstLineDarkCompensationLevel);
            this.panel_Param.Controls.Add(this.numericUpDown_rFirstLineDarkCompensationLevel);
            this.panel_Param.Controls.Add(this.label_FirstLineDarkCompensationLevel);
            this.panel_Param.Controls.Add(this.label_ShadowEliminationLevel_1);
            this.panel_Param.Controls.Add(this.numericUpDown_rShadowEliminationLevel1);
            this.panel_Param.Controls.Add(this.numericUpDown_gShadowEliminationLevel1);
            this.panel_Param.Controls.Add(this.numericUpDown_bShadowEliminationLevel1);
            this.panel_Param.Controls.Add(this.label_redChip);
            this.panel_Param.Controls.Add(this.label_greenChip);
            this.panel_Param.Controls.Add(this.label_blueChip);
            this.panel_Param.Location = new System.Drawing.Point(8, 3);
            this.panel_Param.Name = "panel_Param";
            this.panel_Param.Size = new System.Drawing.Size(627, 384);
            this.panel_Param.TabIndex = 203;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(13, 440);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(130, 23);
            this.label_LowAshUniformity.TabIndex = 349;
            this.label_LowAshUniformity.Text = "灰度均匀性：";
            this.label_LowAshUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rGrayScaleUniformity
            // 
            this.numericUpDown_rGrayScaleUniformity.Location = new System.Drawing.Point(148, 440);
            this.numericUpDown_rGrayScaleUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_rGrayScaleUniformity.Name = "numericUpDown_rGrayScaleUniformity";
            this.numericUpDown_rGrayScaleUniformity.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rGrayScaleUniformity.TabIndex = 350;
            this.numericUpDown_rGrayScaleUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gGrayScaleUniformity
            // 
            this.numericUpDown_gGrayScaleUniformity.Location = new System.Drawing.Point(309, 440);
            this.numericUpDown_gGrayScaleUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gGrayScaleUniformity.Name = "numericUpDown_gGrayScaleUniformity";
            this.numericUpDown_gGrayScaleUniformity.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gGrayScaleUniformity.TabIndex = 351;
            this.numericUpDown_gGrayScaleUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bGrayScaleUniformity
            // 
            this.numericUpDown_bGrayScaleUniformity.Location = new System.Drawing.Point(469, 440);
            this.numericUpDown_bGrayScaleUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_bGrayScaleUniformity.Name = "numericUpDown_bGrayScaleUniformity";
            this.numericUpDown_bGrayScaleUniformity.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bGrayScaleUniformity.TabIndex = 352;
            this.numericUpDown_bGrayScaleUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBox_bEnergySavingMode
            // 
            this.comboBox_bEnergySavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bEnergySavingMode.FormattingEnabled = true;
            this.comboBox_bEnergySavingMode.Location = new System.Drawing.Point(469, 470);
            this.comboBox_bEnergySavingMode.Name = "comboBox_bEnergySavingMode";
            this.comboBox_bEnergySavingMode.Size = new System.Drawing.Size(75, 20);
            this.comboBox_bEnergySavingMode.TabIndex = 348;
            // 
            // comboBox_gEnergySavingMode
            // 
            this.comboBox_gEnergySavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gEnergySavingMode.FormattingEnabled = true;
            this.comboBox_gEnergySavingMode.Location = new System.Drawing.Point(308, 470);
            this.comboBox_gEnergySavingMode.Name = "comboBox_gEnergySavingMode";
            this.comboBox_gEnergySavingMode.Size = new System.Drawing.Size(75, 20);
            this.comboBox_gEnergySavingMode.TabIndex = 347;
            // 
            // comboBox_rEnergySavingMode
            // 
            this.comboBox_rEnergySavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rEnergySavingMode.FormattingEnabled = true;
            this.comboBox_rEnergySavingMode.Location = new System.Drawing.Point(146, 470);
            this.comboBox_rEnergySavingMode.Name = "comboBox_rEnergySavingMode";
            this.comboBox_rEnergySavingMode.Size = new System.Drawing.Size(75, 20);
            this.comboBox_rEnergySavingMode.TabIndex = 346;
            // 
            // checkBox_EnergySaving
            // 
            this.checkBox_EnergySaving.AutoEllipsis = true;
            this.checkBox_EnergySaving.Location = new System.Drawing.Point(14, 470);
            this.checkBox_EnergySaving.Name = "checkBox_EnergySaving";
            this.checkBox_EnergySaving.Size = new System.Drawing.Size(130, 20);
            this.checkBox_EnergySaving.TabIndex = 345;
            this.checkBox_EnergySaving.Text = "节能模式：";
            this.checkBox_EnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(14, 411);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(130, 23);
            this.label_EnableCouplingToAdjust.TabIndex = 341;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            this.label_EnableCouplingToAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rCouplingOptimization_2
            // 
            this.numericUpDown_rCouplingOptimization_2.Location = new System.Drawing.Point(147, 411);
            this.numericUpDown_rCouplingOptimization_2.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_rCouplingOptimization_2.Name = "numericUpDown_rCouplingOptimization_2";
            this.numericUpDown_rCouplingOptimization_2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rCouplingOptimization_2.TabIndex = 342;
            this.numericUpDown_rCouplingOptimization_2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gCouplingOptimization_2
            // 
            this.numericUpDown_gCouplingOptimization_2.Location = new System.Drawing.Point(308, 411);
            this.numericUpDown_gCouplingOptimization_2.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_gCouplingOptimization_2.Name = "numericUpDown_gCouplingOptimization_2";
            this.numericUpDown_gCouplingOptimization_2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gCouplingOptimization_2.TabIndex = 343;
            this.numericUpDown_gCouplingOptimization_2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bCouplingOptimization_2
            // 
            this.numericUpDown_bCouplingOptimization_2.Location = new System.Drawing.Point(468, 411);
            this.numericUpDown_bCouplingOptimization_2.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_bCouplingOptimization_2.Name = "numericUpDown_bCouplingOptimization_2";
            this.numericUpDown_bCouplingOptimization_2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bCouplingOptimization_2.TabIndex = 344;
            this.numericUpDown_bCouplingOptimization_2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(14, 383);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(130, 23);
            this.label_CrossCouplingToAdjust.TabIndex = 337;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            this.label_CrossCouplingToAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rCouplingOptimization_1
            // 
            this.numericUpDown_rCouplingOptimization_1.Location = new System.Drawing.Point(147, 384);
            this.numericUpDown_rCouplingOptimization_1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_rCouplingOptimization_1.Name = "numericUpDown_rCouplingOptimization_1";
            this.numericUpDown_rCouplingOptimization_1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rCouplingOptimization_1.TabIndex = 338;
            this.numericUpDown_rCouplingOptimization_1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gCouplingOptimization_1
            // 
            this.numericUpDown_gCouplingOptimization_1.Location = new System.Drawing.Point(308, 382);
            this.numericUpDown_gCouplingOptimization_1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_gCouplingOptimization_1.Name = "numericUpDown_gCouplingOptimization_1";
            this.numericUpDown_gCouplingOptimization_1.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gCouplingOptimization_1.TabIndex = 339;
            this.numericUpDown_gCouplingOptimization_1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bCouplingOptimization_1
            // 
            this.numericUpDown_bCouplingOptimization_1.Location = new System.Drawing.Point(468, 382);
            this.numericUpDown_bCouplingOptimization_1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_bCouplingOptimization_1.Name = "numericUpDown_bCouplingOptimization_1";
            this.numericUpDown_bCouplingOptimization_1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bCouplingOptimization_1.TabIndex = 340;
            this.numericUpDown_bCouplingOptimization_1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(15, 357);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(100, 23);
            this.label_CoupledEnhancementModeEn.TabIndex = 336;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式：";
            this.label_CoupledEnhancementModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_bCoupledEnhancementModeEn
            // 
            this.checkBox_bCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_bCoupledEnhancementModeEn.Location = new System.Drawing.Point(469, 356);
            this.checkBox_bCoupledEnhancementModeEn.Name = "checkBox_bCoupledEnhancementModeEn";
            this.checkBox_bCoupledEnhancementModeEn.Size = new System.Drawing.Size(66, 23);
            this.checkBox_bCoupledEnhancementModeEn.TabIndex = 335;
            this.checkBox_bCoupledEnhancementModeEn.Text = "开启";
            this.checkBox_bCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_rCoupledEnhancementModeEn
            // 
            this.checkBox_rCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_rCoupledEnhancementModeEn.Location = new System.Drawing.Point(148, 356);
            this.checkBox_rCoupledEnhancementModeEn.Name = "checkBox_rCoupledEnhancementModeEn";
            this.checkBox_rCoupledEnhancementModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_rCoupledEnhancementModeEn.TabIndex = 333;
            this.checkBox_rCoupledEnhancementModeEn.Text = "开启";
            this.checkBox_rCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_gCoupledEnhancementModeEn
            // 
            this.checkBox_gCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_gCoupledEnhancementModeEn.Location = new System.Drawing.Point(308, 356);
            this.checkBox_gCoupledEnhancementModeEn.Name = "checkBox_gCoupledEnhancementModeEn";
            this.checkBox_gCoupledEnhancementModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gCoupledEnhancementModeEn.TabIndex = 334;
            this.checkBox_gCoupledEnhancementModeEn.Text = "开启";
            this.checkBox_gCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // label_LowGrayHorizontalStripesImproved
            // 
            this.label_LowGrayHorizontalStripesImproved.AutoEllipsis = true;
            this.label_LowGrayHorizontalStripesImproved.Location = new System.Drawing.Point(14, 330);
            this.label_LowGrayHorizontalStripesImproved.Name = "label_LowGrayHorizontalStripesImproved";
            this.label_LowGrayHorizontalStripesImproved.Size = new System.Drawing.Size(130, 23);
            this.label_LowGrayHorizontalStripesImproved.TabIndex = 329;
            this.label_LowGrayHorizontalStripesImproved.Text = "低灰横条纹改善：";
            this.label_LowGrayHorizontalStripesImproved.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rLowGrayHorizontalStripesImproved
            // 
            this.numericUpDown_rLowGrayHorizontalStripesImproved.Location = new System.Drawing.Point(146, 330);
            this.numericUpDown_rLowGrayHorizontalStripesImproved.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_rLowGrayHorizontalStripesImproved.Name = "numericUpDown_rLowGrayHorizontalStripesImproved";
            this.numericUpDown_rLowGrayHorizontalStripesImproved.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rLowGrayHorizontalStripesImproved.TabIndex = 330;
            this.numericUpDown_rLowGrayHorizontalStripesImproved.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gLowGrayHorizontalStripesImproved
            // 
            this.numericUpDown_gLowGrayHorizontalStripesImproved.Location = new System.Drawing.Point(308, 330);
            this.numericUpDown_gLowGrayHorizontalStripesImproved.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_gLowGrayHorizontalStripesImproved.Name = "numericUpDown_gLowGrayHorizontalStripesImproved";
            this.numericUpDown_gLowGrayHorizontalStripesImproved.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gLowGrayHorizontalStripesImproved.TabIndex = 331;
            this.numericUpDown_gLowGrayHorizontalStripesImproved.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bLowGrayHorizontalStripesImproved
            // 
            this.numericUpDown_bLowGrayHorizontalStripesImproved.Location = new System.Drawing.Point(468, 330);
            this.numericUpDown_bLowGrayHorizontalStripesImproved.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_bLowGrayHorizontalStripesImproved.Name = "numericUpDown_bLowGrayHorizontalStripesImproved";
            this.numericUpDown_bLowGrayHorizontalStripesImproved.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bLowGrayHorizontalStripesImproved.TabIndex = 332;
            this.numericUpDown_bLowGrayHorizontalStripesImproved.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(13, 300);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(130, 23);
            this.label_LowAshCompensationTwo.TabIndex = 325;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            this.label_LowAshCompensationTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rLowGrayCompsention2
            // 
            this.numericUpDown_rLowGrayCompsention2.Location = new System.Drawing.Point(146, 300);
            this.numericUpDown_rLowGrayCompsention2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_rLowGrayCompsention2.Name = "numericUpDown_rLowGrayCompsention2";
            this.numericUpDown_rLowGrayCompsention2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rLowGrayCompsention2.TabIndex = 326;
            this.numericUpDown_rLowGrayCompsention2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gLowGrayCompsention2
            // 
            this.numericUpDown_gLowGrayCompsention2.Location = new System.Drawing.Point(307, 300);
            this.numericUpDown_gLowGrayCompsention2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_gLowGrayCompsention2.Name = "numericUpDown_gLowGrayCompsention2";
            this.numericUpDown_gLowGrayCompsention2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gLowGrayCompsention2.TabIndex = 327;
            this.numericUpDown_gLowGrayCompsention2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bLowGrayCompsention2
            // 
            this.numericUpDown_bLowGrayCompsention2.Location = new System.Drawing.Point(467, 300);
            this.numericUpDown_bLowGrayCompsention2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_bLowGrayCompsention2.Name = "numericUpDown_bLowGrayCompsention2";
            this.numericUpDown_bLowGrayCompsention2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bLowGrayCompsention2.TabIndex = 328;
            this.numericUpDown_bLowGrayCompsention2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(13, 271);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(130, 23);
            this.label_LowAshCompensationOne.TabIndex = 321;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            this.label_LowAshCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rLowGrayCompsention1
            // 
            this.numericUpDown_rLowGrayCompsention1.Location = new System.Drawing.Point(146, 273);
            this.numericUpDown_rLowGrayCompsention1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_rLowGrayCompsention1.Name = "numericUpDown_rLowGrayCompsention1";
            this.numericUpDown_rLowGrayCompsention1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rLowGrayCompsention1.TabIndex = 322;
            this.numericUpDown_rLowGrayCompsention1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gLowGrayCompsention1
            // 
            this.numericUpDown_gLowGrayCompsention1.Location = new System.Drawing.Point(307, 271);
            this.numericUpDown_gLowGrayCompsention1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_gLowGrayCompsention1.Name = "numericUpDown_gLowGrayCompsention1";
            this.numericUpDown_gLowGrayCompsention1.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gLowGrayCompsention1.TabIndex = 323;
            this.numericUpDown_gLowGrayCompsention1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bLowGrayCompsention1
            // 
            this.numericUpDown_bLowGrayCompsention1.Location = new System.Drawing.Point(467, 271);
            this.numericUpDown_bLowGrayCompsention1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_bLowGrayCompsention1.Name = "numericUpDown_bLowGrayCompsention1";
            this.numericUpDown_bLowGrayCompsention1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bLowGrayCompsention1.TabIndex = 324;
            this.numericUpDown_bLowGrayCompsention1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bFirstLineDarkCompensationTime
            // 
            this.numericUpDown_bFirstLineDarkCompensationTime.Location = new System.Drawing.Point(467, 242);
            this.numericUpDown_bFirstLineDarkCompensationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_bFirstLineDarkCompensationTime.Name = "numericUpDown_bFirstLineDarkCompensationTime";
            this.numericUpDown_bFirstLineDarkCompensationTime.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_bFirstLineDarkCompensationTime.TabIndex = 320;
            this.numericUpDown_bFirstLineDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gFirstLineDarkCompensationTime
            // 
            this.numericUpDown_gFirstLineDarkCompensationTime.Location = new System.Drawing.Point(307, 242);
            this.numericUpDown_gFirstLineDarkCompensationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_gFirstLineDarkCompensationTime.Name = "numericUpDown_gFirstLineDarkCompensationTime";
            this.numericUpDown_gFirstLineDarkCompensationTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gFirstLineDarkCompensationTime.TabIndex = 319;
            this.numericUpDown_gFirstLineDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_rFirstLineDarkCompensationTime
            // 
            this.numericUpDown_rFirstLineDarkCompensationTime.Location = new System.Drawing.Point(146, 243);
            this.numericUpDown_rFirstLineDarkCompensationTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_rFirstLineDarkCompensationTime.Name = "numericUpDown_rFirstLineDarkCompensationTime";
            this.numericUpDown_rFirstLineDarkCompensationTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rFirstLineDarkCompensationTime.TabIndex = 318;
            this.numericUpDown_rFirstLineDarkCompensationTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_FirstLineDarkCompensationTime
            // 
            this.label_FirstLineDarkCompensationTime.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationTime.Location = new System.Drawing.Point(13, 243);
            this.label_FirstLineDarkCompensationTime.Name = "label_FirstLineDarkCompensationTime";
            this.label_FirstLineDarkCompensationTime.Size = new System.Drawing.Size(130, 23);
            this.label_FirstLineDarkCompensationTime.TabIndex = 317;
            this.label_FirstLineDarkCompensationTime.Text = "第一扫偏暗补偿时间：";
            this.label_FirstLineDarkCompensationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationLevel_3
            // 
            this.label_ShadowEliminationLevel_3.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_3.Location = new System.Drawing.Point(15, 185);
            this.label_ShadowEliminationLevel_3.Name = "label_ShadowEliminationLevel_3";
            this.label_ShadowEliminationLevel_3.Size = new System.Drawing.Size(112, 23);
            this.label_ShadowEliminationLevel_3.TabIndex = 313;
            this.label_ShadowEliminationLevel_3.Text = "消影3等级：";
            this.label_ShadowEliminationLevel_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rShadowEliminationLevel_3
            // 
            this.numericUpDown_rShadowEliminationLevel_3.Location = new System.Drawing.Point(147, 185);
            this.numericUpDown_rShadowEliminationLevel_3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_rShadowEliminationLevel_3.Name = "numericUpDown_rShadowEliminationLevel_3";
            this.numericUpDown_rShadowEliminationLevel_3.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rShadowEliminationLevel_3.TabIndex = 314;
            this.numericUpDown_rShadowEliminationLevel_3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gShadowEliminationLevel_3
            // 
            this.numericUpDown_gShadowEliminationLevel_3.Location = new System.Drawing.Point(308, 184);
            this.numericUpDown_gShadowEliminationLevel_3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_gShadowEliminationLevel_3.Name = "numericUpDown_gShadowEliminationLevel_3";
            this.numericUpDown_gShadowEliminationLevel_3.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gShadowEliminationLevel_3.TabIndex = 315;
            this.numericUpDown_gShadowEliminationLevel_3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bShadowEliminationLevel_3
            // 
            this.numericUpDown_bShadowEliminationLevel_3.Location = new System.Drawing.Point(468, 184);
            this.numericUpDown_bShadowEliminationLevel_3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_bShadowEliminationLevel_3.Name = "numericUpDown_bShadowEliminationLevel_3";
            this.numericUpDown_bShadowEliminationLevel_3.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bShadowEliminationLevel_3.TabIndex = 316;
            this.numericUpDown_bShadowEliminationLevel_3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label__ShadowEliminationLevel3En
            // 
            this.label__ShadowEliminationLevel3En.AutoEllipsis = true;
            this.label__ShadowEliminationLevel3En.Location = new System.Drawing.Point(14, 157);
            this.label__ShadowEliminationLevel3En.Name = "label__ShadowEliminationLevel3En";
            this.label__ShadowEliminationLevel3En.Size = new System.Drawing.Size(100, 23);
            this.label__ShadowEliminationLevel3En.TabIndex = 312;
            this.label__ShadowEliminationLevel3En.Text = "消影3使能：";
            this.label__ShadowEliminationLevel3En.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_bShadowEliminationEnable_3
            // 
            this.checkBox_bShadowEliminationEnable_3.AutoEllipsis = true;
            this.checkBox_bShadowEliminationEnable_3.Location = new System.Drawing.Point(468, 157);
            this.checkBox_bShadowEliminationEnable_3.Name = "checkBox_bShadowEliminationEnable_3";
            this.checkBox_bShadowEliminationEnable_3.Size = new System.Drawing.Size(66, 23);
            this.checkBox_bShadowEliminationEnable_3.TabIndex = 311;
            this.checkBox_bShadowEliminationEnable_3.Text = "开启";
            this.checkBox_bShadowEliminationEnable_3.UseVisualStyleBackColor = true;
            // 
            // checkBox_rShadowEliminationEnable_3
            // 
            this.checkBox_rShadowEliminationEnable_3.AutoEllipsis = true;
            this.checkBox_rShadowEliminationEnable_3.Location = new System.Drawing.Point(147, 157);
            this.checkBox_rShadowEliminationEnable_3.Name = "checkBox_rShadowEliminationEnable_3";
            this.checkBox_rShadowEliminationEnable_3.Size = new System.Drawing.Size(62, 23);
            this.checkBox_rShadowEliminationEnable_3.TabIndex = 309;
            this.checkBox_rShadowEliminationEnable_3.Text = "开启";
            this.checkBox_rShadowEliminationEnable_3.UseVisualStyleBackColor = true;
            // 
            // checkBox_gShadowEliminationEnable_3
            // 
            this.checkBox_gShadowEliminationEnable_3.AutoEllipsis = true;
            this.checkBox_gShadowEliminationEnable_3.Location = new System.Drawing.Point(307, 157);
            this.checkBox_gShadowEliminationEnable_3.Name = "checkBox_gShadowEliminationEnable_3";
            this.checkBox_gShadowEliminationEnable_3.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gShadowEliminationEnable_3.TabIndex = 310;
            this.checkBox_gShadowEliminationEnable_3.Text = "开启";
            this.checkBox_gShadowEliminationEnable_3.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEliminationLevel_2
            // 
            this.label_ShadowEliminationLevel_2.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_2.Location = new System.Drawing.Point(14, 132);
            this.label_ShadowEliminationLevel_2.Name = "label_ShadowEliminationLevel_2";
            this.label_ShadowEliminationLevel_2.Size = new System.Drawing.Size(112, 23);
            this.label_ShadowEliminationLevel_2.TabIndex = 305;
            this.label_ShadowEliminationLevel_2.Text = "消影2等级：";
            this.label_ShadowEliminationLevel_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rShadowEliminationLevel_2
            // 
            this.numericUpDown_rShadowEliminationLevel_2.Location = new System.Drawing.Point(146, 132);
            this.numericUpDown_rShadowEliminationLevel_2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_rShadowEliminationLevel_2.Name = "numericUpDown_rShadowEliminationLevel_2";
            this.numericUpDown_rShadowEliminationLevel_2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rShadowEliminationLevel_2.TabIndex = 306;
            this.numericUpDown_rShadowEliminationLevel_2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gShadowEliminationLevel_2
            // 
            this.numericUpDown_gShadowEliminationLevel_2.Location = new System.Drawing.Point(307, 131);
            this.numericUpDown_gShadowEliminationLevel_2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_gShadowEliminationLevel_2.Name = "numericUpDown_gShadowEliminationLevel_2";
            this.numericUpDown_gShadowEliminationLevel_2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gShadowEliminationLevel_2.TabIndex = 307;
            this.numericUpDown_gShadowEliminationLevel_2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bShadowEliminationLevel_2
            // 
            this.numericUpDown_bShadowEliminationLevel_2.Location = new System.Drawing.Point(467, 131);
            this.numericUpDown_bShadowEliminationLevel_2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_bShadowEliminationLevel_2.Name = "numericUpDown_bShadowEliminationLevel_2";
            this.numericUpDown_bShadowEliminationLevel_2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bShadowEliminationLevel_2.TabIndex = 308;
            this.numericUpDown_bShadowEliminationLevel_2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label__ShadowEliminationLevel2En
            // 
            this.label__ShadowEliminationLevel2En.AutoEllipsis = true;
            this.label__ShadowEliminationLevel2En.Location = new System.Drawing.Point(13, 104);
            this.label__ShadowEliminationLevel2En.Name = "label__ShadowEliminationLevel2En";
            this.label__ShadowEliminationLevel2En.Size = new System.Drawing.Size(100, 23);
            this.label__ShadowEliminationLevel2En.TabIndex = 304;
            this.label__ShadowEliminationLevel2En.Text = "消影2使能：";
            this.label__ShadowEliminationLevel2En.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_bShadowEliminationEnable_2
            // 
            this.checkBox_bShadowEliminationEnable_2.AutoEllipsis = true;
            this.checkBox_bShadowEliminationEnable_2.Location = new System.Drawing.Point(467, 104);
            this.checkBox_bShadowEliminationEnable_2.Name = "checkBox_bShadowEliminationEnable_2";
            this.checkBox_bShadowEliminationEnable_2.Size = new System.Drawing.Size(66, 23);
            this.checkBox_bShadowEliminationEnable_2.TabIndex = 303;
            this.checkBox_bShadowEliminationEnable_2.Text = "开启";
            this.checkBox_bShadowEliminationEnable_2.UseVisualStyleBackColor = true;
            // 
            // checkBox_rShadowEliminationEnable_2
            // 
            this.checkBox_rShadowEliminationEnable_2.AutoEllipsis = true;
            this.checkBox_rShadowEliminationEnable_2.Location = new System.Drawing.Point(146, 104);
            this.checkBox_rShadowEliminationEnable_2.Name = "checkBox_rShadowEliminationEnable_2";
            this.checkBox_rShadowEliminationEnable_2.Size = new System.Drawing.Size(62, 23);
            this.checkBox_rShadowEliminationEnable_2.TabIndex = 301;
            this.checkBox_rShadowEliminationEnable_2.Text = "开启";
            this.checkBox_rShadowEliminationEnable_2.UseVisualStyleBackColor = true;
            // 
            // checkBox_gShadowEliminationEnable_2
            // 
            this.checkBox_gShadowEliminationEnable_2.AutoEllipsis = true;
            this.checkBox_gShadowEliminationEnable_2.Location = new System.Drawing.Point(306, 104);
            this.checkBox_gShadowEliminationEnable_2.Name = "checkBox_gShadowEliminationEnable_2";
            this.checkBox_gShadowEliminationEnable_2.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gShadowEliminationEnable_2.TabIndex = 302;
            this.checkBox_gShadowEliminationEnable_2.Text = "开启";
            this.checkBox_gShadowEliminationEnable_2.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEliminationTime_1
            // 
            this.label_ShadowEliminationTime_1.AutoEllipsis = true;
            this.label_ShadowEliminationTime_1.Location = new System.Drawing.Point(13, 74);
            this.label_ShadowEliminationTime_1.Name = "label_ShadowEliminationTime_1";
            this.label_ShadowEliminationTime_1.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowEliminationTime_1.TabIndex = 297;
            this.label_ShadowEliminationTime_1.Text = "消影1时间：";
            this.label_ShadowEliminationTime_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rShadowEliminationTime_1
            // 
            this.numericUpDown_rShadowEliminationTime_1.Location = new System.Drawing.Point(146, 74);
            this.numericUpDown_rShadowEliminationTime_1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_rShadowEliminationTime_1.Name = "numericUpDown_rShadowEliminationTime_1";
            this.numericUpDown_rShadowEliminationTime_1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rShadowEliminationTime_1.TabIndex = 298;
            this.numericUpDown_rShadowEliminationTime_1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gShadowEliminationTime_1
            // 
            this.numericUpDown_gShadowEliminationTime_1.Location = new System.Drawing.Point(307, 74);
            this.numericUpDown_gShadowEliminationTime_1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_gShadowEliminationTime_1.Name = "numericUpDown_gShadowEliminationTime_1";
            this.numericUpDown_gShadowEliminationTime_1.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gShadowEliminationTime_1.TabIndex = 299;
            this.numericUpDown_gShadowEliminationTime_1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bShadowEliminationTime_1
            // 
            this.numericUpDown_bShadowEliminationTime_1.Location = new System.Drawing.Point(468, 74);
            this.numericUpDown_bShadowEliminationTime_1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_bShadowEliminationTime_1.Name = "numericUpDown_bShadowEliminationTime_1";
            this.numericUpDown_bShadowEliminationTime_1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bShadowEliminationTime_1.TabIndex = 300;
            this.numericUpDown_bShadowEliminationTime_1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bFirstLineDarkCompensationLevel
            // 
            this.numericUpDown_bFirstLineDarkCompensationLevel.Location = new System.Drawing.Point(468, 213);
            this.numericUpDown_bFirstLineDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_bFirstLineDarkCompensationLevel.Name = "numericUpDown_bFirstLineDarkCompensationLevel";
            this.numericUpDown_bFirstLineDarkCompensationLevel.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_bFirstLineDarkCompensationLevel.TabIndex = 296;
            this.numericUpDown_bFirstLineDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gFirstLineDarkCompensationLevel
            // 
            this.numericUpDown_gFirstLineDarkCompensationLevel.Location = new System.Drawing.Point(307, 213);
            this.numericUpDown_gFirstLineDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_gFirstLineDarkCompensationLevel.Name = "numericUpDown_gFirstLineDarkCompensationLevel";
            this.numericUpDown_gFirstLineDarkCompensationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gFirstLineDarkCompensationLevel.TabIndex = 295;
            this.numericUpDown_gFirstLineDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_rFirstLineDarkCompensationLevel
            // 
            this.numericUpDown_rFirstLineDarkCompensationLevel.Location = new System.Drawing.Point(146, 213);
            this.numericUpDown_rFirstLineDarkCompensationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_rFirstLineDarkCompensationLevel.Name = "numericUpDown_rFirstLineDarkCompensationLevel";
            this.numericUpDown_rFirstLineDarkCompensationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rFirstLineDarkCompensationLevel.TabIndex = 294;
            this.numericUpDown_rFirstLineDarkCompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_FirstLineDarkCompensationLevel
            // 
            this.label_FirstLineDarkCompensationLevel.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationLevel.Location = new System.Drawing.Point(13, 212);
            this.label_FirstLineDarkCompensationLevel.Name = "label_FirstLineDarkCompensationLevel";
            this.label_FirstLineDarkCompensationLevel.Size = new System.Drawing.Size(130, 23);
            this.label_FirstLineDarkCompensationLevel.TabIndex = 293;
            this.label_FirstLineDarkCompensationLevel.Text = "第一扫偏暗补偿等级：";
            this.label_FirstLineDarkCompensationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationLevel_1
            // 
            this.label_ShadowEliminationLevel_1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel_1.Location = new System.Drawing.Point(13, 45);
            this.label_ShadowEliminationLevel_1.Name = "label_ShadowEliminationLevel_1";
            this.label_ShadowEliminationLevel_1.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowEliminationLevel_1.TabIndex = 289;
            this.label_ShadowEliminationLevel_1.Text = "消影1等级：";
            this.label_ShadowEliminationLevel_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_rShadowEliminationLevel1
            // 
            this.numericUpDown_rShadowEliminationLevel1.Location = new System.Drawing.Point(146, 45);
            this.numericUpDown_rShadowEliminationLevel1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_rShadowEliminationLevel1.Name = "numericUpDown_rShadowEliminationLevel1";
            this.numericUpDown_rShadowEliminationLevel1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rShadowEliminationLevel1.TabIndex = 290;
            this.numericUpDown_rShadowEliminationLevel1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_gShadowEliminationLevel1
            // 
            this.numericUpDown_gShadowEliminationLevel1.Location = new System.Drawing.Point(307, 45);
            this.numericUpDown_gShadowEliminationLevel1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_gShadowEliminationLevel1.Name = "numericUpDown_gShadowEliminationLevel1";
            this.numericUpDown_gShadowEliminationLevel1.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gShadowEliminationLevel1.TabIndex = 291;
            this.numericUpDown_gShadowEliminationLevel1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_bShadowEliminationLevel1
            // 
            this.numericUpDown_bShadowEliminationLevel1.Location = new System.Drawing.Point(468, 45);
            this.numericUpDown_bShadowEliminationLevel1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_bShadowEliminationLevel1.Name = "numericUpDown_bShadowEliminationLevel1";
            this.numericUpDown_bShadowEliminationLevel1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bShadowEliminationLevel1.TabIndex = 292;
            this.numericUpDown_bShadowEliminationLevel1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(139, 12);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 41;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(302, 12);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 42;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(461, 12);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 43;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(-5, -7);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(627, 149);
            this.uC_ChipCurrentGain1.TabIndex = 209;
            this.uC_ChipCurrentGain1.Visible = false;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.uC_ChipCurrentGain1);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_CurrentGainGrade);
            this.groupBox_SerCong.Controls.Add(this.label_CurrentRating);
            this.groupBox_SerCong.Controls.Add(this.label_chainRed);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_chainGreen);
            this.groupBox_SerCong.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox_SerCong.Controls.Add(this.label_chainBue);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_RCrossEliminationLevel);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_GCrossEliminationLevel);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_BCrossEliminationLevel);
            this.groupBox_SerCong.Controls.Add(this.label37);
            this.groupBox_SerCong.Location = new System.Drawing.Point(8, 470);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(612, 134);
            this.groupBox_SerCong.TabIndex = 204;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // numericUpDown_CurrentGainGrade
            // 
            this.numericUpDown_CurrentGainGrade.Location = new System.Drawing.Point(485, 26);
            this.numericUpDown_CurrentGainGrade.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentGainGrade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGainGrade.Name = "numericUpDown_CurrentGainGrade";
            this.numericUpDown_CurrentGainGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_CurrentGainGrade.TabIndex = 210;
            this.numericUpDown_CurrentGainGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CurrentRating
            // 
            this.label_CurrentRating.AutoEllipsis = true;
            this.label_CurrentRating.Location = new System.Drawing.Point(349, 28);
            this.label_CurrentRating.Name = "label_CurrentRating";
            this.label_CurrentRating.Size = new System.Drawing.Size(126, 23);
            this.label_CurrentRating.TabIndex = 209;
            this.label_CurrentRating.Text = "电流检测等级：";
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(216, 64);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(93, 20);
            this.label_chainRed.TabIndex = 206;
            this.label_chainRed.Text = "红芯片";
            this.label_chainRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(210, 23);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(99, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "十字架消除";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(335, 64);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(93, 20);
            this.label_chainGreen.TabIndex = 207;
            this.label_chainGreen.Text = "绿芯片";
            this.label_chainGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(20, 87);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(162, 23);
            this.label_SwapErrorPoint.TabIndex = 174;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(467, 64);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(93, 20);
            this.label_chainBue.TabIndex = 208;
            this.label_chainBue.Text = "蓝芯片";
            this.label_chainBue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_RCrossEliminationLevel
            // 
            this.numericUpDown_RCrossEliminationLevel.Location = new System.Drawing.Point(218, 89);
            this.numericUpDown_RCrossEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RCrossEliminationLevel.Name = "numericUpDown_RCrossEliminationLevel";
            this.numericUpDown_RCrossEliminationLevel.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RCrossEliminationLevel.TabIndex = 202;
            this.numericUpDown_RCrossEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(21, 25);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(161, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用十字架消除";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // numericUpDown_GCrossEliminationLevel
            // 
            this.numericUpDown_GCrossEliminationLevel.Location = new System.Drawing.Point(348, 89);
            this.numericUpDown_GCrossEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GCrossEliminationLevel.Name = "numericUpDown_GCrossEliminationLevel";
            this.numericUpDown_GCrossEliminationLevel.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GCrossEliminationLevel.TabIndex = 202;
            this.numericUpDown_GCrossEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCrossEliminationLevel
            // 
            this.numericUpDown_BCrossEliminationLevel.Location = new System.Drawing.Point(468, 87);
            this.numericUpDown_BCrossEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BCrossEliminationLevel.Name = "numericUpDown_BCrossEliminationLevel";
            this.numericUpDown_BCrossEliminationLevel.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BCrossEliminationLevel.TabIndex = 202;
            this.numericUpDown_BCrossEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.Location = new System.Drawing.Point(560, 88);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 19);
            this.label37.TabIndex = 198;
            this.label37.Text = "(0-7)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.popButton_ManuallySet);
            this.panel1.Controls.Add(this.label_GammaAdjust);
            this.panel1.Location = new System.Drawing.Point(8, 400);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(627, 39);
            this.panel1.TabIndex = 205;
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = (Nova.Control.Button.ButtonBorderStyleType)1;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(451, 6);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(100, 30);
            this.popButton_ManuallySet.TabIndex = 153;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(3, 9);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(164, 23);
            this.label_GammaAdjust.TabIndex = 149;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            this.label_GammaAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(8, 445);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 208;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.panel_Param);
            this.panel_Normal.Controls.Add(this.panel1);
            this.panel_Normal.Controls.Add(this.checkBox_Gain);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Location = new System.Drawing.Point(3, 0);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(654, 612);
            this.panel_Normal.TabIndex = 210;
            // 
            // UC_SM16369Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_SM16369Extend";
            this.Size = new System.Drawing.Size(1304, 651);
            this.Load += new System.EventHandler(this.UC_SM16369Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.panel_Param.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rGrayScaleUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gGrayScaleUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bGrayScaleUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCouplingOptimization_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCouplingOptimization_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCouplingOptimization_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCouplingOptimization_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCouplingOptimization_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCouplingOptimization_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayHorizontalStripesImproved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayHorizontalStripesImproved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayHorizontalStripesImproved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompsention2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompsention2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompsention2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompsention1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompsention1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompsention1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationLevel_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationLevel_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationLevel_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationLevel_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationLevel_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationLevel_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationTime_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationTime_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationTime_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineDarkCompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rShadowEliminationLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gShadowEliminationLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bShadowEliminationLevel1)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGainGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossEliminationLevel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_expert;
        private UC_ChipExtendReg uC_ChipExtendRegSeventh;
        private UC_ChipExtendReg uC_ChipExtendRegSixth;
        private UC_ChipExtendReg uC_ChipExtendRegFifth;
        private UC_ChipExtendReg uC_ChipExtendRegFourth;
        private UC_ChipExtendReg uC_ChipExtendRegThird;
        private UC_ChipExtendReg uC_ChipExtendRegSecond;
        private UC_ChipExtendReg uC_ChipExtendRegFirst;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_Param;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_bFirstLineDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_gFirstLineDarkCompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_rFirstLineDarkCompensationLevel;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_rShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_gShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_bShadowEliminationLevel1;
        private System.Windows.Forms.Label label_ShadowEliminationTime_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_rShadowEliminationTime_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_gShadowEliminationTime_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_bShadowEliminationTime_1;
        private System.Windows.Forms.Label label__ShadowEliminationLevel2En;
        private System.Windows.Forms.CheckBox checkBox_bShadowEliminationEnable_2;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnable_2;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnable_2;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_rShadowEliminationLevel_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_gShadowEliminationLevel_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_bShadowEliminationLevel_2;
        private System.Windows.Forms.Label label_ShadowEliminationLevel_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_rShadowEliminationLevel_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_gShadowEliminationLevel_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_bShadowEliminationLevel_3;
        private System.Windows.Forms.Label label__ShadowEliminationLevel3En;
        private System.Windows.Forms.CheckBox checkBox_bShadowEliminationEnable_3;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnable_3;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnable_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_bFirstLineDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_gFirstLineDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_rFirstLineDarkCompensationTime;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationTime;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGrayCompsention2;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGrayCompsention2;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGrayCompsention2;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGrayCompsention1;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGrayCompsention1;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGrayCompsention1;
        private System.Windows.Forms.Label label_LowGrayHorizontalStripesImproved;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGrayHorizontalStripesImproved;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGrayHorizontalStripesImproved;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGrayHorizontalStripesImproved;
        private System.Windows.Forms.Label label_CoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_bCoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_rCoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_gCoupledEnhancementModeEn;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_rCouplingOptimization_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_gCouplingOptimization_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_bCouplingOptimization_2;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_rCouplingOptimization_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_gCouplingOptimization_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_bCouplingOptimization_1;
        private System.Windows.Forms.Label checkBox_EnergySaving;
        private Nova.Control.ComboBoxWithTooltip comboBox_rEnergySavingMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_bEnergySavingMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_gEnergySavingMode;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossEliminationLevel;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossEliminationLevel;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGainGrade;
        private System.Windows.Forms.Label label_CurrentRating;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_rGrayScaleUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_gGrayScaleUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_bGrayScaleUniformity;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private System.Windows.Forms.Panel panel_Normal;
    }
}
