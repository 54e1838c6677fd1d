namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_SelectedBatch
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
            this.label_SelectedBatch = new System.Windows.Forms.Label();
            this.comboBox_SelectBatch = new System.Windows.Forms.ComboBox();
            this.label_Current = new System.Windows.Forms.Label();
            this.label_CurrentBatch = new System.Windows.Forms.Label();
            this.crystalButton_SelectSave = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox_CompleteBatchs = new System.Windows.Forms.GroupBox();
            this.listView_CompleteBatch = new System.Windows.Forms.ListView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox_CompleteBatchs.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_SelectedBatch
            // 
            this.label_SelectedBatch.AutoEllipsis = true;
            this.label_SelectedBatch.Location = new System.Drawing.Point(15, 61);
            this.label_SelectedBatch.Name = "label_SelectedBatch";
            this.label_SelectedBatch.Size = new System.Drawing.Size(118, 23);
            this.label_SelectedBatch.TabIndex = 3;
            this.label_SelectedBatch.Text = "选择目标批次：";
            // 
            // comboBox_SelectBatch
            // 
            this.comboBox_SelectBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelectBatch.FormattingEnabled = true;
            this.comboBox_SelectBatch.Location = new System.Drawing.Point(139, 61);
            this.comboBox_SelectBatch.Name = "comboBox_SelectBatch";
            this.comboBox_SelectBatch.Size = new System.Drawing.Size(131, 20);
            this.comboBox_SelectBatch.TabIndex = 2;
            // 
            // label_Current
            // 
            this.label_Current.AutoEllipsis = true;
            this.label_Current.Location = new System.Drawing.Point(15, 20);
            this.label_Current.Name = "label_Current";
            this.label_Current.Size = new System.Drawing.Size(118, 23);
            this.label_Current.TabIndex = 3;
            this.label_Current.Text = "选择目标批次：";
            // 
            // label_CurrentBatch
            // 
            this.label_CurrentBatch.AutoSize = true;
            this.label_CurrentBatch.Location = new System.Drawing.Point(139, 20);
            this.label_CurrentBatch.Name = "label_CurrentBatch";
            this.label_CurrentBatch.Size = new System.Drawing.Size(35, 12);
            this.label_CurrentBatch.TabIndex = 4;
            this.label_CurrentBatch.Text = "批次1";
            // 
            // crystalButton_SelectSave
            // 
            this.crystalButton_SelectSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_SelectSave.AutoEllipsis = true;
            this.crystalButton_SelectSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SelectSave.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectSave.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectSave.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SelectSave.ButtonCornorRadius = 5;
            this.crystalButton_SelectSave.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectSave.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectSave.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SelectSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SelectSave.IsButtonFoucs = false;
            this.crystalButton_SelectSave.Location = new System.Drawing.Point(17, 304);
            this.crystalButton_SelectSave.Name = "crystalButton_SelectSave";
            this.crystalButton_SelectSave.Size = new System.Drawing.Size(77, 23);
            this.crystalButton_SelectSave.TabIndex = 6;
            this.crystalButton_SelectSave.Text = "确定";
            this.crystalButton_SelectSave.Transparency = 50;
            this.crystalButton_SelectSave.UseVisualStyleBackColor = false;
            this.crystalButton_SelectSave.Click += new System.EventHandler(this.crystalButton_SelectSave_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(193, 304);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(77, 23);
            this.crystalButton_Cancel.TabIndex = 6;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_Current);
            this.panel1.Controls.Add(this.comboBox_SelectBatch);
            this.panel1.Controls.Add(this.label_SelectedBatch);
            this.panel1.Controls.Add(this.label_CurrentBatch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 106);
            this.panel1.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox_CompleteBatchs);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 106);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(284, 192);
            this.panel2.TabIndex = 8;
            // 
            // groupBox_CompleteBatchs
            // 
            this.groupBox_CompleteBatchs.Controls.Add(this.listView_CompleteBatch);
            this.groupBox_CompleteBatchs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_CompleteBatchs.Location = new System.Drawing.Point(0, 0);
            this.groupBox_CompleteBatchs.Name = "groupBox_CompleteBatchs";
            this.groupBox_CompleteBatchs.Size = new System.Drawing.Size(284, 192);
            this.groupBox_CompleteBatchs.TabIndex = 3;
            this.groupBox_CompleteBatchs.TabStop = false;
            this.groupBox_CompleteBatchs.Text = "已调节批次";
            // 
            // listView_CompleteBatch
            // 
            this.listView_CompleteBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_CompleteBatch.Location = new System.Drawing.Point(3, 17);
            this.listView_CompleteBatch.Name = "listView_CompleteBatch";
            this.listView_CompleteBatch.Size = new System.Drawing.Size(278, 172);
            this.listView_CompleteBatch.TabIndex = 0;
            this.listView_CompleteBatch.UseCompatibleStateImageBehavior = false;
            // 
            // Frm_SelectedBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 339);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_SelectSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SelectedBatch";
            this.Text = "Frm_SelectedBatch";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox_CompleteBatchs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_SelectedBatch;
        private System.Windows.Forms.ComboBox comboBox_SelectBatch;
        private System.Windows.Forms.Label label_Current;
        private System.Windows.Forms.Label label_CurrentBatch;
        private Nova.Control.CrystalButton crystalButton_SelectSave;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox_CompleteBatchs;
        private System.Windows.Forms.ListView listView_CompleteBatch;
    }
}
