namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_HX8128Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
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
            this.lb_VanishingTime = new System.Windows.Forms.Label();
            this.numUD_RVanishingTime = new System.Windows.Forms.NumericUpDown();
            this.numUD_GVanishingTime = new System.Windows.Forms.NumericUpDown();
            this.numUD_BVanishingTime = new System.Windows.Forms.NumericUpDown();
            this.lb_FirstLineCompsLevel = new System.Windows.Forms.Label();
            this.numUD_RFirstLineCompsLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_GFirstLineCompsLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_BFirstLineCompsLevel = new System.Windows.Forms.NumericUpDown();
            this.label_savingPowerMode = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label2_timesas = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingBeginTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingBeginTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingBeginTime = new System.Windows.Forms.NumericUpDown();
            this.lb_CouplingStartTime = new System.Windows.Forms.Label();
            this.checkBox_RefershEn = new System.Windows.Forms.CheckBox();
            this.label_LowRefershMode = new System.Windows.Forms.Label();
            this.label_Timesa = new System.Windows.Forms.Label();
            this.numericUpDown_FirstLineCompsTimeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineCompsTimeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineCompsTimeR = new System.Windows.Forms.NumericUpDown();
            this.lb_FirstLineCompsTime = new System.Windows.Forms.Label();
            this.ReplaceDate = new Nova.Control.CrystalButton();
            this.checkBox_RSavePowerMode = new System.Windows.Forms.CheckBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.lb_CoupAdjust1 = new System.Windows.Forms.Label();
            this.lb_FirstLineLevel = new System.Windows.Forms.Label();
            this.lb_CoupEnhan = new System.Windows.Forms.Label();
            this.lb_CoupAdjust2 = new System.Windows.Forms.Label();
            this.lb_VanTime = new System.Windows.Forms.Label();
            this.lb_VanLevel = new System.Windows.Forms.Label();
            this.checkBox_REnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.numUD_RCouplingEnhan = new System.Windows.Forms.NumericUpDown();
            this.numUD_GCouplingEnhan = new System.Windows.Forms.NumericUpDown();
            this.numUD_BCouplingEnhan = new System.Windows.Forms.NumericUpDown();
            this.lb_CouplingEnhan = new System.Windows.Forms.Label();
            this.numUD_RLowGreyOrderOpt2 = new System.Windows.Forms.NumericUpDown();
            this.lb_LowGreyOrderOpt = new System.Windows.Forms.Label();
            this.cb_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.lb_KneeVoltage = new System.Windows.Forms.Label();
            this.checkBox_REnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numUD_RCouplingAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numUD_GCouplingAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numUD_BCouplingAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numUD_CouplingAdjust1 = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGrayColorComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGrayColorComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGrayColorComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RVanishingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GVanishingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BVanishingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RVanishingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GVanishingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BVanishingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RFirstLineCompsLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GFirstLineCompsLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BFirstLineCompsLevel)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompsTimeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompsTimeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompsTimeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RCouplingEnhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GCouplingEnhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BCouplingEnhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGreyOrderOpt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RCouplingAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GCouplingAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BCouplingAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingAdjust1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(429, 637);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(563, 638);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 637);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 31);
            this.crystalButton_Advance.TabIndex = 281;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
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
            this.labelG.Location = new System.Drawing.Point(283, 14);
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
            this.labelB.Location = new System.Drawing.Point(431, 15);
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
            this.label_LowColorAjust.Location = new System.Drawing.Point(16, 232);
            this.label_LowColorAjust.Name = "label_LowColorAjust";
            this.label_LowColorAjust.Size = new System.Drawing.Size(106, 17);
            this.label_LowColorAjust.TabIndex = 478;
            this.label_LowColorAjust.Text = "低灰偏色补偿:";
            this.label_LowColorAjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RLowGrayColorComp
            // 
            this.numUD_RLowGrayColorComp.Location = new System.Drawing.Point(168, 230);
            this.numUD_RLowGrayColorComp.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_RLowGrayColorComp.Name = "numUD_RLowGrayColorComp";
            this.numUD_RLowGrayColorComp.Size = new System.Drawing.Size(67, 21);
            this.numUD_RLowGrayColorComp.TabIndex = 499;
            // 
            // numUD_GLowGrayColorComp
            // 
            this.numUD_GLowGrayColorComp.Location = new System.Drawing.Point(321, 230);
            this.numUD_GLowGrayColorComp.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_GLowGrayColorComp.Name = "numUD_GLowGrayColorComp";
            this.numUD_GLowGrayColorComp.Size = new System.Drawing.Size(67, 21);
            this.numUD_GLowGrayColorComp.TabIndex = 500;
            // 
            // numUD_BLowGrayColorComp
            // 
            this.numUD_BLowGrayColorComp.Location = new System.Drawing.Point(472, 230);
            this.numUD_BLowGrayColorComp.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_BLowGrayColorComp.Name = "numUD_BLowGrayColorComp";
            this.numUD_BLowGrayColorComp.Size = new System.Drawing.Size(67, 21);
            this.numUD_BLowGrayColorComp.TabIndex = 501;
            // 
            // lb_LowGrayColorComp
            // 
            this.lb_LowGrayColorComp.AutoSize = true;
            this.lb_LowGrayColorComp.Location = new System.Drawing.Point(546, 234);
            this.lb_LowGrayColorComp.Name = "lb_LowGrayColorComp";
            this.lb_LowGrayColorComp.Size = new System.Drawing.Size(47, 12);
            this.lb_LowGrayColorComp.TabIndex = 502;
            this.lb_LowGrayColorComp.Text = "（0~7）";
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
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(19, 56);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(106, 17);
            this.label_ShadowEliminationLevel1.TabIndex = 503;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            // 
            // lb_VanishingTime
            // 
            this.lb_VanishingTime.AutoEllipsis = true;
            this.lb_VanishingTime.Location = new System.Drawing.Point(18, 83);
            this.lb_VanishingTime.Name = "lb_VanishingTime";
            this.lb_VanishingTime.Size = new System.Drawing.Size(106, 17);
            this.lb_VanishingTime.TabIndex = 507;
            this.lb_VanishingTime.Text = "消影起始时间：";
            // 
            // numUD_RVanishingTime
            // 
            this.numUD_RVanishingTime.Location = new System.Drawing.Point(169, 81);
            this.numUD_RVanishingTime.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_RVanishingTime.Name = "numUD_RVanishingTime";
            this.numUD_RVanishingTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_RVanishingTime.TabIndex = 508;
            this.numUD_RVanishingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_GVanishingTime
            // 
            this.numUD_GVanishingTime.Location = new System.Drawing.Point(322, 81);
            this.numUD_GVanishingTime.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_GVanishingTime.Name = "numUD_GVanishingTime";
            this.numUD_GVanishingTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_GVanishingTime.TabIndex = 509;
            this.numUD_GVanishingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numUD_BVanishingTime
            // 
            this.numUD_BVanishingTime.Location = new System.Drawing.Point(473, 81);
            this.numUD_BVanishingTime.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_BVanishingTime.Name = "numUD_BVanishingTime";
            this.numUD_BVanishingTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_BVanishingTime.TabIndex = 510;
            this.numUD_BVanishingTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lb_FirstLineCompsLevel
            // 
            this.lb_FirstLineCompsLevel.AutoEllipsis = true;
            this.lb_FirstLineCompsLevel.Location = new System.Drawing.Point(16, 175);
            this.lb_FirstLineCompsLevel.Name = "lb_FirstLineCompsLevel";
            this.lb_FirstLineCompsLevel.Size = new System.Drawing.Size(106, 17);
            this.lb_FirstLineCompsLevel.TabIndex = 511;
            this.lb_FirstLineCompsLevel.Text = "首行补偿等级：";
            // 
            // numUD_RFirstLineCompsLevel
            // 
            this.numUD_RFirstLineCompsLevel.Location = new System.Drawing.Point(168, 171);
            this.numUD_RFirstLineCompsLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numUD_RFirstLineCompsLevel.Name = "numUD_RFirstLineCompsLevel";
            this.numUD_RFirstLineCompsLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_RFirstLineCompsLevel.TabIndex = 514;
            this.numUD_RFirstLineCompsLevel.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_GFirstLineCompsLevel
            // 
            this.numUD_GFirstLineCompsLevel.Location = new System.Drawing.Point(321, 171);
            this.numUD_GFirstLineCompsLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numUD_GFirstLineCompsLevel.Name = "numUD_GFirstLineCompsLevel";
            this.numUD_GFirstLineCompsLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_GFirstLineCompsLevel.TabIndex = 513;
            this.numUD_GFirstLineCompsLevel.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numUD_BFirstLineCompsLevel
            // 
            this.numUD_BFirstLineCompsLevel.Location = new System.Drawing.Point(472, 171);
            this.numUD_BFirstLineCompsLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numUD_BFirstLineCompsLevel.Name = "numUD_BFirstLineCompsLevel";
            this.numUD_BFirstLineCompsLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_BFirstLineCompsLevel.TabIndex = 512;
            this.numUD_BFirstLineCompsLevel.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // label_savingPowerMode
            // 
            this.label_savingPowerMode.AutoEllipsis = true;
            this.label_savingPowerMode.Location = new System.Drawing.Point(18, 111);
            this.label_savingPowerMode.Name = "label_savingPowerMode";
            this.label_savingPowerMode.Size = new System.Drawing.Size(106, 17);
            this.label_savingPowerMode.TabIndex = 515;
            this.label_savingPowerMode.Text = "节能模式：";
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label2_timesas);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingBeginTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingBeginTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingBeginTime);
            this.panel_Normal.Controls.Add(this.lb_CouplingStartTime);
            this.panel_Normal.Controls.Add(this.checkBox_RefershEn);
            this.panel_Normal.Controls.Add(this.label_LowRefershMode);
            this.panel_Normal.Controls.Add(this.label_Timesa);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineCompsTimeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineCompsTimeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineCompsTimeR);
            this.panel_Normal.Controls.Add(this.lb_FirstLineCompsTime);
            this.panel_Normal.Controls.Add(this.ReplaceDate);
            this.panel_Normal.Controls.Add(this.checkBox_RSavePowerMode);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.lb_CoupAdjust1);
            this.panel_Normal.Controls.Add(this.lb_FirstLineLevel);
            this.panel_Normal.Controls.Add(this.lb_CoupEnhan);
            this.panel_Normal.Controls.Add(this.lb_CoupAdjust2);
            this.panel_Normal.Controls.Add(this.lb_VanTime);
            this.panel_Normal.Controls.Add(this.lb_VanLevel);
            this.panel_Normal.Controls.Add(this.checkBox_REnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.checkBox_GEnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.checkBox_BEnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.numUD_RCouplingEnhan);
            this.panel_Normal.Controls.Add(this.numUD_GCouplingEnhan);
            this.panel_Normal.Controls.Add(this.numUD_BCouplingEnhan);
            this.panel_Normal.Controls.Add(this.lb_CouplingEnhan);
            this.panel_Normal.Controls.Add(this.numUD_RLowGreyOrderOpt2);
            this.panel_Normal.Controls.Add(this.lb_LowGreyOrderOpt);
            this.panel_Normal.Controls.Add(this.cb_GKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_BKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_RKneeVoltage);
            this.panel_Normal.Controls.Add(this.lb_KneeVoltage);
            this.panel_Normal.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numUD_RCouplingAdjust2);
            this.panel_Normal.Controls.Add(this.numUD_GCouplingAdjust2);
            this.panel_Normal.Controls.Add(this.numUD_BCouplingAdjust2);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numUD_CouplingAdjust1);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_savingPowerMode);
            this.panel_Normal.Controls.Add(this.numUD_BFirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.numUD_GFirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.numUD_RFirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.lb_FirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.numUD_BVanishingTime);
            this.panel_Normal.Controls.Add(this.numUD_GVanishingTime);
            this.panel_Normal.Controls.Add(this.numUD_RVanishingTime);
            this.panel_Normal.Controls.Add(this.lb_VanishingTime);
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
            this.panel_Normal.Size = new System.Drawing.Size(679, 329);
            this.panel_Normal.TabIndex = 284;
            // 
            // label2_timesas
            // 
            this.label2_timesas.AutoSize = true;
            this.label2_timesas.Location = new System.Drawing.Point(545, 349);
            this.label2_timesas.Name = "label2_timesas";
            this.label2_timesas.Size = new System.Drawing.Size(53, 12);
            this.label2_timesas.TabIndex = 641;
            this.label2_timesas.Text = "（0~15）";
            // 
            // numericUpDown_BCouplingBeginTime
            // 
            this.numericUpDown_BCouplingBeginTime.Location = new System.Drawing.Point(472, 345);
            this.numericUpDown_BCouplingBeginTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BCouplingBeginTime.Name = "numericUpDown_BCouplingBeginTime";
            this.numericUpDown_BCouplingBeginTime.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_BCouplingBeginTime.TabIndex = 640;
            // 
            // numericUpDown_GCouplingBeginTime
            // 
            this.numericUpDown_GCouplingBeginTime.Location = new System.Drawing.Point(320, 345);
            this.numericUpDown_GCouplingBeginTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GCouplingBeginTime.Name = "numericUpDown_GCouplingBeginTime";
            this.numericUpDown_GCouplingBeginTime.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_GCouplingBeginTime.TabIndex = 639;
            // 
            // numericUpDown_RCouplingBeginTime
            // 
            this.numericUpDown_RCouplingBeginTime.Location = new System.Drawing.Point(167, 345);
            this.numericUpDown_RCouplingBeginTime.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RCouplingBeginTime.Name = "numericUpDown_RCouplingBeginTime";
            this.numericUpDown_RCouplingBeginTime.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_RCouplingBeginTime.TabIndex = 638;
            // 
            // lb_CouplingStartTime
            // 
            this.lb_CouplingStartTime.AutoEllipsis = true;
            this.lb_CouplingStartTime.Location = new System.Drawing.Point(14, 347);
            this.lb_CouplingStartTime.Name = "lb_CouplingStartTime";
            this.lb_CouplingStartTime.Size = new System.Drawing.Size(106, 17);
            this.lb_CouplingStartTime.TabIndex = 637;
            this.lb_CouplingStartTime.Text = "耦合起始时间:";
            this.lb_CouplingStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RefershEn
            // 
            this.checkBox_RefershEn.AutoEllipsis = true;
            this.checkBox_RefershEn.Location = new System.Drawing.Point(168, 405);
            this.checkBox_RefershEn.Name = "checkBox_RefershEn";
            this.checkBox_RefershEn.Size = new System.Drawing.Size(58, 18);
            this.checkBox_RefershEn.TabIndex = 636;
            this.checkBox_RefershEn.UseVisualStyleBackColor = true;
            // 
            // label_LowRefershMode
            // 
            this.label_LowRefershMode.AutoEllipsis = true;
            this.label_LowRefershMode.Location = new System.Drawing.Point(17, 406);
            this.label_LowRefershMode.Name = "label_LowRefershMode";
            this.label_LowRefershMode.Size = new System.Drawing.Size(106, 17);
            this.label_LowRefershMode.TabIndex = 635;
            this.label_LowRefershMode.Text = "低灰刷新增强：";
            // 
            // label_Timesa
            // 
            this.label_Timesa.AutoSize = true;
            this.label_Timesa.Location = new System.Drawing.Point(543, 140);
            this.label_Timesa.Name = "label_Timesa";
            this.label_Timesa.Size = new System.Drawing.Size(53, 12);
            this.label_Timesa.TabIndex = 634;
            this.label_Timesa.Text = "（0~31）";
            // 
            // numericUpDown_FirstLineCompsTimeB
            // 
            this.numericUpDown_FirstLineCompsTimeB.Location = new System.Drawing.Point(472, 138);
            this.numericUpDown_FirstLineCompsTimeB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstLineCompsTimeB.Name = "numericUpDown_FirstLineCompsTimeB";
            this.numericUpDown_FirstLineCompsTimeB.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_FirstLineCompsTimeB.TabIndex = 631;
            this.numericUpDown_FirstLineCompsTimeB.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // numericUpDown_FirstLineCompsTimeG
            // 
            this.numericUpDown_FirstLineCompsTimeG.Location = new System.Drawing.Point(321, 138);
            this.numericUpDown_FirstLineCompsTimeG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstLineCompsTimeG.Name = "numericUpDown_FirstLineCompsTimeG";
            this.numericUpDown_FirstLineCompsTimeG.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_FirstLineCompsTimeG.TabIndex = 632;
            this.numericUpDown_FirstLineCompsTimeG.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDown_FirstLineCompsTimeR
            // 
            this.numericUpDown_FirstLineCompsTimeR.Location = new System.Drawing.Point(168, 138);
            this.numericUpDown_FirstLineCompsTimeR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstLineCompsTimeR.Name = "numericUpDown_FirstLineCompsTimeR";
            this.numericUpDown_FirstLineCompsTimeR.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_FirstLineCompsTimeR.TabIndex = 633;
            this.numericUpDown_FirstLineCompsTimeR.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // lb_FirstLineCompsTime
            // 
            this.lb_FirstLineCompsTime.AutoEllipsis = true;
            this.lb_FirstLineCompsTime.Location = new System.Drawing.Point(17, 142);
            this.lb_FirstLineCompsTime.Name = "lb_FirstLineCompsTime";
            this.lb_FirstLineCompsTime.Size = new System.Drawing.Size(106, 17);
            this.lb_FirstLineCompsTime.TabIndex = 630;
            this.lb_FirstLineCompsTime.Text = "首行补偿时间：";
            // 
            // ReplaceDate
            // 
            this.ReplaceDate.AutoEllipsis = true;
            this.ReplaceDate.BackColor = System.Drawing.Color.DodgerBlue;
            this.ReplaceDate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.ReplaceDate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.ReplaceDate.ButtonClickColor = System.Drawing.Color.Green;
            this.ReplaceDate.ButtonCornorRadius = 5;
            this.ReplaceDate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.ReplaceDate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.ReplaceDate.ForeColor = System.Drawing.Color.Black;
            this.ReplaceDate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReplaceDate.IsButtonFoucs = false;
            this.ReplaceDate.Location = new System.Drawing.Point(17, 461);
            this.ReplaceDate.Name = "ReplaceDate";
            this.ReplaceDate.Size = new System.Drawing.Size(93, 28);
            this.ReplaceDate.TabIndex = 629;
            this.ReplaceDate.Text = "更新";
            this.ReplaceDate.Transparency = 50;
            this.ReplaceDate.UseVisualStyleBackColor = false;
            this.ReplaceDate.Click += new System.EventHandler(this.ReplaceDate_Click);
            // 
            // checkBox_RSavePowerMode
            // 
            this.checkBox_RSavePowerMode.AutoEllipsis = true;
            this.checkBox_RSavePowerMode.Location = new System.Drawing.Point(169, 110);
            this.checkBox_RSavePowerMode.Name = "checkBox_RSavePowerMode";
            this.checkBox_RSavePowerMode.Size = new System.Drawing.Size(58, 18);
            this.checkBox_RSavePowerMode.TabIndex = 627;
            this.checkBox_RSavePowerMode.UseVisualStyleBackColor = true;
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
            this.crystalButton_SetConfig.Enabled = false;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(160, 429);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_SetConfig.TabIndex = 625;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(17, 434);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 25);
            this.checkBox_SetConfig.TabIndex = 624;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // lb_CoupAdjust1
            // 
            this.lb_CoupAdjust1.AutoSize = true;
            this.lb_CoupAdjust1.Location = new System.Drawing.Point(240, 265);
            this.lb_CoupAdjust1.Name = "lb_CoupAdjust1";
            this.lb_CoupAdjust1.Size = new System.Drawing.Size(47, 12);
            this.lb_CoupAdjust1.TabIndex = 561;
            this.lb_CoupAdjust1.Text = "（0~1）";
            // 
            // lb_FirstLineLevel
            // 
            this.lb_FirstLineLevel.AutoSize = true;
            this.lb_FirstLineLevel.Location = new System.Drawing.Point(544, 173);
            this.lb_FirstLineLevel.Name = "lb_FirstLineLevel";
            this.lb_FirstLineLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_FirstLineLevel.TabIndex = 561;
            this.lb_FirstLineLevel.Text = "（0~63）";
            // 
            // lb_CoupEnhan
            // 
            this.lb_CoupEnhan.AutoEllipsis = true;
            this.lb_CoupEnhan.Location = new System.Drawing.Point(595, 323);
            this.lb_CoupEnhan.Name = "lb_CoupEnhan";
            this.lb_CoupEnhan.Size = new System.Drawing.Size(60, 18);
            this.lb_CoupEnhan.TabIndex = 561;
            this.lb_CoupEnhan.Text = "（0~31）";
            // 
            // lb_CoupAdjust2
            // 
            this.lb_CoupAdjust2.AutoEllipsis = true;
            this.lb_CoupAdjust2.Location = new System.Drawing.Point(594, 294);
            this.lb_CoupAdjust2.Name = "lb_CoupAdjust2";
            this.lb_CoupAdjust2.Size = new System.Drawing.Size(60, 18);
            this.lb_CoupAdjust2.TabIndex = 561;
            this.lb_CoupAdjust2.Text = "（0~31）";
            // 
            // lb_VanTime
            // 
            this.lb_VanTime.AutoSize = true;
            this.lb_VanTime.Location = new System.Drawing.Point(545, 83);
            this.lb_VanTime.Name = "lb_VanTime";
            this.lb_VanTime.Size = new System.Drawing.Size(47, 12);
            this.lb_VanTime.TabIndex = 560;
            this.lb_VanTime.Text = "（0~7）";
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
            // checkBox_REnableCouplingEnhan
            // 
            this.checkBox_REnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_REnableCouplingEnhan.Location = new System.Drawing.Point(242, 323);
            this.checkBox_REnableCouplingEnhan.Name = "checkBox_REnableCouplingEnhan";
            this.checkBox_REnableCouplingEnhan.Size = new System.Drawing.Size(60, 18);
            this.checkBox_REnableCouplingEnhan.TabIndex = 553;
            this.checkBox_REnableCouplingEnhan.Text = "启用";
            this.checkBox_REnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingEnhan
            // 
            this.checkBox_GEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_GEnableCouplingEnhan.Location = new System.Drawing.Point(393, 321);
            this.checkBox_GEnableCouplingEnhan.Name = "checkBox_GEnableCouplingEnhan";
            this.checkBox_GEnableCouplingEnhan.Size = new System.Drawing.Size(53, 18);
            this.checkBox_GEnableCouplingEnhan.TabIndex = 554;
            this.checkBox_GEnableCouplingEnhan.Text = "启用";
            this.checkBox_GEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingEnhan
            // 
            this.checkBox_BEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_BEnableCouplingEnhan.Location = new System.Drawing.Point(545, 321);
            this.checkBox_BEnableCouplingEnhan.Name = "checkBox_BEnableCouplingEnhan";
            this.checkBox_BEnableCouplingEnhan.Size = new System.Drawing.Size(53, 18);
            this.checkBox_BEnableCouplingEnhan.TabIndex = 555;
            this.checkBox_BEnableCouplingEnhan.Text = "启用";
            this.checkBox_BEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // numUD_RCouplingEnhan
            // 
            this.numUD_RCouplingEnhan.Location = new System.Drawing.Point(168, 320);
            this.numUD_RCouplingEnhan.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RCouplingEnhan.Name = "numUD_RCouplingEnhan";
            this.numUD_RCouplingEnhan.Size = new System.Drawing.Size(67, 21);
            this.numUD_RCouplingEnhan.TabIndex = 549;
            this.numUD_RCouplingEnhan.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_GCouplingEnhan
            // 
            this.numUD_GCouplingEnhan.Location = new System.Drawing.Point(321, 320);
            this.numUD_GCouplingEnhan.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GCouplingEnhan.Name = "numUD_GCouplingEnhan";
            this.numUD_GCouplingEnhan.Size = new System.Drawing.Size(67, 21);
            this.numUD_GCouplingEnhan.TabIndex = 550;
            this.numUD_GCouplingEnhan.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_BCouplingEnhan
            // 
            this.numUD_BCouplingEnhan.Location = new System.Drawing.Point(472, 320);
            this.numUD_BCouplingEnhan.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BCouplingEnhan.Name = "numUD_BCouplingEnhan";
            this.numUD_BCouplingEnhan.Size = new System.Drawing.Size(67, 21);
            this.numUD_BCouplingEnhan.TabIndex = 551;
            this.numUD_BCouplingEnhan.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // lb_CouplingEnhan
            // 
            this.lb_CouplingEnhan.AutoEllipsis = true;
            this.lb_CouplingEnhan.Location = new System.Drawing.Point(16, 322);
            this.lb_CouplingEnhan.Name = "lb_CouplingEnhan";
            this.lb_CouplingEnhan.Size = new System.Drawing.Size(106, 17);
            this.lb_CouplingEnhan.TabIndex = 552;
            this.lb_CouplingEnhan.Text = "耦合增强调节：";
            // 
            // numUD_RLowGreyOrderOpt2
            // 
            this.numUD_RLowGreyOrderOpt2.Location = new System.Drawing.Point(168, 202);
            this.numUD_RLowGreyOrderOpt2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numUD_RLowGreyOrderOpt2.Name = "numUD_RLowGreyOrderOpt2";
            this.numUD_RLowGreyOrderOpt2.Size = new System.Drawing.Size(67, 21);
            this.numUD_RLowGreyOrderOpt2.TabIndex = 537;
            this.numUD_RLowGreyOrderOpt2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lb_LowGreyOrderOpt
            // 
            this.lb_LowGreyOrderOpt.AutoEllipsis = true;
            this.lb_LowGreyOrderOpt.Location = new System.Drawing.Point(16, 204);
            this.lb_LowGreyOrderOpt.Name = "lb_LowGreyOrderOpt";
            this.lb_LowGreyOrderOpt.Size = new System.Drawing.Size(106, 17);
            this.lb_LowGreyOrderOpt.TabIndex = 534;
            this.lb_LowGreyOrderOpt.Text = "低灰色阶优化：";
            // 
            // cb_GKneeVoltage
            // 
            this.cb_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GKneeVoltage.FormattingEnabled = true;
            this.cb_GKneeVoltage.Location = new System.Drawing.Point(320, 372);
            this.cb_GKneeVoltage.Name = "cb_GKneeVoltage";
            this.cb_GKneeVoltage.Size = new System.Drawing.Size(67, 20);
            this.cb_GKneeVoltage.TabIndex = 532;
            // 
            // cb_BKneeVoltage
            // 
            this.cb_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BKneeVoltage.FormattingEnabled = true;
            this.cb_BKneeVoltage.Location = new System.Drawing.Point(471, 372);
            this.cb_BKneeVoltage.Name = "cb_BKneeVoltage";
            this.cb_BKneeVoltage.Size = new System.Drawing.Size(67, 20);
            this.cb_BKneeVoltage.TabIndex = 533;
            // 
            // cb_RKneeVoltage
            // 
            this.cb_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RKneeVoltage.FormattingEnabled = true;
            this.cb_RKneeVoltage.Location = new System.Drawing.Point(167, 372);
            this.cb_RKneeVoltage.Name = "cb_RKneeVoltage";
            this.cb_RKneeVoltage.Size = new System.Drawing.Size(67, 20);
            this.cb_RKneeVoltage.TabIndex = 531;
            // 
            // lb_KneeVoltage
            // 
            this.lb_KneeVoltage.AutoEllipsis = true;
            this.lb_KneeVoltage.Location = new System.Drawing.Point(15, 374);
            this.lb_KneeVoltage.Name = "lb_KneeVoltage";
            this.lb_KneeVoltage.Size = new System.Drawing.Size(106, 17);
            this.lb_KneeVoltage.TabIndex = 530;
            this.lb_KneeVoltage.Text = "输出拐点电压：";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(244, 293);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(58, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 525;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(393, 292);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(53, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 526;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(545, 292);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(53, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 527;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numUD_RCouplingAdjust2
            // 
            this.numUD_RCouplingAdjust2.Location = new System.Drawing.Point(168, 291);
            this.numUD_RCouplingAdjust2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_RCouplingAdjust2.Name = "numUD_RCouplingAdjust2";
            this.numUD_RCouplingAdjust2.Size = new System.Drawing.Size(67, 21);
            this.numUD_RCouplingAdjust2.TabIndex = 520;
            this.numUD_RCouplingAdjust2.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_GCouplingAdjust2
            // 
            this.numUD_GCouplingAdjust2.Location = new System.Drawing.Point(321, 291);
            this.numUD_GCouplingAdjust2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_GCouplingAdjust2.Name = "numUD_GCouplingAdjust2";
            this.numUD_GCouplingAdjust2.Size = new System.Drawing.Size(67, 21);
            this.numUD_GCouplingAdjust2.TabIndex = 521;
            this.numUD_GCouplingAdjust2.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numUD_BCouplingAdjust2
            // 
            this.numUD_BCouplingAdjust2.Location = new System.Drawing.Point(472, 291);
            this.numUD_BCouplingAdjust2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_BCouplingAdjust2.Name = "numUD_BCouplingAdjust2";
            this.numUD_BCouplingAdjust2.Size = new System.Drawing.Size(67, 21);
            this.numUD_BCouplingAdjust2.TabIndex = 522;
            this.numUD_BCouplingAdjust2.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(16, 262);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(106, 17);
            this.label_CrossCouplingToAdjust.TabIndex = 519;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // numUD_CouplingAdjust1
            // 
            this.numUD_CouplingAdjust1.Location = new System.Drawing.Point(168, 260);
            this.numUD_CouplingAdjust1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_CouplingAdjust1.Name = "numUD_CouplingAdjust1";
            this.numUD_CouplingAdjust1.Size = new System.Drawing.Size(67, 21);
            this.numUD_CouplingAdjust1.TabIndex = 523;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(16, 293);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(106, 17);
            this.label_EnableCouplingToAdjust.TabIndex = 524;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(679, 617);
            this.dataGridView_RegistorList.TabIndex = 285;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(693, 9);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(679, 620);
            this.panel_Expert.TabIndex = 285;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(6, 342);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(666, 149);
            this.uC_ChipCurrentGain1.TabIndex = 280;
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(8, 481);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(651, 145);
            this.uC_ChipCurrentGain2.TabIndex = 372;
            // 
            // UC_HX8128Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.uC_ChipCurrentGain2);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Name = "UC_HX8128Extend";
            this.Size = new System.Drawing.Size(1397, 692);
            this.Load += new System.EventHandler(this.UC_HX8128Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGrayColorComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGrayColorComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGrayColorComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RVanishingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GVanishingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BVanishingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RVanishingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GVanishingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BVanishingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RFirstLineCompsLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GFirstLineCompsLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BFirstLineCompsLevel)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompsTimeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompsTimeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineCompsTimeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RCouplingEnhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GCouplingEnhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BCouplingEnhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGreyOrderOpt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RCouplingAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GCouplingAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BCouplingAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingAdjust1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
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
        private System.Windows.Forms.Label lb_VanishingTime;
        private System.Windows.Forms.NumericUpDown numUD_RVanishingTime;
        private System.Windows.Forms.NumericUpDown numUD_GVanishingTime;
        private System.Windows.Forms.Label lb_FirstLineCompsLevel;
        private System.Windows.Forms.NumericUpDown numUD_RFirstLineCompsLevel;
        private System.Windows.Forms.NumericUpDown numUD_GFirstLineCompsLevel;
        private System.Windows.Forms.NumericUpDown numUD_BFirstLineCompsLevel;
        private System.Windows.Forms.Label label_savingPowerMode;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numUD_RCouplingAdjust2;
        private System.Windows.Forms.NumericUpDown numUD_GCouplingAdjust2;
        private System.Windows.Forms.NumericUpDown numUD_BCouplingAdjust2;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numUD_CouplingAdjust1;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private Nova.Control.ComboBoxWithTooltip cb_GKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_RKneeVoltage;
        private System.Windows.Forms.Label lb_KneeVoltage;
        private System.Windows.Forms.NumericUpDown numUD_RLowGreyOrderOpt2;
        private System.Windows.Forms.Label lb_LowGreyOrderOpt;
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingEnhan;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingEnhan;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingEnhan;
        private System.Windows.Forms.NumericUpDown numUD_RCouplingEnhan;
        private System.Windows.Forms.NumericUpDown numUD_GCouplingEnhan;
        private System.Windows.Forms.NumericUpDown numUD_BCouplingEnhan;
        private System.Windows.Forms.Label lb_CouplingEnhan;
        private System.Windows.Forms.Label lb_VanLevel;
        private System.Windows.Forms.Label lb_VanTime;
        private System.Windows.Forms.NumericUpDown numUD_BVanishingTime;
        private System.Windows.Forms.Label lb_FirstLineLevel;
        private System.Windows.Forms.Label lb_CoupAdjust1;
        private System.Windows.Forms.Label lb_CoupEnhan;
        private System.Windows.Forms.Label lb_CoupAdjust2;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Panel panel_Expert;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_RSavePowerMode;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        private Nova.Control.CrystalButton ReplaceDate;
        private System.Windows.Forms.CheckBox checkBox_RefershEn;
        private System.Windows.Forms.Label label_LowRefershMode;
        private System.Windows.Forms.Label label_Timesa;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineCompsTimeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineCompsTimeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineCompsTimeR;
        private System.Windows.Forms.Label lb_FirstLineCompsTime;
        private System.Windows.Forms.Label label2_timesas;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingBeginTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingBeginTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingBeginTime;
        private System.Windows.Forms.Label lb_CouplingStartTime;
    }
}
