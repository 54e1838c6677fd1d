namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ErrInfo
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源,为 true;否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.dbDataGridView_ErrInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dbDataGridView_ErrInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dbDataGridView_ErrInfo
            // 
            this.dbDataGridView_ErrInfo.AllowUserToAddRows = false;
            this.dbDataGridView_ErrInfo.AllowUserToDeleteRows = false;
            this.dbDataGridView_ErrInfo.AllowUserToResizeColumns = false;
            this.dbDataGridView_ErrInfo.AllowUserToResizeRows = false;
            this.dbDataGridView_ErrInfo.BackgroundColor = System.Drawing.Color.White;
            this.dbDataGridView_ErrInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbDataGridView_ErrInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbDataGridView_ErrInfo.Location = new System.Drawing.Point(0, 0);
            this.dbDataGridView_ErrInfo.Name = "dbDataGridView_ErrInfo";
            this.dbDataGridView_ErrInfo.ReadOnly = true;
            this.dbDataGridView_ErrInfo.RowHeadersVisible = false;
            this.dbDataGridView_ErrInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dbDataGridView_ErrInfo.RowTemplate.Height = 23;
            this.dbDataGridView_ErrInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dbDataGridView_ErrInfo.Size = new System.Drawing.Size(487, 63);
            this.dbDataGridView_ErrInfo.TabIndex = 0;
            this.dbDataGridView_ErrInfo.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbDataGridView_ErrInfo_CellMouseLeave);
            this.dbDataGridView_ErrInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbDataGridView_ErrInfo_CellClick);
            this.dbDataGridView_ErrInfo.SizeChanged += new System.EventHandler(this.doublebufferDataGridView_ErrInfo_SizeChanged);
            this.dbDataGridView_ErrInfo.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbDataGridView_ErrInfo_CellMouseEnter);
            // 
            // UC_ErrInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dbDataGridView_ErrInfo);
            this.Name = "UC_ErrInfo";
            this.Size = new System.Drawing.Size(100, 63);
            this.VisibleChanged += new System.EventHandler(this.UC_ErrInfo_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dbDataGridView_ErrInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dbDataGridView_ErrInfo;
    }
}
