namespace SyveTra.GigabitSystem.UI
{
    partial class UC_RT5967Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegFifth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFourth = new UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new UC_ChipExtendReg();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_MoveingGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MoveingGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MoveingGradeR = new System.Windows.Forms.NumericUpDown();
            this.label_MoveingGrade = new System.Windows.Forms.Label();
            this.label_BestEnergySave = new System.Windows.Forms.Label();
            this.comBox_BadPointMode = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_ShortTestGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShortTestGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShortTestGradeR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BestEnergySave = new System.Windows.Forms.CheckBox();
            this.checkBox_ScreenDarkEnergySave = new System.Windows.Forms.CheckBox();
            this.numericUpDown_EnergySaveGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnergySaveGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnergySaveGradeR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_AutoEnergySaveB = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoEnergySaveG = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoEnergySaveR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_LowGrayHighRef = new System.Windows.Forms.NumericUpDown();
            this.checkBox_OptimizationGradient = new System.Windows.Forms.CheckBox();
            this.numericUpDown_CompensationGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CompensationGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CompensationGradeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CompensationModeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CompensationModeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CompensationModeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DecouplingIntensityB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DecouplingIntensityG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DecouplingIntensityR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LightBlockGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LightBlockGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LightBlockGradeR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LightBlockEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_LightBlockEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_LightBlockEnR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_PreliminarySolutionGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreliminarySolutionGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreliminarySolutionGradeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockGradeR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_DarkBlockEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_DarkBlockEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_DarkBlockEnR = new System.Windows.Forms.CheckBox();
            this.checkBox_BlankEnhanceB = new System.Windows.Forms.CheckBox();
            this.checkBox_BlankEnhanceG = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BlankingGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingGradeR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BlankEnhanceR = new System.Windows.Forms.CheckBox();
            this.label_ShortDetectionLevel = new System.Windows.Forms.Label();
            this.label_BadPointMode = new System.Windows.Forms.Label();
            this.label_DynamicEnergySaving = new System.Windows.Forms.Label();
            this.label_EnergySaveGrade = new System.Windows.Forms.Label();
            this.label_PwmSavePd = new System.Windows.Forms.Label();
            this.label_LowGrayHighRef = new System.Windows.Forms.Label();
            this.label_OptimizationGradient = new System.Windows.Forms.Label();
            this.label_compensationLoevel = new System.Windows.Forms.Label();
            this.label_compensateMode = new System.Windows.Forms.Label();
            this.label_DecouplingIntensity = new System.Windows.Forms.Label();
            this.label_LightBlockGrade = new System.Windows.Forms.Label();
            this.label_LightBlockEn = new System.Windows.Forms.Label();
            this.label_PreliminarySolutionGrade = new System.Windows.Forms.Label();
            this.label_DarkBlockGrade = new System.Windows.Forms.Label();
            this.label_DarkBlockEn = new System.Windows.Forms.Label();
            this.label_ShadowEhancedModeEn = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.numericUpDown_OpenTestGradeB = new System.Windows.Forms.NumericUpDown();
            this.label_OpenTestGrade = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.numericUpDown_OpenTestGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenTestGradeR = new System.Windows.Forms.NumericUpDown();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MoveingGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MoveingGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MoveingGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergySaveGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergySaveGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergySaveGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHighRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationModeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationModeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationModeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DecouplingIntensityB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DecouplingIntensityG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DecouplingIntensityR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightBlockGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightBlockGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightBlockGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreliminarySolutionGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreliminarySolutionGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreliminarySolutionGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGradeR)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFifth);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_Expert.Location = new System.Drawing.Point(639, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(630, 577);
            this.panel_Expert.TabIndex = 1;
            // 
            // uC_ChipExtendRegFifth
            // 
            this.uC_ChipExtendRegFifth.Location = new System.Drawing.Point(3, 293);
            this.uC_ChipExtendRegFifth.Name = "uC_ChipExtendRegFifth";
            this.uC_ChipExtendRegFifth.RegName = "第五组寄存器";
            this.uC_ChipExtendRegFifth.Size = new System.Drawing.Size(288, 153);
            this.uC_ChipExtendRegFifth.TabIndex = 15;
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.Location = new System.Drawing.Point(318, 148);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new System.Drawing.Size(288, 149);
            this.uC_ChipExtendRegFourth.TabIndex = 14;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(3, 148);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegThird.TabIndex = 5;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(318, 3);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegSecond.TabIndex = 4;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(3, 3);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegFirst.TabIndex = 3;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(19, 589);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(553, 153);
            this.uC_ChipCurrentGain1.TabIndex = 211;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_MoveingGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_MoveingGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_MoveingGradeR);
            this.panel_Normal.Controls.Add(this.label_MoveingGrade);
            this.panel_Normal.Controls.Add(this.label_BestEnergySave);
            this.panel_Normal.Controls.Add(this.comBox_BadPointMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShortTestGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShortTestGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShortTestGradeR);
            this.panel_Normal.Controls.Add(this.checkBox_BestEnergySave);
            this.panel_Normal.Controls.Add(this.checkBox_ScreenDarkEnergySave);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergySaveGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergySaveGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergySaveGradeR);
            this.panel_Normal.Controls.Add(this.checkBox_AutoEnergySaveB);
            this.panel_Normal.Controls.Add(this.checkBox_AutoEnergySaveG);
            this.panel_Normal.Controls.Add(this.checkBox_AutoEnergySaveR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayHighRef);
            this.panel_Normal.Controls.Add(this.checkBox_OptimizationGradient);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationGradeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationModeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationModeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationModeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_DecouplingIntensityB);
            this.panel_Normal.Controls.Add(this.numericUpDown_DecouplingIntensityG);
            this.panel_Normal.Controls.Add(this.numericUpDown_DecouplingIntensityR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LightBlockGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LightBlockGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LightBlockGradeR);
            this.panel_Normal.Controls.Add(this.checkBox_LightBlockEnB);
            this.panel_Normal.Controls.Add(this.checkBox_LightBlockEnG);
            this.panel_Normal.Controls.Add(this.checkBox_LightBlockEnR);
            this.panel_Normal.Controls.Add(this.numericUpDown_PreliminarySolutionGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_PreliminarySolutionGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_PreliminarySolutionGradeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockGradeR);
            this.panel_Normal.Controls.Add(this.checkBox_DarkBlockEnB);
            this.panel_Normal.Controls.Add(this.checkBox_DarkBlockEnG);
            this.panel_Normal.Controls.Add(this.checkBox_DarkBlockEnR);
            this.panel_Normal.Controls.Add(this.checkBox_BlankEnhanceB);
            this.panel_Normal.Controls.Add(this.checkBox_BlankEnhanceG);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingGradeR);
            this.panel_Normal.Controls.Add(this.checkBox_BlankEnhanceR);
            this.panel_Normal.Controls.Add(this.label_ShortDetectionLevel);
            this.panel_Normal.Controls.Add(this.label_BadPointMode);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySaving);
            this.panel_Normal.Controls.Add(this.label_EnergySaveGrade);
            this.panel_Normal.Controls.Add(this.label_PwmSavePd);
            this.panel_Normal.Controls.Add(this.label_LowGrayHighRef);
            this.panel_Normal.Controls.Add(this.label_OptimizationGradient);
            this.panel_Normal.Controls.Add(this.label_compensationLoevel);
            this.panel_Normal.Controls.Add(this.label_compensateMode);
            this.panel_Normal.Controls.Add(this.label_DecouplingIntensity);
            this.panel_Normal.Controls.Add(this.label_LightBlockGrade);
            this.panel_Normal.Controls.Add(this.label_LightBlockEn);
            this.panel_Normal.Controls.Add(this.label_PreliminarySolutionGrade);
            this.panel_Normal.Controls.Add(this.label_DarkBlockGrade);
            this.panel_Normal.Controls.Add(this.label_DarkBlockEn);
            this.panel_Normal.Controls.Add(this.label_ShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestGradeB);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_OpenTestGrade);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_OpenTestGradeR);
            this.panel_Normal.Controls.Add(this.label_Prompt);
            this.panel_Normal.Location = new System.Drawing.Point(3, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(610, 577);
            this.panel_Normal.TabIndex = 63;
            // 
            // numericUpDown_MoveingGradeB
            // 
            this.numericUpDown_MoveingGradeB.Location = new System.Drawing.Point(487, 305);
            this.numericUpDown_MoveingGradeB.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_MoveingGradeB.Name = "numericUpDown_MoveingGradeB";
            this.numericUpDown_MoveingGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_MoveingGradeB.TabIndex = 695;
            // 
            // numericUpDown_MoveingGradeG
            // 
            this.numericUpDown_MoveingGradeG.Location = new System.Drawing.Point(328, 305);
            this.numericUpDown_MoveingGradeG.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_MoveingGradeG.Name = "numericUpDown_MoveingGradeG";
            this.numericUpDown_MoveingGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_MoveingGradeG.TabIndex = 694;
            // 
            // numericUpDown_MoveingGradeR
            // 
            this.numericUpDown_MoveingGradeR.Location = new System.Drawing.Point(163, 305);
            this.numericUpDown_MoveingGradeR.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_MoveingGradeR.Name = "numericUpDown_MoveingGradeR";
            this.numericUpDown_MoveingGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_MoveingGradeR.TabIndex = 693;
            // 
            // label_MoveingGrade
            // 
            this.label_MoveingGrade.AutoEllipsis = true;
            this.label_MoveingGrade.Location = new System.Drawing.Point(17, 307);
            this.label_MoveingGrade.Name = "label_MoveingGrade";
            this.label_MoveingGrade.Size = new System.Drawing.Size(119, 20);
            this.label_MoveingGrade.TabIndex = 692;
            this.label_MoveingGrade.Text = "位移等级：";
            // 
            // label_BestEnergySave
            // 
            this.label_BestEnergySave.AutoEllipsis = true;
            this.label_BestEnergySave.Location = new System.Drawing.Point(17, 475);
            this.label_BestEnergySave.Name = "label_BestEnergySave";
            this.label_BestEnergySave.Size = new System.Drawing.Size(119, 20);
            this.label_BestEnergySave.TabIndex = 691;
            this.label_BestEnergySave.Text = "极致节能：";
            // 
            // comBox_BadPointMode
            // 
            this.comBox_BadPointMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_BadPointMode.FormattingEnabled = true;
            this.comBox_BadPointMode.Location = new System.Drawing.Point(163, 555);
            this.comBox_BadPointMode.Name = "comBox_BadPointMode";
            this.comBox_BadPointMode.Size = new System.Drawing.Size(82, 20);
            this.comBox_BadPointMode.TabIndex = 689;
            this.comBox_BadPointMode.SelectedIndexChanged += new System.EventHandler(this.comBox_BadPointMode_SelectedIndexChanged);
            // 
            // numericUpDown_ShortTestGradeB
            // 
            this.numericUpDown_ShortTestGradeB.Location = new System.Drawing.Point(487, 527);
            this.numericUpDown_ShortTestGradeB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ShortTestGradeB.Name = "numericUpDown_ShortTestGradeB";
            this.numericUpDown_ShortTestGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_ShortTestGradeB.TabIndex = 277;
            // 
            // numericUpDown_ShortTestGradeG
            // 
            this.numericUpDown_ShortTestGradeG.Location = new System.Drawing.Point(328, 527);
            this.numericUpDown_ShortTestGradeG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ShortTestGradeG.Name = "numericUpDown_ShortTestGradeG";
            this.numericUpDown_ShortTestGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_ShortTestGradeG.TabIndex = 276;
            // 
            // numericUpDown_ShortTestGradeR
            // 
            this.numericUpDown_ShortTestGradeR.Location = new System.Drawing.Point(163, 527);
            this.numericUpDown_ShortTestGradeR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ShortTestGradeR.Name = "numericUpDown_ShortTestGradeR";
            this.numericUpDown_ShortTestGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_ShortTestGradeR.TabIndex = 275;
            // 
            // checkBox_BestEnergySave
            // 
            this.checkBox_BestEnergySave.AutoEllipsis = true;
            this.checkBox_BestEnergySave.Location = new System.Drawing.Point(163, 472);
            this.checkBox_BestEnergySave.Name = "checkBox_BestEnergySave";
            this.checkBox_BestEnergySave.Size = new System.Drawing.Size(63, 20);
            this.checkBox_BestEnergySave.TabIndex = 274;
            this.checkBox_BestEnergySave.UseVisualStyleBackColor = true;
            // 
            // checkBox_ScreenDarkEnergySave
            // 
            this.checkBox_ScreenDarkEnergySave.AutoEllipsis = true;
            this.checkBox_ScreenDarkEnergySave.Location = new System.Drawing.Point(163, 445);
            this.checkBox_ScreenDarkEnergySave.Name = "checkBox_ScreenDarkEnergySave";
            this.checkBox_ScreenDarkEnergySave.Size = new System.Drawing.Size(63, 20);
            this.checkBox_ScreenDarkEnergySave.TabIndex = 273;
            this.checkBox_ScreenDarkEnergySave.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_EnergySaveGradeB
            // 
            this.numericUpDown_EnergySaveGradeB.Location = new System.Drawing.Point(487, 417);
            this.numericUpDown_EnergySaveGradeB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_EnergySaveGradeB.Name = "numericUpDown_EnergySaveGradeB";
            this.numericUpDown_EnergySaveGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_EnergySaveGradeB.TabIndex = 272;
            // 
            // numericUpDown_EnergySaveGradeG
            // 
            this.numericUpDown_EnergySaveGradeG.Location = new System.Drawing.Point(328, 417);
            this.numericUpDown_EnergySaveGradeG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_EnergySaveGradeG.Name = "numericUpDown_EnergySaveGradeG";
            this.numericUpDown_EnergySaveGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_EnergySaveGradeG.TabIndex = 271;
            // 
            // numericUpDown_EnergySaveGradeR
            // 
            this.numericUpDown_EnergySaveGradeR.Location = new System.Drawing.Point(163, 417);
            this.numericUpDown_EnergySaveGradeR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_EnergySaveGradeR.Name = "numericUpDown_EnergySaveGradeR";
            this.numericUpDown_EnergySaveGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_EnergySaveGradeR.TabIndex = 270;
            // 
            // checkBox_AutoEnergySaveB
            // 
            this.checkBox_AutoEnergySaveB.AutoEllipsis = true;
            this.checkBox_AutoEnergySaveB.Location = new System.Drawing.Point(487, 390);
            this.checkBox_AutoEnergySaveB.Name = "checkBox_AutoEnergySaveB";
            this.checkBox_AutoEnergySaveB.Size = new System.Drawing.Size(63, 20);
            this.checkBox_AutoEnergySaveB.TabIndex = 269;
            this.checkBox_AutoEnergySaveB.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoEnergySaveG
            // 
            this.checkBox_AutoEnergySaveG.AutoEllipsis = true;
            this.checkBox_AutoEnergySaveG.Location = new System.Drawing.Point(328, 390);
            this.checkBox_AutoEnergySaveG.Name = "checkBox_AutoEnergySaveG";
            this.checkBox_AutoEnergySaveG.Size = new System.Drawing.Size(63, 20);
            this.checkBox_AutoEnergySaveG.TabIndex = 268;
            this.checkBox_AutoEnergySaveG.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoEnergySaveR
            // 
            this.checkBox_AutoEnergySaveR.AutoEllipsis = true;
            this.checkBox_AutoEnergySaveR.Location = new System.Drawing.Point(163, 390);
            this.checkBox_AutoEnergySaveR.Name = "checkBox_AutoEnergySaveR";
            this.checkBox_AutoEnergySaveR.Size = new System.Drawing.Size(63, 20);
            this.checkBox_AutoEnergySaveR.TabIndex = 267;
            this.checkBox_AutoEnergySaveR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_LowGrayHighRef
            // 
            this.numericUpDown_LowGrayHighRef.Location = new System.Drawing.Point(163, 362);
            this.numericUpDown_LowGrayHighRef.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowGrayHighRef.Name = "numericUpDown_LowGrayHighRef";
            this.numericUpDown_LowGrayHighRef.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LowGrayHighRef.TabIndex = 266;
            // 
            // checkBox_OptimizationGradient
            // 
            this.checkBox_OptimizationGradient.AutoEllipsis = true;
            this.checkBox_OptimizationGradient.Location = new System.Drawing.Point(163, 334);
            this.checkBox_OptimizationGradient.Name = "checkBox_OptimizationGradient";
            this.checkBox_OptimizationGradient.Size = new System.Drawing.Size(63, 20);
            this.checkBox_OptimizationGradient.TabIndex = 264;
            this.checkBox_OptimizationGradient.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_CompensationGradeB
            // 
            this.numericUpDown_CompensationGradeB.Location = new System.Drawing.Point(487, 278);
            this.numericUpDown_CompensationGradeB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_CompensationGradeB.Name = "numericUpDown_CompensationGradeB";
            this.numericUpDown_CompensationGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationGradeB.TabIndex = 263;
            // 
            // numericUpDown_CompensationGradeG
            // 
            this.numericUpDown_CompensationGradeG.Location = new System.Drawing.Point(328, 278);
            this.numericUpDown_CompensationGradeG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_CompensationGradeG.Name = "numericUpDown_CompensationGradeG";
            this.numericUpDown_CompensationGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationGradeG.TabIndex = 262;
            // 
            // numericUpDown_CompensationGradeR
            // 
            this.numericUpDown_CompensationGradeR.Location = new System.Drawing.Point(163, 278);
            this.numericUpDown_CompensationGradeR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_CompensationGradeR.Name = "numericUpDown_CompensationGradeR";
            this.numericUpDown_CompensationGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationGradeR.TabIndex = 261;
            // 
            // numericUpDown_CompensationModeB
            // 
            this.numericUpDown_CompensationModeB.Location = new System.Drawing.Point(487, 250);
            this.numericUpDown_CompensationModeB.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_CompensationModeB.Name = "numericUpDown_CompensationModeB";
            this.numericUpDown_CompensationModeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationModeB.TabIndex = 260;
            // 
            // numericUpDown_CompensationModeG
            // 
            this.numericUpDown_CompensationModeG.Location = new System.Drawing.Point(328, 250);
            this.numericUpDown_CompensationModeG.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_CompensationModeG.Name = "numericUpDown_CompensationModeG";
            this.numericUpDown_CompensationModeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationModeG.TabIndex = 259;
            // 
            // numericUpDown_CompensationModeR
            // 
            this.numericUpDown_CompensationModeR.Location = new System.Drawing.Point(163, 250);
            this.numericUpDown_CompensationModeR.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_CompensationModeR.Name = "numericUpDown_CompensationModeR";
            this.numericUpDown_CompensationModeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationModeR.TabIndex = 258;
            // 
            // numericUpDown_DecouplingIntensityB
            // 
            this.numericUpDown_DecouplingIntensityB.Location = new System.Drawing.Point(487, 222);
            this.numericUpDown_DecouplingIntensityB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_DecouplingIntensityB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DecouplingIntensityB.Name = "numericUpDown_DecouplingIntensityB";
            this.numericUpDown_DecouplingIntensityB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_DecouplingIntensityB.TabIndex = 257;
            this.numericUpDown_DecouplingIntensityB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DecouplingIntensityG
            // 
            this.numericUpDown_DecouplingIntensityG.Location = new System.Drawing.Point(328, 222);
            this.numericUpDown_DecouplingIntensityG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_DecouplingIntensityG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DecouplingIntensityG.Name = "numericUpDown_DecouplingIntensityG";
            this.numericUpDown_DecouplingIntensityG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_DecouplingIntensityG.TabIndex = 256;
            this.numericUpDown_DecouplingIntensityG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DecouplingIntensityR
            // 
            this.numericUpDown_DecouplingIntensityR.Location = new System.Drawing.Point(163, 222);
            this.numericUpDown_DecouplingIntensityR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_DecouplingIntensityR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DecouplingIntensityR.Name = "numericUpDown_DecouplingIntensityR";
            this.numericUpDown_DecouplingIntensityR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_DecouplingIntensityR.TabIndex = 255;
            this.numericUpDown_DecouplingIntensityR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LightBlockGradeB
            // 
            this.numericUpDown_LightBlockGradeB.Location = new System.Drawing.Point(487, 194);
            this.numericUpDown_LightBlockGradeB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_LightBlockGradeB.Name = "numericUpDown_LightBlockGradeB";
            this.numericUpDown_LightBlockGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LightBlockGradeB.TabIndex = 254;
            // 
            // numericUpDown_LightBlockGradeG
            // 
            this.numericUpDown_LightBlockGradeG.Location = new System.Drawing.Point(328, 194);
            this.numericUpDown_LightBlockGradeG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_LightBlockGradeG.Name = "numericUpDown_LightBlockGradeG";
            this.numericUpDown_LightBlockGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LightBlockGradeG.TabIndex = 253;
            // 
            // numericUpDown_LightBlockGradeR
            // 
            this.numericUpDown_LightBlockGradeR.Location = new System.Drawing.Point(163, 194);
            this.numericUpDown_LightBlockGradeR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_LightBlockGradeR.Name = "numericUpDown_LightBlockGradeR";
            this.numericUpDown_LightBlockGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LightBlockGradeR.TabIndex = 252;
            // 
            // checkBox_LightBlockEnB
            // 
            this.checkBox_LightBlockEnB.AutoEllipsis = true;
            this.checkBox_LightBlockEnB.Location = new System.Drawing.Point(487, 167);
            this.checkBox_LightBlockEnB.Name = "checkBox_LightBlockEnB";
            this.checkBox_LightBlockEnB.Size = new System.Drawing.Size(63, 20);
            this.checkBox_LightBlockEnB.TabIndex = 251;
            this.checkBox_LightBlockEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_LightBlockEnG
            // 
            this.checkBox_LightBlockEnG.AutoEllipsis = true;
            this.checkBox_LightBlockEnG.Location = new System.Drawing.Point(328, 167);
            this.checkBox_LightBlockEnG.Name = "checkBox_LightBlockEnG";
            this.checkBox_LightBlockEnG.Size = new System.Drawing.Size(63, 20);
            this.checkBox_LightBlockEnG.TabIndex = 250;
            this.checkBox_LightBlockEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_LightBlockEnR
            // 
            this.checkBox_LightBlockEnR.AutoEllipsis = true;
            this.checkBox_LightBlockEnR.Location = new System.Drawing.Point(163, 167);
            this.checkBox_LightBlockEnR.Name = "checkBox_LightBlockEnR";
            this.checkBox_LightBlockEnR.Size = new System.Drawing.Size(63, 20);
            this.checkBox_LightBlockEnR.TabIndex = 249;
            this.checkBox_LightBlockEnR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_PreliminarySolutionGradeB
            // 
            this.numericUpDown_PreliminarySolutionGradeB.Location = new System.Drawing.Point(487, 139);
            this.numericUpDown_PreliminarySolutionGradeB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PreliminarySolutionGradeB.Name = "numericUpDown_PreliminarySolutionGradeB";
            this.numericUpDown_PreliminarySolutionGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_PreliminarySolutionGradeB.TabIndex = 248;
            // 
            // numericUpDown_PreliminarySolutionGradeG
            // 
            this.numericUpDown_PreliminarySolutionGradeG.Location = new System.Drawing.Point(328, 139);
            this.numericUpDown_PreliminarySolutionGradeG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PreliminarySolutionGradeG.Name = "numericUpDown_PreliminarySolutionGradeG";
            this.numericUpDown_PreliminarySolutionGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_PreliminarySolutionGradeG.TabIndex = 247;
            // 
            // numericUpDown_PreliminarySolutionGradeR
            // 
            this.numericUpDown_PreliminarySolutionGradeR.Location = new System.Drawing.Point(163, 139);
            this.numericUpDown_PreliminarySolutionGradeR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PreliminarySolutionGradeR.Name = "numericUpDown_PreliminarySolutionGradeR";
            this.numericUpDown_PreliminarySolutionGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_PreliminarySolutionGradeR.TabIndex = 246;
            // 
            // numericUpDown_DarkBlockGradeB
            // 
            this.numericUpDown_DarkBlockGradeB.Location = new System.Drawing.Point(487, 111);
            this.numericUpDown_DarkBlockGradeB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_DarkBlockGradeB.Name = "numericUpDown_DarkBlockGradeB";
            this.numericUpDown_DarkBlockGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_DarkBlockGradeB.TabIndex = 245;
            // 
            // numericUpDown_DarkBlockGradeG
            // 
            this.numericUpDown_DarkBlockGradeG.Location = new System.Drawing.Point(328, 111);
            this.numericUpDown_DarkBlockGradeG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_DarkBlockGradeG.Name = "numericUpDown_DarkBlockGradeG";
            this.numericUpDown_DarkBlockGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_DarkBlockGradeG.TabIndex = 244;
            // 
            // numericUpDown_DarkBlockGradeR
            // 
            this.numericUpDown_DarkBlockGradeR.Location = new System.Drawing.Point(163, 111);
            this.numericUpDown_DarkBlockGradeR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_DarkBlockGradeR.Name = "numericUpDown_DarkBlockGradeR";
            this.numericUpDown_DarkBlockGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_DarkBlockGradeR.TabIndex = 243;
            // 
            // checkBox_DarkBlockEnB
            // 
            this.checkBox_DarkBlockEnB.AutoEllipsis = true;
            this.checkBox_DarkBlockEnB.Location = new System.Drawing.Point(487, 84);
            this.checkBox_DarkBlockEnB.Name = "checkBox_DarkBlockEnB";
            this.checkBox_DarkBlockEnB.Size = new System.Drawing.Size(63, 20);
            this.checkBox_DarkBlockEnB.TabIndex = 242;
            this.checkBox_DarkBlockEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_DarkBlockEnG
            // 
            this.checkBox_DarkBlockEnG.AutoEllipsis = true;
            this.checkBox_DarkBlockEnG.Location = new System.Drawing.Point(328, 84);
            this.checkBox_DarkBlockEnG.Name = "checkBox_DarkBlockEnG";
            this.checkBox_DarkBlockEnG.Size = new System.Drawing.Size(63, 20);
            this.checkBox_DarkBlockEnG.TabIndex = 241;
            this.checkBox_DarkBlockEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_DarkBlockEnR
            // 
            this.checkBox_DarkBlockEnR.AutoEllipsis = true;
            this.checkBox_DarkBlockEnR.Location = new System.Drawing.Point(163, 84);
            this.checkBox_DarkBlockEnR.Name = "checkBox_DarkBlockEnR";
            this.checkBox_DarkBlockEnR.Size = new System.Drawing.Size(63, 20);
            this.checkBox_DarkBlockEnR.TabIndex = 240;
            this.checkBox_DarkBlockEnR.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlankEnhanceB
            // 
            this.checkBox_BlankEnhanceB.AutoEllipsis = true;
            this.checkBox_BlankEnhanceB.Location = new System.Drawing.Point(487, 57);
            this.checkBox_BlankEnhanceB.Name = "checkBox_BlankEnhanceB";
            this.checkBox_BlankEnhanceB.Size = new System.Drawing.Size(63, 20);
            this.checkBox_BlankEnhanceB.TabIndex = 239;
            this.checkBox_BlankEnhanceB.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlankEnhanceG
            // 
            this.checkBox_BlankEnhanceG.AutoEllipsis = true;
            this.checkBox_BlankEnhanceG.Location = new System.Drawing.Point(328, 57);
            this.checkBox_BlankEnhanceG.Name = "checkBox_BlankEnhanceG";
            this.checkBox_BlankEnhanceG.Size = new System.Drawing.Size(63, 20);
            this.checkBox_BlankEnhanceG.TabIndex = 238;
            this.checkBox_BlankEnhanceG.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BlankingGradeB
            // 
            this.numericUpDown_BlankingGradeB.Location = new System.Drawing.Point(487, 29);
            this.numericUpDown_BlankingGradeB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BlankingGradeB.Name = "numericUpDown_BlankingGradeB";
            this.numericUpDown_BlankingGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BlankingGradeB.TabIndex = 237;
            // 
            // numericUpDown_BlankingGradeG
            // 
            this.numericUpDown_BlankingGradeG.Location = new System.Drawing.Point(328, 29);
            this.numericUpDown_BlankingGradeG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BlankingGradeG.Name = "numericUpDown_BlankingGradeG";
            this.numericUpDown_BlankingGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BlankingGradeG.TabIndex = 236;
            // 
            // numericUpDown_BlankingGradeR
            // 
            this.numericUpDown_BlankingGradeR.Location = new System.Drawing.Point(163, 29);
            this.numericUpDown_BlankingGradeR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BlankingGradeR.Name = "numericUpDown_BlankingGradeR";
            this.numericUpDown_BlankingGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BlankingGradeR.TabIndex = 235;
            // 
            // checkBox_BlankEnhanceR
            // 
            this.checkBox_BlankEnhanceR.AutoEllipsis = true;
            this.checkBox_BlankEnhanceR.Location = new System.Drawing.Point(163, 57);
            this.checkBox_BlankEnhanceR.Name = "checkBox_BlankEnhanceR";
            this.checkBox_BlankEnhanceR.Size = new System.Drawing.Size(63, 20);
            this.checkBox_BlankEnhanceR.TabIndex = 234;
            this.checkBox_BlankEnhanceR.UseVisualStyleBackColor = true;
            // 
            // label_ShortDetectionLevel
            // 
            this.label_ShortDetectionLevel.AutoEllipsis = true;
            this.label_ShortDetectionLevel.Location = new System.Drawing.Point(17, 531);
            this.label_ShortDetectionLevel.Name = "label_ShortDetectionLevel";
            this.label_ShortDetectionLevel.Size = new System.Drawing.Size(119, 20);
            this.label_ShortDetectionLevel.TabIndex = 233;
            this.label_ShortDetectionLevel.Text = "短路检测等级：";
            // 
            // label_BadPointMode
            // 
            this.label_BadPointMode.AutoEllipsis = true;
            this.label_BadPointMode.Location = new System.Drawing.Point(17, 556);
            this.label_BadPointMode.Name = "label_BadPointMode";
            this.label_BadPointMode.Size = new System.Drawing.Size(119, 20);
            this.label_BadPointMode.TabIndex = 232;
            this.label_BadPointMode.Text = "去坏点模式：";
            // 
            // label_DynamicEnergySaving
            // 
            this.label_DynamicEnergySaving.AutoEllipsis = true;
            this.label_DynamicEnergySaving.Location = new System.Drawing.Point(17, 392);
            this.label_DynamicEnergySaving.Name = "label_DynamicEnergySaving";
            this.label_DynamicEnergySaving.Size = new System.Drawing.Size(119, 20);
            this.label_DynamicEnergySaving.TabIndex = 231;
            this.label_DynamicEnergySaving.Text = "动态节能：";
            // 
            // label_EnergySaveGrade
            // 
            this.label_EnergySaveGrade.AutoEllipsis = true;
            this.label_EnergySaveGrade.Location = new System.Drawing.Point(17, 420);
            this.label_EnergySaveGrade.Name = "label_EnergySaveGrade";
            this.label_EnergySaveGrade.Size = new System.Drawing.Size(119, 20);
            this.label_EnergySaveGrade.TabIndex = 230;
            this.label_EnergySaveGrade.Text = "节能程度：";
            // 
            // label_PwmSavePd
            // 
            this.label_PwmSavePd.AutoEllipsis = true;
            this.label_PwmSavePd.Location = new System.Drawing.Point(17, 448);
            this.label_PwmSavePd.Name = "label_PwmSavePd";
            this.label_PwmSavePd.Size = new System.Drawing.Size(119, 20);
            this.label_PwmSavePd.TabIndex = 229;
            this.label_PwmSavePd.Text = "黑屏节能：";
            // 
            // label_LowGrayHighRef
            // 
            this.label_LowGrayHighRef.AutoEllipsis = true;
            this.label_LowGrayHighRef.Location = new System.Drawing.Point(17, 365);
            this.label_LowGrayHighRef.Name = "label_LowGrayHighRef";
            this.label_LowGrayHighRef.Size = new System.Drawing.Size(119, 20);
            this.label_LowGrayHighRef.TabIndex = 227;
            this.label_LowGrayHighRef.Text = "低灰高刷等级：";
            // 
            // label_OptimizationGradient
            // 
            this.label_OptimizationGradient.AutoEllipsis = true;
            this.label_OptimizationGradient.Location = new System.Drawing.Point(17, 337);
            this.label_OptimizationGradient.Name = "label_OptimizationGradient";
            this.label_OptimizationGradient.Size = new System.Drawing.Size(119, 20);
            this.label_OptimizationGradient.TabIndex = 225;
            this.label_OptimizationGradient.Text = "渐变优化：";
            // 
            // label_compensationLoevel
            // 
            this.label_compensationLoevel.AutoEllipsis = true;
            this.label_compensationLoevel.Location = new System.Drawing.Point(17, 280);
            this.label_compensationLoevel.Name = "label_compensationLoevel";
            this.label_compensationLoevel.Size = new System.Drawing.Size(119, 20);
            this.label_compensationLoevel.TabIndex = 224;
            this.label_compensationLoevel.Text = "补偿等级：";
            // 
            // label_compensateMode
            // 
            this.label_compensateMode.AutoEllipsis = true;
            this.label_compensateMode.Location = new System.Drawing.Point(17, 252);
            this.label_compensateMode.Name = "label_compensateMode";
            this.label_compensateMode.Size = new System.Drawing.Size(119, 20);
            this.label_compensateMode.TabIndex = 223;
            this.label_compensateMode.Text = "补偿模式：";
            // 
            // label_DecouplingIntensity
            // 
            this.label_DecouplingIntensity.AutoEllipsis = true;
            this.label_DecouplingIntensity.Location = new System.Drawing.Point(17, 224);
            this.label_DecouplingIntensity.Name = "label_DecouplingIntensity";
            this.label_DecouplingIntensity.Size = new System.Drawing.Size(119, 20);
            this.label_DecouplingIntensity.TabIndex = 222;
            this.label_DecouplingIntensity.Text = "解耦强度：";
            // 
            // label_LightBlockGrade
            // 
            this.label_LightBlockGrade.AutoEllipsis = true;
            this.label_LightBlockGrade.Location = new System.Drawing.Point(17, 197);
            this.label_LightBlockGrade.Name = "label_LightBlockGrade";
            this.label_LightBlockGrade.Size = new System.Drawing.Size(119, 20);
            this.label_LightBlockGrade.TabIndex = 221;
            this.label_LightBlockGrade.Text = "亮块耦合等级：";
            // 
            // label_LightBlockEn
            // 
            this.label_LightBlockEn.AutoEllipsis = true;
            this.label_LightBlockEn.Location = new System.Drawing.Point(17, 168);
            this.label_LightBlockEn.Name = "label_LightBlockEn";
            this.label_LightBlockEn.Size = new System.Drawing.Size(119, 20);
            this.label_LightBlockEn.TabIndex = 220;
            this.label_LightBlockEn.Text = "亮块使能：";
            // 
            // label_PreliminarySolutionGrade
            // 
            this.label_PreliminarySolutionGrade.AutoEllipsis = true;
            this.label_PreliminarySolutionGrade.Location = new System.Drawing.Point(17, 140);
            this.label_PreliminarySolutionGrade.Name = "label_PreliminarySolutionGrade";
            this.label_PreliminarySolutionGrade.Size = new System.Drawing.Size(119, 20);
            this.label_PreliminarySolutionGrade.TabIndex = 219;
            this.label_PreliminarySolutionGrade.Text = "预解耦合：";
            // 
            // label_DarkBlockGrade
            // 
            this.label_DarkBlockGrade.AutoEllipsis = true;
            this.label_DarkBlockGrade.Location = new System.Drawing.Point(17, 113);
            this.label_DarkBlockGrade.Name = "label_DarkBlockGrade";
            this.label_DarkBlockGrade.Size = new System.Drawing.Size(119, 20);
            this.label_DarkBlockGrade.TabIndex = 218;
            this.label_DarkBlockGrade.Text = "暗块耦合等级：";
            // 
            // label_DarkBlockEn
            // 
            this.label_DarkBlockEn.AutoEllipsis = true;
            this.label_DarkBlockEn.Location = new System.Drawing.Point(17, 83);
            this.label_DarkBlockEn.Name = "label_DarkBlockEn";
            this.label_DarkBlockEn.Size = new System.Drawing.Size(119, 20);
            this.label_DarkBlockEn.TabIndex = 217;
            this.label_DarkBlockEn.Text = "暗块使能：";
            // 
            // label_ShadowEhancedModeEn
            // 
            this.label_ShadowEhancedModeEn.AutoEllipsis = true;
            this.label_ShadowEhancedModeEn.Location = new System.Drawing.Point(17, 56);
            this.label_ShadowEhancedModeEn.Name = "label_ShadowEhancedModeEn";
            this.label_ShadowEhancedModeEn.Size = new System.Drawing.Size(119, 20);
            this.label_ShadowEhancedModeEn.TabIndex = 216;
            this.label_ShadowEhancedModeEn.Text = "消影增强：";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(17, 29);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(119, 20);
            this.label_ShadowEliminationLevel1.TabIndex = 215;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(163, 3);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 212;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(326, 3);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 213;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(485, 3);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 214;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_OpenTestGradeB
            // 
            this.numericUpDown_OpenTestGradeB.Location = new System.Drawing.Point(487, 499);
            this.numericUpDown_OpenTestGradeB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenTestGradeB.Name = "numericUpDown_OpenTestGradeB";
            this.numericUpDown_OpenTestGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenTestGradeB.TabIndex = 103;
            // 
            // label_OpenTestGrade
            // 
            this.label_OpenTestGrade.AutoEllipsis = true;
            this.label_OpenTestGrade.Location = new System.Drawing.Point(17, 503);
            this.label_OpenTestGrade.Name = "label_OpenTestGrade";
            this.label_OpenTestGrade.Size = new System.Drawing.Size(119, 20);
            this.label_OpenTestGrade.TabIndex = 100;
            this.label_OpenTestGrade.Text = "开路侦测等级：";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(327, 553);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // numericUpDown_OpenTestGradeG
            // 
            this.numericUpDown_OpenTestGradeG.Location = new System.Drawing.Point(328, 499);
            this.numericUpDown_OpenTestGradeG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenTestGradeG.Name = "numericUpDown_OpenTestGradeG";
            this.numericUpDown_OpenTestGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenTestGradeG.TabIndex = 102;
            // 
            // numericUpDown_OpenTestGradeR
            // 
            this.numericUpDown_OpenTestGradeR.Location = new System.Drawing.Point(163, 499);
            this.numericUpDown_OpenTestGradeR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OpenTestGradeR.Name = "numericUpDown_OpenTestGradeR";
            this.numericUpDown_OpenTestGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenTestGradeR.TabIndex = 101;
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(426, 559);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(146, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(22, 593);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 203;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(331, 594);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 205;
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(468, 594);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 204;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // UC_RT5967Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_RT5967Extend";
            this.Size = new System.Drawing.Size(1270, 644);
            this.Load += new System.EventHandler(this.UC_RT5967Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MoveingGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MoveingGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MoveingGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortTestGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergySaveGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergySaveGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnergySaveGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayHighRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationModeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationModeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationModeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DecouplingIntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DecouplingIntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DecouplingIntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightBlockGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightBlockGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightBlockGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreliminarySolutionGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreliminarySolutionGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreliminarySolutionGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenTestGradeR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestGradeB;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_OpenTestGrade;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenTestGradeR;
        private UC_ChipExtendReg uC_ChipExtendRegThird;
        private UC_ChipExtendReg uC_ChipExtendRegSecond;
        private UC_ChipExtendReg uC_ChipExtendRegFirst;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private UC_ChipExtendReg uC_ChipExtendRegFifth;
        private UC_ChipExtendReg uC_ChipExtendRegFourth;
        private System.Windows.Forms.Label label_OptimizationGradient;
        private System.Windows.Forms.Label label_compensationLoevel;
        private System.Windows.Forms.Label label_compensateMode;
        private System.Windows.Forms.Label label_DecouplingIntensity;
        private System.Windows.Forms.Label label_LightBlockGrade;
        private System.Windows.Forms.Label label_LightBlockEn;
        private System.Windows.Forms.Label label_PreliminarySolutionGrade;
        private System.Windows.Forms.Label label_DarkBlockGrade;
        private System.Windows.Forms.Label label_DarkBlockEn;
        private System.Windows.Forms.Label label_ShadowEhancedModeEn;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortTestGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortTestGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortTestGradeR;
        private System.Windows.Forms.CheckBox checkBox_BestEnergySave;
        private System.Windows.Forms.CheckBox checkBox_ScreenDarkEnergySave;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnergySaveGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnergySaveGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnergySaveGradeR;
        private System.Windows.Forms.CheckBox checkBox_AutoEnergySaveB;
        private System.Windows.Forms.CheckBox checkBox_AutoEnergySaveG;
        private System.Windows.Forms.CheckBox checkBox_AutoEnergySaveR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayHighRef;
        private System.Windows.Forms.CheckBox checkBox_OptimizationGradient;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensationGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensationGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensationGradeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensationModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensationModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensationModeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_DecouplingIntensityB;
        private System.Windows.Forms.NumericUpDown numericUpDown_DecouplingIntensityG;
        private System.Windows.Forms.NumericUpDown numericUpDown_DecouplingIntensityR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LightBlockGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LightBlockGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LightBlockGradeR;
        private System.Windows.Forms.CheckBox checkBox_LightBlockEnB;
        private System.Windows.Forms.CheckBox checkBox_LightBlockEnG;
        private System.Windows.Forms.CheckBox checkBox_LightBlockEnR;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreliminarySolutionGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreliminarySolutionGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreliminarySolutionGradeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockGradeR;
        private System.Windows.Forms.CheckBox checkBox_DarkBlockEnB;
        private System.Windows.Forms.CheckBox checkBox_DarkBlockEnG;
        private System.Windows.Forms.CheckBox checkBox_DarkBlockEnR;
        private System.Windows.Forms.CheckBox checkBox_BlankEnhanceB;
        private System.Windows.Forms.CheckBox checkBox_BlankEnhanceG;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingGradeR;
        private System.Windows.Forms.CheckBox checkBox_BlankEnhanceR;
        private System.Windows.Forms.Label label_ShortDetectionLevel;
        private System.Windows.Forms.Label label_BadPointMode;
        private System.Windows.Forms.Label label_DynamicEnergySaving;
        private System.Windows.Forms.Label label_EnergySaveGrade;
        private System.Windows.Forms.Label label_PwmSavePd;
        private System.Windows.Forms.Label label_LowGrayHighRef;
        private Nova.Control.ComboBoxWithTooltip comBox_BadPointMode;
        private System.Windows.Forms.Label label_BestEnergySave;
        private System.Windows.Forms.NumericUpDown numericUpDown_MoveingGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_MoveingGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_MoveingGradeR;
        private System.Windows.Forms.Label label_MoveingGrade;
    }
}
