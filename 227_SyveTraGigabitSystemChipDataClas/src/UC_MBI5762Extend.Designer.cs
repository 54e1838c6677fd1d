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

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.groupBox_OtherConfig = new System.Windows.Forms.GroupBox();
            this.checkBox_GammaMode = new System.Windows.Forms.CheckBox();
            this.label_GammaMode = new System.Windows.Forms.Label();
            this.label_RemoveBadPoints = new System.Windows.Forms.Label();
            this.crystalButton_RemoveBadPoints = new Nova.Control.CrystalButton();
            this.CheckBox_RemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.CheckBox_BlackScreenDynamicConserveEnergy = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowGrayDisplayEffectEnhance = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GLowGrayDisplayEffectEnhance = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BLowGrayDisplayEffectEnhance = new System.Windows.Forms.CheckBox();
            this.label_LowGrayDisplayEffectEnhance = new System.Windows.Forms.Label();
            this.label_BlackScreenDynamicConserveEnergy = new System.Windows.Forms.Label();
            this.label_LowGrayDisplayEffectEnhanceThree = new System.Windows.Forms.Label();
            this.textBox_BlackScreenDynamicConserveEnergy = new System.Windows.Forms.TextBox();
            this.ComboBox_BlackScreenDynamicConserveEnergy = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_DisplayEffectAdjust = new System.Windows.Forms.GroupBox();
            this.numericUpDown_BCurrentGainTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentGainTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentGainTwo = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentGainTwo = new System.Windows.Forms.Label();
            this.checkBox_GCentralizeDisplayEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BCentralizeDisplayEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_RCentralizeDisplayEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GEliminateShadowLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BEliminateShadowLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_REliminateShadowLevelEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayPittingOptimization = new System.Windows.Forms.Label();
            this.label_CentralizeDisplay = new System.Windows.Forms.Label();
            this.checkBox_GCouplingOptimizationEnhance = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RCentralizeDisplay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCentralizeDisplay = new System.Windows.Forms.NumericUpDown();
            this.label_GammaSmooth = new System.Windows.Forms.Label();
            this.checkBox_GCouplingOptimizationTwoEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GCentralizeDisplay = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BCouplingOptimizationEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_BCouplingOptimizationTwoEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.checkBox_RCouplingOptimizationTwoEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimizationEnhance = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationLevel = new System.Windows.Forms.Label();
            this.numericUpDown_BGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GCouplingOptimizationEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_REliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BCouplingOptimizationEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GEliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimizationTwo = new System.Windows.Forms.Label();
            this.checkBox_RCouplingOptimizationEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BEliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateShadowLevel = new System.Windows.Forms.Label();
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
            this.label_CouplingOptimizationCoefficient = new System.Windows.Forms.Label();
            this.numericUpDown_GCouplingOptimizationCoefficient = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateShadowTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateShadowMoment = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationOne = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationCoefficient = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.groupBox_OutputCurrentSetting = new System.Windows.Forms.GroupBox();
            this.ComboBox_BConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_GConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_RConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_BCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.textBox_GCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.textBox_RCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.label_CurrentOutputRange = new System.Windows.Forms.Label();
            this.label_ConstantCurrentOutputInflectPointLevel = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            this.groupBox_OtherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayDisplayEffectEnhanceThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayDisplayEffectEnhanceThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayDisplayEffectEnhanceThree)).BeginInit();
            this.groupBox_DisplayEffectAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentGainTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentGainTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentGainTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCentralizeDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGammaSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCentralizeDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCentralizeDisplay)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).BeginInit();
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
            this.panel_Normal.Controls.Add(this.groupBox_OtherConfig);
            this.panel_Normal.Controls.Add(this.groupBox_DisplayEffectAdjust);
            this.panel_Normal.Controls.Add(this.groupBox_OutputCurrentSetting);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 571);
            this.panel_Normal.TabIndex = 278;
            // 
            // groupBox_OtherConfig
            // 
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_GammaMode);
            this.groupBox_OtherConfig.Controls.Add(this.label_GammaMode);
            this.groupBox_OtherConfig.Controls.Add(this.label_RemoveBadPoints);
            this.groupBox_OtherConfig.Controls.Add(this.crystalButton_RemoveBadPoints);
            this.groupBox_OtherConfig.Controls.Add(this.CheckBox_RemoveBadPoints);
            this.groupBox_OtherConfig.Controls.Add(this.CheckBox_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_RLowGrayDisplayEffectEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_RLowGrayDisplayEffectEnhanceThree);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_GLowGrayDisplayEffectEnhanceThree);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_GLowGrayDisplayEffectEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_BLowGrayDisplayEffectEnhanceThree);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_BLowGrayDisplayEffectEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.label_LowGrayDisplayEffectEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.label_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.label_LowGrayDisplayEffectEnhanceThree);
            this.groupBox_OtherConfig.Controls.Add(this.textBox_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.ComboBox_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Location = new System.Drawing.Point(3, 489);
            this.groupBox_OtherConfig.Name = "groupBox_OtherConfig";
            this.groupBox_OtherConfig.Size = new System.Drawing.Size(624, 180);
            this.groupBox_OtherConfig.TabIndex = 334;
            this.groupBox_OtherConfig.TabStop = false;
            this.groupBox_OtherConfig.Text = "其他配置";
            // 
            // checkBox_GammaMode
            // 
            this.checkBox_GammaMode.AutoSize = true;
            this.checkBox_GammaMode.Location = new System.Drawing.Point(148, 113);
            this.checkBox_GammaMode.Name = "checkBox_GammaMode";
            this.checkBox_GammaMode.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GammaMode.TabIndex = 615;
            this.checkBox_GammaMode.Text = "启用";
            this.checkBox_GammaMode.UseVisualStyleBackColor = true;
            // 
            // label_GammaMode
            // 
            this.label_GammaMode.AutoEllipsis = true;
            this.label_GammaMode.Location = new System.Drawing.Point(6, 115);
            this.label_GammaMode.Name = "label_GammaMode";
            this.label_GammaMode.Size = new System.Drawing.Size(127, 20);
            this.label_GammaMode.TabIndex = 614;
            this.label_GammaMode.Text = "低有效Gamma模式：";
            // 
            // label_RemoveBadPoints
            // 
            this.label_RemoveBadPoints.AutoEllipsis = true;
            this.label_RemoveBadPoints.Location = new System.Drawing.Point(6, 141);
            this.label_RemoveBadPoints.Name = "label_RemoveBadPoints";
            this.label_RemoveBadPoints.Size = new System.Drawing.Size(127, 20);
            this.label_RemoveBadPoints.TabIndex = 613;
            this.label_RemoveBadPoints.Text = "去除坏点：";
            // 
            // crystalButton_RemoveBadPoints
            // 
            this.crystalButton_RemoveBadPoints.AutoEllipsis = true;
            this.crystalButton_RemoveBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_RemoveBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RemoveBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_RemoveBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_RemoveBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_RemoveBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_RemoveBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RemoveBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_RemoveBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_RemoveBadPoints.IsButtonFoucs = false;
            this.crystalButton_RemoveBadPoints.Location = new System.Drawing.Point(202, 133);
            this.crystalButton_RemoveBadPoints.Name = "crystalButton_RemoveBadPoints";
            this.crystalButton_RemoveBadPoints.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_RemoveBadPoints.TabIndex = 61;
            this.crystalButton_RemoveBadPoints.Text = "去除坏点";
            this.crystalButton_RemoveBadPoints.Transparency = 50;
            this.crystalButton_RemoveBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_RemoveBadPoints.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // CheckBox_RemoveBadPoints
            // 
            this.CheckBox_RemoveBadPoints.AutoEllipsis = true;
            this.CheckBox_RemoveBadPoints.Location = new System.Drawing.Point(148, 138);
            this.CheckBox_RemoveBadPoints.Name = "CheckBox_RemoveBadPoints";
            this.CheckBox_RemoveBadPoints.Size = new System.Drawing.Size(50, 20);
            this.CheckBox_RemoveBadPoints.TabIndex = 0;
            this.CheckBox_RemoveBadPoints.Text = "启用";
            this.CheckBox_RemoveBadPoints.UseVisualStyleBackColor = true;
            this.CheckBox_RemoveBadPoints.Click += new System.EventHandler(this.CheckBox_RemoveBadPoints_Click);
            // 
            // CheckBox_BlackScreenDynamicConserveEnergy
            // 
            this.CheckBox_BlackScreenDynamicConserveEnergy.AutoSize = true;
            this.CheckBox_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(148, 86);
            this.CheckBox_BlackScreenDynamicConserveEnergy.Name = "CheckBox_BlackScreenDynamicConserveEnergy";
            this.CheckBox_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(48, 16);
            this.CheckBox_BlackScreenDynamicConserveEnergy.TabIndex = 340;
            this.CheckBox_BlackScreenDynamicConserveEnergy.Text = "启用";
            this.CheckBox_BlackScreenDynamicConserveEnergy.UseVisualStyleBackColor = true;
            this.CheckBox_BlackScreenDynamicConserveEnergy.CheckedChanged += new System.EventHandler(this.CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged);
            // 
            // checkBox_RLowGrayDisplayEffectEnhance
            // 
            this.checkBox_RLowGrayDisplayEffectEnhance.AutoSize = true;
            this.checkBox_RLowGrayDisplayEffectEnhance.Location = new System.Drawing.Point(148, 29);
            this.checkBox_RLowGrayDisplayEffectEnhance.Name = "checkBox_RLowGrayDisplayEffectEnhance";
            this.checkBox_RLowGrayDisplayEffectEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RLowGrayDisplayEffectEnhance.TabIndex = 328;
            this.checkBox_RLowGrayDisplayEffectEnhance.Text = "增强";
            this.checkBox_RLowGrayDisplayEffectEnhance.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RLowGrayDisplayEffectEnhanceThree
            // 
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Location = new System.Drawing.Point(148, 55);
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Name = "numericUpDown_RLowGrayDisplayEffectEnhanceThree";
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.TabIndex = 291;
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayDisplayEffectEnhanceThree
            // 
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Location = new System.Drawing.Point(298, 55);
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Name = "numericUpDown_GLowGrayDisplayEffectEnhanceThree";
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.TabIndex = 292;
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_GLowGrayDisplayEffectEnhance
            // 
            this.checkBox_GLowGrayDisplayEffectEnhance.AutoSize = true;
            this.checkBox_GLowGrayDisplayEffectEnhance.Location = new System.Drawing.Point(298, 29);
            this.checkBox_GLowGrayDisplayEffectEnhance.Name = "checkBox_GLowGrayDisplayEffectEnhance";
            this.checkBox_GLowGrayDisplayEffectEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GLowGrayDisplayEffectEnhance.TabIndex = 330;
            this.checkBox_GLowGrayDisplayEffectEnhance.Text = "增强";
            this.checkBox_GLowGrayDisplayEffectEnhance.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BLowGrayDisplayEffectEnhanceThree
            // 
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Location = new System.Drawing.Point(448, 55);
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Name = "numericUpDown_BLowGrayDisplayEffectEnhanceThree";
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.TabIndex = 293;
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BLowGrayDisplayEffectEnhance
            // 
            this.checkBox_BLowGrayDisplayEffectEnhance.AutoSize = true;
            this.checkBox_BLowGrayDisplayEffectEnhance.Location = new System.Drawing.Point(448, 27);
            this.checkBox_BLowGrayDisplayEffectEnhance.Name = "checkBox_BLowGrayDisplayEffectEnhance";
            this.checkBox_BLowGrayDisplayEffectEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BLowGrayDisplayEffectEnhance.TabIndex = 329;
            this.checkBox_BLowGrayDisplayEffectEnhance.Text = "增强";
            this.checkBox_BLowGrayDisplayEffectEnhance.UseVisualStyleBackColor = true;
            // 
            // label_LowGrayDisplayEffectEnhance
            // 
            this.label_LowGrayDisplayEffectEnhance.AutoEllipsis = true;
            this.label_LowGrayDisplayEffectEnhance.Location = new System.Drawing.Point(6, 30);
            this.label_LowGrayDisplayEffectEnhance.Name = "label_LowGrayDisplayEffectEnhance";
            this.label_LowGrayDisplayEffectEnhance.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayDisplayEffectEnhance.TabIndex = 309;
            this.label_LowGrayDisplayEffectEnhance.Text = "低灰显示效果增强：";
            // 
            // label_BlackScreenDynamicConserveEnergy
            // 
            this.label_BlackScreenDynamicConserveEnergy.AutoEllipsis = true;
            this.label_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(6, 85);
            this.label_BlackScreenDynamicConserveEnergy.Name = "label_BlackScreenDynamicConserveEnergy";
            this.label_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(127, 23);
            this.label_BlackScreenDynamicConserveEnergy.TabIndex = 307;
            this.label_BlackScreenDynamicConserveEnergy.Text = "黑屏动态节能模式：";
            // 
            // label_LowGrayDisplayEffectEnhanceThree
            // 
            this.label_LowGrayDisplayEffectEnhanceThree.AutoEllipsis = true;
            this.label_LowGrayDisplayEffectEnhanceThree.Location = new System.Drawing.Point(6, 57);
            this.label_LowGrayDisplayEffectEnhanceThree.Name = "label_LowGrayDisplayEffectEnhanceThree";
            this.label_LowGrayDisplayEffectEnhanceThree.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayDisplayEffectEnhanceThree.TabIndex = 310;
            this.label_LowGrayDisplayEffectEnhanceThree.Text = "低灰显示效果增强3：";
            // 
            // textBox_BlackScreenDynamicConserveEnergy
            // 
            this.textBox_BlackScreenDynamicConserveEnergy.Enabled = false;
            this.textBox_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(202, 84);
            this.textBox_BlackScreenDynamicConserveEnergy.Name = "textBox_BlackScreenDynamicConserveEnergy";
            this.textBox_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(90, 21);
            this.textBox_BlackScreenDynamicConserveEnergy.TabIndex = 608;
            this.textBox_BlackScreenDynamicConserveEnergy.Text = "动态节能";
            // 
            // ComboBox_BlackScreenDynamicConserveEnergy
            // 
            this.ComboBox_BlackScreenDynamicConserveEnergy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_BlackScreenDynamicConserveEnergy.FormattingEnabled = true;
            this.ComboBox_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(202, 84);
            this.ComboBox_BlackScreenDynamicConserveEnergy.Name = "ComboBox_BlackScreenDynamicConserveEnergy";
            this.ComboBox_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(90, 20);
            this.ComboBox_BlackScreenDynamicConserveEnergy.TabIndex = 608;
            // 
            // groupBox_DisplayEffectAdjust
            // 
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCurrentGainTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCurrentGainTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCurrentGainTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CurrentGainTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GCentralizeDisplayEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BCentralizeDisplayEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_RCentralizeDisplayEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GEliminateShadowLevelEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BEliminateShadowLevelEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_REliminateShadowLevelEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_LowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CentralizeDisplay);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GCouplingOptimizationEnhance);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCentralizeDisplay);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCentralizeDisplay);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_GammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GCouplingOptimizationTwoEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCentralizeDisplay);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BCouplingOptimizationEnhance);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BCouplingOptimizationTwoEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_RCouplingOptimizationTwoEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_RCouplingOptimizationEnhance);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimizationLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GCouplingOptimizationEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_REliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BCouplingOptimizationEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GEliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimizationTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_RCouplingOptimizationEnable);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BEliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_EliminateShadowLevel);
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
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_EliminateShadowTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_EliminateShadowMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationTwo);
            this.groupBox_DisplayEffectAdjust.Location = new System.Drawing.Point(3, 131);
            this.groupBox_DisplayEffectAdjust.Name = "groupBox_DisplayEffectAdjust";
            this.groupBox_DisplayEffectAdjust.Size = new System.Drawing.Size(624, 352);
            this.groupBox_DisplayEffectAdjust.TabIndex = 333;
            this.groupBox_DisplayEffectAdjust.TabStop = false;
            this.groupBox_DisplayEffectAdjust.Text = "显示效果调节";
            // 
            // numericUpDown_BCurrentGainTwo
            // 
            this.numericUpDown_BCurrentGainTwo.Location = new System.Drawing.Point(450, 325);
            this.numericUpDown_BCurrentGainTwo.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_BCurrentGainTwo.Name = "numericUpDown_BCurrentGainTwo";
            this.numericUpDown_BCurrentGainTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCurrentGainTwo.TabIndex = 342;
            this.numericUpDown_BCurrentGainTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCurrentGainTwo
            // 
            this.numericUpDown_GCurrentGainTwo.Location = new System.Drawing.Point(300, 325);
            this.numericUpDown_GCurrentGainTwo.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_GCurrentGainTwo.Name = "numericUpDown_GCurrentGainTwo";
            this.numericUpDown_GCurrentGainTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCurrentGainTwo.TabIndex = 341;
            this.numericUpDown_GCurrentGainTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCurrentGainTwo
            // 
            this.numericUpDown_RCurrentGainTwo.Location = new System.Drawing.Point(150, 325);
            this.numericUpDown_RCurrentGainTwo.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_RCurrentGainTwo.Name = "numericUpDown_RCurrentGainTwo";
            this.numericUpDown_RCurrentGainTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCurrentGainTwo.TabIndex = 340;
            this.numericUpDown_RCurrentGainTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CurrentGainTwo
            // 
            this.label_CurrentGainTwo.AutoEllipsis = true;
            this.label_CurrentGainTwo.Location = new System.Drawing.Point(6, 327);
            this.label_CurrentGainTwo.Name = "label_CurrentGainTwo";
            this.label_CurrentGainTwo.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentGainTwo.TabIndex = 343;
            this.label_CurrentGainTwo.Text = "电流增益2：";
            // 
            // checkBox_GCentralizeDisplayEnable
            // 
            this.checkBox_GCentralizeDisplayEnable.AutoSize = true;
            this.checkBox_GCentralizeDisplayEnable.Location = new System.Drawing.Point(381, 301);
            this.checkBox_GCentralizeDisplayEnable.Name = "checkBox_GCentralizeDisplayEnable";
            this.checkBox_GCentralizeDisplayEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GCentralizeDisplayEnable.TabIndex = 339;
            this.checkBox_GCentralizeDisplayEnable.Text = "启用";
            this.checkBox_GCentralizeDisplayEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCentralizeDisplayEnable
            // 
            this.checkBox_BCentralizeDisplayEnable.AutoSize = true;
            this.checkBox_BCentralizeDisplayEnable.Location = new System.Drawing.Point(531, 301);
            this.checkBox_BCentralizeDisplayEnable.Name = "checkBox_BCentralizeDisplayEnable";
            this.checkBox_BCentralizeDisplayEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BCentralizeDisplayEnable.TabIndex = 338;
            this.checkBox_BCentralizeDisplayEnable.Text = "启用";
            this.checkBox_BCentralizeDisplayEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCentralizeDisplayEnable
            // 
            this.checkBox_RCentralizeDisplayEnable.AutoSize = true;
            this.checkBox_RCentralizeDisplayEnable.Location = new System.Drawing.Point(231, 301);
            this.checkBox_RCentralizeDisplayEnable.Name = "checkBox_RCentralizeDisplayEnable";
            this.checkBox_RCentralizeDisplayEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RCentralizeDisplayEnable.TabIndex = 337;
            this.checkBox_RCentralizeDisplayEnable.Text = "启用";
            this.checkBox_RCentralizeDisplayEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEliminateShadowLevelEnable
            // 
            this.checkBox_GEliminateShadowLevelEnable.AutoSize = true;
            this.checkBox_GEliminateShadowLevelEnable.Location = new System.Drawing.Point(381, 81);
            this.checkBox_GEliminateShadowLevelEnable.Name = "checkBox_GEliminateShadowLevelEnable";
            this.checkBox_GEliminateShadowLevelEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GEliminateShadowLevelEnable.TabIndex = 336;
            this.checkBox_GEliminateShadowLevelEnable.Text = "启用";
            this.checkBox_GEliminateShadowLevelEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEliminateShadowLevelEnable
            // 
            this.checkBox_BEliminateShadowLevelEnable.AutoSize = true;
            this.checkBox_BEliminateShadowLevelEnable.Location = new System.Drawing.Point(531, 81);
            this.checkBox_BEliminateShadowLevelEnable.Name = "checkBox_BEliminateShadowLevelEnable";
            this.checkBox_BEliminateShadowLevelEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BEliminateShadowLevelEnable.TabIndex = 335;
            this.checkBox_BEliminateShadowLevelEnable.Text = "启用";
            this.checkBox_BEliminateShadowLevelEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_REliminateShadowLevelEnable
            // 
            this.checkBox_REliminateShadowLevelEnable.AutoSize = true;
            this.checkBox_REliminateShadowLevelEnable.Location = new System.Drawing.Point(231, 81);
            this.checkBox_REliminateShadowLevelEnable.Name = "checkBox_REliminateShadowLevelEnable";
            this.checkBox_REliminateShadowLevelEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_REliminateShadowLevelEnable.TabIndex = 334;
            this.checkBox_REliminateShadowLevelEnable.Text = "启用";
            this.checkBox_REliminateShadowLevelEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RLowGrayPittingOptimization
            // 
            this.numericUpDown_RLowGrayPittingOptimization.Location = new System.Drawing.Point(150, 25);
            this.numericUpDown_RLowGrayPittingOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowGrayPittingOptimization.Name = "numericUpDown_RLowGrayPittingOptimization";
            this.numericUpDown_RLowGrayPittingOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayPittingOptimization.TabIndex = 200;
            this.numericUpDown_RLowGrayPittingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayPittingOptimization
            // 
            this.numericUpDown_GLowGrayPittingOptimization.Location = new System.Drawing.Point(300, 25);
            this.numericUpDown_GLowGrayPittingOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowGrayPittingOptimization.Name = "numericUpDown_GLowGrayPittingOptimization";
            this.numericUpDown_GLowGrayPittingOptimization.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayPittingOptimization.TabIndex = 257;
            this.numericUpDown_GLowGrayPittingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayPittingOptimization
            // 
            this.numericUpDown_BLowGrayPittingOptimization.Location = new System.Drawing.Point(450, 25);
            this.numericUpDown_BLowGrayPittingOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowGrayPittingOptimization.Name = "numericUpDown_BLowGrayPittingOptimization";
            this.numericUpDown_BLowGrayPittingOptimization.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayPittingOptimization.TabIndex = 258;
            this.numericUpDown_BLowGrayPittingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayPittingOptimization
            // 
            this.label_LowGrayPittingOptimization.AutoEllipsis = true;
            this.label_LowGrayPittingOptimization.Location = new System.Drawing.Point(6, 28);
            this.label_LowGrayPittingOptimization.Name = "label_LowGrayPittingOptimization";
            this.label_LowGrayPittingOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayPittingOptimization.TabIndex = 307;
            this.label_LowGrayPittingOptimization.Text = "低灰麻点优化：";
            // 
            // label_CentralizeDisplay
            // 
            this.label_CentralizeDisplay.AutoEllipsis = true;
            this.label_CentralizeDisplay.Location = new System.Drawing.Point(6, 300);
            this.label_CentralizeDisplay.Name = "label_CentralizeDisplay";
            this.label_CentralizeDisplay.Size = new System.Drawing.Size(117, 23);
            this.label_CentralizeDisplay.TabIndex = 308;
            this.label_CentralizeDisplay.Text = "集中显示：";
            // 
            // checkBox_GCouplingOptimizationEnhance
            // 
            this.checkBox_GCouplingOptimizationEnhance.AutoSize = true;
            this.checkBox_GCouplingOptimizationEnhance.Location = new System.Drawing.Point(381, 110);
            this.checkBox_GCouplingOptimizationEnhance.Name = "checkBox_GCouplingOptimizationEnhance";
            this.checkBox_GCouplingOptimizationEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GCouplingOptimizationEnhance.TabIndex = 330;
            this.checkBox_GCouplingOptimizationEnhance.Text = "增强";
            this.checkBox_GCouplingOptimizationEnhance.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RCentralizeDisplay
            // 
            this.numericUpDown_RCentralizeDisplay.Location = new System.Drawing.Point(150, 298);
            this.numericUpDown_RCentralizeDisplay.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCentralizeDisplay.Name = "numericUpDown_RCentralizeDisplay";
            this.numericUpDown_RCentralizeDisplay.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCentralizeDisplay.TabIndex = 302;
            this.numericUpDown_RCentralizeDisplay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RGammaSmooth
            // 
            this.numericUpDown_RGammaSmooth.Location = new System.Drawing.Point(150, 52);
            this.numericUpDown_RGammaSmooth.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_RGammaSmooth.Name = "numericUpDown_RGammaSmooth";
            this.numericUpDown_RGammaSmooth.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RGammaSmooth.TabIndex = 296;
            this.numericUpDown_RGammaSmooth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCentralizeDisplay
            // 
            this.numericUpDown_BCentralizeDisplay.Location = new System.Drawing.Point(450, 298);
            this.numericUpDown_BCentralizeDisplay.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCentralizeDisplay.Name = "numericUpDown_BCentralizeDisplay";
            this.numericUpDown_BCentralizeDisplay.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCentralizeDisplay.TabIndex = 293;
            this.numericUpDown_BCentralizeDisplay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GammaSmooth
            // 
            this.label_GammaSmooth.AutoEllipsis = true;
            this.label_GammaSmooth.Location = new System.Drawing.Point(6, 54);
            this.label_GammaSmooth.Name = "label_GammaSmooth";
            this.label_GammaSmooth.Size = new System.Drawing.Size(127, 23);
            this.label_GammaSmooth.TabIndex = 278;
            this.label_GammaSmooth.Text = "Gamma平滑：";
            // 
            // checkBox_GCouplingOptimizationTwoEnable
            // 
            this.checkBox_GCouplingOptimizationTwoEnable.AutoSize = true;
            this.checkBox_GCouplingOptimizationTwoEnable.Location = new System.Drawing.Point(381, 220);
            this.checkBox_GCouplingOptimizationTwoEnable.Name = "checkBox_GCouplingOptimizationTwoEnable";
            this.checkBox_GCouplingOptimizationTwoEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GCouplingOptimizationTwoEnable.TabIndex = 314;
            this.checkBox_GCouplingOptimizationTwoEnable.Text = "启用";
            this.checkBox_GCouplingOptimizationTwoEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GCentralizeDisplay
            // 
            this.numericUpDown_GCentralizeDisplay.Location = new System.Drawing.Point(300, 298);
            this.numericUpDown_GCentralizeDisplay.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCentralizeDisplay.Name = "numericUpDown_GCentralizeDisplay";
            this.numericUpDown_GCentralizeDisplay.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCentralizeDisplay.TabIndex = 292;
            this.numericUpDown_GCentralizeDisplay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BCouplingOptimizationEnhance
            // 
            this.checkBox_BCouplingOptimizationEnhance.AutoSize = true;
            this.checkBox_BCouplingOptimizationEnhance.Location = new System.Drawing.Point(531, 110);
            this.checkBox_BCouplingOptimizationEnhance.Name = "checkBox_BCouplingOptimizationEnhance";
            this.checkBox_BCouplingOptimizationEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BCouplingOptimizationEnhance.TabIndex = 329;
            this.checkBox_BCouplingOptimizationEnhance.Text = "增强";
            this.checkBox_BCouplingOptimizationEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCouplingOptimizationTwoEnable
            // 
            this.checkBox_BCouplingOptimizationTwoEnable.AutoSize = true;
            this.checkBox_BCouplingOptimizationTwoEnable.Location = new System.Drawing.Point(531, 220);
            this.checkBox_BCouplingOptimizationTwoEnable.Name = "checkBox_BCouplingOptimizationTwoEnable";
            this.checkBox_BCouplingOptimizationTwoEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BCouplingOptimizationTwoEnable.TabIndex = 313;
            this.checkBox_BCouplingOptimizationTwoEnable.Text = "启用";
            this.checkBox_BCouplingOptimizationTwoEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GGammaSmooth
            // 
            this.numericUpDown_GGammaSmooth.Location = new System.Drawing.Point(300, 52);
            this.numericUpDown_GGammaSmooth.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_GGammaSmooth.Name = "numericUpDown_GGammaSmooth";
            this.numericUpDown_GGammaSmooth.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GGammaSmooth.TabIndex = 292;
            this.numericUpDown_GGammaSmooth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_RCouplingOptimizationTwoEnable
            // 
            this.checkBox_RCouplingOptimizationTwoEnable.AutoSize = true;
            this.checkBox_RCouplingOptimizationTwoEnable.Location = new System.Drawing.Point(231, 220);
            this.checkBox_RCouplingOptimizationTwoEnable.Name = "checkBox_RCouplingOptimizationTwoEnable";
            this.checkBox_RCouplingOptimizationTwoEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RCouplingOptimizationTwoEnable.TabIndex = 312;
            this.checkBox_RCouplingOptimizationTwoEnable.Text = "启用";
            this.checkBox_RCouplingOptimizationTwoEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimizationEnhance
            // 
            this.checkBox_RCouplingOptimizationEnhance.AutoSize = true;
            this.checkBox_RCouplingOptimizationEnhance.Location = new System.Drawing.Point(231, 110);
            this.checkBox_RCouplingOptimizationEnhance.Name = "checkBox_RCouplingOptimizationEnhance";
            this.checkBox_RCouplingOptimizationEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RCouplingOptimizationEnhance.TabIndex = 328;
            this.checkBox_RCouplingOptimizationEnhance.Text = "增强";
            this.checkBox_RCouplingOptimizationEnhance.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationLevel
            // 
            this.label_CouplingOptimizationLevel.AutoEllipsis = true;
            this.label_CouplingOptimizationLevel.Location = new System.Drawing.Point(6, 140);
            this.label_CouplingOptimizationLevel.Name = "label_CouplingOptimizationLevel";
            this.label_CouplingOptimizationLevel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationLevel.TabIndex = 311;
            this.label_CouplingOptimizationLevel.Text = "耦合优化等级：";
            // 
            // numericUpDown_BGammaSmooth
            // 
            this.numericUpDown_BGammaSmooth.Location = new System.Drawing.Point(450, 52);
            this.numericUpDown_BGammaSmooth.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_BGammaSmooth.Name = "numericUpDown_BGammaSmooth";
            this.numericUpDown_BGammaSmooth.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BGammaSmooth.TabIndex = 293;
            this.numericUpDown_BGammaSmooth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_GCouplingOptimizationEnable
            // 
            this.checkBox_GCouplingOptimizationEnable.AutoSize = true;
            this.checkBox_GCouplingOptimizationEnable.Location = new System.Drawing.Point(300, 110);
            this.checkBox_GCouplingOptimizationEnable.Name = "checkBox_GCouplingOptimizationEnable";
            this.checkBox_GCouplingOptimizationEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GCouplingOptimizationEnable.TabIndex = 327;
            this.checkBox_GCouplingOptimizationEnable.Text = "启用";
            this.checkBox_GCouplingOptimizationEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_REliminateShadowLevel
            // 
            this.numericUpDown_REliminateShadowLevel.Location = new System.Drawing.Point(150, 79);
            this.numericUpDown_REliminateShadowLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_REliminateShadowLevel.Name = "numericUpDown_REliminateShadowLevel";
            this.numericUpDown_REliminateShadowLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowLevel.TabIndex = 200;
            this.numericUpDown_REliminateShadowLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BCouplingOptimizationEnable
            // 
            this.checkBox_BCouplingOptimizationEnable.AutoSize = true;
            this.checkBox_BCouplingOptimizationEnable.Location = new System.Drawing.Point(450, 110);
            this.checkBox_BCouplingOptimizationEnable.Name = "checkBox_BCouplingOptimizationEnable";
            this.checkBox_BCouplingOptimizationEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BCouplingOptimizationEnable.TabIndex = 326;
            this.checkBox_BCouplingOptimizationEnable.Text = "启用";
            this.checkBox_BCouplingOptimizationEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GEliminateShadowLevel
            // 
            this.numericUpDown_GEliminateShadowLevel.Location = new System.Drawing.Point(300, 79);
            this.numericUpDown_GEliminateShadowLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GEliminateShadowLevel.Name = "numericUpDown_GEliminateShadowLevel";
            this.numericUpDown_GEliminateShadowLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowLevel.TabIndex = 257;
            this.numericUpDown_GEliminateShadowLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CouplingOptimizationTwo
            // 
            this.label_CouplingOptimizationTwo.AutoEllipsis = true;
            this.label_CouplingOptimizationTwo.Location = new System.Drawing.Point(6, 221);
            this.label_CouplingOptimizationTwo.Name = "label_CouplingOptimizationTwo";
            this.label_CouplingOptimizationTwo.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationTwo.TabIndex = 307;
            this.label_CouplingOptimizationTwo.Text = "耦合优化2：";
            // 
            // checkBox_RCouplingOptimizationEnable
            // 
            this.checkBox_RCouplingOptimizationEnable.AutoSize = true;
            this.checkBox_RCouplingOptimizationEnable.Location = new System.Drawing.Point(150, 110);
            this.checkBox_RCouplingOptimizationEnable.Name = "checkBox_RCouplingOptimizationEnable";
            this.checkBox_RCouplingOptimizationEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RCouplingOptimizationEnable.TabIndex = 325;
            this.checkBox_RCouplingOptimizationEnable.Text = "启用";
            this.checkBox_RCouplingOptimizationEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BEliminateShadowLevel
            // 
            this.numericUpDown_BEliminateShadowLevel.Location = new System.Drawing.Point(450, 79);
            this.numericUpDown_BEliminateShadowLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BEliminateShadowLevel.Name = "numericUpDown_BEliminateShadowLevel";
            this.numericUpDown_BEliminateShadowLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowLevel.TabIndex = 258;
            this.numericUpDown_BEliminateShadowLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_EliminateShadowLevel
            // 
            this.label_EliminateShadowLevel.AutoEllipsis = true;
            this.label_EliminateShadowLevel.Location = new System.Drawing.Point(6, 81);
            this.label_EliminateShadowLevel.Name = "label_EliminateShadowLevel";
            this.label_EliminateShadowLevel.Size = new System.Drawing.Size(127, 23);
            this.label_EliminateShadowLevel.TabIndex = 311;
            this.label_EliminateShadowLevel.Text = "消影等级：";
            // 
            // numericUpDown_BEliminateShadowTime
            // 
            this.numericUpDown_BEliminateShadowTime.Location = new System.Drawing.Point(450, 271);
            this.numericUpDown_BEliminateShadowTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BEliminateShadowTime.Name = "numericUpDown_BEliminateShadowTime";
            this.numericUpDown_BEliminateShadowTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowTime.TabIndex = 258;
            this.numericUpDown_BEliminateShadowTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BEliminateShadowMoment
            // 
            this.numericUpDown_BEliminateShadowMoment.Location = new System.Drawing.Point(450, 244);
            this.numericUpDown_BEliminateShadowMoment.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BEliminateShadowMoment.Name = "numericUpDown_BEliminateShadowMoment";
            this.numericUpDown_BEliminateShadowMoment.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowMoment.TabIndex = 258;
            this.numericUpDown_BEliminateShadowMoment.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.numericUpDown_GEliminateShadowTime.Location = new System.Drawing.Point(300, 271);
            this.numericUpDown_GEliminateShadowTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GEliminateShadowTime.Name = "numericUpDown_GEliminateShadowTime";
            this.numericUpDown_GEliminateShadowTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowTime.TabIndex = 257;
            this.numericUpDown_GEliminateShadowTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationLevel
            // 
            this.numericUpDown_RCouplingOptimizationLevel.Location = new System.Drawing.Point(150, 136);
            this.numericUpDown_RCouplingOptimizationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationLevel.Name = "numericUpDown_RCouplingOptimizationLevel";
            this.numericUpDown_RCouplingOptimizationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationLevel.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GEliminateShadowMoment
            // 
            this.numericUpDown_GEliminateShadowMoment.Location = new System.Drawing.Point(300, 244);
            this.numericUpDown_GEliminateShadowMoment.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GEliminateShadowMoment.Name = "numericUpDown_GEliminateShadowMoment";
            this.numericUpDown_GEliminateShadowMoment.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowMoment.TabIndex = 257;
            this.numericUpDown_GEliminateShadowMoment.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationLevel
            // 
            this.numericUpDown_GCouplingOptimizationLevel.Location = new System.Drawing.Point(300, 136);
            this.numericUpDown_GCouplingOptimizationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationLevel.Name = "numericUpDown_GCouplingOptimizationLevel";
            this.numericUpDown_GCouplingOptimizationLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationLevel.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_REliminateShadowTime
            // 
            this.numericUpDown_REliminateShadowTime.Location = new System.Drawing.Point(150, 271);
            this.numericUpDown_REliminateShadowTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_REliminateShadowTime.Name = "numericUpDown_REliminateShadowTime";
            this.numericUpDown_REliminateShadowTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowTime.TabIndex = 200;
            this.numericUpDown_REliminateShadowTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationLevel
            // 
            this.numericUpDown_BCouplingOptimizationLevel.Location = new System.Drawing.Point(450, 136);
            this.numericUpDown_BCouplingOptimizationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationLevel.Name = "numericUpDown_BCouplingOptimizationLevel";
            this.numericUpDown_BCouplingOptimizationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationLevel.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_REliminateShadowMoment
            // 
            this.numericUpDown_REliminateShadowMoment.Location = new System.Drawing.Point(150, 244);
            this.numericUpDown_REliminateShadowMoment.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_REliminateShadowMoment.Name = "numericUpDown_REliminateShadowMoment";
            this.numericUpDown_REliminateShadowMoment.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowMoment.TabIndex = 200;
            this.numericUpDown_REliminateShadowMoment.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationCoefficient
            // 
            this.numericUpDown_RCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_RCouplingOptimizationCoefficient.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_RCouplingOptimizationCoefficient.Location = new System.Drawing.Point(150, 163);
            this.numericUpDown_RCouplingOptimizationCoefficient.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationCoefficient.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_RCouplingOptimizationCoefficient.Name = "numericUpDown_RCouplingOptimizationCoefficient";
            this.numericUpDown_RCouplingOptimizationCoefficient.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationCoefficient.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationCoefficient.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CouplingOptimizationCoefficient
            // 
            this.label_CouplingOptimizationCoefficient.AutoEllipsis = true;
            this.label_CouplingOptimizationCoefficient.Location = new System.Drawing.Point(6, 165);
            this.label_CouplingOptimizationCoefficient.Name = "label_CouplingOptimizationCoefficient";
            this.label_CouplingOptimizationCoefficient.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationCoefficient.TabIndex = 278;
            this.label_CouplingOptimizationCoefficient.Text = "耦合优化系数：";
            // 
            // numericUpDown_GCouplingOptimizationCoefficient
            // 
            this.numericUpDown_GCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_GCouplingOptimizationCoefficient.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_GCouplingOptimizationCoefficient.Location = new System.Drawing.Point(300, 163);
            this.numericUpDown_GCouplingOptimizationCoefficient.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationCoefficient.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_GCouplingOptimizationCoefficient.Name = "numericUpDown_GCouplingOptimizationCoefficient";
            this.numericUpDown_GCouplingOptimizationCoefficient.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationCoefficient.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationCoefficient.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_EliminateShadowTime
            // 
            this.label_EliminateShadowTime.AutoEllipsis = true;
            this.label_EliminateShadowTime.Location = new System.Drawing.Point(6, 273);
            this.label_EliminateShadowTime.Name = "label_EliminateShadowTime";
            this.label_EliminateShadowTime.Size = new System.Drawing.Size(127, 23);
            this.label_EliminateShadowTime.TabIndex = 278;
            this.label_EliminateShadowTime.Text = "消影时间：";
            // 
            // numericUpDown_BCouplingOptimizationTwo
            // 
            this.numericUpDown_BCouplingOptimizationTwo.Location = new System.Drawing.Point(450, 217);
            this.numericUpDown_BCouplingOptimizationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationTwo.Name = "numericUpDown_BCouplingOptimizationTwo";
            this.numericUpDown_BCouplingOptimizationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationTwo.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_EliminateShadowMoment
            // 
            this.label_EliminateShadowMoment.AutoEllipsis = true;
            this.label_EliminateShadowMoment.Location = new System.Drawing.Point(6, 246);
            this.label_EliminateShadowMoment.Name = "label_EliminateShadowMoment";
            this.label_EliminateShadowMoment.Size = new System.Drawing.Size(127, 23);
            this.label_EliminateShadowMoment.TabIndex = 278;
            this.label_EliminateShadowMoment.Text = "消影时刻：";
            // 
            // label_CouplingOptimizationOne
            // 
            this.label_CouplingOptimizationOne.AutoEllipsis = true;
            this.label_CouplingOptimizationOne.Location = new System.Drawing.Point(6, 192);
            this.label_CouplingOptimizationOne.Name = "label_CouplingOptimizationOne";
            this.label_CouplingOptimizationOne.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationOne.TabIndex = 288;
            this.label_CouplingOptimizationOne.Text = "耦合优化1：";
            // 
            // numericUpDown_BCouplingOptimizationCoefficient
            // 
            this.numericUpDown_BCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_BCouplingOptimizationCoefficient.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_BCouplingOptimizationCoefficient.Location = new System.Drawing.Point(450, 163);
            this.numericUpDown_BCouplingOptimizationCoefficient.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationCoefficient.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_BCouplingOptimizationCoefficient.Name = "numericUpDown_BCouplingOptimizationCoefficient";
            this.numericUpDown_BCouplingOptimizationCoefficient.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationCoefficient.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationCoefficient.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(150, 190);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationTwo
            // 
            this.numericUpDown_GCouplingOptimizationTwo.Location = new System.Drawing.Point(300, 217);
            this.numericUpDown_GCouplingOptimizationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationTwo.Name = "numericUpDown_GCouplingOptimizationTwo";
            this.numericUpDown_GCouplingOptimizationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationTwo.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(300, 190);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(450, 190);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationTwo
            // 
            this.numericUpDown_RCouplingOptimizationTwo.Location = new System.Drawing.Point(150, 217);
            this.numericUpDown_RCouplingOptimizationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationTwo.Name = "numericUpDown_RCouplingOptimizationTwo";
            this.numericUpDown_RCouplingOptimizationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationTwo.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBox_OutputCurrentSetting
            // 
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_BConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_GConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_RConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_BCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_GCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_RCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.label_CurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.label_ConstantCurrentOutputInflectPointLevel);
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
            // label_CurrentOutputRange
            // 
            this.label_CurrentOutputRange.AutoEllipsis = true;
            this.label_CurrentOutputRange.Location = new System.Drawing.Point(6, 54);
            this.label_CurrentOutputRange.Name = "label_CurrentOutputRange";
            this.label_CurrentOutputRange.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentOutputRange.TabIndex = 310;
            this.label_CurrentOutputRange.Text = "电流输出范围：";
            // 
            // label_ConstantCurrentOutputInflectPointLevel
            // 
            this.label_ConstantCurrentOutputInflectPointLevel.AutoEllipsis = true;
            this.label_ConstantCurrentOutputInflectPointLevel.Location = new System.Drawing.Point(6, 27);
            this.label_ConstantCurrentOutputInflectPointLevel.Name = "label_ConstantCurrentOutputInflectPointLevel";
            this.label_ConstantCurrentOutputInflectPointLevel.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantCurrentOutputInflectPointLevel.TabIndex = 310;
            this.label_ConstantCurrentOutputInflectPointLevel.Text = "恒流输出拐点等级：";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(0, 688);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(390, 595);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(517, 595);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(9, 595);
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
            this.Size = new System.Drawing.Size(1300, 633);
            this.Load += new System.EventHandler(this.UC_MBI5762Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.groupBox_OtherConfig.ResumeLayout(false);
            this.groupBox_OtherConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayDisplayEffectEnhanceThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayDisplayEffectEnhanceThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayDisplayEffectEnhanceThree)).EndInit();
            this.groupBox_DisplayEffectAdjust.ResumeLayout(false);
            this.groupBox_DisplayEffectAdjust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentGainTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentGainTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentGainTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCentralizeDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGammaSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCentralizeDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCentralizeDisplay)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).EndInit();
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
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_RemoveBadPoints;
        private System.Windows.Forms.CheckBox CheckBox_RemoveBadPoints;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.Label label_EliminateShadowTime;
        private System.Windows.Forms.Label label_EliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayPittingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationCoefficient;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayPittingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationCoefficient;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayPittingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationCoefficient;
        private System.Windows.Forms.Label label_CouplingOptimizationCoefficient;
        private System.Windows.Forms.Label label_GammaSmooth;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Label label_CouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayDisplayEffectEnhanceThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayDisplayEffectEnhanceThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayDisplayEffectEnhanceThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGammaSmooth;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCentralizeDisplay;
        private System.Windows.Forms.Label label_EliminateShadowLevel;
        private System.Windows.Forms.Label label_ConstantCurrentOutputInflectPointLevel;
        private System.Windows.Forms.Label label_LowGrayDisplayEffectEnhance;
        private System.Windows.Forms.Label label_CouplingOptimization;
        private System.Windows.Forms.Label label_LowGrayPittingOptimization;
        private System.Windows.Forms.Label label_CouplingOptimizationLevel;
        private System.Windows.Forms.Label label_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.Label label_LowGrayDisplayEffectEnhanceThree;
        private System.Windows.Forms.Label label_CentralizeDisplay;
        private System.Windows.Forms.Label label_CouplingOptimizationTwo;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationTwoEnable;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationTwoEnable;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationTwoEnable;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationEnhance;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationEnhance;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationEnhance;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationEnable;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationEnable;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationEnable;
        private System.Windows.Forms.CheckBox checkBox_GLowGrayDisplayEffectEnhance;
        private System.Windows.Forms.CheckBox checkBox_BLowGrayDisplayEffectEnhance;
        private System.Windows.Forms.CheckBox checkBox_RLowGrayDisplayEffectEnhance;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCentralizeDisplay;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGammaSmooth;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCentralizeDisplay;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGammaSmooth;
        private System.Windows.Forms.GroupBox groupBox_OtherConfig;
        private System.Windows.Forms.GroupBox groupBox_DisplayEffectAdjust;
        private System.Windows.Forms.GroupBox groupBox_OutputCurrentSetting;
        private System.Windows.Forms.TextBox textBox_BCurrentOutputRange;
        private System.Windows.Forms.TextBox textBox_GCurrentOutputRange;
        private System.Windows.Forms.TextBox textBox_RCurrentOutputRange;
        private System.Windows.Forms.Label label_CurrentOutputRange;
        private System.Windows.Forms.CheckBox checkBox_GEliminateShadowLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_BEliminateShadowLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_REliminateShadowLevelEnable;
        private Nova.Control.ComboBoxWithTooltip ComboBox_BConstantCurrentOutputInflectPointLevel;
        private Nova.Control.ComboBoxWithTooltip ComboBox_GConstantCurrentOutputInflectPointLevel;
        private Nova.Control.ComboBoxWithTooltip ComboBox_RConstantCurrentOutputInflectPointLevel;
        private Nova.Control.ComboBoxWithTooltip ComboBox_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.CheckBox checkBox_GCentralizeDisplayEnable;
        private System.Windows.Forms.CheckBox checkBox_BCentralizeDisplayEnable;
        private System.Windows.Forms.CheckBox checkBox_RCentralizeDisplayEnable;
        private System.Windows.Forms.TextBox textBox_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.CheckBox CheckBox_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.Label label_RemoveBadPoints;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentGainTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentGainTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentGainTwo;
        private System.Windows.Forms.Label label_CurrentGainTwo;
        private System.Windows.Forms.CheckBox checkBox_GammaMode;
        private System.Windows.Forms.Label label_GammaMode;
    }
}
