namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_FM6047Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster4 = new Nova.Drawing.FontAdjuster();
            Nova.Drawing.FontAdjuster fontAdjuster5 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_OEWidthSelect = new System.Windows.Forms.Label();
            this.comboBox_GOEWidthSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_SYVOTIXWidthSelect = new System.Windows.Forms.ComboBox();
            this.comboBox_ROEWidthSelect = new System.Windows.Forms.ComboBox();
            this.label_OEStagger = new System.Windows.Forms.Label();
            this.labe_inflexionChoice = new System.Windows.Forms.Label();
            this.comboBox_OEGdelay = new System.Windows.Forms.ComboBox();
            this.comboBox_OEBdelay = new System.Windows.Forms.ComboBox();
            this.comboBox_OERdelay = new System.Windows.Forms.ComboBox();
            this.comboBox_Ginflexion = new System.Windows.Forms.ComboBox();
            this.comboBox_Binflexion = new System.Windows.Forms.ComboBox();
            this.comboBox_Rinflexion = new System.Windows.Forms.ComboBox();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.comboBox_RHiddenMode = new System.Windows.Forms.ComboBox();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.cb_RWhiteBalance = new System.Windows.Forms.ComboBox();
            this.cb_BWhiteBalance = new System.Windows.Forms.ComboBox();
            this.cb_GWhiteBalance = new System.Windows.Forms.ComboBox();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.comboBox_BHiddenMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GHiddenMode = new System.Windows.Forms.ComboBox();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.panel_Normal.SuspendLayout();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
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
            this.crystalButton_Send.Location = new System.Drawing.Point(577, 544);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Send.TabIndex = 314;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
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
            // label_OEWidthSelect
            // 
            this.label_OEWidthSelect.AutoEllipsis = true;
            this.label_OEWidthSelect.Location = new System.Drawing.Point(19, 67);
            this.label_OEWidthSelect.Name = "label_OEWidthSelect";
            this.label_OEWidthSelect.Size = new System.Drawing.Size(105, 18);
            this.label_OEWidthSelect.TabIndex = 306;
            this.label_OEWidthSelect.Text = "低灰补偿：";
            this.label_OEWidthSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GOEWidthSelect
            // 
            this.comboBox_GOEWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOEWidthSelect.FormattingEnabled = true;
            this.comboBox_GOEWidthSelect.Location = new System.Drawing.Point(316, 66);
            this.comboBox_GOEWidthSelect.Name = "comboBox_GOEWidthSelect";
            this.comboBox_GOEWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GOEWidthSelect.TabIndex = 308;
            // 
            // comboBox_SYVOTIXWidthSelect
            // 
            this.comboBox_SYVOTIXWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SYVOTIXWidthSelect.FormattingEnabled = true;
            this.comboBox_SYVOTIXWidthSelect.Location = new System.Drawing.Point(498, 66);
            this.comboBox_SYVOTIXWidthSelect.Name = "comboBox_SYVOTIXWidthSelect";
            this.comboBox_SYVOTIXWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_SYVOTIXWidthSelect.TabIndex = 309;
            // 
            // comboBox_ROEWidthSelect
            // 
            this.comboBox_ROEWidthSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROEWidthSelect.FormattingEnabled = true;
            this.comboBox_ROEWidthSelect.Location = new System.Drawing.Point(155, 66);
            this.comboBox_ROEWidthSelect.Name = "comboBox_ROEWidthSelect";
            this.comboBox_ROEWidthSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_ROEWidthSelect.TabIndex = 307;
            // 
            // label_OEStagger
            // 
            this.label_OEStagger.AutoEllipsis = true;
            this.label_OEStagger.Location = new System.Drawing.Point(19, 94);
            this.label_OEStagger.Name = "label_OEStagger";
            this.label_OEStagger.Size = new System.Drawing.Size(105, 18);
            this.label_OEStagger.TabIndex = 310;
            this.label_OEStagger.Text = "OE延时：";
            this.label_OEStagger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labe_inflexionChoice
            // 
            this.labe_inflexionChoice.AutoEllipsis = true;
            this.labe_inflexionChoice.Location = new System.Drawing.Point(19, 123);
            this.labe_inflexionChoice.Name = "labe_inflexionChoice";
            this.labe_inflexionChoice.Size = new System.Drawing.Size(105, 18);
            this.labe_inflexionChoice.TabIndex = 311;
            this.labe_inflexionChoice.Text = "拐点调节：";
            this.labe_inflexionChoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_OEGdelay
            // 
            this.comboBox_OEGdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEGdelay.FormattingEnabled = true;
            this.comboBox_OEGdelay.Location = new System.Drawing.Point(316, 93);
            this.comboBox_OEGdelay.Name = "comboBox_OEGdelay";
            this.comboBox_OEGdelay.Size = new System.Drawing.Size(79, 20);
            this.comboBox_OEGdelay.TabIndex = 313;
            // 
            // comboBox_OEBdelay
            // 
            this.comboBox_OEBdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEBdelay.FormattingEnabled = true;
            this.comboBox_OEBdelay.Location = new System.Drawing.Point(498, 93);
            this.comboBox_OEBdelay.Name = "comboBox_OEBdelay";
            this.comboBox_OEBdelay.Size = new System.Drawing.Size(79, 20);
            this.comboBox_OEBdelay.TabIndex = 314;
            // 
            // comboBox_OERdelay
            // 
            this.comboBox_OERdelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OERdelay.FormattingEnabled = true;
            this.comboBox_OERdelay.Location = new System.Drawing.Point(155, 93);
            this.comboBox_OERdelay.Name = "comboBox_OERdelay";
            this.comboBox_OERdelay.Size = new System.Drawing.Size(79, 20);
            this.comboBox_OERdelay.TabIndex = 312;
            // 
            // comboBox_Ginflexion
            // 
            this.comboBox_Ginflexion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Ginflexion.FormattingEnabled = true;
            this.comboBox_Ginflexion.Location = new System.Drawing.Point(316, 122);
            this.comboBox_Ginflexion.Name = "comboBox_Ginflexion";
            this.comboBox_Ginflexion.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Ginflexion.TabIndex = 316;
            // 
            // comboBox_Binflexion
            // 
            this.comboBox_Binflexion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Binflexion.FormattingEnabled = true;
            this.comboBox_Binflexion.Location = new System.Drawing.Point(498, 122);
            this.comboBox_Binflexion.Name = "comboBox_Binflexion";
            this.comboBox_Binflexion.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Binflexion.TabIndex = 317;
            // 
            // comboBox_Rinflexion
            // 
            this.comboBox_Rinflexion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Rinflexion.FormattingEnabled = true;
            this.comboBox_Rinflexion.Location = new System.Drawing.Point(155, 122);
            this.comboBox_Rinflexion.Name = "comboBox_Rinflexion";
            this.comboBox_Rinflexion.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Rinflexion.TabIndex = 315;
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.AutoEllipsis = true;
            this.label_EliminateMode.Location = new System.Drawing.Point(19, 152);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(105, 18);
            this.label_EliminateMode.TabIndex = 319;
            this.label_EliminateMode.Text = "消隐模式：";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RHiddenMode
            // 
            this.comboBox_RHiddenMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RHiddenMode.FormattingEnabled = true;
            this.comboBox_RHiddenMode.Location = new System.Drawing.Point(155, 151);
            this.comboBox_RHiddenMode.Name = "comboBox_RHiddenMode";
            this.comboBox_RHiddenMode.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RHiddenMode.TabIndex = 320;
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(21, 181);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 358;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.Visible = false;
            this.checkBox_GclkMutiplier.Click += new System.EventHandler(this.checkBox_GclkMutiplier_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster4;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 203);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(653, 145);
            this.uC_ChipCurrentGain1.TabIndex = 359;
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.label_Prompt);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.cb_RWhiteBalance);
            this.panel_Normal.Controls.Add(this.cb_BWhiteBalance);
            this.panel_Normal.Controls.Add(this.cb_GWhiteBalance);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.comboBox_BHiddenMode);
            this.panel_Normal.Controls.Add(this.comboBox_GHiddenMode);
            this.panel_Normal.Controls.Add(this.checkBox_GclkMutiplier);
            this.panel_Normal.Controls.Add(this.comboBox_RHiddenMode);
            this.panel_Normal.Controls.Add(this.label_EliminateMode);
            this.panel_Normal.Controls.Add(this.comboBox_Rinflexion);
            this.panel_Normal.Controls.Add(this.comboBox_Binflexion);
            this.panel_Normal.Controls.Add(this.comboBox_Ginflexion);
            this.panel_Normal.Controls.Add(this.comboBox_OERdelay);
            this.panel_Normal.Controls.Add(this.comboBox_OEBdelay);
            this.panel_Normal.Controls.Add(this.comboBox_OEGdelay);
            this.panel_Normal.Controls.Add(this.labe_inflexionChoice);
            this.panel_Normal.Controls.Add(this.label_OEStagger);
            this.panel_Normal.Controls.Add(this.comboBox_ROEWidthSelect);
            this.panel_Normal.Controls.Add(this.comboBox_SYVOTIXWidthSelect);
            this.panel_Normal.Controls.Add(this.comboBox_GOEWidthSelect);
            this.panel_Normal.Controls.Add(this.label_OEWidthSelect);
            this.panel_Normal.Controls.Add(this.label13);
            this.panel_Normal.Controls.Add(this.label14);
            this.panel_Normal.Controls.Add(this.label15);
            this.panel_Normal.Location = new System.Drawing.Point(9, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(664, 530);
            this.panel_Normal.TabIndex = 316;
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(302, 499);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(294, 20);
            this.label_Prompt.TabIndex = 372;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Prompt.Visible = false;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(188, 495);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SetConfig.TabIndex = 371;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster5;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(3, 350);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(653, 145);
            this.uC_ChipCurrentGain2.TabIndex = 370;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(28, 500);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(146, 20);
            this.checkBox_SetConfig.TabIndex = 367;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // cb_RWhiteBalance
            // 
            this.cb_RWhiteBalance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RWhiteBalance.FormattingEnabled = true;
            this.cb_RWhiteBalance.Location = new System.Drawing.Point(155, 36);
            this.cb_RWhiteBalance.Name = "cb_RWhiteBalance";
            this.cb_RWhiteBalance.Size = new System.Drawing.Size(79, 20);
            this.cb_RWhiteBalance.TabIndex = 364;
            // 
            // cb_BWhiteBalance
            // 
            this.cb_BWhiteBalance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BWhiteBalance.FormattingEnabled = true;
            this.cb_BWhiteBalance.Location = new System.Drawing.Point(498, 36);
            this.cb_BWhiteBalance.Name = "cb_BWhiteBalance";
            this.cb_BWhiteBalance.Size = new System.Drawing.Size(79, 20);
            this.cb_BWhiteBalance.TabIndex = 366;
            // 
            // cb_GWhiteBalance
            // 
            this.cb_GWhiteBalance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GWhiteBalance.FormattingEnabled = true;
            this.cb_GWhiteBalance.Location = new System.Drawing.Point(316, 36);
            this.cb_GWhiteBalance.Name = "cb_GWhiteBalance";
            this.cb_GWhiteBalance.Size = new System.Drawing.Size(79, 20);
            this.cb_GWhiteBalance.TabIndex = 365;
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(19, 37);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(105, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 363;
            this.label_ShadowEliminationLevel1.Text = "消影等级:";
            this.label_ShadowEliminationLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BHiddenMode
            // 
            this.comboBox_BHiddenMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BHiddenMode.FormattingEnabled = true;
            this.comboBox_BHiddenMode.Location = new System.Drawing.Point(498, 152);
            this.comboBox_BHiddenMode.Name = "comboBox_BHiddenMode";
            this.comboBox_BHiddenMode.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BHiddenMode.TabIndex = 362;
            // 
            // comboBox_GHiddenMode
            // 
            this.comboBox_GHiddenMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GHiddenMode.FormattingEnabled = true;
            this.comboBox_GHiddenMode.Location = new System.Drawing.Point(316, 152);
            this.comboBox_GHiddenMode.Name = "comboBox_GHiddenMode";
            this.comboBox_GHiddenMode.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GHiddenMode.TabIndex = 361;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(9, 544);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 313;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // crystalButton_DefaultValue
            // 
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
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(448, 542);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(112, 30);
            this.crystalButton_DefaultValue.TabIndex = 315;
            this.crystalButton_DefaultValue.Text = "默认值";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.crystalButton_DefaultValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoSize = true;
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg3);
            this.panel_Expert.Location = new System.Drawing.Point(696, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(666, 530);
            this.panel_Expert.TabIndex = 317;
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
            // ChipExtReg3
            // 
            this.ChipExtReg3.Location = new System.Drawing.Point(3, 187);
            this.ChipExtReg3.Name = "ChipExtReg3";
            this.ChipExtReg3.RegName = "第三组寄存器";
            this.ChipExtReg3.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg3.TabIndex = 5;
            // 
            // UC_FM6047Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_FM6047Extend";
            this.Size = new System.Drawing.Size(1382, 580);
            this.Load += new System.EventHandler(this.UC_FM6047Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public override Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                this._extendProperty.CopyTo(this._scanBoardProperty.ChipPropey as ChipFM6047RGBVExtendProperty);
                return _scanBoardProperty;
            }

            set
            {
                if (null != value.ChipPropey as ChipFM6047RGBVExtendProperty)
                {
                    ChipFM6047RGBVExtendProperty chipExtP = value.ChipPropey as ChipFM6047RGBVExtendProperty;
                    _extendProperty = (ChipFM6047RGBVExtendProperty)chipExtP.Clone();
                }
                _scanBoardProperty = value;
            }
        }

        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_OEWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_GOEWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_SYVOTIXWidthSelect;
        private System.Windows.Forms.ComboBox comboBox_ROEWidthSelect;
        private System.Windows.Forms.Label label_OEStagger;
        private System.Windows.Forms.Label labe_inflexionChoice;
        private System.Windows.Forms.ComboBox comboBox_OEGdelay;
        private System.Windows.Forms.ComboBox comboBox_OEBdelay;
        private System.Windows.Forms.ComboBox comboBox_OERdelay;
        private System.Windows.Forms.ComboBox comboBox_Ginflexion;
        private System.Windows.Forms.ComboBox comboBox_Binflexion;
        private System.Windows.Forms.ComboBox comboBox_Rinflexion;
        private System.Windows.Forms.Label label_EliminateMode;
        private System.Windows.Forms.ComboBox comboBox_RHiddenMode;
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;
        private UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Panel panel_Normal;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_DefaultValue;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.ComboBox comboBox_BHiddenMode;
        private System.Windows.Forms.ComboBox comboBox_GHiddenMode;
        private UI.UC_ChipExtendReg ChipExtReg1;
        private UI.UC_ChipExtendReg ChipExtReg2;
        private UI.UC_ChipExtendReg ChipExtReg3;
        private System.Windows.Forms.ComboBox cb_RWhiteBalance;
        private System.Windows.Forms.ComboBox cb_BWhiteBalance;
        private System.Windows.Forms.ComboBox cb_GWhiteBalance;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        private System.Windows.Forms.Label label_Prompt;
        private Nova.Control.CrystalButton crystalButton_SetConfig;

    }
}
