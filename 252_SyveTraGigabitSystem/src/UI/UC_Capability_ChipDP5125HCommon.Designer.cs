namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipDP5125HCommon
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipDP5125HCommon));
            this.label_18BitModel = new System.Windows.Forms.Label();
            this.textBox_staticPartNum = new System.Windows.Forms.TextBox();
            this.numericUpDown_lowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.comboBox_GrayScale = new Nova.Control.ComboBoxWithTooltip();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.label_MinOE36 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase36 = new System.Windows.Forms.Label();
            this.label_OccupyPercent36 = new System.Windows.Forms.Label();
            this.label_Occupy36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.label_GrayScale36 = new System.Windows.Forms.Label();
            this.label_HZ36 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate36 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.label_lineTimePercent36 = new System.Windows.Forms.Label();
            this.numericUpDown_lightTime = new System.Windows.Forms.NumericUpDown();
            this.label_lightTime36 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lightTime)).BeginInit();
            this.SuspendLayout();
            // 
            // label_18BitModel
            // 
            this.label_18BitModel.AutoSize = true;
            this.label_18BitModel.BackColor = System.Drawing.Color.LimeGreen;
            this.label_18BitModel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_18BitModel.Location = new System.Drawing.Point(220, 39);
            this.label_18BitModel.Name = "label_18BitModel";
            this.label_18BitModel.Size = new System.Drawing.Size(39, 15);
            this.label_18BitModel.TabIndex = 437;
            this.label_18BitModel.Text = "(+2)";
            this.label_18BitModel.Visible = false;
            // 
            // textBox_staticPartNum
            // 
            this.textBox_staticPartNum.Enabled = false;
            this.textBox_staticPartNum.Location = new System.Drawing.Point(379, 10);
            this.textBox_staticPartNum.Name = "textBox_staticPartNum";
            this.textBox_staticPartNum.Size = new System.Drawing.Size(101, 21);
            this.textBox_staticPartNum.TabIndex = 403;
            this.textBox_staticPartNum.Visible = false;
            this.textBox_staticPartNum.TextChanged += new System.EventHandler(this.textBox_staticPartNum_TextChanged);
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(379, 85);
            this.numericUpDown_lowGrayCompensation.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 406;
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoEllipsis = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(277, 86);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(96, 20);
            this.label_lowGrayCompensation.TabIndex = 429;
            this.label_lowGrayCompensation.Text = "低灰度补偿:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(379, 11);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(101, 20);
            this.comboBox_partNumPerRef.TabIndex = 402;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(379, 35);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(101, 20);
            this.comboBox_grayRealType.TabIndex = 404;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(277, 36);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(96, 20);
            this.label_grayRealizeType.TabIndex = 428;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(277, 11);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(96, 20);
            this.label_lineMultiple36.TabIndex = 422;
            this.label_lineMultiple36.Text = "刷新倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayScale
            // 
            this.comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayScale.FormattingEnabled = true;
            this.comboBox_GrayScale.Location = new System.Drawing.Point(111, 34);
            this.comboBox_GrayScale.Name = "comboBox_GrayScale";
            this.comboBox_GrayScale.Size = new System.Drawing.Size(101, 20);
            this.comboBox_GrayScale.TabIndex = 397;
            this.comboBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayScale_SelectedIndexChanged);
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.Location = new System.Drawing.Point(111, 117);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(101, 12);
            this.label_MinOEVaue.TabIndex = 421;
            this.label_MinOEVaue.Text = "label13";
            // 
            // label_MinOE36
            // 
            this.label_MinOE36.AutoEllipsis = true;
            this.label_MinOE36.Location = new System.Drawing.Point(9, 114);
            this.label_MinOE36.Name = "label_MinOE36";
            this.label_MinOE36.Size = new System.Drawing.Size(96, 20);
            this.label_MinOE36.TabIndex = 420;
            this.label_MinOE36.Text = "最小OE宽度:";
            this.label_MinOE36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.Location = new System.Drawing.Point(111, 140);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(101, 12);
            this.label_BrightEcyValue.TabIndex = 419;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(9, 139);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(96, 20);
            this.label_BrightEfficiency36.TabIndex = 418;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            this.label_BrightEfficiency36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(220, 61);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(51, 20);
            this.label_MHZ36.TabIndex = 416;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(379, 61);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(101, 20);
            this.comboBox_Occupy.TabIndex = 405;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(111, 86);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(101, 20);
            this.comboBox_Phase.TabIndex = 399;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase36
            // 
            this.label_Phase36.AutoEllipsis = true;
            this.label_Phase36.Location = new System.Drawing.Point(8, 86);
            this.label_Phase36.Name = "label_Phase36";
            this.label_Phase36.Size = new System.Drawing.Size(96, 20);
            this.label_Phase36.TabIndex = 415;
            this.label_Phase36.Text = "相位:";
            this.label_Phase36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent36
            // 
            this.label_OccupyPercent36.Location = new System.Drawing.Point(488, 61);
            this.label_OccupyPercent36.Name = "label_OccupyPercent36";
            this.label_OccupyPercent36.Size = new System.Drawing.Size(86, 20);
            this.label_OccupyPercent36.TabIndex = 414;
            this.label_OccupyPercent36.Text = "(25~75) %";
            this.label_OccupyPercent36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy36
            // 
            this.label_Occupy36.AutoEllipsis = true;
            this.label_Occupy36.Location = new System.Drawing.Point(277, 61);
            this.label_Occupy36.Name = "label_Occupy36";
            this.label_Occupy36.Size = new System.Drawing.Size(96, 20);
            this.label_Occupy36.TabIndex = 413;
            this.label_Occupy36.Text = "占空比:";
            this.label_Occupy36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(111, 61);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(101, 20);
            this.comboBox_ShiftClock.TabIndex = 398;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(8, 61);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(96, 20);
            this.label_ShiftClock36.TabIndex = 412;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale36
            // 
            this.label_GrayScale36.AutoEllipsis = true;
            this.label_GrayScale36.Location = new System.Drawing.Point(8, 36);
            this.label_GrayScale36.Name = "label_GrayScale36";
            this.label_GrayScale36.Size = new System.Drawing.Size(96, 20);
            this.label_GrayScale36.TabIndex = 411;
            this.label_GrayScale36.Text = "灰度级数:";
            this.label_GrayScale36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ36
            // 
            this.label_HZ36.AutoEllipsis = true;
            this.label_HZ36.Location = new System.Drawing.Point(220, 11);
            this.label_HZ36.Name = "label_HZ36";
            this.label_HZ36.Size = new System.Drawing.Size(51, 20);
            this.label_HZ36.TabIndex = 410;
            this.label_HZ36.Text = "Hz";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoEllipsis = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(8, 11);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(96, 20);
            this.label_LEDRefreshRate36.TabIndex = 409;
            this.label_LEDRefreshRate36.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(111, 8);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(101, 20);
            this.comboBox_RefreshRate.TabIndex = 396;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged);
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(267, 109);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 117);
            this.uC_CapabilityDecode1.TabIndex = 442;
            // 
            // label_lineTimePercent36
            // 
            this.label_lineTimePercent36.AutoEllipsis = true;
            this.label_lineTimePercent36.Location = new System.Drawing.Point(217, 166);
            this.label_lineTimePercent36.Name = "label_lineTimePercent36";
            this.label_lineTimePercent36.Size = new System.Drawing.Size(23, 20);
            this.label_lineTimePercent36.TabIndex = 445;
            this.label_lineTimePercent36.Text = "%";
            this.label_lineTimePercent36.Visible = false;
            // 
            // numericUpDown_lightTime
            // 
            this.numericUpDown_lightTime.Location = new System.Drawing.Point(111, 162);
            this.numericUpDown_lightTime.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_lightTime.Name = "numericUpDown_lightTime";
            this.numericUpDown_lightTime.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_lightTime.TabIndex = 443;
            this.numericUpDown_lightTime.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_lightTime.Visible = false;
            this.numericUpDown_lightTime.ValueChanged += new System.EventHandler(this.numericUpDown_lightTime_ValueChanged);
            // 
            // label_lightTime36
            // 
            this.label_lightTime36.AutoEllipsis = true;
            this.label_lightTime36.Location = new System.Drawing.Point(9, 162);
            this.label_lightTime36.Name = "label_lightTime36";
            this.label_lightTime36.Size = new System.Drawing.Size(64, 20);
            this.label_lightTime36.TabIndex = 444;
            this.label_lightTime36.Text = "点亮时间:";
            this.label_lightTime36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lightTime36.Visible = false;
            // 
            // UC_Capability_ChipDP5125HCommon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label_lineTimePercent36);
            this.Controls.Add(this.numericUpDown_lightTime);
            this.Controls.Add(this.label_lightTime36);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.label_18BitModel);
            this.Controls.Add(this.textBox_staticPartNum);
            this.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.Controls.Add(this.label_lowGrayCompensation);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.comboBox_grayRealType);
            this.Controls.Add(this.label_grayRealizeType);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.comboBox_GrayScale);
            this.Controls.Add(this.label_MinOEVaue);
            this.Controls.Add(this.label_MinOE36);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency36);
            this.Controls.Add(this.label_MHZ36);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase36);
            this.Controls.Add(this.label_OccupyPercent36);
            this.Controls.Add(this.label_Occupy36);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock36);
            this.Controls.Add(this.label_GrayScale36);
            this.Controls.Add(this.label_HZ36);
            this.Controls.Add(this.label_LEDRefreshRate36);
            this.Controls.Add(this.comboBox_RefreshRate);
            this.Name = "UC_Capability_ChipDP5125HCommon";
            this.Size = new System.Drawing.Size(612, 232);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lightTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_18BitModel;
        private System.Windows.Forms.TextBox textBox_staticPartNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_lowGrayCompensation;
        private System.Windows.Forms.Label label_lowGrayCompensation;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private System.Windows.Forms.Label label_grayRealizeType;
        private System.Windows.Forms.Label label_lineMultiple36;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayScale;
        private System.Windows.Forms.Label label_MinOEVaue;
        private System.Windows.Forms.Label label_MinOE36;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_MHZ36;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase36;
        private System.Windows.Forms.Label label_OccupyPercent36;
        private System.Windows.Forms.Label label_Occupy36;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock36;
        private System.Windows.Forms.Label label_GrayScale36;
        private System.Windows.Forms.Label label_HZ36;
        private System.Windows.Forms.Label label_LEDRefreshRate36;
        private Nova.Control.ComboBoxWithTooltip comboBox_RefreshRate;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.Label label_lineTimePercent36;
        private System.Windows.Forms.NumericUpDown numericUpDown_lightTime;
        private System.Windows.Forms.Label label_lightTime36;
    }
}
