namespace SyveTra.GigabitSystem.UI
{
    partial class UC_DP5125HExtend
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
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg1 = new UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_InflectionPiont_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_InflectionPiont_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_InflectionPiont_R = new System.Windows.Forms.NumericUpDown();
            this.label_currentGain = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.checkBox_SettingMySelf = new System.Windows.Forms.CheckBox();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InflectionPiont_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InflectionPiont_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InflectionPiont_R)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 395);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 200;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(408, 395);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(535, 395);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_Send.TabIndex = 201;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Location = new System.Drawing.Point(648, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(632, 381);
            this.panel_Expert.TabIndex = 289;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.Location = new System.Drawing.Point(14, 17);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg1.TabIndex = 4;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_InflectionPiont_B);
            this.panel_Normal.Controls.Add(this.numericUpDown_InflectionPiont_G);
            this.panel_Normal.Controls.Add(this.numericUpDown_InflectionPiont_R);
            this.panel_Normal.Controls.Add(this.label_currentGain);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.checkBox_SettingMySelf);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(636, 381);
            this.panel_Normal.TabIndex = 203;
            // 
            // numericUpDown_InflectionPiont_B
            // 
            this.numericUpDown_InflectionPiont_B.Location = new System.Drawing.Point(466, 70);
            this.numericUpDown_InflectionPiont_B.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_InflectionPiont_B.Name = "numericUpDown_InflectionPiont_B";
            this.numericUpDown_InflectionPiont_B.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_InflectionPiont_B.TabIndex = 451;
            this.numericUpDown_InflectionPiont_B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_InflectionPiont_G
            // 
            this.numericUpDown_InflectionPiont_G.Location = new System.Drawing.Point(306, 70);
            this.numericUpDown_InflectionPiont_G.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_InflectionPiont_G.Name = "numericUpDown_InflectionPiont_G";
            this.numericUpDown_InflectionPiont_G.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_InflectionPiont_G.TabIndex = 450;
            this.numericUpDown_InflectionPiont_G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_InflectionPiont_R
            // 
            this.numericUpDown_InflectionPiont_R.Location = new System.Drawing.Point(141, 70);
            this.numericUpDown_InflectionPiont_R.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_InflectionPiont_R.Name = "numericUpDown_InflectionPiont_R";
            this.numericUpDown_InflectionPiont_R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_InflectionPiont_R.TabIndex = 449;
            this.numericUpDown_InflectionPiont_R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_currentGain
            // 
            this.label_currentGain.AutoEllipsis = true;
            this.label_currentGain.Location = new System.Drawing.Point(31, 68);
            this.label_currentGain.Name = "label_currentGain";
            this.label_currentGain.Size = new System.Drawing.Size(90, 23);
            this.label_currentGain.TabIndex = 448;
            this.label_currentGain.Text = "电流增益：";
            this.label_currentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(139, 17);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 445;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(302, 17);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 446;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_blueChip.Location = new System.Drawing.Point(461, 17);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 447;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_SettingMySelf
            // 
            this.checkBox_SettingMySelf.AutoSize = true;
            this.checkBox_SettingMySelf.Location = new System.Drawing.Point(30, 125);
            this.checkBox_SettingMySelf.Name = "checkBox_SettingMySelf";
            this.checkBox_SettingMySelf.Size = new System.Drawing.Size(108, 16);
            this.checkBox_SettingMySelf.TabIndex = 444;
            this.checkBox_SettingMySelf.Text = "双锁存双沿模式";
            this.checkBox_SettingMySelf.UseVisualStyleBackColor = true;
            this.checkBox_SettingMySelf.CheckedChanged += new System.EventHandler(this.checkBox_SettingMySelf_CheckedChanged);
            // 
            // UC_DP5125HExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_DP5125HExtend";
            this.Size = new System.Drawing.Size(1289, 429);
            this.Load += new System.EventHandler(this.UC_DP5125HExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InflectionPiont_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InflectionPiont_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InflectionPiont_R)).EndInit();
            this.ResumeLayout(false);
        }

        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private UC_ChipExtendReg ChipExtReg1;
        private System.Windows.Forms.CheckBox checkBox_SettingMySelf;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_InflectionPiont_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_InflectionPiont_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_InflectionPiont_R;
        private System.Windows.Forms.Label label_currentGain;
    }
}
