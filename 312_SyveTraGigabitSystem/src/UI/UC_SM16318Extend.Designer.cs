namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SM16318Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_GainStep = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentGainGrade = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateOpenCrossGradeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EliminateOpenCrossGradeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EliminateOpenCrossGradeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GrayHomogeneity = new System.Windows.Forms.NumericUpDown();
            this.label_EnergySavingEnable = new System.Windows.Forms.Label();
            this.label_EliminateOpenCrossGrade = new System.Windows.Forms.Label();
            this.checkBox_EnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_GrayScaleUniformity = new System.Windows.Forms.Label();
            this.lbLowGrayscaleCompensation = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_FirstLineDarkCompensationLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineDarkCompensationLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineDarkCompensationLevelR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayscaleCompensationB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayscaleCompensationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayscaleCompensationR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationLevelB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationLevelG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShadowEliminationLevelR = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.label_FirstLineDarkCompensationLevel = new System.Windows.Forms.Label();
            this.checkBox_ShadowEhancedModeEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEhancedModeEnR = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEhancedModeEnG = new System.Windows.Forms.CheckBox();
            this.label_ShadowEhancedModeEn = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGradeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGradeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGradeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayHomogeneity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayscaleCompensationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayscaleCompensationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayscaleCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationLevelR)).BeginInit();
            this.SuspendLayout();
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(16, 462);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 200;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(417, 462);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(527, 462);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_Send.TabIndex = 201;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(628, 453);
            this.dataGridView_RegistorList.TabIndex = 288;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(660, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(628, 453);
            this.panel_Expert.TabIndex = 289;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_GainStep);
            this.panel_Normal.Controls.Add(this.label_CurrentGainGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_EliminateOpenCrossGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_EliminateOpenCrossGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_EliminateOpenCrossGradeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_GrayHomogeneity);
            this.panel_Normal.Controls.Add(this.label_EnergySavingEnable);
            this.panel_Normal.Controls.Add(this.label_EliminateOpenCrossGrade);
            this.panel_Normal.Controls.Add(this.checkBox_EnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_GrayScaleUniformity);
            this.panel_Normal.Controls.Add(this.lbLowGrayscaleCompensation);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineDarkCompensationLevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineDarkCompensationLevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineDarkCompensationLevelR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayscaleCompensationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayscaleCompensationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayscaleCompensationR);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationLevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationLevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_ShadowEliminationLevelR);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.label_FirstLineDarkCompensationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEhancedModeEnB);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEhancedModeEnR);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEhancedModeEnG);
            this.panel_Normal.Controls.Add(this.label_ShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(628, 448);
            this.panel_Normal.TabIndex = 203;
            // 
            // numericUpDown_GainStep
            // 
            this.numericUpDown_GainStep.Location = new System.Drawing.Point(144, 235);
            this.numericUpDown_GainStep.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_GainStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GainStep.Name = "numericUpDown_GainStep";
            this.numericUpDown_GainStep.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GainStep.TabIndex = 654;
            this.numericUpDown_GainStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GainStep.ValueChanged += new System.EventHandler(this.numericUpDown_GainStep_ValueChanged);
            // 
            // label_CurrentGainGrade
            // 
            this.label_CurrentGainGrade.AutoEllipsis = true;
            this.label_CurrentGainGrade.Location = new System.Drawing.Point(8, 235);
            this.label_CurrentGainGrade.Name = "label_CurrentGainGrade";
            this.label_CurrentGainGrade.Size = new System.Drawing.Size(130, 23);
            this.label_CurrentGainGrade.TabIndex = 653;
            this.label_CurrentGainGrade.Text = "电流等级：";
            this.label_CurrentGainGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_EliminateOpenCrossGradeB
            // 
            this.numericUpDown_EliminateOpenCrossGradeB.Location = new System.Drawing.Point(466, 179);
            this.numericUpDown_EliminateOpenCrossGradeB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EliminateOpenCrossGradeB.Name = "numericUpDown_EliminateOpenCrossGradeB";
            this.numericUpDown_EliminateOpenCrossGradeB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EliminateOpenCrossGradeB.TabIndex = 652;
            this.numericUpDown_EliminateOpenCrossGradeB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_EliminateOpenCrossGradeG
            // 
            this.numericUpDown_EliminateOpenCrossGradeG.Location = new System.Drawing.Point(305, 179);
            this.numericUpDown_EliminateOpenCrossGradeG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EliminateOpenCrossGradeG.Name = "numericUpDown_EliminateOpenCrossGradeG";
            this.numericUpDown_EliminateOpenCrossGradeG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EliminateOpenCrossGradeG.TabIndex = 651;
            this.numericUpDown_EliminateOpenCrossGradeG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_EliminateOpenCrossGradeR
            // 
            this.numericUpDown_EliminateOpenCrossGradeR.Location = new System.Drawing.Point(144, 179);
            this.numericUpDown_EliminateOpenCrossGradeR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EliminateOpenCrossGradeR.Name = "numericUpDown_EliminateOpenCrossGradeR";
            this.numericUpDown_EliminateOpenCrossGradeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_EliminateOpenCrossGradeR.TabIndex = 650;
            this.numericUpDown_EliminateOpenCrossGradeR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GrayHomogeneity
            // 
            this.numericUpDown_GrayHomogeneity.Location = new System.Drawing.Point(144, 151);
            this.numericUpDown_GrayHomogeneity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GrayHomogeneity.Name = "numericUpDown_GrayHomogeneity";
            this.numericUpDown_GrayHomogeneity.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GrayHomogeneity.TabIndex = 649;
            this.numericUpDown_GrayHomogeneity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_EnergySavingEnable
            // 
            this.label_EnergySavingEnable.AutoEllipsis = true;
            this.label_EnergySavingEnable.Location = new System.Drawing.Point(8, 207);
            this.label_EnergySavingEnable.Name = "label_EnergySavingEnable";
            this.label_EnergySavingEnable.Size = new System.Drawing.Size(130, 23);
            this.label_EnergySavingEnable.TabIndex = 648;
            this.label_EnergySavingEnable.Text = "节能开关：";
            this.label_EnergySavingEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EliminateOpenCrossGrade
            // 
            this.label_EliminateOpenCrossGrade.AutoEllipsis = true;
            this.label_EliminateOpenCrossGrade.Location = new System.Drawing.Point(8, 179);
            this.label_EliminateOpenCrossGrade.Name = "label_EliminateOpenCrossGrade";
            this.label_EliminateOpenCrossGrade.Size = new System.Drawing.Size(130, 23);
            this.label_EliminateOpenCrossGrade.TabIndex = 647;
            this.label_EliminateOpenCrossGrade.Text = "消开路十字架等级：";
            this.label_EliminateOpenCrossGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_EnergySavingEn
            // 
            this.checkBox_EnergySavingEn.AutoEllipsis = true;
            this.checkBox_EnergySavingEn.Location = new System.Drawing.Point(144, 207);
            this.checkBox_EnergySavingEn.Name = "checkBox_EnergySavingEn";
            this.checkBox_EnergySavingEn.Size = new System.Drawing.Size(43, 21);
            this.checkBox_EnergySavingEn.TabIndex = 646;
            this.checkBox_EnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_GrayScaleUniformity
            // 
            this.label_GrayScaleUniformity.AutoEllipsis = true;
            this.label_GrayScaleUniformity.Location = new System.Drawing.Point(8, 151);
            this.label_GrayScaleUniformity.Name = "label_GrayScaleUniformity";
            this.label_GrayScaleUniformity.Size = new System.Drawing.Size(130, 23);
            this.label_GrayScaleUniformity.TabIndex = 645;
            this.label_GrayScaleUniformity.Text = "灰度均匀性等级：";
            this.label_GrayScaleUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLowGrayscaleCompensation
            // 
            this.lbLowGrayscaleCompensation.AutoEllipsis = true;
            this.lbLowGrayscaleCompensation.Location = new System.Drawing.Point(8, 123);
            this.lbLowGrayscaleCompensation.Name = "lbLowGrayscaleCompensation";
            this.lbLowGrayscaleCompensation.Size = new System.Drawing.Size(130, 23);
            this.lbLowGrayscaleCompensation.TabIndex = 643;
            this.lbLowGrayscaleCompensation.Text = "低灰补偿：";
            this.lbLowGrayscaleCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(10, 292);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(597, 153);
            this.uC_ChipCurrentGain1.TabIndex = 360;
            // 
            // numericUpDown_FirstLineDarkCompensationLevelB
            // 
            this.numericUpDown_FirstLineDarkCompensationLevelB.Location = new System.Drawing.Point(466, 94);
            this.numericUpDown_FirstLineDarkCompensationLevelB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDarkCompensationLevelB.Name = "numericUpDown_FirstLineDarkCompensationLevelB";
            this.numericUpDown_FirstLineDarkCompensationLevelB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineDarkCompensationLevelB.TabIndex = 414;
            this.numericUpDown_FirstLineDarkCompensationLevelB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstLineDarkCompensationLevelG
            // 
            this.numericUpDown_FirstLineDarkCompensationLevelG.Location = new System.Drawing.Point(305, 95);
            this.numericUpDown_FirstLineDarkCompensationLevelG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDarkCompensationLevelG.Name = "numericUpDown_FirstLineDarkCompensationLevelG";
            this.numericUpDown_FirstLineDarkCompensationLevelG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineDarkCompensationLevelG.TabIndex = 413;
            this.numericUpDown_FirstLineDarkCompensationLevelG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_FirstLineDarkCompensationLevelR
            // 
            this.numericUpDown_FirstLineDarkCompensationLevelR.Location = new System.Drawing.Point(144, 95);
            this.numericUpDown_FirstLineDarkCompensationLevelR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDarkCompensationLevelR.Name = "numericUpDown_FirstLineDarkCompensationLevelR";
            this.numericUpDown_FirstLineDarkCompensationLevelR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLineDarkCompensationLevelR.TabIndex = 412;
            this.numericUpDown_FirstLineDarkCompensationLevelR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayscaleCompensationB
            // 
            this.numericUpDown_LowGrayscaleCompensationB.Location = new System.Drawing.Point(467, 123);
            this.numericUpDown_LowGrayscaleCompensationB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayscaleCompensationB.Name = "numericUpDown_LowGrayscaleCompensationB";
            this.numericUpDown_LowGrayscaleCompensationB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayscaleCompensationB.TabIndex = 411;
            this.numericUpDown_LowGrayscaleCompensationB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayscaleCompensationG
            // 
            this.numericUpDown_LowGrayscaleCompensationG.Location = new System.Drawing.Point(305, 123);
            this.numericUpDown_LowGrayscaleCompensationG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayscaleCompensationG.Name = "numericUpDown_LowGrayscaleCompensationG";
            this.numericUpDown_LowGrayscaleCompensationG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayscaleCompensationG.TabIndex = 410;
            this.numericUpDown_LowGrayscaleCompensationG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayscaleCompensationR
            // 
            this.numericUpDown_LowGrayscaleCompensationR.Location = new System.Drawing.Point(144, 123);
            this.numericUpDown_LowGrayscaleCompensationR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayscaleCompensationR.Name = "numericUpDown_LowGrayscaleCompensationR";
            this.numericUpDown_LowGrayscaleCompensationR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayscaleCompensationR.TabIndex = 409;
            this.numericUpDown_LowGrayscaleCompensationR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ShadowEliminationLevelB
            // 
            this.numericUpDown_ShadowEliminationLevelB.Location = new System.Drawing.Point(466, 39);
            this.numericUpDown_ShadowEliminationLevelB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationLevelB.Name = "numericUpDown_ShadowEliminationLevelB";
            this.numericUpDown_ShadowEliminationLevelB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationLevelB.TabIndex = 408;
            this.numericUpDown_ShadowEliminationLevelB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ShadowEliminationLevelG
            // 
            this.numericUpDown_ShadowEliminationLevelG.Location = new System.Drawing.Point(305, 39);
            this.numericUpDown_ShadowEliminationLevelG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationLevelG.Name = "numericUpDown_ShadowEliminationLevelG";
            this.numericUpDown_ShadowEliminationLevelG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationLevelG.TabIndex = 407;
            this.numericUpDown_ShadowEliminationLevelG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ShadowEliminationLevelR
            // 
            this.numericUpDown_ShadowEliminationLevelR.Location = new System.Drawing.Point(144, 39);
            this.numericUpDown_ShadowEliminationLevelR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationLevelR.Name = "numericUpDown_ShadowEliminationLevelR";
            this.numericUpDown_ShadowEliminationLevelR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ShadowEliminationLevelR.TabIndex = 406;
            this.numericUpDown_ShadowEliminationLevelR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(144, 263);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_SetConfig.TabIndex = 405;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(8, 263);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(130, 23);
            this.checkBox_SetConfig.TabIndex = 365;
            this.checkBox_SetConfig.Text = "启用去坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // label_FirstLineDarkCompensationLevel
            // 
            this.label_FirstLineDarkCompensationLevel.AutoEllipsis = true;
            this.label_FirstLineDarkCompensationLevel.Location = new System.Drawing.Point(8, 95);
            this.label_FirstLineDarkCompensationLevel.Name = "label_FirstLineDarkCompensationLevel";
            this.label_FirstLineDarkCompensationLevel.Size = new System.Drawing.Size(130, 23);
            this.label_FirstLineDarkCompensationLevel.TabIndex = 305;
            this.label_FirstLineDarkCompensationLevel.Text = "第一扫偏暗等级：";
            this.label_FirstLineDarkCompensationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ShadowEhancedModeEnB
            // 
            this.checkBox_ShadowEhancedModeEnB.AutoEllipsis = true;
            this.checkBox_ShadowEhancedModeEnB.Location = new System.Drawing.Point(466, 70);
            this.checkBox_ShadowEhancedModeEnB.Name = "checkBox_ShadowEhancedModeEnB";
            this.checkBox_ShadowEhancedModeEnB.Size = new System.Drawing.Size(59, 21);
            this.checkBox_ShadowEhancedModeEnB.TabIndex = 303;
            this.checkBox_ShadowEhancedModeEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShadowEhancedModeEnR
            // 
            this.checkBox_ShadowEhancedModeEnR.AutoEllipsis = true;
            this.checkBox_ShadowEhancedModeEnR.Location = new System.Drawing.Point(144, 67);
            this.checkBox_ShadowEhancedModeEnR.Name = "checkBox_ShadowEhancedModeEnR";
            this.checkBox_ShadowEhancedModeEnR.Size = new System.Drawing.Size(75, 21);
            this.checkBox_ShadowEhancedModeEnR.TabIndex = 301;
            this.checkBox_ShadowEhancedModeEnR.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShadowEhancedModeEnG
            // 
            this.checkBox_ShadowEhancedModeEnG.AutoEllipsis = true;
            this.checkBox_ShadowEhancedModeEnG.Location = new System.Drawing.Point(305, 70);
            this.checkBox_ShadowEhancedModeEnG.Name = "checkBox_ShadowEhancedModeEnG";
            this.checkBox_ShadowEhancedModeEnG.Size = new System.Drawing.Size(75, 21);
            this.checkBox_ShadowEhancedModeEnG.TabIndex = 302;
            this.checkBox_ShadowEhancedModeEnG.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEhancedModeEn
            // 
            this.label_ShadowEhancedModeEn.AutoEllipsis = true;
            this.label_ShadowEhancedModeEn.Location = new System.Drawing.Point(8, 67);
            this.label_ShadowEhancedModeEn.Name = "label_ShadowEhancedModeEn";
            this.label_ShadowEhancedModeEn.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowEhancedModeEn.TabIndex = 297;
            this.label_ShadowEhancedModeEn.Text = "消影增强：";
            this.label_ShadowEhancedModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(8, 39);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(130, 23);
            this.label_ShadowEliminationLevel1.TabIndex = 289;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
            this.label_ShadowEliminationLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(139, 12);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 41;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(302, 12);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 42;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(461, 12);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 43;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_SM16318Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_SM16318Extend";
            this.Size = new System.Drawing.Size(1308, 500);
            this.Load += new System.EventHandler(this.UC_SM16318Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GainStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGradeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGradeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateOpenCrossGradeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayHomogeneity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDarkCompensationLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayscaleCompensationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayscaleCompensationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayscaleCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationLevelR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayscaleCompensationB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayscaleCompensationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayscaleCompensationR;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationLevelR;
        private System.Windows.Forms.CheckBox checkBox_ShadowEhancedModeEnR;
        private System.Windows.Forms.Label label_ShadowEhancedModeEn;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDarkCompensationLevelB;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDarkCompensationLevelG;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDarkCompensationLevelR;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.Label label_FirstLineDarkCompensationLevel;
        private System.Windows.Forms.CheckBox checkBox_ShadowEhancedModeEnB;
        private System.Windows.Forms.CheckBox checkBox_ShadowEhancedModeEnG;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.CheckBox checkBox_EnergySavingEn;
        private System.Windows.Forms.Label label_GrayScaleUniformity;
        private System.Windows.Forms.Label lbLowGrayscaleCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateOpenCrossGradeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateOpenCrossGradeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateOpenCrossGradeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayHomogeneity;
        private System.Windows.Forms.Label label_EnergySavingEnable;
        private System.Windows.Forms.Label label_EliminateOpenCrossGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GainStep;
        private System.Windows.Forms.Label label_CurrentGainGrade;
    }
}
