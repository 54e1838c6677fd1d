namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_HX8932Extend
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.labelR = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.label_LowColorAjust = new System.Windows.Forms.Label();
            this.numUD_RLowGrayColorComp = new System.Windows.Forms.NumericUpDown();
            this.numUD_GLowGrayColorComp = new System.Windows.Forms.NumericUpDown();
            this.numUD_BLowGrayColorComp = new System.Windows.Forms.NumericUpDown();
            this.lb_LowGrayColorComp = new System.Windows.Forms.Label();
            this.numUD_RVanishingLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_GVanishingLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_BVanishingLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.lb_KneeVoltage = new System.Windows.Forms.Label();
            this.cb_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.lb_VanLevel = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGrayColorComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGrayColorComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGrayColorComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RVanishingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GVanishingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BVanishingLevel)).BeginInit();
            this.panel_Normal.SuspendLayout();
            this.SuspendLayout();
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(423, 379);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 31);
            this.crystalButton_DefalutValue.TabIndex = 283;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(552, 380);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 282;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 379);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 31);
            this.crystalButton_Advance.TabIndex = 281;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(679, 332);
            this.dataGridView_RegistorList.TabIndex = 285;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(693, 9);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(679, 332);
            this.panel_Expert.TabIndex = 285;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(6, 192);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(666, 149);
            this.uC_ChipCurrentGain1.TabIndex = 280;
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(185, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(328, 14);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(29, 25);
            this.labelG.TabIndex = 214;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(482, 14);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 215;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowColorAjust
            // 
            this.label_LowColorAjust.AutoEllipsis = true;
            this.label_LowColorAjust.Location = new System.Drawing.Point(16, 89);
            this.label_LowColorAjust.Name = "label_LowColorAjust";
            this.label_LowColorAjust.Size = new System.Drawing.Size(106, 17);
            this.label_LowColorAjust.TabIndex = 478;
            this.label_LowColorAjust.Text = "低灰偏色补偿:";
            this.label_LowColorAjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RLowGrayColorComp
            // 
            this.numUD_RLowGrayColorComp.Location = new System.Drawing.Point(169, 87);
            this.numUD_RLowGrayColorComp.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_RLowGrayColorComp.Name = "numUD_RLowGrayColorComp";
            this.numUD_RLowGrayColorComp.Size = new System.Drawing.Size(67, 21);
            this.numUD_RLowGrayColorComp.TabIndex = 499;
            // 
            // numUD_GLowGrayColorComp
            // 
            this.numUD_GLowGrayColorComp.Location = new System.Drawing.Point(322, 87);
            this.numUD_GLowGrayColorComp.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_GLowGrayColorComp.Name = "numUD_GLowGrayColorComp";
            this.numUD_GLowGrayColorComp.Size = new System.Drawing.Size(67, 21);
            this.numUD_GLowGrayColorComp.TabIndex = 500;
            // 
            // numUD_BLowGrayColorComp
            // 
            this.numUD_BLowGrayColorComp.Location = new System.Drawing.Point(473, 87);
            this.numUD_BLowGrayColorComp.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_BLowGrayColorComp.Name = "numUD_BLowGrayColorComp";
            this.numUD_BLowGrayColorComp.Size = new System.Drawing.Size(67, 21);
            this.numUD_BLowGrayColorComp.TabIndex = 501;
            // 
            // lb_LowGrayColorComp
            // 
            this.lb_LowGrayColorComp.AutoSize = true;
            this.lb_LowGrayColorComp.Location = new System.Drawing.Point(546, 91);
            this.lb_LowGrayColorComp.Name = "lb_LowGrayColorComp";
            this.lb_LowGrayColorComp.Size = new System.Drawing.Size(47, 12);
            this.lb_LowGrayColorComp.TabIndex = 502;
            this.lb_LowGrayColorComp.Text = "（0~3）";
            // 
            // numUD_RVanishingLevel
            // 
            this.numUD_RVanishingLevel.Location = new System.Drawing.Point(169, 54);
            this.numUD_RVanishingLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RVanishingLevel.Name = "numUD_RVanishingLevel";
            this.numUD_RVanishingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_RVanishingLevel.TabIndex = 506;
            this.numUD_RVanishingLevel.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // numUD_GVanishingLevel
            // 
            this.numUD_GVanishingLevel.Location = new System.Drawing.Point(322, 54);
            this.numUD_GVanishingLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GVanishingLevel.Name = "numUD_GVanishingLevel";
            this.numUD_GVanishingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_GVanishingLevel.TabIndex = 505;
            this.numUD_GVanishingLevel.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // numUD_BVanishingLevel
            // 
            this.numUD_BVanishingLevel.Location = new System.Drawing.Point(473, 54);
            this.numUD_BVanishingLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BVanishingLevel.Name = "numUD_BVanishingLevel";
            this.numUD_BVanishingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_BVanishingLevel.TabIndex = 504;
            this.numUD_BVanishingLevel.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(16, 56);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(106, 17);
            this.label_ShadowEliminationLevel1.TabIndex = 503;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // lb_KneeVoltage
            // 
            this.lb_KneeVoltage.AutoEllipsis = true;
            this.lb_KneeVoltage.Location = new System.Drawing.Point(16, 124);
            this.lb_KneeVoltage.Name = "lb_KneeVoltage";
            this.lb_KneeVoltage.Size = new System.Drawing.Size(106, 17);
            this.lb_KneeVoltage.TabIndex = 530;
            this.lb_KneeVoltage.Text = "输出拐点电压：";
            // 
            // cb_RKneeVoltage
            // 
            this.cb_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RKneeVoltage.FormattingEnabled = true;
            this.cb_RKneeVoltage.Location = new System.Drawing.Point(169, 122);
            this.cb_RKneeVoltage.Name = "cb_RKneeVoltage";
            this.cb_RKneeVoltage.Size = new System.Drawing.Size(67, 20);
            this.cb_RKneeVoltage.TabIndex = 531;
            // 
            // cb_BKneeVoltage
            // 
            this.cb_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BKneeVoltage.FormattingEnabled = true;
            this.cb_BKneeVoltage.Location = new System.Drawing.Point(473, 122);
            this.cb_BKneeVoltage.Name = "cb_BKneeVoltage";
            this.cb_BKneeVoltage.Size = new System.Drawing.Size(67, 20);
            this.cb_BKneeVoltage.TabIndex = 533;
            // 
            // cb_GKneeVoltage
            // 
            this.cb_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GKneeVoltage.FormattingEnabled = true;
            this.cb_GKneeVoltage.Location = new System.Drawing.Point(322, 122);
            this.cb_GKneeVoltage.Name = "cb_GKneeVoltage";
            this.cb_GKneeVoltage.Size = new System.Drawing.Size(67, 20);
            this.cb_GKneeVoltage.TabIndex = 532;
            // 
            // lb_VanLevel
            // 
            this.lb_VanLevel.AutoSize = true;
            this.lb_VanLevel.Location = new System.Drawing.Point(544, 56);
            this.lb_VanLevel.Name = "lb_VanLevel";
            this.lb_VanLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_VanLevel.TabIndex = 559;
            this.lb_VanLevel.Text = "（0~31）";
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.lb_VanLevel);
            this.panel_Normal.Controls.Add(this.cb_GKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_BKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_RKneeVoltage);
            this.panel_Normal.Controls.Add(this.lb_KneeVoltage);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.numUD_BVanishingLevel);
            this.panel_Normal.Controls.Add(this.numUD_GVanishingLevel);
            this.panel_Normal.Controls.Add(this.numUD_RVanishingLevel);
            this.panel_Normal.Controls.Add(this.lb_LowGrayColorComp);
            this.panel_Normal.Controls.Add(this.numUD_BLowGrayColorComp);
            this.panel_Normal.Controls.Add(this.numUD_GLowGrayColorComp);
            this.panel_Normal.Controls.Add(this.numUD_RLowGrayColorComp);
            this.panel_Normal.Controls.Add(this.label_LowColorAjust);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(6, 9);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(679, 160);
            this.panel_Normal.TabIndex = 284;
            // 
            // UC_HX8932Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Name = "UC_HX8932Extend";
            this.Size = new System.Drawing.Size(1397, 445);
            this.Load += new System.EventHandler(this.UC_HX8932Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGrayColorComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGrayColorComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGrayColorComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RVanishingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GVanishingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BVanishingLevel)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label label_LowColorAjust;
        private System.Windows.Forms.NumericUpDown numUD_RLowGrayColorComp;
        private System.Windows.Forms.NumericUpDown numUD_GLowGrayColorComp;
        private System.Windows.Forms.NumericUpDown numUD_BLowGrayColorComp;
        private System.Windows.Forms.Label lb_LowGrayColorComp;
        private System.Windows.Forms.NumericUpDown numUD_RVanishingLevel;
        private System.Windows.Forms.NumericUpDown numUD_GVanishingLevel;
        private System.Windows.Forms.NumericUpDown numUD_BVanishingLevel;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.Label lb_KneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_RKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_GKneeVoltage;
        private System.Windows.Forms.Label lb_VanLevel;
        private System.Windows.Forms.Panel panel_Normal;
    }
}
