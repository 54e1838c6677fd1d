namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SUM2017Extend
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
            this.label_chainBue = new System.Windows.Forms.Label();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.label_Vanishingcompensation = new System.Windows.Forms.Label();
            this.label_blankingSetting = new System.Windows.Forms.Label();
            this.comboBox_RVanishingcompensation = new System.Windows.Forms.ComboBox();
            this.comboBox_GVanishingcompensation = new System.Windows.Forms.ComboBox();
            this.comboBox_BVanishingcompensation = new System.Windows.Forms.ComboBox();
            this.comboBox_BblankingSetting = new System.Windows.Forms.ComboBox();
            this.comboBox_GblankingSetting = new System.Windows.Forms.ComboBox();
            this.comboBox_RblankingSetting = new System.Windows.Forms.ComboBox();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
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
            this.comboBox_BConstantSettings = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantSettings = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantSettings = new System.Windows.Forms.ComboBox();
            this.label_ConstantSettings = new System.Windows.Forms.Label();
            this.groupBox_first.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(445, 24);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(100, 20);
            this.label_chainBue.TabIndex = 9;
            this.label_chainBue.Text = "蓝芯片";
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(304, 24);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(100, 20);
            this.label_chainGreen.TabIndex = 8;
            this.label_chainGreen.Text = "绿芯片";
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(163, 24);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(100, 20);
            this.label_chainRed.TabIndex = 7;
            this.label_chainRed.Text = "红芯片";
            // 
            // label_Vanishingcompensation
            // 
            this.label_Vanishingcompensation.AutoEllipsis = true;
            this.label_Vanishingcompensation.Location = new System.Drawing.Point(13, 62);
            this.label_Vanishingcompensation.Name = "label_Vanishingcompensation";
            this.label_Vanishingcompensation.Size = new System.Drawing.Size(102, 20);
            this.label_Vanishingcompensation.TabIndex = 21;
            this.label_Vanishingcompensation.Text = "消影补偿：";
            // 
            // label_blankingSetting
            // 
            this.label_blankingSetting.AutoEllipsis = true;
            this.label_blankingSetting.Location = new System.Drawing.Point(13, 109);
            this.label_blankingSetting.Name = "label_blankingSetting";
            this.label_blankingSetting.Size = new System.Drawing.Size(102, 20);
            this.label_blankingSetting.TabIndex = 20;
            this.label_blankingSetting.Text = "消隐等级：";
            // 
            // comboBox_RVanishingcompensation
            // 
            this.comboBox_RVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RVanishingcompensation.FormattingEnabled = true;
            this.comboBox_RVanishingcompensation.Location = new System.Drawing.Point(121, 60);
            this.comboBox_RVanishingcompensation.Name = "comboBox_RVanishingcompensation";
            this.comboBox_RVanishingcompensation.Size = new System.Drawing.Size(98, 20);
            this.comboBox_RVanishingcompensation.TabIndex = 22;
            // 
            // comboBox_GVanishingcompensation
            // 
            this.comboBox_GVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GVanishingcompensation.FormattingEnabled = true;
            this.comboBox_GVanishingcompensation.Location = new System.Drawing.Point(276, 60);
            this.comboBox_GVanishingcompensation.Name = "comboBox_GVanishingcompensation";
            this.comboBox_GVanishingcompensation.Size = new System.Drawing.Size(100, 20);
            this.comboBox_GVanishingcompensation.TabIndex = 23;
            // 
            // comboBox_BVanishingcompensation
            // 
            this.comboBox_BVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BVanishingcompensation.FormattingEnabled = true;
            this.comboBox_BVanishingcompensation.Location = new System.Drawing.Point(427, 60);
            this.comboBox_BVanishingcompensation.Name = "comboBox_BVanishingcompensation";
            this.comboBox_BVanishingcompensation.Size = new System.Drawing.Size(93, 20);
            this.comboBox_BVanishingcompensation.TabIndex = 24;
            // 
            // comboBox_BblankingSetting
            // 
            this.comboBox_BblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BblankingSetting.FormattingEnabled = true;
            this.comboBox_BblankingSetting.Location = new System.Drawing.Point(427, 106);
            this.comboBox_BblankingSetting.Name = "comboBox_BblankingSetting";
            this.comboBox_BblankingSetting.Size = new System.Drawing.Size(93, 20);
            this.comboBox_BblankingSetting.TabIndex = 27;
            // 
            // comboBox_GblankingSetting
            // 
            this.comboBox_GblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GblankingSetting.FormattingEnabled = true;
            this.comboBox_GblankingSetting.Location = new System.Drawing.Point(276, 106);
            this.comboBox_GblankingSetting.Name = "comboBox_GblankingSetting";
            this.comboBox_GblankingSetting.Size = new System.Drawing.Size(100, 20);
            this.comboBox_GblankingSetting.TabIndex = 26;
            // 
            // comboBox_RblankingSetting
            // 
            this.comboBox_RblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RblankingSetting.FormattingEnabled = true;
            this.comboBox_RblankingSetting.Location = new System.Drawing.Point(121, 106);
            this.comboBox_RblankingSetting.Name = "comboBox_RblankingSetting";
            this.comboBox_RblankingSetting.Size = new System.Drawing.Size(98, 20);
            this.comboBox_RblankingSetting.TabIndex = 25;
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
            this.crystalButton_expert.Location = new System.Drawing.Point(11, 205);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(100, 33);
            this.crystalButton_expert.TabIndex = 123;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.groupBox_first.Location = new System.Drawing.Point(9, 2);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(579, 196);
            this.groupBox_first.TabIndex = 122;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            this.groupBox_first.Visible = false;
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
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(305, 95);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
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
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(36, 54);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(99, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(163, 145);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // comboBox_BConstantSettings
            // 
            this.comboBox_BConstantSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantSettings.FormattingEnabled = true;
            this.comboBox_BConstantSettings.Location = new System.Drawing.Point(427, 153);
            this.comboBox_BConstantSettings.Name = "comboBox_BConstantSettings";
            this.comboBox_BConstantSettings.Size = new System.Drawing.Size(93, 20);
            this.comboBox_BConstantSettings.TabIndex = 127;
            // 
            // comboBox_GConstantSettings
            // 
            this.comboBox_GConstantSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantSettings.FormattingEnabled = true;
            this.comboBox_GConstantSettings.Location = new System.Drawing.Point(276, 153);
            this.comboBox_GConstantSettings.Name = "comboBox_GConstantSettings";
            this.comboBox_GConstantSettings.Size = new System.Drawing.Size(100, 20);
            this.comboBox_GConstantSettings.TabIndex = 126;
            // 
            // comboBox_RConstantSettings
            // 
            this.comboBox_RConstantSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantSettings.FormattingEnabled = true;
            this.comboBox_RConstantSettings.Location = new System.Drawing.Point(121, 153);
            this.comboBox_RConstantSettings.Name = "comboBox_RConstantSettings";
            this.comboBox_RConstantSettings.Size = new System.Drawing.Size(98, 20);
            this.comboBox_RConstantSettings.TabIndex = 125;
            // 
            // label_ConstantSettings
            // 
            this.label_ConstantSettings.AutoEllipsis = true;
            this.label_ConstantSettings.Location = new System.Drawing.Point(15, 154);
            this.label_ConstantSettings.Name = "label_ConstantSettings";
            this.label_ConstantSettings.Size = new System.Drawing.Size(100, 20);
            this.label_ConstantSettings.TabIndex = 124;
            this.label_ConstantSettings.Text = "恒流拐点：";
            // 
            // UC_SUM2017Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_first);
            this.Controls.Add(this.comboBox_BConstantSettings);
            this.Controls.Add(this.comboBox_GConstantSettings);
            this.Controls.Add(this.comboBox_RConstantSettings);
            this.Controls.Add(this.label_ConstantSettings);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.comboBox_BblankingSetting);
            this.Controls.Add(this.comboBox_GblankingSetting);
            this.Controls.Add(this.comboBox_RblankingSetting);
            this.Controls.Add(this.comboBox_BVanishingcompensation);
            this.Controls.Add(this.comboBox_GVanishingcompensation);
            this.Controls.Add(this.comboBox_RVanishingcompensation);
            this.Controls.Add(this.label_Vanishingcompensation);
            this.Controls.Add(this.label_blankingSetting);
            this.Controls.Add(this.label_chainBue);
            this.Controls.Add(this.label_chainGreen);
            this.Controls.Add(this.label_chainRed);
            this.Name = "UC_SUM2017Extend";
            this.Size = new System.Drawing.Size(592, 249);
            this.Load += new System.EventHandler(this.UC_SUM2017Extend_Load);
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_Vanishingcompensation;
        private System.Windows.Forms.Label label_blankingSetting;
        private System.Windows.Forms.ComboBox comboBox_RVanishingcompensation;
        private System.Windows.Forms.ComboBox comboBox_GVanishingcompensation;
        private System.Windows.Forms.ComboBox comboBox_BVanishingcompensation;
        private System.Windows.Forms.ComboBox comboBox_BblankingSetting;
        private System.Windows.Forms.ComboBox comboBox_GblankingSetting;
        private System.Windows.Forms.ComboBox comboBox_RblankingSetting;
        private Nova.Control.CrystalButton crystalButton_expert;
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
        private System.Windows.Forms.ComboBox comboBox_BConstantSettings;
        private System.Windows.Forms.ComboBox comboBox_GConstantSettings;
        private System.Windows.Forms.ComboBox comboBox_RConstantSettings;
        private System.Windows.Forms.Label label_ConstantSettings;
    }
}
