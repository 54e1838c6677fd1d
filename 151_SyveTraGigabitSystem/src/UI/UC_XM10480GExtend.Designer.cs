namespace SyveTra.GigabitSystem.UI
{
    partial class UC_XM10480GExtend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_XM10480GExtend));
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.groupBox_GobleReg = new System.Windows.Forms.GroupBox();
            this.uC_GlobalReg6 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg5 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg4 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg3 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg2 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg1 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.numericUpDown_ConfigRegisterNum = new System.Windows.Forms.NumericUpDown();
            this.label_ConfigRegistorNum = new System.Windows.Forms.Label();
            this.crystalButton_LoadXMConfig = new Nova.Control.CrystalButton();
            this.crystalButton_SaveXMConfig = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_OTP = new System.Windows.Forms.Label();
            this.crystalButton_OTPSave = new Nova.Control.CrystalButton();
            this.crystalButton_GetRidOfTheBadPoints = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_LowGrayCorrectionEn = new System.Windows.Forms.CheckBox();
            this.checkBox_IsSavingEnergy = new System.Windows.Forms.CheckBox();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.groupBox_AdvancedSetting = new System.Windows.Forms.GroupBox();
            this.label_FirstLineCompensate = new System.Windows.Forms.Label();
            this.numericUpDown_FirstBlankLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstBlankLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstBlankLevelR = new System.Windows.Forms.NumericUpDown();
            this.label_RemoveBadPointDetectionLevel = new System.Windows.Forms.Label();
            this.numericUpDown_BRemoveBadPointDecectionLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GRemoveBadPointDecectionLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RRemoveBadPointDecectionLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.label_GradualTransitionOptimization1 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BGradualTransitionOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGradualTransitionOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGradualTransitionOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayClorCompsentionFineTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayClorCompsentionFineTuning = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayClorCompsentionFineTuning = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.groupBox_GainSetting = new System.Windows.Forms.GroupBox();
            this.label_BCurrentOutputUnit = new System.Windows.Forms.Label();
            this.label_GCurrentOutputUnit = new System.Windows.Forms.Label();
            this.label_RCurrentOutputUnit = new System.Windows.Forms.Label();
            this.textBox_BCurrentOutput = new System.Windows.Forms.TextBox();
            this.textBox_GCurrentOutput = new System.Windows.Forms.TextBox();
            this.textBox_RCurrentOutput = new System.Windows.Forms.TextBox();
            this.label_CurrentOutput = new System.Windows.Forms.Label();
            this.numericUpDown_BCurrentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentGain = new System.Windows.Forms.NumericUpDown();
            this.label_Gain = new System.Windows.Forms.Label();
            this.numericUpDown_BCurrentAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentAdjust2 = new System.Windows.Forms.Label();
            this.numericUpDown_BCurrentAdjust1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentAdjust1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentAdjust1 = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentAdjust1 = new System.Windows.Forms.Label();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            this.groupBox_GobleReg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConfigRegisterNum)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.crystalButton_GetRidOfTheBadPoints.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            this.groupBox_AdvancedSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BRemoveBadPointDecectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GRemoveBadPointDecectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RRemoveBadPointDecectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGradualTransitionOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGradualTransitionOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGradualTransitionOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayClorCompsentionCoarseTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayClorCompsentionCoarseTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayClorCompsentionCoarseTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayClorCompsentionFineTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayClorCompsentionFineTuning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayClorCompsentionFineTuning)).BeginInit();
            this.groupBox_GainSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentAdjust1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentAdjust1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentAdjust1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.groupBox_GobleReg);
            this.panel_Expert.Location = new System.Drawing.Point(681, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(662, 532);
            this.panel_Expert.TabIndex = 0;
            // 
            // groupBox_GobleReg
            // 
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg6);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg5);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg4);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg3);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg2);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg1);
            this.groupBox_GobleReg.Location = new System.Drawing.Point(3, 7);
            this.groupBox_GobleReg.Name = "groupBox_GobleReg";
            this.groupBox_GobleReg.Size = new System.Drawing.Size(643, 334);
            this.groupBox_GobleReg.TabIndex = 0;
            this.groupBox_GobleReg.TabStop = false;
            this.groupBox_GobleReg.Text = "全局寄存器";
            // 
            // uC_GlobalReg6
            // 
            this.uC_GlobalReg6.Location = new System.Drawing.Point(16, 266);
            this.uC_GlobalReg6.Name = "uC_GlobalReg6";
            this.uC_GlobalReg6.RegName = "第六组";
            this.uC_GlobalReg6.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg6.TabIndex = 5;
            // 
            // uC_GlobalReg5
            // 
            this.uC_GlobalReg5.Location = new System.Drawing.Point(16, 217);
            this.uC_GlobalReg5.Name = "uC_GlobalReg5";
            this.uC_GlobalReg5.RegName = "第五组";
            this.uC_GlobalReg5.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg5.TabIndex = 4;
            // 
            // uC_GlobalReg4
            // 
            this.uC_GlobalReg4.Location = new System.Drawing.Point(16, 168);
            this.uC_GlobalReg4.Name = "uC_GlobalReg4";
            this.uC_GlobalReg4.RegName = "第四组";
            this.uC_GlobalReg4.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg4.TabIndex = 3;
            // 
            // uC_GlobalReg3
            // 
            this.uC_GlobalReg3.Location = new System.Drawing.Point(16, 116);
            this.uC_GlobalReg3.Name = "uC_GlobalReg3";
            this.uC_GlobalReg3.RegName = "第三组";
            this.uC_GlobalReg3.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg3.TabIndex = 2;
            // 
            // uC_GlobalReg2
            // 
            this.uC_GlobalReg2.Location = new System.Drawing.Point(15, 66);
            this.uC_GlobalReg2.Name = "uC_GlobalReg2";
            this.uC_GlobalReg2.RegName = "第二组";
            this.uC_GlobalReg2.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg2.TabIndex = 1;
            // 
            // uC_GlobalReg1
            // 
            this.uC_GlobalReg1.Location = new System.Drawing.Point(16, 21);
            this.uC_GlobalReg1.Name = "uC_GlobalReg1";
            this.uC_GlobalReg1.RegName = "第一组";
            this.uC_GlobalReg1.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg1.TabIndex = 0;
            // 
            // numericUpDown_ConfigRegisterNum
            // 
            this.numericUpDown_ConfigRegisterNum.Location = new System.Drawing.Point(153, 549);
            this.numericUpDown_ConfigRegisterNum.Maximum = new decimal(new int[] {
            325,
            0,
            0,
            0});
            this.numericUpDown_ConfigRegisterNum.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ConfigRegisterNum.Name = "numericUpDown_ConfigRegisterNum";
            this.numericUpDown_ConfigRegisterNum.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_ConfigRegisterNum.TabIndex = 218;
            this.numericUpDown_ConfigRegisterNum.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ConfigRegisterNum.ValueChanged += new System.EventHandler(this.numericUpDown_ConfigRegisterNum_ValueChanged);
            // 
            // label_ConfigRegistorNum
            // 
            this.label_ConfigRegistorNum.Location = new System.Drawing.Point(37, 550);
            this.label_ConfigRegistorNum.Name = "label_ConfigRegistorNum";
            this.label_ConfigRegistorNum.Size = new System.Drawing.Size(107, 19);
            this.label_ConfigRegistorNum.TabIndex = 217;
            this.label_ConfigRegistorNum.Text = "配置寄存器组数";
            // 
            // crystalButton_LoadXMConfig
            // 
            this.crystalButton_LoadXMConfig.AutoEllipsis = true;
            this.crystalButton_LoadXMConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadXMConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadXMConfig.ButtonCornorRadius = 5;
            this.crystalButton_LoadXMConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadXMConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadXMConfig.IsButtonFoucs = false;
            this.crystalButton_LoadXMConfig.Location = new System.Drawing.Point(464, 543);
            this.crystalButton_LoadXMConfig.Name = "crystalButton_LoadXMConfig";
            this.crystalButton_LoadXMConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_LoadXMConfig.TabIndex = 216;
            this.crystalButton_LoadXMConfig.Text = "加载XM配置";
            this.crystalButton_LoadXMConfig.Transparency = 50;
            this.crystalButton_LoadXMConfig.UseVisualStyleBackColor = false;
            this.crystalButton_LoadXMConfig.Click += new System.EventHandler(this.crystalButton_LoadXMConfig_Click);
            // 
            // crystalButton_SaveXMConfig
            // 
            this.crystalButton_SaveXMConfig.AutoEllipsis = true;
            this.crystalButton_SaveXMConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveXMConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveXMConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveXMConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveXMConfig.ButtonCornorRadius = 5;
            this.crystalButton_SaveXMConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveXMConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveXMConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveXMConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveXMConfig.IsButtonFoucs = false;
            this.crystalButton_SaveXMConfig.Location = new System.Drawing.Point(557, 544);
            this.crystalButton_SaveXMConfig.Name = "crystalButton_SaveXMConfig";
            this.crystalButton_SaveXMConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SaveXMConfig.TabIndex = 215;
            this.crystalButton_SaveXMConfig.Text = "保存XM配置";
            this.crystalButton_SaveXMConfig.Transparency = 50;
            this.crystalButton_SaveXMConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SaveXMConfig.Click += new System.EventHandler(this.crystalButton_SaveXMConfig_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(557, 578);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 29);
            this.crystalButton_Send.TabIndex = 214;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_OTP);
            this.groupBox2.Controls.Add(this.crystalButton_OTPSave);
            this.groupBox2.Location = new System.Drawing.Point(322, 475);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(332, 52);
            this.groupBox2.TabIndex = 213;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "OTP";
            // 
            // label_OTP
            // 
            this.label_OTP.AutoEllipsis = true;
            this.label_OTP.Location = new System.Drawing.Point(17, 20);
            this.label_OTP.Name = "label_OTP";
            this.label_OTP.Size = new System.Drawing.Size(127, 23);
            this.label_OTP.TabIndex = 64;
            this.label_OTP.Text = "OTP驱动芯片固化";
            // 
            // crystalButton_OTPSave
            // 
            this.crystalButton_OTPSave.AutoEllipsis = true;
            this.crystalButton_OTPSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OTPSave.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OTPSave.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OTPSave.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OTPSave.ButtonCornorRadius = 5;
            this.crystalButton_OTPSave.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OTPSave.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OTPSave.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OTPSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OTPSave.IsButtonFoucs = false;
            this.crystalButton_OTPSave.Location = new System.Drawing.Point(215, 16);
            this.crystalButton_OTPSave.Name = "crystalButton_OTPSave";
            this.crystalButton_OTPSave.Size = new System.Drawing.Size(92, 28);
            this.crystalButton_OTPSave.TabIndex = 63;
            this.crystalButton_OTPSave.Text = "OTP";
            this.crystalButton_OTPSave.Transparency = 50;
            this.crystalButton_OTPSave.UseVisualStyleBackColor = false;
            this.crystalButton_OTPSave.Click += new System.EventHandler(this.crystalButton_OTPSave_Click);
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.Controls.Add(this.crystalButton_SetConfig);
            this.crystalButton_GetRidOfTheBadPoints.Controls.Add(this.checkBox_SetConfig);
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(13, 475);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(303, 52);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 212;
            this.crystalButton_GetRidOfTheBadPoints.TabStop = false;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(167, 17);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 63;
            this.crystalButton_SetConfig.Text = "十字架消除";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(14, 22);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 20);
            this.checkBox_SetConfig.TabIndex = 62;
            this.checkBox_SetConfig.Text = "启用十字架消除";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // popButton_AType
            // 
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.ButtonBorderStyle_Origin;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(132, 438);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(89, 28);
            this.popButton_AType.TabIndex = 207;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.ToolTipText = null;
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_BType
            // 
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.ButtonBorderStyle_Origin;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(236, 438);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(89, 28);
            this.popButton_BType.TabIndex = 208;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设B";
            this.popButton_BType.ToolTipText = null;
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_CType
            // 
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.ButtonBorderStyle_Origin;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(339, 438);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(88, 28);
            this.popButton_CType.TabIndex = 209;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "预设C";
            this.popButton_CType.ToolTipText = null;
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.ButtonBorderStyle_Origin;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(440, 438);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(90, 28);
            this.popButton_DType.TabIndex = 210;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "预设D";
            this.popButton_DType.ToolTipText = null;
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.ButtonBorderStyle_Origin;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(540, 438);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(92, 28);
            this.popButton_ManuallySet.TabIndex = 211;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.ToolTipText = null;
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(15, 443);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(97, 23);
            this.label_GammaAdjust.TabIndex = 206;
            this.label_GammaAdjust.Text = "伽马曲线修正";
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayCorrectionEn);
            this.panel_Normal.Controls.Add(this.checkBox_IsSavingEnergy);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.groupBox_AdvancedSetting);
            this.panel_Normal.Controls.Add(this.groupBox_GainSetting);
            this.panel_Normal.Controls.Add(this.popButton_ManuallySet);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Controls.Add(this.popButton_DType);
            this.panel_Normal.Controls.Add(this.groupBox2);
            this.panel_Normal.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Normal.Controls.Add(this.popButton_CType);
            this.panel_Normal.Controls.Add(this.popButton_BType);
            this.panel_Normal.Controls.Add(this.popButton_AType);
            this.panel_Normal.Location = new System.Drawing.Point(13, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(662, 532);
            this.panel_Normal.TabIndex = 1;
            // 
            // checkBox_LowGrayCorrectionEn
            // 
            this.checkBox_LowGrayCorrectionEn.AutoEllipsis = true;
            this.checkBox_LowGrayCorrectionEn.Location = new System.Drawing.Point(19, 406);
            this.checkBox_LowGrayCorrectionEn.Name = "checkBox_LowGrayCorrectionEn";
            this.checkBox_LowGrayCorrectionEn.Size = new System.Drawing.Size(125, 20);
            this.checkBox_LowGrayCorrectionEn.TabIndex = 223;
            this.checkBox_LowGrayCorrectionEn.Text = "低灰校正启用";
            this.checkBox_LowGrayCorrectionEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_IsSavingEnergy
            // 
            this.checkBox_IsSavingEnergy.AutoEllipsis = true;
            this.checkBox_IsSavingEnergy.Location = new System.Drawing.Point(19, 377);
            this.checkBox_IsSavingEnergy.Name = "checkBox_IsSavingEnergy";
            this.checkBox_IsSavingEnergy.Size = new System.Drawing.Size(125, 20);
            this.checkBox_IsSavingEnergy.TabIndex = 222;
            this.checkBox_IsSavingEnergy.Text = "节能模式启用";
            this.checkBox_IsSavingEnergy.UseVisualStyleBackColor = true;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(148, 5);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(85, 20);
            this.label_redChip.TabIndex = 219;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(297, 7);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(83, 20);
            this.label_greenChip.TabIndex = 220;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(451, 5);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(81, 20);
            this.label_blueChip.TabIndex = 221;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_AdvancedSetting
            // 
            this.groupBox_AdvancedSetting.Controls.Add(this.label_FirstLineCompensate);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_FirstBlankLevelB);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_FirstBlankLevelG);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_FirstBlankLevelR);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_RemoveBadPointDetectionLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BRemoveBadPointDecectionLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GRemoveBadPointDecectionLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RRemoveBadPointDecectionLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_LowAshUniformity);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_GradualTransitionOptimization1);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BLowAshUniformity);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GLowAshUniformity);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RLowAshUniformity);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BGradualTransitionOptimization);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GGradualTransitionOptimization);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RGradualTransitionOptimization);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BLowGrayClorCompsentionCoarseTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GLowGrayClorCompsentionCoarseTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RLowGrayClorCompsentionCoarseTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_BLowGrayClorCompsentionFineTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_GLowGrayClorCompsentionFineTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.numericUpDown_RLowGrayClorCompsentionFineTuning);
            this.groupBox_AdvancedSetting.Controls.Add(this.label_ShadowEliminationLevel1);
            this.groupBox_AdvancedSetting.Location = new System.Drawing.Point(15, 166);
            this.groupBox_AdvancedSetting.Name = "groupBox_AdvancedSetting";
            this.groupBox_AdvancedSetting.Size = new System.Drawing.Size(637, 208);
            this.groupBox_AdvancedSetting.TabIndex = 1;
            this.groupBox_AdvancedSetting.TabStop = false;
            this.groupBox_AdvancedSetting.Text = "进阶设定";
            // 
            // label_FirstLineCompensate
            // 
            this.label_FirstLineCompensate.AutoEllipsis = true;
            this.label_FirstLineCompensate.Location = new System.Drawing.Point(7, 185);
            this.label_FirstLineCompensate.Name = "label_FirstLineCompensate";
            this.label_FirstLineCompensate.Size = new System.Drawing.Size(100, 18);
            this.label_FirstLineCompensate.TabIndex = 43;
            this.label_FirstLineCompensate.Text = "首行偏暗补偿";
            // 
            // numericUpDown_FirstBlankLevelB
            // 
            this.numericUpDown_FirstBlankLevelB.Location = new System.Drawing.Point(436, 182);
            this.numericUpDown_FirstBlankLevelB.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_FirstBlankLevelB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_FirstBlankLevelB.Name = "numericUpDown_FirstBlankLevelB";
            this.numericUpDown_FirstBlankLevelB.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_FirstBlankLevelB.TabIndex = 42;
            this.numericUpDown_FirstBlankLevelB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstBlankLevelG
            // 
            this.numericUpDown_FirstBlankLevelG.Location = new System.Drawing.Point(284, 182);
            this.numericUpDown_FirstBlankLevelG.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_FirstBlankLevelG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_FirstBlankLevelG.Name = "numericUpDown_FirstBlankLevelG";
            this.numericUpDown_FirstBlankLevelG.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_FirstBlankLevelG.TabIndex = 41;
            this.numericUpDown_FirstBlankLevelG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstBlankLevelR
            // 
            this.numericUpDown_FirstBlankLevelR.Location = new System.Drawing.Point(135, 182);
            this.numericUpDown_FirstBlankLevelR.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_FirstBlankLevelR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_FirstBlankLevelR.Name = "numericUpDown_FirstBlankLevelR";
            this.numericUpDown_FirstBlankLevelR.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_FirstBlankLevelR.TabIndex = 40;
            this.numericUpDown_FirstBlankLevelR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_RemoveBadPointDetectionLevel
            // 
            this.label_RemoveBadPointDetectionLevel.AutoEllipsis = true;
            this.label_RemoveBadPointDetectionLevel.Location = new System.Drawing.Point(7, 158);
            this.label_RemoveBadPointDetectionLevel.Name = "label_RemoveBadPointDetectionLevel";
            this.label_RemoveBadPointDetectionLevel.Size = new System.Drawing.Size(100, 18);
            this.label_RemoveBadPointDetectionLevel.TabIndex = 39;
            this.label_RemoveBadPointDetectionLevel.Text = "去坏点侦测等级";
            // 
            // numericUpDown_BRemoveBadPointDecectionLevel
            // 
            this.numericUpDown_BRemoveBadPointDecectionLevel.Location = new System.Drawing.Point(436, 155);
            this.numericUpDown_BRemoveBadPointDecectionLevel.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_BRemoveBadPointDecectionLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BRemoveBadPointDecectionLevel.Name = "numericUpDown_BRemoveBadPointDecectionLevel";
            this.numericUpDown_BRemoveBadPointDecectionLevel.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BRemoveBadPointDecectionLevel.TabIndex = 38;
            this.numericUpDown_BRemoveBadPointDecectionLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GRemoveBadPointDecectionLevel
            // 
            this.numericUpDown_GRemoveBadPointDecectionLevel.Location = new System.Drawing.Point(284, 155);
            this.numericUpDown_GRemoveBadPointDecectionLevel.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_GRemoveBadPointDecectionLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GRemoveBadPointDecectionLevel.Name = "numericUpDown_GRemoveBadPointDecectionLevel";
            this.numericUpDown_GRemoveBadPointDecectionLevel.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GRemoveBadPointDecectionLevel.TabIndex = 37;
            this.numericUpDown_GRemoveBadPointDecectionLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RRemoveBadPointDecectionLevel
            // 
            this.numericUpDown_RRemoveBadPointDecectionLevel.Location = new System.Drawing.Point(135, 155);
            this.numericUpDown_RRemoveBadPointDecectionLevel.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_RRemoveBadPointDecectionLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RRemoveBadPointDecectionLevel.Name = "numericUpDown_RRemoveBadPointDecectionLevel";
            this.numericUpDown_RRemoveBadPointDecectionLevel.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RRemoveBadPointDecectionLevel.TabIndex = 36;
            this.numericUpDown_RRemoveBadPointDecectionLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(7, 130);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(100, 18);
            this.label_LowAshUniformity.TabIndex = 35;
            this.label_LowAshUniformity.Text = "低灰均匀性";
            // 
            // label_GradualTransitionOptimization1
            // 
            this.label_GradualTransitionOptimization1.AutoEllipsis = true;
            this.label_GradualTransitionOptimization1.Location = new System.Drawing.Point(7, 102);
            this.label_GradualTransitionOptimization1.Name = "label_GradualTransitionOptimization1";
            this.label_GradualTransitionOptimization1.Size = new System.Drawing.Size(100, 18);
            this.label_GradualTransitionOptimization1.TabIndex = 34;
            this.label_GradualTransitionOptimization1.Text = "渐变过渡优化1";
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(7, 76);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(122, 18);
            this.label_LowAshColorCastCompensation2.TabIndex = 33;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2";
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(7, 47);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(122, 18);
            this.label_LowAshColorCastCompensation1.TabIndex = 32;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1";
            // 
            // numericUpDown_BLowAshUniformity
            // 
            this.numericUpDown_BLowAshUniformity.Location = new System.Drawing.Point(436, 126);
            this.numericUpDown_BLowAshUniformity.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_BLowAshUniformity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BLowAshUniformity.Name = "numericUpDown_BLowAshUniformity";
            this.numericUpDown_BLowAshUniformity.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowAshUniformity.TabIndex = 31;
            this.numericUpDown_BLowAshUniformity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshUniformity
            // 
            this.numericUpDown_GLowAshUniformity.Location = new System.Drawing.Point(284, 126);
            this.numericUpDown_GLowAshUniformity.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_GLowAshUniformity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GLowAshUniformity.Name = "numericUpDown_GLowAshUniformity";
            this.numericUpDown_GLowAshUniformity.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GLowAshUniformity.TabIndex = 30;
            this.numericUpDown_GLowAshUniformity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshUniformity
            // 
            this.numericUpDown_RLowAshUniformity.Location = new System.Drawing.Point(135, 126);
            this.numericUpDown_RLowAshUniformity.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_RLowAshUniformity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RLowAshUniformity.Name = "numericUpDown_RLowAshUniformity";
            this.numericUpDown_RLowAshUniformity.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RLowAshUniformity.TabIndex = 29;
            this.numericUpDown_RLowAshUniformity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BGradualTransitionOptimization
            // 
            this.numericUpDown_BGradualTransitionOptimization.Location = new System.Drawing.Point(436, 99);
            this.numericUpDown_BGradualTransitionOptimization.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_BGradualTransitionOptimization.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BGradualTransitionOptimization.Name = "numericUpDown_BGradualTransitionOptimization";
            this.numericUpDown_BGradualTransitionOptimization.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BGradualTransitionOptimization.TabIndex = 26;
            this.numericUpDown_BGradualTransitionOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GGradualTransitionOptimization
            // 
            this.numericUpDown_GGradualTransitionOptimization.Location = new System.Drawing.Point(284, 99);
            this.numericUpDown_GGradualTransitionOptimization.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_GGradualTransitionOptimization.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GGradualTransitionOptimization.Name = "numericUpDown_GGradualTransitionOptimization";
            this.numericUpDown_GGradualTransitionOptimization.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GGradualTransitionOptimization.TabIndex = 25;
            this.numericUpDown_GGradualTransitionOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RGradualTransitionOptimization
            // 
            this.numericUpDown_RGradualTransitionOptimization.Location = new System.Drawing.Point(135, 99);
            this.numericUpDown_RGradualTransitionOptimization.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_RGradualTransitionOptimization.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RGradualTransitionOptimization.Name = "numericUpDown_RGradualTransitionOptimization";
            this.numericUpDown_RGradualTransitionOptimization.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RGradualTransitionOptimization.TabIndex = 24;
            this.numericUpDown_RGradualTransitionOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowGrayClorCompsentionCoarseTuning
            // 
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Location = new System.Drawing.Point(436, 72);
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Name = "numericUpDown_BLowGrayClorCompsentionCoarseTuning";
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.TabIndex = 23;
            this.numericUpDown_BLowGrayClorCompsentionCoarseTuning.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayClorCompsentionCoarseTuning
            // 
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Location = new System.Drawing.Point(284, 72);
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Name = "numericUpDown_GLowGrayClorCompsentionCoarseTuning";
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.TabIndex = 22;
            this.numericUpDown_GLowGrayClorCompsentionCoarseTuning.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayClorCompsentionCoarseTuning
            // 
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Location = new System.Drawing.Point(135, 71);
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Name = "numericUpDown_RLowGrayClorCompsentionCoarseTuning";
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.TabIndex = 21;
            this.numericUpDown_RLowGrayClorCompsentionCoarseTuning.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(436, 15);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 19;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(284, 15);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 18;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(135, 15);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 17;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowGrayClorCompsentionFineTuning
            // 
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Location = new System.Drawing.Point(436, 44);
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Name = "numericUpDown_BLowGrayClorCompsentionFineTuning";
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.TabIndex = 15;
            this.numericUpDown_BLowGrayClorCompsentionFineTuning.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayClorCompsentionFineTuning
            // 
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Location = new System.Drawing.Point(284, 44);
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Name = "numericUpDown_GLowGrayClorCompsentionFineTuning";
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.TabIndex = 14;
            this.numericUpDown_GLowGrayClorCompsentionFineTuning.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayClorCompsentionFineTuning
            // 
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Location = new System.Drawing.Point(135, 44);
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Name = "numericUpDown_RLowGrayClorCompsentionFineTuning";
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.TabIndex = 13;
            this.numericUpDown_RLowGrayClorCompsentionFineTuning.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(7, 21);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(84, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 12;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // groupBox_GainSetting
            // 
            this.groupBox_GainSetting.Controls.Add(this.label_BCurrentOutputUnit);
            this.groupBox_GainSetting.Controls.Add(this.label_GCurrentOutputUnit);
            this.groupBox_GainSetting.Controls.Add(this.label_RCurrentOutputUnit);
            this.groupBox_GainSetting.Controls.Add(this.textBox_BCurrentOutput);
            this.groupBox_GainSetting.Controls.Add(this.textBox_GCurrentOutput);
            this.groupBox_GainSetting.Controls.Add(this.textBox_RCurrentOutput);
            this.groupBox_GainSetting.Controls.Add(this.label_CurrentOutput);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_BCurrentGain);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_GCurrentGain);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_RCurrentGain);
            this.groupBox_GainSetting.Controls.Add(this.label_Gain);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_BCurrentAdjust2);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_GCurrentAdjust2);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_RCurrentAdjust2);
            this.groupBox_GainSetting.Controls.Add(this.label_CurrentAdjust2);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_BCurrentAdjust1);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_GCurrentAdjust1);
            this.groupBox_GainSetting.Controls.Add(this.numericUpDown_RCurrentAdjust1);
            this.groupBox_GainSetting.Controls.Add(this.label_CurrentAdjust1);
            this.groupBox_GainSetting.Location = new System.Drawing.Point(15, 32);
            this.groupBox_GainSetting.Name = "groupBox_GainSetting";
            this.groupBox_GainSetting.Size = new System.Drawing.Size(637, 136);
            this.groupBox_GainSetting.TabIndex = 0;
            this.groupBox_GainSetting.TabStop = false;
            this.groupBox_GainSetting.Text = "电流设定";
            // 
            // label_BCurrentOutputUnit
            // 
            this.label_BCurrentOutputUnit.AutoSize = true;
            this.label_BCurrentOutputUnit.Location = new System.Drawing.Point(525, 106);
            this.label_BCurrentOutputUnit.Name = "label_BCurrentOutputUnit";
            this.label_BCurrentOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_BCurrentOutputUnit.TabIndex = 33;
            this.label_BCurrentOutputUnit.Text = "mA";
            // 
            // label_GCurrentOutputUnit
            // 
            this.label_GCurrentOutputUnit.AutoSize = true;
            this.label_GCurrentOutputUnit.Location = new System.Drawing.Point(373, 107);
            this.label_GCurrentOutputUnit.Name = "label_GCurrentOutputUnit";
            this.label_GCurrentOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_GCurrentOutputUnit.TabIndex = 32;
            this.label_GCurrentOutputUnit.Text = "mA";
            // 
            // label_RCurrentOutputUnit
            // 
            this.label_RCurrentOutputUnit.AutoSize = true;
            this.label_RCurrentOutputUnit.Location = new System.Drawing.Point(223, 109);
            this.label_RCurrentOutputUnit.Name = "label_RCurrentOutputUnit";
            this.label_RCurrentOutputUnit.Size = new System.Drawing.Size(17, 12);
            this.label_RCurrentOutputUnit.TabIndex = 16;
            this.label_RCurrentOutputUnit.Text = "mA";
            // 
            // textBox_BCurrentOutput
            // 
            this.textBox_BCurrentOutput.Enabled = false;
            this.textBox_BCurrentOutput.Location = new System.Drawing.Point(436, 103);
            this.textBox_BCurrentOutput.Name = "textBox_BCurrentOutput";
            this.textBox_BCurrentOutput.Size = new System.Drawing.Size(81, 21);
            this.textBox_BCurrentOutput.TabIndex = 15;
            // 
            // textBox_GCurrentOutput
            // 
            this.textBox_GCurrentOutput.Enabled = false;
            this.textBox_GCurrentOutput.Location = new System.Drawing.Point(284, 103);
            this.textBox_GCurrentOutput.Name = "textBox_GCurrentOutput";
            this.textBox_GCurrentOutput.Size = new System.Drawing.Size(83, 21);
            this.textBox_GCurrentOutput.TabIndex = 14;
            // 
            // textBox_RCurrentOutput
            // 
            this.textBox_RCurrentOutput.Enabled = false;
            this.textBox_RCurrentOutput.Location = new System.Drawing.Point(135, 104);
            this.textBox_RCurrentOutput.Name = "textBox_RCurrentOutput";
            this.textBox_RCurrentOutput.Size = new System.Drawing.Size(83, 21);
            this.textBox_RCurrentOutput.TabIndex = 13;
            // 
            // label_CurrentOutput
            // 
            this.label_CurrentOutput.AutoEllipsis = true;
            this.label_CurrentOutput.Location = new System.Drawing.Point(7, 107);
            this.label_CurrentOutput.Name = "label_CurrentOutput";
            this.label_CurrentOutput.Size = new System.Drawing.Size(84, 18);
            this.label_CurrentOutput.TabIndex = 12;
            this.label_CurrentOutput.Text = "电流输出";
            // 
            // numericUpDown_BCurrentGain
            // 
            this.numericUpDown_BCurrentGain.Location = new System.Drawing.Point(436, 74);
            this.numericUpDown_BCurrentGain.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_BCurrentGain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BCurrentGain.Name = "numericUpDown_BCurrentGain";
            this.numericUpDown_BCurrentGain.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BCurrentGain.TabIndex = 11;
            this.numericUpDown_BCurrentGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BCurrentGain.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_GCurrentGain
            // 
            this.numericUpDown_GCurrentGain.Location = new System.Drawing.Point(284, 74);
            this.numericUpDown_GCurrentGain.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_GCurrentGain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GCurrentGain.Name = "numericUpDown_GCurrentGain";
            this.numericUpDown_GCurrentGain.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GCurrentGain.TabIndex = 10;
            this.numericUpDown_GCurrentGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GCurrentGain.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_RCurrentGain
            // 
            this.numericUpDown_RCurrentGain.Location = new System.Drawing.Point(135, 74);
            this.numericUpDown_RCurrentGain.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_RCurrentGain.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RCurrentGain.Name = "numericUpDown_RCurrentGain";
            this.numericUpDown_RCurrentGain.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RCurrentGain.TabIndex = 9;
            this.numericUpDown_RCurrentGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RCurrentGain.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // label_Gain
            // 
            this.label_Gain.AutoEllipsis = true;
            this.label_Gain.Location = new System.Drawing.Point(6, 75);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(84, 18);
            this.label_Gain.TabIndex = 8;
            this.label_Gain.Text = "电流增益";
            // 
            // numericUpDown_BCurrentAdjust2
            // 
            this.numericUpDown_BCurrentAdjust2.Location = new System.Drawing.Point(436, 46);
            this.numericUpDown_BCurrentAdjust2.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_BCurrentAdjust2.Name = "numericUpDown_BCurrentAdjust2";
            this.numericUpDown_BCurrentAdjust2.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BCurrentAdjust2.TabIndex = 7;
            this.numericUpDown_BCurrentAdjust2.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_GCurrentAdjust2
            // 
            this.numericUpDown_GCurrentAdjust2.Location = new System.Drawing.Point(284, 46);
            this.numericUpDown_GCurrentAdjust2.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_GCurrentAdjust2.Name = "numericUpDown_GCurrentAdjust2";
            this.numericUpDown_GCurrentAdjust2.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GCurrentAdjust2.TabIndex = 6;
            this.numericUpDown_GCurrentAdjust2.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_RCurrentAdjust2
            // 
            this.numericUpDown_RCurrentAdjust2.Location = new System.Drawing.Point(135, 46);
            this.numericUpDown_RCurrentAdjust2.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_RCurrentAdjust2.Name = "numericUpDown_RCurrentAdjust2";
            this.numericUpDown_RCurrentAdjust2.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RCurrentAdjust2.TabIndex = 5;
            this.numericUpDown_RCurrentAdjust2.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // label_CurrentAdjust2
            // 
            this.label_CurrentAdjust2.AutoEllipsis = true;
            this.label_CurrentAdjust2.Location = new System.Drawing.Point(7, 48);
            this.label_CurrentAdjust2.Name = "label_CurrentAdjust2";
            this.label_CurrentAdjust2.Size = new System.Drawing.Size(84, 18);
            this.label_CurrentAdjust2.TabIndex = 4;
            this.label_CurrentAdjust2.Text = "电流调节2";
            // 
            // numericUpDown_BCurrentAdjust1
            // 
            this.numericUpDown_BCurrentAdjust1.Location = new System.Drawing.Point(436, 18);
            this.numericUpDown_BCurrentAdjust1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_BCurrentAdjust1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BCurrentAdjust1.Name = "numericUpDown_BCurrentAdjust1";
            this.numericUpDown_BCurrentAdjust1.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BCurrentAdjust1.TabIndex = 3;
            this.numericUpDown_BCurrentAdjust1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BCurrentAdjust1.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_GCurrentAdjust1
            // 
            this.numericUpDown_GCurrentAdjust1.Location = new System.Drawing.Point(284, 18);
            this.numericUpDown_GCurrentAdjust1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GCurrentAdjust1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GCurrentAdjust1.Name = "numericUpDown_GCurrentAdjust1";
            this.numericUpDown_GCurrentAdjust1.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_GCurrentAdjust1.TabIndex = 2;
            this.numericUpDown_GCurrentAdjust1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GCurrentAdjust1.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // numericUpDown_RCurrentAdjust1
            // 
            this.numericUpDown_RCurrentAdjust1.Location = new System.Drawing.Point(135, 18);
            this.numericUpDown_RCurrentAdjust1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RCurrentAdjust1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RCurrentAdjust1.Name = "numericUpDown_RCurrentAdjust1";
            this.numericUpDown_RCurrentAdjust1.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_RCurrentAdjust1.TabIndex = 1;
            this.numericUpDown_RCurrentAdjust1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RCurrentAdjust1.ValueChanged += new System.EventHandler(this.numericUpDown_RCurrentAdjust1_ValueChanged);
            // 
            // label_CurrentAdjust1
            // 
            this.label_CurrentAdjust1.AutoEllipsis = true;
            this.label_CurrentAdjust1.Location = new System.Drawing.Point(7, 23);
            this.label_CurrentAdjust1.Name = "label_CurrentAdjust1";
            this.label_CurrentAdjust1.Size = new System.Drawing.Size(84, 18);
            this.label_CurrentAdjust1.TabIndex = 0;
            this.label_CurrentAdjust1.Text = "电流调节1";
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(27, 573);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 31);
            this.crystalButton_Advance.TabIndex = 215;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // UC_XM10480GExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_SaveXMConfig);
            this.Controls.Add(this.crystalButton_LoadXMConfig);
            this.Controls.Add(this.label_ConfigRegistorNum);
            this.Controls.Add(this.numericUpDown_ConfigRegisterNum);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_XM10480GExtend";
            this.Size = new System.Drawing.Size(1359, 612);
            this.Load += new System.EventHandler(this.UC_XM11920GExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.groupBox_GobleReg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConfigRegisterNum)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.crystalButton_GetRidOfTheBadPoints.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.groupBox_AdvancedSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstBlankLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BRemoveBadPointDecectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GRemoveBadPointDecectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RRemoveBadPointDecectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGradualTransitionOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGradualTransitionOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGradualTransitionOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayClorCompsentionCoarseTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayClorCompsentionCoarseTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayClorCompsentionCoarseTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayClorCompsentionFineTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayClorCompsentionFineTuning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayClorCompsentionFineTuning)).EndInit();
            this.groupBox_GainSetting.ResumeLayout(false);
            this.groupBox_GainSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentAdjust1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentAdjust1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentAdjust1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.GroupBox groupBox_GobleReg;
        private UC_XMChipExtendChip uC_GlobalReg6;
        private UC_XMChipExtendChip uC_GlobalReg5;
        private UC_XMChipExtendChip uC_GlobalReg4;
        private UC_XMChipExtendChip uC_GlobalReg3;
        private UC_XMChipExtendChip uC_GlobalReg2;
        private UC_XMChipExtendChip uC_GlobalReg1;
        private Nova.Control.Button.PopButton popButton_AType;
        private Nova.Control.Button.PopButton popButton_BType;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.GroupBox crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_OTP;
        private Nova.Control.CrystalButton crystalButton_OTPSave;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_LoadXMConfig;
        private Nova.Control.CrystalButton crystalButton_SaveXMConfig;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConfigRegisterNum;
        private System.Windows.Forms.Label label_ConfigRegistorNum;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.GroupBox groupBox_AdvancedSetting;
        private System.Windows.Forms.GroupBox groupBox_GainSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentAdjust1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentAdjust1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentAdjust1;
        private System.Windows.Forms.Label label_CurrentAdjust1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayClorCompsentionCoarseTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayClorCompsentionCoarseTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayClorCompsentionCoarseTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayClorCompsentionFineTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayClorCompsentionFineTuning;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayClorCompsentionFineTuning;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.TextBox textBox_BCurrentOutput;
        private System.Windows.Forms.TextBox textBox_GCurrentOutput;
        private System.Windows.Forms.TextBox textBox_RCurrentOutput;
        private System.Windows.Forms.Label label_CurrentOutput;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentGain;
        private System.Windows.Forms.Label label_Gain;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentAdjust2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentAdjust2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentAdjust2;
        private System.Windows.Forms.Label label_CurrentAdjust2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradualTransitionOptimization;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.CheckBox checkBox_IsSavingEnergy;
        private System.Windows.Forms.Label label_BCurrentOutputUnit;
        private System.Windows.Forms.Label label_GCurrentOutputUnit;
        private System.Windows.Forms.Label label_RCurrentOutputUnit;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Label label_GradualTransitionOptimization1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_RemoveBadPointDetectionLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BRemoveBadPointDecectionLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GRemoveBadPointDecectionLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RRemoveBadPointDecectionLevel;
        private System.Windows.Forms.CheckBox checkBox_LowGrayCorrectionEn;
        private System.Windows.Forms.Label label_FirstLineCompensate;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstBlankLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstBlankLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstBlankLevelR;
    }
}
