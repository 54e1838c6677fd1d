namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MY9266Extend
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
        private void InitializeComponent()
        {
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.comboBox_redChip = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_greenChip = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_blueChip = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_driverSpeed = new System.Windows.Forms.GroupBox();
            this.groupBox_firstScan = new System.Windows.Forms.GroupBox();
            this.panel_scanCompensation = new System.Windows.Forms.Panel();
            this.label_otherScan = new System.Windows.Forms.Label();
            this.label_firstScanCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_otherScanCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_firstScanCompensation = new System.Windows.Forms.NumericUpDown();
            this.checkBox_enableEnhanceFirsScan = new System.Windows.Forms.CheckBox();
            this.groupBox_driverSpeed.SuspendLayout();
            this.groupBox_firstScan.SuspendLayout();
            this.panel_scanCompensation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_otherScanCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_firstScanCompensation)).BeginInit();
            this.SuspendLayout();
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(27, 17);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(77, 20);
            this.label_redChip.TabIndex = 0;
            this.label_redChip.Text = "红芯片：";
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(27, 41);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(77, 20);
            this.label_greenChip.TabIndex = 1;
            this.label_greenChip.Text = "绿芯片：";
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(27, 65);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 2;
            this.label_blueChip.Text = "蓝芯片：";
            // 
            // comboBox_redChip
            // 
            this.comboBox_redChip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_redChip.FormattingEnabled = true;
            this.comboBox_redChip.Location = new System.Drawing.Point(120, 13);
            this.comboBox_redChip.Name = "comboBox_redChip";
            this.comboBox_redChip.Size = new System.Drawing.Size(121, 20);
            this.comboBox_redChip.TabIndex = 0;
            // 
            // comboBox_greenChip
            // 
            this.comboBox_greenChip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_greenChip.FormattingEnabled = true;
            this.comboBox_greenChip.Location = new System.Drawing.Point(120, 37);
            this.comboBox_greenChip.Name = "comboBox_greenChip";
            this.comboBox_greenChip.Size = new System.Drawing.Size(121, 20);
            this.comboBox_greenChip.TabIndex = 1;
            // 
            // comboBox_blueChip
            // 
            this.comboBox_blueChip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_blueChip.FormattingEnabled = true;
            this.comboBox_blueChip.Location = new System.Drawing.Point(120, 62);
            this.comboBox_blueChip.Name = "comboBox_blueChip";
            this.comboBox_blueChip.Size = new System.Drawing.Size(121, 20);
            this.comboBox_blueChip.TabIndex = 2;
            // 
            // groupBox_driverSpeed
            // 
            this.groupBox_driverSpeed.Controls.Add(this.label_redChip);
            this.groupBox_driverSpeed.Controls.Add(this.comboBox_blueChip);
            this.groupBox_driverSpeed.Controls.Add(this.label_greenChip);
            this.groupBox_driverSpeed.Controls.Add(this.comboBox_greenChip);
            this.groupBox_driverSpeed.Controls.Add(this.label_blueChip);
            this.groupBox_driverSpeed.Controls.Add(this.comboBox_redChip);
            this.groupBox_driverSpeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_driverSpeed.Location = new System.Drawing.Point(0, 0);
            this.groupBox_driverSpeed.Name = "groupBox_driverSpeed";
            this.groupBox_driverSpeed.Size = new System.Drawing.Size(272, 96);
            this.groupBox_driverSpeed.TabIndex = 0;
            this.groupBox_driverSpeed.TabStop = false;
            this.groupBox_driverSpeed.Text = "驱动速度";
            // 
            // groupBox_firstScan
            // 
            this.groupBox_firstScan.Controls.Add(this.panel_scanCompensation);
            this.groupBox_firstScan.Controls.Add(this.checkBox_enableEnhanceFirsScan);
            this.groupBox_firstScan.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_firstScan.Location = new System.Drawing.Point(0, 96);
            this.groupBox_firstScan.Name = "groupBox_firstScan";
            this.groupBox_firstScan.Size = new System.Drawing.Size(272, 106);
            this.groupBox_firstScan.TabIndex = 1;
            this.groupBox_firstScan.TabStop = false;
            this.groupBox_firstScan.Text = "低灰度补偿";
            // 
            // panel_scanCompensation
            // 
            this.panel_scanCompensation.Controls.Add(this.label_otherScan);
            this.panel_scanCompensation.Controls.Add(this.label_firstScanCompensation);
            this.panel_scanCompensation.Controls.Add(this.numericUpDown_otherScanCompensation);
            this.panel_scanCompensation.Controls.Add(this.numericUpDown_firstScanCompensation);
            this.panel_scanCompensation.Location = new System.Drawing.Point(29, 44);
            this.panel_scanCompensation.Name = "panel_scanCompensation";
            this.panel_scanCompensation.Size = new System.Drawing.Size(212, 56);
            this.panel_scanCompensation.TabIndex = 1;
            // 
            // label_otherScan
            // 
            this.label_otherScan.AutoEllipsis = true;
            this.label_otherScan.Location = new System.Drawing.Point(7, 32);
            this.label_otherScan.Name = "label_otherScan";
            this.label_otherScan.Size = new System.Drawing.Size(80, 20);
            this.label_otherScan.TabIndex = 3;
            this.label_otherScan.Text = "其他扫：";
            // 
            // label_firstScanCompensation
            // 
            this.label_firstScanCompensation.AutoEllipsis = true;
            this.label_firstScanCompensation.Location = new System.Drawing.Point(7, 8);
            this.label_firstScanCompensation.Name = "label_firstScanCompensation";
            this.label_firstScanCompensation.Size = new System.Drawing.Size(80, 20);
            this.label_firstScanCompensation.TabIndex = 2;
            this.label_firstScanCompensation.Text = "第一扫：";
            // 
            // numericUpDown_otherScanCompensation
            // 
            this.numericUpDown_otherScanCompensation.Location = new System.Drawing.Point(93, 30);
            this.numericUpDown_otherScanCompensation.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_otherScanCompensation.Name = "numericUpDown_otherScanCompensation";
            this.numericUpDown_otherScanCompensation.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_otherScanCompensation.TabIndex = 1;
            // 
            // numericUpDown_firstScanCompensation
            // 
            this.numericUpDown_firstScanCompensation.Location = new System.Drawing.Point(93, 3);
            this.numericUpDown_firstScanCompensation.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_firstScanCompensation.Name = "numericUpDown_firstScanCompensation";
            this.numericUpDown_firstScanCompensation.Size = new System.Drawing.Size(116, 21);
            this.numericUpDown_firstScanCompensation.TabIndex = 0;
            // 
            // checkBox_enableEnhanceFirsScan
            // 
            this.checkBox_enableEnhanceFirsScan.AutoEllipsis = true;
            this.checkBox_enableEnhanceFirsScan.Location = new System.Drawing.Point(17, 17);
            this.checkBox_enableEnhanceFirsScan.Name = "checkBox_enableEnhanceFirsScan";
            this.checkBox_enableEnhanceFirsScan.Size = new System.Drawing.Size(104, 24);
            this.checkBox_enableEnhanceFirsScan.TabIndex = 0;
            this.checkBox_enableEnhanceFirsScan.Text = "启用";
            this.checkBox_enableEnhanceFirsScan.UseVisualStyleBackColor = true;
            // 
            // UC_MY9266Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_firstScan);
            this.Controls.Add(this.groupBox_driverSpeed);
            this.Name = "UC_MY9266Extend";
            this.Size = new System.Drawing.Size(272, 205);
            this.Load += new System.EventHandler(this.UC_MY9266Extend_Load);
            this.groupBox_driverSpeed.ResumeLayout(false);
            this.groupBox_firstScan.ResumeLayout(false);
            this.panel_scanCompensation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_otherScanCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_firstScanCompensation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private Nova.Control.ComboBoxWithTooltip comboBox_redChip;
        private Nova.Control.ComboBoxWithTooltip comboBox_greenChip;
        private Nova.Control.ComboBoxWithTooltip comboBox_blueChip;
        private System.Windows.Forms.GroupBox groupBox_driverSpeed;
        private System.Windows.Forms.GroupBox groupBox_firstScan;
        private System.Windows.Forms.Panel panel_scanCompensation;
        private System.Windows.Forms.CheckBox checkBox_enableEnhanceFirsScan;
        private System.Windows.Forms.Label label_firstScanCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_otherScanCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_firstScanCompensation;
        private System.Windows.Forms.Label label_otherScan;
    }
}
