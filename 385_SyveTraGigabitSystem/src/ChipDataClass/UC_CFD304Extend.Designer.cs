using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CFD304Extend
    {
        /// <summary>
        /// 必需的设计器变量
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendReg_1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_junrange = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_angerange = new System.Windows.Forms.Label();
            this.numericUpDown_UniformityOptimization = new System.Windows.Forms.NumericUpDown();
            this.label_UniformityOptimization = new System.Windows.Forms.Label();
            this.numericUpDown_AllGain = new System.Windows.Forms.NumericUpDown();
            this.label_AllGain = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_ConstantCurrent = new System.Windows.Forms.NumericUpDown();
            this.label_ConstantCurrent = new System.Windows.Forms.Label();
            this.numericUpDown_PowerLow = new System.Windows.Forms.NumericUpDown();
            this.label_PowerLow = new System.Windows.Forms.Label();
            this.numericUpDown_Watting = new System.Windows.Forms.NumericUpDown();
            this.label_Watting = new System.Windows.Forms.Label();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UniformityOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AllGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Watting)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.uC_ChipExtendReg_1);
            this.panel_Expert.Location = new System.Drawing.Point(26, 19);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(706, 497);
            this.panel_Expert.TabIndex = 203;
            // 
            // uC_ChipExtendReg_1
            // 
            this.uC_ChipExtendReg_1.LimiteLength = ((byte)(2));
            this.uC_ChipExtendReg_1.Location = new System.Drawing.Point(16, 33);
            this.uC_ChipExtendReg_1.Name = "uC_ChipExtendReg_1";
            this.uC_ChipExtendReg_1.RegName = "第一组寄存器";
            this.uC_ChipExtendReg_1.Size = new System.Drawing.Size(264, 151);
            this.uC_ChipExtendReg_1.TabIndex = 0;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label_junrange);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_angerange);
            this.panel_Normal.Controls.Add(this.numericUpDown_UniformityOptimization);
            this.panel_Normal.Controls.Add(this.label_UniformityOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_AllGain);
            this.panel_Normal.Controls.Add(this.label_AllGain);
            this.panel_Normal.Controls.Add(this.label10);
            this.panel_Normal.Controls.Add(this.label9);
            this.panel_Normal.Controls.Add(this.label4);
            this.panel_Normal.Controls.Add(this.numericUpDown_ConstantCurrent);
            this.panel_Normal.Controls.Add(this.label_ConstantCurrent);
            this.panel_Normal.Controls.Add(this.numericUpDown_PowerLow);
            this.panel_Normal.Controls.Add(this.label_PowerLow);
            this.panel_Normal.Controls.Add(this.numericUpDown_Watting);
            this.panel_Normal.Controls.Add(this.label_Watting);
            this.panel_Normal.Location = new System.Drawing.Point(26, 19);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(706, 491);
            this.panel_Normal.TabIndex = 205;
            // 
            // label_junrange
            // 
            this.label_junrange.AutoSize = true;
            this.label_junrange.Location = new System.Drawing.Point(269, 207);
            this.label_junrange.Name = "label_junrange";
            this.label_junrange.Size = new System.Drawing.Size(47, 12);
            this.label_junrange.TabIndex = 470;
            this.label_junrange.Text = "（0~3）";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 311);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(695, 152);
            this.uC_ChipCurrentGain1.TabIndex = 205;
            // 
            // label_angerange
            // 
            this.label_angerange.AutoSize = true;
            this.label_angerange.Location = new System.Drawing.Point(269, 172);
            this.label_angerange.Name = "label_angerange";
            this.label_angerange.Size = new System.Drawing.Size(47, 12);
            this.label_angerange.TabIndex = 469;
            this.label_angerange.Text = "（0~3）";
            // 
            // numericUpDown_UniformityOptimization
            // 
            this.numericUpDown_UniformityOptimization.Location = new System.Drawing.Point(183, 202);
            this.numericUpDown_UniformityOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_UniformityOptimization.Name = "numericUpDown_UniformityOptimization";
            this.numericUpDown_UniformityOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_UniformityOptimization.TabIndex = 468;
            this.numericUpDown_UniformityOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_UniformityOptimization
            // 
            this.label_UniformityOptimization.AutoEllipsis = true;
            this.label_UniformityOptimization.Location = new System.Drawing.Point(15, 199);
            this.label_UniformityOptimization.Name = "label_UniformityOptimization";
            this.label_UniformityOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_UniformityOptimization.TabIndex = 467;
            this.label_UniformityOptimization.Text = "均匀性优化:";
            this.label_UniformityOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_AllGain
            // 
            this.numericUpDown_AllGain.Location = new System.Drawing.Point(184, 166);
            this.numericUpDown_AllGain.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_AllGain.Name = "numericUpDown_AllGain";
            this.numericUpDown_AllGain.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_AllGain.TabIndex = 463;
            this.numericUpDown_AllGain.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_AllGain
            // 
            this.label_AllGain.AutoEllipsis = true;
            this.label_AllGain.Location = new System.Drawing.Point(14, 163);
            this.label_AllGain.Name = "label_GlobalGain";
            this.label_AllGain.Size = new System.Drawing.Size(127, 23);
            this.label_AllGain.TabIndex = 462;
            this.label_AllGain.Text = "全局电流增益:";
            this.label_AllGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(270, 140);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 450;
            this.label10.Text = "（0~3）";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(270, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 449;
            this.label9.Text = "（0~7）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(269, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 445;
            this.label4.Text = "（0~1）";
            // 
            // numericUpDown_ConstantCurrent
            // 
            this.numericUpDown_ConstantCurrent.Location = new System.Drawing.Point(184, 132);
            this.numericUpDown_ConstantCurrent.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ConstantCurrent.Name = "numericUpDown_ConstantCurrent";
            this.numericUpDown_ConstantCurrent.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_ConstantCurrent.TabIndex = 426;
            this.numericUpDown_ConstantCurrent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ConstantCurrent
            // 
            this.label_ConstantCurrent.AutoEllipsis = true;
            this.label_ConstantCurrent.Location = new System.Drawing.Point(14, 131);
            this.label_ConstantCurrent.Name = "label_SetConstantCurrent";
            this.label_ConstantCurrent.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantCurrent.TabIndex = 425;
            this.label_ConstantCurrent.Text = "恒流拐点设置:";
            this.label_ConstantCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_PowerLow
            // 
            this.numericUpDown_PowerLow.Location = new System.Drawing.Point(184, 101);
            this.numericUpDown_PowerLow.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_PowerLow.Name = "numericUpDown_PowerLow";
            this.numericUpDown_PowerLow.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_PowerLow.TabIndex = 422;
            this.numericUpDown_PowerLow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_PowerLow
            // 
            this.label_PowerLow.AutoEllipsis = true;
            this.label_PowerLow.Location = new System.Drawing.Point(14, 100);
            this.label_PowerLow.Name = "label_EnergySaving";
            this.label_PowerLow.Size = new System.Drawing.Size(127, 23);
            this.label_PowerLow.TabIndex = 421;
            this.label_PowerLow.Text = "低功耗模式:";
            this.label_PowerLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Watting
            // 
            this.numericUpDown_Watting.Location = new System.Drawing.Point(185, 60);
            this.numericUpDown_Watting.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Watting.Name = "numericUpDown_Watting";
            this.numericUpDown_Watting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_Watting.TabIndex = 354;
            this.numericUpDown_Watting.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_Watting
            // 
            this.label_Watting.AutoEllipsis = true;
            this.label_Watting.Location = new System.Drawing.Point(15, 62);
            this.label_Watting.Name = "checkBox_StandbyEnergyConservation";
            this.label_Watting.Size = new System.Drawing.Size(127, 23);
            this.label_Watting.TabIndex = 279;
            this.label_Watting.Text = "待机模式：";
            this.label_Watting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(14, 652);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_Advance.TabIndex = 206;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(617, 652);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_Send.TabIndex = 207;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // crystalButton_setDefineValue
            // 
            this.crystalButton_setDefineValue.AutoEllipsis = true;
            this.crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setDefineValue.ButtonCornorRadius = 5;
            this.crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setDefineValue.IsButtonFoucs = false;
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(481, 652);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(119, 28);
            this.crystalButton_setDefineValue.TabIndex = 208;
            this.crystalButton_setDefineValue.Text = "恢复寄存器默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_SetDefaultVaule_Click);
            // 
            // UC_CFD304Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_CFD304Extend";
            this.Size = new System.Drawing.Size(744, 688);
            this.Load += new System.EventHandler(this.UC_CFD304Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UniformityOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AllGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Watting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel_Expert;
        private UI.UC_ChipExtendReg uC_ChipExtendReg_1;
        private UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private Panel panel_Normal;
        private Label label10;
        private Label label9;
        private NumericUpDown numericUpDown_ConstantCurrent;
        private Label label_ConstantCurrent;
        private NumericUpDown numericUpDown_PowerLow;
        private Label label_PowerLow;
        private Label label_Watting;
        private Label label_AllGain;
        private NumericUpDown numericUpDown_AllGain;
        private NumericUpDown numericUpDown_UniformityOptimization;
        private Label label_UniformityOptimization;
        private Label label_junrange;
        private Label label_angerange;
        private Label label4;
        private NumericUpDown numericUpDown_Watting;
    }
}
