namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_SelectModuleNum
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_LightBoardLayout = new System.Windows.Forms.GroupBox();
            this.label_NumberOfCol = new System.Windows.Forms.Label();
            this.label_NumberOfRows = new System.Windows.Forms.Label();
            this.numericUpDown_col = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_row = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.groupBox_LightBoardLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_col)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_row)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_LightBoardLayout
            // 
            this.groupBox_LightBoardLayout.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_LightBoardLayout.Controls.Add(this.label_NumberOfCol);
            this.groupBox_LightBoardLayout.Controls.Add(this.label_NumberOfRows);
            this.groupBox_LightBoardLayout.Controls.Add(this.numericUpDown_col);
            this.groupBox_LightBoardLayout.Controls.Add(this.numericUpDown_row);
            this.groupBox_LightBoardLayout.Location = new System.Drawing.Point(12, 12);
            this.groupBox_LightBoardLayout.Name = "groupBox_LightBoardLayout";
            this.groupBox_LightBoardLayout.Size = new System.Drawing.Size(379, 128);
            this.groupBox_LightBoardLayout.TabIndex = 0;
            this.groupBox_LightBoardLayout.TabStop = false;
            this.groupBox_LightBoardLayout.Text = "灯板布局";
            // 
            // label_NumberOfCol
            // 
            this.label_NumberOfCol.Location = new System.Drawing.Point(208, 55);
            this.label_NumberOfCol.Name = "label_NumberOfCol";
            this.label_NumberOfCol.Size = new System.Drawing.Size(67, 20);
            this.label_NumberOfCol.TabIndex = 1;
            this.label_NumberOfCol.Text = "列数：";
            this.label_NumberOfCol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NumberOfRows
            // 
            this.label_NumberOfRows.Location = new System.Drawing.Point(37, 55);
            this.label_NumberOfRows.Name = "label_NumberOfRows";
            this.label_NumberOfRows.Size = new System.Drawing.Size(67, 20);
            this.label_NumberOfRows.TabIndex = 36;
            this.label_NumberOfRows.Text = "行数：";
            this.label_NumberOfRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_col
            // 
            this.numericUpDown_col.Location = new System.Drawing.Point(281, 55);
            this.numericUpDown_col.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_col.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_col.Name = "numericUpDown_col";
            this.numericUpDown_col.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_col.TabIndex = 35;
            this.numericUpDown_col.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_col.ValueChanged += new System.EventHandler(this.numericUpDown_col_ValueChanged);
            // 
            // numericUpDown_row
            // 
            this.numericUpDown_row.Location = new System.Drawing.Point(110, 55);
            this.numericUpDown_row.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_row.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_row.Name = "numericUpDown_row";
            this.numericUpDown_row.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_row.TabIndex = 0;
            this.numericUpDown_row.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_row.ValueChanged += new System.EventHandler(this.numericUpDown_row_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.panel1.Controls.Add(this.crystalButton_Cancel);
            this.panel1.Controls.Add(this.crystalButton_OK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 44);
            this.panel1.TabIndex = 1;
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(225, 10);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(71, 25);
            this.crystalButton_Cancel.TabIndex = 1;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_OK.AutoEllipsis = true;
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OK.ButtonCornorRadius = 5;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(107, 10);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(71, 25);
            this.crystalButton_OK.TabIndex = 0;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            // 
            // Frm_SelectModuleNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(403, 197);
            this.Controls.Add(this.groupBox_LightBoardLayout);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "Frm_SelectModuleNum";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加灯板";
            this.groupBox_LightBoardLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_col)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_row)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_LightBoardLayout;
        private System.Windows.Forms.NumericUpDown numericUpDown_col;
        private System.Windows.Forms.NumericUpDown numericUpDown_row;
        private System.Windows.Forms.Panel panel1;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_OK;
        private System.Windows.Forms.Label label_NumberOfCol;
        private System.Windows.Forms.Label label_NumberOfRows;
    }
}
