namespace SyveTra.GigabitSystem.UI
{
    partial class UC_FineTuningWeightSet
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
            this.hScrollBar_BlueWeight = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GreenWeight = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RedWeight = new System.Windows.Forms.HScrollBar();
            this.label_BlueWeight = new System.Windows.Forms.Label();
            this.label_GreenWeight = new System.Windows.Forms.Label();
            this.label_RedWeight = new System.Windows.Forms.Label();
            this.label_RedWeightValue = new System.Windows.Forms.Label();
            this.label_GreenWeightValue = new System.Windows.Forms.Label();
            this.label_BlueWeightValue = new System.Windows.Forms.Label();
            this.crystalButton_FineTuningWeightDefault = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // hScrollBar_BlueWeight
            // 
            this.hScrollBar_BlueWeight.LargeChange = 1;
            this.hScrollBar_BlueWeight.Location = new System.Drawing.Point(72, 105);
            this.hScrollBar_BlueWeight.Maximum = 2047;
            this.hScrollBar_BlueWeight.Name = "hScrollBar_BlueWeight";
            this.hScrollBar_BlueWeight.Size = new System.Drawing.Size(407, 22);
            this.hScrollBar_BlueWeight.TabIndex = 0;
            this.hScrollBar_BlueWeight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Weight_Scroll);
            // 
            // hScrollBar_GreenWeight
            // 
            this.hScrollBar_GreenWeight.LargeChange = 1;
            this.hScrollBar_GreenWeight.Location = new System.Drawing.Point(72, 59);
            this.hScrollBar_GreenWeight.Maximum = 2047;
            this.hScrollBar_GreenWeight.Name = "hScrollBar_GreenWeight";
            this.hScrollBar_GreenWeight.Size = new System.Drawing.Size(407, 22);
            this.hScrollBar_GreenWeight.TabIndex = 0;
            this.hScrollBar_GreenWeight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Weight_Scroll);
            // 
            // hScrollBar_RedWeight
            // 
            this.hScrollBar_RedWeight.LargeChange = 1;
            this.hScrollBar_RedWeight.Location = new System.Drawing.Point(72, 17);
            this.hScrollBar_RedWeight.Maximum = 2047;
            this.hScrollBar_RedWeight.Name = "hScrollBar_RedWeight";
            this.hScrollBar_RedWeight.Size = new System.Drawing.Size(408, 22);
            this.hScrollBar_RedWeight.TabIndex = 0;
            this.hScrollBar_RedWeight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Weight_Scroll);
            // 
            // label_BlueWeight
            // 
            this.label_BlueWeight.AutoEllipsis = true;
            this.label_BlueWeight.Location = new System.Drawing.Point(8, 106);
            this.label_BlueWeight.Name = "label_BlueWeight";
            this.label_BlueWeight.Size = new System.Drawing.Size(61, 20);
            this.label_BlueWeight.TabIndex = 26;
            this.label_BlueWeight.Text = "蓝分量：";
            // 
            // label_GreenWeight
            // 
            this.label_GreenWeight.AutoEllipsis = true;
            this.label_GreenWeight.Location = new System.Drawing.Point(8, 60);
            this.label_GreenWeight.Name = "label_GreenWeight";
            this.label_GreenWeight.Size = new System.Drawing.Size(61, 20);
            this.label_GreenWeight.TabIndex = 25;
            this.label_GreenWeight.Text = "绿分量：";
            // 
            // label_RedWeight
            // 
            this.label_RedWeight.AutoEllipsis = true;
            this.label_RedWeight.Location = new System.Drawing.Point(8, 19);
            this.label_RedWeight.Name = "label_RedWeight";
            this.label_RedWeight.Size = new System.Drawing.Size(61, 20);
            this.label_RedWeight.TabIndex = 27;
            this.label_RedWeight.Text = "红分量：";
            // 
            // label_RedWeightValue
            // 
            this.label_RedWeightValue.AutoSize = true;
            this.label_RedWeightValue.ForeColor = System.Drawing.Color.Black;
            this.label_RedWeightValue.Location = new System.Drawing.Point(483, 19);
            this.label_RedWeightValue.Name = "label_RedWeightValue";
            this.label_RedWeightValue.Size = new System.Drawing.Size(11, 12);
            this.label_RedWeightValue.TabIndex = 33;
            this.label_RedWeightValue.Text = "0";
            // 
            // label_GreenWeightValue
            // 
            this.label_GreenWeightValue.AutoSize = true;
            this.label_GreenWeightValue.ForeColor = System.Drawing.Color.Black;
            this.label_GreenWeightValue.Location = new System.Drawing.Point(483, 60);
            this.label_GreenWeightValue.Name = "label_GreenWeightValue";
            this.label_GreenWeightValue.Size = new System.Drawing.Size(11, 12);
            this.label_GreenWeightValue.TabIndex = 33;
            this.label_GreenWeightValue.Text = "0";
            // 
            // label_BlueWeightValue
            // 
            this.label_BlueWeightValue.AutoSize = true;
            this.label_BlueWeightValue.ForeColor = System.Drawing.Color.Black;
            this.label_BlueWeightValue.Location = new System.Drawing.Point(483, 106);
            this.label_BlueWeightValue.Name = "label_BlueWeightValue";
            this.label_BlueWeightValue.Size = new System.Drawing.Size(11, 12);
            this.label_BlueWeightValue.TabIndex = 33;
            this.label_BlueWeightValue.Text = "0";
            // 
            // crystalButton_FineTuningWeightDefault
            // 
            this.crystalButton_FineTuningWeightDefault.AutoEllipsis = true;
            this.crystalButton_FineTuningWeightDefault.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_FineTuningWeightDefault.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_FineTuningWeightDefault.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_FineTuningWeightDefault.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_FineTuningWeightDefault.ButtonCornorRadius = 5;
            this.crystalButton_FineTuningWeightDefault.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_FineTuningWeightDefault.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_FineTuningWeightDefault.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_FineTuningWeightDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_FineTuningWeightDefault.IsButtonFoucs = false;
            this.crystalButton_FineTuningWeightDefault.Location = new System.Drawing.Point(394, 167);
            this.crystalButton_FineTuningWeightDefault.Name = "crystalButton_FineTuningWeightDefault";
            this.crystalButton_FineTuningWeightDefault.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_FineTuningWeightDefault.TabIndex = 1;
            this.crystalButton_FineTuningWeightDefault.Text = "恢复色度计调节";
            this.crystalButton_FineTuningWeightDefault.Transparency = 50;
            this.crystalButton_FineTuningWeightDefault.UseVisualStyleBackColor = false;
            this.crystalButton_FineTuningWeightDefault.Click += new System.EventHandler(this.crystalButton_FineTuningWeightDefault_Click);
            // 
            // UC_FineTuningWeightSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_FineTuningWeightDefault);
            this.Controls.Add(this.label_BlueWeightValue);
            this.Controls.Add(this.label_GreenWeightValue);
            this.Controls.Add(this.label_RedWeightValue);
            this.Controls.Add(this.hScrollBar_BlueWeight);
            this.Controls.Add(this.hScrollBar_GreenWeight);
            this.Controls.Add(this.hScrollBar_RedWeight);
            this.Controls.Add(this.label_BlueWeight);
            this.Controls.Add(this.label_GreenWeight);
            this.Controls.Add(this.label_RedWeight);
            this.Name = "UC_FineTuningWeightSet";
            this.Size = new System.Drawing.Size(527, 218);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.HScrollBar hScrollBar_BlueWeight;
        private System.Windows.Forms.HScrollBar hScrollBar_GreenWeight;
        private System.Windows.Forms.HScrollBar hScrollBar_RedWeight;
        private System.Windows.Forms.Label label_BlueWeight;
        private System.Windows.Forms.Label label_GreenWeight;
        private System.Windows.Forms.Label label_RedWeight;
        private System.Windows.Forms.Label label_RedWeightValue;
        private System.Windows.Forms.Label label_GreenWeightValue;
        private System.Windows.Forms.Label label_BlueWeightValue;
        private Nova.Control.CrystalButton crystalButton_FineTuningWeightDefault;
    }
}
