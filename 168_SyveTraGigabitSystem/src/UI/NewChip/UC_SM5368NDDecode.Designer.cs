namespace SyveTra.GigabitSystem.UI.NewChip
{
    partial class UC_SM5368NDDecode
    {
        /// <summary> 
        /// 必需的设计器变量。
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
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.NumOfICsInSeries = new System.Windows.Forms.Label();
            this.numericUpDown_NumOfICsInSeries = new System.Windows.Forms.NumericUpDown();
            this.checkBox_RepeatDecoding = new System.Windows.Forms.CheckBox();
            this.RepeatDecoding = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowEliminationVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_BlankVoltage = new System.Windows.Forms.Label();
            this.ShadowEliminationEnhance = new System.Windows.Forms.Label();
            this.checkBox_ShadowEliminationEnhance = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumOfICsInSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltage)).BeginInit();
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(287, 157);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 319;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // NumOfICsInSeries
            // 
            this.NumOfICsInSeries.AutoEllipsis = true;
            this.NumOfICsInSeries.Location = new System.Drawing.Point(35, 61);
            this.NumOfICsInSeries.Name = "NumOfICsInSeries";
            this.NumOfICsInSeries.Size = new System.Drawing.Size(111, 22);
            this.NumOfICsInSeries.TabIndex = 702;
            this.NumOfICsInSeries.Text = "IC串联个数：";
            this.NumOfICsInSeries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_NumOfICsInSeries
            // 
            this.numericUpDown_NumOfICsInSeries.Location = new System.Drawing.Point(181, 61);
            this.numericUpDown_NumOfICsInSeries.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_NumOfICsInSeries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NumOfICsInSeries.Name = "numericUpDown_NumOfICsInSeries";
            this.numericUpDown_NumOfICsInSeries.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_NumOfICsInSeries.TabIndex = 701;
            this.numericUpDown_NumOfICsInSeries.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_RepeatDecoding
            // 
            this.checkBox_RepeatDecoding.Location = new System.Drawing.Point(181, 28);
            this.checkBox_RepeatDecoding.Name = "checkBox_RepeatDecoding";
            this.checkBox_RepeatDecoding.Size = new System.Drawing.Size(93, 22);
            this.checkBox_RepeatDecoding.TabIndex = 700;
            this.checkBox_RepeatDecoding.UseVisualStyleBackColor = true;
            // 
            // RepeatDecoding
            // 
            this.RepeatDecoding.AutoEllipsis = true;
            this.RepeatDecoding.Location = new System.Drawing.Point(35, 28);
            this.RepeatDecoding.Name = "RepeatDecoding";
            this.RepeatDecoding.Size = new System.Drawing.Size(111, 22);
            this.RepeatDecoding.TabIndex = 699;
            this.RepeatDecoding.Text = "重复译码：";
            this.RepeatDecoding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShadowEliminationVoltage
            // 
            this.numericUpDown_ShadowEliminationVoltage.Location = new System.Drawing.Point(181, 95);
            this.numericUpDown_ShadowEliminationVoltage.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationVoltage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationVoltage.Name = "numericUpDown_ShadowEliminationVoltage";
            this.numericUpDown_ShadowEliminationVoltage.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_ShadowEliminationVoltage.TabIndex = 704;
            this.numericUpDown_ShadowEliminationVoltage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_BlankVoltage
            // 
            this.label_BlankVoltage.AutoEllipsis = true;
            this.label_BlankVoltage.Location = new System.Drawing.Point(35, 97);
            this.label_BlankVoltage.Name = "label_BlankVoltage";
            this.label_BlankVoltage.Size = new System.Drawing.Size(65, 12);
            this.label_BlankVoltage.TabIndex = 703;
            this.label_BlankVoltage.Text = "消隐电压：";
            // 
            // ShadowEliminationEnhance
            // 
            this.ShadowEliminationEnhance.AutoEllipsis = true;
            this.ShadowEliminationEnhance.Location = new System.Drawing.Point(35, 123);
            this.ShadowEliminationEnhance.Name = "ShadowEliminationEnhance";
            this.ShadowEliminationEnhance.Size = new System.Drawing.Size(111, 22);
            this.ShadowEliminationEnhance.TabIndex = 705;
            this.ShadowEliminationEnhance.Text = "消影增强：";
            this.ShadowEliminationEnhance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ShadowEliminationEnhance
            // 
            this.checkBox_ShadowEliminationEnhance.Location = new System.Drawing.Point(181, 124);
            this.checkBox_ShadowEliminationEnhance.Name = "checkBox_ShadowEliminationEnhance";
            this.checkBox_ShadowEliminationEnhance.Size = new System.Drawing.Size(93, 22);
            this.checkBox_ShadowEliminationEnhance.TabIndex = 706;
            this.checkBox_ShadowEliminationEnhance.UseVisualStyleBackColor = true;
            // 
            // UC_SM5368NDDecode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.checkBox_ShadowEliminationEnhance);
            this.Controls.Add(this.ShadowEliminationEnhance);
            this.Controls.Add(this.numericUpDown_ShadowEliminationVoltage);
            this.Controls.Add(this.label_BlankVoltage);
            this.Controls.Add(this.NumOfICsInSeries);
            this.Controls.Add(this.numericUpDown_NumOfICsInSeries);
            this.Controls.Add(this.checkBox_RepeatDecoding);
            this.Controls.Add(this.RepeatDecoding);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_SM5368NDDecode";
            this.Size = new System.Drawing.Size(396, 201);
            this.Load += new System.EventHandler(this.UC_ICN2018Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumOfICsInSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label NumOfICsInSeries;
        private System.Windows.Forms.NumericUpDown numericUpDown_NumOfICsInSeries;
        private System.Windows.Forms.CheckBox checkBox_RepeatDecoding;
        private System.Windows.Forms.Label RepeatDecoding;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationVoltage;
        private System.Windows.Forms.Label label_BlankVoltage;
        private System.Windows.Forms.Label ShadowEliminationEnhance;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhance;
    }
}
