namespace Nova.GigabitController
{
    partial class Frm_VoltageDetectionSet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_voltage = new System.Windows.Forms.GroupBox();
            this.crystalButton_save = new Nova.Control.CrystalButton();
            this.label_v = new System.Windows.Forms.Label();
            this.numericUpDown_threshold = new System.Windows.Forms.NumericUpDown();
            this.checkBox_switch = new System.Windows.Forms.CheckBox();
            this.label_threshold = new System.Windows.Forms.Label();
            this.label_switch = new System.Windows.Forms.Label();
            this.groupBox_ComSelect = new System.Windows.Forms.GroupBox();
            this.comboBox_SerilPort = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.groupBox_voltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_threshold)).BeginInit();
            this.groupBox_ComSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_voltage
            // 
            this.groupBox_voltage.Controls.Add(this.crystalButton_save);
            this.groupBox_voltage.Controls.Add(this.label_v);
            this.groupBox_voltage.Controls.Add(this.numericUpDown_threshold);
            this.groupBox_voltage.Controls.Add(this.checkBox_switch);
            this.groupBox_voltage.Controls.Add(this.label_threshold);
            this.groupBox_voltage.Controls.Add(this.label_switch);
            this.groupBox_voltage.Enabled = false;
            this.groupBox_voltage.Location = new System.Drawing.Point(12, 82);
            this.groupBox_voltage.Name = "groupBox_voltage";
            this.groupBox_voltage.Size = new System.Drawing.Size(375, 116);
            this.groupBox_voltage.TabIndex = 0;
            this.groupBox_voltage.TabStop = false;
            // 
            // crystalButton_save
            // 
            this.crystalButton_save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_save.ButtonCornorRadius = 3;
            this.crystalButton_save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_save.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_save.IsButtonFoucs = false;
            this.crystalButton_save.Location = new System.Drawing.Point(267, 65);
            this.crystalButton_save.Name = "crystalButton_save";
            this.crystalButton_save.Size = new System.Drawing.Size(67, 30);
            this.crystalButton_save.TabIndex = 7;
            this.crystalButton_save.Text = "确认";
            this.crystalButton_save.Transparency = 50;
            this.crystalButton_save.UseVisualStyleBackColor = false;
            this.crystalButton_save.Click += new System.EventHandler(this.crystalButton_save_Click);
            // 
            // label_v
            // 
            this.label_v.Location = new System.Drawing.Point(208, 75);
            this.label_v.Name = "label_v";
            this.label_v.Size = new System.Drawing.Size(16, 12);
            this.label_v.TabIndex = 4;
            this.label_v.Text = "V";
            // 
            // numericUpDown_threshold
            // 
            this.numericUpDown_threshold.DecimalPlaces = 1;
            this.numericUpDown_threshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_threshold.Location = new System.Drawing.Point(122, 71);
            this.numericUpDown_threshold.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            65536});
            this.numericUpDown_threshold.Name = "numericUpDown_threshold";
            this.numericUpDown_threshold.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_threshold.TabIndex = 3;
            // 
            // checkBox_switch
            // 
            this.checkBox_switch.AutoSize = true;
            this.checkBox_switch.Location = new System.Drawing.Point(123, 31);
            this.checkBox_switch.Name = "checkBox_switch";
            this.checkBox_switch.Size = new System.Drawing.Size(48, 16);
            this.checkBox_switch.TabIndex = 2;
            this.checkBox_switch.Text = "启用";
            this.checkBox_switch.UseVisualStyleBackColor = true;
            this.checkBox_switch.CheckedChanged += new System.EventHandler(this.checkBox_switch_CheckedChanged);
            // 
            // label_threshold
            // 
            this.label_threshold.Location = new System.Drawing.Point(27, 76);
            this.label_threshold.Name = "label_threshold";
            this.label_threshold.Size = new System.Drawing.Size(90, 12);
            this.label_threshold.TabIndex = 1;
            this.label_threshold.Text = "电压阈值";
            // 
            // label_switch
            // 
            this.label_switch.Location = new System.Drawing.Point(27, 32);
            this.label_switch.Name = "label_switch";
            this.label_switch.Size = new System.Drawing.Size(90, 12);
            this.label_switch.TabIndex = 0;
            this.label_switch.Text = "电压检测";
            // 
            // groupBox_ComSelect
            // 
            this.groupBox_ComSelect.Controls.Add(this.label_CurrentSerialPort);
            this.groupBox_ComSelect.Controls.Add(this.comboBox_SerilPort);
            this.groupBox_ComSelect.Location = new System.Drawing.Point(12, 11);
            this.groupBox_ComSelect.Name = "groupBox_ComSelect";
            this.groupBox_ComSelect.Size = new System.Drawing.Size(375, 67);
            this.groupBox_ComSelect.TabIndex = 1;
            this.groupBox_ComSelect.TabStop = false;
            this.groupBox_ComSelect.Text = "通讯口选择";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(137, 28);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(193, 20);
            this.comboBox_SerilPort.TabIndex = 0;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged);
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(19, 27);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(112, 20);
            this.label_CurrentSerialPort.TabIndex = 3;
            this.label_CurrentSerialPort.Text = "当前操作通信口";
            this.label_CurrentSerialPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Frm_VoltageDetectionSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(399, 228);
            this.Controls.Add(this.groupBox_ComSelect);
            this.Controls.Add(this.groupBox_voltage);
            this.MaximizeBox = false;
            this.Name = "Frm_VoltageDetectionSet";
            this.Text = "电压检测设置";
            this.Load += new System.EventHandler(this.Frm_VoltageDetectionSet_Load);
            this.groupBox_voltage.ResumeLayout(false);
            this.groupBox_voltage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_threshold)).EndInit();
            this.groupBox_ComSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_voltage;
        private System.Windows.Forms.Label label_switch;
        private System.Windows.Forms.Label label_threshold;
        private System.Windows.Forms.CheckBox checkBox_switch;
        private System.Windows.Forms.Label label_v;
        private System.Windows.Forms.NumericUpDown numericUpDown_threshold;
        private Nova.Control.CrystalButton crystalButton_save;
        private System.Windows.Forms.GroupBox groupBox_ComSelect;
        private Nova.Control.ComboBoxWithTooltip comboBox_SerilPort;
        private System.Windows.Forms.Label label_CurrentSerialPort;
    }
}
