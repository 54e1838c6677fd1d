namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_MBI5850BExtend
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.labelR = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_GradualTransitionOptimizationLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimizationLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimizationLevelR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination1G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination1R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination2B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination2G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination2R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NoGhostElimination3R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GhostEliminationLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GhostEliminationLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GhostEliminationLevelR = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensation = new System.Windows.Forms.Label();
            this.label_label_NoGhostElimination3 = new System.Windows.Forms.Label();
            this.label_NoGhostElimination2 = new System.Windows.Forms.Label();
            this.label_NoGhostElimination1 = new System.Windows.Forms.Label();
            this.label_GradualTransitionOptimizationLevel = new System.Windows.Forms.Label();
            this.label_GhostEliminationLevelInShow = new System.Windows.Forms.Label();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.numericUpDown_SwapErrorPointR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SwapErrorPointG = new System.Windows.Forms.NumericUpDown();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.numericUpDown_SwapErrorPointB = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_CustomScan = new Nova.Control.CrystalButton();
            this.numericUpDown_HighContrastInterferenceB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HighContrastInterferenceG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HighContrastInterferenceR = new System.Windows.Forms.NumericUpDown();
            this.label_HighContrastInterference = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination1R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination2G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination2R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostEliminationLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostEliminationLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostEliminationLevelR)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighContrastInterferenceB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighContrastInterferenceG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighContrastInterferenceR)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(687, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(672, 529);
            this.panel_Expert.TabIndex = 102;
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(672, 529);
            this.dataGridView_RegistorList.TabIndex = 286;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(444, 542);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 31);
            this.crystalButton_DefalutValue.TabIndex = 286;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(574, 543);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 285;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 545);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 31);
            this.crystalButton_Advance.TabIndex = 284;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(228, 9);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 562;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top)));
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(384, 9);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(29, 25);
            this.labelG.TabIndex = 563;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelB
            // 
            this.labelB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top)));
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(544, 9);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 564;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_HighContrastInterferenceB);
            this.panel_Normal.Controls.Add(this.numericUpDown_HighContrastInterferenceG);
            this.panel_Normal.Controls.Add(this.numericUpDown_HighContrastInterferenceR);
            this.panel_Normal.Controls.Add(this.label_HighContrastInterference);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimizationLevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimizationLevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradualTransitionOptimizationLevelR);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination1B);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination1G);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination1R);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination2B);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination2G);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination2R);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_NoGhostElimination3R);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshCompensationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshCompensationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshCompensationR);
            this.panel_Normal.Controls.Add(this.numericUpDown_GhostEliminationLevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GhostEliminationLevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GhostEliminationLevelR);
            this.panel_Normal.Controls.Add(this.label_LowAshCompensation);
            this.panel_Normal.Controls.Add(this.label_label_NoGhostElimination3);
            this.panel_Normal.Controls.Add(this.label_NoGhostElimination2);
            this.panel_Normal.Controls.Add(this.label_NoGhostElimination1);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimizationLevel);
            this.panel_Normal.Controls.Add(this.label_GhostEliminationLevelInShow);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(672, 529);
            this.panel_Normal.TabIndex = 101;
            // 
            // numericUpDown_GradualTransitionOptimizationLevelB
            // 
            this.numericUpDown_GradualTransitionOptimizationLevelB.Location = new System.Drawing.Point(521, 73);
            this.numericUpDown_GradualTransitionOptimizationLevelB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GradualTransitionOptimizationLevelB.Name = "numericUpDown_GradualTransitionOptimizationLevelB";
            this.numericUpDown_GradualTransitionOptimizationLevelB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GradualTransitionOptimizationLevelB.TabIndex = 651;
            // 
            // numericUpDown_GradualTransitionOptimizationLevelG
            // 
            this.numericUpDown_GradualTransitionOptimizationLevelG.Location = new System.Drawing.Point(362, 73);
            this.numericUpDown_GradualTransitionOptimizationLevelG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GradualTransitionOptimizationLevelG.Name = "numericUpDown_GradualTransitionOptimizationLevelG";
            this.numericUpDown_GradualTransitionOptimizationLevelG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GradualTransitionOptimizationLevelG.TabIndex = 650;
            // 
            // numericUpDown_GradualTransitionOptimizationLevelR
            // 
            this.numericUpDown_GradualTransitionOptimizationLevelR.Location = new System.Drawing.Point(207, 73);
            this.numericUpDown_GradualTransitionOptimizationLevelR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GradualTransitionOptimizationLevelR.Name = "numericUpDown_GradualTransitionOptimizationLevelR";
            this.numericUpDown_GradualTransitionOptimizationLevelR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GradualTransitionOptimizationLevelR.TabIndex = 649;
            // 
            // numericUpDown_NoGhostElimination1B
            // 
            this.numericUpDown_NoGhostElimination1B.Location = new System.Drawing.Point(521, 105);
            this.numericUpDown_NoGhostElimination1B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination1B.Name = "numericUpDown_NoGhostElimination1B";
            this.numericUpDown_NoGhostElimination1B.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination1B.TabIndex = 648;
            // 
            // numericUpDown_NoGhostElimination1G
            // 
            this.numericUpDown_NoGhostElimination1G.Location = new System.Drawing.Point(362, 105);
            this.numericUpDown_NoGhostElimination1G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination1G.Name = "numericUpDown_NoGhostElimination1G";
            this.numericUpDown_NoGhostElimination1G.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination1G.TabIndex = 647;
            // 
            // numericUpDown_NoGhostElimination1R
            // 
            this.numericUpDown_NoGhostElimination1R.Location = new System.Drawing.Point(207, 105);
            this.numericUpDown_NoGhostElimination1R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination1R.Name = "numericUpDown_NoGhostElimination1R";
            this.numericUpDown_NoGhostElimination1R.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination1R.TabIndex = 646;
            // 
            // numericUpDown_NoGhostElimination2B
            // 
            this.numericUpDown_NoGhostElimination2B.Location = new System.Drawing.Point(521, 137);
            this.numericUpDown_NoGhostElimination2B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination2B.Name = "numericUpDown_NoGhostElimination2B";
            this.numericUpDown_NoGhostElimination2B.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination2B.TabIndex = 645;
            // 
            // numericUpDown_NoGhostElimination2G
            // 
            this.numericUpDown_NoGhostElimination2G.Location = new System.Drawing.Point(362, 137);
            this.numericUpDown_NoGhostElimination2G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination2G.Name = "numericUpDown_NoGhostElimination2G";
            this.numericUpDown_NoGhostElimination2G.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination2G.TabIndex = 644;
            // 
            // numericUpDown_NoGhostElimination2R
            // 
            this.numericUpDown_NoGhostElimination2R.Location = new System.Drawing.Point(207, 137);
            this.numericUpDown_NoGhostElimination2R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination2R.Name = "numericUpDown_NoGhostElimination2R";
            this.numericUpDown_NoGhostElimination2R.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination2R.TabIndex = 643;
            // 
            // numericUpDown_NoGhostElimination3B
            // 
            this.numericUpDown_NoGhostElimination3B.Location = new System.Drawing.Point(521, 169);
            this.numericUpDown_NoGhostElimination3B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination3B.Name = "numericUpDown_NoGhostElimination3B";
            this.numericUpDown_NoGhostElimination3B.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination3B.TabIndex = 642;
            // 
            // numericUpDown_NoGhostElimination3G
            // 
            this.numericUpDown_NoGhostElimination3G.Location = new System.Drawing.Point(362, 169);
            this.numericUpDown_NoGhostElimination3G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination3G.Name = "numericUpDown_NoGhostElimination3G";
            this.numericUpDown_NoGhostElimination3G.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination3G.TabIndex = 641;
            // 
            // numericUpDown_NoGhostElimination3R
            // 
            this.numericUpDown_NoGhostElimination3R.Location = new System.Drawing.Point(207, 169);
            this.numericUpDown_NoGhostElimination3R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_NoGhostElimination3R.Name = "numericUpDown_NoGhostElimination3R";
            this.numericUpDown_NoGhostElimination3R.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_NoGhostElimination3R.TabIndex = 640;
            // 
            // numericUpDown_LowAshCompensationB
            // 
            this.numericUpDown_LowAshCompensationB.Location = new System.Drawing.Point(521, 201);
            this.numericUpDown_LowAshCompensationB.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationB.Name = "numericUpDown_LowAshCompensationB";
            this.numericUpDown_LowAshCompensationB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowAshCompensationB.TabIndex = 639;
            // 
            // numericUpDown_LowAshCompensationG
            // 
            this.numericUpDown_LowAshCompensationG.Location = new System.Drawing.Point(362, 201);
            this.numericUpDown_LowAshCompensationG.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationG.Name = "numericUpDown_LowAshCompensationG";
            this.numericUpDown_LowAshCompensationG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowAshCompensationG.TabIndex = 638;
            // 
            // numericUpDown_LowAshCompensationR
            // 
            this.numericUpDown_LowAshCompensationR.Location = new System.Drawing.Point(207, 201);
            this.numericUpDown_LowAshCompensationR.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationR.Name = "numericUpDown_LowAshCompensationR";
            this.numericUpDown_LowAshCompensationR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowAshCompensationR.TabIndex = 637;
            // 
            // numericUpDown_GhostEliminationLevelB
            // 
            this.numericUpDown_GhostEliminationLevelB.Location = new System.Drawing.Point(521, 41);
            this.numericUpDown_GhostEliminationLevelB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GhostEliminationLevelB.Name = "numericUpDown_GhostEliminationLevelB";
            this.numericUpDown_GhostEliminationLevelB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GhostEliminationLevelB.TabIndex = 635;
            // 
            // numericUpDown_GhostEliminationLevelG
            // 
            this.numericUpDown_GhostEliminationLevelG.Location = new System.Drawing.Point(362, 41);
            this.numericUpDown_GhostEliminationLevelG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GhostEliminationLevelG.Name = "numericUpDown_GhostEliminationLevelG";
            this.numericUpDown_GhostEliminationLevelG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GhostEliminationLevelG.TabIndex = 634;
            // 
            // numericUpDown_GhostEliminationLevelR
            // 
            this.numericUpDown_GhostEliminationLevelR.Location = new System.Drawing.Point(207, 41);
            this.numericUpDown_GhostEliminationLevelR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GhostEliminationLevelR.Name = "numericUpDown_GhostEliminationLevelR";
            this.numericUpDown_GhostEliminationLevelR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GhostEliminationLevelR.TabIndex = 633;
            // 
            // label_LowAshCompensation
            // 
            this.label_LowAshCompensation.AutoEllipsis = true;
            this.label_LowAshCompensation.Location = new System.Drawing.Point(12, 201);
            this.label_LowAshCompensation.Name = "label_LowAshCompensation";
            this.label_LowAshCompensation.Size = new System.Drawing.Size(186, 18);
            this.label_LowAshCompensation.TabIndex = 632;
            this.label_LowAshCompensation.Text = "低灰补偿位设定：";
            this.label_LowAshCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_label_NoGhostElimination3
            // 
            this.label_label_NoGhostElimination3.AutoEllipsis = true;
            this.label_label_NoGhostElimination3.Location = new System.Drawing.Point(12, 169);
            this.label_label_NoGhostElimination3.Name = "label_label_NoGhostElimination3";
            this.label_label_NoGhostElimination3.Size = new System.Drawing.Size(186, 18);
            this.label_label_NoGhostElimination3.TabIndex = 631;
            this.label_label_NoGhostElimination3.Text = "不显示消鬼影档位设定3：";
            this.label_label_NoGhostElimination3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NoGhostElimination2
            // 
            this.label_NoGhostElimination2.AutoEllipsis = true;
            this.label_NoGhostElimination2.Location = new System.Drawing.Point(12, 137);
            this.label_NoGhostElimination2.Name = "label_NoGhostElimination2";
            this.label_NoGhostElimination2.Size = new System.Drawing.Size(186, 18);
            this.label_NoGhostElimination2.TabIndex = 630;
            this.label_NoGhostElimination2.Text = "不显示消鬼影档位设定2：";
            this.label_NoGhostElimination2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NoGhostElimination1
            // 
            this.label_NoGhostElimination1.AutoEllipsis = true;
            this.label_NoGhostElimination1.Location = new System.Drawing.Point(12, 105);
            this.label_NoGhostElimination1.Name = "label_NoGhostElimination1";
            this.label_NoGhostElimination1.Size = new System.Drawing.Size(186, 18);
            this.label_NoGhostElimination1.TabIndex = 629;
            this.label_NoGhostElimination1.Text = "不显示消鬼影档位设定1：";
            this.label_NoGhostElimination1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GradualTransitionOptimizationLevel
            // 
            this.label_GradualTransitionOptimizationLevel.AutoEllipsis = true;
            this.label_GradualTransitionOptimizationLevel.Location = new System.Drawing.Point(12, 73);
            this.label_GradualTransitionOptimizationLevel.Name = "label_GradualTransitionOptimizationLevel";
            this.label_GradualTransitionOptimizationLevel.Size = new System.Drawing.Size(186, 18);
            this.label_GradualTransitionOptimizationLevel.TabIndex = 628;
            this.label_GradualTransitionOptimizationLevel.Text = "显示中渐变过渡优化档位设定：";
            this.label_GradualTransitionOptimizationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GhostEliminationLevelInShow
            // 
            this.label_GhostEliminationLevelInShow.AutoEllipsis = true;
            this.label_GhostEliminationLevelInShow.Location = new System.Drawing.Point(12, 41);
            this.label_GhostEliminationLevelInShow.Name = "label_GhostEliminationLevelInShow";
            this.label_GhostEliminationLevelInShow.Size = new System.Drawing.Size(186, 18);
            this.label_GhostEliminationLevelInShow.TabIndex = 627;
            this.label_GhostEliminationLevelInShow.Text = "显示中消鬼影档位设定：";
            this.label_GhostEliminationLevelInShow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.groupBox_SerCong.Controls.Add(this.groupBox5);
            this.groupBox_SerCong.Location = new System.Drawing.Point(14, 255);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(624, 130);
            this.groupBox_SerCong.TabIndex = 626;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(224, 18);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "十字架消除";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton1_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(380, 22);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(217, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.AutoEllipsis = true;
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(21, 22);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(190, 20);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 0;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用十字架消除";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.CheckedChanged += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_chainRed);
            this.groupBox5.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox5.Controls.Add(this.numericUpDown_SwapErrorPointR);
            this.groupBox5.Controls.Add(this.numericUpDown_SwapErrorPointG);
            this.groupBox5.Controls.Add(this.label_chainGreen);
            this.groupBox5.Controls.Add(this.numericUpDown_SwapErrorPointB);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.label_chainBue);
            this.groupBox5.Location = new System.Drawing.Point(10, 51);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(601, 73);
            this.groupBox5.TabIndex = 62;
            this.groupBox5.TabStop = false;
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(165, 13);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(93, 20);
            this.label_chainRed.TabIndex = 206;
            this.label_chainRed.Text = "红芯片";
            this.label_chainRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(13, 43);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(109, 21);
            this.label_SwapErrorPoint.TabIndex = 174;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            // 
            // numericUpDown_SwapErrorPointR
            // 
            this.numericUpDown_SwapErrorPointR.Location = new System.Drawing.Point(164, 41);
            this.numericUpDown_SwapErrorPointR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_SwapErrorPointR.Name = "numericUpDown_SwapErrorPointR";
            this.numericUpDown_SwapErrorPointR.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_SwapErrorPointR.TabIndex = 202;
            this.numericUpDown_SwapErrorPointR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_SwapErrorPointG
            // 
            this.numericUpDown_SwapErrorPointG.Location = new System.Drawing.Point(294, 41);
            this.numericUpDown_SwapErrorPointG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_SwapErrorPointG.Name = "numericUpDown_SwapErrorPointG";
            this.numericUpDown_SwapErrorPointG.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_SwapErrorPointG.TabIndex = 202;
            this.numericUpDown_SwapErrorPointG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(279, 13);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(93, 20);
            this.label_chainGreen.TabIndex = 207;
            this.label_chainGreen.Text = "绿芯片";
            this.label_chainGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_SwapErrorPointB
            // 
            this.numericUpDown_SwapErrorPointB.Location = new System.Drawing.Point(414, 40);
            this.numericUpDown_SwapErrorPointB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_SwapErrorPointB.Name = "numericUpDown_SwapErrorPointB";
            this.numericUpDown_SwapErrorPointB.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_SwapErrorPointB.TabIndex = 202;
            this.numericUpDown_SwapErrorPointB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.Location = new System.Drawing.Point(505, 41);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 23);
            this.label37.TabIndex = 198;
            this.label37.Text = "(0-7)";
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(411, 13);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(93, 20);
            this.label_chainBue.TabIndex = 208;
            this.label_chainBue.Text = "蓝芯片";
            this.label_chainBue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(14, 377);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(624, 149);
            this.uC_ChipCurrentGain2.TabIndex = 625;
            // 
            // crystalButton_CustomScan
            // 
            this.crystalButton_CustomScan.AutoEllipsis = true;
            this.crystalButton_CustomScan.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CustomScan.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CustomScan.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CustomScan.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CustomScan.ButtonCornorRadius = 5;
            this.crystalButton_CustomScan.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CustomScan.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CustomScan.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CustomScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CustomScan.IsButtonFoucs = false;
            this.crystalButton_CustomScan.Location = new System.Drawing.Point(128, 544);
            this.crystalButton_CustomScan.Name = "crystalButton_CustomScan";
            this.crystalButton_CustomScan.Size = new System.Drawing.Size(103, 32);
            this.crystalButton_CustomScan.TabIndex = 626;
            this.crystalButton_CustomScan.Text = "自定义扫描";
            this.crystalButton_CustomScan.Transparency = 50;
            this.crystalButton_CustomScan.UseVisualStyleBackColor = false;
            this.crystalButton_CustomScan.Click += new System.EventHandler(this.crystalButton_CustomScan_Click);
            // 
            // numericUpDown_HighContrastInterferenceB
            // 
            this.numericUpDown_HighContrastInterferenceB.Location = new System.Drawing.Point(521, 230);
            this.numericUpDown_HighContrastInterferenceB.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_HighContrastInterferenceB.Name = "numericUpDown_HighContrastInterferenceB";
            this.numericUpDown_HighContrastInterferenceB.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_HighContrastInterferenceB.TabIndex = 655;
            // 
            // numericUpDown_HighContrastInterferenceG
            // 
            this.numericUpDown_HighContrastInterferenceG.Location = new System.Drawing.Point(362, 230);
            this.numericUpDown_HighContrastInterferenceG.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_HighContrastInterferenceG.Name = "numericUpDown_HighContrastInterferenceG";
            this.numericUpDown_HighContrastInterferenceG.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_HighContrastInterferenceG.TabIndex = 654;
            // 
            // numericUpDown_HighContrastInterferenceR
            // 
            this.numericUpDown_HighContrastInterferenceR.Location = new System.Drawing.Point(207, 230);
            this.numericUpDown_HighContrastInterferenceR.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_HighContrastInterferenceR.Name = "numericUpDown_HighContrastInterferenceR";
            this.numericUpDown_HighContrastInterferenceR.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_HighContrastInterferenceR.TabIndex = 653;
            // 
            // label_HighContrastInterference
            // 
            this.label_HighContrastInterference.AutoEllipsis = true;
            this.label_HighContrastInterference.Location = new System.Drawing.Point(12, 230);
            this.label_HighContrastInterference.Name = "label_HighContrastInterference";
            this.label_HighContrastInterference.Size = new System.Drawing.Size(186, 18);
            this.label_HighContrastInterference.TabIndex = 652;
            this.label_HighContrastInterference.Text = "高对比干扰消除：";
            this.label_HighContrastInterference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_MBI5850BExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_CustomScan);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_MBI5850BExtend";
            this.Size = new System.Drawing.Size(1369, 582);
            this.Load += new System.EventHandler(this.UC_MBI5850BExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination1R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination2G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination2R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NoGhostElimination3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostEliminationLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostEliminationLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostEliminationLevelR)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighContrastInterferenceB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighContrastInterferenceG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighContrastInterferenceR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelB;
        private UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        private System.Windows.Forms.Panel panel_Normal;
        private Nova.Control.CrystalButton crystalButton_CustomScan;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_SwapErrorPointR;
        private System.Windows.Forms.NumericUpDown numericUpDown_SwapErrorPointG;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_SwapErrorPointB;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.Label label_LowAshCompensation;
        private System.Windows.Forms.Label label_label_NoGhostElimination3;
        private System.Windows.Forms.Label label_NoGhostElimination2;
        private System.Windows.Forms.Label label_NoGhostElimination1;
        private System.Windows.Forms.Label label_GhostEliminationLevelInShow;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimizationLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimizationLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimizationLevelR;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination1R;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination2B;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination2G;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination2R;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_NoGhostElimination3R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationR;
        private System.Windows.Forms.NumericUpDown numericUpDown_GhostEliminationLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_GhostEliminationLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_GhostEliminationLevelR;
        private System.Windows.Forms.Label label_GradualTransitionOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_HighContrastInterferenceB;
        private System.Windows.Forms.NumericUpDown numericUpDown_HighContrastInterferenceG;
        private System.Windows.Forms.NumericUpDown numericUpDown_HighContrastInterferenceR;
        private System.Windows.Forms.Label label_HighContrastInterference;
    }
}
