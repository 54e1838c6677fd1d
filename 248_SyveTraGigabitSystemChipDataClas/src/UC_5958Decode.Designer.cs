namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_5958Decode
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numericUpDown_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount1 = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(49, 39);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 252;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(286, 39);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(62, 20);
            this.label_ctrlEndPointMax1.TabIndex = 253;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            this.numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(196, 39);
            this.numericUpDown_ctrlEndPoint1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.Name = "numericUpDown_ctrlEndPoint1";
            this.numericUpDown_ctrlEndPoint1.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_ctrlEndPoint1.TabIndex = 251;
            this.numericUpDown_ctrlEndPoint1.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numUD_ctrlEndPoint1_ValueChanged);
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(51, 93);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(130, 20);
            this.label_lineCP51.TabIndex = 255;
            this.label_lineCP51.Text = "换行时刻微调";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation1
            // 
            this.numericUpDown_lineOccation1.Location = new System.Drawing.Point(196, 93);
            this.numericUpDown_lineOccation1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation1.Name = "numericUpDown_lineOccation1";
            this.numericUpDown_lineOccation1.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_lineOccation1.TabIndex = 254;
            this.numericUpDown_lineOccation1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation1.ValueChanged += new System.EventHandler(this.numUD_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount1
            // 
            this.label_lineCPCount1.AutoEllipsis = true;
            this.label_lineCPCount1.Location = new System.Drawing.Point(286, 93);
            this.label_lineCPCount1.Name = "label_lineCPCount1";
            this.label_lineCPCount1.Size = new System.Drawing.Size(60, 20);
            this.label_lineCPCount1.TabIndex = 256;
            this.label_lineCPCount1.Text = "(0~9)";
            this.label_lineCPCount1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(288, 148);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 318;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // UC_5958Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.label_ctrlEndPoint1);
            this.Controls.Add(this.label_ctrlEndPointMax1);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint1);
            this.Controls.Add(this.label_lineCP51);
            this.Controls.Add(this.numericUpDown_lineOccation1);
            this.Controls.Add(this.label_lineCPCount1);
            this.Name = "UC_5958Decode";
            this.Size = new System.Drawing.Size(396, 194);
            this.Load += new System.EventHandler(this.UC_5958Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint1;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation1;
        private System.Windows.Forms.Label label_lineCPCount1;
        private Nova.Control.CrystalButton crystalButton_SewndData;
    }
}
