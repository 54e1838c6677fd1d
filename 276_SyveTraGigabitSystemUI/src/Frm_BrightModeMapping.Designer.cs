namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_BrightModeMapping
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_fileName = new System.Windows.Forms.TextBox();
            this.crystalButton_selectFile = new Nova.Control.CrystalButton();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_brightPercent = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.crystalButton_addMapping = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_brightPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(33, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_fileName
            // 
            this.textBox_fileName.Location = new System.Drawing.Point(107, 25);
            this.textBox_fileName.Name = "textBox_fileName";
            this.textBox_fileName.Size = new System.Drawing.Size(261, 21);
            this.textBox_fileName.TabIndex = 1;
            // 
            // crystalButton_selectFile
            // 
            this.crystalButton_selectFile.AutoEllipsis = true;
            this.crystalButton_selectFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_selectFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selectFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selectFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_selectFile.ButtonCornorRadius = 3;
            this.crystalButton_selectFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selectFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selectFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_selectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_selectFile.IsButtonFoucs = false;
            this.crystalButton_selectFile.Location = new System.Drawing.Point(393, 18);
            this.crystalButton_selectFile.Name = "crystalButton_selectFile";
            this.crystalButton_selectFile.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_selectFile.TabIndex = 55;
            this.crystalButton_selectFile.Text = "选择";
            this.crystalButton_selectFile.Transparency = 50;
            this.crystalButton_selectFile.UseVisualStyleBackColor = false;
            this.crystalButton_selectFile.Click += new System.EventHandler(this.crystalButton_selectFile_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(33, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 23);
            this.label2.TabIndex = 56;
            this.label2.Text = "对应亮度：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_brightPercent
            // 
            this.numericUpDown_brightPercent.Location = new System.Drawing.Point(108, 68);
            this.numericUpDown_brightPercent.Name = "numericUpDown_brightPercent";
            this.numericUpDown_brightPercent.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_brightPercent.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(242, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 58;
            this.label3.Text = "%";
            // 
            // crystalButton_addMapping
            // 
            this.crystalButton_addMapping.AutoEllipsis = true;
            this.crystalButton_addMapping.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_addMapping.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addMapping.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addMapping.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_addMapping.ButtonCornorRadius = 3;
            this.crystalButton_addMapping.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addMapping.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addMapping.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_addMapping.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_addMapping.IsButtonFoucs = false;
            this.crystalButton_addMapping.Location = new System.Drawing.Point(295, 126);
            this.crystalButton_addMapping.Name = "crystalButton_addMapping";
            this.crystalButton_addMapping.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_addMapping.TabIndex = 59;
            this.crystalButton_addMapping.Text = "添加";
            this.crystalButton_addMapping.Transparency = 50;
            this.crystalButton_addMapping.UseVisualStyleBackColor = false;
            this.crystalButton_addMapping.Click += new System.EventHandler(this.crystalButton_addMapping_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(393, 126);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_cancel.TabIndex = 60;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            // 
            // Frm_BrightModeMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(508, 168);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_addMapping);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDown_brightPercent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.crystalButton_selectFile);
            this.Controls.Add(this.textBox_fileName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_BrightModeMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "亮度与配置文件映射";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_brightPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_fileName;
        private Nova.Control.CrystalButton crystalButton_selectFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_brightPercent;
        private System.Windows.Forms.Label label3;
        private Nova.Control.CrystalButton crystalButton_addMapping;
        private Nova.Control.CrystalButton crystalButton_cancel;
    }
}
