using System;
using SyveTra.GigabitSystem.UI.NewChip;
namespace SyveTra.GigabitSystem.UI
{
    partial class UC_GS8208Extend
    {
        /// <summary > 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary > 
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
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg2 = new UC_ChipExtendReg();
            this.ChipExtReg3 = new UC_ChipExtendReg();
            this.ChipExtReg1 = new UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_dss = new System.Windows.Forms.Label();
            this.numericUpDown_CommomGain = new System.Windows.Forms.NumericUpDown();
            this.label_GlobalCurrentGainAdjus = new System.Windows.Forms.Label();
            this.checkBox_IsOpenDoubleChannel = new System.Windows.Forms.CheckBox();
            this.label_gain_Bit = new System.Windows.Forms.Label();
            this.numericUpDown_GreenGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RedGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Gain_bit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlueGain = new System.Windows.Forms.NumericUpDown();
            this.label_Gain_16Bit = new System.Windows.Forms.Label();
            this.label_RedGain = new System.Windows.Forms.Label();
            this.checkBox_IsGain = new System.Windows.Forms.CheckBox();
            this.label_GreenGain = new System.Windows.Forms.Label();
            this.label_BlueGain = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommomGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain_bit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueGain)).BeginInit();
            this.SuspendLayout();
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
            this.crystalButton_expert.Location = new System.Drawing.Point(22, 454);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 200;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(426, 454);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(548, 454);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 201;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg3);
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Location = new System.Drawing.Point(661, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(649, 440);
            this.panel_Expert.TabIndex = 289;
            // 
            // ChipExtReg2
            // 
            this.ChipExtReg2.Location = new System.Drawing.Point(335, 12);
            this.ChipExtReg2.Name = "ChipExtReg2";
            this.ChipExtReg2.RegName = "第二组寄存器";
            this.ChipExtReg2.Size = new System.Drawing.Size(311, 150);
            this.ChipExtReg2.TabIndex = 7;
            // 
            // ChipExtReg3
            // 
            this.ChipExtReg3.Location = new System.Drawing.Point(15, 183);
            this.ChipExtReg3.Name = "ChipExtReg3";
            this.ChipExtReg3.RegName = "第三组寄存器";
            this.ChipExtReg3.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg3.TabIndex = 6;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.Location = new System.Drawing.Point(15, 12);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg1.TabIndex = 4;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label_dss);
            this.panel_Normal.Controls.Add(this.numericUpDown_CommomGain);
            this.panel_Normal.Controls.Add(this.label_GlobalCurrentGainAdjus);
            this.panel_Normal.Controls.Add(this.checkBox_IsOpenDoubleChannel);
            this.panel_Normal.Controls.Add(this.label_gain_Bit);
            this.panel_Normal.Controls.Add(this.numericUpDown_GreenGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_RedGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_Gain_bit);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlueGain);
            this.panel_Normal.Controls.Add(this.label_Gain_16Bit);
            this.panel_Normal.Controls.Add(this.label_RedGain);
            this.panel_Normal.Controls.Add(this.checkBox_IsGain);
            this.panel_Normal.Controls.Add(this.label_GreenGain);
            this.panel_Normal.Controls.Add(this.label_BlueGain);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(649, 440);
            this.panel_Normal.TabIndex = 203;
            // 
            // label_dss
            // 
            this.label_dss.AutoEllipsis = true;
            this.label_dss.Location = new System.Drawing.Point(244, 67);
            this.label_dss.Name = "label_dss";
            this.label_dss.Size = new System.Drawing.Size(100, 23);
            this.label_dss.TabIndex = 419;
            this.label_dss.Text = "(0~3)";
            this.label_dss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CommomGain
            // 
            this.numericUpDown_CommomGain.Location = new System.Drawing.Point(154, 67);
            this.numericUpDown_CommomGain.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CommomGain.Name = "numericUpDown_CommomGain";
            this.numericUpDown_CommomGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CommomGain.TabIndex = 418;
            this.numericUpDown_CommomGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_GlobalCurrentGainAdjus
            // 
            this.label_GlobalCurrentGainAdjus.AutoEllipsis = true;
            this.label_GlobalCurrentGainAdjus.Location = new System.Drawing.Point(36, 67);
            this.label_GlobalCurrentGainAdjus.Name = "label_GlobalCurrentGainAdjus";
            this.label_GlobalCurrentGainAdjus.Size = new System.Drawing.Size(112, 23);
            this.label_GlobalCurrentGainAdjus.TabIndex = 417;
            this.label_GlobalCurrentGainAdjus.Text = "电流增益调节:";
            this.label_GlobalCurrentGainAdjus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_IsOpenDoubleChannel
            // 
            this.checkBox_IsOpenDoubleChannel.AutoEllipsis = true;
            this.checkBox_IsOpenDoubleChannel.Location = new System.Drawing.Point(38, 21);
            this.checkBox_IsOpenDoubleChannel.Name = "checkBox_IsOpenDoubleChannel";
            this.checkBox_IsOpenDoubleChannel.Size = new System.Drawing.Size(152, 21);
            this.checkBox_IsOpenDoubleChannel.TabIndex = 416;
            this.checkBox_IsOpenDoubleChannel.Text = "开启双信道检测";
            this.checkBox_IsOpenDoubleChannel.UseVisualStyleBackColor = true;
            // 
            // label_gain_Bit
            // 
            this.label_gain_Bit.AutoEllipsis = true;
            this.label_gain_Bit.Location = new System.Drawing.Point(36, 203);
            this.label_gain_Bit.Name = "label_gain_Bit";
            this.label_gain_Bit.Size = new System.Drawing.Size(112, 23);
            this.label_gain_Bit.TabIndex = 415;
            this.label_gain_Bit.Text = "电流增益bit位数:";
            this.label_gain_Bit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_gain_Bit.Visible = false;
            // 
            // numericUpDown_GreenGain
            // 
            this.numericUpDown_GreenGain.Location = new System.Drawing.Point(154, 275);
            this.numericUpDown_GreenGain.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_GreenGain.Name = "numericUpDown_GreenGain";
            this.numericUpDown_GreenGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GreenGain.TabIndex = 414;
            this.numericUpDown_GreenGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GreenGain.Visible = false;
            this.numericUpDown_GreenGain.ValueChanged += new System.EventHandler(this.numericUpDown_GreenGain_ValueChanged);
            // 
            // numericUpDown_RedGain
            // 
            this.numericUpDown_RedGain.Location = new System.Drawing.Point(154, 241);
            this.numericUpDown_RedGain.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_RedGain.Name = "numericUpDown_RedGain";
            this.numericUpDown_RedGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RedGain.TabIndex = 413;
            this.numericUpDown_RedGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RedGain.Visible = false;
            this.numericUpDown_RedGain.ValueChanged += new System.EventHandler(this.numericUpDown_RedGain_ValueChanged);
            // 
            // numericUpDown_Gain_bit
            // 
            this.numericUpDown_Gain_bit.Location = new System.Drawing.Point(154, 203);
            this.numericUpDown_Gain_bit.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_Gain_bit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Gain_bit.Name = "numericUpDown_Gain_bit";
            this.numericUpDown_Gain_bit.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Gain_bit.TabIndex = 412;
            this.numericUpDown_Gain_bit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Gain_bit.Visible = false;
            this.numericUpDown_Gain_bit.ValueChanged += new System.EventHandler(this.numericUpDown_Gain_bit_ValueChanged);
            // 
            // numericUpDown_BlueGain
            // 
            this.numericUpDown_BlueGain.Location = new System.Drawing.Point(154, 311);
            this.numericUpDown_BlueGain.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_BlueGain.Name = "numericUpDown_BlueGain";
            this.numericUpDown_BlueGain.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlueGain.TabIndex = 409;
            this.numericUpDown_BlueGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BlueGain.Visible = false;
            this.numericUpDown_BlueGain.ValueChanged += new System.EventHandler(this.numericUpDown_BlueGain_ValueChanged);
            // 
            // label_Gain_16Bit
            // 
            this.label_Gain_16Bit.AutoEllipsis = true;
            this.label_Gain_16Bit.Location = new System.Drawing.Point(244, 203);
            this.label_Gain_16Bit.Name = "label_Gain_16Bit";
            this.label_Gain_16Bit.Size = new System.Drawing.Size(112, 23);
            this.label_Gain_16Bit.TabIndex = 305;
            this.label_Gain_16Bit.Text = "(1~16)";
            this.label_Gain_16Bit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Gain_16Bit.Visible = false;
            // 
            // label_RedGain
            // 
            this.label_RedGain.AutoEllipsis = true;
            this.label_RedGain.Location = new System.Drawing.Point(244, 241);
            this.label_RedGain.Name = "label_RedGain";
            this.label_RedGain.Size = new System.Drawing.Size(100, 23);
            this.label_RedGain.TabIndex = 304;
            this.label_RedGain.Text = "(0~65535)";
            this.label_RedGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RedGain.Visible = false;
            // 
            // checkBox_IsGain
            // 
            this.checkBox_IsGain.AutoEllipsis = true;
            this.checkBox_IsGain.Location = new System.Drawing.Point(38, 179);
            this.checkBox_IsGain.Name = "checkBox_IsGain";
            this.checkBox_IsGain.Size = new System.Drawing.Size(152, 21);
            this.checkBox_IsGain.TabIndex = 301;
            this.checkBox_IsGain.Text = "是否支持电流增益调节";
            this.checkBox_IsGain.UseVisualStyleBackColor = true;
            this.checkBox_IsGain.Visible = false;
            this.checkBox_IsGain.CheckedChanged += new System.EventHandler(this.checkBox_BlankingOpen2_R_CheckedChanged);
            // 
            // label_GreenGain
            // 
            this.label_GreenGain.AutoEllipsis = true;
            this.label_GreenGain.Location = new System.Drawing.Point(244, 275);
            this.label_GreenGain.Name = "label_GreenGain";
            this.label_GreenGain.Size = new System.Drawing.Size(130, 23);
            this.label_GreenGain.TabIndex = 297;
            this.label_GreenGain.Text = "(0~65535)";
            this.label_GreenGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GreenGain.Visible = false;
            // 
            // label_BlueGain
            // 
            this.label_BlueGain.AutoEllipsis = true;
            this.label_BlueGain.Location = new System.Drawing.Point(244, 308);
            this.label_BlueGain.Name = "label_BlueGain";
            this.label_BlueGain.Size = new System.Drawing.Size(130, 23);
            this.label_BlueGain.TabIndex = 289;
            this.label_BlueGain.Text = "(0~65535)";
            this.label_BlueGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_BlueGain.Visible = false;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(49, 239);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 41;
            this.label_redChip.Text = "红";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_redChip.Visible = false;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(49, 273);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 42;
            this.label_greenChip.Text = "绿";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_greenChip.Visible = false;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label_blueChip.Location = new System.Drawing.Point(49, 309);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 43;
            this.label_blueChip.Text = "蓝";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_blueChip.Visible = false;
            // 
            // UC_GS8208Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_GS8208Extend";
            this.Size = new System.Drawing.Size(1319, 494);
            this.Load += new System.EventHandler(this.UC_GS8208Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommomGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gain_bit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlueGain)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion

        #region Component Designer generated code

        private System.Windows.Forms.Label           label_redChip;
        private System.Windows.Forms.Label           label_greenChip;
        private System.Windows.Forms.Label           label_blueChip;

        #endregion

		private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
	    private System.Windows.Forms.Panel panel_Expert;
        private UC_ChipExtendReg ChipExtReg1;
        private System.Windows.Forms.Panel panel_Normal;
        private UC_ChipExtendReg ChipExtReg3;
        private UC_ChipExtendReg ChipExtReg2;
        private System.Windows.Forms.Label label_Gain_16Bit;
        private System.Windows.Forms.Label label_RedGain;
        private System.Windows.Forms.CheckBox checkBox_IsGain;
        private System.Windows.Forms.Label label_GreenGain;
        private System.Windows.Forms.Label label_BlueGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_GreenGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_RedGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gain_bit;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlueGain;
        private System.Windows.Forms.CheckBox checkBox_IsOpenDoubleChannel;
        private System.Windows.Forms.Label label_gain_Bit;
        private System.Windows.Forms.NumericUpDown numericUpDown_CommomGain;
        private System.Windows.Forms.Label label_GlobalCurrentGainAdjus;
        private System.Windows.Forms.Label label_dss;
    }
}
