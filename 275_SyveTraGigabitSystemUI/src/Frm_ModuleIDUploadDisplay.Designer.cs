namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ModuleIDUploadDisplay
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

        #region Windows 窗体设计器生成的代码

        private System.Windows.Forms.DataGridView CreateGrid(string name)
        {
            var grid = new System.Windows.Forms.DataGridView();
            grid.Name = name;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.Columns.Add("Sender", "Sender");
            grid.Columns.Add("Port", "Port");
            grid.Columns.Add("ScanBd", "ScanBd");
            grid.Columns.Add("ModuleIndex", "Module");
            grid.Columns.Add("ModuleId", "ID");
            grid.Columns.Add("UploadRes", "Result");
            return grid;
        }

        private void InitializeComponent()
        {
            this.tabControl_Result = new System.Windows.Forms.TabControl();
            this.tabPage_Fail = new System.Windows.Forms.TabPage();
            this.tabPage_Success = new System.Windows.Forms.TabPage();
            this.dataGridView_Fail = CreateGrid("dataGridView_Fail");
            this.dataGridView_Success = CreateGrid("dataGridView_Success");
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.button_OK = new System.Windows.Forms.Button();
            this.tabControl_Result.SuspendLayout();
            this.tabPage_Fail.SuspendLayout();
            this.tabPage_Success.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Result
            // 
            this.tabControl_Result.Controls.Add(this.tabPage_Fail);
            this.tabControl_Result.Controls.Add(this.tabPage_Success);
            this.tabControl_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Result.Name = "tabControl_Result";
            // 
            // tabPage_Fail
            // 
            this.tabPage_Fail.Controls.Add(this.dataGridView_Fail);
            this.tabPage_Fail.Name = "tabPage_Fail";
            this.tabPage_Fail.Text = "Failure";
            // 
            // tabPage_Success
            // 
            this.tabPage_Success.Controls.Add(this.dataGridView_Success);
            this.tabPage_Success.Name = "tabPage_Success";
            this.tabPage_Success.Text = "Success";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.button_OK);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Height = 40;
            this.panel_Bottom.Name = "panel_Bottom";
            // 
            // button_OK
            // 
            this.button_OK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_OK.Location = new System.Drawing.Point(492, 8);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(88, 26);
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // Frm_ModuleIDUploadDisplay
            // 
            this.ClientSize = new System.Drawing.Size(590, 400);
            this.Controls.Add(this.tabControl_Result);
            this.Controls.Add(this.panel_Bottom);
            this.MinimizeBox = false;
            this.Name = "Frm_ModuleIDUploadDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Module ID Upload";
            this.tabControl_Result.ResumeLayout(false);
            this.tabPage_Fail.ResumeLayout(false);
            this.tabPage_Success.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_Result;
        private System.Windows.Forms.TabPage tabPage_Fail;
        private System.Windows.Forms.TabPage tabPage_Success;
        private System.Windows.Forms.DataGridView dataGridView_Fail;
        private System.Windows.Forms.DataGridView dataGridView_Success;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Button button_OK;
    }
}
