namespace ThermalCompensation
{
    partial class Frm_ThermalCompensation
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox_Setting;
        private System.Windows.Forms.Label label_Strength;
        private System.Windows.Forms.Label label_Adjust;
        private System.Windows.Forms.Label label_IsOpen;
        private System.Windows.Forms.Label label_Text;
        private System.Windows.Forms.Label label_Manual;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_SerilPort = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.groupBox_Setting = new System.Windows.Forms.GroupBox();
            this.uC_PercentageNumericUpDown1 = new SyveTra.GigabitSystem.ThermalCompensation.UC_PercentageNumericUpDown();
            this.crystalButton_ReadTopu = new Nova.Control.CrystalButton();
            this.crystalButton_IsOpened = new Nova.Control.CrystalButton();
            this.crystalButton_sendToHW = new Nova.Control.CrystalButton();
            this.hScrollBar_BrightValue = new System.Windows.Forms.HScrollBar();
            this.label6 = new System.Windows.Forms.Label();
            this.label_Manual = new System.Windows.Forms.Label();
            this.label_Text = new System.Windows.Forms.Label();
            this.label_Strength = new System.Windows.Forms.Label();
            this.label_Adjust = new System.Windows.Forms.Label();
            this.label_IsOpen = new System.Windows.Forms.Label();
            this.uC_TopologicalTransmission2 = new SyveTra.GigabitSystem.UI.UC_TopologicalTransmission();
            this.groupBox1.SuspendLayout();
            this.groupBox_Setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uC_PercentageNumericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.comboBox_SerilPort);
            this.groupBox1.Controls.Add(this.label_CurrentSerialPort);
            this.groupBox1.Location = new System.Drawing.Point(36, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 61);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(140, 20);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(241, 20);
            this.comboBox_SerilPort.TabIndex = 4;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged);
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(22, 25);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(112, 20);
            this.label_CurrentSerialPort.TabIndex = 3;
            this.label_CurrentSerialPort.Text = "通信口:";
            // 
            // groupBox_Setting
            // 
            this.groupBox_Setting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Setting.Controls.Add(this.uC_PercentageNumericUpDown1);
            this.groupBox_Setting.Controls.Add(this.crystalButton_ReadTopu);
            this.groupBox_Setting.Controls.Add(this.crystalButton_IsOpened);
            this.groupBox_Setting.Controls.Add(this.crystalButton_sendToHW);
            this.groupBox_Setting.Controls.Add(this.hScrollBar_BrightValue);
            this.groupBox_Setting.Controls.Add(this.label6);
            this.groupBox_Setting.Controls.Add(this.label_Manual);
            this.groupBox_Setting.Controls.Add(this.label_Text);
            this.groupBox_Setting.Controls.Add(this.label_Strength);
            this.groupBox_Setting.Controls.Add(this.label_Adjust);
            this.groupBox_Setting.Controls.Add(this.label_IsOpen);
            this.groupBox_Setting.Location = new System.Drawing.Point(39, 577);
            this.groupBox_Setting.Name = "groupBox_Setting";
            this.groupBox_Setting.Size = new System.Drawing.Size(792, 200);
            this.groupBox_Setting.TabIndex = 31;
            this.groupBox_Setting.TabStop = false;
            this.groupBox_Setting.Text = "设置";
            // 
            // uC_PercentageNumericUpDown1
            // 
            this.uC_PercentageNumericUpDown1.Location = new System.Drawing.Point(511, 124);
            this.uC_PercentageNumericUpDown1.Name = "uC_PercentageNumericUpDown1";
            this.uC_PercentageNumericUpDown1.Size = new System.Drawing.Size(94, 21);
            this.uC_PercentageNumericUpDown1.TabIndex = 11;
            this.uC_PercentageNumericUpDown1.ValueChanged += new System.EventHandler(this.uC_PercentageNumericUpDown1_ValueChanged);
            // 
            // crystalButton_ReadTopu
            // 
            this.crystalButton_ReadTopu.AutoEllipsis = true;
            this.crystalButton_ReadTopu.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReadTopu.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReadTopu.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReadTopu.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ReadTopu.ButtonCornorRadius = 5;
            this.crystalButton_ReadTopu.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReadTopu.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReadTopu.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ReadTopu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReadTopu.IsButtonFoucs = false;
            this.crystalButton_ReadTopu.Location = new System.Drawing.Point(562, 155);
            this.crystalButton_ReadTopu.Name = "crystalButton_ReadTopu";
            this.crystalButton_ReadTopu.Size = new System.Drawing.Size(85, 32);
            this.crystalButton_ReadTopu.TabIndex = 10;
            this.crystalButton_ReadTopu.Text = "回读";
            this.crystalButton_ReadTopu.Transparency = 50;
            this.crystalButton_ReadTopu.UseVisualStyleBackColor = false;
            this.crystalButton_ReadTopu.Click += new System.EventHandler(this.crystalButton_ReadTopu_Click);
            // 
            // crystalButton_IsOpened
            // 
            this.crystalButton_IsOpened.AutoEllipsis = true;
            this.crystalButton_IsOpened.BackColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_IsOpened.BottonActivatedColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_IsOpened.ButtonBusyBorderColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_IsOpened.ButtonClickColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_IsOpened.ButtonCornorRadius = 5;
            this.crystalButton_IsOpened.ButtonFreeBorderColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_IsOpened.ButtonSelectedColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_IsOpened.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.crystalButton_IsOpened.FlatAppearance.BorderSize = 0;
            this.crystalButton_IsOpened.ForeColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_IsOpened.Image = global::SyveTra.GigabitSystem.ThermalCompensation.Properties.Resources.Open;
            this.crystalButton_IsOpened.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_IsOpened.IsButtonFoucs = false;
            this.crystalButton_IsOpened.Location = new System.Drawing.Point(145, 34);
            this.crystalButton_IsOpened.Name = "crystalButton_IsOpened";
            this.crystalButton_IsOpened.Size = new System.Drawing.Size(61, 22);
            this.crystalButton_IsOpened.TabIndex = 9;
            this.crystalButton_IsOpened.Transparency = 100;
            this.crystalButton_IsOpened.UseVisualStyleBackColor = false;
            this.crystalButton_IsOpened.Click += new System.EventHandler(this.crystalButton_IsOpened_Click);
            // 
            // crystalButton_sendToHW
            // 
            this.crystalButton_sendToHW.AutoEllipsis = true;
            this.crystalButton_sendToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_sendToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_sendToHW.ButtonCornorRadius = 5;
            this.crystalButton_sendToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_sendToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_sendToHW.IsButtonFoucs = false;
            this.crystalButton_sendToHW.Location = new System.Drawing.Point(676, 155);
            this.crystalButton_sendToHW.Name = "crystalButton_sendToHW";
            this.crystalButton_sendToHW.Size = new System.Drawing.Size(85, 32);
            this.crystalButton_sendToHW.TabIndex = 8;
            this.crystalButton_sendToHW.Text = "固化";
            this.crystalButton_sendToHW.Transparency = 50;
            this.crystalButton_sendToHW.UseVisualStyleBackColor = false;
            this.crystalButton_sendToHW.Click += new System.EventHandler(this.crystalButton_sendToHW_Click);
            // 
            // hScrollBar_BrightValue
            // 
            this.hScrollBar_BrightValue.LargeChange = 1;
            this.hScrollBar_BrightValue.Location = new System.Drawing.Point(140, 125);
            this.hScrollBar_BrightValue.Maximum = 255;
            this.hScrollBar_BrightValue.Name = "hScrollBar_BrightValue";
            this.hScrollBar_BrightValue.Size = new System.Drawing.Size(349, 20);
            this.hScrollBar_BrightValue.TabIndex = 6;
            this.hScrollBar_BrightValue.TabStop = true;
            this.hScrollBar_BrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BrightValue_Scroll);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(152, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "- - -";
            // 
            // label_Manual
            // 
            this.label_Manual.AutoSize = true;
            this.label_Manual.Location = new System.Drawing.Point(152, 86);
            this.label_Manual.Name = "label_Manual";
            this.label_Manual.Size = new System.Drawing.Size(29, 12);
            this.label_Manual.TabIndex = 4;
            this.label_Manual.Text = "手动";
            // 
            // label_Text
            // 
            this.label_Text.AutoEllipsis = true;
            this.label_Text.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Text.ForeColor = System.Drawing.Color.Red;
            this.label_Text.Location = new System.Drawing.Point(40, 171);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new System.Drawing.Size(504, 16);
            this.label_Text.TabIndex = 3;
            this.label_Text.Text = "存在接收卡不支持热力补偿！";
            this.label_Text.Visible = false;
            // 
            // label_Strength
            // 
            this.label_Strength.AutoEllipsis = true;
            this.label_Strength.Location = new System.Drawing.Point(41, 133);
            this.label_Strength.Name = "label_Strength";
            this.label_Strength.Size = new System.Drawing.Size(89, 12);
            this.label_Strength.TabIndex = 2;
            this.label_Strength.Text = "强度：";
            // 
            // label_Adjust
            // 
            this.label_Adjust.AutoEllipsis = true;
            this.label_Adjust.Location = new System.Drawing.Point(41, 86);
            this.label_Adjust.Name = "label_Adjust";
            this.label_Adjust.Size = new System.Drawing.Size(89, 12);
            this.label_Adjust.TabIndex = 1;
            this.label_Adjust.Text = "调节模式：";
            // 
            // label_IsOpen
            // 
            this.label_IsOpen.AutoEllipsis = true;
            this.label_IsOpen.Location = new System.Drawing.Point(41, 39);
            this.label_IsOpen.Name = "label_IsOpen";
            this.label_IsOpen.Size = new System.Drawing.Size(93, 12);
            this.label_IsOpen.TabIndex = 0;
            this.label_IsOpen.Text = "热力补偿开关：";
            // 
            // uC_TopologicalTransmission2
            // 
            this.uC_TopologicalTransmission2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_TopologicalTransmission2.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_TopologicalTransmission2.LedDisplayInfoList = null;
            this.uC_TopologicalTransmission2.Location = new System.Drawing.Point(36, 93);
            this.uC_TopologicalTransmission2.Name = "uC_TopologicalTransmission2";
            this.uC_TopologicalTransmission2.ServerProxy = null;
            this.uC_TopologicalTransmission2.Size = new System.Drawing.Size(792, 463);
            this.uC_TopologicalTransmission2.TabIndex = 36;
            // 
            // Frm_ThermalCompensation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1033, 789);
            this.Controls.Add(this.uC_TopologicalTransmission2);
            this.Controls.Add(this.groupBox_Setting);
            this.Controls.Add(this.groupBox1);
            this.Name = "Frm_ThermalCompensation";
            this.Text = "热力补偿";
            this.Load += new System.EventHandler(this.Frm_ThermalCompensation_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox_Setting.ResumeLayout(false);
            this.groupBox_Setting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uC_PercentageNumericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.HScrollBar hScrollBar_BrightValue;
        private SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirerForNCP uC_ScreenAreaAcquirer_scanBDSelect;
        private System.Windows.Forms.Label label_CurrentSerialPort;
        private Nova.Control.ComboBoxWithTooltip comboBox_SerilPort;
        private Nova.Control.CrystalButton crystalButton_sendToHW;
        private Nova.Control.CrystalButton crystalButton_IsOpened;
        private SyveTra.GigabitSystem.UI.UC_TopologicalTransmission uC_TopologicalTransmission2;
        private Nova.Control.CrystalButton crystalButton_ReadTopu;
        private SyveTra.GigabitSystem.ThermalCompensation.UC_PercentageNumericUpDown uC_PercentageNumericUpDown1;
    }
}
