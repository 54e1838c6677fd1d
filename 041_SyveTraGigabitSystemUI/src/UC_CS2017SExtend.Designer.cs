namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CS2017SExtend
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uC_ChipCurrentGain1 = new NewChip.UC_ChipCurrentGain();
            this.comboBox_BResponseSpeed = new System.Windows.Forms.ComboBox();
            this.comboBox_GResponseSpeed = new System.Windows.Forms.ComboBox();
            this.comboBox_RResponseSpeed = new System.Windows.Forms.ComboBox();
            this.label_ResponseSpeed = new System.Windows.Forms.Label();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankingLevel = new System.Windows.Forms.Label();
            this.comboBox_BSetCurrentPosition = new System.Windows.Forms.ComboBox();
            this.comboBox_GSetCurrentPosition = new System.Windows.Forms.ComboBox();
            this.comboBox_RSetCurrentPosition = new System.Windows.Forms.ComboBox();
            this.comboBox_BInflectionCurrent = new System.Windows.Forms.ComboBox();
            this.comboBox_GInflectionCurrent = new System.Windows.Forms.ComboBox();
            this.comboBox_RInflectionCurrent = new System.Windows.Forms.ComboBox();
            this.label_LineBlankingEnable = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label1_current = new System.Windows.Forms.Label();
            this.label6_gears = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.checkBox_rIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.checkBox_bIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.checkBox_gIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendReg1 = new UC_ChipExtendReg();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            this.panel_expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel_expert);
            this.groupBox1.Controls.Add(this.uC_ChipCurrentGain1);
            this.groupBox1.Controls.Add(this.comboBox_BResponseSpeed);
            this.groupBox1.Controls.Add(this.comboBox_GResponseSpeed);
            this.groupBox1.Controls.Add(this.comboBox_RResponseSpeed);
            this.groupBox1.Controls.Add(this.label_ResponseSpeed);
            this.groupBox1.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.groupBox1.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.groupBox1.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.groupBox1.Controls.Add(this.label_LineBlankingLevel);
            this.groupBox1.Controls.Add(this.comboBox_BSetCurrentPosition);
            this.groupBox1.Controls.Add(this.comboBox_GSetCurrentPosition);
            this.groupBox1.Controls.Add(this.comboBox_RSetCurrentPosition);
            this.groupBox1.Controls.Add(this.comboBox_BInflectionCurrent);
            this.groupBox1.Controls.Add(this.comboBox_GInflectionCurrent);
            this.groupBox1.Controls.Add(this.comboBox_RInflectionCurrent);
            this.groupBox1.Controls.Add(this.label_LineBlankingEnable);
            this.groupBox1.Controls.Add(this.label_blueChip);
            this.groupBox1.Controls.Add(this.label1_current);
            this.groupBox1.Controls.Add(this.label6_gears);
            this.groupBox1.Controls.Add(this.label_redChip);
            this.groupBox1.Controls.Add(this.checkBox_rIsElimateShadow);
            this.groupBox1.Controls.Add(this.checkBox_bIsElimateShadow);
            this.groupBox1.Controls.Add(this.checkBox_gIsElimateShadow);
            this.groupBox1.Controls.Add(this.label_greenChip);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(578, 387);
            this.groupBox1.TabIndex = 93;
            this.groupBox1.TabStop = false;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(15, 226);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(552, 150);
            this.uC_ChipCurrentGain1.TabIndex = 192;
            // 
            // comboBox_BResponseSpeed
            // 
            this.comboBox_BResponseSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BResponseSpeed.FormattingEnabled = true;
            this.comboBox_BResponseSpeed.Location = new System.Drawing.Point(468, 181);
            this.comboBox_BResponseSpeed.Name = "comboBox_BResponseSpeed";
            this.comboBox_BResponseSpeed.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BResponseSpeed.TabIndex = 191;
            // 
            // comboBox_GResponseSpeed
            // 
            this.comboBox_GResponseSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GResponseSpeed.FormattingEnabled = true;
            this.comboBox_GResponseSpeed.Location = new System.Drawing.Point(317, 182);
            this.comboBox_GResponseSpeed.Name = "comboBox_GResponseSpeed";
            this.comboBox_GResponseSpeed.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GResponseSpeed.TabIndex = 190;
            // 
            // comboBox_RResponseSpeed
            // 
            this.comboBox_RResponseSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RResponseSpeed.FormattingEnabled = true;
            this.comboBox_RResponseSpeed.Location = new System.Drawing.Point(184, 181);
            this.comboBox_RResponseSpeed.Name = "comboBox_RResponseSpeed";
            this.comboBox_RResponseSpeed.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RResponseSpeed.TabIndex = 189;
            // 
            // label_ResponseSpeed
            // 
            this.label_ResponseSpeed.AutoEllipsis = true;
            this.label_ResponseSpeed.Location = new System.Drawing.Point(15, 181);
            this.label_ResponseSpeed.Name = "label_ResponseSpeed";
            this.label_ResponseSpeed.Size = new System.Drawing.Size(108, 20);
            this.label_ResponseSpeed.TabIndex = 188;
            this.label_ResponseSpeed.Text = "响应速度：";
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(468, 81);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 187;
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(317, 81);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 186;
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(184, 81);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 185;
            // 
            // label_LineBlankingLevel
            // 
            this.label_LineBlankingLevel.AutoEllipsis = true;
            this.label_LineBlankingLevel.Location = new System.Drawing.Point(15, 83);
            this.label_LineBlankingLevel.Name = "label_LineBlankingLevel";
            this.label_LineBlankingLevel.Size = new System.Drawing.Size(108, 19);
            this.label_LineBlankingLevel.TabIndex = 184;
            this.label_LineBlankingLevel.Text = "列消影等级";
            // 
            // comboBox_BSetCurrentPosition
            // 
            this.comboBox_BSetCurrentPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSetCurrentPosition.FormattingEnabled = true;
            this.comboBox_BSetCurrentPosition.Location = new System.Drawing.Point(468, 148);
            this.comboBox_BSetCurrentPosition.Name = "comboBox_BSetCurrentPosition";
            this.comboBox_BSetCurrentPosition.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BSetCurrentPosition.TabIndex = 183;
            // 
            // comboBox_GSetCurrentPosition
            // 
            this.comboBox_GSetCurrentPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSetCurrentPosition.FormattingEnabled = true;
            this.comboBox_GSetCurrentPosition.Location = new System.Drawing.Point(317, 148);
            this.comboBox_GSetCurrentPosition.Name = "comboBox_GSetCurrentPosition";
            this.comboBox_GSetCurrentPosition.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GSetCurrentPosition.TabIndex = 182;
            // 
            // comboBox_RSetCurrentPosition
            // 
            this.comboBox_RSetCurrentPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSetCurrentPosition.FormattingEnabled = true;
            this.comboBox_RSetCurrentPosition.Location = new System.Drawing.Point(184, 149);
            this.comboBox_RSetCurrentPosition.Name = "comboBox_RSetCurrentPosition";
            this.comboBox_RSetCurrentPosition.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RSetCurrentPosition.TabIndex = 181;
            // 
            // comboBox_BInflectionCurrent
            // 
            this.comboBox_BInflectionCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BInflectionCurrent.FormattingEnabled = true;
            this.comboBox_BInflectionCurrent.Location = new System.Drawing.Point(468, 115);
            this.comboBox_BInflectionCurrent.Name = "comboBox_BInflectionCurrent";
            this.comboBox_BInflectionCurrent.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BInflectionCurrent.TabIndex = 180;
            // 
            // comboBox_GInflectionCurrent
            // 
            this.comboBox_GInflectionCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GInflectionCurrent.FormattingEnabled = true;
            this.comboBox_GInflectionCurrent.Location = new System.Drawing.Point(317, 115);
            this.comboBox_GInflectionCurrent.Name = "comboBox_GInflectionCurrent";
            this.comboBox_GInflectionCurrent.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GInflectionCurrent.TabIndex = 179;
            // 
            // comboBox_RInflectionCurrent
            // 
            this.comboBox_RInflectionCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RInflectionCurrent.FormattingEnabled = true;
            this.comboBox_RInflectionCurrent.Location = new System.Drawing.Point(184, 115);
            this.comboBox_RInflectionCurrent.Name = "comboBox_RInflectionCurrent";
            this.comboBox_RInflectionCurrent.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RInflectionCurrent.TabIndex = 178;
            // 
            // label_LineBlankingEnable
            // 
            this.label_LineBlankingEnable.AutoEllipsis = true;
            this.label_LineBlankingEnable.Location = new System.Drawing.Point(15, 51);
            this.label_LineBlankingEnable.Name = "label_LineBlankingEnable";
            this.label_LineBlankingEnable.Size = new System.Drawing.Size(108, 16);
            this.label_LineBlankingEnable.TabIndex = 132;
            this.label_LineBlankingEnable.Text = "列消影使能";
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(439, 17);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 131;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1_current
            // 
            this.label1_current.AutoEllipsis = true;
            this.label1_current.Location = new System.Drawing.Point(15, 117);
            this.label1_current.Name = "label1_current";
            this.label1_current.Size = new System.Drawing.Size(108, 18);
            this.label1_current.TabIndex = 100;
            this.label1_current.Text = "恒流拐点：";
            // 
            // label6_gears
            // 
            this.label6_gears.AutoEllipsis = true;
            this.label6_gears.Location = new System.Drawing.Point(15, 149);
            this.label6_gears.Name = "label6_gears";
            this.label6_gears.Size = new System.Drawing.Size(108, 19);
            this.label6_gears.TabIndex = 97;
            this.label6_gears.Text = "电流档位：";
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(157, 17);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 129;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_rIsElimateShadow
            // 
            this.checkBox_rIsElimateShadow.AutoEllipsis = true;
            this.checkBox_rIsElimateShadow.Location = new System.Drawing.Point(184, 51);
            this.checkBox_rIsElimateShadow.Name = "checkBox_rIsElimateShadow";
            this.checkBox_rIsElimateShadow.Size = new System.Drawing.Size(79, 16);
            this.checkBox_rIsElimateShadow.TabIndex = 93;
            this.checkBox_rIsElimateShadow.Text = "开启";
            this.checkBox_rIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsElimateShadow
            // 
            this.checkBox_bIsElimateShadow.AutoEllipsis = true;
            this.checkBox_bIsElimateShadow.Location = new System.Drawing.Point(468, 51);
            this.checkBox_bIsElimateShadow.Name = "checkBox_bIsElimateShadow";
            this.checkBox_bIsElimateShadow.Size = new System.Drawing.Size(79, 16);
            this.checkBox_bIsElimateShadow.TabIndex = 93;
            this.checkBox_bIsElimateShadow.Text = "开启";
            this.checkBox_bIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsElimateShadow
            // 
            this.checkBox_gIsElimateShadow.AutoEllipsis = true;
            this.checkBox_gIsElimateShadow.Location = new System.Drawing.Point(317, 51);
            this.checkBox_gIsElimateShadow.Name = "checkBox_gIsElimateShadow";
            this.checkBox_gIsElimateShadow.Size = new System.Drawing.Size(79, 16);
            this.checkBox_gIsElimateShadow.TabIndex = 93;
            this.checkBox_gIsElimateShadow.Text = "开启";
            this.checkBox_gIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(290, 17);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 130;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendReg1);
            this.panel_expert.Location = new System.Drawing.Point(0, 0);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(578, 387);
            this.panel_expert.TabIndex = 126;
            this.panel_expert.VisibleChanged += new System.EventHandler(this.panel_expert_VisibleChanged);
            // 
            // uC_ChipExtendReg1
            // 
            this.uC_ChipExtendReg1.Location = new System.Drawing.Point(15, 16);
            this.uC_ChipExtendReg1.Name = "uC_ChipExtendReg1";
            this.uC_ChipExtendReg1.RegName = null;
            this.uC_ChipExtendReg1.Size = new System.Drawing.Size(339, 162);
            this.uC_ChipExtendReg1.TabIndex = 0;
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(451, 407);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(100, 33);
            this.crystalButton_SewndData.TabIndex = 125;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(19, 412);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 127;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_DefaultValue
            // 
            this.crystalButton_DefaultValue.AutoEllipsis = true;
            this.crystalButton_DefaultValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultValue.ButtonCornorRadius = 5;
            this.crystalButton_DefaultValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultValue.IsButtonFoucs = false;
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(308, 407);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(119, 33);
            this.crystalButton_DefaultValue.TabIndex = 210;
            this.crystalButton_DefaultValue.Text = "恢复寄存器默认值";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.crystalButton_SetDefaultVaule_Click);
            // 
            // UC_CS2017SExtend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_CS2017SExtend";
            this.Size = new System.Drawing.Size(593, 455);
            this.Load += new System.EventHandler(this.UC_CS2017Extend_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.panel_expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_rIsElimateShadow;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.CheckBox checkBox_bIsElimateShadow;
        private System.Windows.Forms.Label label6_gears;
        private System.Windows.Forms.CheckBox checkBox_gIsElimateShadow;
        private System.Windows.Forms.Label label1_current;
        private System.Windows.Forms.ComboBox comboBox_BSetCurrentPosition;
        private System.Windows.Forms.ComboBox comboBox_GSetCurrentPosition;
        private System.Windows.Forms.ComboBox comboBox_RSetCurrentPosition;
        private System.Windows.Forms.ComboBox comboBox_BInflectionCurrent;
        private System.Windows.Forms.ComboBox comboBox_GInflectionCurrent;
        private System.Windows.Forms.ComboBox comboBox_RInflectionCurrent;
        private System.Windows.Forms.Label label_LineBlankingEnable;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_LineBlankingLevel;
        private NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.ComboBox comboBox_BResponseSpeed;
        private System.Windows.Forms.ComboBox comboBox_GResponseSpeed;
        private System.Windows.Forms.ComboBox comboBox_RResponseSpeed;
        private System.Windows.Forms.Label label_ResponseSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.Panel panel_expert;
        private UC_ChipExtendReg uC_ChipExtendReg1;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_DefaultValue;
    }
}
