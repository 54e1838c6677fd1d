namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipMBI5756
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBoxWithTooltip_EnDoubleRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_RefreshLimited = new System.Windows.Forms.NumericUpDown();
            this.textBox_RefershMode = new System.Windows.Forms.TextBox();
            this.numericUpDown_ChangeScanWaitTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RefreshExtra = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RefreshAuTo = new System.Windows.Forms.NumericUpDown();
            this.label_SwitchScanWaitTime = new System.Windows.Forms.Label();
            this.label_RefreshExtra = new System.Windows.Forms.Label();
            this.checkBox_AdvanceFunction = new System.Windows.Forms.CheckBox();
            this.comboBoxWithTooltip_RefershMode = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_grayDepth = new System.Windows.Forms.TextBox();
            this.numericUpDown_grayDepth = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GrayEhanced = new System.Windows.Forms.CheckBox();
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_GradualTransitionOptimizationTime = new System.Windows.Forms.Label();
            this.label_PerFrameOriginWaitTimeRange = new System.Windows.Forms.Label();
            this.NumericUpDown_PerFrameOriginWaitTime = new System.Windows.Forms.NumericUpDown();
            this.label_RefreshAuTo = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.checkBox_EnDoubleRefresh = new System.Windows.Forms.Label();
            this.label_GrayDepth = new System.Windows.Forms.Label();
            this.label_RefreshLimited = new System.Windows.Forms.Label();
            this.label_RefershMode = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.label_M = new System.Windows.Forms.Label();
            this.ComboBox_CoefficientM = new Nova.Control.ComboBoxWithTooltip();
            this.label_Gfractional = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_Gclk_DLLMode = new System.Windows.Forms.Label();
            this.label_DLLMHZ = new System.Windows.Forms.Label();
            this.textBox_DLL = new System.Windows.Forms.TextBox();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_GclkRecommend = new System.Windows.Forms.Label();
            this.numericUpDown_ExtraGclkNum = new System.Windows.Forms.NumericUpDown();
            this.textBox_GclkRecommend = new System.Windows.Forms.TextBox();
            this.label_AdditionalGclkCount = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.numericUpDown_G = new System.Windows.Forms.NumericUpDown();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshLimited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChangeScanWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshAuTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_grayDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_PerFrameOriginWaitTime)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ExtraGclkNum)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_G)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_EnDoubleRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_RefreshLimited);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefershMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ChangeScanWaitTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_RefreshExtra);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_RefreshAuTo);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_SwitchScanWaitTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshExtra);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_AdvanceFunction);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_RefershMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_grayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_grayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayEhanced);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_AdvanceLowGrayscaleUniformityOptimizationBound);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ShadowEliminationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShadowEliminationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GradualTransitionOptimizationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_PerFrameOriginWaitTimeRange);
            this.groupBox_PerformanceParameter.Controls.Add(this.NumericUpDown_PerFrameOriginWaitTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshAuTo);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_EnDoubleRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshLimited);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefershMode);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(7, 107);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(332, 316);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBoxWithTooltip_EnDoubleRefresh
            // 
            this.comboBoxWithTooltip_EnDoubleRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_EnDoubleRefresh.FormattingEnabled = true;
            this.comboBoxWithTooltip_EnDoubleRefresh.Location = new System.Drawing.Point(151, 72);
            this.comboBoxWithTooltip_EnDoubleRefresh.Name = "comboBoxWithTooltip_EnDoubleRefresh";
            this.comboBoxWithTooltip_EnDoubleRefresh.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_EnDoubleRefresh.TabIndex = 313;
            this.comboBoxWithTooltip_EnDoubleRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_EnDoubleRefresh_SelectedIndexChanged);
            // 
            // numericUpDown_RefreshLimited
            // 
            this.numericUpDown_RefreshLimited.Location = new System.Drawing.Point(151, 217);
            this.numericUpDown_RefreshLimited.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_RefreshLimited.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RefreshLimited.Name = "numericUpDown_RefreshLimited";
            this.numericUpDown_RefreshLimited.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_RefreshLimited.TabIndex = 312;
            this.numericUpDown_RefreshLimited.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RefreshLimited.ValueChanged += new System.EventHandler(this.numericUpDown_RefreshLimited_ValueChanged);
            // 
            // textBox_RefershMode
            // 
            this.textBox_RefershMode.Enabled = false;
            this.textBox_RefershMode.Location = new System.Drawing.Point(151, 192);
            this.textBox_RefershMode.Name = "textBox_RefershMode";
            this.textBox_RefershMode.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefershMode.TabIndex = 311;
            // 
            // numericUpDown_ChangeScanWaitTime
            // 
            this.numericUpDown_ChangeScanWaitTime.Location = new System.Drawing.Point(151, 101);
            this.numericUpDown_ChangeScanWaitTime.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_ChangeScanWaitTime.Name = "numericUpDown_ChangeScanWaitTime";
            this.numericUpDown_ChangeScanWaitTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_ChangeScanWaitTime.TabIndex = 310;
            this.numericUpDown_ChangeScanWaitTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ChangeScanWaitTime.ValueChanged += new System.EventHandler(this.numericUpDown_ChangeScanWaitTime_ValueChanged);
            // 
            // numericUpDown_RefreshExtra
            // 
            this.numericUpDown_RefreshExtra.Location = new System.Drawing.Point(151, 273);
            this.numericUpDown_RefreshExtra.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_RefreshExtra.Name = "numericUpDown_RefreshExtra";
            this.numericUpDown_RefreshExtra.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_RefreshExtra.TabIndex = 309;
            this.numericUpDown_RefreshExtra.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RefreshExtra.ValueChanged += new System.EventHandler(this.numericUpDown_RefreshExtra_ValueChanged);
            // 
            // numericUpDown_RefreshAuTo
            // 
            this.numericUpDown_RefreshAuTo.Location = new System.Drawing.Point(151, 245);
            this.numericUpDown_RefreshAuTo.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numericUpDown_RefreshAuTo.Name = "numericUpDown_RefreshAuTo";
            this.numericUpDown_RefreshAuTo.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_RefreshAuTo.TabIndex = 308;
            this.numericUpDown_RefreshAuTo.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RefreshAuTo.ValueChanged += new System.EventHandler(this.numericUpDown_RefreshAuTo_ValueChanged);
            // 
            // label_SwitchScanWaitTime
            // 
            this.label_SwitchScanWaitTime.AutoEllipsis = true;
            this.label_SwitchScanWaitTime.Location = new System.Drawing.Point(6, 98);
            this.label_SwitchScanWaitTime.Name = "label_SwitchScanWaitTime";
            this.label_SwitchScanWaitTime.Size = new System.Drawing.Size(119, 20);
            this.label_SwitchScanWaitTime.TabIndex = 307;
            this.label_SwitchScanWaitTime.Text = "切换扫描等待时间:";
            this.label_SwitchScanWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RefreshExtra
            // 
            this.label_RefreshExtra.AutoEllipsis = true;
            this.label_RefreshExtra.Location = new System.Drawing.Point(6, 269);
            this.label_RefreshExtra.Name = "label_RefreshExtra";
            this.label_RefreshExtra.Size = new System.Drawing.Size(119, 20);
            this.label_RefreshExtra.TabIndex = 305;
            this.label_RefreshExtra.Text = "额外增加刷新次数:";
            this.label_RefreshExtra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_AdvanceFunction
            // 
            this.checkBox_AdvanceFunction.AutoEllipsis = true;
            this.checkBox_AdvanceFunction.Location = new System.Drawing.Point(239, 196);
            this.checkBox_AdvanceFunction.Name = "checkBox_AdvanceFunction";
            this.checkBox_AdvanceFunction.Size = new System.Drawing.Size(72, 16);
            this.checkBox_AdvanceFunction.TabIndex = 304;
            this.checkBox_AdvanceFunction.Text = "进阶模式";
            this.checkBox_AdvanceFunction.UseVisualStyleBackColor = true;
            this.checkBox_AdvanceFunction.CheckedChanged += new System.EventHandler(this.checkBox_AdvanceFunction_CheckedChanged);
            // 
            // comboBoxWithTooltip_RefershMode
            // 
            this.comboBoxWithTooltip_RefershMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_RefershMode.FormattingEnabled = true;
            this.comboBoxWithTooltip_RefershMode.Location = new System.Drawing.Point(151, 193);
            this.comboBoxWithTooltip_RefershMode.Name = "comboBoxWithTooltip_RefershMode";
            this.comboBoxWithTooltip_RefershMode.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_RefershMode.TabIndex = 303;
            this.comboBoxWithTooltip_RefershMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_RefershMode_SelectedIndexChanged);
            // 
            // textBox_grayDepth
            // 
            this.textBox_grayDepth.Enabled = false;
            this.textBox_grayDepth.Location = new System.Drawing.Point(151, 43);
            this.textBox_grayDepth.Name = "textBox_grayDepth";
            this.textBox_grayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_grayDepth.TabIndex = 302;
            // 
            // numericUpDown_grayDepth
            // 
            this.numericUpDown_grayDepth.Location = new System.Drawing.Point(151, 43);
            this.numericUpDown_grayDepth.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_grayDepth.Minimum = new decimal(new int[] { 13, 0, 0, 0 });
            this.numericUpDown_grayDepth.Name = "numericUpDown_grayDepth";
            this.numericUpDown_grayDepth.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_grayDepth.TabIndex = 301;
            this.numericUpDown_grayDepth.Value = new decimal(new int[] { 13, 0, 0, 0 });
            this.numericUpDown_grayDepth.ValueChanged += new System.EventHandler(this.numericUpDown_grayDepth_ValueChanged);
            // 
            // checkBox_GrayEhanced
            // 
            this.checkBox_GrayEhanced.AutoEllipsis = true;
            this.checkBox_GrayEhanced.Location = new System.Drawing.Point(239, 45);
            this.checkBox_GrayEhanced.Name = "checkBox_GrayEhanced";
            this.checkBox_GrayEhanced.Size = new System.Drawing.Size(72, 16);
            this.checkBox_GrayEhanced.TabIndex = 300;
            this.checkBox_GrayEhanced.Text = "灰阶增强";
            this.checkBox_GrayEhanced.UseVisualStyleBackColor = true;
            this.checkBox_GrayEhanced.CheckedChanged += new System.EventHandler(this.checkBox_GrayEhanced_CheckedChanged);
            // 
            // label_AdvanceLowGrayscaleUniformityOptimizationBound
            // 
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.AutoEllipsis = true;
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Location = new System.Drawing.Point(239, 152);
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Name = "label_AdvanceLowGrayscaleUniformityOptimizationBound";
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Size = new System.Drawing.Size(61, 21);
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.TabIndex = 299;
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Text = "(3-1024)";
            this.label_AdvanceLowGrayscaleUniformityOptimizationBound.Visible = false;
            // 
            // numericUpDown_ShadowEliminationTime
            // 
            this.numericUpDown_ShadowEliminationTime.Location = new System.Drawing.Point(151, 150);
            this.numericUpDown_ShadowEliminationTime.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationTime.Name = "numericUpDown_ShadowEliminationTime";
            this.numericUpDown_ShadowEliminationTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_ShadowEliminationTime.TabIndex = 298;
            this.numericUpDown_ShadowEliminationTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationTime.ValueChanged += new System.EventHandler(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimization_ValueChanged);
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 144);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(119, 20);
            this.label_ShadowEliminationTime.TabIndex = 297;
            this.label_ShadowEliminationTime.Text = "消影时间:";
            this.label_ShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GradualTransitionOptimizationTime
            // 
            this.label_GradualTransitionOptimizationTime.AutoEllipsis = true;
            this.label_GradualTransitionOptimizationTime.Location = new System.Drawing.Point(6, 125);
            this.label_GradualTransitionOptimizationTime.Name = "label_GradualTransitionOptimizationTime";
            this.label_GradualTransitionOptimizationTime.Size = new System.Drawing.Size(119, 20);
            this.label_GradualTransitionOptimizationTime.TabIndex = 295;
            this.label_GradualTransitionOptimizationTime.Text = "渐变过渡优化时间:";
            // 
            // label_PerFrameOriginWaitTimeRange
            // 
            this.label_PerFrameOriginWaitTimeRange.AutoEllipsis = true;
            this.label_PerFrameOriginWaitTimeRange.Location = new System.Drawing.Point(239, 130);
            this.label_PerFrameOriginWaitTimeRange.Name = "label_PerFrameOriginWaitTimeRange";
            this.label_PerFrameOriginWaitTimeRange.Size = new System.Drawing.Size(61, 21);
            this.label_PerFrameOriginWaitTimeRange.TabIndex = 294;
            this.label_PerFrameOriginWaitTimeRange.Text = "(3-1024)";
            // 
            // NumericUpDown_PerFrameOriginWaitTime
            // 
            this.NumericUpDown_PerFrameOriginWaitTime.Location = new System.Drawing.Point(151, 125);
            this.NumericUpDown_PerFrameOriginWaitTime.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.NumericUpDown_PerFrameOriginWaitTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.NumericUpDown_PerFrameOriginWaitTime.Name = "NumericUpDown_PerFrameOriginWaitTime";
            this.NumericUpDown_PerFrameOriginWaitTime.Size = new System.Drawing.Size(82, 21);
            this.NumericUpDown_PerFrameOriginWaitTime.TabIndex = 293;
            this.NumericUpDown_PerFrameOriginWaitTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.NumericUpDown_PerFrameOriginWaitTime.ValueChanged += new System.EventHandler(this.NumericUpDown_PerFrameOriginWaitTime_ValueChanged);
            // 
            // label_RefreshAuTo
            // 
            this.label_RefreshAuTo.AutoEllipsis = true;
            this.label_RefreshAuTo.Location = new System.Drawing.Point(6, 244);
            this.label_RefreshAuTo.Name = "label_RefreshAuTo";
            this.label_RefreshAuTo.Size = new System.Drawing.Size(119, 20);
            this.label_RefreshAuTo.TabIndex = 291;
            this.label_RefreshAuTo.Text = "自适应刷新次数:";
            this.label_RefreshAuTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(6, 19);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(119, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(152, 177);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(239, 18);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(51, 20);
            this.lb_HZ.TabIndex = 149;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(151, 17);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 146;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(6, 169);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(119, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_EnDoubleRefresh
            // 
            this.checkBox_EnDoubleRefresh.AutoEllipsis = true;
            this.checkBox_EnDoubleRefresh.Location = new System.Drawing.Point(6, 72);
            this.checkBox_EnDoubleRefresh.Name = "checkBox_EnDoubleRefresh";
            this.checkBox_EnDoubleRefresh.Size = new System.Drawing.Size(119, 20);
            this.checkBox_EnDoubleRefresh.TabIndex = 287;
            this.checkBox_EnDoubleRefresh.Text = "双倍刷新率:";
            this.checkBox_EnDoubleRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new System.Drawing.Point(6, 44);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new System.Drawing.Size(119, 20);
            this.label_GrayDepth.TabIndex = 145;
            this.label_GrayDepth.Text = "灰度级数:";
            this.label_GrayDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RefreshLimited
            // 
            this.label_RefreshLimited.AutoEllipsis = true;
            this.label_RefreshLimited.Location = new System.Drawing.Point(6, 219);
            this.label_RefreshLimited.Name = "label_RefreshLimited";
            this.label_RefreshLimited.Size = new System.Drawing.Size(119, 20);
            this.label_RefreshLimited.TabIndex = 289;
            this.label_RefreshLimited.Text = "有限重复次数:";
            this.label_RefreshLimited.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RefershMode
            // 
            this.label_RefershMode.AutoEllipsis = true;
            this.label_RefershMode.Location = new System.Drawing.Point(6, 194);
            this.label_RefershMode.Name = "label_RefershMode";
            this.label_RefershMode.Size = new System.Drawing.Size(119, 20);
            this.label_RefershMode.TabIndex = 277;
            this.label_RefershMode.Text = "刷新模式:";
            this.label_RefershMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(7, 43);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(119, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(7, 69);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(119, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(151, 43);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(151, 70);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(241, 70);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(239, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(151, 17);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(7, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(119, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(7, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(332, 94);
            this.groupBox_DataClock.TabIndex = 345;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(345, 191);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 207);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // label_M
            // 
            this.label_M.AutoEllipsis = true;
            this.label_M.Location = new System.Drawing.Point(7, 73);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(119, 20);
            this.label_M.TabIndex = 283;
            this.label_M.Text = "M:";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBox_CoefficientM
            // 
            this.ComboBox_CoefficientM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_CoefficientM.FormattingEnabled = true;
            this.ComboBox_CoefficientM.Location = new System.Drawing.Point(152, 69);
            this.ComboBox_CoefficientM.Name = "ComboBox_CoefficientM";
            this.ComboBox_CoefficientM.Size = new System.Drawing.Size(82, 20);
            this.ComboBox_CoefficientM.TabIndex = 284;
            this.ComboBox_CoefficientM.SelectedIndexChanged += new System.EventHandler(this.ComboBox_CoefficientM_SelectedIndexChanged);
            // 
            // label_Gfractional
            // 
            this.label_Gfractional.AutoEllipsis = true;
            this.label_Gfractional.Location = new System.Drawing.Point(7, 100);
            this.label_Gfractional.Name = "label_Gfractional";
            this.label_Gfractional.Size = new System.Drawing.Size(119, 20);
            this.label_Gfractional.TabIndex = 285;
            this.label_Gfractional.Text = "G:";
            this.label_Gfractional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(240, 19);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(65, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_Gclk_DLLMode
            // 
            this.label_Gclk_DLLMode.AutoEllipsis = true;
            this.label_Gclk_DLLMode.Location = new System.Drawing.Point(7, 46);
            this.label_Gclk_DLLMode.Name = "label_Gclk_DLLMode";
            this.label_Gclk_DLLMode.Size = new System.Drawing.Size(119, 20);
            this.label_Gclk_DLLMode.TabIndex = 279;
            this.label_Gclk_DLLMode.Text = "DLL频率:";
            this.label_Gclk_DLLMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DLLMHZ
            // 
            this.label_DLLMHZ.AutoEllipsis = true;
            this.label_DLLMHZ.Location = new System.Drawing.Point(240, 46);
            this.label_DLLMHZ.Name = "label_DLLMHZ";
            this.label_DLLMHZ.Size = new System.Drawing.Size(65, 18);
            this.label_DLLMHZ.TabIndex = 280;
            this.label_DLLMHZ.Text = "MHz";
            // 
            // textBox_DLL
            // 
            this.textBox_DLL.Enabled = false;
            this.textBox_DLL.Location = new System.Drawing.Point(152, 43);
            this.textBox_DLL.Name = "textBox_DLL";
            this.textBox_DLL.Size = new System.Drawing.Size(82, 21);
            this.textBox_DLL.TabIndex = 281;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(7, 19);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(119, 20);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(152, 16);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new System.Drawing.Size(82, 21);
            this.textBox_GclkFreq.TabIndex = 147;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(240, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 18);
            this.label4.TabIndex = 288;
            this.label4.Text = "MHz";
            // 
            // label_GclkRecommend
            // 
            this.label_GclkRecommend.AutoEllipsis = true;
            this.label_GclkRecommend.Location = new System.Drawing.Point(7, 127);
            this.label_GclkRecommend.Name = "label_GclkRecommend";
            this.label_GclkRecommend.Size = new System.Drawing.Size(119, 20);
            this.label_GclkRecommend.TabIndex = 287;
            this.label_GclkRecommend.Text = "推荐GCLK频率:";
            this.label_GclkRecommend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ExtraGclkNum
            // 
            this.numericUpDown_ExtraGclkNum.Location = new System.Drawing.Point(152, 152);
            this.numericUpDown_ExtraGclkNum.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_ExtraGclkNum.Name = "numericUpDown_ExtraGclkNum";
            this.numericUpDown_ExtraGclkNum.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_ExtraGclkNum.TabIndex = 309;
            this.numericUpDown_ExtraGclkNum.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ExtraGclkNum.ValueChanged += new System.EventHandler(this.numericUpDown_ExtraGclkNum_ValueChanged);
            // 
            // textBox_GclkRecommend
            // 
            this.textBox_GclkRecommend.Enabled = false;
            this.textBox_GclkRecommend.Location = new System.Drawing.Point(152, 125);
            this.textBox_GclkRecommend.Name = "textBox_GclkRecommend";
            this.textBox_GclkRecommend.Size = new System.Drawing.Size(82, 21);
            this.textBox_GclkRecommend.TabIndex = 289;
            // 
            // label_AdditionalGclkCount
            // 
            this.label_AdditionalGclkCount.AutoEllipsis = true;
            this.label_AdditionalGclkCount.Location = new System.Drawing.Point(7, 154);
            this.label_AdditionalGclkCount.Name = "label_AdditionalGclkCount";
            this.label_AdditionalGclkCount.Size = new System.Drawing.Size(119, 20);
            this.label_AdditionalGclkCount.TabIndex = 310;
            this.label_AdditionalGclkCount.Text = "额外Gclk数量:";
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_G);
            this.groupBox_GrayClock.Controls.Add(this.label_AdditionalGclkCount);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkRecommend);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_ExtraGclkNum);
            this.groupBox_GrayClock.Controls.Add(this.label_GclkRecommend);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.textBox_DLL);
            this.groupBox_GrayClock.Controls.Add(this.label_DLLMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_Gclk_DLLMode);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_Gfractional);
            this.groupBox_GrayClock.Controls.Add(this.ComboBox_CoefficientM);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(345, 7);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(346, 178);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // numericUpDown_G
            // 
            this.numericUpDown_G.Location = new System.Drawing.Point(152, 95);
            this.numericUpDown_G.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_G.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_G.Name = "numericUpDown_G";
            this.numericUpDown_G.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_G.TabIndex = 311;
            this.numericUpDown_G.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_G.ValueChanged += new System.EventHandler(this.numericUpDown_G_ValueChanged);
            // 
            // UC_Capability_ChipMBI5756
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMBI5756";
            this.Size = new System.Drawing.Size(793, 426);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshLimited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChangeScanWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshAuTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_grayDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_PerFrameOriginWaitTime)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ExtraGclkNum)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_G)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox textBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayDepth;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.Label label_RefershMode;
        private System.Windows.Forms.Label label_RefreshLimited;
        private System.Windows.Forms.Label checkBox_EnDoubleRefresh;
        private System.Windows.Forms.Label label_GradualTransitionOptimizationTime;
        private System.Windows.Forms.Label label_PerFrameOriginWaitTimeRange;
        private System.Windows.Forms.NumericUpDown NumericUpDown_PerFrameOriginWaitTime;
        private System.Windows.Forms.Label label_RefreshAuTo;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_AdvanceLowGrayscaleUniformityOptimizationBound;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationTime;
        private System.Windows.Forms.TextBox textBox_RefershMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChangeScanWaitTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RefreshExtra;
        private System.Windows.Forms.NumericUpDown numericUpDown_RefreshAuTo;
        private System.Windows.Forms.Label label_SwitchScanWaitTime;
        private System.Windows.Forms.Label label_RefreshExtra;
        private System.Windows.Forms.CheckBox checkBox_AdvanceFunction;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_RefershMode;
        private System.Windows.Forms.TextBox textBox_grayDepth;
        private System.Windows.Forms.NumericUpDown numericUpDown_grayDepth;
        private System.Windows.Forms.CheckBox checkBox_GrayEhanced;
        private System.Windows.Forms.NumericUpDown numericUpDown_RefreshLimited;
        private System.Windows.Forms.Label label_M;
        private Nova.Control.ComboBoxWithTooltip ComboBox_CoefficientM;
        private System.Windows.Forms.Label label_Gfractional;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_Gclk_DLLMode;
        private System.Windows.Forms.Label label_DLLMHZ;
        private System.Windows.Forms.TextBox textBox_DLL;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.TextBox textBox_GclkFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_GclkRecommend;
        private System.Windows.Forms.NumericUpDown numericUpDown_ExtraGclkNum;
        private System.Windows.Forms.TextBox textBox_GclkRecommend;
        private System.Windows.Forms.Label label_AdditionalGclkCount;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.NumericUpDown numericUpDown_G;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_EnDoubleRefresh;
    }
}
