namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5124Extend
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
            this.comboBox_BSetBlanking = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GSetBlanking = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.comboBox_RSetBlanking = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.label_SetBlanking = new System.Windows.Forms.Label();
            this.label_SetColorCompensate = new System.Windows.Forms.Label();
            this.checkBox_LowAshImproveEnable = new System.Windows.Forms.CheckBox();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.panel_expert.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_BSetBlanking
            // 
            this.comboBox_BSetBlanking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSetBlanking.FormattingEnabled = true;
            this.comboBox_BSetBlanking.Location = new System.Drawing.Point(359, 93);
            this.comboBox_BSetBlanking.Name = "comboBox_BSetBlanking";
            this.comboBox_BSetBlanking.Size = new System.Drawing.Size(76, 20);
            this.comboBox_BSetBlanking.TabIndex = 74;
            // 
            // comboBox_BColorCompensate
            // 
            this.comboBox_BColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BColorCompensate.FormattingEnabled = true;
            this.comboBox_BColorCompensate.Location = new System.Drawing.Point(359, 53);
            this.comboBox_BColorCompensate.Name = "comboBox_BColorCompensate";
            this.comboBox_BColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_BColorCompensate.TabIndex = 73;
            // 
            // comboBox_GSetBlanking
            // 
            this.comboBox_GSetBlanking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSetBlanking.FormattingEnabled = true;
            this.comboBox_GSetBlanking.Location = new System.Drawing.Point(244, 93);
            this.comboBox_GSetBlanking.Name = "comboBox_GSetBlanking";
            this.comboBox_GSetBlanking.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GSetBlanking.TabIndex = 72;
            // 
            // comboBox_GColorCompensate
            // 
            this.comboBox_GColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GColorCompensate.FormattingEnabled = true;
            this.comboBox_GColorCompensate.Location = new System.Drawing.Point(244, 53);
            this.comboBox_GColorCompensate.Name = "comboBox_GColorCompensate";
            this.comboBox_GColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_GColorCompensate.TabIndex = 71;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(340, 21);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 70;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(233, 21);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 69;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(132, 21);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 68;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_RSetBlanking
            // 
            this.comboBox_RSetBlanking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSetBlanking.FormattingEnabled = true;
            this.comboBox_RSetBlanking.Location = new System.Drawing.Point(128, 95);
            this.comboBox_RSetBlanking.Name = "comboBox_RSetBlanking";
            this.comboBox_RSetBlanking.Size = new System.Drawing.Size(76, 20);
            this.comboBox_RSetBlanking.TabIndex = 67;
            // 
            // comboBox_RColorCompensate
            // 
            this.comboBox_RColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RColorCompensate.FormattingEnabled = true;
            this.comboBox_RColorCompensate.Location = new System.Drawing.Point(128, 55);
            this.comboBox_RColorCompensate.Name = "comboBox_RColorCompensate";
            this.comboBox_RColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_RColorCompensate.TabIndex = 66;
            // 
            // label_SetBlanking
            // 
            this.label_SetBlanking.AutoEllipsis = true;
            this.label_SetBlanking.Location = new System.Drawing.Point(19, 97);
            this.label_SetBlanking.Name = "label_SetBlanking";
            this.label_SetBlanking.Size = new System.Drawing.Size(115, 20);
            this.label_SetBlanking.TabIndex = 65;
            this.label_SetBlanking.Text = "消鬼影设置:";
            this.label_SetBlanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SetColorCompensate
            // 
            this.label_SetColorCompensate.AutoEllipsis = true;
            this.label_SetColorCompensate.Location = new System.Drawing.Point(19, 55);
            this.label_SetColorCompensate.Name = "label_SetColorCompensate";
            this.label_SetColorCompensate.Size = new System.Drawing.Size(115, 20);
            this.label_SetColorCompensate.TabIndex = 64;
            this.label_SetColorCompensate.Text = "偏色补偿设置:";
            this.label_SetColorCompensate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_LowAshImproveEnable
            // 
            this.checkBox_LowAshImproveEnable.AutoSize = true;
            this.checkBox_LowAshImproveEnable.Location = new System.Drawing.Point(21, 133);
            this.checkBox_LowAshImproveEnable.Name = "checkBox_LowAshImproveEnable";
            this.checkBox_LowAshImproveEnable.Size = new System.Drawing.Size(72, 16);
            this.checkBox_LowAshImproveEnable.TabIndex = 75;
            this.checkBox_LowAshImproveEnable.Text = "低灰改善";
            this.checkBox_LowAshImproveEnable.UseVisualStyleBackColor = true;
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(3, 3);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(468, 191);
            this.panel_expert.TabIndex = 200;
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(16, 11);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(440, 166);
            this.groupBox_first.TabIndex = 8;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(121, 92);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(285, 131);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(283, 25);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(78, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(285, 92);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(124, 25);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(78, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(121, 55);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(33, 131);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(285, 54);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(33, 92);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(33, 55);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(121, 131);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(21, 200);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 201;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // UC_MBI5124Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.checkBox_LowAshImproveEnable);
            this.Controls.Add(this.comboBox_BSetBlanking);
            this.Controls.Add(this.comboBox_BColorCompensate);
            this.Controls.Add(this.comboBox_GSetBlanking);
            this.Controls.Add(this.comboBox_GColorCompensate);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.comboBox_RSetBlanking);
            this.Controls.Add(this.comboBox_RColorCompensate);
            this.Controls.Add(this.label_SetBlanking);
            this.Controls.Add(this.label_SetColorCompensate);
            this.Name = "UC_MBI5124Extend";
            this.Size = new System.Drawing.Size(496, 239);
            this.Load += new System.EventHandler(this.UC_MBI5124Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Nova.Control.ComboBoxWithTooltip comboBox_BSetBlanking;
        private Nova.Control.ComboBoxWithTooltip comboBox_BColorCompensate;
        private Nova.Control.ComboBoxWithTooltip comboBox_GSetBlanking;
        private Nova.Control.ComboBoxWithTooltip comboBox_GColorCompensate;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private Nova.Control.ComboBoxWithTooltip comboBox_RSetBlanking;
        private Nova.Control.ComboBoxWithTooltip comboBox_RColorCompensate;
        private System.Windows.Forms.Label label_SetBlanking;
        private System.Windows.Forms.Label label_SetColorCompensate;
        private System.Windows.Forms.CheckBox checkBox_LowAshImproveEnable;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private Nova.Control.CrystalButton crystalButton_expert;
    }
}
