namespace SyveTra.GigabitSystem.UI.ExtendCapability
{ 
    partial class UC_SM16359Extend
    {
        /// <summary> 
        ///设计器必需的变量。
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SM16359Extend));
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.panel_ = new System.Windows.Forms.Panel();
            this.numericUpDown_CurrentRating = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentRating = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_IsShadowsEnable = new System.Windows.Forms.CheckBox();
            this.panel_NormalMode = new System.Windows.Forms.Panel();
            this.numericUpDown_redShadowMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenShadowMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueShadowMode = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowMode = new System.Windows.Forms.Label();
            this.numericUpDown_redLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueLowAshImprovement2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueLowAshImprovement1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redShadowVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenShadowVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueShadowVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redShadowVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenShadowVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueShadowVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.label_G = new System.Windows.Forms.Label();
            this.label_B = new System.Windows.Forms.Label();
            this.label_R = new System.Windows.Forms.Label();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.label_ShadowVoltageTwo = new System.Windows.Forms.Label();
            this.label_ShadowVoltageOne = new System.Windows.Forms.Label();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.checkBox_EnergySaving = new System.Windows.Forms.CheckBox();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.popButton_DefaultType = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.panel_AdvanceMode = new System.Windows.Forms.Panel();
            this.groupBox_FourReg = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegFourth = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegFourth = new System.Windows.Forms.TextBox();
            this.label_FourLowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowRegFourth = new System.Windows.Forms.TextBox();
            this.label_FourHightByte = new System.Windows.Forms.Label();
            this.textBox_redHighRegFourth = new System.Windows.Forms.TextBox();
            this.label_FourBlue = new System.Windows.Forms.Label();
            this.textBox_redLowRegFourth = new System.Windows.Forms.TextBox();
            this.label_FourGreen = new System.Windows.Forms.Label();
            this.label_FourRed = new System.Windows.Forms.Label();
            this.textBox_blueHighRegFourth = new System.Windows.Forms.TextBox();
            this.groupBox_First = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_FirstBlue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_FirstGreen = new System.Windows.Forms.Label();
            this.label_FirstRed = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.groupBox_Third = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegThird = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegThird = new System.Windows.Forms.TextBox();
            this.label_thirdlowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowRegThird = new System.Windows.Forms.TextBox();
            this.label_thirdhightByte = new System.Windows.Forms.Label();
            this.textBox_redHighRegThird = new System.Windows.Forms.TextBox();
            this.label_ThirdBlue = new System.Windows.Forms.Label();
            this.textBox_redLowRegThird = new System.Windows.Forms.TextBox();
            this.label_ThirdGreen = new System.Windows.Forms.Label();
            this.label_ThirdRed = new System.Windows.Forms.Label();
            this.textBox_blueHighRegThird = new System.Windows.Forms.TextBox();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegSecond = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegSecond = new System.Windows.Forms.TextBox();
            this.label_SecondBlue = new System.Windows.Forms.Label();
            this.textBox_redLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_SecondGreen = new System.Windows.Forms.Label();
            this.label_SecondRed = new System.Windows.Forms.Label();
            this.textBox_blueHighRegSecond = new System.Windows.Forms.TextBox();
            this.crystalButton_AdvanceMode = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_Normal.SuspendLayout();
            this.panel_.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentRating)).BeginInit();
            this.panel_NormalMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltageOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltageOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltageOne)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.panel_AdvanceMode.SuspendLayout();
            this.groupBox_FourReg.SuspendLayout();
            this.groupBox_First.SuspendLayout();
            this.groupBox_Third.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.panel_);
            this.panel_Normal.Controls.Add(this.checkBox_IsShadowsEnable);
            this.panel_Normal.Controls.Add(this.panel_NormalMode);
            this.panel_Normal.Controls.Add(this.popButton_BType);
            this.panel_Normal.Controls.Add(this.groupBox_Gain);
            this.panel_Normal.Controls.Add(this.checkBox_EnergySaving);
            this.panel_Normal.Controls.Add(this.popButton_AType);
            this.panel_Normal.Controls.Add(this.popButton_ManuallySet);
            this.panel_Normal.Controls.Add(this.popButton_DType);
            this.panel_Normal.Controls.Add(this.popButton_DefaultType);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Controls.Add(this.popButton_CType);
            this.panel_Normal.Location = new System.Drawing.Point(3, 3);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(693, 444);
            this.panel_Normal.TabIndex = 211;
            // 
            // panel_
            // 
            this.panel_.Controls.Add(this.numericUpDown_CurrentRating);
            this.panel_.Controls.Add(this.label_CurrentRating);
            this.panel_.Controls.Add(this.checkBox_SetConfig);
            this.panel_.Controls.Add(this.crystalButton_SetConfig);
            this.panel_.Controls.Add(this.label_Prompt);
            this.panel_.Location = new System.Drawing.Point(6, 327);
            this.panel_.Name = "panel_";
            this.panel_.Size = new System.Drawing.Size(677, 46);
            this.panel_.TabIndex = 215;
            // 
            // numericUpDown_CurrentRating
            // 
            this.numericUpDown_CurrentRating.Location = new System.Drawing.Point(581, 13);
            this.numericUpDown_CurrentRating.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CurrentRating.Name = "numericUpDown_CurrentRating";
            this.numericUpDown_CurrentRating.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_CurrentRating.TabIndex = 213;
            this.numericUpDown_CurrentRating.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_CurrentRating
            // 
            this.label_CurrentRating.Location = new System.Drawing.Point(487, 13);
            this.label_CurrentRating.Name = "label_CurrentRating";
            this.label_CurrentRating.Size = new System.Drawing.Size(85, 20);
            this.label_CurrentRating.TabIndex = 214;
            this.label_CurrentRating.Text = "电流检测等级";
            this.label_CurrentRating.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(13, 16);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(112, 20);
            this.checkBox_SetConfig.TabIndex = 156;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(134, 11);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(65, 28);
            this.crystalButton_SetConfig.TabIndex = 157;
            this.crystalButton_SetConfig.Text = "开启";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(228, 15);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(147, 20);
            this.label_Prompt.TabIndex = 158;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_IsShadowsEnable
            // 
            this.checkBox_IsShadowsEnable.AutoEllipsis = true;
            this.checkBox_IsShadowsEnable.Checked = true;
            this.checkBox_IsShadowsEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_IsShadowsEnable.Location = new System.Drawing.Point(277, 420);
            this.checkBox_IsShadowsEnable.Name = "checkBox_IsShadowsEnable";
            this.checkBox_IsShadowsEnable.Size = new System.Drawing.Size(190, 20);
            this.checkBox_IsShadowsEnable.TabIndex = 210;
            this.checkBox_IsShadowsEnable.Text = "消影使能";
            this.checkBox_IsShadowsEnable.UseVisualStyleBackColor = true;
            // 
            // panel_NormalMode
            // 
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redShadowMode);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenShadowMode);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueShadowMode);
            this.panel_NormalMode.Controls.Add(this.label_ShadowMode);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redLowAshImprovement2);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenLowAshImprovement2);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueLowAshImprovement2);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redLowAshImprovement1);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenLowAshImprovement1);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueLowAshImprovement1);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redShadowVoltageTwo);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenShadowVoltageTwo);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueShadowVoltageTwo);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_redShadowVoltageOne);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_greenShadowVoltageOne);
            this.panel_NormalMode.Controls.Add(this.numericUpDown_blueShadowVoltageOne);
            this.panel_NormalMode.Controls.Add(this.label_G);
            this.panel_NormalMode.Controls.Add(this.label_B);
            this.panel_NormalMode.Controls.Add(this.label_R);
            this.panel_NormalMode.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_NormalMode.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_NormalMode.Controls.Add(this.label_ShadowVoltageTwo);
            this.panel_NormalMode.Controls.Add(this.label_ShadowVoltageOne);
            this.panel_NormalMode.Location = new System.Drawing.Point(6, 4);
            this.panel_NormalMode.Name = "panel_NormalMode";
            this.panel_NormalMode.Size = new System.Drawing.Size(677, 184);
            this.panel_NormalMode.TabIndex = 212;
            // 
            // numericUpDown_redShadowMode
            // 
            this.numericUpDown_redShadowMode.Location = new System.Drawing.Point(187, 93);
            this.numericUpDown_redShadowMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_redShadowMode.Name = "numericUpDown_redShadowMode";
            this.numericUpDown_redShadowMode.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redShadowMode.TabIndex = 200;
            // 
            // numericUpDown_greenShadowMode
            // 
            this.numericUpDown_greenShadowMode.Location = new System.Drawing.Point(359, 93);
            this.numericUpDown_greenShadowMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_greenShadowMode.Name = "numericUpDown_greenShadowMode";
            this.numericUpDown_greenShadowMode.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenShadowMode.TabIndex = 199;
            // 
            // numericUpDown_blueShadowMode
            // 
            this.numericUpDown_blueShadowMode.Location = new System.Drawing.Point(516, 93);
            this.numericUpDown_blueShadowMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_blueShadowMode.Name = "numericUpDown_blueShadowMode";
            this.numericUpDown_blueShadowMode.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueShadowMode.TabIndex = 198;
            // 
            // label_ShadowMode
            // 
            this.label_ShadowMode.AllowDrop = true;
            this.label_ShadowMode.Location = new System.Drawing.Point(20, 97);
            this.label_ShadowMode.Name = "label_ShadowMode";
            this.label_ShadowMode.Size = new System.Drawing.Size(150, 18);
            this.label_ShadowMode.TabIndex = 197;
            this.label_ShadowMode.Text = "消影模式：";
            this.label_ShadowMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_redLowAshImprovement2
            // 
            this.numericUpDown_redLowAshImprovement2.Location = new System.Drawing.Point(187, 156);
            this.numericUpDown_redLowAshImprovement2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redLowAshImprovement2.Name = "numericUpDown_redLowAshImprovement2";
            this.numericUpDown_redLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redLowAshImprovement2.TabIndex = 196;
            // 
            // numericUpDown_greenLowAshImprovement2
            // 
            this.numericUpDown_greenLowAshImprovement2.Location = new System.Drawing.Point(359, 156);
            this.numericUpDown_greenLowAshImprovement2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenLowAshImprovement2.Name = "numericUpDown_greenLowAshImprovement2";
            this.numericUpDown_greenLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenLowAshImprovement2.TabIndex = 195;
            // 
            // numericUpDown_blueLowAshImprovement2
            // 
            this.numericUpDown_blueLowAshImprovement2.Location = new System.Drawing.Point(516, 156);
            this.numericUpDown_blueLowAshImprovement2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueLowAshImprovement2.Name = "numericUpDown_blueLowAshImprovement2";
            this.numericUpDown_blueLowAshImprovement2.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueLowAshImprovement2.TabIndex = 194;
            // 
            // numericUpDown_redLowAshImprovement1
            // 
            this.numericUpDown_redLowAshImprovement1.Location = new System.Drawing.Point(187, 125);
            this.numericUpDown_redLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redLowAshImprovement1.Name = "numericUpDown_redLowAshImprovement1";
            this.numericUpDown_redLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redLowAshImprovement1.TabIndex = 193;
            // 
            // numericUpDown_greenLowAshImprovement1
            // 
            this.numericUpDown_greenLowAshImprovement1.Location = new System.Drawing.Point(359, 125);
            this.numericUpDown_greenLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenLowAshImprovement1.Name = "numericUpDown_greenLowAshImprovement1";
            this.numericUpDown_greenLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenLowAshImprovement1.TabIndex = 192;
            // 
            // numericUpDown_blueLowAshImprovement1
            // 
            this.numericUpDown_blueLowAshImprovement1.Location = new System.Drawing.Point(516, 125);
            this.numericUpDown_blueLowAshImprovement1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueLowAshImprovement1.Name = "numericUpDown_blueLowAshImprovement1";
            this.numericUpDown_blueLowAshImprovement1.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueLowAshImprovement1.TabIndex = 191;
            // 
            // numericUpDown_redShadowVoltageTwo
            // 
            this.numericUpDown_redShadowVoltageTwo.Location = new System.Drawing.Point(187, 64);
            this.numericUpDown_redShadowVoltageTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redShadowVoltageTwo.Name = "numericUpDown_redShadowVoltageTwo";
            this.numericUpDown_redShadowVoltageTwo.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redShadowVoltageTwo.TabIndex = 190;
            // 
            // numericUpDown_greenShadowVoltageTwo
            // 
            this.numericUpDown_greenShadowVoltageTwo.Location = new System.Drawing.Point(359, 64);
            this.numericUpDown_greenShadowVoltageTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenShadowVoltageTwo.Name = "numericUpDown_greenShadowVoltageTwo";
            this.numericUpDown_greenShadowVoltageTwo.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenShadowVoltageTwo.TabIndex = 189;
            // 
            // numericUpDown_blueShadowVoltageTwo
            // 
            this.numericUpDown_blueShadowVoltageTwo.Location = new System.Drawing.Point(516, 64);
            this.numericUpDown_blueShadowVoltageTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueShadowVoltageTwo.Name = "numericUpDown_blueShadowVoltageTwo";
            this.numericUpDown_blueShadowVoltageTwo.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueShadowVoltageTwo.TabIndex = 188;
            // 
            // numericUpDown_redShadowVoltageOne
            // 
            this.numericUpDown_redShadowVoltageOne.Location = new System.Drawing.Point(187, 34);
            this.numericUpDown_redShadowVoltageOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_redShadowVoltageOne.Name = "numericUpDown_redShadowVoltageOne";
            this.numericUpDown_redShadowVoltageOne.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_redShadowVoltageOne.TabIndex = 187;
            // 
            // numericUpDown_greenShadowVoltageOne
            // 
            this.numericUpDown_greenShadowVoltageOne.Location = new System.Drawing.Point(358, 34);
            this.numericUpDown_greenShadowVoltageOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_greenShadowVoltageOne.Name = "numericUpDown_greenShadowVoltageOne";
            this.numericUpDown_greenShadowVoltageOne.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_greenShadowVoltageOne.TabIndex = 186;
            // 
            // numericUpDown_blueShadowVoltageOne
            // 
            this.numericUpDown_blueShadowVoltageOne.Location = new System.Drawing.Point(516, 34);
            this.numericUpDown_blueShadowVoltageOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_blueShadowVoltageOne.Name = "numericUpDown_blueShadowVoltageOne";
            this.numericUpDown_blueShadowVoltageOne.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_blueShadowVoltageOne.TabIndex = 185;
            // 
            // label_G
            // 
            this.label_G.BackColor = System.Drawing.Color.Green;
            this.label_G.Location = new System.Drawing.Point(364, 10);
            this.label_G.Name = "label_G";
            this.label_G.Size = new System.Drawing.Size(40, 18);
            this.label_G.TabIndex = 184;
            this.label_G.Text = "绿";
            this.label_G.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_B
            // 
            this.label_B.BackColor = System.Drawing.Color.Blue;
            this.label_B.Location = new System.Drawing.Point(523, 10);
            this.label_B.Name = "label_B";
            this.label_B.Size = new System.Drawing.Size(40, 18);
            this.label_B.TabIndex = 183;
            this.label_B.Text = "蓝";
            this.label_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_R
            // 
            this.label_R.BackColor = System.Drawing.Color.Red;
            this.label_R.Location = new System.Drawing.Point(192, 10);
            this.label_R.Name = "label_R";
            this.label_R.Size = new System.Drawing.Size(40, 18);
            this.label_R.TabIndex = 182;
            this.label_R.Text = "红";
            this.label_R.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AllowDrop = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(20, 160);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(150, 18);
            this.label_LowAshCompensationTwo.TabIndex = 181;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            this.label_LowAshCompensationTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(20, 129);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(150, 18);
            this.label_LowAshCompensationOne.TabIndex = 180;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            this.label_LowAshCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowVoltageTwo
            // 
            this.label_ShadowVoltageTwo.AllowDrop = true;
            this.label_ShadowVoltageTwo.Location = new System.Drawing.Point(20, 68);
            this.label_ShadowVoltageTwo.Name = "label_ShadowVoltageTwo";
            this.label_ShadowVoltageTwo.Size = new System.Drawing.Size(150, 18);
            this.label_ShadowVoltageTwo.TabIndex = 179;
            this.label_ShadowVoltageTwo.Text = "消影电压2：";
            this.label_ShadowVoltageTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowVoltageOne
            // 
            this.label_ShadowVoltageOne.AutoEllipsis = true;
            this.label_ShadowVoltageOne.Location = new System.Drawing.Point(20, 38);
            this.label_ShadowVoltageOne.Name = "label_ShadowVoltageOne";
            this.label_ShadowVoltageOne.Size = new System.Drawing.Size(150, 18);
            this.label_ShadowVoltageOne.TabIndex = 178;
            this.label_ShadowVoltageOne.Text = "消影电压1:";
            this.label_ShadowVoltageOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // popButton_BType
            // 
            this.popButton_BType.AutoEllipsis = true;
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(288, 379);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(85, 29);
            this.popButton_BType.TabIndex = 149;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "B模式";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            this.popButton_BType.MouseHover += new System.EventHandler(this.PopButton_BType_MouseHover);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(6, 191);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(677, 131);
            this.groupBox_Gain.TabIndex = 207;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(657, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(657, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(657, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(602, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(602, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(603, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 47);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 17);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(553, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(553, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(553, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // checkBox_EnergySaving
            // 
            this.checkBox_EnergySaving.AutoEllipsis = true;
            this.checkBox_EnergySaving.Location = new System.Drawing.Point(15, 419);
            this.checkBox_EnergySaving.Name = "checkBox_EnergySaving";
            this.checkBox_EnergySaving.Size = new System.Drawing.Size(190, 20);
            this.checkBox_EnergySaving.TabIndex = 156;
            this.checkBox_EnergySaving.Text = "节能模式";
            this.checkBox_EnergySaving.UseVisualStyleBackColor = true;
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(193, 380);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(85, 29);
            this.popButton_AType.TabIndex = 147;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "A模式";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            this.popButton_AType.MouseHover += new System.EventHandler(this.PopButton_AType_MouseHover);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(569, 380);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(85, 29);
            this.popButton_ManuallySet.TabIndex = 152;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            this.popButton_ManuallySet.MouseHover += new System.EventHandler(this.PopButton_ManuallySet_MouseHover);
            // 
            // popButton_DType
            // 
            this.popButton_DType.AutoEllipsis = true;
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(473, 381);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DType.TabIndex = 151;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "D模式";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            this.popButton_DType.MouseHover += new System.EventHandler(this.PopButton_DType_MouseHover);
            // 
            // popButton_DefaultType
            // 
            this.popButton_DefaultType.AutoEllipsis = true;
            this.popButton_DefaultType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DefaultType.BackgroundImage")));
            this.popButton_DefaultType.BorderLineWidth = 4;
            this.popButton_DefaultType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_DefaultType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DefaultType.FlatAppearance.BorderSize = 0;
            this.popButton_DefaultType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DefaultType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultType.Location = new System.Drawing.Point(100, 380);
            this.popButton_DefaultType.Name = "popButton_DefaultType";
            this.popButton_DefaultType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DefaultType.TabIndex = 155;
            this.popButton_DefaultType.TabStop = false;
            this.popButton_DefaultType.Text = "默认";
            this.popButton_DefaultType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DefaultType.UseVisualStyleBackColor = true;
            this.popButton_DefaultType.Visible = false;
            this.popButton_DefaultType.Click += new System.EventHandler(this.popButton_DefaultType_Click);
            this.popButton_DefaultType.MouseHover += new System.EventHandler(this.PopButton_DefaultType_MouseHover);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(12, 382);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(97, 23);
            this.label_GammaAdjust.TabIndex = 148;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            this.label_GammaAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // popButton_CType
            // 
            this.popButton_CType.AutoEllipsis = true;
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Up;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(380, 380);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(85, 29);
            this.popButton_CType.TabIndex = 150;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "C模式";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            this.popButton_CType.MouseHover += new System.EventHandler(this.PopButton_CType_MouseHover);
            // 
            // panel_AdvanceMode
            // 
            this.panel_AdvanceMode.Controls.Add(this.groupBox_FourReg);
            this.panel_AdvanceMode.Controls.Add(this.groupBox_First);
            this.panel_AdvanceMode.Controls.Add(this.groupBox_Third);
            this.panel_AdvanceMode.Controls.Add(this.groupBox_Second);
            this.panel_AdvanceMode.Location = new System.Drawing.Point(4, 3);
            this.panel_AdvanceMode.Name = "panel_AdvanceMode";
            this.panel_AdvanceMode.Size = new System.Drawing.Size(691, 441);
            this.panel_AdvanceMode.TabIndex = 214;
            // 
            // groupBox_FourReg
            // 
            this.groupBox_FourReg.Controls.Add(this.textBox_greenHighRegFourth);
            this.groupBox_FourReg.Controls.Add(this.textBox_blueLowRegFourth);
            this.groupBox_FourReg.Controls.Add(this.label_FourLowByte);
            this.groupBox_FourReg.Controls.Add(this.textBox_greenLowRegFourth);
            this.groupBox_FourReg.Controls.Add(this.label_FourHightByte);
            this.groupBox_FourReg.Controls.Add(this.textBox_redHighRegFourth);
            this.groupBox_FourReg.Controls.Add(this.label_FourBlue);
            this.groupBox_FourReg.Controls.Add(this.textBox_redLowRegFourth);
            this.groupBox_FourReg.Controls.Add(this.label_FourGreen);
            this.groupBox_FourReg.Controls.Add(this.label_FourRed);
            this.groupBox_FourReg.Controls.Add(this.textBox_blueHighRegFourth);
            this.groupBox_FourReg.Location = new System.Drawing.Point(372, 208);
            this.groupBox_FourReg.Name = "groupBox_FourReg";
            this.groupBox_FourReg.Size = new System.Drawing.Size(250, 190);
            this.groupBox_FourReg.TabIndex = 14;
            this.groupBox_FourReg.TabStop = false;
            this.groupBox_FourReg.Text = "第四组寄存器";
            // 
            // textBox_greenHighRegFourth
            // 
            this.textBox_greenHighRegFourth.Location = new System.Drawing.Point(74, 100);
            this.textBox_greenHighRegFourth.Name = "textBox_greenHighRegFourth";
            this.textBox_greenHighRegFourth.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenHighRegFourth.TabIndex = 3;
            this.textBox_greenHighRegFourth.Text = "00";
            this.textBox_greenHighRegFourth.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowRegFourth
            // 
            this.textBox_blueLowRegFourth.Location = new System.Drawing.Point(162, 154);
            this.textBox_blueLowRegFourth.Name = "textBox_blueLowRegFourth";
            this.textBox_blueLowRegFourth.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueLowRegFourth.TabIndex = 6;
            this.textBox_blueLowRegFourth.Text = "00";
            this.textBox_blueLowRegFourth.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FourLowByte
            // 
            this.label_FourLowByte.AutoEllipsis = true;
            this.label_FourLowByte.Location = new System.Drawing.Point(154, 24);
            this.label_FourLowByte.Name = "label_FourLowByte";
            this.label_FourLowByte.Size = new System.Drawing.Size(77, 20);
            this.label_FourLowByte.TabIndex = 5;
            this.label_FourLowByte.Text = "低字节(Hex)";
            this.label_FourLowByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_greenLowRegFourth
            // 
            this.textBox_greenLowRegFourth.Location = new System.Drawing.Point(161, 100);
            this.textBox_greenLowRegFourth.Name = "textBox_greenLowRegFourth";
            this.textBox_greenLowRegFourth.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenLowRegFourth.TabIndex = 4;
            this.textBox_greenLowRegFourth.Text = "00";
            this.textBox_greenLowRegFourth.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FourHightByte
            // 
            this.label_FourHightByte.AutoEllipsis = true;
            this.label_FourHightByte.Location = new System.Drawing.Point(64, 24);
            this.label_FourHightByte.Name = "label_FourHightByte";
            this.label_FourHightByte.Size = new System.Drawing.Size(77, 20);
            this.label_FourHightByte.TabIndex = 4;
            this.label_FourHightByte.Text = "高字节(Hex)";
            this.label_FourHightByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redHighRegFourth
            // 
            this.textBox_redHighRegFourth.Location = new System.Drawing.Point(74, 50);
            this.textBox_redHighRegFourth.Name = "textBox_redHighRegFourth";
            this.textBox_redHighRegFourth.Size = new System.Drawing.Size(45, 21);
            this.textBox_redHighRegFourth.TabIndex = 1;
            this.textBox_redHighRegFourth.Text = "00";
            this.textBox_redHighRegFourth.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FourBlue
            // 
            this.label_FourBlue.AutoEllipsis = true;
            this.label_FourBlue.Location = new System.Drawing.Point(13, 153);
            this.label_FourBlue.Name = "label_FourBlue";
            this.label_FourBlue.Size = new System.Drawing.Size(55, 20);
            this.label_FourBlue.TabIndex = 3;
            this.label_FourBlue.Text = "蓝芯片：";
            this.label_FourBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redLowRegFourth
            // 
            this.textBox_redLowRegFourth.Location = new System.Drawing.Point(161, 50);
            this.textBox_redLowRegFourth.Name = "textBox_redLowRegFourth";
            this.textBox_redLowRegFourth.Size = new System.Drawing.Size(45, 21);
            this.textBox_redLowRegFourth.TabIndex = 2;
            this.textBox_redLowRegFourth.Text = "00";
            this.textBox_redLowRegFourth.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FourGreen
            // 
            this.label_FourGreen.AutoEllipsis = true;
            this.label_FourGreen.Location = new System.Drawing.Point(13, 99);
            this.label_FourGreen.Name = "label_FourGreen";
            this.label_FourGreen.Size = new System.Drawing.Size(55, 20);
            this.label_FourGreen.TabIndex = 2;
            this.label_FourGreen.Text = "绿芯片：";
            this.label_FourGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FourRed
            // 
            this.label_FourRed.AutoEllipsis = true;
            this.label_FourRed.Location = new System.Drawing.Point(13, 50);
            this.label_FourRed.Name = "label_FourRed";
            this.label_FourRed.Size = new System.Drawing.Size(55, 20);
            this.label_FourRed.TabIndex = 1;
            this.label_FourRed.Text = "红芯片：";
            this.label_FourRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_blueHighRegFourth
            // 
            this.textBox_blueHighRegFourth.Location = new System.Drawing.Point(75, 154);
            this.textBox_blueHighRegFourth.Name = "textBox_blueHighRegFourth";
            this.textBox_blueHighRegFourth.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueHighRegFourth.TabIndex = 5;
            this.textBox_blueHighRegFourth.Text = "00";
            this.textBox_blueHighRegFourth.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // groupBox_First
            // 
            this.groupBox_First.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_First.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_First.Controls.Add(this.label_lowByte);
            this.groupBox_First.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_First.Controls.Add(this.label_hightByte);
            this.groupBox_First.Controls.Add(this.textBox_redHighReg);
            this.groupBox_First.Controls.Add(this.label_FirstBlue);
            this.groupBox_First.Controls.Add(this.textBox_redLowReg);
            this.groupBox_First.Controls.Add(this.label_FirstGreen);
            this.groupBox_First.Controls.Add(this.label_FirstRed);
            this.groupBox_First.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_First.Location = new System.Drawing.Point(44, 11);
            this.groupBox_First.Name = "groupBox_First";
            this.groupBox_First.Size = new System.Drawing.Size(250, 190);
            this.groupBox_First.TabIndex = 11;
            this.groupBox_First.TabStop = false;
            this.groupBox_First.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(77, 104);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Text = "FF";
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(168, 151);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Text = "39";
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(161, 21);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            this.label_lowByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(168, 104);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Text = "39";
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(72, 21);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            this.label_hightByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(77, 55);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Text = "FF";
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FirstBlue
            // 
            this.label_FirstBlue.AutoEllipsis = true;
            this.label_FirstBlue.Location = new System.Drawing.Point(5, 151);
            this.label_FirstBlue.Name = "label_FirstBlue";
            this.label_FirstBlue.Size = new System.Drawing.Size(55, 20);
            this.label_FirstBlue.TabIndex = 3;
            this.label_FirstBlue.Text = "蓝芯片：";
            this.label_FirstBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(168, 55);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Text = "39";
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FirstGreen
            // 
            this.label_FirstGreen.AutoEllipsis = true;
            this.label_FirstGreen.Location = new System.Drawing.Point(5, 104);
            this.label_FirstGreen.Name = "label_FirstGreen";
            this.label_FirstGreen.Size = new System.Drawing.Size(55, 20);
            this.label_FirstGreen.TabIndex = 2;
            this.label_FirstGreen.Text = "绿芯片：";
            this.label_FirstGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstRed
            // 
            this.label_FirstRed.AutoEllipsis = true;
            this.label_FirstRed.Location = new System.Drawing.Point(5, 53);
            this.label_FirstRed.Name = "label_FirstRed";
            this.label_FirstRed.Size = new System.Drawing.Size(55, 20);
            this.label_FirstRed.TabIndex = 1;
            this.label_FirstRed.Text = "红芯片：";
            this.label_FirstRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(77, 151);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Text = "FF";
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // groupBox_Third
            // 
            this.groupBox_Third.Controls.Add(this.textBox_greenHighRegThird);
            this.groupBox_Third.Controls.Add(this.textBox_blueLowRegThird);
            this.groupBox_Third.Controls.Add(this.label_thirdlowByte);
            this.groupBox_Third.Controls.Add(this.textBox_greenLowRegThird);
            this.groupBox_Third.Controls.Add(this.label_thirdhightByte);
            this.groupBox_Third.Controls.Add(this.textBox_redHighRegThird);
            this.groupBox_Third.Controls.Add(this.label_ThirdBlue);
            this.groupBox_Third.Controls.Add(this.textBox_redLowRegThird);
            this.groupBox_Third.Controls.Add(this.label_ThirdGreen);
            this.groupBox_Third.Controls.Add(this.label_ThirdRed);
            this.groupBox_Third.Controls.Add(this.textBox_blueHighRegThird);
            this.groupBox_Third.Location = new System.Drawing.Point(42, 207);
            this.groupBox_Third.Name = "groupBox_Third";
            this.groupBox_Third.Size = new System.Drawing.Size(250, 190);
            this.groupBox_Third.TabIndex = 13;
            this.groupBox_Third.TabStop = false;
            this.groupBox_Third.Text = "第三组寄存器";
            // 
            // textBox_greenHighRegThird
            // 
            this.textBox_greenHighRegThird.Location = new System.Drawing.Point(80, 104);
            this.textBox_greenHighRegThird.Name = "textBox_greenHighRegThird";
            this.textBox_greenHighRegThird.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenHighRegThird.TabIndex = 3;
            this.textBox_greenHighRegThird.Text = "CC";
            this.textBox_greenHighRegThird.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowRegThird
            // 
            this.textBox_blueLowRegThird.Location = new System.Drawing.Point(175, 156);
            this.textBox_blueLowRegThird.Name = "textBox_blueLowRegThird";
            this.textBox_blueLowRegThird.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueLowRegThird.TabIndex = 6;
            this.textBox_blueLowRegThird.Text = "40";
            this.textBox_blueLowRegThird.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdlowByte
            // 
            this.label_thirdlowByte.AutoEllipsis = true;
            this.label_thirdlowByte.Location = new System.Drawing.Point(165, 17);
            this.label_thirdlowByte.Name = "label_thirdlowByte";
            this.label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdlowByte.TabIndex = 5;
            this.label_thirdlowByte.Text = "低字节(Hex)";
            this.label_thirdlowByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_greenLowRegThird
            // 
            this.textBox_greenLowRegThird.Location = new System.Drawing.Point(175, 104);
            this.textBox_greenLowRegThird.Name = "textBox_greenLowRegThird";
            this.textBox_greenLowRegThird.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenLowRegThird.TabIndex = 4;
            this.textBox_greenLowRegThird.Text = "40";
            this.textBox_greenLowRegThird.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdhightByte
            // 
            this.label_thirdhightByte.AutoEllipsis = true;
            this.label_thirdhightByte.Location = new System.Drawing.Point(72, 17);
            this.label_thirdhightByte.Name = "label_thirdhightByte";
            this.label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdhightByte.TabIndex = 4;
            this.label_thirdhightByte.Text = "高字节(Hex)";
            this.label_thirdhightByte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redHighRegThird
            // 
            this.textBox_redHighRegThird.Location = new System.Drawing.Point(80, 51);
            this.textBox_redHighRegThird.Name = "textBox_redHighRegThird";
            this.textBox_redHighRegThird.Size = new System.Drawing.Size(45, 21);
            this.textBox_redHighRegThird.TabIndex = 1;
            this.textBox_redHighRegThird.Text = "CC";
            this.textBox_redHighRegThird.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_ThirdBlue
            // 
            this.label_ThirdBlue.AutoEllipsis = true;
            this.label_ThirdBlue.Location = new System.Drawing.Point(10, 155);
            this.label_ThirdBlue.Name = "label_ThirdBlue";
            this.label_ThirdBlue.Size = new System.Drawing.Size(55, 20);
            this.label_ThirdBlue.TabIndex = 3;
            this.label_ThirdBlue.Text = "蓝芯片：";
            this.label_ThirdBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redLowRegThird
            // 
            this.textBox_redLowRegThird.Location = new System.Drawing.Point(175, 51);
            this.textBox_redLowRegThird.Name = "textBox_redLowRegThird";
            this.textBox_redLowRegThird.Size = new System.Drawing.Size(45, 21);
            this.textBox_redLowRegThird.TabIndex = 2;
            this.textBox_redLowRegThird.Text = "40";
            this.textBox_redLowRegThird.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_ThirdGreen
            // 
            this.label_ThirdGreen.AutoEllipsis = true;
            this.label_ThirdGreen.Location = new System.Drawing.Point(10, 103);
            this.label_ThirdGreen.Name = "label_ThirdGreen";
            this.label_ThirdGreen.Size = new System.Drawing.Size(55, 20);
            this.label_ThirdGreen.TabIndex = 2;
            this.label_ThirdGreen.Text = "绿芯片：";
            this.label_ThirdGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ThirdRed
            // 
            this.label_ThirdRed.AutoEllipsis = true;
            this.label_ThirdRed.Location = new System.Drawing.Point(10, 51);
            this.label_ThirdRed.Name = "label_ThirdRed";
            this.label_ThirdRed.Size = new System.Drawing.Size(55, 20);
            this.label_ThirdRed.TabIndex = 1;
            this.label_ThirdRed.Text = "红芯片：";
            this.label_ThirdRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_blueHighRegThird
            // 
            this.textBox_blueHighRegThird.Location = new System.Drawing.Point(80, 156);
            this.textBox_blueHighRegThird.Name = "textBox_blueHighRegThird";
            this.textBox_blueHighRegThird.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueHighRegThird.TabIndex = 5;
            this.textBox_blueHighRegThird.Text = "CC";
            this.textBox_blueHighRegThird.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighRegSecond);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowRegSecond);
            this.groupBox_Second.Controls.Add(this.label_lowBytes);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowRegSecond);
            this.groupBox_Second.Controls.Add(this.label_hightBytes);
            this.groupBox_Second.Controls.Add(this.textBox_redHighRegSecond);
            this.groupBox_Second.Controls.Add(this.label_SecondBlue);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegSecond);
            this.groupBox_Second.Controls.Add(this.label_SecondGreen);
            this.groupBox_Second.Controls.Add(this.label_SecondRed);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegSecond);
            this.groupBox_Second.Location = new System.Drawing.Point(372, 10);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(250, 190);
            this.groupBox_Second.TabIndex = 12;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegSecond
            // 
            this.textBox_greenHighRegSecond.Location = new System.Drawing.Point(81, 99);
            this.textBox_greenHighRegSecond.Name = "textBox_greenHighRegSecond";
            this.textBox_greenHighRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenHighRegSecond.TabIndex = 3;
            this.textBox_greenHighRegSecond.Text = "F8";
            this.textBox_greenHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowRegSecond
            // 
            this.textBox_blueLowRegSecond.Location = new System.Drawing.Point(177, 150);
            this.textBox_blueLowRegSecond.Name = "textBox_blueLowRegSecond";
            this.textBox_blueLowRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueLowRegSecond.TabIndex = 6;
            this.textBox_blueLowRegSecond.Text = "0F";
            this.textBox_blueLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(168, 17);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            this.label_lowBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_greenLowRegSecond
            // 
            this.textBox_greenLowRegSecond.Location = new System.Drawing.Point(177, 99);
            this.textBox_greenLowRegSecond.Name = "textBox_greenLowRegSecond";
            this.textBox_greenLowRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_greenLowRegSecond.TabIndex = 4;
            this.textBox_greenLowRegSecond.Text = "0F";
            this.textBox_greenLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(73, 17);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            this.label_hightBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redHighRegSecond
            // 
            this.textBox_redHighRegSecond.Location = new System.Drawing.Point(81, 49);
            this.textBox_redHighRegSecond.Name = "textBox_redHighRegSecond";
            this.textBox_redHighRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_redHighRegSecond.TabIndex = 1;
            this.textBox_redHighRegSecond.Text = "78";
            this.textBox_redHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_SecondBlue
            // 
            this.label_SecondBlue.AutoEllipsis = true;
            this.label_SecondBlue.Location = new System.Drawing.Point(6, 150);
            this.label_SecondBlue.Name = "label_SecondBlue";
            this.label_SecondBlue.Size = new System.Drawing.Size(55, 20);
            this.label_SecondBlue.TabIndex = 3;
            this.label_SecondBlue.Text = "蓝芯片：";
            this.label_SecondBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redLowRegSecond
            // 
            this.textBox_redLowRegSecond.Location = new System.Drawing.Point(177, 49);
            this.textBox_redLowRegSecond.Name = "textBox_redLowRegSecond";
            this.textBox_redLowRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_redLowRegSecond.TabIndex = 2;
            this.textBox_redLowRegSecond.Text = "0F";
            this.textBox_redLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_SecondGreen
            // 
            this.label_SecondGreen.AutoEllipsis = true;
            this.label_SecondGreen.Location = new System.Drawing.Point(6, 99);
            this.label_SecondGreen.Name = "label_SecondGreen";
            this.label_SecondGreen.Size = new System.Drawing.Size(55, 20);
            this.label_SecondGreen.TabIndex = 2;
            this.label_SecondGreen.Text = "绿芯片：";
            this.label_SecondGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SecondRed
            // 
            this.label_SecondRed.AutoEllipsis = true;
            this.label_SecondRed.Location = new System.Drawing.Point(6, 50);
            this.label_SecondRed.Name = "label_SecondRed";
            this.label_SecondRed.Size = new System.Drawing.Size(55, 20);
            this.label_SecondRed.TabIndex = 1;
            this.label_SecondRed.Text = "红芯片：";
            this.label_SecondRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_blueHighRegSecond
            // 
            this.textBox_blueHighRegSecond.Location = new System.Drawing.Point(82, 150);
            this.textBox_blueHighRegSecond.Name = "textBox_blueHighRegSecond";
            this.textBox_blueHighRegSecond.Size = new System.Drawing.Size(45, 21);
            this.textBox_blueHighRegSecond.TabIndex = 5;
            this.textBox_blueHighRegSecond.Text = "F8";
            this.textBox_blueHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // crystalButton_AdvanceMode
            // 
            this.crystalButton_AdvanceMode.AutoEllipsis = true;
            this.crystalButton_AdvanceMode.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AdvanceMode.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceMode.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceMode.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AdvanceMode.ButtonCornorRadius = 5;
            this.crystalButton_AdvanceMode.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceMode.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceMode.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AdvanceMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AdvanceMode.IsButtonFoucs = false;
            this.crystalButton_AdvanceMode.Location = new System.Drawing.Point(6, 3);
            this.crystalButton_AdvanceMode.Name = "crystalButton_AdvanceMode";
            this.crystalButton_AdvanceMode.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_AdvanceMode.TabIndex = 213;
            this.crystalButton_AdvanceMode.Text = "普通模式";
            this.crystalButton_AdvanceMode.Transparency = 50;
            this.crystalButton_AdvanceMode.UseVisualStyleBackColor = false;
            this.crystalButton_AdvanceMode.Click += new System.EventHandler(this.crystalButton_AdvanceMode_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(570, 3);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 28);
            this.crystalButton_Send.TabIndex = 212;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // crystalButton_setDefineValue
            // 
            this.crystalButton_setDefineValue.AutoEllipsis = true;
            this.crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setDefineValue.ButtonCornorRadius = 5;
            this.crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setDefineValue.IsButtonFoucs = false;
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(355, 3);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_setDefineValue.TabIndex = 215;
            this.crystalButton_setDefineValue.Text = "恢复默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_setDefineValue_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.crystalButton_Send);
            this.panel1.Controls.Add(this.crystalButton_setDefineValue);
            this.panel1.Controls.Add(this.crystalButton_AdvanceMode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 481);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(701, 36);
            this.panel1.TabIndex = 216;
            // 
            // UC_SM16359Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_AdvanceMode);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_SM16359Extend";
            this.Size = new System.Drawing.Size(701, 517);
            this.Load += new System.EventHandler(this.UC_SM16359Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentRating)).EndInit();
            this.panel_NormalMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueLowAshImprovement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redShadowVoltageOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenShadowVoltageOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueShadowVoltageOne)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.panel_AdvanceMode.ResumeLayout(false);
            this.groupBox_FourReg.ResumeLayout(false);
            this.groupBox_FourReg.PerformLayout();
            this.groupBox_First.ResumeLayout(false);
            this.groupBox_First.PerformLayout();
            this.groupBox_Third.ResumeLayout(false);
            this.groupBox_Third.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Panel panel_;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentRating;
        private System.Windows.Forms.Label label_CurrentRating;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_IsShadowsEnable;
        private System.Windows.Forms.Panel panel_NormalMode;
        private System.Windows.Forms.Panel panel_AdvanceMode;
        private System.Windows.Forms.GroupBox groupBox_FourReg;
        private System.Windows.Forms.TextBox textBox_greenHighRegFourth;
        private System.Windows.Forms.TextBox textBox_blueLowRegFourth;
        private System.Windows.Forms.Label label_FourLowByte;
        private System.Windows.Forms.TextBox textBox_greenLowRegFourth;
        private System.Windows.Forms.Label label_FourHightByte;
        private System.Windows.Forms.TextBox textBox_redHighRegFourth;
        private System.Windows.Forms.Label label_FourBlue;
        private System.Windows.Forms.TextBox textBox_redLowRegFourth;
        private System.Windows.Forms.Label label_FourGreen;
        private System.Windows.Forms.Label label_FourRed;
        private System.Windows.Forms.TextBox textBox_blueHighRegFourth;
        private System.Windows.Forms.GroupBox groupBox_First;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_FirstBlue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_FirstGreen;
        private System.Windows.Forms.Label label_FirstRed;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.GroupBox groupBox_Third;
        private System.Windows.Forms.TextBox textBox_greenHighRegThird;
        private System.Windows.Forms.TextBox textBox_blueLowRegThird;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_greenLowRegThird;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_redHighRegThird;
        private System.Windows.Forms.Label label_ThirdBlue;
        private System.Windows.Forms.TextBox textBox_redLowRegThird;
        private System.Windows.Forms.Label label_ThirdGreen;
        private System.Windows.Forms.Label label_ThirdRed;
        private System.Windows.Forms.TextBox textBox_blueHighRegThird;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighRegSecond;
        private System.Windows.Forms.TextBox textBox_blueLowRegSecond;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegSecond;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegSecond;
        private System.Windows.Forms.Label label_SecondBlue;
        private System.Windows.Forms.TextBox textBox_redLowRegSecond;
        private System.Windows.Forms.Label label_SecondGreen;
        private System.Windows.Forms.Label label_SecondRed;
        private System.Windows.Forms.TextBox textBox_blueHighRegSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_redShadowMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenShadowMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueShadowMode;
        private System.Windows.Forms.Label label_ShadowMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_redLowAshImprovement2;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenLowAshImprovement2;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueLowAshImprovement2;
        private System.Windows.Forms.NumericUpDown numericUpDown_redLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueLowAshImprovement1;
        private System.Windows.Forms.NumericUpDown numericUpDown_redShadowVoltageTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenShadowVoltageTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueShadowVoltageTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_redShadowVoltageOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenShadowVoltageOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueShadowVoltageOne;
        private System.Windows.Forms.Label label_G;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.Label label_R;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.Label label_ShadowVoltageTwo;
        private System.Windows.Forms.Label label_ShadowVoltageOne;
        private Nova.Control.Button.PopButton popButton_BType;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.CheckBox checkBox_EnergySaving;
        private Nova.Control.Button.PopButton popButton_AType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_DefaultType;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.CrystalButton crystalButton_AdvanceMode;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
