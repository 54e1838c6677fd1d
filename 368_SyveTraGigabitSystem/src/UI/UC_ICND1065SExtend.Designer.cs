namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND1065SExtend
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
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.checkBox_BRCouplingOptimizationSecondEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_GRCouplingOptimizationSecondEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_RRCouplingOptimizationSecondEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_BSlowlyOpenEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_GSlowlyOpenEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_RSlowlyOpenEnhance = new System.Windows.Forms.CheckBox();
            this.comboBox_BlackScreenEnergySavingB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlackScreenEnergySavingG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlackScreenEnergySavingR = new Nova.Control.ComboBoxWithTooltip();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.comboBox_BSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.comboBox_RSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CurrentVerify = new System.Windows.Forms.CheckBox();
            this.label_LowAshColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.comboBox_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.label_KneeVoltage = new System.Windows.Forms.Label();
            this.label_SlowlyOpen = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationSecond = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationFirst = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayFirstLineDarkCompsention = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstSweepDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_BSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_GSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_RSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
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
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 538);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.AutoScroll = true;
            this.panel_Oridinary.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Oridinary.Controls.Add(this.checkBox_BRCouplingOptimizationSecondEnhance);
            this.panel_Oridinary.Controls.Add(this.checkBox_GRCouplingOptimizationSecondEnhance);
            this.panel_Oridinary.Controls.Add(this.checkBox_RRCouplingOptimizationSecondEnhance);
            this.panel_Oridinary.Controls.Add(this.checkBox_BSlowlyOpenEnhance);
            this.panel_Oridinary.Controls.Add(this.checkBox_GSlowlyOpenEnhance);
            this.panel_Oridinary.Controls.Add(this.checkBox_RSlowlyOpenEnhance);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingB);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingG);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingR);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.comboBox_BSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_GSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.comboBox_RSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_CurrentVerify);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.panel_Oridinary.Controls.Add(this.comboBox_GKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_BKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.comboBox_RKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_KneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationSecond);
            this.panel_Oridinary.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationFirst);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayFirstLineDarkCompsention);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAshUniformity);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowAshUniformity);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 11);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 541);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(9, 390);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(599, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
            // 
            // checkBox_BRCouplingOptimizationSecondEnhance
            // 
            this.checkBox_BRCouplingOptimizationSecondEnhance.AutoEllipsis = true;
            this.checkBox_BRCouplingOptimizationSecondEnhance.Location = new System.Drawing.Point(561, 231);
            this.checkBox_BRCouplingOptimizationSecondEnhance.Name = "checkBox_BRCouplingOptimizationSecondEnhance";
            this.checkBox_BRCouplingOptimizationSecondEnhance.Size = new System.Drawing.Size(48, 18);
            this.checkBox_BRCouplingOptimizationSecondEnhance.TabIndex = 305;
            this.checkBox_BRCouplingOptimizationSecondEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_GRCouplingOptimizationSecondEnhance
            // 
            this.checkBox_GRCouplingOptimizationSecondEnhance.AutoEllipsis = true;
            this.checkBox_GRCouplingOptimizationSecondEnhance.Location = new System.Drawing.Point(400, 231);
            this.checkBox_GRCouplingOptimizationSecondEnhance.Name = "checkBox_GRCouplingOptimizationSecondEnhance";
            this.checkBox_GRCouplingOptimizationSecondEnhance.Size = new System.Drawing.Size(67, 18);
            this.checkBox_GRCouplingOptimizationSecondEnhance.TabIndex = 304;
            this.checkBox_GRCouplingOptimizationSecondEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_RRCouplingOptimizationSecondEnhance
            // 
            this.checkBox_RRCouplingOptimizationSecondEnhance.AutoEllipsis = true;
            this.checkBox_RRCouplingOptimizationSecondEnhance.Location = new System.Drawing.Point(233, 233);
            this.checkBox_RRCouplingOptimizationSecondEnhance.Name = "checkBox_RRCouplingOptimizationSecondEnhance";
            this.checkBox_RRCouplingOptimizationSecondEnhance.Size = new System.Drawing.Size(67, 18);
            this.checkBox_RRCouplingOptimizationSecondEnhance.TabIndex = 303;
            this.checkBox_RRCouplingOptimizationSecondEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_BSlowlyOpenEnhance
            // 
            this.checkBox_BSlowlyOpenEnhance.AutoEllipsis = true;
            this.checkBox_BSlowlyOpenEnhance.Location = new System.Drawing.Point(558, 258);
            this.checkBox_BSlowlyOpenEnhance.Name = "checkBox_BSlowlyOpenEnhance";
            this.checkBox_BSlowlyOpenEnhance.Size = new System.Drawing.Size(51, 18);
            this.checkBox_BSlowlyOpenEnhance.TabIndex = 302;
            this.checkBox_BSlowlyOpenEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_GSlowlyOpenEnhance
            // 
            this.checkBox_GSlowlyOpenEnhance.AutoEllipsis = true;
            this.checkBox_GSlowlyOpenEnhance.Location = new System.Drawing.Point(400, 260);
            this.checkBox_GSlowlyOpenEnhance.Name = "checkBox_GSlowlyOpenEnhance";
            this.checkBox_GSlowlyOpenEnhance.Size = new System.Drawing.Size(67, 18);
            this.checkBox_GSlowlyOpenEnhance.TabIndex = 301;
            this.checkBox_GSlowlyOpenEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_RSlowlyOpenEnhance
            // 
            this.checkBox_RSlowlyOpenEnhance.AutoEllipsis = true;
            this.checkBox_RSlowlyOpenEnhance.Location = new System.Drawing.Point(234, 262);
            this.checkBox_RSlowlyOpenEnhance.Name = "checkBox_RSlowlyOpenEnhance";
            this.checkBox_RSlowlyOpenEnhance.Size = new System.Drawing.Size(67, 18);
            this.checkBox_RSlowlyOpenEnhance.TabIndex = 300;
            this.checkBox_RSlowlyOpenEnhance.UseVisualStyleBackColor = true;
            // 
            // comboBox_BlackScreenEnergySavingB
            // 
            this.comboBox_BlackScreenEnergySavingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingB.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingB.Location = new System.Drawing.Point(478, 318);
            this.comboBox_BlackScreenEnergySavingB.Name = "comboBox_BlackScreenEnergySavingB";
            this.comboBox_BlackScreenEnergySavingB.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlackScreenEnergySavingB.TabIndex = 299;
            // 
            // comboBox_BlackScreenEnergySavingG
            // 
            this.comboBox_BlackScreenEnergySavingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingG.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingG.Location = new System.Drawing.Point(320, 317);
            this.comboBox_BlackScreenEnergySavingG.Name = "comboBox_BlackScreenEnergySavingG";
            this.comboBox_BlackScreenEnergySavingG.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlackScreenEnergySavingG.TabIndex = 298;
            // 
            // comboBox_BlackScreenEnergySavingR
            // 
            this.comboBox_BlackScreenEnergySavingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingR.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingR.Location = new System.Drawing.Point(152, 317);
            this.comboBox_BlackScreenEnergySavingR.Name = "comboBox_BlackScreenEnergySavingR";
            this.comboBox_BlackScreenEnergySavingR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlackScreenEnergySavingR.TabIndex = 297;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.AutoEllipsis = true;
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(9, 318);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(106, 19);
            this.label_BlackScreenEnergySaving.TabIndex = 296;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式";
            // 
            // comboBox_BSlowlyOpen
            // 
            this.comboBox_BSlowlyOpen.Location = new System.Drawing.Point(479, 258);
            this.comboBox_BSlowlyOpen.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.comboBox_BSlowlyOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comboBox_BSlowlyOpen.Name = "comboBox_BSlowlyOpen";
            this.comboBox_BSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.comboBox_BSlowlyOpen.TabIndex = 295;
            this.comboBox_BSlowlyOpen.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // comboBox_GSlowlyOpen
            // 
            this.comboBox_GSlowlyOpen.Location = new System.Drawing.Point(320, 261);
            this.comboBox_GSlowlyOpen.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.comboBox_GSlowlyOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comboBox_GSlowlyOpen.Name = "comboBox_GSlowlyOpen";
            this.comboBox_GSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.comboBox_GSlowlyOpen.TabIndex = 294;
            this.comboBox_GSlowlyOpen.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // comboBox_RSlowlyOpen
            // 
            this.comboBox_RSlowlyOpen.Location = new System.Drawing.Point(152, 261);
            this.comboBox_RSlowlyOpen.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.comboBox_RSlowlyOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comboBox_RSlowlyOpen.Name = "comboBox_RSlowlyOpen";
            this.comboBox_RSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.comboBox_RSlowlyOpen.TabIndex = 293;
            this.comboBox_RSlowlyOpen.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // checkBox_CurrentVerify
            // 
            this.checkBox_CurrentVerify.AutoEllipsis = true;
            this.checkBox_CurrentVerify.Location = new System.Drawing.Point(10, 340);
            this.checkBox_CurrentVerify.Name = "checkBox_CurrentVerify";
            this.checkBox_CurrentVerify.Size = new System.Drawing.Size(89, 18);
            this.checkBox_CurrentVerify.TabIndex = 286;
            this.checkBox_CurrentVerify.Text = "电流验证";
            this.checkBox_CurrentVerify.UseVisualStyleBackColor = true;
            // 
            // label_LowAshColorCompensation
            // 
            this.label_LowAshColorCompensation.AutoEllipsis = true;
            this.label_LowAshColorCompensation.Location = new System.Drawing.Point(8, 177);
            this.label_LowAshColorCompensation.Name = "label_LowAshColorCompensation";
            this.label_LowAshColorCompensation.Size = new System.Drawing.Size(121, 19);
            this.label_LowAshColorCompensation.TabIndex = 280;
            this.label_LowAshColorCompensation.Text = "低灰偏色补偿";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(480, 141);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_BLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.TabIndex = 269;
            this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(8, 146);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(126, 19);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间";
            // 
            // numericUpDown_BCouplingOptimizationFirst
            // 
            this.numericUpDown_BCouplingOptimizationFirst.Location = new System.Drawing.Point(479, 202);
            this.numericUpDown_BCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationFirst.Name = "numericUpDown_BCouplingOptimizationFirst";
            this.numericUpDown_BCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_BCouplingOptimizationFirst.TabIndex = 274;
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(153, 142);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_RLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.TabIndex = 204;
            this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowAshColorCompensation
            // 
            this.numericUpDown_BLowAshColorCompensation.Location = new System.Drawing.Point(480, 172);
            this.numericUpDown_BLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCompensation.Name = "numericUpDown_BLowAshColorCompensation";
            this.numericUpDown_BLowAshColorCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BLowAshColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsentionTime
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Location = new System.Drawing.Point(322, 142);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Name = "numericUpDown_GLowGrayFirstLineDarkCompsentionTime";
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.TabIndex = 268;
            this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshColorCompensation
            // 
            this.numericUpDown_RLowAshColorCompensation.Location = new System.Drawing.Point(153, 173);
            this.numericUpDown_RLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCompensation.Name = "numericUpDown_RLowAshColorCompensation";
            this.numericUpDown_RLowAshColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCompensation.TabIndex = 209;
            // 
            // numericUpDown_GCouplingOptimizationFirst
            // 
            this.numericUpDown_GCouplingOptimizationFirst.Location = new System.Drawing.Point(321, 203);
            this.numericUpDown_GCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationFirst.Name = "numericUpDown_GCouplingOptimizationFirst";
            this.numericUpDown_GCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GCouplingOptimizationFirst.TabIndex = 273;
            // 
            // numericUpDown_GLowAshColorCompensation
            // 
            this.numericUpDown_GLowAshColorCompensation.Location = new System.Drawing.Point(321, 172);
            this.numericUpDown_GLowAshColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCompensation.Name = "numericUpDown_GLowAshColorCompensation";
            this.numericUpDown_GLowAshColorCompensation.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowAshColorCompensation.TabIndex = 208;
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(479, 61);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(321, 61);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(153, 362);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(10, 364);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 25);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 234;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
            // 
            // comboBox_GKneeVoltage
            // 
            this.comboBox_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GKneeVoltage.FormattingEnabled = true;
            this.comboBox_GKneeVoltage.Location = new System.Drawing.Point(321, 288);
            this.comboBox_GKneeVoltage.Name = "comboBox_GKneeVoltage";
            this.comboBox_GKneeVoltage.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GKneeVoltage.TabIndex = 223;
            // 
            // comboBox_BKneeVoltage
            // 
            this.comboBox_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BKneeVoltage.FormattingEnabled = true;
            this.comboBox_BKneeVoltage.Location = new System.Drawing.Point(479, 288);
            this.comboBox_BKneeVoltage.Name = "comboBox_BKneeVoltage";
            this.comboBox_BKneeVoltage.Size = new System.Drawing.Size(81, 20);
            this.comboBox_BKneeVoltage.TabIndex = 224;
            // 
            // comboBox_RKneeVoltage
            // 
            this.comboBox_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RKneeVoltage.FormattingEnabled = true;
            this.comboBox_RKneeVoltage.Location = new System.Drawing.Point(152, 288);
            this.comboBox_RKneeVoltage.Name = "comboBox_RKneeVoltage";
            this.comboBox_RKneeVoltage.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RKneeVoltage.TabIndex = 222;
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.AutoEllipsis = true;
            this.label_KneeVoltage.Location = new System.Drawing.Point(8, 291);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(118, 19);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.AutoEllipsis = true;
            this.label_SlowlyOpen.Location = new System.Drawing.Point(8, 265);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(118, 17);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启";
            // 
            // numericUpDown_RCouplingOptimizationSecond
            // 
            this.numericUpDown_RCouplingOptimizationSecond.Location = new System.Drawing.Point(152, 233);
            this.numericUpDown_RCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationSecond.Name = "numericUpDown_RCouplingOptimizationSecond";
            this.numericUpDown_RCouplingOptimizationSecond.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationSecond.TabIndex = 212;
            this.numericUpDown_RCouplingOptimizationSecond.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationSecond
            // 
            this.numericUpDown_GCouplingOptimizationSecond.Location = new System.Drawing.Point(321, 231);
            this.numericUpDown_GCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationSecond.Name = "numericUpDown_GCouplingOptimizationSecond";
            this.numericUpDown_GCouplingOptimizationSecond.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationSecond.TabIndex = 213;
            this.numericUpDown_GCouplingOptimizationSecond.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationSecond
            // 
            this.numericUpDown_BCouplingOptimizationSecond.Location = new System.Drawing.Point(479, 230);
            this.numericUpDown_BCouplingOptimizationSecond.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationSecond.Name = "numericUpDown_BCouplingOptimizationSecond";
            this.numericUpDown_BCouplingOptimizationSecond.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationSecond.TabIndex = 214;
            this.numericUpDown_BCouplingOptimizationSecond.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(8, 206);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(118, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1";
            // 
            // numericUpDown_RCouplingOptimizationFirst
            // 
            this.numericUpDown_RCouplingOptimizationFirst.Location = new System.Drawing.Point(152, 204);
            this.numericUpDown_RCouplingOptimizationFirst.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationFirst.Name = "numericUpDown_RCouplingOptimizationFirst";
            this.numericUpDown_RCouplingOptimizationFirst.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RCouplingOptimizationFirst.TabIndex = 215;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(8, 235);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(106, 17);
            this.label_EnableCouplingToAdjust.TabIndex = 216;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2";
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(153, 61);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(7, 62);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(92, 18);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(7, 35);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(92, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // numericUpDown_BLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(478, 114);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Name = "numericUpDown_BLowGrayFirstLineDarkCompsention";
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.TabIndex = 194;
            this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationLevel
            // 
            this.numericUpDown_BShadowEliminationLevel.Location = new System.Drawing.Point(479, 34);
            this.numericUpDown_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel.Name = "numericUpDown_BShadowEliminationLevel";
            this.numericUpDown_BShadowEliminationLevel.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(322, 113);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Name = "numericUpDown_GLowGrayFirstLineDarkCompsention";
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.TabIndex = 196;
            this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayFirstLineDarkCompsention
            // 
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Location = new System.Drawing.Point(153, 114);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Name = "numericUpDown_RLowGrayFirstLineDarkCompsention";
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.TabIndex = 197;
            this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshUniformity
            // 
            this.numericUpDown_LowAshUniformity.Location = new System.Drawing.Point(153, 87);
            this.numericUpDown_LowAshUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformity.Name = "numericUpDown_LowAshUniformity";
            this.numericUpDown_LowAshUniformity.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_LowAshUniformity.TabIndex = 198;
            this.numericUpDown_LowAshUniformity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationLevel
            // 
            this.numericUpDown_GShadowEliminationLevel.Location = new System.Drawing.Point(321, 34);
            this.numericUpDown_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel.Name = "numericUpDown_GShadowEliminationLevel";
            this.numericUpDown_GShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDown_RShadowEliminationLevel
            // 
            this.numericUpDown_RShadowEliminationLevel.Location = new System.Drawing.Point(152, 33);
            this.numericUpDown_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel.Name = "numericUpDown_RShadowEliminationLevel";
            this.numericUpDown_RShadowEliminationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel.Value = new decimal(new int[] {
            29,
            0,
            0,
            0});
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(165, 11);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 18);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(331, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.AutoEllipsis = true;
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(8, 116);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(126, 21);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 191;
            this.label_TheFirstSweepDarkCompensation.Text = "低灰第一行偏暗补偿";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(489, 10);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(8, 90);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 19);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性";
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
            this.crystalButton_Send.Location = new System.Drawing.Point(509, 558);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 186;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(19, 558);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 27);
            this.crystalButton_Advance.TabIndex = 185;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(369, 557);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 11);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 538);
            this.panel_Expert.TabIndex = 201;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.panel_Expert_VisibleChanged);
            // 
            // UC_ICND1065SExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICND1065SExtend";
            this.Size = new System.Drawing.Size(1272, 614);
            this.Load += new System.EventHandler(this.UC_ICND1065Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_BSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_GSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_RSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayFirstLineDarkCompsention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationTime;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        private Nova.Control.ComboBoxWithTooltip comboBox_GKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_RKneeVoltage;
        private System.Windows.Forms.Label label_KneeVoltage;
        private System.Windows.Forms.Label label_SlowlyOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationSecond;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationFirst;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsentionTime;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_BShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayFirstLineDarkCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RShadowEliminationLevel;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_TheFirstSweepDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationFirst;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_LowAshColorCompensation;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.CheckBox checkBox_CurrentVerify;
        private System.Windows.Forms.NumericUpDown comboBox_BSlowlyOpen;
        private System.Windows.Forms.NumericUpDown comboBox_GSlowlyOpen;
        private System.Windows.Forms.NumericUpDown comboBox_RSlowlyOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingB;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingG;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySavingR;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private System.Windows.Forms.CheckBox checkBox_BSlowlyOpenEnhance;
        private System.Windows.Forms.CheckBox checkBox_GSlowlyOpenEnhance;
        private System.Windows.Forms.CheckBox checkBox_RSlowlyOpenEnhance;
        private System.Windows.Forms.CheckBox checkBox_BRCouplingOptimizationSecondEnhance;
        private System.Windows.Forms.CheckBox checkBox_GRCouplingOptimizationSecondEnhance;
        private System.Windows.Forms.CheckBox checkBox_RRCouplingOptimizationSecondEnhance;
    }
}
