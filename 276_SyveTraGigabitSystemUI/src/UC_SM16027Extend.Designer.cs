namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SM16027Extend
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_LowAshPitsImprove = new System.Windows.Forms.Label();
            this.comboBox_BLowAshPitsImprove = new System.Windows.Forms.ComboBox();
            this.comboBox_GLowAshPitsImprove = new System.Windows.Forms.ComboBox();
            this.comboBox_RLowAshPitsImprove = new System.Windows.Forms.ComboBox();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.comboBox_BlueLowImprove = new System.Windows.Forms.ComboBox();
            this.comboBox_GreenLowImprove = new System.Windows.Forms.ComboBox();
            this.comboBox_RedLowImprove = new System.Windows.Forms.ComboBox();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_red = new System.Windows.Forms.Label();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.label_LowGray = new System.Windows.Forms.Label();
            this.label_VanishingStrength = new System.Windows.Forms.Label();
            this.comboBox_BVanishingStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_GVanishingStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_RVanishingStrength = new System.Windows.Forms.ComboBox();
            this.panel_expert.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(150, 17);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(85, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(163, 53);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(36, 146);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(99, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(305, 51);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(36, 98);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(99, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_LowAshPitsImprove
            // 
            this.label_LowAshPitsImprove.AutoEllipsis = true;
            this.label_LowAshPitsImprove.Location = new System.Drawing.Point(3, 145);
            this.label_LowAshPitsImprove.Name = "label_LowAshPitsImprove";
            this.label_LowAshPitsImprove.Size = new System.Drawing.Size(120, 20);
            this.label_LowAshPitsImprove.TabIndex = 126;
            this.label_LowAshPitsImprove.Text = "低灰麻点改善:";
            this.label_LowAshPitsImprove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BLowAshPitsImprove
            // 
            this.comboBox_BLowAshPitsImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLowAshPitsImprove.FormattingEnabled = true;
            this.comboBox_BLowAshPitsImprove.Location = new System.Drawing.Point(350, 145);
            this.comboBox_BLowAshPitsImprove.Name = "comboBox_BLowAshPitsImprove";
            this.comboBox_BLowAshPitsImprove.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BLowAshPitsImprove.TabIndex = 129;
            // 
            // comboBox_GLowAshPitsImprove
            // 
            this.comboBox_GLowAshPitsImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowAshPitsImprove.FormattingEnabled = true;
            this.comboBox_GLowAshPitsImprove.Location = new System.Drawing.Point(246, 145);
            this.comboBox_GLowAshPitsImprove.Name = "comboBox_GLowAshPitsImprove";
            this.comboBox_GLowAshPitsImprove.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GLowAshPitsImprove.TabIndex = 128;
            // 
            // comboBox_RLowAshPitsImprove
            // 
            this.comboBox_RLowAshPitsImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowAshPitsImprove.FormattingEnabled = true;
            this.comboBox_RLowAshPitsImprove.Location = new System.Drawing.Point(136, 145);
            this.comboBox_RLowAshPitsImprove.Name = "comboBox_RLowAshPitsImprove";
            this.comboBox_RLowAshPitsImprove.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RLowAshPitsImprove.TabIndex = 127;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(349, 15);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 114;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(163, 97);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(305, 143);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(296, 17);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(85, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(242, 15);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 113;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(141, 15);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(95, 20);
            this.label_redChip.TabIndex = 112;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_BlueLowImprove
            // 
            this.comboBox_BlueLowImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueLowImprove.FormattingEnabled = true;
            this.comboBox_BlueLowImprove.Location = new System.Drawing.Point(350, 107);
            this.comboBox_BlueLowImprove.Name = "comboBox_BlueLowImprove";
            this.comboBox_BlueLowImprove.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BlueLowImprove.TabIndex = 125;
            // 
            // comboBox_GreenLowImprove
            // 
            this.comboBox_GreenLowImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenLowImprove.FormattingEnabled = true;
            this.comboBox_GreenLowImprove.Location = new System.Drawing.Point(246, 107);
            this.comboBox_GreenLowImprove.Name = "comboBox_GreenLowImprove";
            this.comboBox_GreenLowImprove.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GreenLowImprove.TabIndex = 124;
            // 
            // comboBox_RedLowImprove
            // 
            this.comboBox_RedLowImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedLowImprove.FormattingEnabled = true;
            this.comboBox_RedLowImprove.Location = new System.Drawing.Point(136, 107);
            this.comboBox_RedLowImprove.Name = "comboBox_RedLowImprove";
            this.comboBox_RedLowImprove.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RedLowImprove.TabIndex = 123;
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(305, 95);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(36, 54);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(99, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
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
            this.crystalButton_expert.Location = new System.Drawing.Point(8, 218);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 33);
            this.crystalButton_expert.TabIndex = 121;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.groupBox_first);
            this.panel_expert.Location = new System.Drawing.Point(3, 3);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(529, 209);
            this.panel_expert.TabIndex = 120;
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
            this.groupBox_first.Location = new System.Drawing.Point(3, 10);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(523, 196);
            this.groupBox_first.TabIndex = 7;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(163, 145);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_LowGray
            // 
            this.label_LowGray.AutoEllipsis = true;
            this.label_LowGray.Location = new System.Drawing.Point(3, 107);
            this.label_LowGray.Name = "label_LowGray";
            this.label_LowGray.Size = new System.Drawing.Size(120, 20);
            this.label_LowGray.TabIndex = 115;
            this.label_LowGray.Text = "低灰偏色补偿:";
            this.label_LowGray.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_VanishingStrength
            // 
            this.label_VanishingStrength.AutoEllipsis = true;
            this.label_VanishingStrength.Location = new System.Drawing.Point(3, 68);
            this.label_VanishingStrength.Name = "label_VanishingStrength";
            this.label_VanishingStrength.Size = new System.Drawing.Size(120, 20);
            this.label_VanishingStrength.TabIndex = 130;
            this.label_VanishingStrength.Text = "消影强度:";
            this.label_VanishingStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BVanishingStrength
            // 
            this.comboBox_BVanishingStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BVanishingStrength.FormattingEnabled = true;
            this.comboBox_BVanishingStrength.Location = new System.Drawing.Point(350, 68);
            this.comboBox_BVanishingStrength.Name = "comboBox_BVanishingStrength";
            this.comboBox_BVanishingStrength.Size = new System.Drawing.Size(79, 20);
            this.comboBox_BVanishingStrength.TabIndex = 133;
            // 
            // comboBox_GVanishingStrength
            // 
            this.comboBox_GVanishingStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GVanishingStrength.FormattingEnabled = true;
            this.comboBox_GVanishingStrength.Location = new System.Drawing.Point(246, 68);
            this.comboBox_GVanishingStrength.Name = "comboBox_GVanishingStrength";
            this.comboBox_GVanishingStrength.Size = new System.Drawing.Size(79, 20);
            this.comboBox_GVanishingStrength.TabIndex = 132;
            // 
            // comboBox_RVanishingStrength
            // 
            this.comboBox_RVanishingStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RVanishingStrength.FormattingEnabled = true;
            this.comboBox_RVanishingStrength.Location = new System.Drawing.Point(136, 68);
            this.comboBox_RVanishingStrength.Name = "comboBox_RVanishingStrength";
            this.comboBox_RVanishingStrength.Size = new System.Drawing.Size(79, 20);
            this.comboBox_RVanishingStrength.TabIndex = 131;
            // 
            // UC_SM16027Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.comboBox_BVanishingStrength);
            this.Controls.Add(this.comboBox_GVanishingStrength);
            this.Controls.Add(this.comboBox_RVanishingStrength);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.label_VanishingStrength);
            this.Controls.Add(this.label_LowAshPitsImprove);
            this.Controls.Add(this.comboBox_BLowAshPitsImprove);
            this.Controls.Add(this.comboBox_GLowAshPitsImprove);
            this.Controls.Add(this.comboBox_RLowAshPitsImprove);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.comboBox_BlueLowImprove);
            this.Controls.Add(this.comboBox_GreenLowImprove);
            this.Controls.Add(this.comboBox_RedLowImprove);
            this.Controls.Add(this.label_LowGray);
            this.Name = "UC_SM16027Extend";
            this.Size = new System.Drawing.Size(532, 257);
            this.Load += new System.EventHandler(this.UC_SM16027Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_LowAshPitsImprove;
        private System.Windows.Forms.ComboBox comboBox_BLowAshPitsImprove;
        private System.Windows.Forms.ComboBox comboBox_GLowAshPitsImprove;
        private System.Windows.Forms.ComboBox comboBox_RLowAshPitsImprove;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.ComboBox comboBox_BlueLowImprove;
        private System.Windows.Forms.ComboBox comboBox_GreenLowImprove;
        private System.Windows.Forms.ComboBox comboBox_RedLowImprove;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_red;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.Label label_LowGray;
        private System.Windows.Forms.Label label_VanishingStrength;
        private System.Windows.Forms.ComboBox comboBox_BVanishingStrength;
        private System.Windows.Forms.ComboBox comboBox_GVanishingStrength;
        private System.Windows.Forms.ComboBox comboBox_RVanishingStrength;
    }
}
