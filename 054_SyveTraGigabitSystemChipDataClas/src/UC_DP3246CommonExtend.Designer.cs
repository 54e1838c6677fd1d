namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_DP3246CommonExtend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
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
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.lb_GammaSmoothingLevel = new System.Windows.Forms.Label();
            this.numUD_BGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_GGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_RGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.lbLowGrayscaleCompensation = new System.Windows.Forms.Label();
            this.checkBox_BShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_GShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_RShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.lb_ShadowEliminationLevel = new System.Windows.Forms.Label();
            this.numUD_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.checkBox_BlackScreenEnergySavingEnable = new System.Windows.Forms.CheckBox();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.TB_BCurOutputRange = new System.Windows.Forms.TextBox();
            this.TB_GCurOutputRange = new System.Windows.Forms.TextBox();
            this.TB_RCurOutputRange = new System.Windows.Forms.TextBox();
            this.cb_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.lable_CurrentOutputRange = new System.Windows.Forms.Label();
            this.lb_KneeVoltage = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoSize = true;
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Location = new System.Drawing.Point(693, 7);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(666, 535);
            this.panel_Expert.TabIndex = 319;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.Location = new System.Drawing.Point(3, 18);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg1.TabIndex = 3;
            // 
            // ChipExtReg2
            // 
            this.ChipExtReg2.Location = new System.Drawing.Point(330, 18);
            this.ChipExtReg2.Name = "ChipExtReg2";
            this.ChipExtReg2.RegName = "第二组寄存器";
            this.ChipExtReg2.Size = new System.Drawing.Size(325, 150);
            this.ChipExtReg2.TabIndex = 4;
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.lb_GammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.numUD_BGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.numUD_GGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.numUD_RGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.lbLowGrayscaleCompensation);
            this.panel_Normal.Controls.Add(this.checkBox_BShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_GShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_RShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.lb_ShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numUD_BShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numUD_GShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numUD_RShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.checkBox_BlackScreenEnergySavingEnable);
            this.panel_Normal.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.TB_BCurOutputRange);
            this.panel_Normal.Controls.Add(this.TB_GCurOutputRange);
            this.panel_Normal.Controls.Add(this.TB_RCurOutputRange);
            this.panel_Normal.Controls.Add(this.cb_GKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_BKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_RKneeVoltage);
            this.panel_Normal.Controls.Add(this.lable_CurrentOutputRange);
            this.panel_Normal.Controls.Add(this.lb_KneeVoltage);
            this.panel_Normal.Controls.Add(this.label13);
            this.panel_Normal.Controls.Add(this.label14);
            this.panel_Normal.Controls.Add(this.label15);
            this.panel_Normal.Location = new System.Drawing.Point(6, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(664, 535);
            this.panel_Normal.TabIndex = 318;
            // 
            // lb_GammaSmoothingLevel
            // 
            this.lb_GammaSmoothingLevel.AutoSize = true;
            this.lb_GammaSmoothingLevel.Location = new System.Drawing.Point(589, 127);
            this.lb_GammaSmoothingLevel.Name = "lb_GammaSmoothingLevel";
            this.lb_GammaSmoothingLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_GammaSmoothingLevel.TabIndex = 642;
            this.lb_GammaSmoothingLevel.Text = "（0~15）";
            // 
            // numUD_BGammaSmoothingLevel
            // 
            this.numUD_BGammaSmoothingLevel.Location = new System.Drawing.Point(473, 123);
            this.numUD_BGammaSmoothingLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_BGammaSmoothingLevel.Name = "numUD_BGammaSmoothingLevel";
            this.numUD_BGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_BGammaSmoothingLevel.TabIndex = 639;
            this.numUD_BGammaSmoothingLevel.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // numUD_GGammaSmoothingLevel
            // 
            this.numUD_GGammaSmoothingLevel.Location = new System.Drawing.Point(322, 123);
            this.numUD_GGammaSmoothingLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_GGammaSmoothingLevel.Name = "numUD_GGammaSmoothingLevel";
            this.numUD_GGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_GGammaSmoothingLevel.TabIndex = 640;
            this.numUD_GGammaSmoothingLevel.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numUD_RGammaSmoothingLevel
            // 
            this.numUD_RGammaSmoothingLevel.Location = new System.Drawing.Point(169, 123);
            this.numUD_RGammaSmoothingLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numUD_RGammaSmoothingLevel.Name = "numUD_RGammaSmoothingLevel";
            this.numUD_RGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_RGammaSmoothingLevel.TabIndex = 641;
            this.numUD_RGammaSmoothingLevel.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // lbLowGrayscaleCompensation
            // 
            this.lbLowGrayscaleCompensation.Location = new System.Drawing.Point(5, 125);
            this.lbLowGrayscaleCompensation.Name = "lbLowGrayscaleCompensation";
            this.lbLowGrayscaleCompensation.Size = new System.Drawing.Size(106, 17);
            this.lbLowGrayscaleCompensation.TabIndex = 638;
            this.lbLowGrayscaleCompensation.Text = "低灰补偿";
            this.lbLowGrayscaleCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BShadowEliminationLevel
            // 
            this.checkBox_BShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_BShadowEliminationLevel.Location = new System.Drawing.Point(544, 96);
            this.checkBox_BShadowEliminationLevel.Name = "checkBox_BShadowEliminationLevel";
            this.checkBox_BShadowEliminationLevel.Size = new System.Drawing.Size(34, 18);
            this.checkBox_BShadowEliminationLevel.TabIndex = 637;
            this.checkBox_BShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_GShadowEliminationLevel
            // 
            this.checkBox_GShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_GShadowEliminationLevel.Location = new System.Drawing.Point(393, 96);
            this.checkBox_GShadowEliminationLevel.Name = "checkBox_GShadowEliminationLevel";
            this.checkBox_GShadowEliminationLevel.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GShadowEliminationLevel.TabIndex = 636;
            this.checkBox_GShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_RShadowEliminationLevel
            // 
            this.checkBox_RShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_RShadowEliminationLevel.Location = new System.Drawing.Point(242, 96);
            this.checkBox_RShadowEliminationLevel.Name = "checkBox_RShadowEliminationLevel";
            this.checkBox_RShadowEliminationLevel.Size = new System.Drawing.Size(41, 18);
            this.checkBox_RShadowEliminationLevel.TabIndex = 635;
            this.checkBox_RShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // lb_ShadowEliminationLevel
            // 
            this.lb_ShadowEliminationLevel.AutoSize = true;
            this.lb_ShadowEliminationLevel.Location = new System.Drawing.Point(589, 99);
            this.lb_ShadowEliminationLevel.Name = "lb_ShadowEliminationLevel";
            this.lb_ShadowEliminationLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_ShadowEliminationLevel.TabIndex = 634;
            this.lb_ShadowEliminationLevel.Text = "（0~31）";
            // 
            // numUD_BShadowEliminationLevel
            // 
            this.numUD_BShadowEliminationLevel.Location = new System.Drawing.Point(473, 95);
            this.numUD_BShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BShadowEliminationLevel.Name = "numUD_BShadowEliminationLevel";
            this.numUD_BShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_BShadowEliminationLevel.TabIndex = 633;
            this.numUD_BShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_GShadowEliminationLevel
            // 
            this.numUD_GShadowEliminationLevel.Location = new System.Drawing.Point(322, 95);
            this.numUD_GShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GShadowEliminationLevel.Name = "numUD_GShadowEliminationLevel";
            this.numUD_GShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_GShadowEliminationLevel.TabIndex = 632;
            this.numUD_GShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_RShadowEliminationLevel
            // 
            this.numUD_RShadowEliminationLevel.Location = new System.Drawing.Point(169, 95);
            this.numUD_RShadowEliminationLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RShadowEliminationLevel.Name = "numUD_RShadowEliminationLevel";
            this.numUD_RShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_RShadowEliminationLevel.TabIndex = 631;
            this.numUD_RShadowEliminationLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(5, 97);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(128, 17);
            this.label_ShadowEliminationLevel1.TabIndex = 630;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            this.label_ShadowEliminationLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(6, 225);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(641, 149);
            this.uC_ChipCurrentGain2.TabIndex = 629;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(176, 194);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_SetConfig.TabIndex = 628;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(7, 197);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 25);
            this.checkBox_SetConfig.TabIndex = 627;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(7, 380);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(635, 149);
            this.uC_ChipCurrentGain1.TabIndex = 626;
            // 
            // checkBox_BlackScreenEnergySavingEnable
            // 
            this.checkBox_BlackScreenEnergySavingEnable.AutoEllipsis = true;
            this.checkBox_BlackScreenEnergySavingEnable.Location = new System.Drawing.Point(167, 155);
            this.checkBox_BlackScreenEnergySavingEnable.Name = "checkBox_BlackScreenEnergySavingEnable";
            this.checkBox_BlackScreenEnergySavingEnable.Size = new System.Drawing.Size(33, 18);
            this.checkBox_BlackScreenEnergySavingEnable.TabIndex = 623;
            this.checkBox_BlackScreenEnergySavingEnable.UseVisualStyleBackColor = true;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(3, 156);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(106, 19);
            this.label_BlackScreenEnergySaving.TabIndex = 622;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            this.label_BlackScreenEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_BCurOutputRange
            // 
            this.TB_BCurOutputRange.Enabled = false;
            this.TB_BCurOutputRange.Location = new System.Drawing.Point(473, 66);
            this.TB_BCurOutputRange.Name = "TB_BCurOutputRange";
            this.TB_BCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_BCurOutputRange.TabIndex = 617;
            // 
            // TB_GCurOutputRange
            // 
            this.TB_GCurOutputRange.Enabled = false;
            this.TB_GCurOutputRange.Location = new System.Drawing.Point(322, 68);
            this.TB_GCurOutputRange.Name = "TB_GCurOutputRange";
            this.TB_GCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_GCurOutputRange.TabIndex = 616;
            // 
            // TB_RCurOutputRange
            // 
            this.TB_RCurOutputRange.Enabled = false;
            this.TB_RCurOutputRange.Location = new System.Drawing.Point(169, 66);
            this.TB_RCurOutputRange.Name = "TB_RCurOutputRange";
            this.TB_RCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_RCurOutputRange.TabIndex = 615;
            // 
            // cb_GKneeVoltage
            // 
            this.cb_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GKneeVoltage.FormattingEnabled = true;
            this.cb_GKneeVoltage.Location = new System.Drawing.Point(322, 40);
            this.cb_GKneeVoltage.Name = "cb_GKneeVoltage";
            this.cb_GKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_GKneeVoltage.TabIndex = 613;
            this.cb_GKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_GKneeVoltage_SelectedIndexChanged);
            // 
            // cb_BKneeVoltage
            // 
            this.cb_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BKneeVoltage.FormattingEnabled = true;
            this.cb_BKneeVoltage.Location = new System.Drawing.Point(473, 40);
            this.cb_BKneeVoltage.Name = "cb_BKneeVoltage";
            this.cb_BKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_BKneeVoltage.TabIndex = 614;
            this.cb_BKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_BKneeVoltage_SelectedIndexChanged);
            // 
            // cb_RKneeVoltage
            // 
            this.cb_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RKneeVoltage.FormattingEnabled = true;
            this.cb_RKneeVoltage.Location = new System.Drawing.Point(169, 40);
            this.cb_RKneeVoltage.Name = "cb_RKneeVoltage";
            this.cb_RKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_RKneeVoltage.TabIndex = 612;
            this.cb_RKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_RKneeVoltage_SelectedIndexChanged);
            // 
            // lable_CurrentOutputRange
            // 
            this.lable_CurrentOutputRange.Location = new System.Drawing.Point(5, 70);
            this.lable_CurrentOutputRange.Name = "lable_CurrentOutputRange";
            this.lable_CurrentOutputRange.Size = new System.Drawing.Size(106, 17);
            this.lable_CurrentOutputRange.TabIndex = 611;
            this.lable_CurrentOutputRange.Text = "电流输出范围";
            this.lable_CurrentOutputRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_KneeVoltage
            // 
            this.lb_KneeVoltage.Location = new System.Drawing.Point(5, 43);
            this.lb_KneeVoltage.Name = "lb_KneeVoltage";
            this.lb_KneeVoltage.Size = new System.Drawing.Size(106, 17);
            this.lb_KneeVoltage.TabIndex = 610;
            this.lb_KneeVoltage.Text = "输出拐点电压";
            this.lb_KneeVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(181, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 25);
            this.label13.TabIndex = 93;
            this.label13.Tag = "";
            this.label13.Text = "R";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.LimeGreen;
            this.label14.Location = new System.Drawing.Point(345, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 25);
            this.label14.TabIndex = 94;
            this.label14.Tag = "";
            this.label14.Text = "G";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(520, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 25);
            this.label15.TabIndex = 38;
            this.label15.Tag = "";
            this.label15.Text = "B";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // crystalButton_DefaultValue
            // 
            this.crystalButton_DefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_DefaultValue.AutoEllipsis = true;
            this.crystalButton_DefaultValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultValue.ButtonCornorRadius = 3;
            this.crystalButton_DefaultValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultValue.IsButtonFoucs = false;
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(439, 550);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(112, 30);
            this.crystalButton_DefaultValue.TabIndex = 322;
            this.crystalButton_DefaultValue.Text = "默认值";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(7, 551);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 320;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(568, 552);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Send.TabIndex = 321;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // UC_DP3246CommonExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_DP3246CommonExtend";
            this.Size = new System.Drawing.Size(1370, 588);
            this.Load += new System.EventHandler(this.UC_DP3246CommonExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_Expert;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg1;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg2;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Nova.Control.CrystalButton crystalButton_DefaultValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.TextBox TB_BCurOutputRange;
        private System.Windows.Forms.TextBox TB_GCurOutputRange;
        private System.Windows.Forms.TextBox TB_RCurOutputRange;
        private Nova.Control.ComboBoxWithTooltip cb_GKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_RKneeVoltage;
        private System.Windows.Forms.Label lable_CurrentOutputRange;
        private System.Windows.Forms.Label lb_KneeVoltage;
        private System.Windows.Forms.CheckBox checkBox_BlackScreenEnergySavingEnable;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.CheckBox checkBox_BShadowEliminationLevel;
        private System.Windows.Forms.CheckBox checkBox_GShadowEliminationLevel;
        private System.Windows.Forms.CheckBox checkBox_RShadowEliminationLevel;
        private System.Windows.Forms.Label lb_ShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numUD_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numUD_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numUD_RShadowEliminationLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.Label lb_GammaSmoothingLevel;
        private System.Windows.Forms.NumericUpDown numUD_BGammaSmoothingLevel;
        private System.Windows.Forms.NumericUpDown numUD_GGammaSmoothingLevel;
        private System.Windows.Forms.NumericUpDown numUD_RGammaSmoothingLevel;
        private System.Windows.Forms.Label lbLowGrayscaleCompensation;
    }
}
