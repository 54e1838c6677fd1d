namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SUM2033Extend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
#if UC_SUM2033EXTEND_COPY // repeats members that UC_SUM2033Extend.cs holds fuller
        private System.ComponentModel.IContainer components = null;
#endif

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SUM2033Extend));
            this.comboBox_BblankingSetting = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GblankingSetting = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RblankingSetting = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BVanishingcompensation = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GVanishingcompensation = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RVanishingcompensation = new Nova.Control.ComboBoxWithTooltip();
            this.label_compensationLoevel = new System.Windows.Forms.Label();
            this.label_blankingSetting = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.comboBox_BblankingMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GblankingMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RblankingMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_lankingSettingMode = new System.Windows.Forms.Label();
            this.comboBox_BcompensationMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GcompensationMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RcompensationMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_compensateMode = new System.Windows.Forms.Label();
            this.label_OpenCircuitProtection = new System.Windows.Forms.Label();
            this.checkBox_ROpenCircuitProtection = new System.Windows.Forms.CheckBox();
            this.checkBox_GOpenCircuitProtection = new System.Windows.Forms.CheckBox();
            this.checkBox_BOpenCircuitProtection = new System.Windows.Forms.CheckBox();
            this.comboBox_BCurrentSynchronou = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GCurrentSynchronou = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RCurrentSynchronou = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentSynchronou = new System.Windows.Forms.Label();
            this.comboBox_BOpenCircuitCheck = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GOpenCircuitCheck = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ROpenCircuitCheck = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BConstantSettings = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GConstantSettings = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RConstantSettings = new Nova.Control.ComboBoxWithTooltip();
            this.label_ConstantSettings = new System.Windows.Forms.Label();
            this.label_OpenCircuitCheck = new System.Windows.Forms.Label();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.checkBox_BCurrentWork = new System.Windows.Forms.CheckBox();
            this.checkBox_GCurrentWork = new System.Windows.Forms.CheckBox();
            this.checkBox_RCurrentWork = new System.Windows.Forms.CheckBox();
            this.label_CurrentWork = new System.Windows.Forms.Label();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_FourReg = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighFour = new System.Windows.Forms.TextBox();
            this.textBox_blueLowFour = new System.Windows.Forms.TextBox();
            this.label_FourLowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowFour = new System.Windows.Forms.TextBox();
            this.label_FourHightByte = new System.Windows.Forms.Label();
            this.textBox_redHighFour = new System.Windows.Forms.TextBox();
            this.label_FourBlue = new System.Windows.Forms.Label();
            this.textBox_redLowFour = new System.Windows.Forms.TextBox();
            this.label_FourGreen = new System.Windows.Forms.Label();
            this.label_FourRed = new System.Windows.Forms.Label();
            this.textBox_blueHighFour = new System.Windows.Forms.TextBox();
            this.groupBox_third = new System.Windows.Forms.GroupBox();
            this.textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            this.textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdlowByte = new System.Windows.Forms.Label();
            this.textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdhightByte = new System.Windows.Forms.Label();
            this.textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            this.label_thirdBlue = new System.Windows.Forms.Label();
            this.textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            this.label_thirdGreen = new System.Windows.Forms.Label();
            this.label_thirdRed = new System.Windows.Forms.Label();
            this.textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegs = new System.Windows.Forms.TextBox();
            this.label_blues = new System.Windows.Forms.Label();
            this.textBox_redLowRegs = new System.Windows.Forms.TextBox();
            this.label_greens = new System.Windows.Forms.Label();
            this.label_reds = new System.Windows.Forms.Label();
            this.textBox_blueHighRegs = new System.Windows.Forms.TextBox();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label_BGain1 = new System.Windows.Forms.Label();
            this.label_GGain1 = new System.Windows.Forms.Label();
            this.label_RGain1 = new System.Windows.Forms.Label();
            this.checkBox_MultiRate = new System.Windows.Forms.CheckBox();
            this.crystalButton_ReStart = new Nova.Control.CrystalButton();
            this.checkBox_BBValue = new System.Windows.Forms.CheckBox();
            this.checkBox_GBValue = new System.Windows.Forms.CheckBox();
            this.checkBox_RBValue = new System.Windows.Forms.CheckBox();
            this.checkBox_openGainSet = new System.Windows.Forms.CheckBox();
            this.timer_SendData = new System.Windows.Forms.Timer(this.components);
            this.popButton_DefaultType = new Nova.Control.Button.PopButton();
            this.checkBox_UseBright = new System.Windows.Forms.CheckBox();
            this.checkBox_UsingGamma = new System.Windows.Forms.CheckBox();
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
            this.panel_expert.SuspendLayout();
            this.groupBox_FourReg.SuspendLayout();
            this.groupBox_third.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_BblankingSetting
            // 
            this.comboBox_BblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BblankingSetting.FormattingEnabled = true;
            this.comboBox_BblankingSetting.Location = new System.Drawing.Point(434, 118);
            this.comboBox_BblankingSetting.Name = "comboBox_BblankingSetting";
            this.comboBox_BblankingSetting.Size = new System.Drawing.Size(121, 20);
            this.comboBox_BblankingSetting.TabIndex = 38;
            // 
            // comboBox_GblankingSetting
            // 
            this.comboBox_GblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GblankingSetting.FormattingEnabled = true;
            this.comboBox_GblankingSetting.Location = new System.Drawing.Point(283, 118);
            this.comboBox_GblankingSetting.Name = "comboBox_GblankingSetting";
            this.comboBox_GblankingSetting.Size = new System.Drawing.Size(121, 20);
            this.comboBox_GblankingSetting.TabIndex = 37;
            // 
            // comboBox_RblankingSetting
            // 
            this.comboBox_RblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RblankingSetting.FormattingEnabled = true;
            this.comboBox_RblankingSetting.Location = new System.Drawing.Point(128, 118);
            this.comboBox_RblankingSetting.Name = "comboBox_RblankingSetting";
            this.comboBox_RblankingSetting.Size = new System.Drawing.Size(121, 20);
            this.comboBox_RblankingSetting.TabIndex = 36;
            // 
            // comboBox_BVanishingcompensation
            // 
            this.comboBox_BVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BVanishingcompensation.FormattingEnabled = true;
            this.comboBox_BVanishingcompensation.Location = new System.Drawing.Point(434, 47);
            this.comboBox_BVanishingcompensation.Name = "comboBox_BVanishingcompensation";
            this.comboBox_BVanishingcompensation.Size = new System.Drawing.Size(121, 20);
            this.comboBox_BVanishingcompensation.TabIndex = 35;
            // 
            // comboBox_GVanishingcompensation
            // 
            this.comboBox_GVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GVanishingcompensation.FormattingEnabled = true;
            this.comboBox_GVanishingcompensation.Location = new System.Drawing.Point(283, 47);
            this.comboBox_GVanishingcompensation.Name = "comboBox_GVanishingcompensation";
            this.comboBox_GVanishingcompensation.Size = new System.Drawing.Size(121, 20);
            this.comboBox_GVanishingcompensation.TabIndex = 34;
            // 
            // comboBox_RVanishingcompensation
            // 
            this.comboBox_RVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RVanishingcompensation.FormattingEnabled = true;
            this.comboBox_RVanishingcompensation.Location = new System.Drawing.Point(128, 47);
            this.comboBox_RVanishingcompensation.Name = "comboBox_RVanishingcompensation";
            this.comboBox_RVanishingcompensation.Size = new System.Drawing.Size(121, 20);
            this.comboBox_RVanishingcompensation.TabIndex = 33;
            // 
            // label_compensationLoevel
            // 
            this.label_compensationLoevel.AutoEllipsis = true;
            this.label_compensationLoevel.Location = new System.Drawing.Point(10, 50);
            this.label_compensationLoevel.Name = "label_compensationLoevel";
            this.label_compensationLoevel.Size = new System.Drawing.Size(107, 20);
            this.label_compensationLoevel.TabIndex = 32;
            this.label_compensationLoevel.Text = "补偿等级：";
            // 
            // label_blankingSetting
            // 
            this.label_blankingSetting.AutoEllipsis = true;
            this.label_blankingSetting.Location = new System.Drawing.Point(10, 121);
            this.label_blankingSetting.Name = "label_blankingSetting";
            this.label_blankingSetting.Size = new System.Drawing.Size(107, 20);
            this.label_blankingSetting.TabIndex = 31;
            this.label_blankingSetting.Text = "消隐等级：";
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(452, 11);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(100, 20);
            this.label_chainBue.TabIndex = 30;
            this.label_chainBue.Text = "蓝芯片";
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(311, 11);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(100, 20);
            this.label_chainGreen.TabIndex = 29;
            this.label_chainGreen.Text = "绿芯片";
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(170, 11);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(100, 20);
            this.label_chainRed.TabIndex = 28;
            this.label_chainRed.Text = "红芯片";
            // 
            // comboBox_BblankingMode
            // 
            this.comboBox_BblankingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BblankingMode.FormattingEnabled = true;
            this.comboBox_BblankingMode.Location = new System.Drawing.Point(434, 157);
            this.comboBox_BblankingMode.Name = "comboBox_BblankingMode";
            this.comboBox_BblankingMode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_BblankingMode.TabIndex = 42;
            // 
            // comboBox_GblankingMode
            // 
            this.comboBox_GblankingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GblankingMode.FormattingEnabled = true;
            this.comboBox_GblankingMode.Location = new System.Drawing.Point(283, 157);
            this.comboBox_GblankingMode.Name = "comboBox_GblankingMode";
            this.comboBox_GblankingMode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_GblankingMode.TabIndex = 41;
            // 
            // comboBox_RblankingMode
            // 
            this.comboBox_RblankingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RblankingMode.FormattingEnabled = true;
            this.comboBox_RblankingMode.Location = new System.Drawing.Point(128, 157);
            this.comboBox_RblankingMode.Name = "comboBox_RblankingMode";
            this.comboBox_RblankingMode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_RblankingMode.TabIndex = 40;
            // 
            // label_lankingSettingMode
            // 
            this.label_lankingSettingMode.AutoEllipsis = true;
            this.label_lankingSettingMode.Location = new System.Drawing.Point(10, 160);
            this.label_lankingSettingMode.Name = "label_lankingSettingMode";
            this.label_lankingSettingMode.Size = new System.Drawing.Size(107, 20);
            this.label_lankingSettingMode.TabIndex = 39;
            this.label_lankingSettingMode.Text = "消隐模式：";
            // 
            // comboBox_BcompensationMode
            // 
            this.comboBox_BcompensationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BcompensationMode.FormattingEnabled = true;
            this.comboBox_BcompensationMode.Location = new System.Drawing.Point(434, 82);
            this.comboBox_BcompensationMode.Name = "comboBox_BcompensationMode";
            this.comboBox_BcompensationMode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_BcompensationMode.TabIndex = 46;
            // 
            // comboBox_GcompensationMode
            // 
            this.comboBox_GcompensationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GcompensationMode.FormattingEnabled = true;
            this.comboBox_GcompensationMode.Location = new System.Drawing.Point(283, 82);
            this.comboBox_GcompensationMode.Name = "comboBox_GcompensationMode";
            this.comboBox_GcompensationMode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_GcompensationMode.TabIndex = 45;
            // 
            // comboBox_RcompensationMode
            // 
            this.comboBox_RcompensationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RcompensationMode.FormattingEnabled = true;
            this.comboBox_RcompensationMode.Location = new System.Drawing.Point(128, 82);
            this.comboBox_RcompensationMode.Name = "comboBox_RcompensationMode";
            this.comboBox_RcompensationMode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_RcompensationMode.TabIndex = 44;
            // 
            // label_compensateMode
            // 
            this.label_compensateMode.AutoEllipsis = true;
            this.label_compensateMode.Location = new System.Drawing.Point(10, 85);
            this.label_compensateMode.Name = "label_compensateMode";
            this.label_compensateMode.Size = new System.Drawing.Size(107, 20);
            this.label_compensateMode.TabIndex = 43;
            this.label_compensateMode.Text = "补偿模式：";
            // 
            // label_OpenCircuitProtection
            // 
            this.label_OpenCircuitProtection.AutoEllipsis = true;
            this.label_OpenCircuitProtection.Location = new System.Drawing.Point(10, 302);
            this.label_OpenCircuitProtection.Name = "label_OpenCircuitProtection";
            this.label_OpenCircuitProtection.Size = new System.Drawing.Size(107, 20);
            this.label_OpenCircuitProtection.TabIndex = 47;
            this.label_OpenCircuitProtection.Text = "开路保护：";
            // 
            // checkBox_ROpenCircuitProtection
            // 
            this.checkBox_ROpenCircuitProtection.AutoSize = true;
            this.checkBox_ROpenCircuitProtection.Location = new System.Drawing.Point(145, 306);
            this.checkBox_ROpenCircuitProtection.Name = "checkBox_ROpenCircuitProtection";
            this.checkBox_ROpenCircuitProtection.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ROpenCircuitProtection.TabIndex = 48;
            this.checkBox_ROpenCircuitProtection.Text = "启用";
            this.checkBox_ROpenCircuitProtection.UseVisualStyleBackColor = true;
            this.checkBox_ROpenCircuitProtection.CheckedChanged += new System.EventHandler(this.checkBox_ROpenCircuitProtection_CheckedChanged);
            // 
            // checkBox_GOpenCircuitProtection
            // 
            this.checkBox_GOpenCircuitProtection.AutoSize = true;
            this.checkBox_GOpenCircuitProtection.Location = new System.Drawing.Point(307, 306);
            this.checkBox_GOpenCircuitProtection.Name = "checkBox_GOpenCircuitProtection";
            this.checkBox_GOpenCircuitProtection.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GOpenCircuitProtection.TabIndex = 49;
            this.checkBox_GOpenCircuitProtection.Text = "启用";
            this.checkBox_GOpenCircuitProtection.UseVisualStyleBackColor = true;
            this.checkBox_GOpenCircuitProtection.CheckedChanged += new System.EventHandler(this.checkBox_GOpenCircuitProtection_CheckedChanged);
            // 
            // checkBox_BOpenCircuitProtection
            // 
            this.checkBox_BOpenCircuitProtection.AutoSize = true;
            this.checkBox_BOpenCircuitProtection.Location = new System.Drawing.Point(468, 305);
            this.checkBox_BOpenCircuitProtection.Name = "checkBox_BOpenCircuitProtection";
            this.checkBox_BOpenCircuitProtection.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BOpenCircuitProtection.TabIndex = 50;
            this.checkBox_BOpenCircuitProtection.Text = "启用";
            this.checkBox_BOpenCircuitProtection.UseVisualStyleBackColor = true;
            this.checkBox_BOpenCircuitProtection.CheckedChanged += new System.EventHandler(this.checkBox_BOpenCircuitProtection_CheckedChanged);
            // 
            // comboBox_BCurrentSynchronou
            // 
            this.comboBox_BCurrentSynchronou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentSynchronou.FormattingEnabled = true;
            this.comboBox_BCurrentSynchronou.Location = new System.Drawing.Point(434, 228);
            this.comboBox_BCurrentSynchronou.Name = "comboBox_BCurrentSynchronou";
            this.comboBox_BCurrentSynchronou.Size = new System.Drawing.Size(121, 20);
            this.comboBox_BCurrentSynchronou.TabIndex = 66;
            // 
            // comboBox_GCurrentSynchronou
            // 
            this.comboBox_GCurrentSynchronou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentSynchronou.FormattingEnabled = true;
            this.comboBox_GCurrentSynchronou.Location = new System.Drawing.Point(283, 228);
            this.comboBox_GCurrentSynchronou.Name = "comboBox_GCurrentSynchronou";
            this.comboBox_GCurrentSynchronou.Size = new System.Drawing.Size(121, 20);
            this.comboBox_GCurrentSynchronou.TabIndex = 65;
            // 
            // comboBox_RCurrentSynchronou
            // 
            this.comboBox_RCurrentSynchronou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentSynchronou.FormattingEnabled = true;
            this.comboBox_RCurrentSynchronou.Location = new System.Drawing.Point(128, 228);
            this.comboBox_RCurrentSynchronou.Name = "comboBox_RCurrentSynchronou";
            this.comboBox_RCurrentSynchronou.Size = new System.Drawing.Size(121, 20);
            this.comboBox_RCurrentSynchronou.TabIndex = 64;
            // 
            // label_CurrentSynchronou
            // 
            this.label_CurrentSynchronou.AutoEllipsis = true;
            this.label_CurrentSynchronou.Location = new System.Drawing.Point(10, 231);
            this.label_CurrentSynchronou.Name = "label_CurrentSynchronou";
            this.label_CurrentSynchronou.Size = new System.Drawing.Size(107, 20);
            this.label_CurrentSynchronou.TabIndex = 63;
            this.label_CurrentSynchronou.Text = "电流同步：";
            // 
            // comboBox_BOpenCircuitCheck
            // 
            this.comboBox_BOpenCircuitCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpenCircuitCheck.FormattingEnabled = true;
            this.comboBox_BOpenCircuitCheck.Location = new System.Drawing.Point(434, 268);
            this.comboBox_BOpenCircuitCheck.Name = "comboBox_BOpenCircuitCheck";
            this.comboBox_BOpenCircuitCheck.Size = new System.Drawing.Size(121, 20);
            this.comboBox_BOpenCircuitCheck.TabIndex = 58;
            // 
            // comboBox_GOpenCircuitCheck
            // 
            this.comboBox_GOpenCircuitCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpenCircuitCheck.FormattingEnabled = true;
            this.comboBox_GOpenCircuitCheck.Location = new System.Drawing.Point(283, 268);
            this.comboBox_GOpenCircuitCheck.Name = "comboBox_GOpenCircuitCheck";
            this.comboBox_GOpenCircuitCheck.Size = new System.Drawing.Size(121, 20);
            this.comboBox_GOpenCircuitCheck.TabIndex = 57;
            // 
            // comboBox_ROpenCircuitCheck
            // 
            this.comboBox_ROpenCircuitCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpenCircuitCheck.FormattingEnabled = true;
            this.comboBox_ROpenCircuitCheck.Location = new System.Drawing.Point(128, 268);
            this.comboBox_ROpenCircuitCheck.Name = "comboBox_ROpenCircuitCheck";
            this.comboBox_ROpenCircuitCheck.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ROpenCircuitCheck.TabIndex = 56;
            // 
            // comboBox_BConstantSettings
            // 
            this.comboBox_BConstantSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantSettings.FormattingEnabled = true;
            this.comboBox_BConstantSettings.Location = new System.Drawing.Point(434, 193);
            this.comboBox_BConstantSettings.Name = "comboBox_BConstantSettings";
            this.comboBox_BConstantSettings.Size = new System.Drawing.Size(121, 20);
            this.comboBox_BConstantSettings.TabIndex = 55;
            // 
            // comboBox_GConstantSettings
            // 
            this.comboBox_GConstantSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantSettings.FormattingEnabled = true;
            this.comboBox_GConstantSettings.Location = new System.Drawing.Point(283, 193);
            this.comboBox_GConstantSettings.Name = "comboBox_GConstantSettings";
            this.comboBox_GConstantSettings.Size = new System.Drawing.Size(121, 20);
            this.comboBox_GConstantSettings.TabIndex = 54;
            // 
            // comboBox_RConstantSettings
            // 
            this.comboBox_RConstantSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantSettings.FormattingEnabled = true;
            this.comboBox_RConstantSettings.Location = new System.Drawing.Point(128, 193);
            this.comboBox_RConstantSettings.Name = "comboBox_RConstantSettings";
            this.comboBox_RConstantSettings.Size = new System.Drawing.Size(121, 20);
            this.comboBox_RConstantSettings.TabIndex = 53;
            // 
            // label_ConstantSettings
            // 
            this.label_ConstantSettings.AutoEllipsis = true;
            this.label_ConstantSettings.Location = new System.Drawing.Point(10, 196);
            this.label_ConstantSettings.Name = "label_ConstantSettings";
            this.label_ConstantSettings.Size = new System.Drawing.Size(107, 20);
            this.label_ConstantSettings.TabIndex = 52;
            this.label_ConstantSettings.Text = "恒流拐点：";
            // 
            // label_OpenCircuitCheck
            // 
            this.label_OpenCircuitCheck.AutoEllipsis = true;
            this.label_OpenCircuitCheck.Location = new System.Drawing.Point(10, 271);
            this.label_OpenCircuitCheck.Name = "label_OpenCircuitCheck";
            this.label_OpenCircuitCheck.Size = new System.Drawing.Size(107, 20);
            this.label_OpenCircuitCheck.TabIndex = 51;
            this.label_OpenCircuitCheck.Text = "开路检测:";
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(197, 424);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(85, 29);
            this.popButton_AType.TabIndex = 88;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Visible = false;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(467, 424);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(85, 29);
            this.popButton_ManuallySet.TabIndex = 93;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Visible = false;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // popButton_BType
            // 
            this.popButton_BType.AutoEllipsis = true;
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(288, 424);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(85, 29);
            this.popButton_BType.TabIndex = 90;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设B";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Visible = false;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(4, 425);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(177, 23);
            this.label_GammaAdjust.TabIndex = 89;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            this.label_GammaAdjust.Visible = false;
            // 
            // popButton_CType
            // 
            this.popButton_CType.AutoEllipsis = true;
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(379, 424);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(85, 29);
            this.popButton_CType.TabIndex = 91;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "预设C";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Visible = false;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.AutoEllipsis = true;
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(470, 425);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DType.TabIndex = 92;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "预设D";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Visible = false;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(505, 582);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 94;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // checkBox_BCurrentWork
            // 
            this.checkBox_BCurrentWork.AutoSize = true;
            this.checkBox_BCurrentWork.Location = new System.Drawing.Point(468, 334);
            this.checkBox_BCurrentWork.Name = "checkBox_BCurrentWork";
            this.checkBox_BCurrentWork.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BCurrentWork.TabIndex = 98;
            this.checkBox_BCurrentWork.Text = "启用";
            this.checkBox_BCurrentWork.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCurrentWork
            // 
            this.checkBox_GCurrentWork.AutoSize = true;
            this.checkBox_GCurrentWork.Location = new System.Drawing.Point(307, 335);
            this.checkBox_GCurrentWork.Name = "checkBox_GCurrentWork";
            this.checkBox_GCurrentWork.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GCurrentWork.TabIndex = 97;
            this.checkBox_GCurrentWork.Text = "启用";
            this.checkBox_GCurrentWork.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCurrentWork
            // 
            this.checkBox_RCurrentWork.AutoSize = true;
            this.checkBox_RCurrentWork.Location = new System.Drawing.Point(145, 335);
            this.checkBox_RCurrentWork.Name = "checkBox_RCurrentWork";
            this.checkBox_RCurrentWork.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RCurrentWork.TabIndex = 96;
            this.checkBox_RCurrentWork.Text = "启用";
            this.checkBox_RCurrentWork.UseVisualStyleBackColor = true;
            // 
            // label_CurrentWork
            // 
            this.label_CurrentWork.AutoEllipsis = true;
            this.label_CurrentWork.Location = new System.Drawing.Point(10, 331);
            this.label_CurrentWork.Name = "label_CurrentWork";
            this.label_CurrentWork.Size = new System.Drawing.Size(107, 20);
            this.label_CurrentWork.TabIndex = 95;
            this.label_CurrentWork.Text = "电流工作范围锁定:";
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_FourReg);
            this.panel_expert.Controls.Add(this.groupBox_third);
            this.panel_expert.Controls.Add(this.groupBox_Second);
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(12, 3);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(583, 349);
            this.panel_expert.TabIndex = 99;
            // 
            // groupBox_FourReg
            // 
            this.groupBox_FourReg.Controls.Add(this.textBox_greenHighFour);
            this.groupBox_FourReg.Controls.Add(this.textBox_blueLowFour);
            this.groupBox_FourReg.Controls.Add(this.label_FourLowByte);
            this.groupBox_FourReg.Controls.Add(this.textBox_greenLowFour);
            this.groupBox_FourReg.Controls.Add(this.label_FourHightByte);
            this.groupBox_FourReg.Controls.Add(this.textBox_redHighFour);
            this.groupBox_FourReg.Controls.Add(this.label_FourBlue);
            this.groupBox_FourReg.Controls.Add(this.textBox_redLowFour);
            this.groupBox_FourReg.Controls.Add(this.label_FourGreen);
            this.groupBox_FourReg.Controls.Add(this.label_FourRed);
            this.groupBox_FourReg.Controls.Add(this.textBox_blueHighFour);
            this.groupBox_FourReg.Location = new System.Drawing.Point(342, 179);
            this.groupBox_FourReg.Name = "groupBox_FourReg";
            this.groupBox_FourReg.Size = new System.Drawing.Size(232, 163);
            this.groupBox_FourReg.TabIndex = 10;
            this.groupBox_FourReg.TabStop = false;
            this.groupBox_FourReg.Text = "第三组寄存器";
            // 
            // textBox_greenHighFour
            // 
            this.textBox_greenHighFour.Location = new System.Drawing.Point(63, 94);
            this.textBox_greenHighFour.Name = "textBox_greenHighFour";
            this.textBox_greenHighFour.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighFour.TabIndex = 3;
            this.textBox_greenHighFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowFour
            // 
            this.textBox_blueLowFour.Location = new System.Drawing.Point(154, 131);
            this.textBox_blueLowFour.Name = "textBox_blueLowFour";
            this.textBox_blueLowFour.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowFour.TabIndex = 6;
            this.textBox_blueLowFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FourLowByte
            // 
            this.label_FourLowByte.AutoEllipsis = true;
            this.label_FourLowByte.Location = new System.Drawing.Point(147, 26);
            this.label_FourLowByte.Name = "label_FourLowByte";
            this.label_FourLowByte.Size = new System.Drawing.Size(77, 20);
            this.label_FourLowByte.TabIndex = 5;
            this.label_FourLowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowFour
            // 
            this.textBox_greenLowFour.Location = new System.Drawing.Point(153, 94);
            this.textBox_greenLowFour.Name = "textBox_greenLowFour";
            this.textBox_greenLowFour.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowFour.TabIndex = 4;
            this.textBox_greenLowFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FourHightByte
            // 
            this.label_FourHightByte.AutoEllipsis = true;
            this.label_FourHightByte.Location = new System.Drawing.Point(58, 26);
            this.label_FourHightByte.Name = "label_FourHightByte";
            this.label_FourHightByte.Size = new System.Drawing.Size(77, 20);
            this.label_FourHightByte.TabIndex = 4;
            this.label_FourHightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighFour
            // 
            this.textBox_redHighFour.Location = new System.Drawing.Point(63, 56);
            this.textBox_redHighFour.Name = "textBox_redHighFour";
            this.textBox_redHighFour.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighFour.TabIndex = 1;
            this.textBox_redHighFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FourBlue
            // 
            this.label_FourBlue.AutoEllipsis = true;
            this.label_FourBlue.Location = new System.Drawing.Point(10, 131);
            this.label_FourBlue.Name = "label_FourBlue";
            this.label_FourBlue.Size = new System.Drawing.Size(53, 20);
            this.label_FourBlue.TabIndex = 3;
            this.label_FourBlue.Text = "蓝芯片：";
            // 
            // textBox_redLowFour
            // 
            this.textBox_redLowFour.Location = new System.Drawing.Point(153, 56);
            this.textBox_redLowFour.Name = "textBox_redLowFour";
            this.textBox_redLowFour.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowFour.TabIndex = 2;
            this.textBox_redLowFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_FourGreen
            // 
            this.label_FourGreen.AutoEllipsis = true;
            this.label_FourGreen.Location = new System.Drawing.Point(9, 94);
            this.label_FourGreen.Name = "label_FourGreen";
            this.label_FourGreen.Size = new System.Drawing.Size(53, 20);
            this.label_FourGreen.TabIndex = 2;
            this.label_FourGreen.Text = "绿芯片：";
            // 
            // label_FourRed
            // 
            this.label_FourRed.AutoEllipsis = true;
            this.label_FourRed.Location = new System.Drawing.Point(9, 56);
            this.label_FourRed.Name = "label_FourRed";
            this.label_FourRed.Size = new System.Drawing.Size(53, 20);
            this.label_FourRed.TabIndex = 1;
            this.label_FourRed.Text = "红芯片：";
            // 
            // textBox_blueHighFour
            // 
            this.textBox_blueHighFour.Location = new System.Drawing.Point(64, 131);
            this.textBox_blueHighFour.Name = "textBox_blueHighFour";
            this.textBox_blueHighFour.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighFour.TabIndex = 5;
            this.textBox_blueHighFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // groupBox_third
            // 
            this.groupBox_third.Controls.Add(this.textBox_GthirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_BthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdlowByte);
            this.groupBox_third.Controls.Add(this.textBox_GthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_RthirdhightByte);
            this.groupBox_third.Controls.Add(this.label_thirdBlue);
            this.groupBox_third.Controls.Add(this.textBox_RthirdlowByte);
            this.groupBox_third.Controls.Add(this.label_thirdGreen);
            this.groupBox_third.Controls.Add(this.label_thirdRed);
            this.groupBox_third.Controls.Add(this.textBox_BthirdhightByte);
            this.groupBox_third.Location = new System.Drawing.Point(20, 175);
            this.groupBox_third.Name = "groupBox_third";
            this.groupBox_third.Size = new System.Drawing.Size(233, 163);
            this.groupBox_third.TabIndex = 9;
            this.groupBox_third.TabStop = false;
            this.groupBox_third.Text = "第三组寄存器";
            // 
            // textBox_GthirdhightByte
            // 
            this.textBox_GthirdhightByte.Location = new System.Drawing.Point(63, 94);
            this.textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            this.textBox_GthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdhightByte.TabIndex = 3;
            this.textBox_GthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_BthirdLowByte
            // 
            this.textBox_BthirdLowByte.Location = new System.Drawing.Point(154, 131);
            this.textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            this.textBox_BthirdLowByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdLowByte.TabIndex = 6;
            this.textBox_BthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdlowByte
            // 
            this.label_thirdlowByte.AutoEllipsis = true;
            this.label_thirdlowByte.Location = new System.Drawing.Point(147, 26);
            this.label_thirdlowByte.Name = "label_thirdlowByte";
            this.label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdlowByte.TabIndex = 5;
            this.label_thirdlowByte.Text = "低字节(Hex)";
            // 
            // textBox_GthirdLowByte
            // 
            this.textBox_GthirdLowByte.Location = new System.Drawing.Point(153, 94);
            this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            this.textBox_GthirdLowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdLowByte.TabIndex = 4;
            this.textBox_GthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdhightByte
            // 
            this.label_thirdhightByte.AutoEllipsis = true;
            this.label_thirdhightByte.Location = new System.Drawing.Point(58, 26);
            this.label_thirdhightByte.Name = "label_thirdhightByte";
            this.label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdhightByte.TabIndex = 4;
            this.label_thirdhightByte.Text = "高字节(Hex)";
            // 
            // textBox_RthirdhightByte
            // 
            this.textBox_RthirdhightByte.Location = new System.Drawing.Point(63, 56);
            this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            this.textBox_RthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdhightByte.TabIndex = 1;
            this.textBox_RthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdBlue
            // 
            this.label_thirdBlue.AutoEllipsis = true;
            this.label_thirdBlue.Location = new System.Drawing.Point(10, 131);
            this.label_thirdBlue.Name = "label_thirdBlue";
            this.label_thirdBlue.Size = new System.Drawing.Size(53, 20);
            this.label_thirdBlue.TabIndex = 3;
            this.label_thirdBlue.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            this.textBox_RthirdlowByte.Location = new System.Drawing.Point(153, 56);
            this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            this.textBox_RthirdlowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdlowByte.TabIndex = 2;
            this.textBox_RthirdlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_thirdGreen
            // 
            this.label_thirdGreen.AutoEllipsis = true;
            this.label_thirdGreen.Location = new System.Drawing.Point(9, 94);
            this.label_thirdGreen.Name = "label_thirdGreen";
            this.label_thirdGreen.Size = new System.Drawing.Size(53, 20);
            this.label_thirdGreen.TabIndex = 2;
            this.label_thirdGreen.Text = "绿芯片：";
            // 
            // label_thirdRed
            // 
            this.label_thirdRed.AutoEllipsis = true;
            this.label_thirdRed.Location = new System.Drawing.Point(9, 56);
            this.label_thirdRed.Name = "label_thirdRed";
            this.label_thirdRed.Size = new System.Drawing.Size(53, 20);
            this.label_thirdRed.TabIndex = 1;
            this.label_thirdRed.Text = "红芯片：";
            // 
            // textBox_BthirdhightByte
            // 
            this.textBox_BthirdhightByte.Location = new System.Drawing.Point(64, 131);
            this.textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            this.textBox_BthirdhightByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdhightByte.TabIndex = 5;
            this.textBox_BthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighRegs);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowRegs);
            this.groupBox_Second.Controls.Add(this.label_lowBytes);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowRegs);
            this.groupBox_Second.Controls.Add(this.label_hightBytes);
            this.groupBox_Second.Controls.Add(this.textBox_redHighRegs);
            this.groupBox_Second.Controls.Add(this.label_blues);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegs);
            this.groupBox_Second.Controls.Add(this.label_greens);
            this.groupBox_Second.Controls.Add(this.label_reds);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegs);
            this.groupBox_Second.Location = new System.Drawing.Point(342, 11);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(231, 162);
            this.groupBox_Second.TabIndex = 8;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegs
            // 
            this.textBox_greenHighRegs.Location = new System.Drawing.Point(63, 96);
            this.textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            this.textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegs.TabIndex = 3;
            this.textBox_greenHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowRegs
            // 
            this.textBox_blueLowRegs.Location = new System.Drawing.Point(153, 130);
            this.textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            this.textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegs.TabIndex = 6;
            this.textBox_blueLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(147, 21);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegs
            // 
            this.textBox_greenLowRegs.Location = new System.Drawing.Point(153, 96);
            this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            this.textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegs.TabIndex = 4;
            this.textBox_greenLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(58, 21);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegs
            // 
            this.textBox_redHighRegs.Location = new System.Drawing.Point(63, 57);
            this.textBox_redHighRegs.Name = "textBox_redHighRegs";
            this.textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegs.TabIndex = 1;
            this.textBox_redHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(9, 130);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(53, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            this.textBox_redLowRegs.Location = new System.Drawing.Point(153, 57);
            this.textBox_redLowRegs.Name = "textBox_redLowRegs";
            this.textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegs.TabIndex = 2;
            this.textBox_redLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(9, 96);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(53, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(9, 57);
            this.label_reds.Name = "label_reds";
            this.label_reds.Size = new System.Drawing.Size(53, 20);
            this.label_reds.TabIndex = 1;
            this.label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            this.textBox_blueHighRegs.Location = new System.Drawing.Point(63, 130);
            this.textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            this.textBox_blueHighRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegs.TabIndex = 5;
            this.textBox_blueHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(20, 4);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(233, 168);
            this.groupBox_first.TabIndex = 7;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(64, 99);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(154, 135);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(141, 25);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(154, 99);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(52, 25);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(64, 63);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(4, 135);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(154, 63);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(4, 101);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(4, 63);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(64, 135);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(6, 582);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 100;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label_BGain1);
            this.groupBox3.Controls.Add(this.label_GGain1);
            this.groupBox3.Controls.Add(this.label_RGain1);
            this.groupBox3.Controls.Add(this.checkBox_MultiRate);
            this.groupBox3.Controls.Add(this.crystalButton_ReStart);
            this.groupBox3.Controls.Add(this.checkBox_BBValue);
            this.groupBox3.Controls.Add(this.checkBox_GBValue);
            this.groupBox3.Controls.Add(this.checkBox_RBValue);
            this.groupBox3.Controls.Add(this.checkBox_openGainSet);
            this.groupBox3.Location = new System.Drawing.Point(12, 357);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(578, 65);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            // 
            // label_BGain1
            // 
            this.label_BGain1.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain1.Location = new System.Drawing.Point(274, 23);
            this.label_BGain1.Name = "label_BGain1";
            this.label_BGain1.Size = new System.Drawing.Size(29, 25);
            this.label_BGain1.TabIndex = 105;
            this.label_BGain1.Tag = "";
            this.label_BGain1.Text = "B";
            this.label_BGain1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain1
            // 
            this.label_GGain1.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain1.Location = new System.Drawing.Point(154, 23);
            this.label_GGain1.Name = "label_GGain1";
            this.label_GGain1.Size = new System.Drawing.Size(29, 25);
            this.label_GGain1.TabIndex = 104;
            this.label_GGain1.Tag = "";
            this.label_GGain1.Text = "G";
            this.label_GGain1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain1
            // 
            this.label_RGain1.BackColor = System.Drawing.Color.Red;
            this.label_RGain1.Location = new System.Drawing.Point(31, 24);
            this.label_RGain1.Name = "label_RGain1";
            this.label_RGain1.Size = new System.Drawing.Size(29, 25);
            this.label_RGain1.TabIndex = 103;
            this.label_RGain1.Tag = "";
            this.label_RGain1.Text = "R";
            this.label_RGain1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_MultiRate
            // 
            this.checkBox_MultiRate.AutoEllipsis = true;
            this.checkBox_MultiRate.Location = new System.Drawing.Point(399, 27);
            this.checkBox_MultiRate.Name = "checkBox_MultiRate";
            this.checkBox_MultiRate.Size = new System.Drawing.Size(48, 16);
            this.checkBox_MultiRate.TabIndex = 102;
            this.checkBox_MultiRate.Text = "倍频";
            this.checkBox_MultiRate.UseVisualStyleBackColor = true;
            this.checkBox_MultiRate.CheckedChanged += new System.EventHandler(this.checkBox_MultiRate_CheckedChanged);
            // 
            // crystalButton_ReStart
            // 
            this.crystalButton_ReStart.AutoEllipsis = true;
            this.crystalButton_ReStart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReStart.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReStart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReStart.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ReStart.ButtonCornorRadius = 5;
            this.crystalButton_ReStart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReStart.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReStart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ReStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReStart.IsButtonFoucs = false;
            this.crystalButton_ReStart.Location = new System.Drawing.Point(482, 21);
            this.crystalButton_ReStart.Name = "crystalButton_ReStart";
            this.crystalButton_ReStart.Size = new System.Drawing.Size(79, 28);
            this.crystalButton_ReStart.TabIndex = 101;
            this.crystalButton_ReStart.Text = "功能复位";
            this.crystalButton_ReStart.Transparency = 50;
            this.crystalButton_ReStart.UseVisualStyleBackColor = false;
            this.crystalButton_ReStart.Click += new System.EventHandler(this.crystalButton_ReStart_Click);
            // 
            // checkBox_BBValue
            // 
            this.checkBox_BBValue.AutoEllipsis = true;
            this.checkBox_BBValue.Location = new System.Drawing.Point(309, 26);
            this.checkBox_BBValue.Name = "checkBox_BBValue";
            this.checkBox_BBValue.Size = new System.Drawing.Size(72, 20);
            this.checkBox_BBValue.TabIndex = 54;
            this.checkBox_BBValue.Text = "正向";
            this.checkBox_BBValue.UseVisualStyleBackColor = true;
            // 
            // checkBox_GBValue
            // 
            this.checkBox_GBValue.AutoEllipsis = true;
            this.checkBox_GBValue.Location = new System.Drawing.Point(186, 25);
            this.checkBox_GBValue.Name = "checkBox_GBValue";
            this.checkBox_GBValue.Size = new System.Drawing.Size(84, 20);
            this.checkBox_GBValue.TabIndex = 53;
            this.checkBox_GBValue.Text = "正向";
            this.checkBox_GBValue.UseVisualStyleBackColor = true;
            // 
            // checkBox_RBValue
            // 
            this.checkBox_RBValue.AutoEllipsis = true;
            this.checkBox_RBValue.Location = new System.Drawing.Point(68, 27);
            this.checkBox_RBValue.Name = "checkBox_RBValue";
            this.checkBox_RBValue.Size = new System.Drawing.Size(72, 20);
            this.checkBox_RBValue.TabIndex = 52;
            this.checkBox_RBValue.Text = "正向";
            this.checkBox_RBValue.UseVisualStyleBackColor = true;
            // 
            // checkBox_openGainSet
            // 
            this.checkBox_openGainSet.AutoEllipsis = true;
            this.checkBox_openGainSet.Location = new System.Drawing.Point(6, 1);
            this.checkBox_openGainSet.Name = "checkBox_openGainSet";
            this.checkBox_openGainSet.Size = new System.Drawing.Size(134, 24);
            this.checkBox_openGainSet.TabIndex = 0;
            this.checkBox_openGainSet.Text = "启用电流增益设置";
            this.checkBox_openGainSet.UseVisualStyleBackColor = true;
            this.checkBox_openGainSet.CheckedChanged += new System.EventHandler(this.checkBox_openGainSet_CheckedChanged);
            // 
            // timer_SendData
            // 
            this.timer_SendData.Interval = 500;
            this.timer_SendData.Tick += new System.EventHandler(this.timer_SendData_Tick);
            // 
            // popButton_DefaultType
            // 
            this.popButton_DefaultType.AutoEllipsis = true;
            this.popButton_DefaultType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DefaultType.BackgroundImage")));
            this.popButton_DefaultType.BorderLineWidth = 4;
            this.popButton_DefaultType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
            this.popButton_DefaultType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DefaultType.FlatAppearance.BorderSize = 0;
            this.popButton_DefaultType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DefaultType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultType.Location = new System.Drawing.Point(106, 424);
            this.popButton_DefaultType.Name = "popButton_DefaultType";
            this.popButton_DefaultType.Size = new System.Drawing.Size(85, 29);
            this.popButton_DefaultType.TabIndex = 101;
            this.popButton_DefaultType.TabStop = false;
            this.popButton_DefaultType.Text = "默认";
            this.popButton_DefaultType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DefaultType.UseVisualStyleBackColor = true;
            this.popButton_DefaultType.Visible = false;
            // 
            // checkBox_UseBright
            // 
            this.checkBox_UseBright.AutoEllipsis = true;
            this.checkBox_UseBright.Checked = true;
            this.checkBox_UseBright.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_UseBright.Location = new System.Drawing.Point(344, 585);
            this.checkBox_UseBright.Name = "checkBox_UseBright";
            this.checkBox_UseBright.Size = new System.Drawing.Size(120, 24);
            this.checkBox_UseBright.TabIndex = 103;
            this.checkBox_UseBright.Text = "启用亮度调节";
            this.checkBox_UseBright.UseVisualStyleBackColor = true;
            this.checkBox_UseBright.CheckedChanged += new System.EventHandler(this.checkBox_UseBright_CheckedChanged);
            // 
            // checkBox_UsingGamma
            // 
            this.checkBox_UsingGamma.AutoEllipsis = true;
            this.checkBox_UsingGamma.Checked = true;
            this.checkBox_UsingGamma.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_UsingGamma.Location = new System.Drawing.Point(198, 586);
            this.checkBox_UsingGamma.Name = "checkBox_UsingGamma";
            this.checkBox_UsingGamma.Size = new System.Drawing.Size(117, 24);
            this.checkBox_UsingGamma.TabIndex = 102;
            this.checkBox_UsingGamma.Text = "启用新gamma";
            this.checkBox_UsingGamma.UseVisualStyleBackColor = true;
            this.checkBox_UsingGamma.CheckedChanged += new System.EventHandler(this.checkBox_UsingGamma_CheckedChanged);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBox_Gain.Location = new System.Drawing.Point(7, 422);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(584, 136);
            this.groupBox_Gain.TabIndex = 104;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(14, 109);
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
            this.label_BGainUnit.Location = new System.Drawing.Point(564, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            //
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(564, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(564, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(514, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(513, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(514, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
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
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(470, 20);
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
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(470, 20);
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
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(471, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // UC_SUM2033Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.checkBox_UseBright);
            this.Controls.Add(this.checkBox_UsingGamma);
            this.Controls.Add(this.popButton_DefaultType);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.checkBox_BCurrentWork);
            this.Controls.Add(this.checkBox_GCurrentWork);
            this.Controls.Add(this.checkBox_RCurrentWork);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.label_CurrentWork);
            this.Controls.Add(this.popButton_AType);
            this.Controls.Add(this.popButton_ManuallySet);
            this.Controls.Add(this.popButton_BType);
            this.Controls.Add(this.label_GammaAdjust);
            this.Controls.Add(this.popButton_CType);
            this.Controls.Add(this.popButton_DType);
            this.Controls.Add(this.comboBox_BCurrentSynchronou);
            this.Controls.Add(this.comboBox_GCurrentSynchronou);
            this.Controls.Add(this.comboBox_RCurrentSynchronou);
            this.Controls.Add(this.label_CurrentSynchronou);
            this.Controls.Add(this.comboBox_BOpenCircuitCheck);
            this.Controls.Add(this.comboBox_GOpenCircuitCheck);
            this.Controls.Add(this.comboBox_ROpenCircuitCheck);
            this.Controls.Add(this.comboBox_BConstantSettings);
            this.Controls.Add(this.comboBox_GConstantSettings);
            this.Controls.Add(this.comboBox_RConstantSettings);
            this.Controls.Add(this.label_ConstantSettings);
            this.Controls.Add(this.label_OpenCircuitCheck);
            this.Controls.Add(this.checkBox_BOpenCircuitProtection);
            this.Controls.Add(this.checkBox_GOpenCircuitProtection);
            this.Controls.Add(this.checkBox_ROpenCircuitProtection);
            this.Controls.Add(this.label_OpenCircuitProtection);
            this.Controls.Add(this.comboBox_BcompensationMode);
            this.Controls.Add(this.comboBox_GcompensationMode);
            this.Controls.Add(this.comboBox_RcompensationMode);
            this.Controls.Add(this.label_compensateMode);
            this.Controls.Add(this.comboBox_BblankingMode);
            this.Controls.Add(this.comboBox_GblankingMode);
            this.Controls.Add(this.comboBox_RblankingMode);
            this.Controls.Add(this.label_lankingSettingMode);
            this.Controls.Add(this.comboBox_BblankingSetting);
            this.Controls.Add(this.comboBox_GblankingSetting);
            this.Controls.Add(this.comboBox_RblankingSetting);
            this.Controls.Add(this.comboBox_BVanishingcompensation);
            this.Controls.Add(this.comboBox_GVanishingcompensation);
            this.Controls.Add(this.comboBox_RVanishingcompensation);
            this.Controls.Add(this.label_compensationLoevel);
            this.Controls.Add(this.label_blankingSetting);
            this.Controls.Add(this.label_chainBue);
            this.Controls.Add(this.label_chainGreen);
            this.Controls.Add(this.label_chainRed);
            this.Controls.Add(this.groupBox3);
            this.Name = "UC_SUM2033Extend";
            this.Size = new System.Drawing.Size(618, 626);
            this.Load += new System.EventHandler(this.UC_SUM2033Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_FourReg.ResumeLayout(false);
            this.groupBox_FourReg.PerformLayout();
            this.groupBox_third.ResumeLayout(false);
            this.groupBox_third.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
