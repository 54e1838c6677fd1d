using Nova.Drawing;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_MBI5762Extend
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
            FontAdjuster fontAdjuster1 = new FontAdjuster();
            FontAdjuster fontAdjuster2 = new FontAdjuster();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.groupBox_OtherConfig = new System.Windows.Forms.GroupBox();
            this.checkBox_GammaMode = new System.Windows.Forms.CheckBox();
            this.label_GammaMode = new System.Windows.Forms.Label();
            this.label_RemoveBadPoint = new System.Windows.Forms.Label();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.CheckBox_RemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.CheckBox_BlackScreenDynamicConserveEnergy = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowGrayDisplayEffectEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowGrayDisplayEffectEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_BLowGrayDisplayEffectEnhance = new System.Windows.Forms.CheckBox();
            this.lb_LowGrayDisplayEnhance = new System.Windows.Forms.Label();
            this.label_BlackScreenDynamicConserveEnergy = new System.Windows.Forms.Label();
            this.textBox_BlackScreenDynamicConserveEnergy = new System.Windows.Forms.TextBox();
            this.ComboBox_BlackScreenDynamicConserveEnergy = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_DisplayEffectAdjust = new System.Windows.Forms.GroupBox();
            this.checkBox_GEliminateShadowLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BEliminateShadowLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_REliminateShadowLevelEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.lable_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.checkBox_EnableCouplingG = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.lable_FirstLineCompsLevel = new System.Windows.Forms.Label();
            this.checkBox_EnableCouplingR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.checkBox_EnableCouplingB = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.numericUpDown_BGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.numericUpDown_REliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GEliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BCurrentWork = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BEliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BEliminateShadowTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateShadowMoment = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimization = new System.Windows.Forms.Label();
            this.numericUpDown_GEliminateShadowTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateShadowMoment = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateShadowTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateShadowMoment = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationCoefficient = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingCoefficient = new System.Windows.Forms.Label();
            this.numericUpDown_GCouplingOptimizationCoefficient = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.lable_ShadowEliminationMoment = new System.Windows.Forms.Label();
            this.label_CouplingOptimization1 = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationCoefficient = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.groupBox_OutputCurrentSetting = new System.Windows.Forms.GroupBox();
            this.ComboBox_BConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_GConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_RConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_BCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.textBox_GCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.textBox_RCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.lable_CurrentOutputRange = new System.Windows.Forms.Label();
            this.label_KneeVoltageLevel = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            this.groupBox_OtherConfig.SuspendLayout();
            this.groupBox_DisplayEffectAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGammaSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGammaSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGammaSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            this.groupBox_OutputCurrentSetting.SuspendLayout();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(151, 12);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(77, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(300, 12);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(77, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(450, 12);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Normal.Controls.Add(this.groupBox_OtherConfig);
            this.panel_Normal.Controls.Add(this.groupBox_DisplayEffectAdjust);
            this.panel_Normal.Controls.Add(this.groupBox_OutputCurrentSetting);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 563);
            this.panel_Normal.TabIndex = 278;
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(3, 722);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(624, 158);
            this.uC_ChipCurrentGain2.TabIndex = 335;
            // 
            // groupBox_OtherConfig
            // 
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_GammaMode);
            this.groupBox_OtherConfig.Controls.Add(this.label_GammaMode);
            this.groupBox_OtherConfig.Controls.Add(this.label_RemoveBadPoint);
            this.groupBox_OtherConfig.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.groupBox_OtherConfig.Controls.Add(this.CheckBox_RemoveBadPoints);
            this.groupBox_OtherConfig.Controls.Add(this.CheckBox_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_RLowGrayDisplayEffectEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_GLowGrayDisplayEffectEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_BLowGrayDisplayEffectEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.lb_LowGrayDisplayEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.label_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.textBox_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.ComboBox_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Location = new System.Drawing.Point(3, 408);
            this.groupBox_OtherConfig.Name = "groupBox_OtherConfig";
            this.groupBox_OtherConfig.Size = new System.Drawing.Size(624, 148);
            this.groupBox_OtherConfig.TabIndex = 334;
            this.groupBox_OtherConfig.TabStop = false;
            this.groupBox_OtherConfig.Text = "其他配置";
            // 
            // checkBox_GammaMode
            // 
            this.checkBox_GammaMode.AutoSize = true;
            this.checkBox_GammaMode.Location = new System.Drawing.Point(148, 84);
            this.checkBox_GammaMode.Name = "checkBox_GammaMode";
            this.checkBox_GammaMode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GammaMode.TabIndex = 615;
            this.checkBox_GammaMode.UseVisualStyleBackColor = true;
            // 
            // label_GammaMode
            // 
            this.label_GammaMode.AutoEllipsis = true;
            this.label_GammaMode.Location = new System.Drawing.Point(6, 86);
            this.label_GammaMode.Name = "label_GammaMode";
            this.label_GammaMode.Size = new System.Drawing.Size(127, 20);
            this.label_GammaMode.TabIndex = 614;
            this.label_GammaMode.Text = "低有效Gamma模式：";
            // 
            // label_RemoveBadPoint
            // 
            this.label_RemoveBadPoint.AutoEllipsis = true;
            this.label_RemoveBadPoint.Location = new System.Drawing.Point(6, 112);
            this.label_RemoveBadPoint.Name = "label_RemoveBadPoint";
            this.label_RemoveBadPoint.Size = new System.Drawing.Size(127, 20);
            this.label_RemoveBadPoint.TabIndex = 613;
            this.label_RemoveBadPoint.Text = "去除坏点：";
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(202, 104);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 61;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // CheckBox_RemoveBadPoints
            // 
            this.CheckBox_RemoveBadPoints.AutoEllipsis = true;
            this.CheckBox_RemoveBadPoints.Location = new System.Drawing.Point(148, 109);
            this.CheckBox_RemoveBadPoints.Name = "CheckBox_RemoveBadPoints";
            this.CheckBox_RemoveBadPoints.Size = new System.Drawing.Size(50, 20);
            this.CheckBox_RemoveBadPoints.TabIndex = 0;
            this.CheckBox_RemoveBadPoints.UseVisualStyleBackColor = true;
            this.CheckBox_RemoveBadPoints.Click += new System.EventHandler(this.CheckBox_RemoveBadPoints_Click);
            // 
            // CheckBox_BlackScreenDynamicConserveEnergy
            // 
            this.CheckBox_BlackScreenDynamicConserveEnergy.AutoSize = true;
            this.CheckBox_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(148, 56);
            this.CheckBox_BlackScreenDynamicConserveEnergy.Name = "CheckBox_BlackScreenDynamicConserveEnergy";
            this.CheckBox_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(15, 14);
            this.CheckBox_BlackScreenDynamicConserveEnergy.TabIndex = 340;
            this.CheckBox_BlackScreenDynamicConserveEnergy.UseVisualStyleBackColor = true;
            this.CheckBox_BlackScreenDynamicConserveEnergy.CheckedChanged += new System.EventHandler(this.CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged);
            // 
            // checkBox_RLowGrayDisplayEffectEnhance
            // 
            this.checkBox_RLowGrayDisplayEffectEnhance.AutoSize = true;
            this.checkBox_RLowGrayDisplayEffectEnhance.Location = new System.Drawing.Point(148, 29);
            this.checkBox_RLowGrayDisplayEffectEnhance.Name = "checkBox_RLowGrayDisplayEffectEnhance";
            this.checkBox_RLowGrayDisplayEffectEnhance.Size = new System.Drawing.Size(15, 14);
            this.checkBox_RLowGrayDisplayEffectEnhance.TabIndex = 328;
            this.checkBox_RLowGrayDisplayEffectEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLowGrayDisplayEffectEnhance
            // 
            this.checkBox_GLowGrayDisplayEffectEnhance.AutoSize = true;
            this.checkBox_GLowGrayDisplayEffectEnhance.Location = new System.Drawing.Point(298, 29);
            this.checkBox_GLowGrayDisplayEffectEnhance.Name = "checkBox_GLowGrayDisplayEffectEnhance";
            this.checkBox_GLowGrayDisplayEffectEnhance.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GLowGrayDisplayEffectEnhance.TabIndex = 330;
            this.checkBox_GLowGrayDisplayEffectEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLowGrayDisplayEffectEnhance
            // 
            this.checkBox_BLowGrayDisplayEffectEnhance.AutoSize = true;
            this.checkBox_BLowGrayDisplayEffectEnhance.Location = new System.Drawing.Point(448, 27);
            this.checkBox_BLowGrayDisplayEffectEnhance.Name = "checkBox_BLowGrayDisplayEffectEnhance";
            this.checkBox_BLowGrayDisplayEffectEnhance.Size = new System.Drawing.Size(15, 14);
            this.checkBox_BLowGrayDisplayEffectEnhance.TabIndex = 329;
            this.checkBox_BLowGrayDisplayEffectEnhance.UseVisualStyleBackColor = true;
            // 
            // lb_LowGrayDisplayEnhance
            // 
            this.lb_LowGrayDisplayEnhance.AutoEllipsis = true;
            this.lb_LowGrayDisplayEnhance.Location = new System.Drawing.Point(6, 30);
            this.lb_LowGrayDisplayEnhance.Name = "lb_LowGrayDisplayEnhance";
            this.lb_LowGrayDisplayEnhance.Size = new System.Drawing.Size(127, 23);
            this.lb_LowGrayDisplayEnhance.TabIndex = 309;
            this.lb_LowGrayDisplayEnhance.Text = "低灰显示效果增强：";
            // 
            // label_BlackScreenDynamicConserveEnergy
            // 
            this.label_BlackScreenDynamicConserveEnergy.AutoEllipsis = true;
            this.label_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(6, 55);
            this.label_BlackScreenDynamicConserveEnergy.Name = "label_BlackScreenDynamicConserveEnergy";
            this.label_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(127, 23);
            this.label_BlackScreenDynamicConserveEnergy.TabIndex = 307;
            this.label_BlackScreenDynamicConserveEnergy.Text = "黑屏动态节能模式：";
            // 
            // textBox_BlackScreenDynamicConserveEnergy
            // 
            this.textBox_BlackScreenDynamicConserveEnergy.Enabled = false;
            this.textBox_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(202, 54);
            this.textBox_BlackScreenDynamicConserveEnergy.Name = "textBox_BlackScreenDynamicConserveEnergy";
            this.textBox_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(90, 21);
            this.textBox_BlackScreenDynamicConserveEnergy.TabIndex = 608;
            this.textBox_BlackScreenDynamicConserveEnergy.Text = "动态节能";
            // 
            // ComboBox_BlackScreenDynamicConserveEnergy
            // 
            this.ComboBox_BlackScreenDynamicConserveEnergy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_BlackScreenDynamicConserveEnergy.FormattingEnabled = true;
            this.ComboBox_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(202, 54);
            this.ComboBox_BlackScreenDynamicConserveEnergy.Name = "ComboBox_BlackScreenDynamicConserveEnergy";
            this.ComboBox_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(90, 20);
            this.ComboBox_BlackScreenDynamicConserveEnergy.TabIndex = 608;
            // 
            // groupBox_DisplayEffectAdjust
            // 
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GEliminateShadowLevelEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BEliminateShadowLevelEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_REliminateShadowLevelEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.lable_LowGreyPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_EnableCouplingG);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.lable_FirstLineCompsLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_EnableCouplingR);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_EnableCouplingB);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimizationGrade);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BEnableCouplingEnhan);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_REliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GEliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BCurrentWork);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BEliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_ShadowEliminationLevel1);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BEliminateShadowTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BEliminateShadowMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GEliminateShadowTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GEliminateShadowMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_REliminateShadowTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_REliminateShadowMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_ShadowEliminationTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.lable_ShadowEliminationMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimization1);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Location = new System.Drawing.Point(3, 131);
            this.groupBox_DisplayEffectAdjust.Name = "groupBox_DisplayEffectAdjust";
            this.groupBox_DisplayEffectAdjust.Size = new System.Drawing.Size(624, 271);
            this.groupBox_DisplayEffectAdjust.TabIndex = 333;
            this.groupBox_DisplayEffectAdjust.TabStop = false;
            this.groupBox_DisplayEffectAdjust.Text = "显示效果调节";
            // 
            // checkBox_GEliminateShadowLevelEnable
            // 
            this.checkBox_GEliminateShadowLevelEnable.AutoSize = true;
            this.checkBox_GEliminateShadowLevelEnable.Location = new System.Drawing.Point(381, 81);
            this.checkBox_GEliminateShadowLevelEnable.Name = "checkBox_GEliminateShadowLevelEnable";
            this.checkBox_GEliminateShadowLevelEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GEliminateShadowLevelEnable.TabIndex = 336;
            this.checkBox_GEliminateShadowLevelEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEliminateShadowLevelEnable
            // 
            this.checkBox_BEliminateShadowLevelEnable.AutoSize = true;
            this.checkBox_BEliminateShadowLevelEnable.Location = new System.Drawing.Point(531, 81);
            this.checkBox_BEliminateShadowLevelEnable.Name = "checkBox_BEliminateShadowLevelEnable";
            this.checkBox_BEliminateShadowLevelEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_BEliminateShadowLevelEnable.TabIndex = 335;
            this.checkBox_BEliminateShadowLevelEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_REliminateShadowLevelEnable
            // 
            this.checkBox_REliminateShadowLevelEnable.AutoSize = true;
            this.checkBox_REliminateShadowLevelEnable.Location = new System.Drawing.Point(231, 81);
            this.checkBox_REliminateShadowLevelEnable.Name = "checkBox_REliminateShadowLevelEnable";
            this.checkBox_REliminateShadowLevelEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBox_REliminateShadowLevelEnable.TabIndex = 334;
            this.checkBox_REliminateShadowLevelEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RLowGrayPittingOptimization
            // 
            this.numericUpDown_RLowGrayPittingOptimization.Location = new System.Drawing.Point(150, 25);
            this.numericUpDown_RLowGrayPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayPittingOptimization.Name = "numericUpDown_RLowGrayPittingOptimization";
            this.numericUpDown_RLowGrayPittingOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayPittingOptimization.TabIndex = 200;
            this.numericUpDown_RLowGrayPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayPittingOptimization
            // 
            this.numericUpDown_GLowGrayPittingOptimization.Location = new System.Drawing.Point(300, 25);
            this.numericUpDown_GLowGrayPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayPittingOptimization.Name = "numericUpDown_GLowGrayPittingOptimization";
            this.numericUpDown_GLowGrayPittingOptimization.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayPittingOptimization.TabIndex = 257;
            this.numericUpDown_GLowGrayPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowGrayPittingOptimization
            // 
            this.numericUpDown_BLowGrayPittingOptimization.Location = new System.Drawing.Point(450, 25);
            this.numericUpDown_BLowGrayPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayPittingOptimization.Name = "numericUpDown_BLowGrayPittingOptimization";
            this.numericUpDown_BLowGrayPittingOptimization.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayPittingOptimization.TabIndex = 258;
            this.numericUpDown_BLowGrayPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lable_LowGreyPittingOptimization
            // 
            this.lable_LowGreyPittingOptimization.AutoEllipsis = true;
            this.lable_LowGreyPittingOptimization.Location = new System.Drawing.Point(6, 28);
            this.lable_LowGreyPittingOptimization.Name = "lable_LowGreyPittingOptimization";
            this.lable_LowGreyPittingOptimization.Size = new System.Drawing.Size(127, 23);
            this.lable_LowGreyPittingOptimization.TabIndex = 307;
            this.lable_LowGreyPittingOptimization.Text = "低灰麻点优化：";
            // 
            // checkBox_EnableCouplingG
            // 
            this.checkBox_EnableCouplingG.AutoSize = true;
            this.checkBox_EnableCouplingG.Location = new System.Drawing.Point(381, 110);
            this.checkBox_EnableCouplingG.Name = "checkBox_EnableCouplingG";
            this.checkBox_EnableCouplingG.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EnableCouplingG.TabIndex = 330;
            this.checkBox_EnableCouplingG.Text = "增强";
            this.checkBox_EnableCouplingG.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RGammaSmooth
            // 
            this.numericUpDown_RGammaSmooth.Location = new System.Drawing.Point(150, 52);
            this.numericUpDown_RGammaSmooth.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_RGammaSmooth.Name = "numericUpDown_RGammaSmooth";
            this.numericUpDown_RGammaSmooth.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RGammaSmooth.TabIndex = 296;
            this.numericUpDown_RGammaSmooth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lable_FirstLineCompsLevel
            // 
            this.lable_FirstLineCompsLevel.AutoEllipsis = true;
            this.lable_FirstLineCompsLevel.Location = new System.Drawing.Point(6, 54);
            this.lable_FirstLineCompsLevel.Name = "lable_FirstLineCompsLevel";
            this.lable_FirstLineCompsLevel.Size = new System.Drawing.Size(127, 23);
            this.lable_FirstLineCompsLevel.TabIndex = 278;
            this.lable_FirstLineCompsLevel.Text = "Gamma平滑：";
            // 
            // checkBox_EnableCouplingR
            // 
            this.checkBox_EnableCouplingR.AutoSize = true;
            this.checkBox_EnableCouplingR.Location = new System.Drawing.Point(531, 110);
            this.checkBox_EnableCouplingR.Name = "checkBox_EnableCouplingR";
            this.checkBox_EnableCouplingR.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EnableCouplingR.TabIndex = 329;
            this.checkBox_EnableCouplingR.Text = "增强";
            this.checkBox_EnableCouplingR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GGammaSmooth
            // 
            this.numericUpDown_GGammaSmooth.Location = new System.Drawing.Point(300, 52);
            this.numericUpDown_GGammaSmooth.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_GGammaSmooth.Name = "numericUpDown_GGammaSmooth";
            this.numericUpDown_GGammaSmooth.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GGammaSmooth.TabIndex = 292;
            this.numericUpDown_GGammaSmooth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_EnableCouplingB
            // 
            this.checkBox_EnableCouplingB.AutoSize = true;
            this.checkBox_EnableCouplingB.Location = new System.Drawing.Point(231, 110);
            this.checkBox_EnableCouplingB.Name = "checkBox_EnableCouplingB";
            this.checkBox_EnableCouplingB.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EnableCouplingB.TabIndex = 328;
            this.checkBox_EnableCouplingB.Text = "增强";
            this.checkBox_EnableCouplingB.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationGrade
            // 
            this.label_CouplingOptimizationGrade.AutoEllipsis = true;
            this.label_CouplingOptimizationGrade.Location = new System.Drawing.Point(6, 140);
            this.label_CouplingOptimizationGrade.Name = "label_CouplingOptimizationGrade";
            this.label_CouplingOptimizationGrade.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationGrade.TabIndex = 311;
            this.label_CouplingOptimizationGrade.Text = "耦合优化等级：";
            // 
            // numericUpDown_BGammaSmooth
            // 
            this.numericUpDown_BGammaSmooth.Location = new System.Drawing.Point(450, 52);
            this.numericUpDown_BGammaSmooth.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_BGammaSmooth.Name = "numericUpDown_BGammaSmooth";
            this.numericUpDown_BGammaSmooth.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BGammaSmooth.TabIndex = 293;
            this.numericUpDown_BGammaSmooth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_BEnableCouplingEnhan
            // 
            this.checkBox_BEnableCouplingEnhan.AutoSize = true;
            this.checkBox_BEnableCouplingEnhan.Location = new System.Drawing.Point(300, 110);
            this.checkBox_BEnableCouplingEnhan.Name = "checkBox_BEnableCouplingEnhan";
            this.checkBox_BEnableCouplingEnhan.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BEnableCouplingEnhan.TabIndex = 327;
            this.checkBox_BEnableCouplingEnhan.Text = "启用";
            this.checkBox_BEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_REliminateShadowLevel
            // 
            this.numericUpDown_REliminateShadowLevel.Location = new System.Drawing.Point(150, 79);
            this.numericUpDown_REliminateShadowLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_REliminateShadowLevel.Name = "numericUpDown_REliminateShadowLevel";
            this.numericUpDown_REliminateShadowLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowLevel.TabIndex = 200;
            this.numericUpDown_REliminateShadowLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoSize = true;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(450, 110);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 326;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GEliminateShadowLevel
            // 
            this.numericUpDown_GEliminateShadowLevel.Location = new System.Drawing.Point(300, 79);
            this.numericUpDown_GEliminateShadowLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GEliminateShadowLevel.Name = "numericUpDown_GEliminateShadowLevel";
            this.numericUpDown_GEliminateShadowLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowLevel.TabIndex = 257;
            this.numericUpDown_GEliminateShadowLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_BCurrentWork
            // 
            this.checkBox_BCurrentWork.AutoSize = true;
            this.checkBox_BCurrentWork.Location = new System.Drawing.Point(150, 110);
            this.checkBox_BCurrentWork.Name = "checkBox_BCurrentWork";
            this.checkBox_BCurrentWork.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BCurrentWork.TabIndex = 325;
            this.checkBox_BCurrentWork.Text = "启用";
            this.checkBox_BCurrentWork.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BEliminateShadowLevel
            // 
            this.numericUpDown_BEliminateShadowLevel.Location = new System.Drawing.Point(450, 79);
            this.numericUpDown_BEliminateShadowLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BEliminateShadowLevel.Name = "numericUpDown_BEliminateShadowLevel";
            this.numericUpDown_BEliminateShadowLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowLevel.TabIndex = 258;
            this.numericUpDown_BEliminateShadowLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(6, 81);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(127, 23);
            this.label_ShadowEliminationLevel1.TabIndex = 311;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // numericUpDown_BEliminateShadowTime
            // 
            this.numericUpDown_BEliminateShadowTime.Location = new System.Drawing.Point(450, 244);
            this.numericUpDown_BEliminateShadowTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BEliminateShadowTime.Name = "numericUpDown_BEliminateShadowTime";
            this.numericUpDown_BEliminateShadowTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowTime.TabIndex = 258;
            this.numericUpDown_BEliminateShadowTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BEliminateShadowMoment
            // 
            this.numericUpDown_BEliminateShadowMoment.Location = new System.Drawing.Point(450, 217);
            this.numericUpDown_BEliminateShadowMoment.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BEliminateShadowMoment.Name = "numericUpDown_BEliminateShadowMoment";
            this.numericUpDown_BEliminateShadowMoment.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowMoment.TabIndex = 258;
            this.numericUpDown_BEliminateShadowMoment.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CouplingOptimization
            // 
            this.label_CouplingOptimization.AutoEllipsis = true;
            this.label_CouplingOptimization.Location = new System.Drawing.Point(6, 111);
            this.label_CouplingOptimization.Name = "label_CouplingOptimization";
            this.label_CouplingOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimization.TabIndex = 308;
            this.label_CouplingOptimization.Text = "耦合优化：";
            // 
            // numericUpDown_GEliminateShadowTime
            // 
            this.numericUpDown_GEliminateShadowTime.Location = new System.Drawing.Point(300, 244);
            this.numericUpDown_GEliminateShadowTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GEliminateShadowTime.Name = "numericUpDown_GEliminateShadowTime";
            this.numericUpDown_GEliminateShadowTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowTime.TabIndex = 257;
            this.numericUpDown_GEliminateShadowTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCouplingOptimizationLevel
            // 
            this.numericUpDown_RCouplingOptimizationLevel.Location = new System.Drawing.Point(150, 136);
            this.numericUpDown_RCouplingOptimizationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationLevel.Name = "numericUpDown_RCouplingOptimizationLevel";
            this.numericUpDown_RCouplingOptimizationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationLevel.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GEliminateShadowMoment
            // 
            this.numericUpDown_GEliminateShadowMoment.Location = new System.Drawing.Point(300, 217);
            this.numericUpDown_GEliminateShadowMoment.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GEliminateShadowMoment.Name = "numericUpDown_GEliminateShadowMoment";
            this.numericUpDown_GEliminateShadowMoment.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowMoment.TabIndex = 257;
            this.numericUpDown_GEliminateShadowMoment.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationLevel
            // 
            this.numericUpDown_GCouplingOptimizationLevel.Location = new System.Drawing.Point(300, 136);
            this.numericUpDown_GCouplingOptimizationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationLevel.Name = "numericUpDown_GCouplingOptimizationLevel";
            this.numericUpDown_GCouplingOptimizationLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationLevel.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_REliminateShadowTime
            // 
            this.numericUpDown_REliminateShadowTime.Location = new System.Drawing.Point(150, 244);
            this.numericUpDown_REliminateShadowTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_REliminateShadowTime.Name = "numericUpDown_REliminateShadowTime";
            this.numericUpDown_REliminateShadowTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowTime.TabIndex = 200;
            this.numericUpDown_REliminateShadowTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationLevel
            // 
            this.numericUpDown_BCouplingOptimizationLevel.Location = new System.Drawing.Point(450, 136);
            this.numericUpDown_BCouplingOptimizationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationLevel.Name = "numericUpDown_BCouplingOptimizationLevel";
            this.numericUpDown_BCouplingOptimizationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationLevel.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_REliminateShadowMoment
            // 
            this.numericUpDown_REliminateShadowMoment.Location = new System.Drawing.Point(150, 217);
            this.numericUpDown_REliminateShadowMoment.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_REliminateShadowMoment.Name = "numericUpDown_REliminateShadowMoment";
            this.numericUpDown_REliminateShadowMoment.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowMoment.TabIndex = 200;
            this.numericUpDown_REliminateShadowMoment.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCouplingOptimizationCoefficient
            // 
            this.numericUpDown_RCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_RCouplingOptimizationCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_RCouplingOptimizationCoefficient.Location = new System.Drawing.Point(150, 163);
            this.numericUpDown_RCouplingOptimizationCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_RCouplingOptimizationCoefficient.Name = "numericUpDown_RCouplingOptimizationCoefficient";
            this.numericUpDown_RCouplingOptimizationCoefficient.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationCoefficient.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationCoefficient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CouplingCoefficient
            // 
            this.label_CouplingCoefficient.AutoEllipsis = true;
            this.label_CouplingCoefficient.Location = new System.Drawing.Point(6, 165);
            this.label_CouplingCoefficient.Name = "label_CouplingCoefficient";
            this.label_CouplingCoefficient.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingCoefficient.TabIndex = 278;
            this.label_CouplingCoefficient.Text = "耦合优化系数：";
            // 
            // numericUpDown_GCouplingOptimizationCoefficient
            // 
            this.numericUpDown_GCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_GCouplingOptimizationCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_GCouplingOptimizationCoefficient.Location = new System.Drawing.Point(300, 163);
            this.numericUpDown_GCouplingOptimizationCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_GCouplingOptimizationCoefficient.Name = "numericUpDown_GCouplingOptimizationCoefficient";
            this.numericUpDown_GCouplingOptimizationCoefficient.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationCoefficient.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationCoefficient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 246);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(127, 23);
            this.label_ShadowEliminationTime.TabIndex = 278;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // lable_ShadowEliminationMoment
            // 
            this.lable_ShadowEliminationMoment.AutoEllipsis = true;
            this.lable_ShadowEliminationMoment.Location = new System.Drawing.Point(6, 219);
            this.lable_ShadowEliminationMoment.Name = "lable_ShadowEliminationMoment";
            this.lable_ShadowEliminationMoment.Size = new System.Drawing.Size(127, 23);
            this.lable_ShadowEliminationMoment.TabIndex = 278;
            this.lable_ShadowEliminationMoment.Text = "消影时刻：";
            // 
            // label_CouplingOptimization1
            // 
            this.label_CouplingOptimization1.AutoEllipsis = true;
            this.label_CouplingOptimization1.Location = new System.Drawing.Point(6, 192);
            this.label_CouplingOptimization1.Name = "label_CouplingOptimization1";
            this.label_CouplingOptimization1.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimization1.TabIndex = 288;
            this.label_CouplingOptimization1.Text = "耦合优化1：";
            // 
            // numericUpDown_BCouplingOptimizationCoefficient
            // 
            this.numericUpDown_BCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_BCouplingOptimizationCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_BCouplingOptimizationCoefficient.Location = new System.Drawing.Point(450, 163);
            this.numericUpDown_BCouplingOptimizationCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_BCouplingOptimizationCoefficient.Name = "numericUpDown_BCouplingOptimizationCoefficient";
            this.numericUpDown_BCouplingOptimizationCoefficient.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationCoefficient.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationCoefficient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(150, 190);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(300, 190);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(450, 190);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox_OutputCurrentSetting
            // 
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_BConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_GConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_RConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_BCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_GCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_RCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.lable_CurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.label_KneeVoltageLevel);
            this.groupBox_OutputCurrentSetting.Location = new System.Drawing.Point(3, 40);
            this.groupBox_OutputCurrentSetting.Name = "groupBox_OutputCurrentSetting";
            this.groupBox_OutputCurrentSetting.Size = new System.Drawing.Size(624, 85);
            this.groupBox_OutputCurrentSetting.TabIndex = 332;
            this.groupBox_OutputCurrentSetting.TabStop = false;
            this.groupBox_OutputCurrentSetting.Text = "输出电流设置（拐点等级越高，通道间一致性越好）";
            // 
            // ComboBox_BConstantCurrentOutputInflectPointLevel
            // 
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.FormattingEnabled = true;
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.Location = new System.Drawing.Point(441, 24);
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.Name = "ComboBox_BConstantCurrentOutputInflectPointLevel";
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.Size = new System.Drawing.Size(98, 20);
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.TabIndex = 607;
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged);
            // 
            // ComboBox_GConstantCurrentOutputInflectPointLevel
            // 
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.FormattingEnabled = true;
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.Location = new System.Drawing.Point(289, 24);
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.Name = "ComboBox_GConstantCurrentOutputInflectPointLevel";
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.Size = new System.Drawing.Size(98, 20);
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.TabIndex = 606;
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged);
            // 
            // ComboBox_RConstantCurrentOutputInflectPointLevel
            // 
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.FormattingEnabled = true;
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.Location = new System.Drawing.Point(139, 24);
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.Name = "ComboBox_RConstantCurrentOutputInflectPointLevel";
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.Size = new System.Drawing.Size(98, 20);
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.TabIndex = 605;
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged);
            // 
            // textBox_BCurrentOutputRange
            // 
            this.textBox_BCurrentOutputRange.Enabled = false;
            this.textBox_BCurrentOutputRange.Location = new System.Drawing.Point(441, 51);
            this.textBox_BCurrentOutputRange.Name = "textBox_BCurrentOutputRange";
            this.textBox_BCurrentOutputRange.Size = new System.Drawing.Size(98, 21);
            this.textBox_BCurrentOutputRange.TabIndex = 313;
            // 
            // textBox_GCurrentOutputRange
            // 
            this.textBox_GCurrentOutputRange.Enabled = false;
            this.textBox_GCurrentOutputRange.Location = new System.Drawing.Point(289, 51);
            this.textBox_GCurrentOutputRange.Name = "textBox_GCurrentOutputRange";
            this.textBox_GCurrentOutputRange.Size = new System.Drawing.Size(98, 21);
            this.textBox_GCurrentOutputRange.TabIndex = 312;
            // 
            // textBox_RCurrentOutputRange
            // 
            this.textBox_RCurrentOutputRange.Enabled = false;
            this.textBox_RCurrentOutputRange.Location = new System.Drawing.Point(139, 52);
            this.textBox_RCurrentOutputRange.Name = "textBox_RCurrentOutputRange";
            this.textBox_RCurrentOutputRange.Size = new System.Drawing.Size(98, 21);
            this.textBox_RCurrentOutputRange.TabIndex = 311;
            // 
            // lable_CurrentOutputRange
            // 
            this.lable_CurrentOutputRange.AutoEllipsis = true;
            this.lable_CurrentOutputRange.Location = new System.Drawing.Point(6, 54);
            this.lable_CurrentOutputRange.Name = "lable_CurrentOutputRange";
            this.lable_CurrentOutputRange.Size = new System.Drawing.Size(127, 23);
            this.lable_CurrentOutputRange.TabIndex = 310;
            this.lable_CurrentOutputRange.Text = "电流输出范围：";
            // 
            // label_KneeVoltageLevel
            // 
            this.label_KneeVoltageLevel.AutoEllipsis = true;
            this.label_KneeVoltageLevel.Location = new System.Drawing.Point(6, 27);
            this.label_KneeVoltageLevel.Name = "label_KneeVoltageLevel";
            this.label_KneeVoltageLevel.Size = new System.Drawing.Size(127, 23);
            this.label_KneeVoltageLevel.TabIndex = 310;
            this.label_KneeVoltageLevel.Text = "恒流输出拐点等级：";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 578);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(624, 158);
            this.uC_ChipCurrentGain1.TabIndex = 287;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(392, 594);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_DefalutValue.TabIndex = 279;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(519, 594);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_Send.TabIndex = 277;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(11, 594);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_Advance.TabIndex = 276;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(656, 4);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 563);
            this.panel_Expert.TabIndex = 288;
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_MBI5762Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_MBI5762Extend";
            this.Size = new System.Drawing.Size(1298, 637);
            this.Load += new System.EventHandler(this.UC_MBI5762Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.groupBox_OtherConfig.ResumeLayout(false);
            this.groupBox_OtherConfig.PerformLayout();
            this.groupBox_DisplayEffectAdjust.ResumeLayout(false);
            this.groupBox_DisplayEffectAdjust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGammaSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGammaSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGammaSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            this.groupBox_OutputCurrentSetting.ResumeLayout(false);
            this.groupBox_OutputCurrentSetting.PerformLayout();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Panel panel_Normal;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        private System.Windows.Forms.GroupBox groupBox_OtherConfig;
        private System.Windows.Forms.CheckBox checkBox_GammaMode;
        private System.Windows.Forms.Label label_GammaMode;
        private System.Windows.Forms.Label label_RemoveBadPoint;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox CheckBox_RemoveBadPoints;
        private System.Windows.Forms.CheckBox CheckBox_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.CheckBox checkBox_RLowGrayDisplayEffectEnhance;
        private System.Windows.Forms.CheckBox checkBox_GLowGrayDisplayEffectEnhance;
        private System.Windows.Forms.CheckBox checkBox_BLowGrayDisplayEffectEnhance;
        private System.Windows.Forms.Label lb_LowGrayDisplayEnhance;
        private System.Windows.Forms.Label label_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.TextBox textBox_BlackScreenDynamicConserveEnergy;
        private Nova.Control.ComboBoxWithTooltip ComboBox_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.GroupBox groupBox_DisplayEffectAdjust;
        private System.Windows.Forms.CheckBox checkBox_GEliminateShadowLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_BEliminateShadowLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_REliminateShadowLevelEnable;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayPittingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayPittingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayPittingOptimization;
        private System.Windows.Forms.Label lable_LowGreyPittingOptimization;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingG;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGammaSmooth;
        private System.Windows.Forms.Label lable_FirstLineCompsLevel;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingR;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGammaSmooth;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingB;
        private System.Windows.Forms.Label label_CouplingOptimizationGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGammaSmooth;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingEnhan;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowLevel;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowLevel;
        private System.Windows.Forms.CheckBox checkBox_BCurrentWork;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowMoment;
        private System.Windows.Forms.Label label_CouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationCoefficient;
        private System.Windows.Forms.Label label_CouplingCoefficient;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationCoefficient;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label lable_ShadowEliminationMoment;
        private System.Windows.Forms.Label label_CouplingOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationCoefficient;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.GroupBox groupBox_OutputCurrentSetting;
        private Nova.Control.ComboBoxWithTooltip ComboBox_BConstantCurrentOutputInflectPointLevel;
        private Nova.Control.ComboBoxWithTooltip ComboBox_GConstantCurrentOutputInflectPointLevel;
        private Nova.Control.ComboBoxWithTooltip ComboBox_RConstantCurrentOutputInflectPointLevel;
        private System.Windows.Forms.TextBox textBox_BCurrentOutputRange;
        private System.Windows.Forms.TextBox textBox_GCurrentOutputRange;
        private System.Windows.Forms.TextBox textBox_RCurrentOutputRange;
        private System.Windows.Forms.Label lable_CurrentOutputRange;
        private System.Windows.Forms.Label label_KneeVoltageLevel;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
    }
}
