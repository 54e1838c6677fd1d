namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_ICND2159Extend
    {
        /// <summary>
        ///  组件类
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  清理所有正在使用的资源。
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
        ///  设计器支持所需的方法 - 不要
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ICND2159Extend));
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            this.comboBox_BColorAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GColorAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_RColorAdjust = new System.Windows.Forms.ComboBox();
            this.checkBox_blueLGC1 = new System.Windows.Forms.CheckBox();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.checkBox_greenLGC1 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            this.checkBox_redLGC2 = new System.Windows.Forms.CheckBox();
            this.checkBox_greenLGC2 = new System.Windows.Forms.CheckBox();
            this.label_LowColorAjust = new System.Windows.Forms.Label();
            this.checkBox_blueLGC2 = new System.Windows.Forms.CheckBox();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_blankingSetting = new System.Windows.Forms.Label();
            this.checkBox_redLGC1 = new System.Windows.Forms.CheckBox();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.checkBox_BAberrationOptimize = new System.Windows.Forms.CheckBox();
            this.checkBox_RAberrationOptimize = new System.Windows.Forms.CheckBox();
            this.checkBox_GAberrationOptimize = new System.Windows.Forms.CheckBox();
            this.crystalButton_Switch = new Nova.Control.CrystalButton();
            this.crystalButton_EnhancedMode1 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode2 = new Nova.Control.Button.PopButton();
            this.crystalButton_EnhancedMode3 = new Nova.Control.Button.PopButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel_EnhancedMode = new System.Windows.Forms.Panel();
            this.crystalButton_EnhancedMode4 = new Nova.Control.Button.PopButton();
            this.checkBox_EnableEnhancedMode = new System.Windows.Forms.CheckBox();
            this.crystalButton_custom = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.label_CrossCouplingOptimization = new System.Windows.Forms.Label();
            this.comboBox_rFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            this.comboBox_gFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            this.comboBox_bFirstLineSlantsDarkOptimization = new System.Windows.Forms.ComboBox();
            this.label_firstLineCompensation = new System.Windows.Forms.Label();
            this.label_EliminateTheWordGhost = new System.Windows.Forms.Label();
            this.checkBox_rIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.checkBox_gIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.checkBox_bIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegFourth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshPitsImprove)).BeginInit();
            this.panel_Normal.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_EnhancedMode.SuspendLayout();
            this.panel_expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_BColorAdjust
            // 
            this.comboBox_BColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BColorAdjust.FormattingEnabled = true;
            this.comboBox_BColorAdjust.Location = new System.Drawing.Point(470, 146);
            this.comboBox_BColorAdjust.Name = "comboBox_BColorAdjust";
            this.comboBox_BColorAdjust.Size = new System.Drawing.Size(77, 20);
            this.comboBox_BColorAdjust.TabIndex = 269;
            // 
            // comboBox_GColorAdjust
            // 
            this.comboBox_GColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GColorAdjust.FormattingEnabled = true;
            this.comboBox_GColorAdjust.Location = new System.Drawing.Point(311, 146);
            this.comboBox_GColorAdjust.Name = "comboBox_GColorAdjust";
            this.comboBox_GColorAdjust.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GColorAdjust.TabIndex = 268;
            // 
            // comboBox_RColorAdjust
            // 
            this.comboBox_RColorAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RColorAdjust.FormattingEnabled = true;
            this.comboBox_RColorAdjust.Location = new System.Drawing.Point(153, 146);
            this.comboBox_RColorAdjust.Name = "comboBox_RColorAdjust";
            this.comboBox_RColorAdjust.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RColorAdjust.TabIndex = 267;
            // 
            // checkBox_blueLGC1
            // 
            this.checkBox_blueLGC1.AutoEllipsis = true;
            this.checkBox_blueLGC1.Location = new System.Drawing.Point(554, 86);
            this.checkBox_blueLGC1.Name = "checkBox_blueLGC1";
            this.checkBox_blueLGC1.Size = new System.Drawing.Size(66, 23);
            this.checkBox_blueLGC1.TabIndex = 266;
            this.checkBox_blueLGC1.Text = "开启";
            this.checkBox_blueLGC1.UseVisualStyleBackColor = true;
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raised;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(153, 206);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(105, 27);
            this.popButton_ManuallySet.TabIndex = 197;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Visible = false;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // checkBox_greenLGC1
            // 
            this.checkBox_greenLGC1.AutoEllipsis = true;
            this.checkBox_greenLGC1.Location = new System.Drawing.Point(392, 89);
            this.checkBox_greenLGC1.Name = "checkBox_greenLGC1";
            this.checkBox_greenLGC1.Size = new System.Drawing.Size(62, 23);
            this.checkBox_greenLGC1.TabIndex = 265;
            this.checkBox_greenLGC1.Text = "开启";
            this.checkBox_greenLGC1.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BUnderEliminateGhost
            // 
            this.numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(470, 87);
            this.numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
            this.numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BUnderEliminateGhost.TabIndex = 261;
            this.numericUpDown_BUnderEliminateGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GUnderEliminateGhost
            // 
            this.numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(311, 87);
            this.numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
            this.numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GUnderEliminateGhost.TabIndex = 260;
            this.numericUpDown_GUnderEliminateGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(8, 214);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(113, 12);
            this.label_GammaAdjust.TabIndex = 194;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            this.label_GammaAdjust.Visible = false;
            // 
            // numericUpDown_RUnderEliminateGhost
            // 
            this.numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(153, 87);
            this.numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
            this.numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RUnderEliminateGhost.TabIndex = 259;
            this.numericUpDown_RUnderEliminateGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowAshPitsImprove
            // 
            this.numericUpDown_BLowAshPitsImprove.Location = new System.Drawing.Point(470, 57);
            this.numericUpDown_BLowAshPitsImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BLowAshPitsImprove.Name = "numericUpDown_BLowAshPitsImprove";
            this.numericUpDown_BLowAshPitsImprove.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowAshPitsImprove.TabIndex = 258;
            this.numericUpDown_BLowAshPitsImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gLowAshPitsImprove
            // 
            this.numericUpDown_gLowAshPitsImprove.Location = new System.Drawing.Point(311, 57);
            this.numericUpDown_gLowAshPitsImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_gLowAshPitsImprove.Name = "numericUpDown_gLowAshPitsImprove";
            this.numericUpDown_gLowAshPitsImprove.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gLowAshPitsImprove.TabIndex = 257;
            this.numericUpDown_gLowAshPitsImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshPitsImprove
            // 
            this.numericUpDown_RLowAshPitsImprove.Location = new System.Drawing.Point(153, 57);
            this.numericUpDown_RLowAshPitsImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RLowAshPitsImprove.Name = "numericUpDown_RLowAshPitsImprove";
            this.numericUpDown_RLowAshPitsImprove.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowAshPitsImprove.TabIndex = 200;
            this.numericUpDown_RLowAshPitsImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_redLGC2
            // 
            this.checkBox_redLGC2.AutoEllipsis = true;
            this.checkBox_redLGC2.Location = new System.Drawing.Point(234, 145);
            this.checkBox_redLGC2.Name = "checkBox_redLGC2";
            this.checkBox_redLGC2.Size = new System.Drawing.Size(64, 23);
            this.checkBox_redLGC2.TabIndex = 252;
            this.checkBox_redLGC2.Text = "开启";
            this.checkBox_redLGC2.UseVisualStyleBackColor = true;
            // 
            // checkBox_greenLGC2
            // 
            this.checkBox_greenLGC2.AutoEllipsis = true;
            this.checkBox_greenLGC2.Location = new System.Drawing.Point(392, 145);
            this.checkBox_greenLGC2.Name = "checkBox_greenLGC2";
            this.checkBox_greenLGC2.Size = new System.Drawing.Size(62, 23);
            this.checkBox_greenLGC2.TabIndex = 256;
            this.checkBox_greenLGC2.Text = "开启";
            this.checkBox_greenLGC2.UseVisualStyleBackColor = true;
            // 
            // label_LowColorAjust
            // 
            this.label_LowColorAjust.AutoEllipsis = true;
            this.label_LowColorAjust.Location = new System.Drawing.Point(5, 148);
            this.label_LowColorAjust.Name = "label_LowColorAjust";
            this.label_LowColorAjust.Size = new System.Drawing.Size(130, 20);
            this.label_LowColorAjust.TabIndex = 252;
            this.label_LowColorAjust.Text = "低灰偏色补偿：";
            // 
            // checkBox_blueLGC2
            // 
            this.checkBox_blueLGC2.AutoEllipsis = true;
            this.checkBox_blueLGC2.Location = new System.Drawing.Point(554, 145);
            this.checkBox_blueLGC2.Name = "checkBox_blueLGC2";
            this.checkBox_blueLGC2.Size = new System.Drawing.Size(67, 23);
            this.checkBox_blueLGC2.TabIndex = 251;
            this.checkBox_blueLGC2.Text = "开启";
            this.checkBox_blueLGC2.UseVisualStyleBackColor = true;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(153, 4);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(311, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(470, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blankingSetting
            // 
            this.label_blankingSetting.AutoEllipsis = true;
            this.label_blankingSetting.Location = new System.Drawing.Point(5, 89);
            this.label_blankingSetting.Name = "label_blankingSetting";
            this.label_blankingSetting.Size = new System.Drawing.Size(130, 20);
            this.label_blankingSetting.TabIndex = 225;
            this.label_blankingSetting.Text = "下鬼影消除等级：";
            // 
            // checkBox_redLGC1
            // 
            this.checkBox_redLGC1.AutoEllipsis = true;
            this.checkBox_redLGC1.Location = new System.Drawing.Point(234, 86);
            this.checkBox_redLGC1.Name = "checkBox_redLGC1";
            this.checkBox_redLGC1.Size = new System.Drawing.Size(62, 23);
            this.checkBox_redLGC1.TabIndex = 222;
            this.checkBox_redLGC1.Text = "开启";
            this.checkBox_redLGC1.UseVisualStyleBackColor = true;
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(5, 57);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(130, 21);
            this.label_LowAshEnhanceUniformity.TabIndex = 200;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性提升：";
            // 
            // checkBox_BAberrationOptimize
            // 
            this.checkBox_BAberrationOptimize.AutoSize = true;
            this.checkBox_BAberrationOptimize.Location = new System.Drawing.Point(472, 179);
            this.checkBox_BAberrationOptimize.Name = "checkBox_BAberrationOptimize";
            this.checkBox_BAberrationOptimize.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BAberrationOptimize.TabIndex = 272;
            this.checkBox_BAberrationOptimize.Text = "开启";
            this.checkBox_BAberrationOptimize.UseVisualStyleBackColor = true;
            // 
            // checkBox_RAberrationOptimize
            // 
            this.checkBox_RAberrationOptimize.AutoSize = true;
            this.checkBox_RAberrationOptimize.Location = new System.Drawing.Point(153, 179);
            this.checkBox_RAberrationOptimize.Name = "checkBox_RAberrationOptimize";
            this.checkBox_RAberrationOptimize.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RAberrationOptimize.TabIndex = 272;
            this.checkBox_RAberrationOptimize.Text = "开启";
            this.checkBox_RAberrationOptimize.UseVisualStyleBackColor = true;
            // 
            // checkBox_GAberrationOptimize
            // 
            this.checkBox_GAberrationOptimize.AutoSize = true;
            this.checkBox_GAberrationOptimize.Location = new System.Drawing.Point(311, 179);
            this.checkBox_GAberrationOptimize.Name = "checkBox_GAberrationOptimize";
            this.checkBox_GAberrationOptimize.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GAberrationOptimize.TabIndex = 273;
            this.checkBox_GAberrationOptimize.Text = "开启";
            this.checkBox_GAberrationOptimize.UseVisualStyleBackColor = true;
            // 
            // crystalButton_Switch
            // 
            this.crystalButton_Switch.AutoEllipsis = true;
            this.crystalButton_Switch.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Switch.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Switch.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Switch.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Switch.ButtonCornorRadius = 5;
            this.crystalButton_Switch.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Switch.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Switch.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Switch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Switch.IsButtonFoucs = false;
            this.crystalButton_Switch.Location = new System.Drawing.Point(494, 79);
            this.crystalButton_Switch.Name = "crystalButton_Switch";
            this.crystalButton_Switch.Size = new System.Drawing.Size(64, 25);
            this.crystalButton_Switch.TabIndex = 203;
            this.crystalButton_Switch.Text = "自定义";
            this.crystalButton_Switch.Transparency = 50;
            this.crystalButton_Switch.UseVisualStyleBackColor = false;
            this.crystalButton_Switch.Click += new System.EventHandler(this.crystalButton_Switch_Click);
            // 
            // crystalButton_EnhancedMode1
            // 
            this.crystalButton_EnhancedMode1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode1.BackgroundImage")));
            this.crystalButton_EnhancedMode1.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raised;
            this.crystalButton_EnhancedMode1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode1.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode1.Location = new System.Drawing.Point(54, 36);
            this.crystalButton_EnhancedMode1.Name = "crystalButton_EnhancedMode1";
            this.crystalButton_EnhancedMode1.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode1.TabIndex = 201;
            this.crystalButton_EnhancedMode1.TabStop = false;
            this.crystalButton_EnhancedMode1.Text = "增强模式1";
            this.crystalButton_EnhancedMode1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode1.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode1.Click += new System.EventHandler(this.crystalButton_EnhancedMode1_Click);
            // 
            // crystalButton_EnhancedMode2
            // 
            this.crystalButton_EnhancedMode2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode2.BackgroundImage")));
            this.crystalButton_EnhancedMode2.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raised;
            this.crystalButton_EnhancedMode2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode2.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode2.Location = new System.Drawing.Point(188, 36);
            this.crystalButton_EnhancedMode2.Name = "crystalButton_EnhancedMode2";
            this.crystalButton_EnhancedMode2.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode2.TabIndex = 200;
            this.crystalButton_EnhancedMode2.TabStop = false;
            this.crystalButton_EnhancedMode2.Text = "增强模式2";
            this.crystalButton_EnhancedMode2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode2.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode2.Click += new System.EventHandler(this.crystalButton_EnhancedMode2_Click);
            // 
            // crystalButton_EnhancedMode3
            // 
            this.crystalButton_EnhancedMode3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode3.BackgroundImage")));
            this.crystalButton_EnhancedMode3.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raised;
            this.crystalButton_EnhancedMode3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode3.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode3.Location = new System.Drawing.Point(322, 36);
            this.crystalButton_EnhancedMode3.Name = "crystalButton_EnhancedMode3";
            this.crystalButton_EnhancedMode3.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode3.TabIndex = 199;
            this.crystalButton_EnhancedMode3.TabStop = false;
            this.crystalButton_EnhancedMode3.Text = "增强模式3";
            this.crystalButton_EnhancedMode3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode3.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode3.Click += new System.EventHandler(this.crystalButton_EnhancedMode3_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.comboBox_BColorAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GColorAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_RColorAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_blueLGC1);
            this.panel_Normal.Controls.Add(this.popButton_ManuallySet);
            this.panel_Normal.Controls.Add(this.checkBox_greenLGC1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.numericUpDown_GUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_RUnderEliminateGhost);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshPitsImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLowAshPitsImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshPitsImprove);
            this.panel_Normal.Controls.Add(this.checkBox_redLGC2);
            this.panel_Normal.Controls.Add(this.checkBox_greenLGC2);
            this.panel_Normal.Controls.Add(this.label_LowColorAjust);
            this.panel_Normal.Controls.Add(this.checkBox_blueLGC2);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_blankingSetting);
            this.panel_Normal.Controls.Add(this.checkBox_redLGC1);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.checkBox_BAberrationOptimize);
            this.panel_Normal.Controls.Add(this.checkBox_RAberrationOptimize);
            this.panel_Normal.Controls.Add(this.checkBox_GAberrationOptimize);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingOptimization);
            this.panel_Normal.Controls.Add(this.comboBox_rFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.comboBox_gFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.comboBox_bFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.label_firstLineCompensation);
            this.panel_Normal.Controls.Add(this.label_EliminateTheWordGhost);
            this.panel_Normal.Controls.Add(this.checkBox_rIsElimateShadow);
            this.panel_Normal.Controls.Add(this.checkBox_gIsElimateShadow);
            this.panel_Normal.Controls.Add(this.checkBox_bIsElimateShadow);
            this.panel_Normal.Location = new System.Drawing.Point(13, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(636, 605);
            this.panel_Normal.TabIndex = 278;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(5, 463);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(615, 136);
            this.uC_ChipCurrentGain1.TabIndex = 287;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.groupBox1);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(5, 245);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(620, 214);
            this.groupBox_SerCong.TabIndex = 286;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel_EnhancedMode);
            this.groupBox1.Controls.Add(this.checkBox_EnableEnhancedMode);
            this.groupBox1.Controls.Add(this.crystalButton_custom);
            this.groupBox1.Controls.Add(this.uC_ChipCurrentGain2);
            this.groupBox1.Location = new System.Drawing.Point(6, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(609, 163);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // panel_EnhancedMode
            // 
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_Switch);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode1);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode2);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode3);
            this.panel_EnhancedMode.Controls.Add(this.crystalButton_EnhancedMode4);
            this.panel_EnhancedMode.Location = new System.Drawing.Point(6, 25);
            this.panel_EnhancedMode.Name = "panel_EnhancedMode";
            this.panel_EnhancedMode.Size = new System.Drawing.Size(590, 138);
            this.panel_EnhancedMode.TabIndex = 198;
            // 
            // crystalButton_EnhancedMode4
            // 
            this.crystalButton_EnhancedMode4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crystalButton_EnhancedMode4.BackgroundImage")));
            this.crystalButton_EnhancedMode4.BorderLineWidth = 4;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raised;
            this.crystalButton_EnhancedMode4.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.crystalButton_EnhancedMode4.FlatAppearance.BorderSize = 0;
            this.crystalButton_EnhancedMode4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_EnhancedMode4.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_EnhancedMode4.Location = new System.Drawing.Point(456, 36);
            this.crystalButton_EnhancedMode4.Name = "crystalButton_EnhancedMode4";
            this.crystalButton_EnhancedMode4.Size = new System.Drawing.Size(103, 28);
            this.crystalButton_EnhancedMode4.TabIndex = 198;
            this.crystalButton_EnhancedMode4.TabStop = false;
            this.crystalButton_EnhancedMode4.Text = "增强模式4";
            this.crystalButton_EnhancedMode4.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnhancedMode4.UseVisualStyleBackColor = true;
            this.crystalButton_EnhancedMode4.Click += new System.EventHandler(this.crystalButton_EnhancedMode4_Click);
            // 
            // checkBox_EnableEnhancedMode
            // 
            this.checkBox_EnableEnhancedMode.AutoSize = true;
            this.checkBox_EnableEnhancedMode.Location = new System.Drawing.Point(6, 1);
            this.checkBox_EnableEnhancedMode.Name = "checkBox_EnableEnhancedMode";
            this.checkBox_EnableEnhancedMode.Size = new System.Drawing.Size(144, 16);
            this.checkBox_EnableEnhancedMode.TabIndex = 63;
            this.checkBox_EnableEnhancedMode.Text = "去除坏点增强模式使能";
            this.checkBox_EnableEnhancedMode.UseVisualStyleBackColor = true;
            this.checkBox_EnableEnhancedMode.CheckedChanged += new System.EventHandler(this.checkBox_EnableEnhancedMode_CheckedChanged);
            // 
            // crystalButton_custom
            // 
            this.crystalButton_custom.AutoEllipsis = true;
            this.crystalButton_custom.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_custom.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_custom.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_custom.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_custom.ButtonCornorRadius = 5;
            this.crystalButton_custom.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_custom.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_custom.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_custom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_custom.IsButtonFoucs = false;
            this.crystalButton_custom.Location = new System.Drawing.Point(515, 138);
            this.crystalButton_custom.Name = "crystalButton_custom";
            this.crystalButton_custom.Size = new System.Drawing.Size(64, 25);
            this.crystalButton_custom.TabIndex = 202;
            this.crystalButton_custom.Text = "预设模式";
            this.crystalButton_custom.Transparency = 50;
            this.crystalButton_custom.UseVisualStyleBackColor = false;
            this.crystalButton_custom.Click += new System.EventHandler(this.crystalButton_custom_Click);
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(0, 20);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(610, 146);
            this.uC_ChipCurrentGain2.TabIndex = 288;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(220, 14);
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
            this.label_Prompt.Location = new System.Drawing.Point(376, 18);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(235, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(11, 18);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // label_CrossCouplingOptimization
            // 
            this.label_CrossCouplingOptimization.AutoEllipsis = true;
            this.label_CrossCouplingOptimization.Location = new System.Drawing.Point(8, 181);
            this.label_CrossCouplingOptimization.Name = "label_CrossCouplingOptimization";
            this.label_CrossCouplingOptimization.Size = new System.Drawing.Size(111, 16);
            this.label_CrossCouplingOptimization.TabIndex = 274;
            this.label_CrossCouplingOptimization.Text = "跨版耦合优化：";
            // 
            // comboBox_rFirstLineSlantsDarkOptimization
            // 
            this.comboBox_rFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            this.comboBox_rFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(153, 28);
            this.comboBox_rFirstLineSlantsDarkOptimization.Name = "comboBox_rFirstLineSlantsDarkOptimization";
            this.comboBox_rFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            this.comboBox_rFirstLineSlantsDarkOptimization.TabIndex = 279;
            // 
            // comboBox_gFirstLineSlantsDarkOptimization
            // 
            this.comboBox_gFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            this.comboBox_gFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(311, 28);
            this.comboBox_gFirstLineSlantsDarkOptimization.Name = "comboBox_gFirstLineSlantsDarkOptimization";
            this.comboBox_gFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            this.comboBox_gFirstLineSlantsDarkOptimization.TabIndex = 280;
            // 
            // comboBox_bFirstLineSlantsDarkOptimization
            // 
            this.comboBox_bFirstLineSlantsDarkOptimization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bFirstLineSlantsDarkOptimization.FormattingEnabled = true;
            this.comboBox_bFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(470, 28);
            this.comboBox_bFirstLineSlantsDarkOptimization.Name = "comboBox_bFirstLineSlantsDarkOptimization";
            this.comboBox_bFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(79, 20);
            this.comboBox_bFirstLineSlantsDarkOptimization.TabIndex = 281;
            // 
            // label_firstLineCompensation
            // 
            this.label_firstLineCompensation.AutoEllipsis = true;
            this.label_firstLineCompensation.Location = new System.Drawing.Point(8, 28);
            this.label_firstLineCompensation.Name = "label_firstLineCompensation";
            this.label_firstLineCompensation.Size = new System.Drawing.Size(127, 20);
            this.label_firstLineCompensation.TabIndex = 278;
            this.label_firstLineCompensation.Text = "第一扫偏暗：";
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.AutoEllipsis = true;
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(5, 120);
            this.label_EliminateTheWordGhost.Name = "label_EliminateTheWordGhost";
            this.label_EliminateTheWordGhost.Size = new System.Drawing.Size(116, 19);
            this.label_EliminateTheWordGhost.TabIndex = 283;
            this.label_EliminateTheWordGhost.Text = "消除文字鬼影：";
            // 
            // checkBox_rIsElimateShadow
            // 
            this.checkBox_rIsElimateShadow.AutoEllipsis = true;
            this.checkBox_rIsElimateShadow.Location = new System.Drawing.Point(153, 118);
            this.checkBox_rIsElimateShadow.Name = "checkBox_rIsElimateShadow";
            this.checkBox_rIsElimateShadow.Size = new System.Drawing.Size(79, 23);
            this.checkBox_rIsElimateShadow.TabIndex = 282;
            this.checkBox_rIsElimateShadow.Text = "开启";
            this.checkBox_rIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsElimateShadow
            // 
            this.checkBox_gIsElimateShadow.AutoEllipsis = true;
            this.checkBox_gIsElimateShadow.Location = new System.Drawing.Point(311, 118);
            this.checkBox_gIsElimateShadow.Name = "checkBox_gIsElimateShadow";
            this.checkBox_gIsElimateShadow.Size = new System.Drawing.Size(79, 23);
            this.checkBox_gIsElimateShadow.TabIndex = 284;
            this.checkBox_gIsElimateShadow.Text = "开启";
            this.checkBox_gIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsElimateShadow
            // 
            this.checkBox_bIsElimateShadow.AutoEllipsis = true;
            this.checkBox_bIsElimateShadow.Location = new System.Drawing.Point(471, 118);
            this.checkBox_bIsElimateShadow.Name = "checkBox_bIsElimateShadow";
            this.checkBox_bIsElimateShadow.Size = new System.Drawing.Size(76, 23);
            this.checkBox_bIsElimateShadow.TabIndex = 285;
            this.checkBox_bIsElimateShadow.Text = "开启";
            this.checkBox_bIsElimateShadow.UseVisualStyleBackColor = true;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(396, 623);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_DefalutValue.TabIndex = 279;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(539, 623);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_SewndData.TabIndex = 277;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_expert.Location = new System.Drawing.Point(668, 4);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(636, 605);
            this.panel_expert.TabIndex = 273;
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.Location = new System.Drawing.Point(322, 206);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegFourth.TabIndex = 14;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(8, 206);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegThird.TabIndex = 13;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(322, 5);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegSecond.TabIndex = 12;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(8, 6);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegFirst.TabIndex = 11;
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
            this.crystalButton_expert.Location = new System.Drawing.Point(31, 623);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 276;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // UC_ICND2159Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Name = "UC_ICND2159Extend";
            this.Size = new System.Drawing.Size(1323, 662);
            this.Load += new System.EventHandler(this.UC_ICND2159Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshPitsImprove)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.groupBox_SerCong.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_EnhancedMode.ResumeLayout(false);
            this.panel_expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion   

        private System.Windows.Forms.ComboBox comboBox_BColorAdjust;
        private System.Windows.Forms.ComboBox comboBox_GColorAdjust;
        private System.Windows.Forms.ComboBox comboBox_RColorAdjust;
        private System.Windows.Forms.CheckBox checkBox_blueLGC1;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private System.Windows.Forms.CheckBox checkBox_greenLGC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshPitsImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowAshPitsImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshPitsImprove;
        private System.Windows.Forms.CheckBox checkBox_redLGC2;
        private System.Windows.Forms.CheckBox checkBox_greenLGC2;
        private System.Windows.Forms.Label label_LowColorAjust;
        private System.Windows.Forms.CheckBox checkBox_blueLGC2;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_blankingSetting;
        private System.Windows.Forms.CheckBox checkBox_redLGC1;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_BAberrationOptimize;
        private System.Windows.Forms.CheckBox checkBox_RAberrationOptimize;
        private System.Windows.Forms.CheckBox checkBox_GAberrationOptimize;
        private Nova.Control.CrystalButton crystalButton_Switch;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode1;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode2;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode3;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_CrossCouplingOptimization;
        private System.Windows.Forms.ComboBox comboBox_rFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.ComboBox comboBox_gFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.ComboBox comboBox_bFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.Label label_firstLineCompensation;
        private System.Windows.Forms.Label label_EliminateTheWordGhost;
        private System.Windows.Forms.CheckBox checkBox_rIsElimateShadow;
        private System.Windows.Forms.CheckBox checkBox_gIsElimateShadow;
        private System.Windows.Forms.CheckBox checkBox_bIsElimateShadow;
        private System.Windows.Forms.Panel panel_EnhancedMode;
        private Nova.Control.Button.PopButton crystalButton_EnhancedMode4;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Panel panel_expert;
        private Nova.Control.CrystalButton crystalButton_expert;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFirst;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFourth;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegThird;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegSecond;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_EnableEnhancedMode;
        private Nova.Control.CrystalButton crystalButton_custom;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
    }
}
