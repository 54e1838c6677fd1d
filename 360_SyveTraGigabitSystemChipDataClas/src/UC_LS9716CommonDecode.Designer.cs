using Nova.Control;
using System;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LS9716CommonDecode
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label_BlankVoltage;
        private NumericUpDown nud_ShadowEliminationVoltage;
        private Label label_level;
        private CrystalButton crystalButton_SewndData;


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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_BlankVoltage = new System.Windows.Forms.Label();
            this.nud_ShadowEliminationVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_level = new System.Windows.Forms.Label();
            this.lblVoltageMemo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ShadowEliminationVoltage)).BeginInit();
            this.SuspendLayout();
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(337, 155);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 306;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = ((byte)(50));
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // label_BlankVoltage
            // 
            this.label_BlankVoltage.AutoEllipsis = true;
            this.label_BlankVoltage.Location = new System.Drawing.Point(105, 86);
            this.label_BlankVoltage.Name = "label_BlankVoltage";
            this.label_BlankVoltage.Size = new System.Drawing.Size(65, 12);
            this.label_BlankVoltage.TabIndex = 309;
            this.label_BlankVoltage.Text = "消隐电压：";
            this.label_BlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nud_ShadowEliminationVoltage
            // 
            this.nud_ShadowEliminationVoltage.Location = new System.Drawing.Point(173, 82);
            this.nud_ShadowEliminationVoltage.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nud_ShadowEliminationVoltage.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nud_ShadowEliminationVoltage.Name = "nud_ShadowEliminationVoltage";
            this.nud_ShadowEliminationVoltage.Size = new System.Drawing.Size(74, 21);
            this.nud_ShadowEliminationVoltage.TabIndex = 310;
            this.nud_ShadowEliminationVoltage.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_ShadowEliminationVoltage.ValueChanged += new System.EventHandler(this.nud_ShadowEliminationVoltage_ValueChanged);
            // 
            // label_level
            // 
            this.label_level.AutoEllipsis = true;
            this.label_level.Location = new System.Drawing.Point(253, 86);
            this.label_level.Name = "label_level";
            this.label_level.Size = new System.Drawing.Size(17, 12);
            this.label_level.TabIndex = 311;
            this.label_level.Text = "档";
            // 
            // lblVoltageMemo
            // 
            this.lblVoltageMemo.AutoSize = true;
            this.lblVoltageMemo.Location = new System.Drawing.Point(285, 86);
            this.lblVoltageMemo.Name = "lblVoltageMemo";
            this.lblVoltageMemo.Size = new System.Drawing.Size(71, 12);
            this.lblVoltageMemo.TabIndex = 312;
            this.lblVoltageMemo.Text = "(0.67×VDD)";
            // 
            // UC_LS9716CommonDecode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lblVoltageMemo);
            this.Controls.Add(this.label_level);
            this.Controls.Add(this.nud_ShadowEliminationVoltage);
            this.Controls.Add(this.label_BlankVoltage);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_LS9716CommonDecode";
            this.Size = new System.Drawing.Size(423, 210);
            this.Load += new System.EventHandler(this.UC_LS9716CommonDecode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud_ShadowEliminationVoltage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
