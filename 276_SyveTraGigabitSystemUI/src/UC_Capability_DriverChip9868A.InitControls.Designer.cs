namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChip9868A
    {
        private void InitializeComponent()
        {
            this.numericUpDown_BlankOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LevelRange = new System.Windows.Forms.Label();
            this.label_BlankOptimizationLevel = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numericUpDown_StartScan4 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan4 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan3 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan3 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.numericUpDown_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.label_ValueRange = new System.Windows.Forms.Label();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_LineScanTime1 = new System.Windows.Forms.Label();
            this.numericUpDown_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.label_18BitModel = new System.Windows.Forms.Label();
            this.numericUpDown_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.textBox_staticPartNum = new System.Windows.Forms.TextBox();
            this.comboBox_grayEnhance = new System.Windows.Forms.ComboBox();
            this.label_grayEnhance = new System.Windows.Forms.Label();
            this.numericUpDown_lowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new System.Windows.Forms.ComboBox();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.label_lineTimePercent36 = new System.Windows.Forms.Label();
            this.numericUpDown_lightTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_lineOccation36 = new System.Windows.Forms.Label();
            this.label_lineChangePoint36 = new System.Windows.Forms.Label();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.label_lightTime36 = new System.Windows.Forms.Label();
            this.comboBox_GrayScale = new System.Windows.Forms.ComboBox();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.label_MinOE36 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label_LineBlanking36 = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new System.Windows.Forms.ComboBox();
            this.comboBox_Phase = new System.Windows.Forms.ComboBox();
            this.label_Phase36 = new System.Windows.Forms.Label();
            this.label_OccupyPercent36 = new System.Windows.Forms.Label();
            this.label_Occupy36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new System.Windows.Forms.ComboBox();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.label_GrayScale36 = new System.Windows.Forms.Label();
            this.label_HZ37 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate36 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new System.Windows.Forms.ComboBox();
            this.numericUpDown_LatDelay = new System.Windows.Forms.NumericUpDown();
            this.label_LatDelay = new System.Windows.Forms.Label();
            this.label_Lattip = new System.Windows.Forms.Label();
            this.comboBox_ShadowMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShadowMode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankOptimizationLevel)).BeginInit();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lightTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LatDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_BlankOptimizationLevel
            // 
            this.numericUpDown_BlankOptimizationLevel.Location = new System.Drawing.Point(442, 118);
            this.numericUpDown_BlankOptimizationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BlankOptimizationLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BlankOptimizationLevel.Name = "numericUpDown_BlankOptimizationLevel";
            this.numericUpDown_BlankOptimizationLevel.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_BlankOptimizationLevel.TabIndex = 324;
            this.numericUpDown_BlankOptimizationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BlankOptimizationLevel.ValueChanged += new System.EventHandler(this.numericUpDown_BlankOptimizationLevel_ValueChanged);
            // 
            // label_LevelRange
            // 
            this.label_LevelRange.Location = new System.Drawing.Point(565, 119);
            this.label_LevelRange.Name = "label_LevelRange";
            this.label_LevelRange.Size = new System.Drawing.Size(56, 20);
            this.label_LevelRange.TabIndex = 326;
            this.label_LevelRange.Text = "(1~31)";
            this.label_LevelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlankOptimizationLevel
            // 
            this.label_BlankOptimizationLevel.AutoEllipsis = true;
            this.label_BlankOptimizationLevel.Location = new System.Drawing.Point(303, 118);
            this.label_BlankOptimizationLevel.Name = "label_BlankOptimizationLevel";
            this.label_BlankOptimizationLevel.Size = new System.Drawing.Size(110, 20);
            this.label_BlankOptimizationLevel.TabIndex = 325;
            this.label_BlankOptimizationLevel.Text = "拍照黑场优化等级:";
            this.label_BlankOptimizationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan4);
            this.panel_9739Decode.Controls.Add(this.label_StartScan4);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan3);
            this.panel_9739Decode.Controls.Add(this.label_StartScan3);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_StartScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Location = new System.Drawing.Point(304, 144);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(317, 138);
            this.panel_9739Decode.TabIndex = 321;
            // 
            // numericUpDown_StartScan4
            // 
            this.numericUpDown_StartScan4.Location = new System.Drawing.Point(139, 83);
            this.numericUpDown_StartScan4.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_StartScan4.Name = "numericUpDown_StartScan4";
            this.numericUpDown_StartScan4.Size = new System.Drawing.Size(115, 21);
            this.numericUpDown_StartScan4.TabIndex = 224;
            this.numericUpDown_StartScan4.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan4.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan4_ValueChanged);
            // 
            // label_StartScan4
            // 
            this.label_StartScan4.AutoEllipsis = true;
            this.label_StartScan4.Location = new System.Drawing.Point(5, 84);
            this.label_StartScan4.Name = "label_StartScan4";
            this.label_StartScan4.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan4.TabIndex = 223;
            this.label_StartScan4.Text = "起始扫描4:";
            this.label_StartScan4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan3
            // 
            this.numericUpDown_StartScan3.Location = new System.Drawing.Point(138, 56);
            this.numericUpDown_StartScan3.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_StartScan3.Name = "numericUpDown_StartScan3";
            this.numericUpDown_StartScan3.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_StartScan3.TabIndex = 221;
            this.numericUpDown_StartScan3.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_StartScan3.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan3_ValueChanged);
            // 
            // label_StartScan3
            // 
            this.label_StartScan3.AutoEllipsis = true;
            this.label_StartScan3.Location = new System.Drawing.Point(6, 57);
            this.label_StartScan3.Name = "label_StartScan3";
            this.label_StartScan3.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan3.TabIndex = 222;
            this.label_StartScan3.Text = "起始扫描3:";
            this.label_StartScan3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan2
            // 
            this.numericUpDown_StartScan2.Location = new System.Drawing.Point(138, 31);
            this.numericUpDown_StartScan2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan2.Name = "numericUpDown_StartScan2";
            this.numericUpDown_StartScan2.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_StartScan2.TabIndex = 216;
            this.numericUpDown_StartScan2.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan2.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan2_ValueChanged);
            // 
            // label_StartScan2
            // 
            this.label_StartScan2.AutoEllipsis = true;
            this.label_StartScan2.Location = new System.Drawing.Point(5, 30);
            this.label_StartScan2.Name = "label_StartScan2";
            this.label_StartScan2.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan2.TabIndex = 215;
            this.label_StartScan2.Text = "起始扫描2:";
            this.label_StartScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan1
            // 
            this.numericUpDown_StartScan1.Location = new System.Drawing.Point(138, 7);
            this.numericUpDown_StartScan1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            this.numericUpDown_StartScan1.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_StartScan1.TabIndex = 212;
            this.numericUpDown_StartScan1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan1_ValueChanged);
            // 
            // numericUpDown_LineBlankVoltage
            // 
            this.numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(139, 108);
            this.numericUpDown_LineBlankVoltage.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            this.numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(115, 21);
            this.numericUpDown_LineBlankVoltage.TabIndex = 211;
            this.numericUpDown_LineBlankVoltage.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlankVoltage_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(5, 8);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(6, 108);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(442, 64);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(117, 20);
            this.comboBox_grayRealType.TabIndex = 319;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged_1);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(304, 64);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(110, 20);
            this.label_grayRealizeType.TabIndex = 320;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_grayRealizeType.Click += new System.EventHandler(this.label_grayRealizeType_Click);
            // 
            // numericUpDown_EliminatePotential
            // 
            this.numericUpDown_EliminatePotential.Location = new System.Drawing.Point(112, 225);
            this.numericUpDown_EliminatePotential.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EliminatePotential.Name = "numericUpDown_EliminatePotential";
            this.numericUpDown_EliminatePotential.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_EliminatePotential.TabIndex = 209;
            this.numericUpDown_EliminatePotential.ValueChanged += new System.EventHandler(this.numericUpDown_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(10, 226);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(84, 20);
            this.label_EliminatePotential.TabIndex = 208;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_EliminateMode
            // 
            this.numericUpDown_EliminateMode.Location = new System.Drawing.Point(444, 228);
            this.numericUpDown_EliminateMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EliminateMode.Name = "numericUpDown_EliminateMode";
            this.numericUpDown_EliminateMode.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_EliminateMode.TabIndex = 207;
            this.numericUpDown_EliminateMode.ValueChanged += new System.EventHandler(this.numericUpDown_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(304, 228);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(81, 20);
            this.label_EliminateMode.TabIndex = 206;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(10, 229);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(80, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 315;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ValueRange
            // 
            this.label_ValueRange.AutoSize = true;
            this.label_ValueRange.Location = new System.Drawing.Point(566, 233);
            this.label_ValueRange.Name = "label_ValueRange";
            this.label_ValueRange.Size = new System.Drawing.Size(35, 12);
            this.label_ValueRange.TabIndex = 205;
            this.label_ValueRange.Text = "(0~7)";
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(304, 233);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(90, 15);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 204;
            this.label_ShadowEliminationPotentialLevel.Text = "增强电位:";
            // 
            // numericUpDown_ShadowEliminationPotentialLevel
            // 
            this.numericUpDown_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(443, 228);
            this.numericUpDown_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationPotentialLevel.Name = "numericUpDown_ShadowEliminationPotentialLevel";
            this.numericUpDown_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_ShadowEliminationPotentialLevel.TabIndex = 203;
            this.numericUpDown_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoEllipsis = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(114, 227);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(72, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 202;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.checkBox_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(289, 38);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(96, 21);
            this.numTextBox_GrayScale.TabIndex = 201;
            this.numTextBox_GrayScale.Text = "4";
            this.numTextBox_GrayScale.Visible = false;
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(566, 177);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 200;
            this.label_TDelayNum.Text = "(1~9)";
            // 
            // label_LineScanTime1
            // 
            this.label_LineScanTime1.AutoEllipsis = true;
            this.label_LineScanTime1.Location = new System.Drawing.Point(306, 174);
            this.label_LineScanTime1.Name = "label_LineScanTime1";
            this.label_LineScanTime1.Size = new System.Drawing.Size(83, 21);
            this.label_LineScanTime1.TabIndex = 199;
            this.label_LineScanTime1.Text = "换行时刻微调:";
            this.label_LineScanTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineScanTime1.Click += new System.EventHandler(this.label_LineScanTime1_Click);
            // 
            // numericUpDown_TDelayNum
            // 
            this.numericUpDown_TDelayNum.Location = new System.Drawing.Point(443, 171);
            this.numericUpDown_TDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TDelayNum.Name = "numericUpDown_TDelayNum";
            this.numericUpDown_TDelayNum.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_TDelayNum.TabIndex = 198;
            this.numericUpDown_TDelayNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TDelayNum.ValueChanged += new System.EventHandler(this.numericUpDown_TDelayNum_ValueChanged);
            // 
            // label_18BitModel
            // 
            this.label_18BitModel.AutoSize = true;
            this.label_18BitModel.BackColor = System.Drawing.Color.LimeGreen;
            this.label_18BitModel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_18BitModel.Location = new System.Drawing.Point(216, 40);
            this.label_18BitModel.Name = "label_18BitModel";
            this.label_18BitModel.Size = new System.Drawing.Size(39, 15);
            this.label_18BitModel.TabIndex = 188;
            this.label_18BitModel.Text = "(+2)";
            this.label_18BitModel.Visible = false;
            // 
            // numericUpDown_lineOccation1
            // 
            this.numericUpDown_lineOccation1.Location = new System.Drawing.Point(442, 171);
            this.numericUpDown_lineOccation1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation1.Name = "numericUpDown_lineOccation1";
            this.numericUpDown_lineOccation1.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_lineOccation1.TabIndex = 185;
            this.numericUpDown_lineOccation1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation1.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(568, 172);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(70, 20);
            this.label_lineCPCount501.TabIndex = 187;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(308, 172);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 186;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            this.numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(443, 199);
            this.numericUpDown_ctrlEndPoint1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.Name = "numericUpDown_ctrlEndPoint1";
            this.numericUpDown_ctrlEndPoint1.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_ctrlEndPoint1.TabIndex = 182;
            this.numericUpDown_ctrlEndPoint1.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint1_ValueChanged);
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(565, 201);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(58, 20);
            this.label_ctrlEndPointMax1.TabIndex = 184;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(304, 199);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 183;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_staticPartNum
            // 
            this.textBox_staticPartNum.Enabled = false;
            this.textBox_staticPartNum.Location = new System.Drawing.Point(442, 9);
            this.textBox_staticPartNum.Name = "textBox_staticPartNum";
            this.textBox_staticPartNum.Size = new System.Drawing.Size(117, 21);
            this.textBox_staticPartNum.TabIndex = 144;
            this.textBox_staticPartNum.Visible = false;
            // 
            // comboBox_grayEnhance
            // 
            this.comboBox_grayEnhance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayEnhance.FormattingEnabled = true;
            this.comboBox_grayEnhance.Location = new System.Drawing.Point(444, 257);
            this.comboBox_grayEnhance.Name = "comboBox_grayEnhance";
            this.comboBox_grayEnhance.Size = new System.Drawing.Size(72, 20);
            this.comboBox_grayEnhance.TabIndex = 150;
            this.comboBox_grayEnhance.Visible = false;
            // 
            // label_grayEnhance
            // 
            this.label_grayEnhance.AutoEllipsis = true;
            this.label_grayEnhance.Location = new System.Drawing.Point(308, 257);
            this.label_grayEnhance.Name = "label_grayEnhance";
            this.label_grayEnhance.Size = new System.Drawing.Size(89, 20);
            this.label_grayEnhance.TabIndex = 175;
            this.label_grayEnhance.Text = "灰度增强:";
            this.label_grayEnhance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_grayEnhance.Visible = false;
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(442, 93);
            this.numericUpDown_lowGrayCompensation.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 148;
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoEllipsis = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(304, 93);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(110, 20);
            this.label_lowGrayCompensation.TabIndex = 174;
            this.label_lowGrayCompensation.Text = "低灰度补偿:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(442, 9);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(117, 20);
            this.comboBox_partNumPerRef.TabIndex = 145;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(220, 122);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(63, 20);
            this.label_blankTimeUnit.TabIndex = 172;
            this.label_blankTimeUnit.Text = "ms";
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(442, 143);
            this.numericUpDown_ctrlEndPoint.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_ctrlEndPoint.TabIndex = 149;
            this.numericUpDown_ctrlEndPoint.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint_ValueChanged);
            // 
            // label_ctrlEndPointMax
            // 
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(565, 143);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(86, 20);
            this.label_ctrlEndPointMax.TabIndex = 171;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(302, 145);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 170;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineTimePercent36
            // 
            this.label_lineTimePercent36.AutoEllipsis = true;
            this.label_lineTimePercent36.Location = new System.Drawing.Point(217, 258);
            this.label_lineTimePercent36.Name = "label_lineTimePercent36";
            this.label_lineTimePercent36.Size = new System.Drawing.Size(23, 20);
            this.label_lineTimePercent36.TabIndex = 169;
            this.label_lineTimePercent36.Text = "%";
            this.label_lineTimePercent36.Visible = false;
            // 
            // numericUpDown_lightTime
            // 
            this.numericUpDown_lightTime.Location = new System.Drawing.Point(112, 254);
            this.numericUpDown_lightTime.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_lightTime.Name = "numericUpDown_lightTime";
            this.numericUpDown_lightTime.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_lightTime.TabIndex = 151;
            this.numericUpDown_lightTime.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_lightTime.Visible = false;
            this.numericUpDown_lightTime.ValueChanged += new System.EventHandler(this.numericUpDown_lightTime_ValueChanged);
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(112, 147);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_lineOccation.TabIndex = 143;
            this.numericUpDown_lineOccation.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(113, 119);
            this.numericUpDown_lineBlank.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_lineBlank.TabIndex = 142;
            this.numericUpDown_lineBlank.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // label_lineOccation36
            // 
            this.label_lineOccation36.AutoEllipsis = true;
            this.label_lineOccation36.Location = new System.Drawing.Point(216, 148);
            this.label_lineOccation36.Name = "label_lineOccation36";
            this.label_lineOccation36.Size = new System.Drawing.Size(63, 20);
            this.label_lineOccation36.TabIndex = 168;
            this.label_lineOccation36.Text = "(0~8)";
            this.label_lineOccation36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineChangePoint36
            // 
            this.label_lineChangePoint36.AutoEllipsis = true;
            this.label_lineChangePoint36.Location = new System.Drawing.Point(9, 145);
            this.label_lineChangePoint36.Name = "label_lineChangePoint36";
            this.label_lineChangePoint36.Size = new System.Drawing.Size(97, 20);
            this.label_lineChangePoint36.TabIndex = 167;
            this.label_lineChangePoint36.Text = "换行时刻:";
            this.label_lineChangePoint36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(304, 8);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple36.TabIndex = 166;
            this.label_lineMultiple36.Text = "换行倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lightTime36
            // 
            this.label_lightTime36.AutoEllipsis = true;
            this.label_lightTime36.Location = new System.Drawing.Point(10, 254);
            this.label_lightTime36.Name = "label_lightTime36";
            this.label_lightTime36.Size = new System.Drawing.Size(64, 20);
            this.label_lightTime36.TabIndex = 165;
            this.label_lightTime36.Text = "点亮时间:";
            this.label_lightTime36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lightTime36.Visible = false;
            // 
            // comboBox_GrayScale
            // 
            this.comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayScale.FormattingEnabled = true;
            this.comboBox_GrayScale.Location = new System.Drawing.Point(114, 38);
            this.comboBox_GrayScale.Name = "comboBox_GrayScale";
            this.comboBox_GrayScale.Size = new System.Drawing.Size(96, 20);
            this.comboBox_GrayScale.TabIndex = 139;
            this.comboBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayScale_SelectedIndexChanged);
            this.comboBox_GrayScale.MouseHover += new System.EventHandler(this.comboBox_GrayScale_MouseHover);
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.Location = new System.Drawing.Point(112, 202);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(83, 12);
            this.label_MinOEVaue.TabIndex = 164;
            this.label_MinOEVaue.Text = "label13";
            // 
            // label_MinOE36
            // 
            this.label_MinOE36.AutoEllipsis = true;
            this.label_MinOE36.Location = new System.Drawing.Point(10, 202);
            this.label_MinOE36.Name = "label_MinOE36";
            this.label_MinOE36.Size = new System.Drawing.Size(84, 20);
            this.label_MinOE36.TabIndex = 163;
            this.label_MinOE36.Text = "最小OE宽度:";
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.Location = new System.Drawing.Point(112, 178);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(83, 12);
            this.label_BrightEcyValue.TabIndex = 162;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(9, 178);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(97, 20);
            this.label_BrightEfficiency36.TabIndex = 161;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            // 
            // label_LineBlanking36
            // 
            this.label_LineBlanking36.AutoEllipsis = true;
            this.label_LineBlanking36.Location = new System.Drawing.Point(8, 117);
            this.label_LineBlanking36.Name = "label_LineBlanking36";
            this.label_LineBlanking36.Size = new System.Drawing.Size(97, 20);
            this.label_LineBlanking36.TabIndex = 160;
            this.label_LineBlanking36.Text = "行消隐时间:";
            this.label_LineBlanking36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(219, 69);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(63, 20);
            this.label_MHZ36.TabIndex = 159;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(442, 37);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(117, 20);
            this.comboBox_Occupy.TabIndex = 147;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(114, 93);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(96, 20);
            this.comboBox_Phase.TabIndex = 141;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase36
            // 
            this.label_Phase36.AutoEllipsis = true;
            this.label_Phase36.Location = new System.Drawing.Point(8, 93);
            this.label_Phase36.Name = "label_Phase36";
            this.label_Phase36.Size = new System.Drawing.Size(97, 20);
            this.label_Phase36.TabIndex = 158;
            this.label_Phase36.Text = "相位:";
            this.label_Phase36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent36
            // 
            this.label_OccupyPercent36.Location = new System.Drawing.Point(566, 38);
            this.label_OccupyPercent36.Name = "label_OccupyPercent36";
            this.label_OccupyPercent36.Size = new System.Drawing.Size(86, 20);
            this.label_OccupyPercent36.TabIndex = 157;
            this.label_OccupyPercent36.Text = "(25~75) %";
            this.label_OccupyPercent36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy36
            // 
            this.label_Occupy36.AutoEllipsis = true;
            this.label_Occupy36.Location = new System.Drawing.Point(304, 38);
            this.label_Occupy36.Name = "label_Occupy36";
            this.label_Occupy36.Size = new System.Drawing.Size(110, 20);
            this.label_Occupy36.TabIndex = 156;
            this.label_Occupy36.Text = "占空比:";
            this.label_Occupy36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(114, 65);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(96, 20);
            this.comboBox_ShiftClock.TabIndex = 140;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(8, 65);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(97, 20);
            this.label_ShiftClock36.TabIndex = 155;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale36
            // 
            this.label_GrayScale36.AutoEllipsis = true;
            this.label_GrayScale36.Location = new System.Drawing.Point(9, 38);
            this.label_GrayScale36.Name = "label_GrayScale36";
            this.label_GrayScale36.Size = new System.Drawing.Size(97, 20);
            this.label_GrayScale36.TabIndex = 154;
            this.label_GrayScale36.Text = "灰度级数:";
            this.label_GrayScale36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ37
            // 
            this.label_HZ37.AutoEllipsis = true;
            this.label_HZ37.Location = new System.Drawing.Point(221, 13);
            this.label_HZ37.Name = "label_HZ37";
            this.label_HZ37.Size = new System.Drawing.Size(63, 20);
            this.label_HZ37.TabIndex = 153;
            this.label_HZ37.Text = "Hz";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoEllipsis = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(8, 9);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(97, 20);
            this.label_LEDRefreshRate36.TabIndex = 152;
            this.label_LEDRefreshRate36.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(114, 9);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(96, 20);
            this.comboBox_RefreshRate.TabIndex = 138;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged_2);
            // 
            // numericUpDown_LatDelay
            // 
            this.numericUpDown_LatDelay.Location = new System.Drawing.Point(444, 171);
            this.numericUpDown_LatDelay.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LatDelay.Name = "numericUpDown_LatDelay";
            this.numericUpDown_LatDelay.Size = new System.Drawing.Size(117, 21);
            this.numericUpDown_LatDelay.TabIndex = 316;
            this.numericUpDown_LatDelay.Visible = false;
            this.numericUpDown_LatDelay.ValueChanged += new System.EventHandler(this.numericUpDown_LatDelay_ValueChanged);
            // 
            // label_LatDelay
            // 
            this.label_LatDelay.AutoEllipsis = true;
            this.label_LatDelay.Location = new System.Drawing.Point(306, 171);
            this.label_LatDelay.Name = "label_LatDelay";
            this.label_LatDelay.Size = new System.Drawing.Size(110, 20);
            this.label_LatDelay.TabIndex = 317;
            this.label_LatDelay.Text = "Lat延时:";
            this.label_LatDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LatDelay.Visible = false;
            // 
            // label_Lattip
            // 
            this.label_Lattip.Location = new System.Drawing.Point(568, 173);
            this.label_Lattip.Name = "label_Lattip";
            this.label_Lattip.Size = new System.Drawing.Size(86, 20);
            this.label_Lattip.TabIndex = 318;
            this.label_Lattip.Text = "(0~15)";
            this.label_Lattip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Lattip.Visible = false;
            // 
            // comboBox_ShadowMode
            // 
            this.comboBox_ShadowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShadowMode.FormattingEnabled = true;
            this.comboBox_ShadowMode.Location = new System.Drawing.Point(113, 225);
            this.comboBox_ShadowMode.Name = "comboBox_ShadowMode";
            this.comboBox_ShadowMode.Size = new System.Drawing.Size(93, 20);
            this.comboBox_ShadowMode.TabIndex = 327;
            this.comboBox_ShadowMode.Visible = false;
            this.comboBox_ShadowMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EliminationMode_SelectedIndexChanged);
            // 
            // label_ShadowMode
            // 
            this.label_ShadowMode.AutoEllipsis = true;
            this.label_ShadowMode.Location = new System.Drawing.Point(10, 225);
            this.label_ShadowMode.Name = "label_ShadowMode";
            this.label_ShadowMode.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowMode.TabIndex = 328;
            this.label_ShadowMode.Text = "消隐模式:";
            this.label_ShadowMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShadowMode.Visible = false;
            // 
            // UC_Capability_DriverChip9868A
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.comboBox_ShadowMode);
            this.Controls.Add(this.label_ShadowMode);
            this.Controls.Add(this.numericUpDown_BlankOptimizationLevel);
            this.Controls.Add(this.label_LevelRange);
            this.Controls.Add(this.label_BlankOptimizationLevel);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.comboBox_grayRealType);
            this.Controls.Add(this.label_grayRealizeType);
            this.Controls.Add(this.numericUpDown_EliminatePotential);
            this.Controls.Add(this.label_EliminatePotential);
            this.Controls.Add(this.numericUpDown_EliminateMode);
            this.Controls.Add(this.label_EliminateMode);
            this.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.Controls.Add(this.label_ValueRange);
            this.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.numericUpDown_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.label_LineScanTime1);
            this.Controls.Add(this.numericUpDown_TDelayNum);
            this.Controls.Add(this.label_18BitModel);
            this.Controls.Add(this.numericUpDown_lineOccation1);
            this.Controls.Add(this.label_lineCPCount501);
            this.Controls.Add(this.label_lineCP51);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint1);
            this.Controls.Add(this.label_ctrlEndPointMax1);
            this.Controls.Add(this.label_ctrlEndPoint1);
            this.Controls.Add(this.textBox_staticPartNum);
            this.Controls.Add(this.comboBox_grayEnhance);
            this.Controls.Add(this.label_grayEnhance);
            this.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.Controls.Add(this.label_lowGrayCompensation);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_blankTimeUnit);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.Controls.Add(this.label_ctrlEndPointMax);
            this.Controls.Add(this.label_ctrlEndPoint);
            this.Controls.Add(this.label_lineTimePercent36);
            this.Controls.Add(this.numericUpDown_lightTime);
            this.Controls.Add(this.numericUpDown_lineOccation);
            this.Controls.Add(this.numericUpDown_lineBlank);
            this.Controls.Add(this.label_lineOccation36);
            this.Controls.Add(this.label_lineChangePoint36);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.label_lightTime36);
            this.Controls.Add(this.comboBox_GrayScale);
            this.Controls.Add(this.label_MinOEVaue);
            this.Controls.Add(this.label_MinOE36);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency36);
            this.Controls.Add(this.label_LineBlanking36);
            this.Controls.Add(this.label_MHZ36);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase36);
            this.Controls.Add(this.label_OccupyPercent36);
            this.Controls.Add(this.label_Occupy36);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock36);
            this.Controls.Add(this.label_GrayScale36);
            this.Controls.Add(this.label_HZ37);
            this.Controls.Add(this.label_LEDRefreshRate36);
            this.Controls.Add(this.comboBox_RefreshRate);
            this.Controls.Add(this.numericUpDown_LatDelay);
            this.Controls.Add(this.label_LatDelay);
            this.Controls.Add(this.label_Lattip);
            this.Name = "UC_Capability_DriverChip9868A";
            this.Size = new System.Drawing.Size(676, 297);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankOptimizationLevel)).EndInit();
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lightTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LatDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
