namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChip2112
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_ICN2112 = new System.Windows.Forms.Panel();
            this.textBox_GrayScale = new System.Windows.Forms.TextBox();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.Combo_DCLK = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.Combo_DClkPhase = new System.Windows.Forms.ComboBox();
            this.panel_ICN2112.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_ICN2112
            // 
            this.panel_ICN2112.Controls.Add(this.textBox_GrayScale);
            this.panel_ICN2112.Controls.Add(this.label_GrayScale50);
            this.panel_ICN2112.Controls.Add(this.textBox_RefreshRate);
            this.panel_ICN2112.Controls.Add(this.lb_HZ);
            this.panel_ICN2112.Controls.Add(this.label_LEDRefreshRate50);
            this.panel_ICN2112.Controls.Add(this.label_BrightEcyValue);
            this.panel_ICN2112.Controls.Add(this.label_BrightEfficiency50);
            this.panel_ICN2112.Controls.Add(this.label_MHZ);
            this.panel_ICN2112.Controls.Add(this.Combo_DCLK);
            this.panel_ICN2112.Controls.Add(this.label_ShiftClock50);
            this.panel_ICN2112.Controls.Add(this.label_Phase50);
            this.panel_ICN2112.Controls.Add(this.Combo_DClkPhase);
            this.panel_ICN2112.Location = new System.Drawing.Point(0, 0);
            this.panel_ICN2112.Name = "panel_ICN2112";
            this.panel_ICN2112.Size = new System.Drawing.Size(631, 159);
            this.panel_ICN2112.TabIndex = 324;
            // 
            // textBox_GrayScale
            // 
            this.textBox_GrayScale.Enabled = false;
            this.textBox_GrayScale.Location = new System.Drawing.Point(427, 16);
            this.textBox_GrayScale.Name = "TB_GrayScale";
            this.textBox_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.textBox_GrayScale.TabIndex = 278;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(336, 15);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 277;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(112, 11);
            this.textBox_RefreshRate.Name = "TB_RefreshRate1";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 274;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(200, 10);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(51, 20);
            this.lb_HZ.TabIndex = 276;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(17, 12);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate50.TabIndex = 275;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(115, 89);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 273;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(17, 89);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 272;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(206, 52);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(65, 16);
            this.label_MHZ.TabIndex = 265;
            this.label_MHZ.Text = "MHz";
            // 
            // Combo_DCLK
            // 
            this.Combo_DCLK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_DCLK.FormattingEnabled = true;
            this.Combo_DCLK.Location = new System.Drawing.Point(112, 49);
            this.Combo_DCLK.Name = "comboBox_Dclock";
            this.Combo_DCLK.Size = new System.Drawing.Size(88, 20);
            this.Combo_DCLK.TabIndex = 263;
            this.Combo_DCLK.SelectedIndexChanged += new System.EventHandler(this.Combo_DCLK_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(17, 49);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(85, 20);
            this.label_ShiftClock50.TabIndex = 264;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(336, 49);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(85, 20);
            this.label_Phase50.TabIndex = 262;
            this.label_Phase50.Text = "相  位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Combo_DClkPhase
            // 
            this.Combo_DClkPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_DClkPhase.FormattingEnabled = true;
            this.Combo_DClkPhase.Location = new System.Drawing.Point(427, 49);
            this.Combo_DClkPhase.Name = "comboBox_DclkPhase";
            this.Combo_DClkPhase.Size = new System.Drawing.Size(78, 20);
            this.Combo_DClkPhase.TabIndex = 261;
            this.Combo_DClkPhase.SelectedIndexChanged += new System.EventHandler(this.Combo_DClkPhase_SelectedIndexChanged);
            // 
            // UC_Capability_DriverChip2112
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_ICN2112);
            this.Name = "UC_Capability_DriverChip2112";
            this.Size = new System.Drawing.Size(634, 159);
            this.panel_ICN2112.ResumeLayout(false);
            this.panel_ICN2112.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_ICN2112;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip Combo_DCLK;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.ComboBox Combo_DClkPhase;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.TextBox textBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.TextBox textBox_GrayScale;
        private System.Windows.Forms.Label label_GrayScale50;
    }
}
