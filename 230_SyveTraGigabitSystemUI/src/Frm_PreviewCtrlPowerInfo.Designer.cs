namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 查看回路电源详细信息
    /// </summary>
    partial class Frm_PreviewCtrlPowerInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.crystalButton_Exit = new Nova.Control.CrystalButton();
            this.dbfDataGridView_PowerCtrlInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_PowerCtrlInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_Exit
            // 
            this.crystalButton_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Exit.AutoEllipsis = true;
            this.crystalButton_Exit.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Exit.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Exit.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Exit.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Exit.ButtonCornorRadius = 3;
            this.crystalButton_Exit.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Exit.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Exit.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Exit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Exit.IsButtonFoucs = false;
            this.crystalButton_Exit.Location = new System.Drawing.Point(330, 152);
            this.crystalButton_Exit.Name = "crystalButton_Exit";
            this.crystalButton_Exit.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Exit.TabIndex = 1;
            this.crystalButton_Exit.Text = "退出";
            this.crystalButton_Exit.Transparency = 50;
            this.crystalButton_Exit.UseVisualStyleBackColor = false;
            this.crystalButton_Exit.Click += new System.EventHandler(this.crystalButton_Exit_Click);
            // 
            // dbfDataGridView_PowerCtrlInfo
            // 
            this.dbfDataGridView_PowerCtrlInfo.AllowUserToAddRows = false;
            this.dbfDataGridView_PowerCtrlInfo.AllowUserToDeleteRows = false;
            this.dbfDataGridView_PowerCtrlInfo.AllowUserToResizeColumns = false;
            this.dbfDataGridView_PowerCtrlInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dbfDataGridView_PowerCtrlInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dbfDataGridView_PowerCtrlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbfDataGridView_PowerCtrlInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dbfDataGridView_PowerCtrlInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dbfDataGridView_PowerCtrlInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dbfDataGridView_PowerCtrlInfo.ColumnHeadersHeight = 20;
            this.dbfDataGridView_PowerCtrlInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dbfDataGridView_PowerCtrlInfo.ColumnHeadersVisible = false;
            this.dbfDataGridView_PowerCtrlInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Number,
            this.Column_PowerList});
            this.dbfDataGridView_PowerCtrlInfo.EnableHeadersVisualStyles = false;
            this.dbfDataGridView_PowerCtrlInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.dbfDataGridView_PowerCtrlInfo.Location = new System.Drawing.Point(12, 12);
            this.dbfDataGridView_PowerCtrlInfo.MultiSelect = false;
            this.dbfDataGridView_PowerCtrlInfo.Name = "dbfDataGridView_PowerCtrlInfo";
            this.dbfDataGridView_PowerCtrlInfo.ReadOnly = true;
            this.dbfDataGridView_PowerCtrlInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dbfDataGridView_PowerCtrlInfo.RowHeadersVisible = false;
            this.dbfDataGridView_PowerCtrlInfo.RowTemplate.Height = 23;
            this.dbfDataGridView_PowerCtrlInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbfDataGridView_PowerCtrlInfo.Size = new System.Drawing.Size(398, 134);
            this.dbfDataGridView_PowerCtrlInfo.TabIndex = 0;
            // 
            // Column_Number
            // 
            this.Column_Number.HeaderText = "";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.ReadOnly = true;
            this.Column_Number.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Number.Width = 30;
            // 
            // Column_PowerList
            // 
            this.Column_PowerList.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_PowerList.HeaderText = "电源地址";
            this.Column_PowerList.Name = "Column_PowerList";
            this.Column_PowerList.ReadOnly = true;
            this.Column_PowerList.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_PowerList.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Frm_PreviewCtrlPowerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(422, 194);
            this.Controls.Add(this.dbfDataGridView_PowerCtrlInfo);
            this.Controls.Add(this.crystalButton_Exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_PreviewCtrlPowerInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查看电源详细信息";
            this.Load += new System.EventHandler(this.Frm_PreviewCtrlPowerInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_PowerCtrlInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Exit;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dbfDataGridView_PowerCtrlInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerList;
    }
}
