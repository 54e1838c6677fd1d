namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_DealWithCtrlInfo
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.crystalButton_PreviewLog = new Nova.Control.CrystalButton();
            this.dbfDataGridView_CtrlResInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CtrlInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_Exit = new Nova.Control.CrystalButton();
            this.seperatePanel_CtrlInfo = new Nova.Control.Panel.SeperatePanel();
            this.button_ResetAllCtrlInfo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_CtrlResInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_PreviewLog
            // 
            this.crystalButton_PreviewLog.AutoEllipsis = true;
            this.crystalButton_PreviewLog.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_PreviewLog.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_PreviewLog.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_PreviewLog.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_PreviewLog.ButtonCornorRadius = 3;
            this.crystalButton_PreviewLog.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_PreviewLog.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_PreviewLog.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_PreviewLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_PreviewLog.IsButtonFoucs = false;
            this.crystalButton_PreviewLog.Location = new System.Drawing.Point(20, 232);
            this.crystalButton_PreviewLog.Name = "crystalButton_PreviewLog";
            this.crystalButton_PreviewLog.Size = new System.Drawing.Size(112, 30);
            this.crystalButton_PreviewLog.TabIndex = 1;
            this.crystalButton_PreviewLog.Text = "查看控制日志";
            this.crystalButton_PreviewLog.Transparency = 50;
            this.crystalButton_PreviewLog.UseVisualStyleBackColor = false;
            this.crystalButton_PreviewLog.Click += new System.EventHandler(this.crystalButton_PreviewLog_Click);
            // 
            // dbfDataGridView_CtrlResInfo
            // 
            this.dbfDataGridView_CtrlResInfo.AllowUserToAddRows = false;
            this.dbfDataGridView_CtrlResInfo.AllowUserToDeleteRows = false;
            this.dbfDataGridView_CtrlResInfo.AllowUserToResizeColumns = false;
            this.dbfDataGridView_CtrlResInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dbfDataGridView_CtrlResInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dbfDataGridView_CtrlResInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 144, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dbfDataGridView_CtrlResInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dbfDataGridView_CtrlResInfo.ColumnHeadersHeight = 20;
            this.dbfDataGridView_CtrlResInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dbfDataGridView_CtrlResInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column_DisplayName,
            this.Column_CtrlInfo});
            this.dbfDataGridView_CtrlResInfo.EnableHeadersVisualStyles = false;
            this.dbfDataGridView_CtrlResInfo.GridColor = System.Drawing.Color.FromArgb(180, 200, 230);
            this.dbfDataGridView_CtrlResInfo.Location = new System.Drawing.Point(20, 51);
            this.dbfDataGridView_CtrlResInfo.MultiSelect = false;
            this.dbfDataGridView_CtrlResInfo.Name = "dbfDataGridView_CtrlResInfo";
            this.dbfDataGridView_CtrlResInfo.ReadOnly = true;
            this.dbfDataGridView_CtrlResInfo.RowHeadersVisible = false;
            this.dbfDataGridView_CtrlResInfo.RowTemplate.Height = 23;
            this.dbfDataGridView_CtrlResInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbfDataGridView_CtrlResInfo.Size = new System.Drawing.Size(504, 175);
            this.dbfDataGridView_CtrlResInfo.TabIndex = 15;
            this.dbfDataGridView_CtrlResInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbfDataGridView_CtrlResInfo_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "时间";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // Column_DisplayName
            // 
            this.Column_DisplayName.HeaderText = "显示屏名称";
            this.Column_DisplayName.Name = "Column_DisplayName";
            this.Column_DisplayName.ReadOnly = true;
            this.Column_DisplayName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DisplayName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_CtrlInfo
            // 
            this.Column_CtrlInfo.HeaderText = "控制信息";
            this.Column_CtrlInfo.Name = "Column_CtrlInfo";
            this.Column_CtrlInfo.ReadOnly = true;
            this.Column_CtrlInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_CtrlInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_CtrlInfo.Width = 320;
            // 
            // crystalButton_Exit
            // 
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
            this.crystalButton_Exit.Location = new System.Drawing.Point(412, 232);
            this.crystalButton_Exit.Name = "crystalButton_Exit";
            this.crystalButton_Exit.Size = new System.Drawing.Size(112, 30);
            this.crystalButton_Exit.TabIndex = 2;
            this.crystalButton_Exit.Text = "退出";
            this.crystalButton_Exit.Transparency = 50;
            this.crystalButton_Exit.UseVisualStyleBackColor = false;
            this.crystalButton_Exit.Click += new System.EventHandler(this.crystalButton_Exit_Click);
            // 
            // seperatePanel_CtrlInfo
            // 
            this.seperatePanel_CtrlInfo.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_CtrlInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.seperatePanel_CtrlInfo.ForeColor = System.Drawing.Color.Black;
            this.seperatePanel_CtrlInfo.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_CtrlInfo.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_CtrlInfo.Location = new System.Drawing.Point(21, 12);
            this.seperatePanel_CtrlInfo.Name = "seperatePanel_CtrlInfo";
            this.seperatePanel_CtrlInfo.SeperateLineHeight = 2;
            this.seperatePanel_CtrlInfo.Size = new System.Drawing.Size(385, 33);
            this.seperatePanel_CtrlInfo.TabIndex = 40;
            this.seperatePanel_CtrlInfo.Text = "已完成的控制";
            // 
            // button_ResetAllCtrlInfo
            // 
            this.button_ResetAllCtrlInfo.AutoEllipsis = true;
            this.button_ResetAllCtrlInfo.Location = new System.Drawing.Point(412, 12);
            this.button_ResetAllCtrlInfo.Name = "button_ResetAllCtrlInfo";
            this.button_ResetAllCtrlInfo.Size = new System.Drawing.Size(112, 26);
            this.button_ResetAllCtrlInfo.TabIndex = 0;
            this.button_ResetAllCtrlInfo.Text = "恢复控制";
            this.button_ResetAllCtrlInfo.UseVisualStyleBackColor = true;
            this.button_ResetAllCtrlInfo.Click += new System.EventHandler(this.button_ResetAllCtrlInfo_Click);
            // 
            // Frm_DealWithCtrlInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(544, 277);
            this.Controls.Add(this.button_ResetAllCtrlInfo);
            this.Controls.Add(this.seperatePanel_CtrlInfo);
            this.Controls.Add(this.crystalButton_Exit);
            this.Controls.Add(this.dbfDataGridView_CtrlResInfo);
            this.Controls.Add(this.crystalButton_PreviewLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DealWithCtrlInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "已完成的监控控制";
            this.Load += new System.EventHandler(this.Frm_DealWithCtrlInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_CtrlResInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_PreviewLog;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dbfDataGridView_CtrlResInfo;
        private Nova.Control.CrystalButton crystalButton_Exit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CtrlInfo;
        private Nova.Control.Panel.SeperatePanel seperatePanel_CtrlInfo;
        private System.Windows.Forms.Button button_ResetAllCtrlInfo;
    }
}
