namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_PreviewOneErrInfo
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
            this.label_Title = new System.Windows.Forms.Label();
            this.dataGridView_ErrInfo = new System.Windows.Forms.DataGridView();
            this.Column_ScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ErrInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.label_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Title.Location = new System.Drawing.Point(1, 1);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(258, 24);
            this.label_Title.TabIndex = 0;
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView_ErrInfo
            // 
            this.dataGridView_ErrInfo.AllowUserToAddRows = false;
            this.dataGridView_ErrInfo.AllowUserToDeleteRows = false;
            this.dataGridView_ErrInfo.AllowUserToResizeRows = false;
            this.dataGridView_ErrInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_ErrInfo.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_ErrInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ScreenName,
            this.Column_Count});
            this.dataGridView_ErrInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_ErrInfo.Location = new System.Drawing.Point(1, 25);
            this.dataGridView_ErrInfo.MultiSelect = false;
            this.dataGridView_ErrInfo.Name = "dataGridView_ErrInfo";
            this.dataGridView_ErrInfo.ReadOnly = true;
            this.dataGridView_ErrInfo.RowHeadersVisible = false;
            this.dataGridView_ErrInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_ErrInfo.Size = new System.Drawing.Size(258, 174);
            this.dataGridView_ErrInfo.TabIndex = 1;
            this.dataGridView_ErrInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ErrInfo_CellClick);
            // 
            // Column_ScreenName
            // 
            this.Column_ScreenName.FillWeight = 70F;
            this.Column_ScreenName.Name = "Column_ScreenName";
            this.Column_ScreenName.ReadOnly = true;
            this.Column_ScreenName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Count
            // 
            this.Column_Count.FillWeight = 30F;
            this.Column_Count.Name = "Column_Count";
            this.Column_Count.ReadOnly = true;
            this.Column_Count.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Frm_PreviewOneErrInfo
            // 
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(260, 200);
            this.Controls.Add(this.dataGridView_ErrInfo);
            this.Controls.Add(this.label_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm_PreviewOneErrInfo";
            this.Opacity = 0D;
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ErrInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.DataGridView dataGridView_ErrInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Count;
    }
}
