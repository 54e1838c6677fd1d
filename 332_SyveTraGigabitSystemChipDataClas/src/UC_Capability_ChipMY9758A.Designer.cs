namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipMY9758A
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBox_partNumPerRef = new System.Windows.Forms.ComboBox();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.numericUpDown_GclkStopTime = new System.Windows.Forms.NumericUpDown();
            this.label_GclkStopTimeInfo = new System.Windows.Forms.Label();
            this.label_GclkStopTime = new System.Windows.Forms.Label();
            this.label_TB = new System.Windows.Forms.Label();
            this.label_TC = new System.Windows.Forms.Label();
            this.numericUpDown_TB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TC = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TC)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.ForeColor = System.Drawing.Color.Black;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(403, 71);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(94, 20);
            this.comboBox_partNumPerRef.TabIndex = 274;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(286, 70);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple36.TabIndex = 275;
            this.label_lineMultiple36.Text = "刷新倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(404, 10);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GrayScale.TabIndex = 273;
            this.numTextBox_GrayScale.Text = "16";
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(112, 9);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(93, 21);
            this.numTextBox_RefreshRate.TabIndex = 236;
            this.numTextBox_RefreshRate.Text = "4";
            this.numTextBox_RefreshRate.TextChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(213, 100);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(38, 20);
            this.label_GCLKMHZ50.TabIndex = 258;
            this.label_GCLKMHZ50.Text = "MHz";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(112, 100);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(93, 20);
            this.comboBox_gclkFreq.TabIndex = 243;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(20, 99);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(73, 20);
            this.label_gclkFreq50.TabIndex = 257;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(110, 168);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 254;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(19, 168);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 253;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(213, 43);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(64, 20);
            this.label_MHZ50.TabIndex = 251;
            this.label_MHZ50.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(403, 42);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 241;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(112, 70);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(93, 20);
            this.comboBox_Phase.TabIndex = 238;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(22, 70);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 250;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(501, 40);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(92, 20);
            this.label_OccupyPercent50.TabIndex = 249;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(286, 41);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(110, 20);
            this.label_Occupy50.TabIndex = 248;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(112, 40);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(93, 20);
            this.comboBox_ShiftClock.TabIndex = 237;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(22, 40);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 247;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(286, 10);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 246;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(213, 14);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(64, 19);
            this.label_HZ50.TabIndex = 245;
            this.label_HZ50.Text = "Hz";
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(22, 10);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 244;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GclkStopTime
            // 
            this.numericUpDown_GclkStopTime.Location = new System.Drawing.Point(403, 98);
            this.numericUpDown_GclkStopTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GclkStopTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GclkStopTime.Name = "numericUpDown_GclkStopTime";
            this.numericUpDown_GclkStopTime.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GclkStopTime.TabIndex = 332;
            this.numericUpDown_GclkStopTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GclkStopTime.ValueChanged += new System.EventHandler(this.numericUpDown_GclkStopTime_ValueChanged);
            // 
            // label_GclkStopTimeInfo
            // 
            this.label_GclkStopTimeInfo.AutoEllipsis = true;
            this.label_GclkStopTimeInfo.Location = new System.Drawing.Point(286, 99);
            this.label_GclkStopTimeInfo.Name = "label_GclkStopTimeInfo";
            this.label_GclkStopTimeInfo.Size = new System.Drawing.Size(110, 20);
            this.label_GclkStopTimeInfo.TabIndex = 333;
            this.label_GclkStopTimeInfo.Text = "黑场调节:";
            this.label_GclkStopTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GclkStopTime
            // 
            this.label_GclkStopTime.AutoEllipsis = true;
            this.label_GclkStopTime.Location = new System.Drawing.Point(501, 100);
            this.label_GclkStopTime.Name = "label_GclkStopTime";
            this.label_GclkStopTime.Size = new System.Drawing.Size(92, 20);
            this.label_GclkStopTime.TabIndex = 334;
            this.label_GclkStopTime.Text = "20000";
            this.label_GclkStopTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TB
            // 
            this.label_TB.AutoSize = true;
            this.label_TB.Location = new System.Drawing.Point(22, 137);
            this.label_TB.Name = "label_TB";
            this.label_TB.Size = new System.Drawing.Size(23, 12);
            this.label_TB.TabIndex = 335;
            this.label_TB.Text = "TB:";
            // 
            // label_TC
            // 
            this.label_TC.AutoSize = true;
            this.label_TC.Location = new System.Drawing.Point(188, 137);
            this.label_TC.Name = "label_TC";
            this.label_TC.Size = new System.Drawing.Size(23, 12);
            this.label_TC.TabIndex = 336;
            this.label_TC.Text = "TC:";
            // 
            // numericUpDown_TB
            // 
            this.numericUpDown_TB.Location = new System.Drawing.Point(54, 134);
            this.numericUpDown_TB.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_TB.Name = "numericUpDown_TB";
            this.numericUpDown_TB.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_TB.TabIndex = 337;
            this.numericUpDown_TB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TB.ValueChanged += new System.EventHandler(this.numericUpDown_TB_ValueChanged);
            // 
            // numericUpDown_TC
            // 
            this.numericUpDown_TC.Location = new System.Drawing.Point(218, 133);
            this.numericUpDown_TC.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_TC.Name = "numericUpDown_TC";
            this.numericUpDown_TC.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_TC.TabIndex = 338;
            this.numericUpDown_TC.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TC.ValueChanged += new System.EventHandler(this.numericUpDown_TC_ValueChanged);
            // 
            // UC_Capability_ChipMY9758A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.numericUpDown_TC);
            this.Controls.Add(this.numericUpDown_TB);
            this.Controls.Add(this.label_TC);
            this.Controls.Add(this.label_TB);
            this.Controls.Add(this.label_GclkStopTime);
            this.Controls.Add(this.label_GclkStopTimeInfo);
            this.Controls.Add(this.numericUpDown_GclkStopTime);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.label_GCLKMHZ50);
            this.Controls.Add(this.comboBox_gclkFreq);
            this.Controls.Add(this.label_gclkFreq50);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency50);
            this.Controls.Add(this.label_MHZ50);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase50);
            this.Controls.Add(this.label_OccupyPercent50);
            this.Controls.Add(this.label_Occupy50);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock50);
            this.Controls.Add(this.label_GrayScale50);
            this.Controls.Add(this.label_HZ50);
            this.Controls.Add(this.label_LEDRefreshRate50);
            this.Name = "UC_Capability_ChipMY9758A";
            this.Size = new System.Drawing.Size(597, 229);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_lineMultiple36;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkStopTime;
        private System.Windows.Forms.Label label_GclkStopTimeInfo;
        private System.Windows.Forms.Label label_GclkStopTime;
        private System.Windows.Forms.Label label_TB;
        private System.Windows.Forms.Label label_TC;
        private System.Windows.Forms.NumericUpDown numericUpDown_TB;
        private System.Windows.Forms.NumericUpDown numericUpDown_TC;
    }
}
