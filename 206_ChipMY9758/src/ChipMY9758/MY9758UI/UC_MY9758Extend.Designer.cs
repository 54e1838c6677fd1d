namespace ChipMY9758.MY9758UI
{
    partial class UC_MY9758Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Param = new System.Windows.Forms.Panel();
            this.comboBox__GCKDoubFrequency = new System.Windows.Forms.ComboBox();
            this.label_GCKDoubFrequency = new System.Windows.Forms.Label();
            this.numericUpDown_BDetectionPosition = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDetectionPosition = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDetectionPosition = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BFineTuning_3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFineTuning_3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFineTuning_3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BFineTuning_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFineTuning_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFineTuning_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BFineTuning_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFineTuning_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFineTuning_1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingStrengthen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingStrengthen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingStrengthen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCompensation_fine = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCompensation_fine = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCompensation_fine = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCompensation_crude = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCompensation_crude = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCompensation_crude = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BFirstCompensate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstCompensate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFirstCompensate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BSquareGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GSquareGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RSquareGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BDownVanishingShadow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDownVanishingShadow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDownVanishingShadow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTimeSharing = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTimeSharing = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTimeSharing = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BConductionMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GConductionMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RConductionMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetB3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetG3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetR3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetB2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetG2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetR2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetB1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetG1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentSetR1 = new System.Windows.Forms.NumericUpDown();
            this.comboBox_ScanningSequence = new System.Windows.Forms.ComboBox();
            this.comboBox_BlackEnergySaving = new System.Windows.Forms.ComboBox();
            this.comboBox_CrossEliminate = new System.Windows.Forms.ComboBox();
            this.label_FineTuning_3 = new System.Windows.Forms.Label();
            this.label_ScanningSequence = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox_DCLKMode = new System.Windows.Forms.ComboBox();
            this.label_DCLKMode = new System.Windows.Forms.Label();
            this.numericUpDown_CompensationCapacity = new System.Windows.Forms.NumericUpDown();
            this.label_CompensationCapacity = new System.Windows.Forms.Label();
            this.numericUpDown_CompensationMode = new System.Windows.Forms.NumericUpDown();
            this.label_compensationModeT = new System.Windows.Forms.Label();
            this.label_CompensateTime = new System.Windows.Forms.Label();
            this.numericUpDown_CompensateTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_UpVanishingShadow = new System.Windows.Forms.NumericUpDown();
            this.label_UpVanishingShadow = new System.Windows.Forms.Label();
            this.numericUpDown_UplinkMode = new System.Windows.Forms.NumericUpDown();
            this.label_UplinkMode = new System.Windows.Forms.Label();
            this.label_VanishingShadowTime = new System.Windows.Forms.Label();
            this.numericUpDown_VanishingShadowTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NonIntegerGrayScale = new System.Windows.Forms.NumericUpDown();
            this.label_NonIntegerGrayScale = new System.Windows.Forms.Label();
            this.numericUpDown_GrayScaleUpgrade = new System.Windows.Forms.NumericUpDown();
            this.label_GrayScaleUpgrade = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DynamicEnergySaving = new System.Windows.Forms.NumericUpDown();
            this.label_DynamicEnergySaving = new System.Windows.Forms.Label();
            this.label_BlackEnergySaving = new System.Windows.Forms.Label();
            this.label_DetectionPosition = new System.Windows.Forms.Label();
            this.label_FineTuning_1 = new System.Windows.Forms.Label();
            this.label_CouplingStrengthen = new System.Windows.Forms.Label();
            this.label_CouplingOptimization = new System.Windows.Forms.Label();
            this.label_SquareGhost = new System.Windows.Forms.Label();
            this.label_TimeSharing = new System.Windows.Forms.Label();
            this.label_ConductionMode = new System.Windows.Forms.Label();
            this.label_CrossEliminate = new System.Windows.Forms.Label();
            this.lb_FineTuning_2 = new System.Windows.Forms.Label();
            this.lbNextGhostAbatement = new System.Windows.Forms.Label();
            this.lbCompensation_fine = new System.Windows.Forms.Label();
            this.lbFirstScanCompensation = new System.Windows.Forms.Label();
            this.lbLowGrayscaleCompensation = new System.Windows.Forms.Label();
            this.lbCurrentSet3 = new System.Windows.Forms.Label();
            this.lbCurrentSet2 = new System.Windows.Forms.Label();
            this.lbCurrentSet1 = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegSixth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFifth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFourth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Normal.SuspendLayout();
            this.panel_Param.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDetectionPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDetectionPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDetectionPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFineTuning_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFineTuning_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFineTuning_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFineTuning_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFineTuning_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFineTuning_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFineTuning_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFineTuning_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFineTuning_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingStrengthen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingStrengthen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingStrengthen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompensation_fine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompensation_fine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompensation_fine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompensation_crude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompensation_crude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompensation_crude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstCompensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstCompensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstCompensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSquareGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSquareGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSquareGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDownVanishingShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDownVanishingShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDownVanishingShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTimeSharing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTimeSharing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTimeSharing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BConductionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GConductionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RConductionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetB3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetG3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetR3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetG1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationCapacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UpVanishingShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UplinkMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VanishingShadowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NonIntegerGrayScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayScaleUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DynamicEnergySaving)).BeginInit();
            this.panel_expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.panel_Param);
            this.panel_Normal.Location = new System.Drawing.Point(3, 3);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(654, 612);
            this.panel_Normal.TabIndex = 215;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(8, 461);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(627, 149);
            this.uC_ChipCurrentGain1.TabIndex = 209;
            // 
            // panel_Param
            // 
            this.panel_Param.AutoScroll = true;
            this.panel_Param.Controls.Add(this.comboBox__GCKDoubFrequency);
            this.panel_Param.Controls.Add(this.label_GCKDoubFrequency);
            this.panel_Param.Controls.Add(this.numericUpDown_BDetectionPosition);
            this.panel_Param.Controls.Add(this.numericUpDown_GDetectionPosition);
            this.panel_Param.Controls.Add(this.numericUpDown_RDetectionPosition);
            this.panel_Param.Controls.Add(this.numericUpDown_BFineTuning_3);
            this.panel_Param.Controls.Add(this.numericUpDown_GFineTuning_3);
            this.panel_Param.Controls.Add(this.numericUpDown_RFineTuning_3);
            this.panel_Param.Controls.Add(this.numericUpDown_BFineTuning_2);
            this.panel_Param.Controls.Add(this.numericUpDown_GFineTuning_2);
            this.panel_Param.Controls.Add(this.numericUpDown_RFineTuning_2);
            this.panel_Param.Controls.Add(this.numericUpDown_BFineTuning_1);
            this.panel_Param.Controls.Add(this.numericUpDown_GFineTuning_1);
            this.panel_Param.Controls.Add(this.numericUpDown_RFineTuning_1);
            this.panel_Param.Controls.Add(this.numericUpDown_BCouplingStrengthen);
            this.panel_Param.Controls.Add(this.numericUpDown_GCouplingStrengthen);
            this.panel_Param.Controls.Add(this.numericUpDown_RCouplingStrengthen);
            this.panel_Param.Controls.Add(this.numericUpDown_BCouplingOptimization);
            this.panel_Param.Controls.Add(this.numericUpDown_GCouplingOptimization);
            this.panel_Param.Controls.Add(this.numericUpDown_RCouplingOptimization);
            this.panel_Param.Controls.Add(this.numericUpDown_BCompensation_fine);
            this.panel_Param.Controls.Add(this.numericUpDown_GCompensation_fine);
            this.panel_Param.Controls.Add(this.numericUpDown_RCompensation_fine);
            this.panel_Param.Controls.Add(this.numericUpDown_BCompensation_crude);
            this.panel_Param.Controls.Add(this.numericUpDown_GCompensation_crude);
            this.panel_Param.Controls.Add(this.numericUpDown_RCompensation_crude);
            this.panel_Param.Controls.Add(this.numericUpDown_BFirstCompensate);
            this.panel_Param.Controls.Add(this.numericUpDown_GFirstCompensate);
            this.panel_Param.Controls.Add(this.numericUpDown_RFirstCompensate);
            this.panel_Param.Controls.Add(this.numericUpDown_BSquareGhost);
            this.panel_Param.Controls.Add(this.numericUpDown_GSquareGhost);
            this.panel_Param.Controls.Add(this.numericUpDown_RSquareGhost);
            this.panel_Param.Controls.Add(this.numericUpDown_BDownVanishingShadow);
            this.panel_Param.Controls.Add(this.numericUpDown_GDownVanishingShadow);
            this.panel_Param.Controls.Add(this.numericUpDown_RDownVanishingShadow);
            this.panel_Param.Controls.Add(this.numericUpDown_BTimeSharing);
            this.panel_Param.Controls.Add(this.numericUpDown_GTimeSharing);
            this.panel_Param.Controls.Add(this.numericUpDown_RTimeSharing);
            this.panel_Param.Controls.Add(this.numericUpDown_BConductionMode);
            this.panel_Param.Controls.Add(this.numericUpDown_GConductionMode);
            this.panel_Param.Controls.Add(this.numericUpDown_RConductionMode);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetB3);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetG3);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetR3);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetB2);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetG2);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetR2);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetB1);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetG1);
            this.panel_Param.Controls.Add(this.numericUpDown_CurrentSetR1);
            this.panel_Param.Controls.Add(this.comboBox_ScanningSequence);
            this.panel_Param.Controls.Add(this.comboBox_BlackEnergySaving);
            this.panel_Param.Controls.Add(this.comboBox_CrossEliminate);
            this.panel_Param.Controls.Add(this.label_FineTuning_3);
            this.panel_Param.Controls.Add(this.label_ScanningSequence);
            this.panel_Param.Controls.Add(this.label22);
            this.panel_Param.Controls.Add(this.comboBox_DCLKMode);
            this.panel_Param.Controls.Add(this.label_DCLKMode);
            this.panel_Param.Controls.Add(this.numericUpDown_CompensationCapacity);
            this.panel_Param.Controls.Add(this.label_CompensationCapacity);
            this.panel_Param.Controls.Add(this.numericUpDown_CompensationMode);
            this.panel_Param.Controls.Add(this.label_compensationModeT);
            this.panel_Param.Controls.Add(this.label_CompensateTime);
            this.panel_Param.Controls.Add(this.numericUpDown_CompensateTime);
            this.panel_Param.Controls.Add(this.numericUpDown_UpVanishingShadow);
            this.panel_Param.Controls.Add(this.label_UpVanishingShadow);
            this.panel_Param.Controls.Add(this.numericUpDown_UplinkMode);
            this.panel_Param.Controls.Add(this.label_UplinkMode);
            this.panel_Param.Controls.Add(this.label_VanishingShadowTime);
            this.panel_Param.Controls.Add(this.numericUpDown_VanishingShadowTime);
            this.panel_Param.Controls.Add(this.numericUpDown_NonIntegerGrayScale);
            this.panel_Param.Controls.Add(this.label_NonIntegerGrayScale);
            this.panel_Param.Controls.Add(this.numericUpDown_GrayScaleUpgrade);
            this.panel_Param.Controls.Add(this.label_GrayScaleUpgrade);
            this.panel_Param.Controls.Add(this.label_LowAshUniformity);
            this.panel_Param.Controls.Add(this.numericUpDown_LowAshUniformity);
            this.panel_Param.Controls.Add(this.numericUpDown_DynamicEnergySaving);
            this.panel_Param.Controls.Add(this.label_DynamicEnergySaving);
            this.panel_Param.Controls.Add(this.label_BlackEnergySaving);
            this.panel_Param.Controls.Add(this.label_DetectionPosition);
            this.panel_Param.Controls.Add(this.label_FineTuning_1);
            this.panel_Param.Controls.Add(this.label_CouplingStrengthen);
            this.panel_Param.Controls.Add(this.label_CouplingOptimization);
            this.panel_Param.Controls.Add(this.label_SquareGhost);
            this.panel_Param.Controls.Add(this.label_TimeSharing);
            this.panel_Param.Controls.Add(this.label_ConductionMode);
            this.panel_Param.Controls.Add(this.label_CrossEliminate);
            this.panel_Param.Controls.Add(this.lb_FineTuning_2);
            this.panel_Param.Controls.Add(this.lbNextGhostAbatement);
            this.panel_Param.Controls.Add(this.lbCompensation_fine);
            this.panel_Param.Controls.Add(this.lbFirstScanCompensation);
            this.panel_Param.Controls.Add(this.lbLowGrayscaleCompensation);
            this.panel_Param.Controls.Add(this.lbCurrentSet3);
            this.panel_Param.Controls.Add(this.lbCurrentSet2);
            this.panel_Param.Controls.Add(this.lbCurrentSet1);
            this.panel_Param.Controls.Add(this.label_redChip);
            this.panel_Param.Controls.Add(this.label_greenChip);
            this.panel_Param.Controls.Add(this.label_blueChip);
            this.panel_Param.Location = new System.Drawing.Point(8, 3);
            this.panel_Param.Name = "panel_Param";
            this.panel_Param.Size = new System.Drawing.Size(627, 454);
            this.panel_Param.TabIndex = 203;
            // 
            // comboBox__GCKDoubFrequency
            // 
            this.comboBox__GCKDoubFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox__GCKDoubFrequency.FormattingEnabled = true;
            this.comboBox__GCKDoubFrequency.Location = new System.Drawing.Point(515, 572);
            this.comboBox__GCKDoubFrequency.Name = "comboBox__GCKDoubFrequency";
            this.comboBox__GCKDoubFrequency.Size = new System.Drawing.Size(80, 20);
            this.comboBox__GCKDoubFrequency.TabIndex = 338;
            // 
            // label_GCKDoubFrequency
            // 
            this.label_GCKDoubFrequency.AutoEllipsis = true;
            this.label_GCKDoubFrequency.Location = new System.Drawing.Point(429, 577);
            this.label_GCKDoubFrequency.Name = "label_GCKDoubFrequency";
            this.label_GCKDoubFrequency.Size = new System.Drawing.Size(80, 12);
            this.label_GCKDoubFrequency.TabIndex = 337;
            this.label_GCKDoubFrequency.Text = "GCLK倍频：";
            // 
            // numericUpDown_BDetectionPosition
            // 
            this.numericUpDown_BDetectionPosition.Location = new System.Drawing.Point(463, 418);
            this.numericUpDown_BDetectionPosition.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BDetectionPosition.Name = "numericUpDown_BDetectionPosition";
            this.numericUpDown_BDetectionPosition.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BDetectionPosition.TabIndex = 336;
            // 
            // numericUpDown_GDetectionPosition
            // 
            this.numericUpDown_GDetectionPosition.Location = new System.Drawing.Point(337, 418);
            this.numericUpDown_GDetectionPosition.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GDetectionPosition.Name = "numericUpDown_GDetectionPosition";
            this.numericUpDown_GDetectionPosition.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GDetectionPosition.TabIndex = 335;
            // 
            // numericUpDown_RDetectionPosition
            // 
            this.numericUpDown_RDetectionPosition.Location = new System.Drawing.Point(201, 418);
            this.numericUpDown_RDetectionPosition.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RDetectionPosition.Name = "numericUpDown_RDetectionPosition";
            this.numericUpDown_RDetectionPosition.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RDetectionPosition.TabIndex = 334;
            // 
            // numericUpDown_BFineTuning_3
            // 
            this.numericUpDown_BFineTuning_3.Location = new System.Drawing.Point(463, 391);
            this.numericUpDown_BFineTuning_3.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BFineTuning_3.Name = "numericUpDown_BFineTuning_3";
            this.numericUpDown_BFineTuning_3.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BFineTuning_3.TabIndex = 333;
            // 
            // numericUpDown_GFineTuning_3
            // 
            this.numericUpDown_GFineTuning_3.Location = new System.Drawing.Point(337, 391);
            this.numericUpDown_GFineTuning_3.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GFineTuning_3.Name = "numericUpDown_GFineTuning_3";
            this.numericUpDown_GFineTuning_3.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GFineTuning_3.TabIndex = 332;
            // 
            // numericUpDown_RFineTuning_3
            // 
            this.numericUpDown_RFineTuning_3.Location = new System.Drawing.Point(201, 391);
            this.numericUpDown_RFineTuning_3.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RFineTuning_3.Name = "numericUpDown_RFineTuning_3";
            this.numericUpDown_RFineTuning_3.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RFineTuning_3.TabIndex = 331;
            // 
            // numericUpDown_BFineTuning_2
            // 
            this.numericUpDown_BFineTuning_2.Location = new System.Drawing.Point(463, 365);
            this.numericUpDown_BFineTuning_2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BFineTuning_2.Name = "numericUpDown_BFineTuning_2";
            this.numericUpDown_BFineTuning_2.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BFineTuning_2.TabIndex = 330;
            // 
            // numericUpDown_GFineTuning_2
            // 
            this.numericUpDown_GFineTuning_2.Location = new System.Drawing.Point(337, 365);
            this.numericUpDown_GFineTuning_2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GFineTuning_2.Name = "numericUpDown_GFineTuning_2";
            this.numericUpDown_GFineTuning_2.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GFineTuning_2.TabIndex = 329;
            // 
            // numericUpDown_RFineTuning_2
            // 
            this.numericUpDown_RFineTuning_2.Location = new System.Drawing.Point(201, 364);
            this.numericUpDown_RFineTuning_2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RFineTuning_2.Name = "numericUpDown_RFineTuning_2";
            this.numericUpDown_RFineTuning_2.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RFineTuning_2.TabIndex = 328;
            // 
            // numericUpDown_BFineTuning_1
            // 
            this.numericUpDown_BFineTuning_1.Location = new System.Drawing.Point(463, 337);
            this.numericUpDown_BFineTuning_1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BFineTuning_1.Name = "numericUpDown_BFineTuning_1";
            this.numericUpDown_BFineTuning_1.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BFineTuning_1.TabIndex = 327;
            // 
            // numericUpDown_GFineTuning_1
            // 
            this.numericUpDown_GFineTuning_1.Location = new System.Drawing.Point(337, 337);
            this.numericUpDown_GFineTuning_1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GFineTuning_1.Name = "numericUpDown_GFineTuning_1";
            this.numericUpDown_GFineTuning_1.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GFineTuning_1.TabIndex = 326;
            // 
            // numericUpDown_RFineTuning_1
            // 
            this.numericUpDown_RFineTuning_1.Location = new System.Drawing.Point(201, 337);
            this.numericUpDown_RFineTuning_1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RFineTuning_1.Name = "numericUpDown_RFineTuning_1";
            this.numericUpDown_RFineTuning_1.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RFineTuning_1.TabIndex = 325;
            // 
            // numericUpDown_BCouplingStrengthen
            // 
            this.numericUpDown_BCouplingStrengthen.Location = new System.Drawing.Point(463, 312);
            this.numericUpDown_BCouplingStrengthen.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BCouplingStrengthen.Name = "numericUpDown_BCouplingStrengthen";
            this.numericUpDown_BCouplingStrengthen.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BCouplingStrengthen.TabIndex = 324;
            // 
            // numericUpDown_GCouplingStrengthen
            // 
            this.numericUpDown_GCouplingStrengthen.Location = new System.Drawing.Point(337, 312);
            this.numericUpDown_GCouplingStrengthen.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GCouplingStrengthen.Name = "numericUpDown_GCouplingStrengthen";
            this.numericUpDown_GCouplingStrengthen.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GCouplingStrengthen.TabIndex = 323;
            // 
            // numericUpDown_RCouplingStrengthen
            // 
            this.numericUpDown_RCouplingStrengthen.Location = new System.Drawing.Point(201, 312);
            this.numericUpDown_RCouplingStrengthen.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RCouplingStrengthen.Name = "numericUpDown_RCouplingStrengthen";
            this.numericUpDown_RCouplingStrengthen.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RCouplingStrengthen.TabIndex = 322;
            // 
            // numericUpDown_BCouplingOptimization
            // 
            this.numericUpDown_BCouplingOptimization.Location = new System.Drawing.Point(463, 287);
            this.numericUpDown_BCouplingOptimization.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimization.Name = "numericUpDown_BCouplingOptimization";
            this.numericUpDown_BCouplingOptimization.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BCouplingOptimization.TabIndex = 321;
            // 
            // numericUpDown_GCouplingOptimization
            // 
            this.numericUpDown_GCouplingOptimization.Location = new System.Drawing.Point(337, 287);
            this.numericUpDown_GCouplingOptimization.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimization.Name = "numericUpDown_GCouplingOptimization";
            this.numericUpDown_GCouplingOptimization.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GCouplingOptimization.TabIndex = 320;
            // 
            // numericUpDown_RCouplingOptimization
            // 
            this.numericUpDown_RCouplingOptimization.Location = new System.Drawing.Point(201, 286);
            this.numericUpDown_RCouplingOptimization.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimization.Name = "numericUpDown_RCouplingOptimization";
            this.numericUpDown_RCouplingOptimization.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RCouplingOptimization.TabIndex = 319;
            // 
            // numericUpDown_BCompensation_fine
            // 
            this.numericUpDown_BCompensation_fine.Location = new System.Drawing.Point(463, 263);
            this.numericUpDown_BCompensation_fine.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BCompensation_fine.Name = "numericUpDown_BCompensation_fine";
            this.numericUpDown_BCompensation_fine.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BCompensation_fine.TabIndex = 318;
            // 
            // numericUpDown_GCompensation_fine
            // 
            this.numericUpDown_GCompensation_fine.Location = new System.Drawing.Point(337, 263);
            this.numericUpDown_GCompensation_fine.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GCompensation_fine.Name = "numericUpDown_GCompensation_fine";
            this.numericUpDown_GCompensation_fine.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GCompensation_fine.TabIndex = 317;
            // 
            // numericUpDown_RCompensation_fine
            // 
            this.numericUpDown_RCompensation_fine.Location = new System.Drawing.Point(201, 262);
            this.numericUpDown_RCompensation_fine.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RCompensation_fine.Name = "numericUpDown_RCompensation_fine";
            this.numericUpDown_RCompensation_fine.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RCompensation_fine.TabIndex = 316;
            // 
            // numericUpDown_BCompensation_crude
            // 
            this.numericUpDown_BCompensation_crude.Location = new System.Drawing.Point(463, 239);
            this.numericUpDown_BCompensation_crude.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BCompensation_crude.Name = "numericUpDown_BCompensation_crude";
            this.numericUpDown_BCompensation_crude.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BCompensation_crude.TabIndex = 315;
            // 
            // numericUpDown_GCompensation_crude
            // 
            this.numericUpDown_GCompensation_crude.Location = new System.Drawing.Point(337, 239);
            this.numericUpDown_GCompensation_crude.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GCompensation_crude.Name = "numericUpDown_GCompensation_crude";
            this.numericUpDown_GCompensation_crude.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GCompensation_crude.TabIndex = 314;
            // 
            // numericUpDown_RCompensation_crude
            // 
            this.numericUpDown_RCompensation_crude.Location = new System.Drawing.Point(201, 238);
            this.numericUpDown_RCompensation_crude.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RCompensation_crude.Name = "numericUpDown_RCompensation_crude";
            this.numericUpDown_RCompensation_crude.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RCompensation_crude.TabIndex = 313;
            // 
            // numericUpDown_BFirstCompensate
            // 
            this.numericUpDown_BFirstCompensate.Location = new System.Drawing.Point(463, 212);
            this.numericUpDown_BFirstCompensate.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_BFirstCompensate.Name = "numericUpDown_BFirstCompensate";
            this.numericUpDown_BFirstCompensate.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BFirstCompensate.TabIndex = 312;
            // 
            // numericUpDown_GFirstCompensate
            // 
            this.numericUpDown_GFirstCompensate.Location = new System.Drawing.Point(337, 212);
            this.numericUpDown_GFirstCompensate.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_GFirstCompensate.Name = "numericUpDown_GFirstCompensate";
            this.numericUpDown_GFirstCompensate.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GFirstCompensate.TabIndex = 311;
            // 
            // numericUpDown_RFirstCompensate
            // 
            this.numericUpDown_RFirstCompensate.Location = new System.Drawing.Point(201, 211);
            this.numericUpDown_RFirstCompensate.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_RFirstCompensate.Name = "numericUpDown_RFirstCompensate";
            this.numericUpDown_RFirstCompensate.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RFirstCompensate.TabIndex = 310;
            // 
            // numericUpDown_BSquareGhost
            // 
            this.numericUpDown_BSquareGhost.Location = new System.Drawing.Point(463, 186);
            this.numericUpDown_BSquareGhost.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BSquareGhost.Name = "numericUpDown_BSquareGhost";
            this.numericUpDown_BSquareGhost.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BSquareGhost.TabIndex = 309;
            // 
            // numericUpDown_GSquareGhost
            // 
            this.numericUpDown_GSquareGhost.Location = new System.Drawing.Point(337, 186);
            this.numericUpDown_GSquareGhost.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GSquareGhost.Name = "numericUpDown_GSquareGhost";
            this.numericUpDown_GSquareGhost.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GSquareGhost.TabIndex = 308;
            // 
            // numericUpDown_RSquareGhost
            // 
            this.numericUpDown_RSquareGhost.Location = new System.Drawing.Point(201, 186);
            this.numericUpDown_RSquareGhost.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RSquareGhost.Name = "numericUpDown_RSquareGhost";
            this.numericUpDown_RSquareGhost.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RSquareGhost.TabIndex = 307;
            // 
            // numericUpDown_BDownVanishingShadow
            // 
            this.numericUpDown_BDownVanishingShadow.Location = new System.Drawing.Point(463, 161);
            this.numericUpDown_BDownVanishingShadow.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BDownVanishingShadow.Name = "numericUpDown_BDownVanishingShadow";
            this.numericUpDown_BDownVanishingShadow.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BDownVanishingShadow.TabIndex = 306;
            // 
            // numericUpDown_GDownVanishingShadow
            // 
            this.numericUpDown_GDownVanishingShadow.Location = new System.Drawing.Point(337, 161);
            this.numericUpDown_GDownVanishingShadow.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GDownVanishingShadow.Name = "numericUpDown_GDownVanishingShadow";
            this.numericUpDown_GDownVanishingShadow.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GDownVanishingShadow.TabIndex = 305;
            // 
            // numericUpDown_RDownVanishingShadow
            // 
            this.numericUpDown_RDownVanishingShadow.Location = new System.Drawing.Point(201, 160);
            this.numericUpDown_RDownVanishingShadow.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RDownVanishingShadow.Name = "numericUpDown_RDownVanishingShadow";
            this.numericUpDown_RDownVanishingShadow.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RDownVanishingShadow.TabIndex = 304;
            // 
            // numericUpDown_BTimeSharing
            // 
            this.numericUpDown_BTimeSharing.Location = new System.Drawing.Point(463, 135);
            this.numericUpDown_BTimeSharing.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BTimeSharing.Name = "numericUpDown_BTimeSharing";
            this.numericUpDown_BTimeSharing.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BTimeSharing.TabIndex = 303;
            // 
            // numericUpDown_GTimeSharing
            // 
            this.numericUpDown_GTimeSharing.Location = new System.Drawing.Point(337, 135);
            this.numericUpDown_GTimeSharing.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GTimeSharing.Name = "numericUpDown_GTimeSharing";
            this.numericUpDown_GTimeSharing.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GTimeSharing.TabIndex = 302;
            // 
            // numericUpDown_RTimeSharing
            // 
            this.numericUpDown_RTimeSharing.Location = new System.Drawing.Point(201, 134);
            this.numericUpDown_RTimeSharing.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RTimeSharing.Name = "numericUpDown_RTimeSharing";
            this.numericUpDown_RTimeSharing.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RTimeSharing.TabIndex = 301;
            // 
            // numericUpDown_BConductionMode
            // 
            this.numericUpDown_BConductionMode.Location = new System.Drawing.Point(463, 110);
            this.numericUpDown_BConductionMode.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BConductionMode.Name = "numericUpDown_BConductionMode";
            this.numericUpDown_BConductionMode.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_BConductionMode.TabIndex = 300;
            // 
            // numericUpDown_GConductionMode
            // 
            this.numericUpDown_GConductionMode.Location = new System.Drawing.Point(337, 110);
            this.numericUpDown_GConductionMode.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GConductionMode.Name = "numericUpDown_GConductionMode";
            this.numericUpDown_GConductionMode.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GConductionMode.TabIndex = 299;
            // 
            // numericUpDown_RConductionMode
            // 
            this.numericUpDown_RConductionMode.Location = new System.Drawing.Point(201, 110);
            this.numericUpDown_RConductionMode.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RConductionMode.Name = "numericUpDown_RConductionMode";
            this.numericUpDown_RConductionMode.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_RConductionMode.TabIndex = 298;
            // 
            // numericUpDown_CurrentSetB3
            // 
            this.numericUpDown_CurrentSetB3.Location = new System.Drawing.Point(463, 83);
            this.numericUpDown_CurrentSetB3.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetB3.Name = "numericUpDown_CurrentSetB3";
            this.numericUpDown_CurrentSetB3.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetB3.TabIndex = 297;
            // 
            // numericUpDown_CurrentSetG3
            // 
            this.numericUpDown_CurrentSetG3.Location = new System.Drawing.Point(337, 83);
            this.numericUpDown_CurrentSetG3.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetG3.Name = "numericUpDown_CurrentSetG3";
            this.numericUpDown_CurrentSetG3.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetG3.TabIndex = 296;
            // 
            // numericUpDown_CurrentSetR3
            // 
            this.numericUpDown_CurrentSetR3.Location = new System.Drawing.Point(201, 83);
            this.numericUpDown_CurrentSetR3.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetR3.Name = "numericUpDown_CurrentSetR3";
            this.numericUpDown_CurrentSetR3.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetR3.TabIndex = 295;
            // 
            // numericUpDown_CurrentSetB2
            // 
            this.numericUpDown_CurrentSetB2.Location = new System.Drawing.Point(463, 57);
            this.numericUpDown_CurrentSetB2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetB2.Name = "numericUpDown_CurrentSetB2";
            this.numericUpDown_CurrentSetB2.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetB2.TabIndex = 294;
            // 
            // numericUpDown_CurrentSetG2
            // 
            this.numericUpDown_CurrentSetG2.Location = new System.Drawing.Point(337, 57);
            this.numericUpDown_CurrentSetG2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetG2.Name = "numericUpDown_CurrentSetG2";
            this.numericUpDown_CurrentSetG2.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetG2.TabIndex = 293;
            // 
            // numericUpDown_CurrentSetR2
            // 
            this.numericUpDown_CurrentSetR2.Location = new System.Drawing.Point(201, 57);
            this.numericUpDown_CurrentSetR2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetR2.Name = "numericUpDown_CurrentSetR2";
            this.numericUpDown_CurrentSetR2.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetR2.TabIndex = 292;
            // 
            // numericUpDown_CurrentSetB1
            // 
            this.numericUpDown_CurrentSetB1.Location = new System.Drawing.Point(463, 31);
            this.numericUpDown_CurrentSetB1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetB1.Name = "numericUpDown_CurrentSetB1";
            this.numericUpDown_CurrentSetB1.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetB1.TabIndex = 291;
            // 
            // numericUpDown_CurrentSetG1
            // 
            this.numericUpDown_CurrentSetG1.Location = new System.Drawing.Point(337, 31);
            this.numericUpDown_CurrentSetG1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetG1.Name = "numericUpDown_CurrentSetG1";
            this.numericUpDown_CurrentSetG1.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetG1.TabIndex = 290;
            // 
            // numericUpDown_CurrentSetR1
            // 
            this.numericUpDown_CurrentSetR1.Location = new System.Drawing.Point(201, 31);
            this.numericUpDown_CurrentSetR1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentSetR1.Name = "numericUpDown_CurrentSetR1";
            this.numericUpDown_CurrentSetR1.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CurrentSetR1.TabIndex = 289;
            // 
            // comboBox_ScanningSequence
            // 
            this.comboBox_ScanningSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScanningSequence.FormattingEnabled = true;
            this.comboBox_ScanningSequence.Location = new System.Drawing.Point(304, 571);
            this.comboBox_ScanningSequence.Name = "comboBox_ScanningSequence";
            this.comboBox_ScanningSequence.Size = new System.Drawing.Size(84, 20);
            this.comboBox_ScanningSequence.TabIndex = 288;
            // 
            // comboBox_BlackEnergySaving
            // 
            this.comboBox_BlackEnergySaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackEnergySaving.FormattingEnabled = true;
            this.comboBox_BlackEnergySaving.Location = new System.Drawing.Point(306, 451);
            this.comboBox_BlackEnergySaving.Name = "comboBox_BlackEnergySaving";
            this.comboBox_BlackEnergySaving.Size = new System.Drawing.Size(84, 20);
            this.comboBox_BlackEnergySaving.TabIndex = 287;
            // 
            // comboBox_CrossEliminate
            // 
            this.comboBox_CrossEliminate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CrossEliminate.FormattingEnabled = true;
            this.comboBox_CrossEliminate.Location = new System.Drawing.Point(110, 451);
            this.comboBox_CrossEliminate.Name = "comboBox_CrossEliminate";
            this.comboBox_CrossEliminate.Size = new System.Drawing.Size(84, 20);
            this.comboBox_CrossEliminate.TabIndex = 286;
            // 
            // label_FineTuning_3
            // 
            this.label_FineTuning_3.AutoEllipsis = true;
            this.label_FineTuning_3.Location = new System.Drawing.Point(9, 397);
            this.label_FineTuning_3.Name = "label_FineTuning_3";
            this.label_FineTuning_3.Size = new System.Drawing.Size(137, 12);
            this.label_FineTuning_3.TabIndex = 282;
            this.label_FineTuning_3.Text = "微调3：";
            // 
            // label_ScanningSequence
            // 
            this.label_ScanningSequence.AutoEllipsis = true;
            this.label_ScanningSequence.Location = new System.Drawing.Point(226, 569);
            this.label_ScanningSequence.Name = "label_ScanningSequence";
            this.label_ScanningSequence.Size = new System.Drawing.Size(59, 20);
            this.label_ScanningSequence.TabIndex = 278;
            this.label_ScanningSequence.Text = "扫描顺序:";
            this.label_ScanningSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.AutoEllipsis = true;
            this.label22.Location = new System.Drawing.Point(429, 626);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(97, 10);
            this.label22.TabIndex = 156;
            this.label22.Text = "占位控件";
            this.label22.Visible = false;
            // 
            // comboBox_DCLKMode
            // 
            this.comboBox_DCLKMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DCLKMode.FormattingEnabled = true;
            this.comboBox_DCLKMode.Location = new System.Drawing.Point(110, 571);
            this.comboBox_DCLKMode.Name = "comboBox_DCLKMode";
            this.comboBox_DCLKMode.Size = new System.Drawing.Size(84, 20);
            this.comboBox_DCLKMode.TabIndex = 155;
            // 
            // label_DCLKMode
            // 
            this.label_DCLKMode.AutoEllipsis = true;
            this.label_DCLKMode.Location = new System.Drawing.Point(9, 576);
            this.label_DCLKMode.Name = "label_DCLKMode";
            this.label_DCLKMode.Size = new System.Drawing.Size(97, 12);
            this.label_DCLKMode.TabIndex = 154;
            this.label_DCLKMode.Text = "DCLK模式：";
            // 
            // numericUpDown_CompensationCapacity
            // 
            this.numericUpDown_CompensationCapacity.Location = new System.Drawing.Point(532, 543);
            this.numericUpDown_CompensationCapacity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CompensationCapacity.Name = "numericUpDown_CompensationCapacity";
            this.numericUpDown_CompensationCapacity.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_CompensationCapacity.TabIndex = 152;
            // 
            // label_CompensationCapacity
            // 
            this.label_CompensationCapacity.AutoEllipsis = true;
            this.label_CompensationCapacity.Location = new System.Drawing.Point(429, 549);
            this.label_CompensationCapacity.Name = "label_CompensationCapacity";
            this.label_CompensationCapacity.Size = new System.Drawing.Size(97, 12);
            this.label_CompensationCapacity.TabIndex = 151;
            this.label_CompensationCapacity.Text = "补偿能力：";
            // 
            // numericUpDown_CompensationMode
            // 
            this.numericUpDown_CompensationMode.Location = new System.Drawing.Point(328, 543);
            this.numericUpDown_CompensationMode.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CompensationMode.Name = "numericUpDown_CompensationMode";
            this.numericUpDown_CompensationMode.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_CompensationMode.TabIndex = 150;
            // 
            // label_compensationModeT
            // 
            this.label_compensationModeT.AutoEllipsis = true;
            this.label_compensationModeT.Location = new System.Drawing.Point(225, 549);
            this.label_compensationModeT.Name = "label_compensationModeT";
            this.label_compensationModeT.Size = new System.Drawing.Size(97, 12);
            this.label_compensationModeT.TabIndex = 149;
            this.label_compensationModeT.Text = "补偿模式：";
            // 
            // label_CompensateTime
            // 
            this.label_CompensateTime.AutoEllipsis = true;
            this.label_CompensateTime.Location = new System.Drawing.Point(9, 549);
            this.label_CompensateTime.Name = "label_CompensateTime";
            this.label_CompensateTime.Size = new System.Drawing.Size(97, 12);
            this.label_CompensateTime.TabIndex = 147;
            this.label_CompensateTime.Text = "补偿时间：";
            // 
            // numericUpDown_CompensateTime
            // 
            this.numericUpDown_CompensateTime.Location = new System.Drawing.Point(112, 543);
            this.numericUpDown_CompensateTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_CompensateTime.Name = "numericUpDown_CompensateTime";
            this.numericUpDown_CompensateTime.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_CompensateTime.TabIndex = 148;
            // 
            // numericUpDown_UpVanishingShadow
            // 
            this.numericUpDown_UpVanishingShadow.Location = new System.Drawing.Point(532, 512);
            this.numericUpDown_UpVanishingShadow.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_UpVanishingShadow.Name = "numericUpDown_UpVanishingShadow";
            this.numericUpDown_UpVanishingShadow.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_UpVanishingShadow.TabIndex = 146;
            // 
            // label_UpVanishingShadow
            // 
            this.label_UpVanishingShadow.AutoEllipsis = true;
            this.label_UpVanishingShadow.Location = new System.Drawing.Point(429, 518);
            this.label_UpVanishingShadow.Name = "label_UpVanishingShadow";
            this.label_UpVanishingShadow.Size = new System.Drawing.Size(97, 12);
            this.label_UpVanishingShadow.TabIndex = 145;
            this.label_UpVanishingShadow.Text = "上行消影：";
            // 
            // numericUpDown_UplinkMode
            // 
            this.numericUpDown_UplinkMode.Location = new System.Drawing.Point(328, 512);
            this.numericUpDown_UplinkMode.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_UplinkMode.Name = "numericUpDown_UplinkMode";
            this.numericUpDown_UplinkMode.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_UplinkMode.TabIndex = 144;
            // 
            // label_UplinkMode
            // 
            this.label_UplinkMode.AutoEllipsis = true;
            this.label_UplinkMode.Location = new System.Drawing.Point(225, 518);
            this.label_UplinkMode.Name = "label_UplinkMode";
            this.label_UplinkMode.Size = new System.Drawing.Size(97, 12);
            this.label_UplinkMode.TabIndex = 143;
            this.label_UplinkMode.Text = "上行模式：";
            // 
            // label_VanishingShadowTime
            // 
            this.label_VanishingShadowTime.AutoEllipsis = true;
            this.label_VanishingShadowTime.Location = new System.Drawing.Point(9, 518);
            this.label_VanishingShadowTime.Name = "label_VanishingShadowTime";
            this.label_VanishingShadowTime.Size = new System.Drawing.Size(97, 12);
            this.label_VanishingShadowTime.TabIndex = 141;
            this.label_VanishingShadowTime.Text = "消影时间：";
            // 
            // numericUpDown_VanishingShadowTime
            // 
            this.numericUpDown_VanishingShadowTime.Location = new System.Drawing.Point(112, 512);
            this.numericUpDown_VanishingShadowTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_VanishingShadowTime.Name = "numericUpDown_VanishingShadowTime";
            this.numericUpDown_VanishingShadowTime.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_VanishingShadowTime.TabIndex = 142;
            // 
            // numericUpDown_NonIntegerGrayScale
            // 
            this.numericUpDown_NonIntegerGrayScale.Location = new System.Drawing.Point(532, 482);
            this.numericUpDown_NonIntegerGrayScale.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NonIntegerGrayScale.Name = "numericUpDown_NonIntegerGrayScale";
            this.numericUpDown_NonIntegerGrayScale.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_NonIntegerGrayScale.TabIndex = 140;
            // 
            // label_NonIntegerGrayScale
            // 
            this.label_NonIntegerGrayScale.AutoEllipsis = true;
            this.label_NonIntegerGrayScale.Location = new System.Drawing.Point(429, 488);
            this.label_NonIntegerGrayScale.Name = "label_NonIntegerGrayScale";
            this.label_NonIntegerGrayScale.Size = new System.Drawing.Size(97, 12);
            this.label_NonIntegerGrayScale.TabIndex = 139;
            this.label_NonIntegerGrayScale.Text = "非整数灰阶：";
            // 
            // numericUpDown_GrayScaleUpgrade
            // 
            this.numericUpDown_GrayScaleUpgrade.Location = new System.Drawing.Point(328, 482);
            this.numericUpDown_GrayScaleUpgrade.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GrayScaleUpgrade.Name = "numericUpDown_GrayScaleUpgrade";
            this.numericUpDown_GrayScaleUpgrade.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_GrayScaleUpgrade.TabIndex = 138;
            // 
            // label_GrayScaleUpgrade
            // 
            this.label_GrayScaleUpgrade.AutoEllipsis = true;
            this.label_GrayScaleUpgrade.Location = new System.Drawing.Point(225, 488);
            this.label_GrayScaleUpgrade.Name = "label_GrayScaleUpgrade";
            this.label_GrayScaleUpgrade.Size = new System.Drawing.Size(97, 12);
            this.label_GrayScaleUpgrade.TabIndex = 137;
            this.label_GrayScaleUpgrade.Text = "灰阶提升：";
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(9, 488);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(97, 12);
            this.label_LowAshUniformity.TabIndex = 135;
            this.label_LowAshUniformity.Text = "低灰均匀：";
            // 
            // numericUpDown_LowAshUniformity
            // 
            this.numericUpDown_LowAshUniformity.Location = new System.Drawing.Point(112, 482);
            this.numericUpDown_LowAshUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformity.Name = "numericUpDown_LowAshUniformity";
            this.numericUpDown_LowAshUniformity.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_LowAshUniformity.TabIndex = 136;
            // 
            // numericUpDown_DynamicEnergySaving
            // 
            this.numericUpDown_DynamicEnergySaving.Location = new System.Drawing.Point(532, 451);
            this.numericUpDown_DynamicEnergySaving.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DynamicEnergySaving.Name = "numericUpDown_DynamicEnergySaving";
            this.numericUpDown_DynamicEnergySaving.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_DynamicEnergySaving.TabIndex = 134;
            // 
            // label_DynamicEnergySaving
            // 
            this.label_DynamicEnergySaving.AutoEllipsis = true;
            this.label_DynamicEnergySaving.Location = new System.Drawing.Point(429, 457);
            this.label_DynamicEnergySaving.Name = "label_DynamicEnergySaving";
            this.label_DynamicEnergySaving.Size = new System.Drawing.Size(97, 12);
            this.label_DynamicEnergySaving.TabIndex = 133;
            this.label_DynamicEnergySaving.Text = "动态节能：";
            // 
            // label_BlackEnergySaving
            // 
            this.label_BlackEnergySaving.AutoEllipsis = true;
            this.label_BlackEnergySaving.Location = new System.Drawing.Point(225, 457);
            this.label_BlackEnergySaving.Name = "label_BlackEnergySaving";
            this.label_BlackEnergySaving.Size = new System.Drawing.Size(72, 12);
            this.label_BlackEnergySaving.TabIndex = 131;
            this.label_BlackEnergySaving.Text = "黑屏节能：";
            // 
            // label_DetectionPosition
            // 
            this.label_DetectionPosition.AutoEllipsis = true;
            this.label_DetectionPosition.BackColor = System.Drawing.Color.AliceBlue;
            this.label_DetectionPosition.Location = new System.Drawing.Point(9, 426);
            this.label_DetectionPosition.Name = "label_DetectionPosition";
            this.label_DetectionPosition.Size = new System.Drawing.Size(137, 12);
            this.label_DetectionPosition.TabIndex = 127;
            this.label_DetectionPosition.Text = "开路准位：";
            // 
            // label_FineTuning_1
            // 
            this.label_FineTuning_1.AutoEllipsis = true;
            this.label_FineTuning_1.Location = new System.Drawing.Point(9, 343);
            this.label_FineTuning_1.Name = "label_FineTuning_1";
            this.label_FineTuning_1.Size = new System.Drawing.Size(137, 12);
            this.label_FineTuning_1.TabIndex = 123;
            this.label_FineTuning_1.Text = "微调1：";
            // 
            // label_CouplingStrengthen
            // 
            this.label_CouplingStrengthen.AutoEllipsis = true;
            this.label_CouplingStrengthen.BackColor = System.Drawing.Color.AliceBlue;
            this.label_CouplingStrengthen.Location = new System.Drawing.Point(9, 317);
            this.label_CouplingStrengthen.Name = "label_CouplingStrengthen";
            this.label_CouplingStrengthen.Size = new System.Drawing.Size(137, 12);
            this.label_CouplingStrengthen.TabIndex = 119;
            this.label_CouplingStrengthen.Text = "耦合优化加强：";
            // 
            // label_CouplingOptimization
            // 
            this.label_CouplingOptimization.AutoEllipsis = true;
            this.label_CouplingOptimization.BackColor = System.Drawing.Color.AliceBlue;
            this.label_CouplingOptimization.Location = new System.Drawing.Point(9, 289);
            this.label_CouplingOptimization.Name = "label_CouplingOptimization";
            this.label_CouplingOptimization.Size = new System.Drawing.Size(137, 12);
            this.label_CouplingOptimization.TabIndex = 115;
            this.label_CouplingOptimization.Text = "耦合优化：";
            // 
            // label_SquareGhost
            // 
            this.label_SquareGhost.AutoEllipsis = true;
            this.label_SquareGhost.BackColor = System.Drawing.Color.AliceBlue;
            this.label_SquareGhost.Location = new System.Drawing.Point(9, 188);
            this.label_SquareGhost.Name = "label_SquareGhost";
            this.label_SquareGhost.Size = new System.Drawing.Size(137, 12);
            this.label_SquareGhost.TabIndex = 111;
            this.label_SquareGhost.Text = "方块鬼影消除：";
            // 
            // label_TimeSharing
            // 
            this.label_TimeSharing.AutoEllipsis = true;
            this.label_TimeSharing.BackColor = System.Drawing.Color.AliceBlue;
            this.label_TimeSharing.Location = new System.Drawing.Point(9, 137);
            this.label_TimeSharing.Name = "label_TimeSharing";
            this.label_TimeSharing.Size = new System.Drawing.Size(137, 12);
            this.label_TimeSharing.TabIndex = 107;
            this.label_TimeSharing.Text = "分时：";
            // 
            // label_ConductionMode
            // 
            this.label_ConductionMode.AutoEllipsis = true;
            this.label_ConductionMode.BackColor = System.Drawing.Color.AliceBlue;
            this.label_ConductionMode.Location = new System.Drawing.Point(9, 112);
            this.label_ConductionMode.Name = "label_ConductionMode";
            this.label_ConductionMode.Size = new System.Drawing.Size(137, 12);
            this.label_ConductionMode.TabIndex = 103;
            this.label_ConductionMode.Text = "导通模式：";
            // 
            // label_CrossEliminate
            // 
            this.label_CrossEliminate.AutoEllipsis = true;
            this.label_CrossEliminate.Location = new System.Drawing.Point(9, 457);
            this.label_CrossEliminate.Name = "label_CrossEliminate";
            this.label_CrossEliminate.Size = new System.Drawing.Size(97, 12);
            this.label_CrossEliminate.TabIndex = 67;
            this.label_CrossEliminate.Text = "开路十字消除：";
            // 
            // lb_FineTuning_2
            // 
            this.lb_FineTuning_2.AutoEllipsis = true;
            this.lb_FineTuning_2.Location = new System.Drawing.Point(9, 368);
            this.lb_FineTuning_2.Name = "lb_FineTuning_2";
            this.lb_FineTuning_2.Size = new System.Drawing.Size(137, 12);
            this.lb_FineTuning_2.TabIndex = 66;
            this.lb_FineTuning_2.Text = "微调2：";
            // 
            // lbNextGhostAbatement
            // 
            this.lbNextGhostAbatement.AutoEllipsis = true;
            this.lbNextGhostAbatement.Location = new System.Drawing.Point(9, 163);
            this.lbNextGhostAbatement.Name = "lbNextGhostAbatement";
            this.lbNextGhostAbatement.Size = new System.Drawing.Size(137, 12);
            this.lbNextGhostAbatement.TabIndex = 64;
            this.lbNextGhostAbatement.Text = "下行消影：";
            // 
            // lbCompensation_fine
            // 
            this.lbCompensation_fine.AutoEllipsis = true;
            this.lbCompensation_fine.BackColor = System.Drawing.Color.AliceBlue;
            this.lbCompensation_fine.Location = new System.Drawing.Point(9, 264);
            this.lbCompensation_fine.Name = "lbCompensation_fine";
            this.lbCompensation_fine.Size = new System.Drawing.Size(137, 12);
            this.lbCompensation_fine.TabIndex = 61;
            this.lbCompensation_fine.Text = "低灰补偿(细)：";
            // 
            // lbFirstScanCompensation
            // 
            this.lbFirstScanCompensation.AutoEllipsis = true;
            this.lbFirstScanCompensation.Location = new System.Drawing.Point(9, 213);
            this.lbFirstScanCompensation.Name = "lbFirstScanCompensation";
            this.lbFirstScanCompensation.Size = new System.Drawing.Size(137, 12);
            this.lbFirstScanCompensation.TabIndex = 58;
            this.lbFirstScanCompensation.Text = "第一扫补偿：";
            // 
            // lbLowGrayscaleCompensation
            // 
            this.lbLowGrayscaleCompensation.AutoEllipsis = true;
            this.lbLowGrayscaleCompensation.Location = new System.Drawing.Point(9, 238);
            this.lbLowGrayscaleCompensation.Name = "lbLowGrayscaleCompensation";
            this.lbLowGrayscaleCompensation.Size = new System.Drawing.Size(137, 12);
            this.lbLowGrayscaleCompensation.TabIndex = 59;
            this.lbLowGrayscaleCompensation.Text = "低灰补偿(粗)：";
            // 
            // lbCurrentSet3
            // 
            this.lbCurrentSet3.AutoEllipsis = true;
            this.lbCurrentSet3.Location = new System.Drawing.Point(9, 86);
            this.lbCurrentSet3.Name = "lbCurrentSet3";
            this.lbCurrentSet3.Size = new System.Drawing.Size(137, 12);
            this.lbCurrentSet3.TabIndex = 57;
            this.lbCurrentSet3.Text = "电流设定3：";
            // 
            // lbCurrentSet2
            // 
            this.lbCurrentSet2.AutoEllipsis = true;
            this.lbCurrentSet2.Location = new System.Drawing.Point(9, 61);
            this.lbCurrentSet2.Name = "lbCurrentSet2";
            this.lbCurrentSet2.Size = new System.Drawing.Size(137, 12);
            this.lbCurrentSet2.TabIndex = 55;
            this.lbCurrentSet2.Text = "电流设定2：";
            // 
            // lbCurrentSet1
            // 
            this.lbCurrentSet1.AutoEllipsis = true;
            this.lbCurrentSet1.Location = new System.Drawing.Point(9, 36);
            this.lbCurrentSet1.Name = "lbCurrentSet1";
            this.lbCurrentSet1.Size = new System.Drawing.Size(137, 12);
            this.lbCurrentSet1.TabIndex = 45;
            this.lbCurrentSet1.Text = "电流设定1：";
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(199, 5);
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
            this.label_greenChip.Location = new System.Drawing.Point(332, 5);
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
            this.label_blueChip.Location = new System.Drawing.Point(460, 5);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 43;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSixth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFifth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_expert.Location = new System.Drawing.Point(660, 6);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(641, 609);
            this.panel_expert.TabIndex = 211;
            // 
            // uC_ChipExtendRegSixth
            // 
            this.uC_ChipExtendRegSixth.Location = new System.Drawing.Point(319, 405);
            this.uC_ChipExtendRegSixth.Name = "uC_ChipExtendRegSixth";
            this.uC_ChipExtendRegSixth.RegName = "第六组寄存器";
            this.uC_ChipExtendRegSixth.Size = new System.Drawing.Size(288, 196);
            this.uC_ChipExtendRegSixth.TabIndex = 7;
            // 
            // uC_ChipExtendRegFifth
            // 
            this.uC_ChipExtendRegFifth.Location = new System.Drawing.Point(13, 405);
            this.uC_ChipExtendRegFifth.Name = "uC_ChipExtendRegFifth";
            this.uC_ChipExtendRegFifth.RegName = "第五组寄存器";
            this.uC_ChipExtendRegFifth.Size = new System.Drawing.Size(288, 196);
            this.uC_ChipExtendRegFifth.TabIndex = 6;
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.Location = new System.Drawing.Point(322, 204);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new System.Drawing.Size(288, 178);
            this.uC_ChipExtendRegFourth.TabIndex = 5;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(13, 201);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(288, 181);
            this.uC_ChipExtendRegThird.TabIndex = 4;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(325, 5);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(287, 174);
            this.uC_ChipExtendRegSecond.TabIndex = 3;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(15, 5);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(288, 174);
            this.uC_ChipExtendRegFirst.TabIndex = 2;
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(499, 619);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 213;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(22, 618);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 212;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(376, 618);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 214;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // UC_MY9758Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_MY9758Extend";
            this.Size = new System.Drawing.Size(1304, 651);
            this.Load += new System.EventHandler(this.UC_MY9758Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Param.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDetectionPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDetectionPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDetectionPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFineTuning_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFineTuning_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFineTuning_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFineTuning_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFineTuning_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFineTuning_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFineTuning_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFineTuning_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFineTuning_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingStrengthen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingStrengthen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingStrengthen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompensation_fine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompensation_fine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompensation_fine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompensation_crude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompensation_crude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompensation_crude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstCompensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstCompensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstCompensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSquareGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSquareGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSquareGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDownVanishingShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDownVanishingShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDownVanishingShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTimeSharing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTimeSharing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTimeSharing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BConductionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GConductionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RConductionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetB3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetG3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetR3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentSetR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationCapacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompensateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UpVanishingShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UplinkMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VanishingShadowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NonIntegerGrayScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayScaleUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DynamicEnergySaving)).EndInit();
            this.panel_expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_expert;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegSixth;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFifth;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFourth;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegThird;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegSecond;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFirst;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Panel panel_Param;
        private System.Windows.Forms.NumericUpDown numericUpDown_NonIntegerGrayScale;
        private System.Windows.Forms.Label label_NonIntegerGrayScale;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayScaleUpgrade;
        private System.Windows.Forms.Label label_GrayScaleUpgrade;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_DynamicEnergySaving;
        private System.Windows.Forms.Label label_DynamicEnergySaving;
        private System.Windows.Forms.Label label_BlackEnergySaving;
        private System.Windows.Forms.Label label_DetectionPosition;
        private System.Windows.Forms.Label label_FineTuning_1;
        private System.Windows.Forms.Label label_CouplingStrengthen;
        private System.Windows.Forms.Label label_CouplingOptimization;
        private System.Windows.Forms.Label label_SquareGhost;
        private System.Windows.Forms.Label label_TimeSharing;
        private System.Windows.Forms.Label label_ConductionMode;
        private System.Windows.Forms.Label label_CrossEliminate;
        private System.Windows.Forms.Label lb_FineTuning_2;
        private System.Windows.Forms.Label lbNextGhostAbatement;
        private System.Windows.Forms.Label lbCompensation_fine;
        private System.Windows.Forms.Label lbFirstScanCompensation;
        private System.Windows.Forms.Label lbLowGrayscaleCompensation;
        private System.Windows.Forms.Label lbCurrentSet3;
        private System.Windows.Forms.Label lbCurrentSet2;
        private System.Windows.Forms.Label lbCurrentSet1;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensationCapacity;
        private System.Windows.Forms.Label label_CompensationCapacity;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensationMode;
        private System.Windows.Forms.Label label_compensationModeT;
        private System.Windows.Forms.Label label_CompensateTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompensateTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_UpVanishingShadow;
        private System.Windows.Forms.Label label_UpVanishingShadow;
        private System.Windows.Forms.NumericUpDown numericUpDown_UplinkMode;
        private System.Windows.Forms.Label label_UplinkMode;
        private System.Windows.Forms.Label label_VanishingShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_VanishingShadowTime;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox_DCLKMode;
        private System.Windows.Forms.Label label_DCLKMode;
        private System.Windows.Forms.Label label_ScanningSequence;
        private System.Windows.Forms.Label label_FineTuning_3;
        private System.Windows.Forms.ComboBox comboBox_ScanningSequence;
        private System.Windows.Forms.ComboBox comboBox_BlackEnergySaving;
        private System.Windows.Forms.ComboBox comboBox_CrossEliminate;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDetectionPosition;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDetectionPosition;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDetectionPosition;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFineTuning_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFineTuning_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFineTuning_3;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFineTuning_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFineTuning_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFineTuning_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFineTuning_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFineTuning_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFineTuning_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingStrengthen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingStrengthen;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingStrengthen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCompensation_fine;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCompensation_fine;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCompensation_fine;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCompensation_crude;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCompensation_crude;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCompensation_crude;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstCompensate;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstCompensate;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstCompensate;
        private System.Windows.Forms.NumericUpDown numericUpDown_BSquareGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GSquareGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_RSquareGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDownVanishingShadow;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDownVanishingShadow;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDownVanishingShadow;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTimeSharing;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTimeSharing;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTimeSharing;
        private System.Windows.Forms.NumericUpDown numericUpDown_BConductionMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GConductionMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_RConductionMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetB3;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetG3;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetR3;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetB2;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetG2;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetR2;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetB1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetG1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentSetR1;
        private System.Windows.Forms.Panel panel_Normal;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.ComboBox comboBox__GCKDoubFrequency;
        private System.Windows.Forms.Label label_GCKDoubFrequency;
    }
}
