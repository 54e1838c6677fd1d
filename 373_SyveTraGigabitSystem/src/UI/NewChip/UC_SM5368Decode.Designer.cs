namespace SyveTra.GigabitSystem.UI.NewChip
{
    partial class UC_SM5368Decode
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
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_BlankVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowEliminationVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_level = new System.Windows.Forms.Label();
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(337, 177);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 306;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // label_BlankVoltage
            // 
            this.label_BlankVoltage.AutoEllipsis = true;
            this.label_BlankVoltage.Location = new System.Drawing.Point(120, 98);
            this.label_BlankVoltage.Name = "label_BlankVoltage";
            this.label_BlankVoltage.Size = new System.Drawing.Size(65, 12);
            this.label_BlankVoltage.TabIndex = 309;
            this.label_BlankVoltage.Text = "消隐电压：";
            // 
            // numericUpDown_ShadowEliminationVoltage
            // 
            this.numericUpDown_ShadowEliminationVoltage.Location = new System.Drawing.Point(188, 94);
            this.numericUpDown_ShadowEliminationVoltage.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationVoltage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ShadowEliminationVoltage.Name = "numericUpDown_ShadowEliminationVoltage";
            this.numericUpDown_ShadowEliminationVoltage.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_ShadowEliminationVoltage.TabIndex = 310;
            this.numericUpDown_ShadowEliminationVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_level
            // 
            this.label_level.AutoEllipsis = true;
            this.label_level.Location = new System.Drawing.Point(282, 98);
            this.label_level.Name = "label_level";
            this.label_level.Size = new System.Drawing.Size(17, 12);
            this.label_level.TabIndex = 311;
            this.label_level.Text = "档";
            // 
            // UC_SM5368Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.label_level);
            this.Controls.Add(this.numericUpDown_ShadowEliminationVoltage);
            this.Controls.Add(this.label_BlankVoltage);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_SM5368Decode";
            this.Size = new System.Drawing.Size(423, 210);
            this.Load += new System.EventHandler(this.UC_SM5368Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationVoltage)).EndInit();
            this.ResumeLayout(false);
        }

        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_BlankVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationVoltage;
        private System.Windows.Forms.Label label_level;
    }
}
