namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_PreviewCtrlLog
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dbfDataGridView_CtrlPowerDetailInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.Column_PowerAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dbfDataGridView_CtrlInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CtrlInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CtrlResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_refresh = new Nova.Control.CrystalButton();
            this.crystalButton_deleLog = new Nova.Control.CrystalButton();
            this.label_logTime = new System.Windows.Forms.Label();
            this.dTP_logTime = new System.Windows.Forms.DateTimePicker();
            this.crystalButton_Exit = new Nova.Control.CrystalButton();
            this.groupBox_CtrlInfo = new System.Windows.Forms.GroupBox();
            this.groupBox_CtrlPowerDetailInfo = new System.Windows.Forms.GroupBox();
            this.dbfTableLayoutPanel_LogList = new Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_CtrlPowerDetailInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_CtrlInfo)).BeginInit();
            this.groupBox_CtrlPowerDetailInfo.SuspendLayout();
            this.dbfTableLayoutPanel_LogList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbfDataGridView_CtrlPowerDetailInfo
            // 
            this.dbfDataGridView_CtrlPowerDetailInfo.AllowUserToAddRows = false;
            this.dbfDataGridView_CtrlPowerDetailInfo.AllowUserToDeleteRows = false;
            this.dbfDataGridView_CtrlPowerDetailInfo.AllowUserToResizeColumns = false;
            this.dbfDataGridView_CtrlPowerDetailInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dbfDataGridView_CtrlPowerDetailInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dbfDataGridView_CtrlPowerDetailInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbfDataGridView_CtrlPowerDetailInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dbfDataGridView_CtrlPowerDetailInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dbfDataGridView_CtrlPowerDetailInfo.ColumnHeadersHeight = 20;
            this.dbfDataGridView_CtrlPowerDetailInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dbfDataGridView_CtrlPowerDetailInfo.ColumnHeadersVisible = false;
            this.dbfDataGridView_CtrlPowerDetailInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_PowerAddr,
            this.Column_Result});
            this.dbfDataGridView_CtrlPowerDetailInfo.EnableHeadersVisualStyles = false;
            this.dbfDataGridView_CtrlPowerDetailInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.dbfDataGridView_CtrlPowerDetailInfo.Location = new System.Drawing.Point(6, 20);
            this.dbfDataGridView_CtrlPowerDetailInfo.MultiSelect = false;
            this.dbfDataGridView_CtrlPowerDetailInfo.Name = "dbfDataGridView_CtrlPowerDetailInfo";
            this.dbfDataGridView_CtrlPowerDetailInfo.ReadOnly = true;
            this.dbfDataGridView_CtrlPowerDetailInfo.RowHeadersVisible = false;
            this.dbfDataGridView_CtrlPowerDetailInfo.RowTemplate.Height = 23;
            this.dbfDataGridView_CtrlPowerDetailInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbfDataGridView_CtrlPowerDetailInfo.Size = new System.Drawing.Size(563, 98);
            this.dbfDataGridView_CtrlPowerDetailInfo.TabIndex = 4;
            // 
            // Column_PowerAddr
            // 
            this.Column_PowerAddr.HeaderText = "电源地址";
            this.Column_PowerAddr.Name = "Column_PowerAddr";
            this.Column_PowerAddr.ReadOnly = true;
            this.Column_PowerAddr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_PowerAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_PowerAddr.Width = 480;
            // 
            // Column_Result
            // 
            this.Column_Result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Result.HeaderText = "控制结果";
            this.Column_Result.Name = "Column_Result";
            this.Column_Result.ReadOnly = true;
            this.Column_Result.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dbfDataGridView_CtrlInfo
            // 
            this.dbfDataGridView_CtrlInfo.AllowUserToAddRows = false;
            this.dbfDataGridView_CtrlInfo.AllowUserToDeleteRows = false;
            this.dbfDataGridView_CtrlInfo.AllowUserToResizeColumns = false;
            this.dbfDataGridView_CtrlInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            this.dbfDataGridView_CtrlInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dbfDataGridView_CtrlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbfDataGridView_CtrlInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dbfDataGridView_CtrlInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dbfDataGridView_CtrlInfo.ColumnHeadersHeight = 20;
            this.dbfDataGridView_CtrlInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dbfDataGridView_CtrlInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column_DisplayName,
            this.Column_CtrlInfo,
            this.Column_CtrlResult});
            this.dbfDataGridView_CtrlInfo.EnableHeadersVisualStyles = false;
            this.dbfDataGridView_CtrlInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.dbfDataGridView_CtrlInfo.Location = new System.Drawing.Point(3, 3);
            this.dbfDataGridView_CtrlInfo.MultiSelect = false;
            this.dbfDataGridView_CtrlInfo.Name = "dbfDataGridView_CtrlInfo";
            this.dbfDataGridView_CtrlInfo.ReadOnly = true;
            this.dbfDataGridView_CtrlInfo.RowHeadersVisible = false;
            this.dbfDataGridView_CtrlInfo.RowTemplate.Height = 23;
            this.dbfDataGridView_CtrlInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbfDataGridView_CtrlInfo.Size = new System.Drawing.Size(575, 291);
            this.dbfDataGridView_CtrlInfo.TabIndex = 3;
            this.dbfDataGridView_CtrlInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbfDataGridView_CtrlInfo_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "时间";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.Column_CtrlInfo.Width = 300;
            // 
            // Column_CtrlResult
            // 
            this.Column_CtrlResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_CtrlResult.HeaderText = "结果";
            this.Column_CtrlResult.Name = "Column_CtrlResult";
            this.Column_CtrlResult.ReadOnly = true;
            this.Column_CtrlResult.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_CtrlResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // crystalButton_refresh
            // 
            this.crystalButton_refresh.AutoEllipsis = true;
            this.crystalButton_refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_refresh.ButtonCornorRadius = 3;
            this.crystalButton_refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_refresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_refresh.IsButtonFoucs = false;
            this.crystalButton_refresh.Location = new System.Drawing.Point(419, 5);
            this.crystalButton_refresh.Name = "crystalButton_refresh";
            this.crystalButton_refresh.Size = new System.Drawing.Size(81, 30);
            this.crystalButton_refresh.TabIndex = 1;
            this.crystalButton_refresh.Text = "刷新";
            this.crystalButton_refresh.Transparency = 50;
            this.crystalButton_refresh.UseVisualStyleBackColor = false;
            this.crystalButton_refresh.Click += new System.EventHandler(this.crystalButton_refresh_Click);
            // 
            // crystalButton_deleLog
            // 
            this.crystalButton_deleLog.AutoEllipsis = true;
            this.crystalButton_deleLog.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_deleLog.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleLog.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleLog.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_deleLog.ButtonCornorRadius = 3;
            this.crystalButton_deleLog.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleLog.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleLog.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_deleLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_deleLog.IsButtonFoucs = false;
            this.crystalButton_deleLog.Location = new System.Drawing.Point(518, 5);
            this.crystalButton_deleLog.Name = "crystalButton_deleLog";
            this.crystalButton_deleLog.Size = new System.Drawing.Size(81, 30);
            this.crystalButton_deleLog.TabIndex = 2;
            this.crystalButton_deleLog.Text = "删除日志";
            this.crystalButton_deleLog.Transparency = 50;
            this.crystalButton_deleLog.UseVisualStyleBackColor = false;
            this.crystalButton_deleLog.Click += new System.EventHandler(this.crystalButton_deleLog_Click);
            // 
            // label_logTime
            // 
            this.label_logTime.AutoEllipsis = true;
            this.label_logTime.Location = new System.Drawing.Point(15, 18);
            this.label_logTime.Name = "label_logTime";
            this.label_logTime.Size = new System.Drawing.Size(116, 12);
            this.label_logTime.TabIndex = 16;
            this.label_logTime.Text = "日志时间：";
            // 
            // dTP_logTime
            // 
            this.dTP_logTime.Location = new System.Drawing.Point(137, 14);
            this.dTP_logTime.Name = "dTP_logTime";
            this.dTP_logTime.Size = new System.Drawing.Size(216, 21);
            this.dTP_logTime.TabIndex = 0;
            this.dTP_logTime.ValueChanged += new System.EventHandler(this.dTP_logTime_ValueChanged);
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
            this.crystalButton_Exit.Location = new System.Drawing.Point(524, 500);
            this.crystalButton_Exit.Name = "crystalButton_Exit";
            this.crystalButton_Exit.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Exit.TabIndex = 3;
            this.crystalButton_Exit.Text = "退出";
            this.crystalButton_Exit.Transparency = 50;
            this.crystalButton_Exit.UseVisualStyleBackColor = false;
            this.crystalButton_Exit.Click += new System.EventHandler(this.crystalButton_Exit_Click);
            // 
            // groupBox_CtrlInfo
            // 
            this.groupBox_CtrlInfo.Location = new System.Drawing.Point(12, 41);
            this.groupBox_CtrlInfo.Name = "groupBox_CtrlInfo";
            this.groupBox_CtrlInfo.Size = new System.Drawing.Size(587, 453);
            this.groupBox_CtrlInfo.TabIndex = 38;
            this.groupBox_CtrlInfo.TabStop = false;
            this.groupBox_CtrlInfo.Text = "日志信息";
            // 
            // groupBox_CtrlPowerDetailInfo
            // 
            this.groupBox_CtrlPowerDetailInfo.Controls.Add(this.dbfDataGridView_CtrlPowerDetailInfo);
            this.groupBox_CtrlPowerDetailInfo.Location = new System.Drawing.Point(3, 300);
            this.groupBox_CtrlPowerDetailInfo.Name = "groupBox_CtrlPowerDetailInfo";
            this.groupBox_CtrlPowerDetailInfo.Size = new System.Drawing.Size(575, 124);
            this.groupBox_CtrlPowerDetailInfo.TabIndex = 39;
            this.groupBox_CtrlPowerDetailInfo.TabStop = false;
            this.groupBox_CtrlPowerDetailInfo.Text = "控制电源详细信息";
            // 
            // dbfTableLayoutPanel_LogList
            // 
            this.dbfTableLayoutPanel_LogList.ColumnCount = 1;
            this.dbfTableLayoutPanel_LogList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbfTableLayoutPanel_LogList.Controls.Add(this.dbfDataGridView_CtrlInfo, 0, 0);
            this.dbfTableLayoutPanel_LogList.Controls.Add(this.groupBox_CtrlPowerDetailInfo, 0, 1);
            this.dbfTableLayoutPanel_LogList.Location = new System.Drawing.Point(12, 61);
            this.dbfTableLayoutPanel_LogList.Name = "dbfTableLayoutPanel_LogList";
            this.dbfTableLayoutPanel_LogList.RowCount = 2;
            this.dbfTableLayoutPanel_LogList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbfTableLayoutPanel_LogList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.dbfTableLayoutPanel_LogList.Size = new System.Drawing.Size(581, 427);
            this.dbfTableLayoutPanel_LogList.TabIndex = 40;
            // 
            // Frm_PreviewCtrlLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(616, 542);
            this.Controls.Add(this.dbfTableLayoutPanel_LogList);
            this.Controls.Add(this.groupBox_CtrlInfo);
            this.Controls.Add(this.crystalButton_Exit);
            this.Controls.Add(this.crystalButton_refresh);
            this.Controls.Add(this.crystalButton_deleLog);
            this.Controls.Add(this.label_logTime);
            this.Controls.Add(this.dTP_logTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_PreviewCtrlLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "监控控制日志的查看";
            this.Load += new System.EventHandler(this.Frm_PreviewCtrlLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_CtrlPowerDetailInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_CtrlInfo)).EndInit();
            this.groupBox_CtrlPowerDetailInfo.ResumeLayout(false);
            this.dbfTableLayoutPanel_LogList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dbfDataGridView_CtrlPowerDetailInfo;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dbfDataGridView_CtrlInfo;
        private Nova.Control.CrystalButton crystalButton_refresh;
        private Nova.Control.CrystalButton crystalButton_deleLog;
        private System.Windows.Forms.Label label_logTime;
        private System.Windows.Forms.DateTimePicker dTP_logTime;
        private Nova.Control.CrystalButton crystalButton_Exit;
        private System.Windows.Forms.GroupBox groupBox_CtrlInfo;
        private System.Windows.Forms.GroupBox groupBox_CtrlPowerDetailInfo;
        private Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel dbfTableLayoutPanel_LogList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CtrlInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CtrlResult;
    }
}
