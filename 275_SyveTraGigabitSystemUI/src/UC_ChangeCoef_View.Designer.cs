namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ChangeCoef_View
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label_Msg = new System.Windows.Forms.Label();
            this.dataGridView_ChangeID = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ChangeID)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Msg
            // 
            this.label_Msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(560, 24);
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView_ChangeID
            // 
            this.dataGridView_ChangeID.AllowUserToAddRows = false;
            this.dataGridView_ChangeID.AllowUserToDeleteRows = false;
            this.dataGridView_ChangeID.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_ChangeID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_ChangeID.Name = "dataGridView_ChangeID";
            this.dataGridView_ChangeID.ReadOnly = true;
            this.dataGridView_ChangeID.RowHeadersVisible = false;
            // 
            // UC_ChangeCoef_View
            // 
            this.Controls.Add(this.dataGridView_ChangeID);
            this.Controls.Add(this.label_Msg);
            this.Name = "UC_ChangeCoef_View";
            this.Size = new System.Drawing.Size(560, 320);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ChangeID)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_Msg;
        private System.Windows.Forms.DataGridView dataGridView_ChangeID;
    }
}
