namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_TLC6983Extend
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.panel_ExtendPro = new System.Windows.Forms.Panel();
            this.lb_CplParamAdj4Range = new System.Windows.Forms.Label();
            this.numUD_CouplingParameterAdj4 = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingParameterAdj4 = new System.Windows.Forms.Label();
            this.ckBox_IsCouplingParameterAdj4 = new System.Windows.Forms.CheckBox();
            this.label_CouplingParam3Enable = new System.Windows.Forms.Label();
            this.ckBox_IsCouplingParameterAdj3 = new System.Windows.Forms.CheckBox();
            this.lb_FirLineDarkAdjRange = new System.Windows.Forms.Label();
            this.numUD_FirstLineDarkAdj = new System.Windows.Forms.NumericUpDown();
            this.label_MaxCurrent = new System.Windows.Forms.Label();
            this.cb_MaxCurrentValue = new System.Windows.Forms.ComboBox();
            this.lb_ShtDetectLevelRange = new System.Windows.Forms.Label();
            this.numUD_ShortDetectionLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShortDetectionLevel = new System.Windows.Forms.Label();
            this.lb_GlobalGainRange = new System.Windows.Forms.Label();
            this.numUD_GlobalGain = new System.Windows.Forms.NumericUpDown();
            this.label_GlobalGain = new System.Windows.Forms.Label();
            this.label_256FrameRateMode = new System.Windows.Forms.Label();
            this.ckBox_Is256FrameRateMode = new System.Windows.Forms.CheckBox();
            this.lb_BlkFieldRegulRange = new System.Windows.Forms.Label();
            this.numUD_BlackFieldRegulation = new System.Windows.Forms.NumericUpDown();
            this.label_BlackFieldRegulation = new System.Windows.Forms.Label();
            this.label_PowerSavingMode2 = new System.Windows.Forms.Label();
            this.cb_PowerSavingMode2 = new System.Windows.Forms.ComboBox();
            this.label_PowerSavingMode1 = new System.Windows.Forms.Label();
            this.ckBox_IsPowerSavingMode1 = new System.Windows.Forms.CheckBox();
            this.label_FirstSweepCompensation = new System.Windows.Forms.Label();
            this.lb_QuickTurnOffRange = new System.Windows.Forms.Label();
            this.numUD_BQuickTurnOff = new System.Windows.Forms.NumericUpDown();
            this.numUD_GQuickTurnOff = new System.Windows.Forms.NumericUpDown();
            this.numUD_RQuickTurnOff = new System.Windows.Forms.NumericUpDown();
            this.lb_SlowlyOpenRange = new System.Windows.Forms.Label();
            this.numUD_BSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.numUD_GSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.numUD_RSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.label_SlowOpen = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.lb_LowColorAjustRange = new System.Windows.Forms.Label();
            this.label_IsCouplingParameterAdj2 = new System.Windows.Forms.Label();
            this.ckBox_BCouplingParameterAdj2 = new System.Windows.Forms.CheckBox();
            this.ckBox_GCouplingParameterAdj2 = new System.Windows.Forms.CheckBox();
            this.ckBox_RCouplingParameterAdj2 = new System.Windows.Forms.CheckBox();
            this.lb_CplParamAdj2Range = new System.Windows.Forms.Label();
            this.numUD_BCouplingParameterAdj2 = new System.Windows.Forms.NumericUpDown();
            this.numUD_GCouplingParameterAdj2 = new System.Windows.Forms.NumericUpDown();
            this.numUD_RCouplingParameterAdj2 = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingParameterAdj2 = new System.Windows.Forms.Label();
            this.lb_CplParamAdj1Range = new System.Windows.Forms.Label();
            this.numUD_BCouplingParameterAdj1 = new System.Windows.Forms.NumericUpDown();
            this.numUD_GCouplingParameterAdj1 = new System.Windows.Forms.NumericUpDown();
            this.numUD_RCouplingParameterAdj1 = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingParameterAdj1 = new System.Windows.Forms.Label();
            this.lb_LGBrtCompsRange = new System.Windows.Forms.Label();
            this.numUD_BLowAshColorCastComps = new System.Windows.Forms.NumericUpDown();
            this.numUD_GLowAshColorCastComps = new System.Windows.Forms.NumericUpDown();
            this.numUD_RLowAshColorCastComps = new System.Windows.Forms.NumericUpDown();
            this.numUD_BLowGrayBrightComps = new System.Windows.Forms.NumericUpDown();
            this.numUD_GLowGrayBrightComps = new System.Windows.Forms.NumericUpDown();
            this.numUD_RLowGrayBrightComps = new System.Windows.Forms.NumericUpDown();
            this.label_LowColorAjust = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_LowGrayBrightComps = new System.Windows.Forms.Label();
            this.cb_RLowGrayGradientAdj = new System.Windows.Forms.ComboBox();
            this.cb_GLowGrayGradientAdj = new System.Windows.Forms.ComboBox();
            this.cb_BLowGrayGradientAdj = new System.Windows.Forms.ComboBox();
            this.label_LowGrayGradientAdj = new System.Windows.Forms.Label();
            this.label_QuickTurnOff = new System.Windows.Forms.Label();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            this.panel_ExtendPro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingParameterAdj4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FirstLineDarkAdj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShortDetectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GlobalGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BlackFieldRegulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BQuickTurnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GQuickTurnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RQuickTurnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BCouplingParameterAdj2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GCouplingParameterAdj2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RCouplingParameterAdj2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BCouplingParameterAdj1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GCouplingParameterAdj1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RCouplingParameterAdj1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowAshColorCastComps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowAshColorCastComps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowAshColorCastComps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGrayBrightComps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGrayBrightComps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGrayBrightComps)).BeginInit();
            this.panel_expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.panel_ExtendPro);
            this.panel_Normal.Controls.Add(this.lb_QuickTurnOffRange);
            this.panel_Normal.Controls.Add(this.numUD_BQuickTurnOff);
            this.panel_Normal.Controls.Add(this.numUD_GQuickTurnOff);
            this.panel_Normal.Controls.Add(this.numUD_RQuickTurnOff);
            this.panel_Normal.Controls.Add(this.lb_SlowlyOpenRange);
            this.panel_Normal.Controls.Add(this.numUD_BSlowlyOpen);
            this.panel_Normal.Controls.Add(this.numUD_GSlowlyOpen);
            this.panel_Normal.Controls.Add(this.numUD_RSlowlyOpen);
            this.panel_Normal.Controls.Add(this.label_SlowOpen);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.lb_LowColorAjustRange);
            this.panel_Normal.Controls.Add(this.label_IsCouplingParameterAdj2);
            this.panel_Normal.Controls.Add(this.ckBox_BCouplingParameterAdj2);
            this.panel_Normal.Controls.Add(this.ckBox_GCouplingParameterAdj2);
            this.panel_Normal.Controls.Add(this.ckBox_RCouplingParameterAdj2);
            this.panel_Normal.Controls.Add(this.lb_CplParamAdj2Range);
            this.panel_Normal.Controls.Add(this.numUD_BCouplingParameterAdj2);
            this.panel_Normal.Controls.Add(this.numUD_GCouplingParameterAdj2);
            this.panel_Normal.Controls.Add(this.numUD_RCouplingParameterAdj2);
            this.panel_Normal.Controls.Add(this.label_CouplingParameterAdj2);
            this.panel_Normal.Controls.Add(this.lb_CplParamAdj1Range);
            this.panel_Normal.Controls.Add(this.numUD_BCouplingParameterAdj1);
            this.panel_Normal.Controls.Add(this.numUD_GCouplingParameterAdj1);
            this.panel_Normal.Controls.Add(this.numUD_RCouplingParameterAdj1);
            this.panel_Normal.Controls.Add(this.label_CouplingParameterAdj1);
            this.panel_Normal.Controls.Add(this.lb_LGBrtCompsRange);
            this.panel_Normal.Controls.Add(this.numUD_BLowAshColorCastComps);
            this.panel_Normal.Controls.Add(this.numUD_GLowAshColorCastComps);
            this.panel_Normal.Controls.Add(this.numUD_RLowAshColorCastComps);
            this.panel_Normal.Controls.Add(this.numUD_BLowGrayBrightComps);
            this.panel_Normal.Controls.Add(this.numUD_GLowGrayBrightComps);
            this.panel_Normal.Controls.Add(this.numUD_RLowGrayBrightComps);
            this.panel_Normal.Controls.Add(this.label_LowColorAjust);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_LowGrayBrightComps);
            this.panel_Normal.Controls.Add(this.cb_RLowGrayGradientAdj);
            this.panel_Normal.Controls.Add(this.cb_GLowGrayGradientAdj);
            this.panel_Normal.Controls.Add(this.cb_BLowGrayGradientAdj);
            this.panel_Normal.Controls.Add(this.label_LowGrayGradientAdj);
            this.panel_Normal.Controls.Add(this.label_QuickTurnOff);
            this.panel_Normal.Location = new System.Drawing.Point(12, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(638, 638);
            this.panel_Normal.TabIndex = 279;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(11, 471);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(219, 20);
            this.checkBox_SetConfig.TabIndex = 308;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // panel_ExtendPro
            // 
            this.panel_ExtendPro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ExtendPro.Controls.Add(this.lb_CplParamAdj4Range);
            this.panel_ExtendPro.Controls.Add(this.numUD_CouplingParameterAdj4);
            this.panel_ExtendPro.Controls.Add(this.label_CouplingParameterAdj4);
            this.panel_ExtendPro.Controls.Add(this.ckBox_IsCouplingParameterAdj4);
            this.panel_ExtendPro.Controls.Add(this.label_CouplingParam3Enable);
            this.panel_ExtendPro.Controls.Add(this.ckBox_IsCouplingParameterAdj3);
            this.panel_ExtendPro.Controls.Add(this.lb_FirLineDarkAdjRange);
            this.panel_ExtendPro.Controls.Add(this.numUD_FirstLineDarkAdj);
            this.panel_ExtendPro.Controls.Add(this.label_MaxCurrent);
            this.panel_ExtendPro.Controls.Add(this.cb_MaxCurrentValue);
            this.panel_ExtendPro.Controls.Add(this.lb_ShtDetectLevelRange);
            this.panel_ExtendPro.Controls.Add(this.numUD_ShortDetectionLevel);
            this.panel_ExtendPro.Controls.Add(this.label_ShortDetectionLevel);
            this.panel_ExtendPro.Controls.Add(this.lb_GlobalGainRange);
            this.panel_ExtendPro.Controls.Add(this.numUD_GlobalGain);
            this.panel_ExtendPro.Controls.Add(this.label_GlobalGain);
            this.panel_ExtendPro.Controls.Add(this.label_256FrameRateMode);
            this.panel_ExtendPro.Controls.Add(this.ckBox_Is256FrameRateMode);
            this.panel_ExtendPro.Controls.Add(this.lb_BlkFieldRegulRange);
            this.panel_ExtendPro.Controls.Add(this.numUD_BlackFieldRegulation);
            this.panel_ExtendPro.Controls.Add(this.label_BlackFieldRegulation);
            this.panel_ExtendPro.Controls.Add(this.label_PowerSavingMode2);
            this.panel_ExtendPro.Controls.Add(this.cb_PowerSavingMode2);
            this.panel_ExtendPro.Controls.Add(this.label_PowerSavingMode1);
            this.panel_ExtendPro.Controls.Add(this.ckBox_IsPowerSavingMode1);
            this.panel_ExtendPro.Controls.Add(this.label_FirstSweepCompensation);
            this.panel_ExtendPro.Location = new System.Drawing.Point(6, 275);
            this.panel_ExtendPro.Name = "panel_ExtendPro";
            this.panel_ExtendPro.Size = new System.Drawing.Size(612, 184);
            this.panel_ExtendPro.TabIndex = 315;
            // 
            // lb_CplParamAdj4Range
            // 
            this.lb_CplParamAdj4Range.AutoEllipsis = true;
            this.lb_CplParamAdj4Range.Location = new System.Drawing.Point(259, 155);
            this.lb_CplParamAdj4Range.Name = "lb_CplParamAdj4Range";
            this.lb_CplParamAdj4Range.Size = new System.Drawing.Size(52, 20);
            this.lb_CplParamAdj4Range.TabIndex = 333;
            this.lb_CplParamAdj4Range.Text = "(0~15)";
            this.lb_CplParamAdj4Range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_CouplingParameterAdj4
            // 
            this.numUD_CouplingParameterAdj4.Location = new System.Drawing.Point(176, 154);
            this.numUD_CouplingParameterAdj4.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_CouplingParameterAdj4.Name = "numUD_CouplingParameterAdj4";
            this.numUD_CouplingParameterAdj4.Size = new System.Drawing.Size(77, 21);
            this.numUD_CouplingParameterAdj4.TabIndex = 332;
            this.numUD_CouplingParameterAdj4.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_CouplingParameterAdj4
            // 
            this.label_CouplingParameterAdj4.AutoEllipsis = true;
            this.label_CouplingParameterAdj4.Location = new System.Drawing.Point(3, 155);
            this.label_CouplingParameterAdj4.Name = "label_CouplingParameterAdj4";
            this.label_CouplingParameterAdj4.Size = new System.Drawing.Size(130, 20);
            this.label_CouplingParameterAdj4.TabIndex = 331;
            this.label_CouplingParameterAdj4.Text = "耦合参数调节4：";
            this.label_CouplingParameterAdj4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckBox_IsCouplingParameterAdj4
            // 
            this.ckBox_IsCouplingParameterAdj4.AutoEllipsis = true;
            this.ckBox_IsCouplingParameterAdj4.Location = new System.Drawing.Point(146, 154);
            this.ckBox_IsCouplingParameterAdj4.Name = "ckBox_IsCouplingParameterAdj4";
            this.ckBox_IsCouplingParameterAdj4.Size = new System.Drawing.Size(22, 20);
            this.ckBox_IsCouplingParameterAdj4.TabIndex = 330;
            this.ckBox_IsCouplingParameterAdj4.UseVisualStyleBackColor = true;
            // 
            // label_CouplingParam3Enable
            // 
            this.label_CouplingParam3Enable.AutoEllipsis = true;
            this.label_CouplingParam3Enable.Location = new System.Drawing.Point(3, 125);
            this.label_CouplingParam3Enable.Name = "label_CouplingParam3Enable";
            this.label_CouplingParam3Enable.Size = new System.Drawing.Size(130, 20);
            this.label_CouplingParam3Enable.TabIndex = 329;
            this.label_CouplingParam3Enable.Text = "耦合参数3使能：";
            this.label_CouplingParam3Enable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckBox_IsCouplingParameterAdj3
            // 
            this.ckBox_IsCouplingParameterAdj3.AutoEllipsis = true;
            this.ckBox_IsCouplingParameterAdj3.Location = new System.Drawing.Point(147, 125);
            this.ckBox_IsCouplingParameterAdj3.Name = "ckBox_IsCouplingParameterAdj3";
            this.ckBox_IsCouplingParameterAdj3.Size = new System.Drawing.Size(62, 20);
            this.ckBox_IsCouplingParameterAdj3.TabIndex = 328;
            this.ckBox_IsCouplingParameterAdj3.UseVisualStyleBackColor = true;
            // 
            // lb_FirLineDarkAdjRange
            // 
            this.lb_FirLineDarkAdjRange.AutoEllipsis = true;
            this.lb_FirLineDarkAdjRange.Location = new System.Drawing.Point(542, 95);
            this.lb_FirLineDarkAdjRange.Name = "lb_FirLineDarkAdjRange";
            this.lb_FirLineDarkAdjRange.Size = new System.Drawing.Size(57, 20);
            this.lb_FirLineDarkAdjRange.TabIndex = 327;
            this.lb_FirLineDarkAdjRange.Text = "(0~15)";
            this.lb_FirLineDarkAdjRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_FirstLineDarkAdj
            // 
            this.numUD_FirstLineDarkAdj.Location = new System.Drawing.Point(464, 94);
            this.numUD_FirstLineDarkAdj.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_FirstLineDarkAdj.Name = "numUD_FirstLineDarkAdj";
            this.numUD_FirstLineDarkAdj.Size = new System.Drawing.Size(75, 21);
            this.numUD_FirstLineDarkAdj.TabIndex = 326;
            // 
            // label_MaxCurrent
            // 
            this.label_MaxCurrent.AutoEllipsis = true;
            this.label_MaxCurrent.Location = new System.Drawing.Point(3, 96);
            this.label_MaxCurrent.Name = "label_MaxCurrent";
            this.label_MaxCurrent.Size = new System.Drawing.Size(130, 20);
            this.label_MaxCurrent.TabIndex = 324;
            this.label_MaxCurrent.Text = "最大电流：";
            this.label_MaxCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_MaxCurrentValue
            // 
            this.cb_MaxCurrentValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_MaxCurrentValue.FormattingEnabled = true;
            this.cb_MaxCurrentValue.Location = new System.Drawing.Point(147, 97);
            this.cb_MaxCurrentValue.Name = "cb_MaxCurrentValue";
            this.cb_MaxCurrentValue.Size = new System.Drawing.Size(75, 20);
            this.cb_MaxCurrentValue.TabIndex = 325;
            // 
            // lb_ShtDetectLevelRange
            // 
            this.lb_ShtDetectLevelRange.AutoEllipsis = true;
            this.lb_ShtDetectLevelRange.Location = new System.Drawing.Point(542, 65);
            this.lb_ShtDetectLevelRange.Name = "lb_ShtDetectLevelRange";
            this.lb_ShtDetectLevelRange.Size = new System.Drawing.Size(57, 20);
            this.lb_ShtDetectLevelRange.TabIndex = 323;
            this.lb_ShtDetectLevelRange.Text = "(0~15)";
            this.lb_ShtDetectLevelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_ShortDetectionLevel
            // 
            this.numUD_ShortDetectionLevel.Location = new System.Drawing.Point(464, 64);
            this.numUD_ShortDetectionLevel.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_ShortDetectionLevel.Name = "numUD_ShortDetectionLevel";
            this.numUD_ShortDetectionLevel.Size = new System.Drawing.Size(75, 21);
            this.numUD_ShortDetectionLevel.TabIndex = 322;
            this.numUD_ShortDetectionLevel.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label_ShortDetectionLevel
            // 
            this.label_ShortDetectionLevel.AutoEllipsis = true;
            this.label_ShortDetectionLevel.Location = new System.Drawing.Point(305, 66);
            this.label_ShortDetectionLevel.Name = "label_ShortDetectionLevel";
            this.label_ShortDetectionLevel.Size = new System.Drawing.Size(130, 19);
            this.label_ShortDetectionLevel.TabIndex = 321;
            this.label_ShortDetectionLevel.Text = "短路检测等级：";
            this.label_ShortDetectionLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GlobalGainRange
            // 
            this.lb_GlobalGainRange.AutoEllipsis = true;
            this.lb_GlobalGainRange.Location = new System.Drawing.Point(544, 36);
            this.lb_GlobalGainRange.Name = "lb_GlobalGainRange";
            this.lb_GlobalGainRange.Size = new System.Drawing.Size(57, 20);
            this.lb_GlobalGainRange.TabIndex = 320;
            this.lb_GlobalGainRange.Text = "(0~7)";
            this.lb_GlobalGainRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_GlobalGain
            // 
            this.numUD_GlobalGain.Location = new System.Drawing.Point(465, 35);
            this.numUD_GlobalGain.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_GlobalGain.Name = "numUD_GlobalGain";
            this.numUD_GlobalGain.Size = new System.Drawing.Size(75, 21);
            this.numUD_GlobalGain.TabIndex = 319;
            this.numUD_GlobalGain.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_GlobalGain
            // 
            this.label_GlobalGain.AutoEllipsis = true;
            this.label_GlobalGain.Location = new System.Drawing.Point(305, 37);
            this.label_GlobalGain.Name = "label_GlobalGain";
            this.label_GlobalGain.Size = new System.Drawing.Size(130, 19);
            this.label_GlobalGain.TabIndex = 318;
            this.label_GlobalGain.Text = "全局电流增益：";
            this.label_GlobalGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_256FrameRateMode
            // 
            this.label_256FrameRateMode.AutoEllipsis = true;
            this.label_256FrameRateMode.Location = new System.Drawing.Point(305, 4);
            this.label_256FrameRateMode.Name = "label_256FrameRateMode";
            this.label_256FrameRateMode.Size = new System.Drawing.Size(130, 20);
            this.label_256FrameRateMode.TabIndex = 317;
            this.label_256FrameRateMode.Text = "256倍帧率模式：";
            this.label_256FrameRateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckBox_Is256FrameRateMode
            // 
            this.ckBox_Is256FrameRateMode.AutoEllipsis = true;
            this.ckBox_Is256FrameRateMode.Location = new System.Drawing.Point(464, 5);
            this.ckBox_Is256FrameRateMode.Name = "ckBox_Is256FrameRateMode";
            this.ckBox_Is256FrameRateMode.Size = new System.Drawing.Size(62, 20);
            this.ckBox_Is256FrameRateMode.TabIndex = 316;
            this.ckBox_Is256FrameRateMode.UseVisualStyleBackColor = true;
            // 
            // lb_BlkFieldRegulRange
            // 
            this.lb_BlkFieldRegulRange.AutoEllipsis = true;
            this.lb_BlkFieldRegulRange.Location = new System.Drawing.Point(225, 65);
            this.lb_BlkFieldRegulRange.Name = "lb_BlkFieldRegulRange";
            this.lb_BlkFieldRegulRange.Size = new System.Drawing.Size(57, 20);
            this.lb_BlkFieldRegulRange.TabIndex = 315;
            this.lb_BlkFieldRegulRange.Text = "(0~63)";
            this.lb_BlkFieldRegulRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_BlackFieldRegulation
            // 
            this.numUD_BlackFieldRegulation.Location = new System.Drawing.Point(147, 64);
            this.numUD_BlackFieldRegulation.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numUD_BlackFieldRegulation.Name = "numUD_BlackFieldRegulation";
            this.numUD_BlackFieldRegulation.Size = new System.Drawing.Size(75, 21);
            this.numUD_BlackFieldRegulation.TabIndex = 313;
            // 
            // label_BlackFieldRegulation
            // 
            this.label_BlackFieldRegulation.AutoEllipsis = true;
            this.label_BlackFieldRegulation.Location = new System.Drawing.Point(3, 67);
            this.label_BlackFieldRegulation.Name = "label_BlackFieldRegulation";
            this.label_BlackFieldRegulation.Size = new System.Drawing.Size(130, 19);
            this.label_BlackFieldRegulation.TabIndex = 312;
            this.label_BlackFieldRegulation.Text = "黑场调节：";
            this.label_BlackFieldRegulation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PowerSavingMode2
            // 
            this.label_PowerSavingMode2.AutoEllipsis = true;
            this.label_PowerSavingMode2.Location = new System.Drawing.Point(3, 35);
            this.label_PowerSavingMode2.Name = "label_PowerSavingMode2";
            this.label_PowerSavingMode2.Size = new System.Drawing.Size(130, 20);
            this.label_PowerSavingMode2.TabIndex = 306;
            this.label_PowerSavingMode2.Text = "省电模式2：";
            this.label_PowerSavingMode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_PowerSavingMode2
            // 
            this.cb_PowerSavingMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PowerSavingMode2.FormattingEnabled = true;
            this.cb_PowerSavingMode2.Location = new System.Drawing.Point(147, 36);
            this.cb_PowerSavingMode2.Name = "cb_PowerSavingMode2";
            this.cb_PowerSavingMode2.Size = new System.Drawing.Size(75, 20);
            this.cb_PowerSavingMode2.TabIndex = 307;
            // 
            // label_PowerSavingMode1
            // 
            this.label_PowerSavingMode1.AutoEllipsis = true;
            this.label_PowerSavingMode1.Location = new System.Drawing.Point(3, 4);
            this.label_PowerSavingMode1.Name = "label_PowerSavingMode1";
            this.label_PowerSavingMode1.Size = new System.Drawing.Size(130, 20);
            this.label_PowerSavingMode1.TabIndex = 305;
            this.label_PowerSavingMode1.Text = "省电模式1：";
            this.label_PowerSavingMode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckBox_IsPowerSavingMode1
            // 
            this.ckBox_IsPowerSavingMode1.AutoEllipsis = true;
            this.ckBox_IsPowerSavingMode1.Location = new System.Drawing.Point(147, 4);
            this.ckBox_IsPowerSavingMode1.Name = "ckBox_IsPowerSavingMode1";
            this.ckBox_IsPowerSavingMode1.Size = new System.Drawing.Size(62, 20);
            this.ckBox_IsPowerSavingMode1.TabIndex = 304;
            this.ckBox_IsPowerSavingMode1.UseVisualStyleBackColor = true;
            // 
            // label_FirstSweepCompensation
            // 
            this.label_FirstSweepCompensation.AutoEllipsis = true;
            this.label_FirstSweepCompensation.Location = new System.Drawing.Point(305, 95);
            this.label_FirstSweepCompensation.Name = "label_FirstSweepCompensation";
            this.label_FirstSweepCompensation.Size = new System.Drawing.Size(130, 20);
            this.label_FirstSweepCompensation.TabIndex = 287;
            this.label_FirstSweepCompensation.Text = "第一扫偏暗补偿：";
            this.label_FirstSweepCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_QuickTurnOffRange
            // 
            this.lb_QuickTurnOffRange.AutoEllipsis = true;
            this.lb_QuickTurnOffRange.Location = new System.Drawing.Point(550, 235);
            this.lb_QuickTurnOffRange.Name = "lb_QuickTurnOffRange";
            this.lb_QuickTurnOffRange.Size = new System.Drawing.Size(57, 20);
            this.lb_QuickTurnOffRange.TabIndex = 314;
            this.lb_QuickTurnOffRange.Text = "(0~1)";
            this.lb_QuickTurnOffRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_BQuickTurnOff
            // 
            this.numUD_BQuickTurnOff.Location = new System.Drawing.Point(470, 235);
            this.numUD_BQuickTurnOff.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_BQuickTurnOff.Name = "numUD_BQuickTurnOff";
            this.numUD_BQuickTurnOff.Size = new System.Drawing.Size(77, 21);
            this.numUD_BQuickTurnOff.TabIndex = 313;
            // 
            // numUD_GQuickTurnOff
            // 
            this.numUD_GQuickTurnOff.Location = new System.Drawing.Point(311, 235);
            this.numUD_GQuickTurnOff.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_GQuickTurnOff.Name = "numUD_GQuickTurnOff";
            this.numUD_GQuickTurnOff.Size = new System.Drawing.Size(76, 21);
            this.numUD_GQuickTurnOff.TabIndex = 312;
            // 
            // numUD_RQuickTurnOff
            // 
            this.numUD_RQuickTurnOff.Location = new System.Drawing.Point(153, 235);
            this.numUD_RQuickTurnOff.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_RQuickTurnOff.Name = "numUD_RQuickTurnOff";
            this.numUD_RQuickTurnOff.Size = new System.Drawing.Size(75, 21);
            this.numUD_RQuickTurnOff.TabIndex = 311;
            // 
            // lb_SlowlyOpenRange
            // 
            this.lb_SlowlyOpenRange.AutoEllipsis = true;
            this.lb_SlowlyOpenRange.Location = new System.Drawing.Point(550, 205);
            this.lb_SlowlyOpenRange.Name = "lb_SlowlyOpenRange";
            this.lb_SlowlyOpenRange.Size = new System.Drawing.Size(57, 20);
            this.lb_SlowlyOpenRange.TabIndex = 310;
            this.lb_SlowlyOpenRange.Text = "(0~3)";
            this.lb_SlowlyOpenRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_BSlowlyOpen
            // 
            this.numUD_BSlowlyOpen.Location = new System.Drawing.Point(470, 205);
            this.numUD_BSlowlyOpen.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_BSlowlyOpen.Name = "numUD_BSlowlyOpen";
            this.numUD_BSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.numUD_BSlowlyOpen.TabIndex = 309;
            this.numUD_BSlowlyOpen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_GSlowlyOpen
            // 
            this.numUD_GSlowlyOpen.Location = new System.Drawing.Point(311, 205);
            this.numUD_GSlowlyOpen.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_GSlowlyOpen.Name = "numUD_GSlowlyOpen";
            this.numUD_GSlowlyOpen.Size = new System.Drawing.Size(76, 21);
            this.numUD_GSlowlyOpen.TabIndex = 308;
            this.numUD_GSlowlyOpen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_RSlowlyOpen
            // 
            this.numUD_RSlowlyOpen.Location = new System.Drawing.Point(153, 205);
            this.numUD_RSlowlyOpen.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_RSlowlyOpen.Name = "numUD_RSlowlyOpen";
            this.numUD_RSlowlyOpen.Size = new System.Drawing.Size(75, 21);
            this.numUD_RSlowlyOpen.TabIndex = 307;
            this.numUD_RSlowlyOpen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_SlowOpen
            // 
            this.label_SlowOpen.AutoEllipsis = true;
            this.label_SlowOpen.Location = new System.Drawing.Point(3, 205);
            this.label_SlowOpen.Name = "label_SlowOpen";
            this.label_SlowOpen.Size = new System.Drawing.Size(128, 20);
            this.label_SlowOpen.TabIndex = 306;
            this.label_SlowOpen.Text = "慢速开启：";
            this.label_SlowOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 493);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(615, 136);
            this.uC_ChipCurrentGain1.TabIndex = 305;
            // 
            // lb_LowColorAjustRange
            // 
            this.lb_LowColorAjustRange.AutoEllipsis = true;
            this.lb_LowColorAjustRange.Location = new System.Drawing.Point(550, 175);
            this.lb_LowColorAjustRange.Name = "lb_LowColorAjustRange";
            this.lb_LowColorAjustRange.Size = new System.Drawing.Size(57, 20);
            this.lb_LowColorAjustRange.TabIndex = 304;
            this.lb_LowColorAjustRange.Text = "(0~15)";
            this.lb_LowColorAjustRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_IsCouplingParameterAdj2
            // 
            this.label_IsCouplingParameterAdj2.AutoEllipsis = true;
            this.label_IsCouplingParameterAdj2.Location = new System.Drawing.Point(5, 146);
            this.label_IsCouplingParameterAdj2.Name = "label_IsCouplingParameterAdj2";
            this.label_IsCouplingParameterAdj2.Size = new System.Drawing.Size(130, 20);
            this.label_IsCouplingParameterAdj2.TabIndex = 303;
            this.label_IsCouplingParameterAdj2.Text = "耦合参数2增强：";
            this.label_IsCouplingParameterAdj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckBox_BCouplingParameterAdj2
            // 
            this.ckBox_BCouplingParameterAdj2.AutoEllipsis = true;
            this.ckBox_BCouplingParameterAdj2.Location = new System.Drawing.Point(473, 146);
            this.ckBox_BCouplingParameterAdj2.Name = "ckBox_BCouplingParameterAdj2";
            this.ckBox_BCouplingParameterAdj2.Size = new System.Drawing.Size(66, 20);
            this.ckBox_BCouplingParameterAdj2.TabIndex = 302;
            this.ckBox_BCouplingParameterAdj2.UseVisualStyleBackColor = true;
            // 
            // ckBox_GCouplingParameterAdj2
            // 
            this.ckBox_GCouplingParameterAdj2.AutoEllipsis = true;
            this.ckBox_GCouplingParameterAdj2.Location = new System.Drawing.Point(311, 145);
            this.ckBox_GCouplingParameterAdj2.Name = "ckBox_GCouplingParameterAdj2";
            this.ckBox_GCouplingParameterAdj2.Size = new System.Drawing.Size(62, 23);
            this.ckBox_GCouplingParameterAdj2.TabIndex = 301;
            this.ckBox_GCouplingParameterAdj2.UseVisualStyleBackColor = true;
            // 
            // ckBox_RCouplingParameterAdj2
            // 
            this.ckBox_RCouplingParameterAdj2.AutoEllipsis = true;
            this.ckBox_RCouplingParameterAdj2.Location = new System.Drawing.Point(153, 146);
            this.ckBox_RCouplingParameterAdj2.Name = "ckBox_RCouplingParameterAdj2";
            this.ckBox_RCouplingParameterAdj2.Size = new System.Drawing.Size(62, 20);
            this.ckBox_RCouplingParameterAdj2.TabIndex = 300;
            this.ckBox_RCouplingParameterAdj2.UseVisualStyleBackColor = true;
            // 
            // lb_CplParamAdj2Range
            // 
            this.lb_CplParamAdj2Range.AutoEllipsis = true;
            this.lb_CplParamAdj2Range.Location = new System.Drawing.Point(550, 117);
            this.lb_CplParamAdj2Range.Name = "lb_CplParamAdj2Range";
            this.lb_CplParamAdj2Range.Size = new System.Drawing.Size(57, 20);
            this.lb_CplParamAdj2Range.TabIndex = 299;
            this.lb_CplParamAdj2Range.Text = "(0~15)";
            this.lb_CplParamAdj2Range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_BCouplingParameterAdj2
            // 
            this.numUD_BCouplingParameterAdj2.Location = new System.Drawing.Point(470, 117);
            this.numUD_BCouplingParameterAdj2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_BCouplingParameterAdj2.Name = "numUD_BCouplingParameterAdj2";
            this.numUD_BCouplingParameterAdj2.Size = new System.Drawing.Size(77, 21);
            this.numUD_BCouplingParameterAdj2.TabIndex = 298;
            // 
            // numUD_GCouplingParameterAdj2
            // 
            this.numUD_GCouplingParameterAdj2.Location = new System.Drawing.Point(311, 117);
            this.numUD_GCouplingParameterAdj2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GCouplingParameterAdj2.Name = "numUD_GCouplingParameterAdj2";
            this.numUD_GCouplingParameterAdj2.Size = new System.Drawing.Size(76, 21);
            this.numUD_GCouplingParameterAdj2.TabIndex = 297;
            // 
            // numUD_RCouplingParameterAdj2
            // 
            this.numUD_RCouplingParameterAdj2.Location = new System.Drawing.Point(153, 117);
            this.numUD_RCouplingParameterAdj2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_RCouplingParameterAdj2.Name = "numUD_RCouplingParameterAdj2";
            this.numUD_RCouplingParameterAdj2.Size = new System.Drawing.Size(75, 21);
            this.numUD_RCouplingParameterAdj2.TabIndex = 295;
            // 
            // label_CouplingParameterAdj2
            // 
            this.label_CouplingParameterAdj2.AutoEllipsis = true;
            this.label_CouplingParameterAdj2.Location = new System.Drawing.Point(5, 117);
            this.label_CouplingParameterAdj2.Name = "label_CouplingParameterAdj2";
            this.label_CouplingParameterAdj2.Size = new System.Drawing.Size(130, 21);
            this.label_CouplingParameterAdj2.TabIndex = 296;
            this.label_CouplingParameterAdj2.Text = "耦合参数调节2：";
            this.label_CouplingParameterAdj2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_CplParamAdj1Range
            // 
            this.lb_CplParamAdj1Range.AutoEllipsis = true;
            this.lb_CplParamAdj1Range.Location = new System.Drawing.Point(550, 87);
            this.lb_CplParamAdj1Range.Name = "lb_CplParamAdj1Range";
            this.lb_CplParamAdj1Range.Size = new System.Drawing.Size(57, 20);
            this.lb_CplParamAdj1Range.TabIndex = 294;
            this.lb_CplParamAdj1Range.Text = "(0~15)";
            this.lb_CplParamAdj1Range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_BCouplingParameterAdj1
            // 
            this.numUD_BCouplingParameterAdj1.Location = new System.Drawing.Point(470, 87);
            this.numUD_BCouplingParameterAdj1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_BCouplingParameterAdj1.Name = "numUD_BCouplingParameterAdj1";
            this.numUD_BCouplingParameterAdj1.Size = new System.Drawing.Size(77, 21);
            this.numUD_BCouplingParameterAdj1.TabIndex = 293;
            // 
            // numUD_GCouplingParameterAdj1
            // 
            this.numUD_GCouplingParameterAdj1.Location = new System.Drawing.Point(311, 87);
            this.numUD_GCouplingParameterAdj1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GCouplingParameterAdj1.Name = "numUD_GCouplingParameterAdj1";
            this.numUD_GCouplingParameterAdj1.Size = new System.Drawing.Size(76, 21);
            this.numUD_GCouplingParameterAdj1.TabIndex = 292;
            // 
            // numUD_RCouplingParameterAdj1
            // 
            this.numUD_RCouplingParameterAdj1.Location = new System.Drawing.Point(153, 87);
            this.numUD_RCouplingParameterAdj1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_RCouplingParameterAdj1.Name = "numUD_RCouplingParameterAdj1";
            this.numUD_RCouplingParameterAdj1.Size = new System.Drawing.Size(75, 21);
            this.numUD_RCouplingParameterAdj1.TabIndex = 290;
            // 
            // label_CouplingParameterAdj1
            // 
            this.label_CouplingParameterAdj1.AutoEllipsis = true;
            this.label_CouplingParameterAdj1.Location = new System.Drawing.Point(5, 87);
            this.label_CouplingParameterAdj1.Name = "label_CouplingParameterAdj1";
            this.label_CouplingParameterAdj1.Size = new System.Drawing.Size(130, 21);
            this.label_CouplingParameterAdj1.TabIndex = 291;
            this.label_CouplingParameterAdj1.Text = "耦合参数调节1：";
            this.label_CouplingParameterAdj1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_LGBrtCompsRange
            // 
            this.lb_LGBrtCompsRange.AutoEllipsis = true;
            this.lb_LGBrtCompsRange.Location = new System.Drawing.Point(550, 57);
            this.lb_LGBrtCompsRange.Name = "lb_LGBrtCompsRange";
            this.lb_LGBrtCompsRange.Size = new System.Drawing.Size(57, 20);
            this.lb_LGBrtCompsRange.TabIndex = 289;
            this.lb_LGBrtCompsRange.Text = "(0~15)";
            this.lb_LGBrtCompsRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_BLowAshColorCastComps
            // 
            this.numUD_BLowAshColorCastComps.Location = new System.Drawing.Point(470, 174);
            this.numUD_BLowAshColorCastComps.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_BLowAshColorCastComps.Name = "numUD_BLowAshColorCastComps";
            this.numUD_BLowAshColorCastComps.Size = new System.Drawing.Size(77, 21);
            this.numUD_BLowAshColorCastComps.TabIndex = 261;
            // 
            // numUD_GLowAshColorCastComps
            // 
            this.numUD_GLowAshColorCastComps.Location = new System.Drawing.Point(311, 174);
            this.numUD_GLowAshColorCastComps.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GLowAshColorCastComps.Name = "numUD_GLowAshColorCastComps";
            this.numUD_GLowAshColorCastComps.Size = new System.Drawing.Size(76, 21);
            this.numUD_GLowAshColorCastComps.TabIndex = 260;
            // 
            // numUD_RLowAshColorCastComps
            // 
            this.numUD_RLowAshColorCastComps.Location = new System.Drawing.Point(153, 174);
            this.numUD_RLowAshColorCastComps.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_RLowAshColorCastComps.Name = "numUD_RLowAshColorCastComps";
            this.numUD_RLowAshColorCastComps.Size = new System.Drawing.Size(75, 21);
            this.numUD_RLowAshColorCastComps.TabIndex = 259;
            // 
            // numUD_BLowGrayBrightComps
            // 
            this.numUD_BLowGrayBrightComps.Location = new System.Drawing.Point(470, 57);
            this.numUD_BLowGrayBrightComps.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_BLowGrayBrightComps.Name = "numUD_BLowGrayBrightComps";
            this.numUD_BLowGrayBrightComps.Size = new System.Drawing.Size(77, 21);
            this.numUD_BLowGrayBrightComps.TabIndex = 258;
            // 
            // numUD_GLowGrayBrightComps
            // 
            this.numUD_GLowGrayBrightComps.Location = new System.Drawing.Point(311, 57);
            this.numUD_GLowGrayBrightComps.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GLowGrayBrightComps.Name = "numUD_GLowGrayBrightComps";
            this.numUD_GLowGrayBrightComps.Size = new System.Drawing.Size(76, 21);
            this.numUD_GLowGrayBrightComps.TabIndex = 257;
            // 
            // numUD_RLowGrayBrightComps
            // 
            this.numUD_RLowGrayBrightComps.Location = new System.Drawing.Point(153, 57);
            this.numUD_RLowGrayBrightComps.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_RLowGrayBrightComps.Name = "numUD_RLowGrayBrightComps";
            this.numUD_RLowGrayBrightComps.Size = new System.Drawing.Size(75, 21);
            this.numUD_RLowGrayBrightComps.TabIndex = 200;
            // 
            // label_LowColorAjust
            // 
            this.label_LowColorAjust.AutoEllipsis = true;
            this.label_LowColorAjust.Location = new System.Drawing.Point(3, 174);
            this.label_LowColorAjust.Name = "label_LowColorAjust";
            this.label_LowColorAjust.Size = new System.Drawing.Size(130, 20);
            this.label_LowColorAjust.TabIndex = 252;
            this.label_LowColorAjust.Text = "低灰偏色补偿：";
            this.label_LowColorAjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(153, 4);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(79, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(311, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(79, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(470, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowGrayBrightComps
            // 
            this.label_LowGrayBrightComps.AutoEllipsis = true;
            this.label_LowGrayBrightComps.Location = new System.Drawing.Point(5, 57);
            this.label_LowGrayBrightComps.Name = "label_LowGrayBrightComps";
            this.label_LowGrayBrightComps.Size = new System.Drawing.Size(130, 21);
            this.label_LowGrayBrightComps.TabIndex = 200;
            this.label_LowGrayBrightComps.Text = "低灰亮度补偿：";
            this.label_LowGrayBrightComps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_RLowGrayGradientAdj
            // 
            this.cb_RLowGrayGradientAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RLowGrayGradientAdj.FormattingEnabled = true;
            this.cb_RLowGrayGradientAdj.Location = new System.Drawing.Point(153, 28);
            this.cb_RLowGrayGradientAdj.Name = "cb_RLowGrayGradientAdj";
            this.cb_RLowGrayGradientAdj.Size = new System.Drawing.Size(75, 20);
            this.cb_RLowGrayGradientAdj.TabIndex = 279;
            // 
            // cb_GLowGrayGradientAdj
            // 
            this.cb_GLowGrayGradientAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GLowGrayGradientAdj.FormattingEnabled = true;
            this.cb_GLowGrayGradientAdj.Location = new System.Drawing.Point(311, 28);
            this.cb_GLowGrayGradientAdj.Name = "cb_GLowGrayGradientAdj";
            this.cb_GLowGrayGradientAdj.Size = new System.Drawing.Size(76, 20);
            this.cb_GLowGrayGradientAdj.TabIndex = 280;
            // 
            // cb_BLowGrayGradientAdj
            // 
            this.cb_BLowGrayGradientAdj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BLowGrayGradientAdj.FormattingEnabled = true;
            this.cb_BLowGrayGradientAdj.Location = new System.Drawing.Point(470, 28);
            this.cb_BLowGrayGradientAdj.Name = "cb_BLowGrayGradientAdj";
            this.cb_BLowGrayGradientAdj.Size = new System.Drawing.Size(77, 20);
            this.cb_BLowGrayGradientAdj.TabIndex = 281;
            // 
            // label_LowGrayGradientAdj
            // 
            this.label_LowGrayGradientAdj.AutoEllipsis = true;
            this.label_LowGrayGradientAdj.Location = new System.Drawing.Point(4, 28);
            this.label_LowGrayGradientAdj.Name = "label_LowGrayGradientAdj";
            this.label_LowGrayGradientAdj.Size = new System.Drawing.Size(127, 20);
            this.label_LowGrayGradientAdj.TabIndex = 278;
            this.label_LowGrayGradientAdj.Text = "低灰渐变调节：";
            this.label_LowGrayGradientAdj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_QuickTurnOff
            // 
            this.label_QuickTurnOff.AutoEllipsis = true;
            this.label_QuickTurnOff.Location = new System.Drawing.Point(5, 236);
            this.label_QuickTurnOff.Name = "label_QuickTurnOff";
            this.label_QuickTurnOff.Size = new System.Drawing.Size(126, 19);
            this.label_QuickTurnOff.TabIndex = 283;
            this.label_QuickTurnOff.Text = "快速关断：";
            this.label_QuickTurnOff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(396, 656);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_DefalutValue.TabIndex = 282;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(539, 656);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_SewndData.TabIndex = 281;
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
            this.crystalButton_expert.Location = new System.Drawing.Point(11, 656);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 280;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_expert.Location = new System.Drawing.Point(679, 7);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(638, 638);
            this.panel_expert.TabIndex = 283;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(623, 638);
            this.dataGridView_RegistorList.TabIndex = 286;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_TLC6983Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_TLC6983Extend";
            this.Size = new System.Drawing.Size(1332, 693);
            this.Load += new System.EventHandler(this.UC_TLC6983Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_ExtendPro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CouplingParameterAdj4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FirstLineDarkAdj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShortDetectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GlobalGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BlackFieldRegulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BQuickTurnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GQuickTurnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RQuickTurnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BCouplingParameterAdj2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GCouplingParameterAdj2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RCouplingParameterAdj2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BCouplingParameterAdj1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GCouplingParameterAdj1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RCouplingParameterAdj1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowAshColorCastComps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowAshColorCastComps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowAshColorCastComps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGrayBrightComps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGrayBrightComps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGrayBrightComps)).EndInit();
            this.panel_expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numUD_BLowAshColorCastComps;
        private System.Windows.Forms.NumericUpDown numUD_GLowAshColorCastComps;
        private System.Windows.Forms.NumericUpDown numUD_RLowAshColorCastComps;
        private System.Windows.Forms.NumericUpDown numUD_BLowGrayBrightComps;
        private System.Windows.Forms.NumericUpDown numUD_GLowGrayBrightComps;
        private System.Windows.Forms.NumericUpDown numUD_RLowGrayBrightComps;
        private System.Windows.Forms.Label label_LowColorAjust;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_LowGrayBrightComps;
        private System.Windows.Forms.ComboBox cb_RLowGrayGradientAdj;
        private System.Windows.Forms.ComboBox cb_GLowGrayGradientAdj;
        private System.Windows.Forms.ComboBox cb_BLowGrayGradientAdj;
        private System.Windows.Forms.Label label_LowGrayGradientAdj;
        private System.Windows.Forms.Label label_QuickTurnOff;
        private System.Windows.Forms.Label label_FirstSweepCompensation;
        private System.Windows.Forms.Label lb_LGBrtCompsRange;

        private System.Windows.Forms.Label lb_CplParamAdj2Range;
        private System.Windows.Forms.NumericUpDown numUD_BCouplingParameterAdj2;
        private System.Windows.Forms.NumericUpDown numUD_GCouplingParameterAdj2;
        private System.Windows.Forms.NumericUpDown numUD_RCouplingParameterAdj2;
        private System.Windows.Forms.Label label_CouplingParameterAdj2;
        private System.Windows.Forms.Label lb_CplParamAdj1Range;
        private System.Windows.Forms.NumericUpDown numUD_BCouplingParameterAdj1;
        private System.Windows.Forms.NumericUpDown numUD_GCouplingParameterAdj1;
        private System.Windows.Forms.NumericUpDown numUD_RCouplingParameterAdj1;
        private System.Windows.Forms.Label label_CouplingParameterAdj1;

        private System.Windows.Forms.Label label_IsCouplingParameterAdj2;
        private System.Windows.Forms.CheckBox ckBox_BCouplingParameterAdj2;
        private System.Windows.Forms.CheckBox ckBox_GCouplingParameterAdj2;
        private System.Windows.Forms.CheckBox ckBox_RCouplingParameterAdj2;
        private System.Windows.Forms.Label lb_LowColorAjustRange;

        private UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;

        private System.Windows.Forms.Label lb_SlowlyOpenRange;
        private System.Windows.Forms.NumericUpDown numUD_BSlowlyOpen;
        private System.Windows.Forms.NumericUpDown numUD_GSlowlyOpen;
        private System.Windows.Forms.NumericUpDown numUD_RSlowlyOpen;
        private System.Windows.Forms.Label label_SlowOpen;
        private System.Windows.Forms.Label lb_QuickTurnOffRange;
        private System.Windows.Forms.NumericUpDown numUD_BQuickTurnOff;
        private System.Windows.Forms.NumericUpDown numUD_GQuickTurnOff;
        private System.Windows.Forms.NumericUpDown numUD_RQuickTurnOff;
        private System.Windows.Forms.Panel panel_ExtendPro;
        private System.Windows.Forms.Label label_PowerSavingMode1;
        private System.Windows.Forms.CheckBox ckBox_IsPowerSavingMode1;
        private System.Windows.Forms.Label label_PowerSavingMode2;
        private System.Windows.Forms.ComboBox cb_PowerSavingMode2;

        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.NumericUpDown numUD_BlackFieldRegulation;
        private System.Windows.Forms.Label label_BlackFieldRegulation;
        private System.Windows.Forms.Label lb_BlkFieldRegulRange;
        private System.Windows.Forms.Label label_256FrameRateMode;
        private System.Windows.Forms.CheckBox ckBox_Is256FrameRateMode;
        private System.Windows.Forms.Label lb_GlobalGainRange;
        private System.Windows.Forms.NumericUpDown numUD_GlobalGain;
        private System.Windows.Forms.Label label_GlobalGain;
        private System.Windows.Forms.Label lb_ShtDetectLevelRange;
        private System.Windows.Forms.NumericUpDown numUD_ShortDetectionLevel;
        private System.Windows.Forms.Label label_ShortDetectionLevel;
        private System.Windows.Forms.Label label_MaxCurrent;
        private System.Windows.Forms.ComboBox cb_MaxCurrentValue;
        private System.Windows.Forms.Label lb_FirLineDarkAdjRange;
        private System.Windows.Forms.NumericUpDown numUD_FirstLineDarkAdj;
        private System.Windows.Forms.Label label_CouplingParam3Enable;
        private System.Windows.Forms.CheckBox ckBox_IsCouplingParameterAdj3;
        private System.Windows.Forms.Label label_CouplingParameterAdj4;
        private System.Windows.Forms.CheckBox ckBox_IsCouplingParameterAdj4;
        private System.Windows.Forms.Label lb_CplParamAdj4Range;
        private System.Windows.Forms.NumericUpDown numUD_CouplingParameterAdj4;
    }
}
