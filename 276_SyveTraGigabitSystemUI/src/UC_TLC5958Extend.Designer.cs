namespace SyveTra.GigabitSystem.UI
{
    partial class UC_TLC5958Extend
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label_globelBright = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.numericUpDown_GlobalBright = new System.Windows.Forms.NumericUpDown();
            this.label_Gain = new System.Windows.Forms.Label();
            this.numericUpDown_RedGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlueGain = new System.Windows.Forms.NumericUpDown();
            this.label_laySet = new System.Windows.Forms.Label();
            this.comboBox_RedControl = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GreenControl = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlueControl = new Nova.Control.ComboBoxWithTooltip();
            this.label_EMI = new System.Windows.Forms.Label();
            this.checkBox_RedEMI = new System.Windows.Forms.CheckBox();
            this.checkBox_GreenEMI = new System.Windows.Forms.CheckBox();
            this.checkBox_BlueEMI = new System.Windows.Forms.CheckBox();
            this.label_DelayControl = new System.Windows.Forms.Label();
            this.checkBox_OpenDelay = new System.Windows.Forms.CheckBox();
            this.checkBox_StartPWMControl = new System.Windows.Forms.CheckBox();
            this.label_PWMModelSet = new System.Windows.Forms.Label();
            this.label_TD0Set = new System.Windows.Forms.Label();
            this.numericUpDown_SetTD0 = new System.Windows.Forms.NumericUpDown();
            this.label_ChargeSet = new System.Windows.Forms.Label();
            this.checkBox_ChargeControl = new System.Windows.Forms.CheckBox();
            this.label_GCLK = new System.Windows.Forms.Label();
            this.checkBox_GCLKControl = new System.Windows.Forms.CheckBox();
            this.label_SavePower = new System.Windows.Forms.Label();
            this.checkBox_SavePower = new System.Windows.Forms.CheckBox();
            this.comboBox_LowControl = new Nova.Control.ComboBoxWithTooltip();
            this.label_LowShow = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SetTD0)).BeginInit();
            this.SuspendLayout();
            // 
            // label_globelBright
            // 
            this.label_globelBright.AutoEllipsis = true;
            this.label_globelBright.Location = new System.Drawing.Point(29, 50);
            this.label_globelBright.Name = "label_globelBright";
            this.label_globelBright.Size = new System.Drawing.Size(130, 20);
            this.label_globelBright.TabIndex = 0;
            this.label_globelBright.Text = "全局亮度:";
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(468, 17);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 5;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(305, 17);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 4;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(160, 17);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 3;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_GlobalBright
            // 
            this.numericUpDown_GlobalBright.Location = new System.Drawing.Point(174, 46);
            this.numericUpDown_GlobalBright.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GlobalBright.Name = "numericUpDown_GlobalBright";
            this.numericUpDown_GlobalBright.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_GlobalBright.TabIndex = 6;
            // 
            // label_Gain
            // 
            this.label_Gain.AutoEllipsis = true;
            this.label_Gain.Location = new System.Drawing.Point(28, 83);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(130, 20);
            this.label_Gain.TabIndex = 7;
            this.label_Gain.Text = "电流增益：";
            // 
            // numericUpDown_RedGain
            // 
            this.numericUpDown_RedGain.Location = new System.Drawing.Point(174, 81);
            this.numericUpDown_RedGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_RedGain.Name = "numericUpDown_RedGain";
            this.numericUpDown_RedGain.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_RedGain.TabIndex = 8;
            // 
            // numericUpDown_GreenGain
            // 
            this.numericUpDown_GreenGain.Location = new System.Drawing.Point(317, 81);
            this.numericUpDown_GreenGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_GreenGain.Name = "numericUpDown_GreenGain";
            this.numericUpDown_GreenGain.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_GreenGain.TabIndex = 9;
            // 
            // numericUpDown_BlueGain
            // 
            this.numericUpDown_BlueGain.Location = new System.Drawing.Point(482, 81);
            this.numericUpDown_BlueGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_BlueGain.Name = "numericUpDown_BlueGain";
            this.numericUpDown_BlueGain.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_BlueGain.TabIndex = 10;
            // 
            // label_laySet
            // 
            this.label_laySet.AutoEllipsis = true;
            this.label_laySet.Location = new System.Drawing.Point(28, 158);
            this.label_laySet.Name = "label_laySet";
            this.label_laySet.Size = new System.Drawing.Size(123, 20);
            this.label_laySet.TabIndex = 11;
            this.label_laySet.Text = "低灰增强控制寄存器:";
            // 
            // comboBox_RedControl
            // 
            this.comboBox_RedControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedControl.FormattingEnabled = true;
            this.comboBox_RedControl.Location = new System.Drawing.Point(174, 155);
            this.comboBox_RedControl.Name = "comboBox_RedControl";
            this.comboBox_RedControl.Size = new System.Drawing.Size(97, 20);
            this.comboBox_RedControl.TabIndex = 12;
            // 
            // comboBox_GreenControl
            // 
            this.comboBox_GreenControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenControl.FormattingEnabled = true;
            this.comboBox_GreenControl.Location = new System.Drawing.Point(317, 155);
            this.comboBox_GreenControl.Name = "comboBox_GreenControl";
            this.comboBox_GreenControl.Size = new System.Drawing.Size(96, 20);
            this.comboBox_GreenControl.TabIndex = 13;
            // 
            // comboBox_BlueControl
            // 
            this.comboBox_BlueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueControl.FormattingEnabled = true;
            this.comboBox_BlueControl.Location = new System.Drawing.Point(482, 157);
            this.comboBox_BlueControl.Name = "comboBox_BlueControl";
            this.comboBox_BlueControl.Size = new System.Drawing.Size(90, 20);
            this.comboBox_BlueControl.TabIndex = 14;
            // 
            // label_EMI
            // 
            this.label_EMI.AutoEllipsis = true;
            this.label_EMI.Location = new System.Drawing.Point(28, 122);
            this.label_EMI.Name = "label_EMI";
            this.label_EMI.Size = new System.Drawing.Size(123, 20);
            this.label_EMI.TabIndex = 15;
            this.label_EMI.Text = "通道EMI抑制控制:";
            // 
            // checkBox_RedEMI
            // 
            this.checkBox_RedEMI.AutoEllipsis = true;
            this.checkBox_RedEMI.Location = new System.Drawing.Point(174, 119);
            this.checkBox_RedEMI.Name = "checkBox_RedEMI";
            this.checkBox_RedEMI.Size = new System.Drawing.Size(70, 20);
            this.checkBox_RedEMI.TabIndex = 16;
            this.checkBox_RedEMI.Text = "启用";
            this.checkBox_RedEMI.UseVisualStyleBackColor = true;
            // 
            // checkBox_GreenEMI
            // 
            this.checkBox_GreenEMI.AutoEllipsis = true;
            this.checkBox_GreenEMI.Location = new System.Drawing.Point(327, 122);
            this.checkBox_GreenEMI.Name = "checkBox_GreenEMI";
            this.checkBox_GreenEMI.Size = new System.Drawing.Size(70, 20);
            this.checkBox_GreenEMI.TabIndex = 17;
            this.checkBox_GreenEMI.Text = "启用";
            this.checkBox_GreenEMI.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlueEMI
            // 
            this.checkBox_BlueEMI.AutoEllipsis = true;
            this.checkBox_BlueEMI.Location = new System.Drawing.Point(492, 122);
            this.checkBox_BlueEMI.Name = "checkBox_BlueEMI";
            this.checkBox_BlueEMI.Size = new System.Drawing.Size(70, 20);
            this.checkBox_BlueEMI.TabIndex = 18;
            this.checkBox_BlueEMI.Text = "启用";
            this.checkBox_BlueEMI.UseVisualStyleBackColor = true;
            // 
            // label_DelayControl
            // 
            this.label_DelayControl.AutoEllipsis = true;
            this.label_DelayControl.Location = new System.Drawing.Point(29, 201);
            this.label_DelayControl.Name = "label_DelayControl";
            this.label_DelayControl.Size = new System.Drawing.Size(84, 20);
            this.label_DelayControl.TabIndex = 19;
            this.label_DelayControl.Text = "延时控制:";
            // 
            // checkBox_OpenDelay
            // 
            this.checkBox_OpenDelay.AutoEllipsis = true;
            this.checkBox_OpenDelay.Location = new System.Drawing.Point(118, 201);
            this.checkBox_OpenDelay.Name = "checkBox_OpenDelay";
            this.checkBox_OpenDelay.Size = new System.Drawing.Size(70, 20);
            this.checkBox_OpenDelay.TabIndex = 20;
            this.checkBox_OpenDelay.Text = "启用";
            this.checkBox_OpenDelay.UseVisualStyleBackColor = true;
            // 
            // checkBox_StartPWMControl
            // 
            this.checkBox_StartPWMControl.AutoEllipsis = true;
            this.checkBox_StartPWMControl.Location = new System.Drawing.Point(334, 202);
            this.checkBox_StartPWMControl.Name = "checkBox_StartPWMControl";
            this.checkBox_StartPWMControl.Size = new System.Drawing.Size(70, 20);
            this.checkBox_StartPWMControl.TabIndex = 22;
            this.checkBox_StartPWMControl.Text = "启用";
            this.checkBox_StartPWMControl.UseVisualStyleBackColor = true;
            // 
            // label_PWMModelSet
            // 
            this.label_PWMModelSet.AutoEllipsis = true;
            this.label_PWMModelSet.Location = new System.Drawing.Point(219, 202);
            this.label_PWMModelSet.Name = "label_PWMModelSet";
            this.label_PWMModelSet.Size = new System.Drawing.Size(100, 20);
            this.label_PWMModelSet.TabIndex = 21;
            this.label_PWMModelSet.Text = "PWM模式控制:";
            // 
            // label_TD0Set
            // 
            this.label_TD0Set.AutoEllipsis = true;
            this.label_TD0Set.Location = new System.Drawing.Point(28, 235);
            this.label_TD0Set.Name = "label_TD0Set";
            this.label_TD0Set.Size = new System.Drawing.Size(82, 20);
            this.label_TD0Set.TabIndex = 23;
            this.label_TD0Set.Text = "设置TD0:";
            // 
            // numericUpDown_SetTD0
            // 
            this.numericUpDown_SetTD0.Location = new System.Drawing.Point(108, 233);
            this.numericUpDown_SetTD0.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_SetTD0.Name = "numericUpDown_SetTD0";
            this.numericUpDown_SetTD0.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_SetTD0.TabIndex = 24;
            // 
            // label_ChargeSet
            // 
            this.label_ChargeSet.AutoEllipsis = true;
            this.label_ChargeSet.Location = new System.Drawing.Point(414, 202);
            this.label_ChargeSet.Name = "label_ChargeSet";
            this.label_ChargeSet.Size = new System.Drawing.Size(109, 20);
            this.label_ChargeSet.TabIndex = 25;
            this.label_ChargeSet.Text = "预充电模式控制:";
            // 
            // checkBox_ChargeControl
            // 
            this.checkBox_ChargeControl.AutoEllipsis = true;
            this.checkBox_ChargeControl.Location = new System.Drawing.Point(541, 201);
            this.checkBox_ChargeControl.Name = "checkBox_ChargeControl";
            this.checkBox_ChargeControl.Size = new System.Drawing.Size(70, 20);
            this.checkBox_ChargeControl.TabIndex = 26;
            this.checkBox_ChargeControl.Text = "启用";
            this.checkBox_ChargeControl.UseVisualStyleBackColor = true;
            // 
            // label_GCLK
            // 
            this.label_GCLK.AutoEllipsis = true;
            this.label_GCLK.Location = new System.Drawing.Point(218, 238);
            this.label_GCLK.Name = "label_GCLK";
            this.label_GCLK.Size = new System.Drawing.Size(100, 20);
            this.label_GCLK.TabIndex = 27;
            this.label_GCLK.Text = "GCLK边沿设置:";
            // 
            // checkBox_GCLKControl
            // 
            this.checkBox_GCLKControl.AutoEllipsis = true;
            this.checkBox_GCLKControl.Location = new System.Drawing.Point(334, 238);
            this.checkBox_GCLKControl.Name = "checkBox_GCLKControl";
            this.checkBox_GCLKControl.Size = new System.Drawing.Size(70, 20);
            this.checkBox_GCLKControl.TabIndex = 28;
            this.checkBox_GCLKControl.Text = "启用";
            this.checkBox_GCLKControl.UseVisualStyleBackColor = true;
            // 
            // label_SavePower
            // 
            this.label_SavePower.AutoEllipsis = true;
            this.label_SavePower.Location = new System.Drawing.Point(415, 239);
            this.label_SavePower.Name = "label_SavePower";
            this.label_SavePower.Size = new System.Drawing.Size(109, 20);
            this.label_SavePower.TabIndex = 29;
            this.label_SavePower.Text = "省电模式控制:";
            // 
            // checkBox_SavePower
            // 
            this.checkBox_SavePower.AutoEllipsis = true;
            this.checkBox_SavePower.Location = new System.Drawing.Point(541, 237);
            this.checkBox_SavePower.Name = "checkBox_SavePower";
            this.checkBox_SavePower.Size = new System.Drawing.Size(70, 20);
            this.checkBox_SavePower.TabIndex = 30;
            this.checkBox_SavePower.Text = "启用";
            this.checkBox_SavePower.UseVisualStyleBackColor = true;
            // 
            // comboBox_LowControl
            // 
            this.comboBox_LowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowControl.FormattingEnabled = true;
            this.comboBox_LowControl.Location = new System.Drawing.Point(174, 276);
            this.comboBox_LowControl.Name = "comboBox_LowControl";
            this.comboBox_LowControl.Size = new System.Drawing.Size(97, 20);
            this.comboBox_LowControl.TabIndex = 32;
            // 
            // label_LowShow
            // 
            this.label_LowShow.AutoEllipsis = true;
            this.label_LowShow.Location = new System.Drawing.Point(28, 279);
            this.label_LowShow.Name = "label_LowShow";
            this.label_LowShow.Size = new System.Drawing.Size(139, 24);
            this.label_LowShow.TabIndex = 31;
            this.label_LowShow.Text = "改善第一扫的低灰表现:";
            // 
            // UC_TLC5958Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.comboBox_LowControl);
            this.Controls.Add(this.label_LowShow);
            this.Controls.Add(this.checkBox_SavePower);
            this.Controls.Add(this.label_SavePower);
            this.Controls.Add(this.checkBox_GCLKControl);
            this.Controls.Add(this.label_GCLK);
            this.Controls.Add(this.checkBox_ChargeControl);
            this.Controls.Add(this.label_ChargeSet);
            this.Controls.Add(this.numericUpDown_SetTD0);
            this.Controls.Add(this.label_TD0Set);
            this.Controls.Add(this.checkBox_StartPWMControl);
            this.Controls.Add(this.label_PWMModelSet);
            this.Controls.Add(this.checkBox_OpenDelay);
            this.Controls.Add(this.label_DelayControl);
            this.Controls.Add(this.checkBox_BlueEMI);
            this.Controls.Add(this.checkBox_GreenEMI);
            this.Controls.Add(this.checkBox_RedEMI);
            this.Controls.Add(this.label_EMI);
            this.Controls.Add(this.comboBox_BlueControl);
            this.Controls.Add(this.comboBox_GreenControl);
            this.Controls.Add(this.comboBox_RedControl);
            this.Controls.Add(this.label_laySet);
            this.Controls.Add(this.numericUpDown_BlueGain);
            this.Controls.Add(this.numericUpDown_GreenGain);
            this.Controls.Add(this.numericUpDown_RedGain);
            this.Controls.Add(this.label_Gain);
            this.Controls.Add(this.numericUpDown_GlobalBright);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.label_globelBright);
            this.Name = "UC_TLC5958Extend";
            this.Size = new System.Drawing.Size(665, 335);
            this.Load += new System.EventHandler(this.UC_TLC5958Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SetTD0)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_globelBright;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_GlobalBright;
        private System.Windows.Forms.Label label_Gain;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueGain;
        private System.Windows.Forms.Label label_laySet;
        private Nova.Control.ComboBoxWithTooltip comboBox_RedControl;
        private Nova.Control.ComboBoxWithTooltip comboBox_GreenControl;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlueControl;
        private System.Windows.Forms.Label label_EMI;
        private System.Windows.Forms.CheckBox checkBox_RedEMI;
        private System.Windows.Forms.CheckBox checkBox_GreenEMI;
        private System.Windows.Forms.CheckBox checkBox_BlueEMI;
        private System.Windows.Forms.Label label_DelayControl;
        private System.Windows.Forms.CheckBox checkBox_OpenDelay;
        private System.Windows.Forms.CheckBox checkBox_StartPWMControl;
        private System.Windows.Forms.Label label_PWMModelSet;
        private System.Windows.Forms.Label label_TD0Set;
        private System.Windows.Forms.NumericUpDown numericUpDown_SetTD0;
        private System.Windows.Forms.Label label_ChargeSet;
        private System.Windows.Forms.CheckBox checkBox_ChargeControl;
        private System.Windows.Forms.Label label_GCLK;
        private System.Windows.Forms.CheckBox checkBox_GCLKControl;
        private System.Windows.Forms.Label label_SavePower;
        private System.Windows.Forms.CheckBox checkBox_SavePower;
        private Nova.Control.ComboBoxWithTooltip comboBox_LowControl;
        private System.Windows.Forms.Label label_LowShow;
    }
}
