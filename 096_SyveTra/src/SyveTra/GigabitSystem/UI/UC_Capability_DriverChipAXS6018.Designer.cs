namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChipAXS6018
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 禁用
        /// </summary>
        ///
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
        private void InitializeComponent()
        {
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.comboBox_Phase = new System.Windows.Forms.ComboBox();
            this.label_Phase36 = new System.Windows.Forms.Label();
            this.label_GrayScale36 = new System.Windows.Forms.Label();
            this.label_HZ36 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate36 = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxW_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.label_BlackTime = new System.Windows.Forms.Label();
            this.label_BlackTimeUnit = new System.Windows.Forms.Label();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClockFrequency = new System.Windows.Forms.ComboBox();
            this.label_BlackTimevalue = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.Location = new System.Drawing.Point(98, 81);
            this.label_BrightEcyValue.Margin = new System.Windows.Forms.Padding(1);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(91, 20);
            this.label_BrightEcyValue.TabIndex = 162;
            this.label_BrightEcyValue.Text = "100%";
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(1, 81);
            this.label_BrightEfficiency36.Margin = new System.Windows.Forms.Padding(1);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(91, 20);
            this.label_BrightEfficiency36.TabIndex = 161;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(389, 51);
            this.comboBox_Phase.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(91, 20);
            this.comboBox_Phase.TabIndex = 141;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase36
            // 
            this.label_Phase36.AutoEllipsis = true;
            this.label_Phase36.Location = new System.Drawing.Point(292, 51);
            this.label_Phase36.Margin = new System.Windows.Forms.Padding(1);
            this.label_Phase36.Name = "label_Phase36";
            this.label_Phase36.Size = new System.Drawing.Size(91, 20);
            this.label_Phase36.TabIndex = 158;
            this.label_Phase36.Text = "时钟相位:";
            this.label_Phase36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale36
            // 
            this.label_GrayScale36.AutoEllipsis = true;
            this.label_GrayScale36.Location = new System.Drawing.Point(292, 21);
            this.label_GrayScale36.Margin = new System.Windows.Forms.Padding(1);
            this.label_GrayScale36.Name = "label_GrayScale36";
            this.label_GrayScale36.Size = new System.Drawing.Size(91, 20);
            this.label_GrayScale36.TabIndex = 154;
            this.label_GrayScale36.Text = "灰度级数:";
            this.label_GrayScale36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ36
            // 
            this.label_HZ36.AutoEllipsis = true;
            this.label_HZ36.Location = new System.Drawing.Point(195, 21);
            this.label_HZ36.Margin = new System.Windows.Forms.Padding(1);
            this.label_HZ36.Name = "label_HZ36";
            this.label_HZ36.Size = new System.Drawing.Size(91, 20);
            this.label_HZ36.TabIndex = 153;
            this.label_HZ36.Text = "Hz";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoEllipsis = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(1, 21);
            this.label_LEDRefreshRate36.Margin = new System.Windows.Forms.Padding(1);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(91, 20);
            this.label_LEDRefreshRate36.TabIndex = 152;
            this.label_LEDRefreshRate36.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(98, 21);
            this.numTextBox_RefreshRate.Margin = new System.Windows.Forms.Padding(1);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(91, 21);
            this.numTextBox_RefreshRate.TabIndex = 217;
            this.numTextBox_RefreshRate.Text = "4";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Controls.Add(this.label_LEDRefreshRate36, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numTextBox_RefreshRate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_HZ36, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxW_GrayDepth, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_GrayScale36, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Phase36, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Phase, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_BrightEfficiency36, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_BrightEcyValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_BlackTime, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_BlackTimeUnit, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_ShiftClock36, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_ShiftClockFrequency, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_BlackTimevalue, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(585, 148);
            this.tableLayoutPanel1.TabIndex = 225;
            // 
            // comboBoxW_GrayDepth
            // 
            this.comboBoxW_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxW_GrayDepth.FormattingEnabled = true;
            this.comboBoxW_GrayDepth.Location = new System.Drawing.Point(389, 21);
            this.comboBoxW_GrayDepth.Margin = new System.Windows.Forms.Padding(1);
            this.comboBoxW_GrayDepth.Name = "comboBoxW_GrayDepth";
            this.comboBoxW_GrayDepth.Size = new System.Drawing.Size(91, 20);
            this.comboBoxW_GrayDepth.TabIndex = 226;
            this.comboBoxW_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comboBoxW_GrayDepth_SelectedIndexChanged);
            // 
            // label_BlackTime
            // 
            this.label_BlackTime.Location = new System.Drawing.Point(1, 51);
            this.label_BlackTime.Margin = new System.Windows.Forms.Padding(1);
            this.label_BlackTime.Name = "label_BlackTime";
            this.label_BlackTime.Size = new System.Drawing.Size(91, 20);
            this.label_BlackTime.TabIndex = 227;
            this.label_BlackTime.Text = "黑场时长:";
            // 
            // label_BlackTimeUnit
            // 
            this.label_BlackTimeUnit.AutoEllipsis = true;
            this.label_BlackTimeUnit.Location = new System.Drawing.Point(195, 51);
            this.label_BlackTimeUnit.Margin = new System.Windows.Forms.Padding(1);
            this.label_BlackTimeUnit.Name = "label_BlackTimeUnit";
            this.label_BlackTimeUnit.Size = new System.Drawing.Size(91, 20);
            this.label_BlackTimeUnit.TabIndex = 229;
            this.label_BlackTimeUnit.Text = "ms";
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(292, 81);
            this.label_ShiftClock36.Margin = new System.Windows.Forms.Padding(1);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(91, 20);
            this.label_ShiftClock36.TabIndex = 232;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClockFrequency
            // 
            this.comboBox_ShiftClockFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClockFrequency.FormattingEnabled = true;
            this.comboBox_ShiftClockFrequency.Location = new System.Drawing.Point(389, 81);
            this.comboBox_ShiftClockFrequency.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_ShiftClockFrequency.Name = "comboBox_ShiftClockFrequency";
            this.comboBox_ShiftClockFrequency.Size = new System.Drawing.Size(91, 20);
            this.comboBox_ShiftClockFrequency.TabIndex = 233;
            this.comboBox_ShiftClockFrequency.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClockFrequency_SelectedIndexChanged);
            // 
            // label_BlackTimevalue
            // 
            this.label_BlackTimevalue.Location = new System.Drawing.Point(98, 51);
            this.label_BlackTimevalue.Margin = new System.Windows.Forms.Padding(1);
            this.label_BlackTimevalue.Name = "label_BlackTimevalue";
            this.label_BlackTimevalue.Size = new System.Drawing.Size(91, 20);
            this.label_BlackTimevalue.TabIndex = 234;
            this.label_BlackTimevalue.Text = "0.2";
            // 
            // UC_Capability_DriverChipAXS6018
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UC_Capability_DriverChipAXS6018";
            this.Size = new System.Drawing.Size(585, 148);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.ComboBox comboBox_Phase;
        private System.Windows.Forms.Label label_Phase36;
        private System.Windows.Forms.Label label_GrayScale36;
        private System.Windows.Forms.Label label_HZ36;
        private System.Windows.Forms.Label label_LEDRefreshRate36;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Nova.Control.ComboBoxWithTooltip comboBoxW_GrayDepth;
        private System.Windows.Forms.Label label_BlackTime;
        private System.Windows.Forms.Label label_BlackTimeUnit;
        private System.Windows.Forms.Label label_ShiftClock36;
        private System.Windows.Forms.ComboBox comboBox_ShiftClockFrequency;
        private System.Windows.Forms.Label label_BlackTimevalue;
    }
}
