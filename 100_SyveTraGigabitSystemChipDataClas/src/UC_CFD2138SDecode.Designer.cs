namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CFD2138SDecode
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_BlankMoudle = new System.Windows.Forms.ComboBox();
            this.label_BlankMoudle = new System.Windows.Forms.Label();
            this.comboBox_EliminationVoltage = new System.Windows.Forms.ComboBox();
            this.label_BlankVoltage = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.checkBox_RepeatDecoding = new System.Windows.Forms.CheckBox();
            this.RepeatDecoding = new System.Windows.Forms.Label();
            this.numericUpDown_NumOfICsInSeries = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DiscountOfBoard = new System.Windows.Forms.NumericUpDown();
            this.DiscountOfBoard = new System.Windows.Forms.Label();
            this.NumOfICsInSeries = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumOfICsInSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DiscountOfBoard)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_BlankMoudle
            // 
            this.comboBox_BlankMoudle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlankMoudle.FormattingEnabled = true;
            this.comboBox_BlankMoudle.Location = new System.Drawing.Point(167, 51);
            this.comboBox_BlankMoudle.Name = "comboBox_BlankMoudle";
            this.comboBox_BlankMoudle.Size = new System.Drawing.Size(93, 20);
            this.comboBox_BlankMoudle.TabIndex = 320;
            // 
            // label_BlankMoudle
            // 
            this.label_BlankMoudle.AutoEllipsis = true;
            this.label_BlankMoudle.Location = new System.Drawing.Point(21, 50);
            this.label_BlankMoudle.Name = "label_BlankMoudle";
            this.label_BlankMoudle.Size = new System.Drawing.Size(111, 22);
            this.label_BlankMoudle.TabIndex = 319;
            this.label_BlankMoudle.Text = "消隐模式：";
            this.label_BlankMoudle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_EliminationVoltage
            // 
            this.comboBox_EliminationVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EliminationVoltage.FormattingEnabled = true;
            this.comboBox_EliminationVoltage.Location = new System.Drawing.Point(167, 16);
            this.comboBox_EliminationVoltage.Name = "comboBox_EliminationVoltage";
            this.comboBox_EliminationVoltage.Size = new System.Drawing.Size(93, 20);
            this.comboBox_EliminationVoltage.TabIndex = 318;
            // 
            // label_BlankVoltage
            // 
            this.label_BlankVoltage.AutoEllipsis = true;
            this.label_BlankVoltage.Location = new System.Drawing.Point(21, 15);
            this.label_BlankVoltage.Name = "label_BlankVoltage";
            this.label_BlankVoltage.Size = new System.Drawing.Size(111, 22);
            this.label_BlankVoltage.TabIndex = 317;
            this.label_BlankVoltage.Text = "消隐电压：";
            this.label_BlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(347, 225);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 316;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // checkBox_RepeatDecoding
            // 
            this.checkBox_RepeatDecoding.Location = new System.Drawing.Point(167, 86);
            this.checkBox_RepeatDecoding.Name = "checkBox_RepeatDecoding";
            this.checkBox_RepeatDecoding.Size = new System.Drawing.Size(93, 22);
            this.checkBox_RepeatDecoding.TabIndex = 322;
            this.checkBox_RepeatDecoding.UseVisualStyleBackColor = true;
            this.checkBox_RepeatDecoding.CheckedChanged += new System.EventHandler(this.checkBox_RepeatDecoding_CheckedChanged);
            // 
            // RepeatDecoding
            // 
            this.RepeatDecoding.AutoEllipsis = true;
            this.RepeatDecoding.Location = new System.Drawing.Point(21, 86);
            this.RepeatDecoding.Name = "RepeatDecoding";
            this.RepeatDecoding.Size = new System.Drawing.Size(111, 22);
            this.RepeatDecoding.TabIndex = 321;
            this.RepeatDecoding.Text = "重复译码：";
            this.RepeatDecoding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_NumOfICsInSeries
            // 
            this.numericUpDown_NumOfICsInSeries.Location = new System.Drawing.Point(167, 119);
            this.numericUpDown_NumOfICsInSeries.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_NumOfICsInSeries.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_NumOfICsInSeries.Name = "numericUpDown_NumOfICsInSeries";
            this.numericUpDown_NumOfICsInSeries.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_NumOfICsInSeries.TabIndex = 327;
            this.numericUpDown_NumOfICsInSeries.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DiscountOfBoard
            // 
            this.numericUpDown_DiscountOfBoard.Location = new System.Drawing.Point(167, 149);
            this.numericUpDown_DiscountOfBoard.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_DiscountOfBoard.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DiscountOfBoard.Name = "numericUpDown_DiscountOfBoard";
            this.numericUpDown_DiscountOfBoard.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_DiscountOfBoard.TabIndex = 326;
            this.numericUpDown_DiscountOfBoard.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // DiscountOfBoard
            // 
            this.DiscountOfBoard.AutoEllipsis = true;
            this.DiscountOfBoard.Location = new System.Drawing.Point(21, 149);
            this.DiscountOfBoard.Name = "DiscountOfBoard";
            this.DiscountOfBoard.Size = new System.Drawing.Size(111, 22);
            this.DiscountOfBoard.TabIndex = 328;
            this.DiscountOfBoard.Text = "灯板打折数：";
            this.DiscountOfBoard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NumOfICsInSeries
            // 
            this.NumOfICsInSeries.AutoEllipsis = true;
            this.NumOfICsInSeries.Location = new System.Drawing.Point(21, 119);
            this.NumOfICsInSeries.Name = "NumOfICsInSeries";
            this.NumOfICsInSeries.Size = new System.Drawing.Size(111, 22);
            this.NumOfICsInSeries.TabIndex = 329;
            this.NumOfICsInSeries.Text = "IC串联个数：";
            this.NumOfICsInSeries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_CFD2138SDecode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.NumOfICsInSeries);
            this.Controls.Add(this.DiscountOfBoard);
            this.Controls.Add(this.numericUpDown_NumOfICsInSeries);
            this.Controls.Add(this.numericUpDown_DiscountOfBoard);
            this.Controls.Add(this.checkBox_RepeatDecoding);
            this.Controls.Add(this.RepeatDecoding);
            this.Controls.Add(this.comboBox_BlankMoudle);
            this.Controls.Add(this.label_BlankMoudle);
            this.Controls.Add(this.comboBox_EliminationVoltage);
            this.Controls.Add(this.label_BlankVoltage);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_CFD2138SDecode";
            this.Size = new System.Drawing.Size(460, 280);
            this.Load += new System.EventHandler(this.UC_CFD2138SDecode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumOfICsInSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DiscountOfBoard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_BlankMoudle;
        private System.Windows.Forms.Label label_BlankMoudle;
        private System.Windows.Forms.ComboBox comboBox_EliminationVoltage;
        private System.Windows.Forms.Label label_BlankVoltage;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.CheckBox checkBox_RepeatDecoding;
        private System.Windows.Forms.Label RepeatDecoding;
        private System.Windows.Forms.NumericUpDown numericUpDown_NumOfICsInSeries;
        private System.Windows.Forms.NumericUpDown numericUpDown_DiscountOfBoard;
        private System.Windows.Forms.Label DiscountOfBoard;
        private System.Windows.Forms.Label NumOfICsInSeries;
    }
}
