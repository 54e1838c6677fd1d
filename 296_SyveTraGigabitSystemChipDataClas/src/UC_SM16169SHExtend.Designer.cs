namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_SM16169SHExtend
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SM16169SHExtend));
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.popButton_SelfTest = new Nova.Control.Button.PopButton();
            this.popButton_GammaC = new Nova.Control.Button.PopButton();
            this.popButton_GammaB = new Nova.Control.Button.PopButton();
            this.popButton_GammaE = new Nova.Control.Button.PopButton();
            this.popButton_GammaA = new Nova.Control.Button.PopButton();
            this.popButton_GammaD = new Nova.Control.Button.PopButton();
            this.checkBox_liangduq = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label_RightEdit = new System.Windows.Forms.Label();
            this.checkBox_StandbyEnergyConservation = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BLowGrayUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCrossBoardOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCrossBoardOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCrossBoardOptimization = new System.Windows.Forms.NumericUpDown();
            this.label_CrossBoardOptimization = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_BLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateCharactersGhostLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateGhostLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateCharactersGhostLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateGhostLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentDetectLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayTransverseStriationImprove = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateOpenCircuitCrossLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateCharactersGhostLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateGhostLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BadPointClear = new System.Windows.Forms.CheckBox();
            this.checkBox_TakePhotosOptimization = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_CurrentRating = new System.Windows.Forms.Label();
            this.label_Resistance = new System.Windows.Forms.Label();
            this.label_LowGrayHorizontalStripesImproved = new System.Windows.Forms.Label();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.label_EliminateOpenCrossGrade = new System.Windows.Forms.Label();
            this.label_EliminateCharactersGhostLevel = new System.Windows.Forms.Label();
            this.groupBox_WhiteBalance = new System.Windows.Forms.Label();
            this.CrystalButton_DefaultTwo = new Nova.Control.CrystalButton();
            this.CrystalButton_DefaultOne = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossBoardOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossBoardOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossBoardOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateCharactersGhostLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateOpenCircuitCrossLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateGhostLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateCharactersGhostLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateOpenCircuitCrossLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateGhostLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentDetectLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateOpenCircuitCrossLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateCharactersGhostLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateGhostLevel)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(151, 4);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(77, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(301, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(77, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(452, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.popButton_SelfTest);
            this.panel_Normal.Controls.Add(this.popButton_GammaC);
            this.panel_Normal.Controls.Add(this.popButton_GammaB);
            this.panel_Normal.Controls.Add(this.popButton_GammaE);
            this.panel_Normal.Controls.Add(this.popButton_GammaA);
            this.panel_Normal.Controls.Add(this.popButton_GammaD);
            this.panel_Normal.Controls.Add(this.checkBox_liangduq);
            this.panel_Normal.Controls.Add(this.numericUpDown1);
            this.panel_Normal.Controls.Add(this.label_RightEdit);
            this.panel_Normal.Controls.Add(this.checkBox_StandbyEnergyConservation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCrossBoardOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCrossBoardOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCrossBoardOptimization);
            this.panel_Normal.Controls.Add(this.label_CrossBoardOptimization);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BEliminateCharactersGhostLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BEliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BEliminateGhostLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GEliminateCharactersGhostLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GEliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GEliminateGhostLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentDetectLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayTransverseStriationImprove);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_REliminateOpenCircuitCrossLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_REliminateCharactersGhostLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_REliminateGhostLevel);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.checkBox_BadPointClear);
            this.panel_Normal.Controls.Add(this.checkBox_TakePhotosOptimization);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_CurrentRating);
            this.panel_Normal.Controls.Add(this.label_Resistance);
            this.panel_Normal.Controls.Add(this.label_LowGrayHorizontalStripesImproved);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_Normal.Controls.Add(this.label_EliminateOpenCrossGrade);
            this.panel_Normal.Controls.Add(this.label_EliminateCharactersGhostLevel);
            this.panel_Normal.Controls.Add(this.groupBox_WhiteBalance);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 563);
            this.panel_Normal.TabIndex = 278;
            // 
            // popButton_SelfTest
            // 
            this.popButton_SelfTest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_SelfTest.BackgroundImage")));
            this.popButton_SelfTest.BorderLineWidth = 4;
            this.popButton_SelfTest.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_SelfTest.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_SelfTest.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_SelfTest.FlatAppearance.BorderSize = 0;
            this.popButton_SelfTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_SelfTest.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_SelfTest.Location = new System.Drawing.Point(542, 356);
            this.popButton_SelfTest.Name = "popButton_SelfTest";
            this.popButton_SelfTest.Size = new System.Drawing.Size(100, 30);
            this.popButton_SelfTest.TabIndex = 476;
            this.popButton_SelfTest.TabStop = false;
            this.popButton_SelfTest.Text = "gamma_Self";
            this.popButton_SelfTest.ToolTipText = null;
            this.popButton_SelfTest.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_SelfTest.UseVisualStyleBackColor = true;
            this.popButton_SelfTest.Click += new System.EventHandler(this.popButton_SelfTest_Click);
            // 
            // popButton_GammaC
            // 
            this.popButton_GammaC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaC.BackgroundImage")));
            this.popButton_GammaC.BorderLineWidth = 4;
            this.popButton_GammaC.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaC.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaC.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaC.FlatAppearance.BorderSize = 0;
            this.popButton_GammaC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaC.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaC.Location = new System.Drawing.Point(226, 356);
            this.popButton_GammaC.Name = "popButton_GammaC";
            this.popButton_GammaC.Size = new System.Drawing.Size(100, 30);
            this.popButton_GammaC.TabIndex = 472;
            this.popButton_GammaC.TabStop = false;
            this.popButton_GammaC.Text = "Gama_C";
            this.popButton_GammaC.ToolTipText = null;
            this.popButton_GammaC.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaC.UseVisualStyleBackColor = true;
            this.popButton_GammaC.Click += new System.EventHandler(this.popButton_Gamma3_Click);
            this.popButton_GammaC.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_GammaB
            // 
            this.popButton_GammaB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaB.BackgroundImage")));
            this.popButton_GammaB.BorderLineWidth = 4;
            this.popButton_GammaB.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaB.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaB.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaB.FlatAppearance.BorderSize = 0;
            this.popButton_GammaB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaB.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaB.Location = new System.Drawing.Point(120, 356);
            this.popButton_GammaB.Name = "popButton_GammaB";
            this.popButton_GammaB.Size = new System.Drawing.Size(100, 30);
            this.popButton_GammaB.TabIndex = 471;
            this.popButton_GammaB.TabStop = false;
            this.popButton_GammaB.Text = "Gama_B";
            this.popButton_GammaB.ToolTipText = null;
            this.popButton_GammaB.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaB.UseVisualStyleBackColor = true;
            this.popButton_GammaB.Click += new System.EventHandler(this.popButton_Gamma2_Click);
            this.popButton_GammaB.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_GammaE
            // 
            this.popButton_GammaE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaE.BackgroundImage")));
            this.popButton_GammaE.BorderLineWidth = 4;
            this.popButton_GammaE.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaE.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaE.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaE.FlatAppearance.BorderSize = 0;
            this.popButton_GammaE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaE.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaE.Location = new System.Drawing.Point(439, 356);
            this.popButton_GammaE.Name = "popButton_GammaE";
            this.popButton_GammaE.Size = new System.Drawing.Size(100, 30);
            this.popButton_GammaE.TabIndex = 474;
            this.popButton_GammaE.TabStop = false;
            this.popButton_GammaE.Text = "Gama_E";
            this.popButton_GammaE.ToolTipText = null;
            this.popButton_GammaE.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaE.UseVisualStyleBackColor = true;
            this.popButton_GammaE.Click += new System.EventHandler(this.popButton_Gamma5_Click);
            this.popButton_GammaE.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_GammaA
            // 
            this.popButton_GammaA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaA.BackgroundImage")));
            this.popButton_GammaA.BorderLineWidth = 4;
            this.popButton_GammaA.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaA.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaA.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaA.FlatAppearance.BorderSize = 0;
            this.popButton_GammaA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaA.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaA.Location = new System.Drawing.Point(14, 356);
            this.popButton_GammaA.Name = "popButton_GammaA";
            this.popButton_GammaA.Size = new System.Drawing.Size(100, 30);
            this.popButton_GammaA.TabIndex = 475;
            this.popButton_GammaA.TabStop = false;
            this.popButton_GammaA.Text = "Gama_A";
            this.popButton_GammaA.ToolTipText = null;
            this.popButton_GammaA.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaA.UseVisualStyleBackColor = true;
            this.popButton_GammaA.Click += new System.EventHandler(this.popButton_Gamma1_Click);
            this.popButton_GammaA.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // popButton_GammaD
            // 
            this.popButton_GammaD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_GammaD.BackgroundImage")));
            this.popButton_GammaD.BorderLineWidth = 4;
            this.popButton_GammaD.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.SunkenIn;
            this.popButton_GammaD.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaD.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_GammaD.FlatAppearance.BorderSize = 0;
            this.popButton_GammaD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_GammaD.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_GammaD.Location = new System.Drawing.Point(332, 356);
            this.popButton_GammaD.Name = "popButton_GammaD";
            this.popButton_GammaD.Size = new System.Drawing.Size(100, 30);
            this.popButton_GammaD.TabIndex = 473;
            this.popButton_GammaD.TabStop = false;
            this.popButton_GammaD.Text = "Gama_D";
            this.popButton_GammaD.ToolTipText = null;
            this.popButton_GammaD.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_GammaD.UseVisualStyleBackColor = true;
            this.popButton_GammaD.Click += new System.EventHandler(this.popButton_Gamma4_Click);
            this.popButton_GammaD.MouseHover += new System.EventHandler(this.popButton_Gamma_MouseMouseHover);
            // 
            // checkBox_liangduq
            // 
            this.checkBox_liangduq.AutoEllipsis = true;
            this.checkBox_liangduq.Location = new System.Drawing.Point(245, 246);
            this.checkBox_liangduq.Name = "checkBox_liangduq";
            this.checkBox_liangduq.Size = new System.Drawing.Size(72, 16);
            this.checkBox_liangduq.TabIndex = 297;
            this.checkBox_liangduq.UseVisualStyleBackColor = true;
            this.checkBox_liangduq.CheckedChanged += new System.EventHandler(this.checkBox_liangduq_CheckedChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Location = new System.Drawing.Point(153, 242);
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown1.TabIndex = 295;
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_RightEdit
            // 
            this.label_RightEdit.AutoEllipsis = true;
            this.label_RightEdit.Location = new System.Drawing.Point(9, 245);
            this.label_RightEdit.Name = "label_RightEdit";
            this.label_RightEdit.Size = new System.Drawing.Size(139, 20);
            this.label_RightEdit.TabIndex = 296;
            this.label_RightEdit.Text = "亮度调整：";
            // 
            // checkBox_StandbyEnergyConservation
            // 
            this.checkBox_StandbyEnergyConservation.AutoEllipsis = true;
            this.checkBox_StandbyEnergyConservation.Location = new System.Drawing.Point(153, 315);
            this.checkBox_StandbyEnergyConservation.Name = "checkBox_StandbyEnergyConservation";
            this.checkBox_StandbyEnergyConservation.Size = new System.Drawing.Size(96, 16);
            this.checkBox_StandbyEnergyConservation.TabIndex = 294;
            this.checkBox_StandbyEnergyConservation.Text = "待机模式";
            this.checkBox_StandbyEnergyConservation.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BLowGrayUniformity
            // 
            this.numericUpDown_BLowGrayUniformity.Location = new System.Drawing.Point(453, 79);
            this.numericUpDown_BLowGrayUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowGrayUniformity.Name = "numericUpDown_BLowGrayUniformity";
            this.numericUpDown_BLowGrayUniformity.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BLowGrayUniformity.TabIndex = 293;
            this.numericUpDown_BLowGrayUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayUniformity
            // 
            this.numericUpDown_GLowGrayUniformity.Location = new System.Drawing.Point(301, 81);
            this.numericUpDown_GLowGrayUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowGrayUniformity.Name = "numericUpDown_GLowGrayUniformity";
            this.numericUpDown_GLowGrayUniformity.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GLowGrayUniformity.TabIndex = 292;
            this.numericUpDown_GLowGrayUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BCrossBoardOptimization
            // 
            this.numericUpDown_BCrossBoardOptimization.Location = new System.Drawing.Point(453, 162);
            this.numericUpDown_BCrossBoardOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCrossBoardOptimization.Name = "numericUpDown_BCrossBoardOptimization";
            this.numericUpDown_BCrossBoardOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BCrossBoardOptimization.TabIndex = 290;
            this.numericUpDown_BCrossBoardOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCrossBoardOptimization
            // 
            this.numericUpDown_GCrossBoardOptimization.Location = new System.Drawing.Point(301, 162);
            this.numericUpDown_GCrossBoardOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCrossBoardOptimization.Name = "numericUpDown_GCrossBoardOptimization";
            this.numericUpDown_GCrossBoardOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GCrossBoardOptimization.TabIndex = 289;
            this.numericUpDown_GCrossBoardOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCrossBoardOptimization
            // 
            this.numericUpDown_RCrossBoardOptimization.Location = new System.Drawing.Point(153, 162);
            this.numericUpDown_RCrossBoardOptimization.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCrossBoardOptimization.Name = "numericUpDown_RCrossBoardOptimization";
            this.numericUpDown_RCrossBoardOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCrossBoardOptimization.TabIndex = 288;
            this.numericUpDown_RCrossBoardOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CrossBoardOptimization
            // 
            this.label_CrossBoardOptimization.AutoEllipsis = true;
            this.label_CrossBoardOptimization.Location = new System.Drawing.Point(9, 162);
            this.label_CrossBoardOptimization.Name = "label_CrossBoardOptimization";
            this.label_CrossBoardOptimization.Size = new System.Drawing.Size(139, 20);
            this.label_CrossBoardOptimization.TabIndex = 291;
            this.label_CrossBoardOptimization.Text = "跨板优化";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(153, 269);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(11, 398);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(604, 146);
            this.uC_ChipCurrentGain1.TabIndex = 287;
            // 
            // numericUpDown_BLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_BLowGrayTransverseStriationImprove.Location = new System.Drawing.Point(453, 135);
            this.numericUpDown_BLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowGrayTransverseStriationImprove.Name = "numericUpDown_BLowGrayTransverseStriationImprove";
            this.numericUpDown_BLowGrayTransverseStriationImprove.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BLowGrayTransverseStriationImprove.TabIndex = 258;
            this.numericUpDown_BLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayCompensationOne
            // 
            this.numericUpDown_BLowGrayCompensationOne.Location = new System.Drawing.Point(453, 108);
            this.numericUpDown_BLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationOne.Name = "numericUpDown_BLowGrayCompensationOne";
            this.numericUpDown_BLowGrayCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BLowGrayCompensationOne.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BEliminateCharactersGhostLevel
            // 
            this.numericUpDown_BEliminateCharactersGhostLevel.Location = new System.Drawing.Point(453, 54);
            this.numericUpDown_BEliminateCharactersGhostLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BEliminateCharactersGhostLevel.Name = "numericUpDown_BEliminateCharactersGhostLevel";
            this.numericUpDown_BEliminateCharactersGhostLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BEliminateCharactersGhostLevel.TabIndex = 258;
            this.numericUpDown_BEliminateCharactersGhostLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BEliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Location = new System.Drawing.Point(453, 189);
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Name = "numericUpDown_BEliminateOpenCircuitCrossLevel";
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.TabIndex = 258;
            this.numericUpDown_BEliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BEliminateGhostLevel
            // 
            this.numericUpDown_BEliminateGhostLevel.Location = new System.Drawing.Point(453, 27);
            this.numericUpDown_BEliminateGhostLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BEliminateGhostLevel.Name = "numericUpDown_BEliminateGhostLevel";
            this.numericUpDown_BEliminateGhostLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BEliminateGhostLevel.TabIndex = 258;
            this.numericUpDown_BEliminateGhostLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_GLowGrayTransverseStriationImprove.Location = new System.Drawing.Point(301, 135);
            this.numericUpDown_GLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowGrayTransverseStriationImprove.Name = "numericUpDown_GLowGrayTransverseStriationImprove";
            this.numericUpDown_GLowGrayTransverseStriationImprove.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GLowGrayTransverseStriationImprove.TabIndex = 257;
            this.numericUpDown_GLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompensationOne
            // 
            this.numericUpDown_GLowGrayCompensationOne.Location = new System.Drawing.Point(301, 108);
            this.numericUpDown_GLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationOne.Name = "numericUpDown_GLowGrayCompensationOne";
            this.numericUpDown_GLowGrayCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GLowGrayCompensationOne.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GEliminateCharactersGhostLevel
            // 
            this.numericUpDown_GEliminateCharactersGhostLevel.Location = new System.Drawing.Point(301, 54);
            this.numericUpDown_GEliminateCharactersGhostLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GEliminateCharactersGhostLevel.Name = "numericUpDown_GEliminateCharactersGhostLevel";
            this.numericUpDown_GEliminateCharactersGhostLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GEliminateCharactersGhostLevel.TabIndex = 257;
            this.numericUpDown_GEliminateCharactersGhostLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GEliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Location = new System.Drawing.Point(301, 192);
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Name = "numericUpDown_GEliminateOpenCircuitCrossLevel";
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.TabIndex = 257;
            this.numericUpDown_GEliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GEliminateGhostLevel
            // 
            this.numericUpDown_GEliminateGhostLevel.Location = new System.Drawing.Point(301, 27);
            this.numericUpDown_GEliminateGhostLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GEliminateGhostLevel.Name = "numericUpDown_GEliminateGhostLevel";
            this.numericUpDown_GEliminateGhostLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GEliminateGhostLevel.TabIndex = 257;
            this.numericUpDown_GEliminateGhostLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CurrentDetectLevel
            // 
            this.numericUpDown_CurrentDetectLevel.Location = new System.Drawing.Point(153, 216);
            this.numericUpDown_CurrentDetectLevel.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentDetectLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentDetectLevel.Name = "numericUpDown_CurrentDetectLevel";
            this.numericUpDown_CurrentDetectLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentDetectLevel.TabIndex = 200;
            this.numericUpDown_CurrentDetectLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayUniformity
            // 
            this.numericUpDown_RLowGrayUniformity.Location = new System.Drawing.Point(153, 81);
            this.numericUpDown_RLowGrayUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowGrayUniformity.Name = "numericUpDown_RLowGrayUniformity";
            this.numericUpDown_RLowGrayUniformity.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayUniformity.TabIndex = 200;
            this.numericUpDown_RLowGrayUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayTransverseStriationImprove
            // 
            this.numericUpDown_RLowGrayTransverseStriationImprove.Location = new System.Drawing.Point(153, 135);
            this.numericUpDown_RLowGrayTransverseStriationImprove.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowGrayTransverseStriationImprove.Name = "numericUpDown_RLowGrayTransverseStriationImprove";
            this.numericUpDown_RLowGrayTransverseStriationImprove.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayTransverseStriationImprove.TabIndex = 200;
            this.numericUpDown_RLowGrayTransverseStriationImprove.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompensationOne
            // 
            this.numericUpDown_RLowGrayCompensationOne.Location = new System.Drawing.Point(153, 108);
            this.numericUpDown_RLowGrayCompensationOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationOne.Name = "numericUpDown_RLowGrayCompensationOne";
            this.numericUpDown_RLowGrayCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationOne.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_REliminateOpenCircuitCrossLevel
            // 
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Location = new System.Drawing.Point(153, 189);
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Name = "numericUpDown_REliminateOpenCircuitCrossLevel";
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateOpenCircuitCrossLevel.TabIndex = 200;
            this.numericUpDown_REliminateOpenCircuitCrossLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_REliminateCharactersGhostLevel
            // 
            this.numericUpDown_REliminateCharactersGhostLevel.Location = new System.Drawing.Point(153, 54);
            this.numericUpDown_REliminateCharactersGhostLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_REliminateCharactersGhostLevel.Name = "numericUpDown_REliminateCharactersGhostLevel";
            this.numericUpDown_REliminateCharactersGhostLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateCharactersGhostLevel.TabIndex = 200;
            this.numericUpDown_REliminateCharactersGhostLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_REliminateGhostLevel
            // 
            this.numericUpDown_REliminateGhostLevel.Location = new System.Drawing.Point(153, 27);
            this.numericUpDown_REliminateGhostLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_REliminateGhostLevel.Name = "numericUpDown_REliminateGhostLevel";
            this.numericUpDown_REliminateGhostLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateGhostLevel.TabIndex = 200;
            this.numericUpDown_REliminateGhostLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BadPointClear
            // 
            this.checkBox_BadPointClear.AutoEllipsis = true;
            this.checkBox_BadPointClear.Location = new System.Drawing.Point(12, 275);
            this.checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            this.checkBox_BadPointClear.Size = new System.Drawing.Size(84, 16);
            this.checkBox_BadPointClear.TabIndex = 272;
            this.checkBox_BadPointClear.Text = "去除坏点";
            this.checkBox_BadPointClear.UseVisualStyleBackColor = true;
            this.checkBox_BadPointClear.Click += new System.EventHandler(this.checkBox_RemoveBadPointsEnable_Click);
            // 
            // checkBox_TakePhotosOptimization
            // 
            this.checkBox_TakePhotosOptimization.AutoEllipsis = true;
            this.checkBox_TakePhotosOptimization.Location = new System.Drawing.Point(279, 315);
            this.checkBox_TakePhotosOptimization.Name = "checkBox_TakePhotosOptimization";
            this.checkBox_TakePhotosOptimization.Size = new System.Drawing.Size(72, 16);
            this.checkBox_TakePhotosOptimization.TabIndex = 272;
            this.checkBox_TakePhotosOptimization.Text = "拍照优化";
            this.checkBox_TakePhotosOptimization.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(12, 315);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(106, 16);
            this.label_DynamicEnergySavingEn.TabIndex = 272;
            this.label_DynamicEnergySavingEn.Text = "动态节能";
            this.label_DynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_CurrentRating
            // 
            this.label_CurrentRating.AutoEllipsis = true;
            this.label_CurrentRating.Location = new System.Drawing.Point(9, 218);
            this.label_CurrentRating.Name = "label_CurrentRating";
            this.label_CurrentRating.Size = new System.Drawing.Size(139, 20);
            this.label_CurrentRating.TabIndex = 278;
            this.label_CurrentRating.Text = "电流检测等级：";
            // 
            // label_Resistance
            // 
            this.label_Resistance.AutoEllipsis = true;
            this.label_Resistance.Location = new System.Drawing.Point(9, 81);
            this.label_Resistance.Name = "label_Resistance";
            this.label_Resistance.Size = new System.Drawing.Size(139, 20);
            this.label_Resistance.TabIndex = 278;
            this.label_Resistance.Text = "低灰均匀性";
            // 
            // label_LowGrayHorizontalStripesImproved
            // 
            this.label_LowGrayHorizontalStripesImproved.AutoEllipsis = true;
            this.label_LowGrayHorizontalStripesImproved.Location = new System.Drawing.Point(9, 135);
            this.label_LowGrayHorizontalStripesImproved.Name = "label_LowGrayHorizontalStripesImproved";
            this.label_LowGrayHorizontalStripesImproved.Size = new System.Drawing.Size(139, 20);
            this.label_LowGrayHorizontalStripesImproved.TabIndex = 278;
            this.label_LowGrayHorizontalStripesImproved.Text = "低灰横条纹改善";
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(9, 108);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshCompensationOne.TabIndex = 278;
            this.label_LowAshCompensationOne.Text = "低灰补偿1";
            // 
            // label_EliminateOpenCrossGrade
            // 
            this.label_EliminateOpenCrossGrade.AutoEllipsis = true;
            this.label_EliminateOpenCrossGrade.Location = new System.Drawing.Point(9, 189);
            this.label_EliminateOpenCrossGrade.Name = "label_EliminateOpenCrossGrade";
            this.label_EliminateOpenCrossGrade.Size = new System.Drawing.Size(127, 20);
            this.label_EliminateOpenCrossGrade.TabIndex = 278;
            this.label_EliminateOpenCrossGrade.Text = "消开路十字架等级：";
            // 
            // label_EliminateCharactersGhostLevel
            // 
            this.label_EliminateCharactersGhostLevel.AutoEllipsis = true;
            this.label_EliminateCharactersGhostLevel.Location = new System.Drawing.Point(9, 54);
            this.label_EliminateCharactersGhostLevel.Name = "label_EliminateCharactersGhostLevel";
            this.label_EliminateCharactersGhostLevel.Size = new System.Drawing.Size(127, 20);
            this.label_EliminateCharactersGhostLevel.TabIndex = 278;
            this.label_EliminateCharactersGhostLevel.Text = "消影文字鬼影等级";
            // 
            // groupBox_WhiteBalance
            // 
            this.groupBox_WhiteBalance.AutoEllipsis = true;
            this.groupBox_WhiteBalance.Location = new System.Drawing.Point(9, 27);
            this.groupBox_WhiteBalance.Name = "groupBox_WhiteBalance";
            this.groupBox_WhiteBalance.Size = new System.Drawing.Size(127, 20);
            this.groupBox_WhiteBalance.TabIndex = 278;
            this.groupBox_WhiteBalance.Text = "消影等级";
            // 
            // CrystalButton_DefaultTwo
            // 
            this.CrystalButton_DefaultTwo.AutoEllipsis = true;
            this.CrystalButton_DefaultTwo.BackColor = System.Drawing.Color.DodgerBlue;
            this.CrystalButton_DefaultTwo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.CrystalButton_DefaultTwo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.CrystalButton_DefaultTwo.ButtonClickColor = System.Drawing.Color.Green;
            this.CrystalButton_DefaultTwo.ButtonCornorRadius = 5;
            this.CrystalButton_DefaultTwo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.CrystalButton_DefaultTwo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.CrystalButton_DefaultTwo.ForeColor = System.Drawing.Color.Black;
            this.CrystalButton_DefaultTwo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CrystalButton_DefaultTwo.IsButtonFoucs = false;
            this.CrystalButton_DefaultTwo.Location = new System.Drawing.Point(347, 573);
            this.CrystalButton_DefaultTwo.Name = "CrystalButton_DefaultTwo";
            this.CrystalButton_DefaultTwo.Size = new System.Drawing.Size(112, 28);
            this.CrystalButton_DefaultTwo.TabIndex = 295;
            this.CrystalButton_DefaultTwo.Text = "默认参数2";
            this.CrystalButton_DefaultTwo.Transparency = 50;
            this.CrystalButton_DefaultTwo.UseVisualStyleBackColor = false;
            this.CrystalButton_DefaultTwo.Click += new System.EventHandler(this.CrystalButton_DefaultTwo_Click);
            // 
            // CrystalButton_DefaultOne
            // 
            this.CrystalButton_DefaultOne.AutoEllipsis = true;
            this.CrystalButton_DefaultOne.BackColor = System.Drawing.Color.DodgerBlue;
            this.CrystalButton_DefaultOne.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.CrystalButton_DefaultOne.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.CrystalButton_DefaultOne.ButtonClickColor = System.Drawing.Color.Green;
            this.CrystalButton_DefaultOne.ButtonCornorRadius = 5;
            this.CrystalButton_DefaultOne.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.CrystalButton_DefaultOne.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.CrystalButton_DefaultOne.ForeColor = System.Drawing.Color.Black;
            this.CrystalButton_DefaultOne.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CrystalButton_DefaultOne.IsButtonFoucs = false;
            this.CrystalButton_DefaultOne.Location = new System.Drawing.Point(178, 573);
            this.CrystalButton_DefaultOne.Name = "CrystalButton_DefaultOne";
            this.CrystalButton_DefaultOne.Size = new System.Drawing.Size(112, 28);
            this.CrystalButton_DefaultOne.TabIndex = 294;
            this.CrystalButton_DefaultOne.Text = "默认参数1";
            this.CrystalButton_DefaultOne.Transparency = 50;
            this.CrystalButton_DefaultOne.UseVisualStyleBackColor = false;
            this.CrystalButton_DefaultOne.Click += new System.EventHandler(this.CrystalButton_DefaultOne_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(516, 573);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(9, 573);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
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
            this.dataGridView_RegistorList.RowHeadersWidth = 51;
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_SM16169SHExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.CrystalButton_DefaultTwo);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.CrystalButton_DefaultOne);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_SM16169SHExtend";
            this.Size = new System.Drawing.Size(1294, 612);
            this.Load += new System.EventHandler(this.UC_SM16169SHExtend_Load);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossBoardOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossBoardOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossBoardOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateCharactersGhostLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateOpenCircuitCrossLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateGhostLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateCharactersGhostLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateOpenCircuitCrossLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateGhostLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentDetectLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateOpenCircuitCrossLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateCharactersGhostLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateGhostLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label groupBox_WhiteBalance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateGhostLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateGhostLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateGhostLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateCharactersGhostLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateCharactersGhostLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateCharactersGhostLevel;
        private System.Windows.Forms.Label label_EliminateCharactersGhostLevel;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.CheckBox checkBox_BadPointClear;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayTransverseStriationImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayTransverseStriationImprove;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayTransverseStriationImprove;
        private System.Windows.Forms.Label label_LowGrayHorizontalStripesImproved;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateOpenCircuitCrossLevel;
        private System.Windows.Forms.Label label_EliminateOpenCrossGrade;
        private System.Windows.Forms.CheckBox checkBox_TakePhotosOptimization;
        private System.Windows.Forms.CheckBox label_DynamicEnergySavingEn;
        private System.Windows.Forms.Label label_Resistance;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentDetectLevel;
        private System.Windows.Forms.Label label_CurrentRating;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossBoardOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossBoardOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossBoardOptimization;
        private System.Windows.Forms.Label label_CrossBoardOptimization;
        private Nova.Control.CrystalButton CrystalButton_DefaultTwo;
        private Nova.Control.CrystalButton CrystalButton_DefaultOne;
        private System.Windows.Forms.CheckBox checkBox_StandbyEnergyConservation;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label_RightEdit;
        private System.Windows.Forms.CheckBox checkBox_liangduq;
        private Nova.Control.Button.PopButton popButton_GammaC;
        private Nova.Control.Button.PopButton popButton_GammaB;
        private Nova.Control.Button.PopButton popButton_GammaE;
        private Nova.Control.Button.PopButton popButton_GammaA;
        private Nova.Control.Button.PopButton popButton_GammaD;
        private Nova.Control.Button.PopButton popButton_SelfTest;
    }
}
