namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChip9868A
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
#if UC_CAPABILITY_DRIVERCHIP9868A_COPY // repeats members that UC_Capability_DriverChip9868A.InitControls.Designer.cs holds fuller
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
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
            this.numericUpDown_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.label_18BitModel = new System.Windows.Forms.Label();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_LineScanTime1 = new System.Windows.Forms.Label();
            this.numericUpDown_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.label_ValueRange = new System.Windows.Forms.Label();
            this.numericUpDown_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.numericUpDown_LatDelay = new System.Windows.Forms.NumericUpDown();
            this.label_LatDelay = new System.Windows.Forms.Label();
            this.label_Lattip = new System.Windows.Forms.Label();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_BlankOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_LevelRange = new System.Windows.Forms.Label();
            this.label_BlankOptimizationLevel = new System.Windows.Forms.Label();
            this.comboBox_ShadowMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShadowMode = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan4 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan4 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan3 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lightTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LatDelay)).BeginInit();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankOptimizationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_staticPartNum
            // 
            this.textBox_staticPartNum.Location = new System.Drawing.Point(111, 25);
            this.textBox_staticPartNum.Name = "textBox_staticPartNum";
            this.textBox_staticPartNum.ReadOnly = true;
            this.textBox_staticPartNum.Size = new System.Drawing.Size(132, 21);
            this.textBox_staticPartNum.TabIndex = 11;
            // 
            // comboBox_grayEnhance
            // 
            this.comboBox_grayEnhance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayEnhance.FormattingEnabled = true;
            this.comboBox_grayEnhance.Location = new System.Drawing.Point(111, 295);
            this.comboBox_grayEnhance.Name = "comboBox_grayEnhance";
            this.comboBox_grayEnhance.Size = new System.Drawing.Size(121, 20);
            this.comboBox_grayEnhance.TabIndex = 31;
            this.comboBox_grayEnhance.Visible = false;
            this.comboBox_grayEnhance.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayEnhance_SelectedIndexChanged);
            // 
            // label_grayEnhance
            // 
            this.label_grayEnhance.AutoSize = true;
            this.label_grayEnhance.Location = new System.Drawing.Point(29, 299);
            this.label_grayEnhance.Name = "label_grayEnhance";
            this.label_grayEnhance.Size = new System.Drawing.Size(77, 12);
            this.label_grayEnhance.TabIndex = 30;
            this.label_grayEnhance.Text = "灰度增强模式:";
            this.label_grayEnhance.Visible = false;
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(111, 228);
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 29;
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoSize = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(29, 232);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(77, 12);
            this.label_lowGrayCompensation.TabIndex = 28;
            this.label_lowGrayCompensation.Text = "低灰补偿模式:";
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(111, 63);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(121, 20);
            this.comboBox_partNumPerRef.TabIndex = 17;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoSize = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(29, 66);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(89, 12);
            this.label_blankTimeUnit.TabIndex = 12;
            this.label_blankTimeUnit.Text = "每行每路点数:";
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(111, 502);
            this.numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_ctrlEndPoint.TabIndex = 23;
            // 
            // label_ctrlEndPointMax
            // 
            this.label_ctrlEndPointMax.AutoSize = true;
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(227, 514);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(65, 12);
            this.label_ctrlEndPointMax.TabIndex = 22;
            this.label_ctrlEndPointMax.Text = "(16~511)";
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoSize = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(29, 508);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(71, 12);
            this.label_ctrlEndPoint.TabIndex = 20;
            this.label_ctrlEndPoint.Text = "换行终止点:";
            // 
            // label_lineTimePercent36
            // 
            this.label_lineTimePercent36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_lineTimePercent36.Location = new System.Drawing.Point(-1, 0);
            this.label_lineTimePercent36.Name = "label_lineTimePercent36";
            this.label_lineTimePercent36.Size = new System.Drawing.Size(0, 0);
            this.label_lineTimePercent36.TabIndex = 0;
            this.label_lineTimePercent36.Text = "线消隐占空比:";
            // 
            // numericUpDown_lightTime
            // 
            this.numericUpDown_lightTime.BackColor = System.Drawing.Color.White;
            this.numericUpDown_lightTime.Location = new System.Drawing.Point(111, 270);
            this.numericUpDown_lightTime.Name = "numericUpDown_lightTime";
            this.numericUpDown_lightTime.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_lightTime.TabIndex = 27;
            this.numericUpDown_lightTime.ValueChanged += new System.EventHandler(this.numericUpDown_onTime_ValueChanged);
            this.numericUpDown_lightTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_lightTime_KeyDown);
            this.numericUpDown_lightTime.Leave += new System.EventHandler(this.numericUpDown_lightTime_Leave);
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(111, 389);
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_lineOccation.TabIndex = 26;
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.BackColor = System.Drawing.Color.White;
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(111, 356);
            this.numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_lineBlank.TabIndex = 25;
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // label_lineOccation36
            // 
            this.label_lineOccation36.AutoSize = true;
            this.label_lineOccation36.Location = new System.Drawing.Point(227, 393);
            this.label_lineOccation36.Name = "label_lineOccation36";
            this.label_lineOccation36.Size = new System.Drawing.Size(65, 12);
            this.label_lineOccation36.TabIndex = 24;
            this.label_lineOccation36.Text = "(32~512)";
            // 
            // label_lineChangePoint36
            // 
            this.label_lineChangePoint36.AutoSize = true;
            this.label_lineChangePoint36.Location = new System.Drawing.Point(29, 389);
            this.label_lineChangePoint36.Name = "label_lineChangePoint36";
            this.label_lineChangePoint36.Size = new System.Drawing.Size(71, 12);
            this.label_lineChangePoint36.TabIndex = 19;
            this.label_lineChangePoint36.Text = "换行起始点:";
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoSize = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(227, 360);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(59, 12);
            this.label_lineMultiple36.TabIndex = 18;
            this.label_lineMultiple36.Text = "(32*n-31)";
            // 
            // label_lightTime36
            // 
            this.label_lightTime36.AutoSize = true;
            this.label_lightTime36.Location = new System.Drawing.Point(29, 274);
            this.label_lightTime36.Name = "label_lightTime36";
            this.label_lightTime36.Size = new System.Drawing.Size(83, 12);
            this.label_lightTime36.TabIndex = 13;
            this.label_lightTime36.Text = "亮灯拉伸时间:";
            // 
            // comboBox_GrayScale
            // 
            this.comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayScale.FormattingEnabled = true;
            this.comboBox_GrayScale.Location = new System.Drawing.Point(111, 97);
            this.comboBox_GrayScale.Name = "comboBox_GrayScale";
            this.comboBox_GrayScale.Size = new System.Drawing.Size(121, 20);
            this.comboBox_GrayScale.TabIndex = 16;
            this.comboBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayScale_SelectedIndexChanged);
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.AutoSize = true;
            this.label_MinOEVaue.Location = new System.Drawing.Point(404, 508);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(183, 12);
            this.label_MinOEVaue.TabIndex = 5;
            this.label_MinOEVaue.Text = "(推荐·最小值:"+ SyveTra.GigabitSystem.Common.ClockAndPhaseValue.MIN_OE +"ns)";
            // 
            // label_MinOE36
            // 
            this.label_MinOE36.AutoSize = true;
            this.label_MinOE36.Location = new System.Drawing.Point(266, 508);
            this.label_MinOE36.Name = "label_MinOE36";
            this.label_MinOE36.Size = new System.Drawing.Size(59, 12);
            this.label_MinOE36.TabIndex = 3;
            this.label_MinOE36.Text = "最小OE值:";
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(404, 476);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(25, 12);
            this.label_BrightEcyValue.TabIndex = 4;
            this.label_BrightEcyValue.Text = "(1~8)";
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoSize = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(266, 476);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEfficiency36.TabIndex = 2;
            this.label_BrightEfficiency36.Text = "亮度效率:";
            // 
            // label_LineBlanking36
            // 
            this.label_LineBlanking36.AutoSize = true;
            this.label_LineBlanking36.Location = new System.Drawing.Point(29, 360);
            this.label_LineBlanking36.Name = "label_LineBlanking36";
            this.label_LineBlanking36.Size = new System.Drawing.Size(71, 12);
            this.label_LineBlanking36.TabIndex = 14;
            this.label_LineBlanking36.Text = "线消隐时间:";
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoSize = true;
            this.label_MHZ36.Location = new System.Drawing.Point(227, 168);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(47, 12);
            this.label_MHZ36.TabIndex = 15;
            this.label_MHZ36.Text = "MHz(M)";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Location = new System.Drawing.Point(111, 431);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Occupy.TabIndex = 34;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(111, 469);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Phase.TabIndex = 35;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase36
            // 
            this.label_Phase36.AutoSize = true;
            this.label_Phase36.Location = new System.Drawing.Point(29, 473);
            this.label_Phase36.Name = "label_Phase36";
            this.label_Phase36.Size = new System.Drawing.Size(53, 12);
            this.label_Phase36.TabIndex = 10;
            this.label_Phase36.Text = "时钟相位:";
            // 
            // label_OccupyPercent36
            // 
            this.label_OccupyPercent36.AutoSize = true;
            this.label_OccupyPercent36.Location = new System.Drawing.Point(29, 435);
            this.label_OccupyPercent36.Name = "label_OccupyPercent36";
            this.label_OccupyPercent36.Size = new System.Drawing.Size(71, 12);
            this.label_OccupyPercent36.TabIndex = 9;
            this.label_OccupyPercent36.Text = "时钟占空比:";
            // 
            // label_Occupy36
            // 
            this.label_Occupy36.Location = new System.Drawing.Point(-1, 0);
            this.label_Occupy36.Name = "label_Occupy36";
            this.label_Occupy36.Size = new System.Drawing.Size(0, 0);
            this.label_Occupy36.TabIndex = 1;
            this.label_Occupy36.Text = "亮度效率";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(111, 166);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ShiftClock.TabIndex = 32;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoSize = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(29, 170);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(77, 12);
            this.label_ShiftClock36.TabIndex = 8;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            // 
            // label_GrayScale36
            // 
            this.label_GrayScale36.AutoSize = true;
            this.label_GrayScale36.Location = new System.Drawing.Point(29, 101);
            this.label_GrayScale36.Name = "label_GrayScale36";
            this.label_GrayScale36.Size = new System.Drawing.Size(35, 12);
            this.label_GrayScale36.TabIndex = 7;
            this.label_GrayScale36.Text = "灰度:";
            // 
            // label_HZ37
            // 
            this.label_HZ37.AutoSize = true;
            this.label_HZ37.Location = new System.Drawing.Point(227, 130);
            this.label_HZ37.Name = "label_HZ37";
            this.label_HZ37.Size = new System.Drawing.Size(17, 12);
            this.label_HZ37.TabIndex = 6;
            this.label_HZ37.Text = "HZ";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoSize = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(29, 128);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(53, 12);
            this.label_LEDRefreshRate36.TabIndex = 5;
            this.label_LEDRefreshRate36.Text = "刷新率:";
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(111, 125);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(121, 20);
            this.comboBox_RefreshRate.TabIndex = 33;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_refreshRate_SelectedIndexChanged);
            // 
            // numericUpDown_lineOccation1
            // 
            this.numericUpDown_lineOccation1.Location = new System.Drawing.Point(111, 405);
            this.numericUpDown_lineOccation1.Name = "numericUpDown_lineOccation1";
            this.numericUpDown_lineOccation1.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_lineOccation1.TabIndex = 38;
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoSize = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(227, 409);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(65, 12);
            this.label_lineCPCount501.TabIndex = 36;
            this.label_lineCPCount501.Text = "(16~512)";
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoSize = true;
            this.label_lineCP51.Location = new System.Drawing.Point(29, 409);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(71, 12);
            this.label_lineCP51.TabIndex = 37;
            this.label_lineCP51.Text = "换行起始点:";
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            this.numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(111, 521);
            this.numericUpDown_ctrlEndPoint1.Name = "numericUpDown_ctrlEndPoint1";
            this.numericUpDown_ctrlEndPoint1.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_ctrlEndPoint1.TabIndex = 41;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoSize = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(227, 525);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(65, 12);
            this.label_ctrlEndPointMax1.TabIndex = 40;
            this.label_ctrlEndPointMax1.Text = "(16~512)";
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoSize = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(29, 525);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(71, 12);
            this.label_ctrlEndPoint1.TabIndex = 39;
            this.label_ctrlEndPoint1.Text = "换行终止点:";
            // 
            // label_18BitModel
            // 
            this.label_18BitModel.AutoSize = true;
            this.label_18BitModel.Location = new System.Drawing.Point(111, 45);
            this.label_18BitModel.Name = "label_18BitModel";
            this.label_18BitModel.Size = new System.Drawing.Size(179, 12);
            this.label_18BitModel.TabIndex = 42;
            this.label_18BitModel.Text = "D6218芯片属于18位灰阶类型芯片";
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(227, 334);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(47, 12);
            this.label_TDelayNum.TabIndex = 44;
            this.label_TDelayNum.Text = "(1~50)";
            // 
            // label_LineScanTime1
            // 
            this.label_LineScanTime1.AutoSize = true;
            this.label_LineScanTime1.Location = new System.Drawing.Point(29, 322);
            this.label_LineScanTime1.Name = "label_LineScanTime1";
            this.label_LineScanTime1.Size = new System.Drawing.Size(71, 12);
            this.label_LineScanTime1.TabIndex = 43;
            this.label_LineScanTime1.Text = "线顺层延时:";
            // 
            // numericUpDown_TDelayNum
            // 
            this.numericUpDown_TDelayNum.Location = new System.Drawing.Point(111, 330);
            this.numericUpDown_TDelayNum.Name = "numericUpDown_TDelayNum";
            this.numericUpDown_TDelayNum.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_TDelayNum.TabIndex = 45;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.BackColor = System.Drawing.SystemColors.Control;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(111, 97);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(121, 21);
            this.numTextBox_GrayScale.TabIndex = 47;
            this.numTextBox_GrayScale.Visible = false;
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Enabled = false;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(111, 545);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(50, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 49;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "启用";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Visible = false;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.checkBox_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numericUpDown_ShadowEliminationPotentialLevel
            // 
            this.numericUpDown_ShadowEliminationPotentialLevel.Enabled = false;
            this.numericUpDown_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(112, 613);
            this.numericUpDown_ShadowEliminationPotentialLevel.Name = "numericUpDown_ShadowEliminationPotentialLevel";
            this.numericUpDown_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_ShadowEliminationPotentialLevel.TabIndex = 54;
            this.numericUpDown_ShadowEliminationPotentialLevel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_ShadowEliminationPotentialLevel_KeyDown);
            this.numericUpDown_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowEliminationPotentialLevel_ValueChanged);
            this.numericUpDown_ShadowEliminationPotentialLevel.Leave += new System.EventHandler(this.numericUpDown_ShadowEliminationPotentialLevel_Leave);
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoSize = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(27, 618);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(77, 12);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 51;
            this.label_ShadowEliminationPotentialLevel.Text = "消影潜电压值:";
            this.label_ShadowEliminationPotentialLevel.Visible = false;
            // 
            // label_ValueRange
            // 
            this.label_ValueRange.AutoSize = true;
            this.label_ValueRange.Location = new System.Drawing.Point(236, 618);
            this.label_ValueRange.Name = "label_ValueRange";
            this.label_ValueRange.Size = new System.Drawing.Size(71, 12);
            this.label_ValueRange.TabIndex = 52;
            this.label_ValueRange.Text = "(0.0~25.5)";
            this.label_ValueRange.Visible = false;
            // 
            // numericUpDown_EliminatePotential
            // 
            this.numericUpDown_EliminatePotential.Location = new System.Drawing.Point(111, 673);
            this.numericUpDown_EliminatePotential.Name = "numericUpDown_EliminatePotential";
            this.numericUpDown_EliminatePotential.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_EliminatePotential.TabIndex = 66;
            this.numericUpDown_EliminatePotential.ValueChanged += new System.EventHandler(this.numericUpDown_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.AutoSize = true;
            this.label_EliminatePotential.Location = new System.Drawing.Point(27, 677);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(57, 12);
            this.label_EliminatePotential.TabIndex = 64;
            this.label_EliminatePotential.Text = "消影等级:";
            this.label_EliminatePotential.Visible = false;
            // 
            // numericUpDown_EliminateMode
            // 
            this.numericUpDown_EliminateMode.Location = new System.Drawing.Point(111, 637);
            this.numericUpDown_EliminateMode.Name = "numericUpDown_EliminateMode";
            this.numericUpDown_EliminateMode.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_EliminateMode.TabIndex = 65;
            this.numericUpDown_EliminateMode.ValueChanged += new System.EventHandler(this.numericUpDown_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.AutoSize = true;
            this.label_EliminateMode.Location = new System.Drawing.Point(27, 641);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(57, 12);
            this.label_EliminateMode.TabIndex = 63;
            this.label_EliminateMode.Text = "消影模式:";
            this.label_EliminateMode.Visible = false;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoSize = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(27, 549);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(65, 12);
            this.label_ShadowEliminationEnhanced.TabIndex = 50;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.Visible = false;
            // 
            // numericUpDown_LatDelay
            // 
            this.numericUpDown_LatDelay.Location = new System.Drawing.Point(111, 197);
            this.numericUpDown_LatDelay.Name = "numericUpDown_LatDelay";
            this.numericUpDown_LatDelay.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_LatDelay.TabIndex = 68;
            // 
            // label_LatDelay
            // 
            this.label_LatDelay.AutoSize = true;
            this.label_LatDelay.Location = new System.Drawing.Point(27, 201);
            this.label_LatDelay.Name = "label_LatDelay";
            this.label_LatDelay.Size = new System.Drawing.Size(53, 12);
            this.label_LatDelay.TabIndex = 67;
            this.label_LatDelay.Text = "拉锁延时:";
            // 
            // label_Lattip
            // 
            this.label_Lattip.AutoSize = true;
            this.label_Lattip.Location = new System.Drawing.Point(236, 204);
            this.label_Lattip.Name = "label_Lattip";
            this.label_Lattip.Size = new System.Drawing.Size(29, 12);
            this.label_Lattip.TabIndex = 69;
            this.label_Lattip.Text = "(1-7)";
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(111, 440);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(136, 20);
            this.comboBox_grayRealType.TabIndex = 70;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoSize = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(29, 444);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(77, 12);
            this.label_grayRealizeType.TabIndex = 71;
            this.label_grayRealizeType.Text = "灰度实现方式:";
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_StartScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Location = new System.Drawing.Point(10, 521);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(370, 68);
            this.panel_9739Decode.TabIndex = 72;
            // 
            // numericUpDown_StartScan2
            // 
            this.numericUpDown_StartScan2.Location = new System.Drawing.Point(231, 7);
            this.numericUpDown_StartScan2.Name = "numericUpDown_StartScan2";
            this.numericUpDown_StartScan2.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_StartScan2.TabIndex = 2;
            // 
            // label_StartScan2
            // 
            this.label_StartScan2.AutoSize = true;
            this.label_StartScan2.Location = new System.Drawing.Point(143, 10);
            this.label_StartScan2.Name = "label_StartScan2";
            this.label_StartScan2.Size = new System.Drawing.Size(83, 12);
            this.label_StartScan2.TabIndex = 37;
            this.label_StartScan2.Text = "起始行信号2:";
            // 
            // numericUpDown_StartScan1
            // 
            this.numericUpDown_StartScan1.Location = new System.Drawing.Point(231, 32);
            this.numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            this.numericUpDown_StartScan1.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_StartScan1.TabIndex = 3;
            // 
            // numericUpDown_LineBlankVoltage
            // 
            this.numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(111, 7);
            this.numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            this.numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_LineBlankVoltage.TabIndex = 0;
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoSize = true;
            this.label_StartScan1.Location = new System.Drawing.Point(143, 35);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(83, 12);
            this.label_StartScan1.TabIndex = 38;
            this.label_StartScan1.Text = "起始行信号1:";
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoSize = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(27, 13);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(83, 12);
            this.label_LineBlankVoltage.TabIndex = 36;
            this.label_LineBlankVoltage.Text = "行消隐电压值:";
            // 
            // numericUpDown_BlankOptimizationLevel
            // 
            this.numericUpDown_BlankOptimizationLevel.Location = new System.Drawing.Point(111, 168);
            this.numericUpDown_BlankOptimizationLevel.Name = "numericUpDown_BlankOptimizationLevel";
            this.numericUpDown_BlankOptimizationLevel.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_BlankOptimizationLevel.TabIndex = 72;
            // 
            // label_LevelRange
            // 
            this.label_LevelRange.AutoSize = true;
            this.label_LevelRange.Location = new System.Drawing.Point(234, 177);
            this.label_LevelRange.Name = "label_LevelRange";
            this.label_LevelRange.Size = new System.Drawing.Size(47, 12);
            this.label_LevelRange.TabIndex = 71;
            this.label_LevelRange.Text = "(0~15)";
            // 
            // label_BlankOptimizationLevel
            // 
            this.label_BlankOptimizationLevel.AutoSize = true;
            this.label_BlankOptimizationLevel.Location = new System.Drawing.Point(25, 172);
            this.label_BlankOptimizationLevel.Name = "label_BlankOptimizationLevel";
            this.label_BlankOptimizationLevel.Size = new System.Drawing.Size(77, 12);
            this.label_BlankOptimizationLevel.TabIndex = 70;
            this.label_BlankOptimizationLevel.Text = "消隐优化等级:";
            // 
            // comboBox_ShadowMode
            // 
            this.comboBox_ShadowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShadowMode.FormattingEnabled = true;
            this.comboBox_ShadowMode.Location = new System.Drawing.Point(111, 586);
            this.comboBox_ShadowMode.Name = "comboBox_ShadowMode";
            this.comboBox_ShadowMode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ShadowMode.TabIndex = 73;
            this.comboBox_ShadowMode.Visible = false;
            this.comboBox_ShadowMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EliminationMode_SelectedIndexChanged);
            // 
            // label_ShadowMode
            // 
            this.label_ShadowMode.AutoSize = true;
            this.label_ShadowMode.Location = new System.Drawing.Point(29, 590);
            this.label_ShadowMode.Name = "label_ShadowMode";
            this.label_ShadowMode.Size = new System.Drawing.Size(65, 12);
            this.label_ShadowMode.TabIndex = 74;
            this.label_ShadowMode.Text = "消影优化:";
            this.label_ShadowMode.Visible = false;
            // 
            // numericUpDown_StartScan4
            // 
            this.numericUpDown_StartScan4.Location = new System.Drawing.Point(243, 221);
            this.numericUpDown_StartScan4.Name = "numericUpDown_StartScan4";
            this.numericUpDown_StartScan4.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_StartScan4.TabIndex = 40;
            // 
            // label_StartScan4
            // 
            this.label_StartScan4.AutoSize = true;
            this.label_StartScan4.Location = new System.Drawing.Point(129, 223);
            this.label_StartScan4.Name = "label_StartScan4";
            this.label_StartScan4.Size = new System.Drawing.Size(83, 12);
            this.label_StartScan4.TabIndex = 37;
            this.label_StartScan4.Text = "起始行信号4:";
            // 
            // numericUpDown_StartScan3
            // 
            this.numericUpDown_StartScan3.Location = new System.Drawing.Point(243, 196);
            this.numericUpDown_StartScan3.Name = "numericUpDown_StartScan3";
            this.numericUpDown_StartScan3.Size = new System.Drawing.Size(121, 21);
            this.numericUpDown_StartScan3.TabIndex = 38;
            // 
            // label_StartScan3
            // 
            this.label_StartScan3.AutoSize = true;
            this.label_StartScan3.Location = new System.Drawing.Point(129, 198);
            this.label_StartScan3.Name = "label_StartScan3";
            this.label_StartScan3.Size = new System.Drawing.Size(83, 12);
            this.label_StartScan3.TabIndex = 38;
            this.label_StartScan3.Text = "起始行信号3:";
            // 
            // UC_Capability_DriverChip9868A
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label_Phase36);
            this.Controls.Add(this.numericUpDown_TDelayNum);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.label_LineScanTime1);
            this.Controls.Add(this.label_18BitModel);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint1);
            this.Controls.Add(this.label_ctrlEndPointMax1);
            this.Controls.Add(this.label_ctrlEndPoint1);
            this.Controls.Add(this.numericUpDown_lineOccation1);
            this.Controls.Add(this.label_lineCPCount501);
            this.Controls.Add(this.comboBox_RefreshRate);
            this.Controls.Add(this.label_lineCP51);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.label_LEDRefreshRate36);
            this.Controls.Add(this.label_HZ37);
            this.Controls.Add(this.label_GrayScale36);
            this.Controls.Add(this.label_ShiftClock36);
            this.Controls.Add(this.label_OccupyPercent36);
            this.Controls.Add(this.label_MHZ36);
            this.Controls.Add(this.label_LineBlanking36);
            this.Controls.Add(this.label_BrightEfficiency36);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_MinOE36);
            this.Controls.Add(this.label_MinOEVaue);
            this.Controls.Add(this.comboBox_GrayScale);
            this.Controls.Add(this.label_lightTime36);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.label_lineChangePoint36);
            this.Controls.Add(this.label_lineOccation36);
            this.Controls.Add(this.numericUpDown_lineBlank);
            this.Controls.Add(this.numericUpDown_lineOccation);
            this.Controls.Add(this.numericUpDown_lightTime);
            this.Controls.Add(this.label_lineTimePercent36);
            this.Controls.Add(this.label_ctrlEndPoint);
            this.Controls.Add(this.label_ctrlEndPointMax);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_blankTimeUnit);
            this.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.Controls.Add(this.label_lowGrayCompensation);
            this.Controls.Add(this.comboBox_grayEnhance);
            this.Controls.Add(this.label_grayEnhance);
            this.Controls.Add(this.textBox_staticPartNum);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.Controls.Add(this.numericUpDown_EliminateMode);
            this.Controls.Add(this.label_EliminateMode);
            this.Controls.Add(this.numericUpDown_EliminatePotential);
            this.Controls.Add(this.label_EliminatePotential);
            this.Controls.Add(this.label_ValueRange);
            this.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.numericUpDown_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.Controls.Add(this.label_Lattip);
            this.Controls.Add(this.numericUpDown_LatDelay);
            this.Controls.Add(this.label_LatDelay);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.label_grayRealizeType);
            this.Controls.Add(this.numericUpDown_BlankOptimizationLevel);
            this.Controls.Add(this.label_LevelRange);
            this.Controls.Add(this.label_BlankOptimizationLevel);
            this.Controls.Add(this.comboBox_ShadowMode);
            this.Controls.Add(this.label_ShadowMode);
            this.Controls.Add(this.comboBox_grayRealType);
            this.Name = "UC_Capability_DriverChip9868A";
            this.Size = new System.Drawing.Size(400, 691);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lightTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LatDelay)).EndInit();
            this.panel_9739Decode.ResumeLayout(false);
            this.panel_9739Decode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankOptimizationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endif

        #endregion

        private System.Windows.Forms.TextBox textBox_staticPartNum;
        private System.Windows.Forms.ComboBox comboBox_grayEnhance;
        private System.Windows.Forms.Label label_grayEnhance;
        private System.Windows.Forms.NumericUpDown numericUpDown_lowGrayCompensation;
        private System.Windows.Forms.Label label_lowGrayCompensation;
        private System.Windows.Forms.ComboBox comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint;
        private System.Windows.Forms.Label label_ctrlEndPointMax;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.Label label_lineTimePercent36;
        private System.Windows.Forms.NumericUpDown numericUpDown_lightTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlank;
        private System.Windows.Forms.Label label_lineOccation36;
        private System.Windows.Forms.Label label_lineChangePoint36;
        private System.Windows.Forms.Label label_lineMultiple36;
        private System.Windows.Forms.Label label_lightTime36;
        private System.Windows.Forms.ComboBox comboBox_GrayScale;
        private System.Windows.Forms.Label label_MinOEVaue;
        private System.Windows.Forms.Label label_MinOE36;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_LineBlanking36;
        private System.Windows.Forms.Label label_MHZ36;
        private System.Windows.Forms.ComboBox comboBox_Occupy;
        private System.Windows.Forms.ComboBox comboBox_Phase;
        private System.Windows.Forms.Label label_Phase36;
        private System.Windows.Forms.Label label_OccupyPercent36;
        private System.Windows.Forms.Label label_Occupy36;
        private System.Windows.Forms.ComboBox comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock36;
        private System.Windows.Forms.Label label_GrayScale36;
        private System.Windows.Forms.Label label_HZ37;
        private System.Windows.Forms.Label label_LEDRefreshRate36;
        private System.Windows.Forms.ComboBox comboBox_RefreshRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation1;
        private System.Windows.Forms.Label label_lineCPCount501;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint1;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.Label label_18BitModel;
        private System.Windows.Forms.Label label_TDelayNum;
        private System.Windows.Forms.Label label_LineScanTime1;
        private System.Windows.Forms.NumericUpDown numericUpDown_TDelayNum;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ValueRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminatePotential;
        private System.Windows.Forms.Label label_EliminatePotential;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateMode;
        private System.Windows.Forms.Label label_EliminateMode;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.NumericUpDown numericUpDown_LatDelay;
        private System.Windows.Forms.Label label_LatDelay;
        private System.Windows.Forms.Label label_Lattip;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private System.Windows.Forms.Label label_grayRealizeType;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan2;
        private System.Windows.Forms.Label label_StartScan2;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankVoltage;
        private System.Windows.Forms.Label label_StartScan1;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankOptimizationLevel;
        private System.Windows.Forms.Label label_LevelRange;
        private System.Windows.Forms.Label label_BlankOptimizationLevel;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShadowMode;
        private System.Windows.Forms.Label label_ShadowMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan4;
        private System.Windows.Forms.Label label_StartScan4;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan3;
        private System.Windows.Forms.Label label_StartScan3;
    }
}
