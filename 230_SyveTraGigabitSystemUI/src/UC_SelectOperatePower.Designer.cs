namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控控制-选择操作的电源
    /// </summary>
    partial class UC_SelectOperatePower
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dbfDataGridView_PowerList = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.button_AddPower = new System.Windows.Forms.Button();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Remove = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_PowerList)).BeginInit();
            this.SuspendLayout();
            // 
            // dbfDataGridView_PowerList
            // 
            this.dbfDataGridView_PowerList.AllowUserToAddRows = false;
            this.dbfDataGridView_PowerList.AllowUserToDeleteRows = false;
            this.dbfDataGridView_PowerList.AllowUserToResizeColumns = false;
            this.dbfDataGridView_PowerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.dbfDataGridView_PowerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dbfDataGridView_PowerList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbfDataGridView_PowerList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dbfDataGridView_PowerList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dbfDataGridView_PowerList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dbfDataGridView_PowerList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dbfDataGridView_PowerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dbfDataGridView_PowerList.ColumnHeadersHeight = 20;
            this.dbfDataGridView_PowerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dbfDataGridView_PowerList.ColumnHeadersVisible = false;
            this.dbfDataGridView_PowerList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Number,
            this.Column_Addr,
            this.Column_Remove});
            this.dbfDataGridView_PowerList.EnableHeadersVisualStyles = false;
            this.dbfDataGridView_PowerList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.dbfDataGridView_PowerList.Location = new System.Drawing.Point(22, 1);
            this.dbfDataGridView_PowerList.MultiSelect = false;
            this.dbfDataGridView_PowerList.Name = "dbfDataGridView_PowerList";
            this.dbfDataGridView_PowerList.ReadOnly = true;
            this.dbfDataGridView_PowerList.RowHeadersVisible = false;
            this.dbfDataGridView_PowerList.RowTemplate.Height = 23;
            this.dbfDataGridView_PowerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbfDataGridView_PowerList.Size = new System.Drawing.Size(384, 123);
            this.dbfDataGridView_PowerList.TabIndex = 23;
            this.dbfDataGridView_PowerList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbfDataGridView_PowerList_CellMouseLeave);
            this.dbfDataGridView_PowerList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbfDataGridView_PowerList_CellClick);
            this.dbfDataGridView_PowerList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbfDataGridView_PowerList_CellMouseEnter);
            this.dbfDataGridView_PowerList.SelectionChanged += new System.EventHandler(this.dbfDataGridView_PowerList_SelectionChanged);
            // 
            // button_AddPower
            // 
            this.button_AddPower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_AddPower.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.Add;
            this.button_AddPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_AddPower.Location = new System.Drawing.Point(406, 0);
            this.button_AddPower.Name = "button_AddPower";
            this.button_AddPower.Size = new System.Drawing.Size(27, 26);
            this.button_AddPower.TabIndex = 0;
            this.button_AddPower.UseVisualStyleBackColor = true;
            this.button_AddPower.Click += new System.EventHandler(this.button_AddPower_Click);
            // 
            // Column_Number
            // 
            this.Column_Number.HeaderText = "";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.ReadOnly = true;
            this.Column_Number.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Number.Width = 30;
            // 
            // Column_Addr
            // 
            this.Column_Addr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Addr.HeaderText = "地址";
            this.Column_Addr.Name = "Column_Addr";
            this.Column_Addr.ReadOnly = true;
            this.Column_Addr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Remove
            // 
            this.Column_Remove.HeaderText = "删除";
            this.Column_Remove.Name = "Column_Remove";
            this.Column_Remove.ReadOnly = true;
            this.Column_Remove.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Remove.Width = 40;
            // 
            // UC_SelectOperatePower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.button_AddPower);
            this.Controls.Add(this.dbfDataGridView_PowerList);
            this.Name = "UC_SelectOperatePower";
            this.Size = new System.Drawing.Size(432, 124);
            this.Load += new System.EventHandler(this.UC_SelectOperatePower_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_PowerList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dbfDataGridView_PowerList;
        private System.Windows.Forms.Button button_AddPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Addr;
        private System.Windows.Forms.DataGridViewImageColumn Column_Remove;
    }
}
