namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    partial class FrmDriverChipNum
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_DataGroup1DriverChipNum = new System.Windows.Forms.NumericUpDown();
            this.label_DataGroup1DriverChipNum = new System.Windows.Forms.Label();
            this.numericUpDown_DataGroup0DriverChipNum = new System.Windows.Forms.NumericUpDown();
            this.label_DataGroup0DriverChipNum = new System.Windows.Forms.Label();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataGroup1DriverChipNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataGroup0DriverChipNum)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDown_DataGroup1DriverChipNum);
            this.groupBox1.Controls.Add(this.label_DataGroup1DriverChipNum);
            this.groupBox1.Controls.Add(this.numericUpDown_DataGroup0DriverChipNum);
            this.groupBox1.Controls.Add(this.label_DataGroup0DriverChipNum);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "输入每组芯片数量";
            // 
            // numericUpDown_DataGroup1DriverChipNum
            // 
            this.numericUpDown_DataGroup1DriverChipNum.Location = new System.Drawing.Point(171, 61);
            this.numericUpDown_DataGroup1DriverChipNum.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_DataGroup1DriverChipNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DataGroup1DriverChipNum.Name = "numericUpDown_DataGroup1DriverChipNum";
            this.numericUpDown_DataGroup1DriverChipNum.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_DataGroup1DriverChipNum.TabIndex = 5;
            this.numericUpDown_DataGroup1DriverChipNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_DataGroup1DriverChipNum
            // 
            this.label_DataGroup1DriverChipNum.AutoEllipsis = true;
            this.label_DataGroup1DriverChipNum.Location = new System.Drawing.Point(6, 62);
            this.label_DataGroup1DriverChipNum.Name = "label_DataGroup1DriverChipNum";
            this.label_DataGroup1DriverChipNum.Size = new System.Drawing.Size(144, 18);
            this.label_DataGroup1DriverChipNum.TabIndex = 4;
            this.label_DataGroup1DriverChipNum.Text = "第2组芯片数量:";
            this.label_DataGroup1DriverChipNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_DataGroup0DriverChipNum
            // 
            this.numericUpDown_DataGroup0DriverChipNum.Location = new System.Drawing.Point(171, 30);
            this.numericUpDown_DataGroup0DriverChipNum.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_DataGroup0DriverChipNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DataGroup0DriverChipNum.Name = "numericUpDown_DataGroup0DriverChipNum";
            this.numericUpDown_DataGroup0DriverChipNum.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_DataGroup0DriverChipNum.TabIndex = 3;
            this.numericUpDown_DataGroup0DriverChipNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_DataGroup0DriverChipNum
            // 
            this.label_DataGroup0DriverChipNum.AutoEllipsis = true;
            this.label_DataGroup0DriverChipNum.Location = new System.Drawing.Point(6, 31);
            this.label_DataGroup0DriverChipNum.Name = "label_DataGroup0DriverChipNum";
            this.label_DataGroup0DriverChipNum.Size = new System.Drawing.Size(144, 18);
            this.label_DataGroup0DriverChipNum.TabIndex = 0;
            this.label_DataGroup0DriverChipNum.Text = "第1组芯片数量:";
            this.label_DataGroup0DriverChipNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_OK.AutoEllipsis = true;
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_OK.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(136, 132);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_OK.TabIndex = 9;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(219, 132);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_cancel.TabIndex = 10;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            // 
            // FrmDriverChipNum
            // 
            this.AcceptButton = this.crystalButton_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.crystalButton_cancel;
            this.ClientSize = new System.Drawing.Size(293, 176);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDriverChipNum";
            this.Text = "芯片配置";
            this.Load += new System.EventHandler(this.FrmDriverChipNum_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataGroup1DriverChipNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataGroup0DriverChipNum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_DataGroup0DriverChipNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_DataGroup1DriverChipNum;
        private System.Windows.Forms.Label label_DataGroup1DriverChipNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_DataGroup0DriverChipNum;
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_cancel;
    }
}
