namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CX5721Extend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_CX5721Extend));
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_ShortRange = new System.Windows.Forms.Label();
            this.label_OpenRange = new System.Windows.Forms.Label();
            this.label_ShortDetectionLevel = new System.Windows.Forms.Label();
            this.numericUpDown_ShortGrade = new System.Windows.Forms.NumericUpDown();
            this.label_OpenTestGrade = new System.Windows.Forms.Label();
            this.numericUpDown_OpenGrade = new System.Windows.Forms.NumericUpDown();
            this.ShortTestMode = new System.Windows.Forms.RadioButton();
            this.label_OpenTest = new System.Windows.Forms.RadioButton();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.popButton_GammaE = new Nova.Control.Button.PopButton();
            this.popButton_GammaF = new Nova.Control.Button.PopButton();
            this.label_LowGrayHighRefRange = new System.Windows.Forms.Label();
            this.checkBox_BBestEnergySave = new System.Windows.Forms.CheckBox();
            this.checkBox_GBestEnergySave = new System.Windows.Forms.CheckBox();
            this.checkBox_RBestEnergySave = new System.Windows.Forms.CheckBox();
            this.checkBox_BBlackEnergySaving = new System.Windows.Forms.CheckBox();
            this.checkBox_GBlackEnergySaving = new System.Windows.Forms.CheckBox();
            this.checkBox_RBlackEnergySaving = new System.Windows.Forms.CheckBox();
            this.checkBox_BDynEnergySaving = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynEnergySaving = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynEnergySaving = new System.Windows.Forms.CheckBox();
            this.label_LowGrayHighRef = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayHighRef = new System.Windows.Forms.NumericUpDown();
            this.label_LightBlockGrade = new System.Windows.Forms.Label();
            this.label_DecouplingIntensity = new System.Windows.Forms.Label();
            this.numericUpDown_RIntensityOfDecoupling = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GIntensityOfDecoupling = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BIntensityOfDecoupling = new System.Windows.Forms.NumericUpDown();
            this.label_100 = new System.Windows.Forms.Label();
            this.label_OptimizationGradient = new System.Windows.Forms.Label();
            this.checkBox_OptimizationGradient = new System.Windows.Forms.CheckBox();
            this.label_BestEnergySave = new System.Windows.Forms.Label();
            this.label_BlackEnergySaving = new System.Windows.Forms.Label();
            this.checkBox_BShadowEhancedModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GShadowEhancedModeEn = new System.Windows.Forms.CheckBox();
            this.label_ShadowEhancedModeEn = new System.Windows.Forms.Label();
            this.checkBox_RShadowEhancedModeEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySaving = new System.Windows.Forms.Label();
            this.label_compensationLoevel = new System.Windows.Forms.Label();
            this.label_compensateMode = new System.Windows.Forms.Label();
            this.numericUpDown_RCompensationMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCompensationMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCompensationMode = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.numericUpDown_BcompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GcompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RcompensationLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_bDarkBlockEn = new System.Windows.Forms.CheckBox();
            this.checkBox_gDarkBlockEn = new System.Windows.Forms.CheckBox();
            this.checkBox_rDarkBlockEn = new System.Windows.Forms.CheckBox();
            this.label_PreliminarySolutionGrade = new System.Windows.Forms.Label();
            this.label_DarkBlockGrade = new System.Windows.Forms.Label();
            this.label_DarkBlockEn = new System.Windows.Forms.Label();
            this.numericUpDown_RDarkBlockGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDarkBlockGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BDarkBlockGrade = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDown_BPreSolutionGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GPreSolutionGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RPreSolutionGrade = new System.Windows.Forms.NumericUpDown();
            this.checkBox_bLightBlockEn = new System.Windows.Forms.CheckBox();
            this.checkBox_gLightBlockEn = new System.Windows.Forms.CheckBox();
            this.checkBox_rLightBlockEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_bLightBlockGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLightBlockGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rLightBlockGrade = new System.Windows.Forms.NumericUpDown();
            this.label_grade2 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_grade1 = new System.Windows.Forms.Label();
            this.label_LightBlockEn = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.popButton_GammaA = new Nova.Control.Button.PopButton();
            this.popButton_GammaB = new Nova.Control.Button.PopButton();
            this.popButton_GammaC = new Nova.Control.Button.PopButton();
            this.popButton_GammaD = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHighRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RIntensityOfDecoupling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GIntensityOfDecoupling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BIntensityOfDecoupling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompensationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompensationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompensationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BcompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GcompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RcompensationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPreSolutionGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPreSolutionGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPreSolutionGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLightBlockGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLightBlockGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLightBlockGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label_ShortRange);
            this.panel_Normal.Controls.Add(this.label_OpenRange);
            this.panel_Normal.Controls.Add(this.label_ShortDetectionLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShortGrade);
            this.panel_Normal.Controls.Add(this.label_OpenTestGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenGrade);
            this.panel_Normal.Controls.Add(this.ShortTestMode);
            this.panel_Normal.Controls.Add(this.label_OpenTest);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.popButton_GammaE);
            this.panel_Normal.Controls.Add(this.popButton_GammaF);
            this.panel_Normal.Controls.Add(this.label_LowGrayHighRefRange);
            this.panel_Normal.Controls.Add(this.checkBox_BBestEnergySave);
            this.panel_Normal.Controls.Add(this.checkBox_GBestEnergySave);
            this.panel_Normal.Controls.Add(this.checkBox_RBestEnergySave);
            this.panel_Normal.Controls.Add(this.checkBox_BBlackEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_GBlackEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_RBlackEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_BDynEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_GDynEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_RDynEnergySaving);
            this.panel_Normal.Controls.Add(this.label_LowGrayHighRef);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayHighRef);
            this.panel_Normal.Controls.Add(this.label_LightBlockGrade);
            this.panel_Normal.Controls.Add(this.label_DecouplingIntensity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RIntensityOfDecoupling);
            this.panel_Normal.Controls.Add(this.numericUpDown_GIntensityOfDecoupling);
            this.panel_Normal.Controls.Add(this.numericUpDown_BIntensityOfDecoupling);
            this.panel_Normal.Controls.Add(this.label_100);
            this.panel_Normal.Controls.Add(this.label_OptimizationGradient);
            this.panel_Normal.Controls.Add(this.checkBox_OptimizationGradient);
            this.panel_Normal.Controls.Add(this.label_BestEnergySave);
            this.panel_Normal.Controls.Add(this.label_BlackEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_BShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_GShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.label_ShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_RShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySaving);
            this.panel_Normal.Controls.Add(this.label_compensationLoevel);
            this.panel_Normal.Controls.Add(this.label_compensateMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCompensationMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCompensationMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCompensationMode);
            this.panel_Normal.Controls.Add(this.label21);
            this.panel_Normal.Controls.Add(this.label26);
            this.panel_Normal.Controls.Add(this.numericUpDown_BcompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GcompensationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RcompensationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_bDarkBlockEn);
            this.panel_Normal.Controls.Add(this.checkBox_gDarkBlockEn);
            this.panel_Normal.Controls.Add(this.checkBox_rDarkBlockEn);
            this.panel_Normal.Controls.Add(this.label_PreliminarySolutionGrade);
            this.panel_Normal.Controls.Add(this.label_DarkBlockGrade);
            this.panel_Normal.Controls.Add(this.label_DarkBlockEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_RDarkBlockGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GDarkBlockGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_BDarkBlockGrade);
            this.panel_Normal.Controls.Add(this.label25);
            this.panel_Normal.Controls.Add(this.label35);
            this.panel_Normal.Controls.Add(this.numericUpDown_BPreSolutionGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GPreSolutionGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RPreSolutionGrade);
            this.panel_Normal.Controls.Add(this.checkBox_bLightBlockEn);
            this.panel_Normal.Controls.Add(this.checkBox_gLightBlockEn);
            this.panel_Normal.Controls.Add(this.checkBox_rLightBlockEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_bLightBlockGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLightBlockGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_rLightBlockGrade);
            this.panel_Normal.Controls.Add(this.label_grade2);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_grade1);
            this.panel_Normal.Controls.Add(this.label_LightBlockEn);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.popButton_GammaA);
            this.panel_Normal.Controls.Add(this.popButton_GammaB);
            this.panel_Normal.Controls.Add(this.popButton_GammaC);
            this.panel_Normal.Controls.Add(this.popButton_GammaD);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Location = new System.Drawing.Point(6, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(674, 632);
            this.panel_Normal.TabIndex = 207;
            // 
            // label_ShortRange
            // 
            this.label_ShortRange.AutoEllipsis = true;
            this.label_ShortRange.Location = new System.Drawing.Point(391, 673);
            this.label_ShortRange.Name = "label_ShortRange";
            this.label_ShortRange.Size = new System.Drawing.Size(46, 17);
            this.label_ShortRange.TabIndex = 415;
            this.label_ShortRange.Text = "(0-3)";
            this.label_ShortRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenRange
            // 
            this.label_OpenRange.AutoEllipsis = true;
            this.label_OpenRange.Location = new System.Drawing.Point(391, 639);
            this.label_OpenRange.Name = "label_OpenRange";
            this.label_OpenRange.Size = new System.Drawing.Size(46, 17);
            this.label_OpenRange.TabIndex = 414;
            this.label_OpenRange.Text = "(0-3)";
            this.label_OpenRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShortDetectionLevel
            // 
            this.label_ShortDetectionLevel.AutoEllipsis = true;
            this.label_ShortDetectionLevel.Location = new System.Drawing.Point(157, 670);
            this.label_ShortDetectionLevel.Name = "label_ShortDetectionLevel";
            this.label_ShortDetectionLevel.Size = new System.Drawing.Size(124, 18);
            this.label_ShortDetectionLevel.TabIndex = 413;
            this.label_ShortDetectionLevel.Text = "短路检测等级：";
            this.label_ShortDetectionLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShortGrade
            // 
            this.numericUpDown_ShortGrade.Location = new System.Drawing.Point(301, 669);
            this.numericUpDown_ShortGrade.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ShortGrade.Name = "numericUpDown_ShortGrade";
            this.numericUpDown_ShortGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_ShortGrade.TabIndex = 412;
            // 
            // label_OpenTestGrade
            // 
            this.label_OpenTestGrade.AutoEllipsis = true;
            this.label_OpenTestGrade.Location = new System.Drawing.Point(157, 636);
            this.label_OpenTestGrade.Name = "label_OpenTestGrade";
            this.label_OpenTestGrade.Size = new System.Drawing.Size(124, 18);
            this.label_OpenTestGrade.TabIndex = 411;
            this.label_OpenTestGrade.Text = "开路检测等级：";
            this.label_OpenTestGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OpenGrade
            // 
            this.numericUpDown_OpenGrade.Location = new System.Drawing.Point(301, 635);
            this.numericUpDown_OpenGrade.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenGrade.Name = "numericUpDown_OpenGrade";
            this.numericUpDown_OpenGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_OpenGrade.TabIndex = 410;
            // 
            // ShortTestMode
            // 
            this.ShortTestMode.AutoSize = true;
            this.ShortTestMode.Location = new System.Drawing.Point(13, 671);
            this.ShortTestMode.Name = "ShortTestMode";
            this.ShortTestMode.Size = new System.Drawing.Size(71, 16);
            this.ShortTestMode.TabIndex = 409;
            this.ShortTestMode.TabStop = true;
            this.ShortTestMode.Text = "短路检测";
            this.ShortTestMode.UseVisualStyleBackColor = true;
            // 
            // label_OpenTest
            // 
            this.label_OpenTest.AutoSize = true;
            this.label_OpenTest.Location = new System.Drawing.Point(13, 637);
            this.label_OpenTest.Name = "label_OpenTest";
            this.label_OpenTest.Size = new System.Drawing.Size(71, 16);
            this.label_OpenTest.TabIndex = 408;
            this.label_OpenTest.TabStop = true;
            this.label_OpenTest.Text = "开路检测";
            this.label_OpenTest.UseVisualStyleBackColor = true;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(301, 594);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(122, 28);
            this.crystalButton_SetConfig.TabIndex = 407;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(13, 597);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(223, 23);
            this.checkBox_SetConfig.TabIndex = 406;
            this.checkBox_SetConfig.Text = "启用去坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // popButton_GammaE
            // 
            this.popButton_GammaE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaE.BackgroundImage")));
            this.popButton_GammaE.BorderLineWidth = 4;
            this.popButton_GammaE.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_GammaE.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaE.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaE.FlatAppearance.BorderSize = 0;
            this.popButton_GammaE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaE.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaE.Location = new System.Drawing.Point(492, 711);
            this.popButton_GammaE.Name = "popButton_GammaE";
            this.popButton_GammaE.Size = new System.Drawing.Size(67, 28);
            this.popButton_GammaE.TabIndex = 307;
            this.popButton_GammaE.TabStop = false;
            this.popButton_GammaE.Text = "GammaE";
            this.popButton_GammaE.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaE.UseVisualStyleBackColor = true;
            this.popButton_GammaE.Click += new System.EventHandler(this.popButton_GammaE_Click);
            // 
            // popButton_GammaF
            // 
            this.popButton_GammaF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaF.BackgroundImage")));
            this.popButton_GammaF.BorderLineWidth = 4;
            this.popButton_GammaF.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_GammaF.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaF.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaF.FlatAppearance.BorderSize = 0;
            this.popButton_GammaF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaF.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaF.Location = new System.Drawing.Point(582, 711);
            this.popButton_GammaF.Name = "popButton_GammaF";
            this.popButton_GammaF.Size = new System.Drawing.Size(67, 28);
            this.popButton_GammaF.TabIndex = 308;
            this.popButton_GammaF.TabStop = false;
            this.popButton_GammaF.Text = "GammaF";
            this.popButton_GammaF.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaF.UseVisualStyleBackColor = true;
            this.popButton_GammaF.Click += new System.EventHandler(this.popButton_GammaF_Click);
            // 
            // label_LowGrayHighRefRange
            // 
            this.label_LowGrayHighRefRange.AutoEllipsis = true;
            this.label_LowGrayHighRefRange.Location = new System.Drawing.Point(279, 333);
            this.label_LowGrayHighRefRange.Name = "label_LowGrayHighRefRange";
            this.label_LowGrayHighRefRange.Size = new System.Drawing.Size(46, 17);
            this.label_LowGrayHighRefRange.TabIndex = 306;
            this.label_LowGrayHighRefRange.Text = "(0-4)";
            this.label_LowGrayHighRefRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BBestEnergySave
            // 
            this.checkBox_BBestEnergySave.AutoEllipsis = true;
            this.checkBox_BBestEnergySave.Location = new System.Drawing.Point(487, 420);
            this.checkBox_BBestEnergySave.Name = "checkBox_BBestEnergySave";
            this.checkBox_BBestEnergySave.Size = new System.Drawing.Size(84, 21);
            this.checkBox_BBestEnergySave.TabIndex = 305;
            this.checkBox_BBestEnergySave.UseVisualStyleBackColor = true;
            // 
            // checkBox_GBestEnergySave
            // 
            this.checkBox_GBestEnergySave.AutoEllipsis = true;
            this.checkBox_GBestEnergySave.Location = new System.Drawing.Point(339, 420);
            this.checkBox_GBestEnergySave.Name = "checkBox_GBestEnergySave";
            this.checkBox_GBestEnergySave.Size = new System.Drawing.Size(84, 21);
            this.checkBox_GBestEnergySave.TabIndex = 304;
            this.checkBox_GBestEnergySave.UseVisualStyleBackColor = true;
            // 
            // checkBox_RBestEnergySave
            // 
            this.checkBox_RBestEnergySave.AutoEllipsis = true;
            this.checkBox_RBestEnergySave.Location = new System.Drawing.Point(189, 420);
            this.checkBox_RBestEnergySave.Name = "checkBox_RBestEnergySave";
            this.checkBox_RBestEnergySave.Size = new System.Drawing.Size(84, 21);
            this.checkBox_RBestEnergySave.TabIndex = 303;
            this.checkBox_RBestEnergySave.UseVisualStyleBackColor = true;
            // 
            // checkBox_BBlackEnergySaving
            // 
            this.checkBox_BBlackEnergySaving.AutoEllipsis = true;
            this.checkBox_BBlackEnergySaving.Location = new System.Drawing.Point(487, 392);
            this.checkBox_BBlackEnergySaving.Name = "checkBox_BBlackEnergySaving";
            this.checkBox_BBlackEnergySaving.Size = new System.Drawing.Size(84, 21);
            this.checkBox_BBlackEnergySaving.TabIndex = 302;
            this.checkBox_BBlackEnergySaving.UseVisualStyleBackColor = true;
            // 
            // checkBox_GBlackEnergySaving
            // 
            this.checkBox_GBlackEnergySaving.AutoEllipsis = true;
            this.checkBox_GBlackEnergySaving.Location = new System.Drawing.Point(339, 392);
            this.checkBox_GBlackEnergySaving.Name = "checkBox_GBlackEnergySaving";
            this.checkBox_GBlackEnergySaving.Size = new System.Drawing.Size(84, 21);
            this.checkBox_GBlackEnergySaving.TabIndex = 301;
            this.checkBox_GBlackEnergySaving.UseVisualStyleBackColor = true;
            // 
            // checkBox_RBlackEnergySaving
            // 
            this.checkBox_RBlackEnergySaving.AutoEllipsis = true;
            this.checkBox_RBlackEnergySaving.Location = new System.Drawing.Point(189, 392);
            this.checkBox_RBlackEnergySaving.Name = "checkBox_RBlackEnergySaving";
            this.checkBox_RBlackEnergySaving.Size = new System.Drawing.Size(84, 21);
            this.checkBox_RBlackEnergySaving.TabIndex = 300;
            this.checkBox_RBlackEnergySaving.UseVisualStyleBackColor = true;
            // 
            // checkBox_BDynEnergySaving
            // 
            this.checkBox_BDynEnergySaving.AutoEllipsis = true;
            this.checkBox_BDynEnergySaving.Location = new System.Drawing.Point(487, 364);
            this.checkBox_BDynEnergySaving.Name = "checkBox_BDynEnergySaving";
            this.checkBox_BDynEnergySaving.Size = new System.Drawing.Size(84, 21);
            this.checkBox_BDynEnergySaving.TabIndex = 299;
            this.checkBox_BDynEnergySaving.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynEnergySaving
            // 
            this.checkBox_GDynEnergySaving.AutoEllipsis = true;
            this.checkBox_GDynEnergySaving.Location = new System.Drawing.Point(339, 364);
            this.checkBox_GDynEnergySaving.Name = "checkBox_GDynEnergySaving";
            this.checkBox_GDynEnergySaving.Size = new System.Drawing.Size(84, 21);
            this.checkBox_GDynEnergySaving.TabIndex = 298;
            this.checkBox_GDynEnergySaving.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynEnergySaving
            // 
            this.checkBox_RDynEnergySaving.AutoEllipsis = true;
            this.checkBox_RDynEnergySaving.Location = new System.Drawing.Point(189, 364);
            this.checkBox_RDynEnergySaving.Name = "checkBox_RDynEnergySaving";
            this.checkBox_RDynEnergySaving.Size = new System.Drawing.Size(84, 21);
            this.checkBox_RDynEnergySaving.TabIndex = 297;
            this.checkBox_RDynEnergySaving.UseVisualStyleBackColor = true;
            // 
            // label_LowGrayHighRef
            // 
            this.label_LowGrayHighRef.AutoEllipsis = true;
            this.label_LowGrayHighRef.Location = new System.Drawing.Point(16, 333);
            this.label_LowGrayHighRef.Name = "label_LowGrayHighRef";
            this.label_LowGrayHighRef.Size = new System.Drawing.Size(124, 18);
            this.label_LowGrayHighRef.TabIndex = 295;
            this.label_LowGrayHighRef.Text = "低灰高刷等级：";
            this.label_LowGrayHighRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayHighRef
            // 
            this.numericUpDown_LowGrayHighRef.Location = new System.Drawing.Point(189, 330);
            this.numericUpDown_LowGrayHighRef.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowGrayHighRef.Name = "numericUpDown_LowGrayHighRef";
            this.numericUpDown_LowGrayHighRef.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowGrayHighRef.TabIndex = 296;
            // 
            // label_LightBlockGrade
            // 
            this.label_LightBlockGrade.AutoEllipsis = true;
            this.label_LightBlockGrade.Location = new System.Drawing.Point(16, 188);
            this.label_LightBlockGrade.Name = "label_LightBlockGrade";
            this.label_LightBlockGrade.Size = new System.Drawing.Size(111, 18);
            this.label_LightBlockGrade.TabIndex = 294;
            this.label_LightBlockGrade.Text = "亮块耦合等级：";
            this.label_LightBlockGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DecouplingIntensity
            // 
            this.label_DecouplingIntensity.AutoEllipsis = true;
            this.label_DecouplingIntensity.Location = new System.Drawing.Point(16, 217);
            this.label_DecouplingIntensity.Name = "label_DecouplingIntensity";
            this.label_DecouplingIntensity.Size = new System.Drawing.Size(114, 19);
            this.label_DecouplingIntensity.TabIndex = 289;
            this.label_DecouplingIntensity.Text = "解耦强度";
            this.label_DecouplingIntensity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RIntensityOfDecoupling
            // 
            this.numericUpDown_RIntensityOfDecoupling.Location = new System.Drawing.Point(189, 216);
            this.numericUpDown_RIntensityOfDecoupling.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RIntensityOfDecoupling.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RIntensityOfDecoupling.Name = "numericUpDown_RIntensityOfDecoupling";
            this.numericUpDown_RIntensityOfDecoupling.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_RIntensityOfDecoupling.TabIndex = 292;
            this.numericUpDown_RIntensityOfDecoupling.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GIntensityOfDecoupling
            // 
            this.numericUpDown_GIntensityOfDecoupling.Location = new System.Drawing.Point(339, 216);
            this.numericUpDown_GIntensityOfDecoupling.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GIntensityOfDecoupling.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GIntensityOfDecoupling.Name = "numericUpDown_GIntensityOfDecoupling";
            this.numericUpDown_GIntensityOfDecoupling.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GIntensityOfDecoupling.TabIndex = 291;
            this.numericUpDown_GIntensityOfDecoupling.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BIntensityOfDecoupling
            // 
            this.numericUpDown_BIntensityOfDecoupling.Location = new System.Drawing.Point(487, 216);
            this.numericUpDown_BIntensityOfDecoupling.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BIntensityOfDecoupling.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BIntensityOfDecoupling.Name = "numericUpDown_BIntensityOfDecoupling";
            this.numericUpDown_BIntensityOfDecoupling.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_BIntensityOfDecoupling.TabIndex = 293;
            this.numericUpDown_BIntensityOfDecoupling.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_100
            // 
            this.label_100.AutoEllipsis = true;
            this.label_100.Location = new System.Drawing.Point(581, 218);
            this.label_100.Name = "label_100";
            this.label_100.Size = new System.Drawing.Size(46, 16);
            this.label_100.TabIndex = 290;
            this.label_100.Text = "(1-3)";
            this.label_100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OptimizationGradient
            // 
            this.label_OptimizationGradient.AutoEllipsis = true;
            this.label_OptimizationGradient.Location = new System.Drawing.Point(16, 304);
            this.label_OptimizationGradient.Name = "label_OptimizationGradient";
            this.label_OptimizationGradient.Size = new System.Drawing.Size(125, 21);
            this.label_OptimizationGradient.TabIndex = 279;
            this.label_OptimizationGradient.Text = "渐变优化：";
            this.label_OptimizationGradient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_OptimizationGradient
            // 
            this.checkBox_OptimizationGradient.AutoEllipsis = true;
            this.checkBox_OptimizationGradient.Location = new System.Drawing.Point(189, 304);
            this.checkBox_OptimizationGradient.Name = "checkBox_OptimizationGradient";
            this.checkBox_OptimizationGradient.Size = new System.Drawing.Size(84, 21);
            this.checkBox_OptimizationGradient.TabIndex = 280;
            this.checkBox_OptimizationGradient.UseVisualStyleBackColor = true;
            // 
            // label_BestEnergySave
            // 
            this.label_BestEnergySave.AutoEllipsis = true;
            this.label_BestEnergySave.Location = new System.Drawing.Point(16, 420);
            this.label_BestEnergySave.Name = "label_BestEnergySave";
            this.label_BestEnergySave.Size = new System.Drawing.Size(139, 18);
            this.label_BestEnergySave.TabIndex = 269;
            this.label_BestEnergySave.Text = "极致节能：";
            this.label_BestEnergySave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlackEnergySaving
            // 
            this.label_BlackEnergySaving.AutoEllipsis = true;
            this.label_BlackEnergySaving.Location = new System.Drawing.Point(16, 392);
            this.label_BlackEnergySaving.Name = "label_BlackEnergySaving";
            this.label_BlackEnergySaving.Size = new System.Drawing.Size(139, 18);
            this.label_BlackEnergySaving.TabIndex = 270;
            this.label_BlackEnergySaving.Text = "黑屏节能：";
            this.label_BlackEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BShadowEhancedModeEn
            // 
            this.checkBox_BShadowEhancedModeEn.AutoEllipsis = true;
            this.checkBox_BShadowEhancedModeEn.Location = new System.Drawing.Point(487, 57);
            this.checkBox_BShadowEhancedModeEn.Name = "checkBox_BShadowEhancedModeEn";
            this.checkBox_BShadowEhancedModeEn.Size = new System.Drawing.Size(84, 21);
            this.checkBox_BShadowEhancedModeEn.TabIndex = 265;
            this.checkBox_BShadowEhancedModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GShadowEhancedModeEn
            // 
            this.checkBox_GShadowEhancedModeEn.AutoEllipsis = true;
            this.checkBox_GShadowEhancedModeEn.Location = new System.Drawing.Point(339, 57);
            this.checkBox_GShadowEhancedModeEn.Name = "checkBox_GShadowEhancedModeEn";
            this.checkBox_GShadowEhancedModeEn.Size = new System.Drawing.Size(84, 21);
            this.checkBox_GShadowEhancedModeEn.TabIndex = 264;
            this.checkBox_GShadowEhancedModeEn.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEhancedModeEn
            // 
            this.label_ShadowEhancedModeEn.AutoEllipsis = true;
            this.label_ShadowEhancedModeEn.Location = new System.Drawing.Point(16, 57);
            this.label_ShadowEhancedModeEn.Name = "label_ShadowEhancedModeEn";
            this.label_ShadowEhancedModeEn.Size = new System.Drawing.Size(111, 21);
            this.label_ShadowEhancedModeEn.TabIndex = 262;
            this.label_ShadowEhancedModeEn.Text = "消影增强：";
            this.label_ShadowEhancedModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RShadowEhancedModeEn
            // 
            this.checkBox_RShadowEhancedModeEn.AutoEllipsis = true;
            this.checkBox_RShadowEhancedModeEn.Location = new System.Drawing.Point(189, 57);
            this.checkBox_RShadowEhancedModeEn.Name = "checkBox_RShadowEhancedModeEn";
            this.checkBox_RShadowEhancedModeEn.Size = new System.Drawing.Size(84, 21);
            this.checkBox_RShadowEhancedModeEn.TabIndex = 263;
            this.checkBox_RShadowEhancedModeEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySaving
            // 
            this.label_DynamicEnergySaving.AutoEllipsis = true;
            this.label_DynamicEnergySaving.Location = new System.Drawing.Point(16, 364);
            this.label_DynamicEnergySaving.Name = "label_DynamicEnergySaving";
            this.label_DynamicEnergySaving.Size = new System.Drawing.Size(124, 18);
            this.label_DynamicEnergySaving.TabIndex = 256;
            this.label_DynamicEnergySaving.Text = "动态节能：";
            this.label_DynamicEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_compensationLoevel
            // 
            this.label_compensationLoevel.AutoEllipsis = true;
            this.label_compensationLoevel.Location = new System.Drawing.Point(16, 276);
            this.label_compensationLoevel.Name = "label_compensationLoevel";
            this.label_compensationLoevel.Size = new System.Drawing.Size(125, 18);
            this.label_compensationLoevel.TabIndex = 243;
            this.label_compensationLoevel.Text = "补偿等级：";
            this.label_compensationLoevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_compensateMode
            // 
            this.label_compensateMode.AutoEllipsis = true;
            this.label_compensateMode.Location = new System.Drawing.Point(16, 247);
            this.label_compensateMode.Name = "label_compensateMode";
            this.label_compensateMode.Size = new System.Drawing.Size(114, 19);
            this.label_compensateMode.TabIndex = 241;
            this.label_compensateMode.Text = "补偿模式：";
            this.label_compensateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RCompensationMode
            // 
            this.numericUpDown_RCompensationMode.Location = new System.Drawing.Point(189, 246);
            this.numericUpDown_RCompensationMode.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_RCompensationMode.Name = "numericUpDown_RCompensationMode";
            this.numericUpDown_RCompensationMode.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_RCompensationMode.TabIndex = 254;
            // 
            // numericUpDown_GCompensationMode
            // 
            this.numericUpDown_GCompensationMode.Location = new System.Drawing.Point(339, 246);
            this.numericUpDown_GCompensationMode.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_GCompensationMode.Name = "numericUpDown_GCompensationMode";
            this.numericUpDown_GCompensationMode.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GCompensationMode.TabIndex = 247;
            // 
            // numericUpDown_BCompensationMode
            // 
            this.numericUpDown_BCompensationMode.Location = new System.Drawing.Point(487, 246);
            this.numericUpDown_BCompensationMode.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_BCompensationMode.Name = "numericUpDown_BCompensationMode";
            this.numericUpDown_BCompensationMode.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_BCompensationMode.TabIndex = 255;
            // 
            // label21
            // 
            this.label21.AutoEllipsis = true;
            this.label21.Location = new System.Drawing.Point(581, 248);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(46, 16);
            this.label21.TabIndex = 246;
            this.label21.Text = "(0-5)";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.AutoEllipsis = true;
            this.label26.Location = new System.Drawing.Point(581, 277);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(46, 17);
            this.label26.TabIndex = 245;
            this.label26.Text = "(0-15)";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BcompensationLevel
            // 
            this.numericUpDown_BcompensationLevel.Location = new System.Drawing.Point(487, 275);
            this.numericUpDown_BcompensationLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BcompensationLevel.Name = "numericUpDown_BcompensationLevel";
            this.numericUpDown_BcompensationLevel.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_BcompensationLevel.TabIndex = 250;
            this.numericUpDown_BcompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GcompensationLevel
            // 
            this.numericUpDown_GcompensationLevel.Location = new System.Drawing.Point(339, 275);
            this.numericUpDown_GcompensationLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GcompensationLevel.Name = "numericUpDown_GcompensationLevel";
            this.numericUpDown_GcompensationLevel.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GcompensationLevel.TabIndex = 249;
            this.numericUpDown_GcompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RcompensationLevel
            // 
            this.numericUpDown_RcompensationLevel.Location = new System.Drawing.Point(189, 275);
            this.numericUpDown_RcompensationLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RcompensationLevel.Name = "numericUpDown_RcompensationLevel";
            this.numericUpDown_RcompensationLevel.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_RcompensationLevel.TabIndex = 252;
            this.numericUpDown_RcompensationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_bDarkBlockEn
            // 
            this.checkBox_bDarkBlockEn.AutoEllipsis = true;
            this.checkBox_bDarkBlockEn.Location = new System.Drawing.Point(487, 82);
            this.checkBox_bDarkBlockEn.Name = "checkBox_bDarkBlockEn";
            this.checkBox_bDarkBlockEn.Size = new System.Drawing.Size(84, 20);
            this.checkBox_bDarkBlockEn.TabIndex = 240;
            this.checkBox_bDarkBlockEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_gDarkBlockEn
            // 
            this.checkBox_gDarkBlockEn.AutoEllipsis = true;
            this.checkBox_gDarkBlockEn.Location = new System.Drawing.Point(339, 82);
            this.checkBox_gDarkBlockEn.Name = "checkBox_gDarkBlockEn";
            this.checkBox_gDarkBlockEn.Size = new System.Drawing.Size(84, 20);
            this.checkBox_gDarkBlockEn.TabIndex = 239;
            this.checkBox_gDarkBlockEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_rDarkBlockEn
            // 
            this.checkBox_rDarkBlockEn.AutoEllipsis = true;
            this.checkBox_rDarkBlockEn.Location = new System.Drawing.Point(189, 82);
            this.checkBox_rDarkBlockEn.Name = "checkBox_rDarkBlockEn";
            this.checkBox_rDarkBlockEn.Size = new System.Drawing.Size(84, 20);
            this.checkBox_rDarkBlockEn.TabIndex = 238;
            this.checkBox_rDarkBlockEn.UseVisualStyleBackColor = true;
            // 
            // label_PreliminarySolutionGrade
            // 
            this.label_PreliminarySolutionGrade.AutoEllipsis = true;
            this.label_PreliminarySolutionGrade.Location = new System.Drawing.Point(16, 136);
            this.label_PreliminarySolutionGrade.Name = "label_PreliminarySolutionGrade";
            this.label_PreliminarySolutionGrade.Size = new System.Drawing.Size(111, 19);
            this.label_PreliminarySolutionGrade.TabIndex = 224;
            this.label_PreliminarySolutionGrade.Text = "预解耦合：";
            this.label_PreliminarySolutionGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DarkBlockGrade
            // 
            this.label_DarkBlockGrade.AutoEllipsis = true;
            this.label_DarkBlockGrade.Location = new System.Drawing.Point(16, 108);
            this.label_DarkBlockGrade.Name = "label_DarkBlockGrade";
            this.label_DarkBlockGrade.Size = new System.Drawing.Size(111, 18);
            this.label_DarkBlockGrade.TabIndex = 225;
            this.label_DarkBlockGrade.Text = "暗块耦合：";
            this.label_DarkBlockGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DarkBlockEn
            // 
            this.label_DarkBlockEn.AutoEllipsis = true;
            this.label_DarkBlockEn.Location = new System.Drawing.Point(16, 83);
            this.label_DarkBlockEn.Name = "label_DarkBlockEn";
            this.label_DarkBlockEn.Size = new System.Drawing.Size(111, 18);
            this.label_DarkBlockEn.TabIndex = 223;
            this.label_DarkBlockEn.Text = "暗块使能：";
            this.label_DarkBlockEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RDarkBlockGrade
            // 
            this.numericUpDown_RDarkBlockGrade.Location = new System.Drawing.Point(189, 107);
            this.numericUpDown_RDarkBlockGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RDarkBlockGrade.Name = "numericUpDown_RDarkBlockGrade";
            this.numericUpDown_RDarkBlockGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_RDarkBlockGrade.TabIndex = 236;
            // 
            // numericUpDown_GDarkBlockGrade
            // 
            this.numericUpDown_GDarkBlockGrade.Location = new System.Drawing.Point(339, 107);
            this.numericUpDown_GDarkBlockGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GDarkBlockGrade.Name = "numericUpDown_GDarkBlockGrade";
            this.numericUpDown_GDarkBlockGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GDarkBlockGrade.TabIndex = 235;
            // 
            // numericUpDown_BDarkBlockGrade
            // 
            this.numericUpDown_BDarkBlockGrade.Location = new System.Drawing.Point(487, 107);
            this.numericUpDown_BDarkBlockGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BDarkBlockGrade.Name = "numericUpDown_BDarkBlockGrade";
            this.numericUpDown_BDarkBlockGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_BDarkBlockGrade.TabIndex = 229;
            // 
            // label25
            // 
            this.label25.AutoEllipsis = true;
            this.label25.Location = new System.Drawing.Point(581, 110);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(46, 15);
            this.label25.TabIndex = 227;
            this.label25.Text = "(0-15)";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.AutoEllipsis = true;
            this.label35.Location = new System.Drawing.Point(581, 137);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 17);
            this.label35.TabIndex = 226;
            this.label35.Text = "(0-15)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BPreSolutionGrade
            // 
            this.numericUpDown_BPreSolutionGrade.Location = new System.Drawing.Point(487, 135);
            this.numericUpDown_BPreSolutionGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BPreSolutionGrade.Name = "numericUpDown_BPreSolutionGrade";
            this.numericUpDown_BPreSolutionGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_BPreSolutionGrade.TabIndex = 233;
            // 
            // numericUpDown_GPreSolutionGrade
            // 
            this.numericUpDown_GPreSolutionGrade.Location = new System.Drawing.Point(339, 135);
            this.numericUpDown_GPreSolutionGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GPreSolutionGrade.Name = "numericUpDown_GPreSolutionGrade";
            this.numericUpDown_GPreSolutionGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GPreSolutionGrade.TabIndex = 230;
            // 
            // numericUpDown_RPreSolutionGrade
            // 
            this.numericUpDown_RPreSolutionGrade.Location = new System.Drawing.Point(189, 135);
            this.numericUpDown_RPreSolutionGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RPreSolutionGrade.Name = "numericUpDown_RPreSolutionGrade";
            this.numericUpDown_RPreSolutionGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_RPreSolutionGrade.TabIndex = 237;
            // 
            // checkBox_bLightBlockEn
            // 
            this.checkBox_bLightBlockEn.AutoEllipsis = true;
            this.checkBox_bLightBlockEn.Location = new System.Drawing.Point(487, 163);
            this.checkBox_bLightBlockEn.Name = "checkBox_bLightBlockEn";
            this.checkBox_bLightBlockEn.Size = new System.Drawing.Size(84, 20);
            this.checkBox_bLightBlockEn.TabIndex = 222;
            this.checkBox_bLightBlockEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_gLightBlockEn
            // 
            this.checkBox_gLightBlockEn.AutoEllipsis = true;
            this.checkBox_gLightBlockEn.Location = new System.Drawing.Point(339, 163);
            this.checkBox_gLightBlockEn.Name = "checkBox_gLightBlockEn";
            this.checkBox_gLightBlockEn.Size = new System.Drawing.Size(84, 20);
            this.checkBox_gLightBlockEn.TabIndex = 221;
            this.checkBox_gLightBlockEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_rLightBlockEn
            // 
            this.checkBox_rLightBlockEn.AutoEllipsis = true;
            this.checkBox_rLightBlockEn.Location = new System.Drawing.Point(189, 163);
            this.checkBox_rLightBlockEn.Name = "checkBox_rLightBlockEn";
            this.checkBox_rLightBlockEn.Size = new System.Drawing.Size(84, 20);
            this.checkBox_rLightBlockEn.TabIndex = 220;
            this.checkBox_rLightBlockEn.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_bLightBlockGrade
            // 
            this.numericUpDown_bLightBlockGrade.Location = new System.Drawing.Point(487, 187);
            this.numericUpDown_bLightBlockGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_bLightBlockGrade.Name = "numericUpDown_bLightBlockGrade";
            this.numericUpDown_bLightBlockGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_bLightBlockGrade.TabIndex = 217;
            // 
            // numericUpDown_gLightBlockGrade
            // 
            this.numericUpDown_gLightBlockGrade.Location = new System.Drawing.Point(339, 187);
            this.numericUpDown_gLightBlockGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_gLightBlockGrade.Name = "numericUpDown_gLightBlockGrade";
            this.numericUpDown_gLightBlockGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_gLightBlockGrade.TabIndex = 218;
            // 
            // numericUpDown_rLightBlockGrade
            // 
            this.numericUpDown_rLightBlockGrade.Location = new System.Drawing.Point(189, 187);
            this.numericUpDown_rLightBlockGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_rLightBlockGrade.Name = "numericUpDown_rLightBlockGrade";
            this.numericUpDown_rLightBlockGrade.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_rLightBlockGrade.TabIndex = 219;
            // 
            // label_grade2
            // 
            this.label_grade2.AutoEllipsis = true;
            this.label_grade2.Location = new System.Drawing.Point(581, 31);
            this.label_grade2.Name = "label_grade2";
            this.label_grade2.Size = new System.Drawing.Size(46, 16);
            this.label_grade2.TabIndex = 212;
            this.label_grade2.Text = "(0-7)";
            this.label_grade2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(16, 30);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(111, 19);
            this.label_ShadowEliminationLevel1.TabIndex = 211;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            this.label_ShadowEliminationLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(189, 29);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 214;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(339, 29);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 215;
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(487, 29);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 216;
            // 
            // label_grade1
            // 
            this.label_grade1.AutoEllipsis = true;
            this.label_grade1.Location = new System.Drawing.Point(581, 189);
            this.label_grade1.Name = "label_grade1";
            this.label_grade1.Size = new System.Drawing.Size(46, 17);
            this.label_grade1.TabIndex = 213;
            this.label_grade1.Text = "(0-15)";
            this.label_grade1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LightBlockEn
            // 
            this.label_LightBlockEn.AutoEllipsis = true;
            this.label_LightBlockEn.Location = new System.Drawing.Point(16, 164);
            this.label_LightBlockEn.Name = "label_LightBlockEn";
            this.label_LightBlockEn.Size = new System.Drawing.Size(111, 18);
            this.label_LightBlockEn.TabIndex = 210;
            this.label_LightBlockEn.Text = "亮块使能：";
            this.label_LightBlockEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(13, 443);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(635, 148);
            this.uC_ChipCurrentGain1.TabIndex = 208;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(189, 5);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(84, 20);
            this.label_redChip.TabIndex = 146;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(339, 5);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(84, 20);
            this.label_greenChip.TabIndex = 147;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(487, 5);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(84, 20);
            this.label_blueChip.TabIndex = 148;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // popButton_GammaA
            // 
            this.popButton_GammaA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaA.BackgroundImage")));
            this.popButton_GammaA.BorderLineWidth = 4;
            this.popButton_GammaA.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_GammaA.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaA.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaA.FlatAppearance.BorderSize = 0;
            this.popButton_GammaA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaA.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaA.Location = new System.Drawing.Point(132, 711);
            this.popButton_GammaA.Name = "popButton_GammaA";
            this.popButton_GammaA.Size = new System.Drawing.Size(67, 28);
            this.popButton_GammaA.TabIndex = 205;
            this.popButton_GammaA.TabStop = false;
            this.popButton_GammaA.Text = "GammaA";
            this.popButton_GammaA.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaA.UseVisualStyleBackColor = true;
            this.popButton_GammaA.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_GammaB
            // 
            this.popButton_GammaB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaB.BackgroundImage")));
            this.popButton_GammaB.BorderLineWidth = 4;
            this.popButton_GammaB.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_GammaB.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaB.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaB.FlatAppearance.BorderSize = 0;
            this.popButton_GammaB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaB.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaB.Location = new System.Drawing.Point(222, 711);
            this.popButton_GammaB.Name = "popButton_GammaB";
            this.popButton_GammaB.Size = new System.Drawing.Size(67, 28);
            this.popButton_GammaB.TabIndex = 205;
            this.popButton_GammaB.TabStop = false;
            this.popButton_GammaB.Text = "GammaB";
            this.popButton_GammaB.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaB.UseVisualStyleBackColor = true;
            this.popButton_GammaB.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_GammaC
            // 
            this.popButton_GammaC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaC.BackgroundImage")));
            this.popButton_GammaC.BorderLineWidth = 4;
            this.popButton_GammaC.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_GammaC.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaC.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaC.FlatAppearance.BorderSize = 0;
            this.popButton_GammaC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaC.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaC.Location = new System.Drawing.Point(312, 711);
            this.popButton_GammaC.Name = "popButton_GammaC";
            this.popButton_GammaC.Size = new System.Drawing.Size(67, 28);
            this.popButton_GammaC.TabIndex = 205;
            this.popButton_GammaC.TabStop = false;
            this.popButton_GammaC.Text = "GammaC";
            this.popButton_GammaC.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaC.UseVisualStyleBackColor = true;
            this.popButton_GammaC.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // popButton_GammaD
            // 
            this.popButton_GammaD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaD.BackgroundImage")));
            this.popButton_GammaD.BorderLineWidth = 4;
            this.popButton_GammaD.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Sunken;
            this.popButton_GammaD.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaD.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaD.FlatAppearance.BorderSize = 0;
            this.popButton_GammaD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaD.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaD.Location = new System.Drawing.Point(402, 711);
            this.popButton_GammaD.Name = "popButton_GammaD";
            this.popButton_GammaD.Size = new System.Drawing.Size(67, 28);
            this.popButton_GammaD.TabIndex = 205;
            this.popButton_GammaD.TabStop = false;
            this.popButton_GammaD.Text = "GammaD";
            this.popButton_GammaD.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaD.UseVisualStyleBackColor = true;
            this.popButton_GammaD.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(16, 714);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(108, 23);
            this.label_GammaAdjust.TabIndex = 174;
            this.label_GammaAdjust.Text = "伽马曲线修正";
            this.label_GammaAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_DefalutValue
            // 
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(451, 646);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(121, 28);
            this.crystalButton_DefalutValue.TabIndex = 212;
            this.crystalButton_DefalutValue.Text = "恢复寄存器默认值";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Advance
            // 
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(24, 646);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 210;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // crystalButton_Send
            // 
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
            this.crystalButton_Send.Location = new System.Drawing.Point(585, 646);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(95, 28);
            this.crystalButton_Send.TabIndex = 211;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoScroll = true;
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(690, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 632);
            this.panel_Expert.TabIndex = 213;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(674, 224);
            this.dataGridView_RegistorList.TabIndex = 2;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_CX5721Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_CX5721Extend";
            this.Size = new System.Drawing.Size(1370, 685);
            this.Load += new System.EventHandler(this.UC_CX5721Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHighRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RIntensityOfDecoupling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GIntensityOfDecoupling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BIntensityOfDecoupling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompensationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompensationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompensationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BcompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GcompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RcompensationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPreSolutionGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPreSolutionGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPreSolutionGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLightBlockGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLightBlockGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLightBlockGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_DecouplingIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RIntensityOfDecoupling;
        private System.Windows.Forms.NumericUpDown numericUpDown_GIntensityOfDecoupling;
        private System.Windows.Forms.NumericUpDown numericUpDown_BIntensityOfDecoupling;
        private System.Windows.Forms.Label label_100;
        private System.Windows.Forms.Label label_OptimizationGradient;
        private System.Windows.Forms.CheckBox checkBox_OptimizationGradient;
        private System.Windows.Forms.Label label_BestEnergySave;
        private System.Windows.Forms.Label label_BlackEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_BShadowEhancedModeEn;
        private System.Windows.Forms.CheckBox checkBox_GShadowEhancedModeEn;
        private System.Windows.Forms.Label label_ShadowEhancedModeEn;
        private System.Windows.Forms.CheckBox checkBox_RShadowEhancedModeEn;
        private System.Windows.Forms.Label label_DynamicEnergySaving;
        private System.Windows.Forms.Label label_compensationLoevel;
        private System.Windows.Forms.Label label_compensateMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCompensationMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCompensationMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCompensationMode;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown numericUpDown_BcompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GcompensationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RcompensationLevel;
        private System.Windows.Forms.CheckBox checkBox_bDarkBlockEn;
        private System.Windows.Forms.CheckBox checkBox_gDarkBlockEn;
        private System.Windows.Forms.CheckBox checkBox_rDarkBlockEn;
        private System.Windows.Forms.Label label_PreliminarySolutionGrade;
        private System.Windows.Forms.Label label_DarkBlockGrade;
        private System.Windows.Forms.Label label_DarkBlockEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDarkBlockGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDarkBlockGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDarkBlockGrade;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDown_BPreSolutionGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPreSolutionGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPreSolutionGrade;
        private System.Windows.Forms.CheckBox checkBox_bLightBlockEn;
        private System.Windows.Forms.CheckBox checkBox_gLightBlockEn;
        private System.Windows.Forms.CheckBox checkBox_rLightBlockEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLightBlockGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLightBlockGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLightBlockGrade;
        private System.Windows.Forms.Label label_grade2;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.Label label_grade1;
        private System.Windows.Forms.Label label_LightBlockEn;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private Nova.Control.Button.PopButton popButton_GammaA;
        private Nova.Control.Button.PopButton popButton_GammaB;
        private Nova.Control.Button.PopButton popButton_GammaC;
        private Nova.Control.Button.PopButton popButton_GammaD;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Label label_LightBlockGrade;
        private System.Windows.Forms.Label label_LowGrayHighRef;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayHighRef;
        private System.Windows.Forms.CheckBox checkBox_BBestEnergySave;
        private System.Windows.Forms.CheckBox checkBox_GBestEnergySave;
        private System.Windows.Forms.CheckBox checkBox_RBestEnergySave;
        private System.Windows.Forms.CheckBox checkBox_BBlackEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_GBlackEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_RBlackEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_BDynEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_GDynEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_RDynEnergySaving;
        private System.Windows.Forms.Label label_LowGrayHighRefRange;
        private Nova.Control.Button.PopButton popButton_GammaE;
        private Nova.Control.Button.PopButton popButton_GammaF;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.RadioButton ShortTestMode;
        private System.Windows.Forms.RadioButton label_OpenTest;
        private System.Windows.Forms.Label label_ShortDetectionLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortGrade;
        private System.Windows.Forms.Label label_OpenTestGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenGrade;
        private System.Windows.Forms.Label label_ShortRange;
        private System.Windows.Forms.Label label_OpenRange;
    }
}
