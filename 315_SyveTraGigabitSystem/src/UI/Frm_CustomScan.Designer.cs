namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_CustomScan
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chipDataGridView1 = new SyveTra.GigabitSystem.Control.CHIPDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_Save = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.chipDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // chipDataGridView1
            // 
            this.chipDataGridView1.AllowUserToAddRows = false;
            this.chipDataGridView1.AllowUserToDeleteRows = false;
            this.chipDataGridView1.AllowUserToResizeColumns = false;
            this.chipDataGridView1.AllowUserToResizeRows = false;
            this.chipDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.chipDataGridView1.CellInputBackColor = System.Drawing.Color.Cyan;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.chipDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.chipDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.chipDataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.chipDataGridView1.DivideLineColor = System.Drawing.Color.RoyalBlue;
            this.chipDataGridView1.DivideLineWidth = 1;
            this.chipDataGridView1.EnableHeadersVisualStyles = false;
            this.chipDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.chipDataGridView1.MaxInput = 65536;
            this.chipDataGridView1.MultiSelect = false;
            this.chipDataGridView1.Name = "chipDataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.chipDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.chipDataGridView1.RowHeadersWidth = 60;
            this.chipDataGridView1.RowTemplate.Height = 23;
            this.chipDataGridView1.SelectCellBorderColor = System.Drawing.Color.Transparent;
            this.chipDataGridView1.SelectCellHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(123)))));
            this.chipDataGridView1.SelectCellLineWidth = 1;
            this.chipDataGridView1.Size = new System.Drawing.Size(258, 512);
            this.chipDataGridView1.TabIndex = 0;
            this.chipDataGridView1.ValueArrayMaxLength = 32;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // crystalButton_Save
            // 
            this.crystalButton_Save.AutoEllipsis = true;
            this.crystalButton_Save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Save.ButtonCornorRadius = 5;
            this.crystalButton_Save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Save.IsButtonFoucs = false;
            this.crystalButton_Save.Location = new System.Drawing.Point(110, 518);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new System.Drawing.Size(65, 27);
            this.crystalButton_Save.TabIndex = 185;
            this.crystalButton_Save.Text = "保存";
            this.crystalButton_Save.Transparency = 50;
            this.crystalButton_Save.UseVisualStyleBackColor = false;
            this.crystalButton_Save.Click += new System.EventHandler(this.crystalButton_Save_Click);
            // 
            // crystalButton_Cancel
            // 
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(181, 518);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(65, 27);
            this.crystalButton_Cancel.TabIndex = 186;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // Frm_CustomScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(258, 549);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_Save);
            this.Controls.Add(this.chipDataGridView1);
            this.Name = "Frm_CustomScan";
            this.Text = "自定义扫描";
            ((System.ComponentModel.ISupportInitialize)(this.chipDataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Control.CHIPDataGridView chipDataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Nova.Control.CrystalButton crystalButton_Save;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    }
}
