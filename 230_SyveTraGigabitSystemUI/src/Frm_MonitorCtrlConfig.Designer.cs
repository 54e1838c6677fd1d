namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_MonitorCtrlConfig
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
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.dbfPanel_CtrlInfoList = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.linkLabel_ConfigCtrlInfo = new System.Windows.Forms.LinkLabel();
            this.seperatePanel_CtrlInfoList = new Nova.Control.Panel.SeperatePanel();
            this.seperatePanel_LogValidDays = new Nova.Control.Panel.SeperatePanel();
            this.label_day = new System.Windows.Forms.Label();
            this.dbfDataGridView_CtrlInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CtrlInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DisplayIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_EmailNotify = new DataGridViewImageLinkLabelColumn();
            this.Column_Modify = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_Remove = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_PowerDetailInfo = new System.Windows.Forms.DataGridViewLinkColumn();
            this.numericUpDown_SaveLogDays = new System.Windows.Forms.NumericUpDown();
            this.button_Add = new System.Windows.Forms.Button();
            this.checkBox_EnableCtrl = new System.Windows.Forms.CheckBox();
            this.dataGridViewImageLinkLabelColumn1 = new DataGridViewImageLinkLabelColumn();
            this.dataGridViewLinkColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dbfPanel_CtrlInfoList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_CtrlInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SaveLogDays)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(606, 377);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Cancel.TabIndex = 3;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(505, 377);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_OK.TabIndex = 2;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // dbfPanel_CtrlInfoList
            // 
            this.dbfPanel_CtrlInfoList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbfPanel_CtrlInfoList.Controls.Add(this.linkLabel_ConfigCtrlInfo);
            this.dbfPanel_CtrlInfoList.Controls.Add(this.seperatePanel_CtrlInfoList);
            this.dbfPanel_CtrlInfoList.Controls.Add(this.seperatePanel_LogValidDays);
            this.dbfPanel_CtrlInfoList.Controls.Add(this.label_day);
            this.dbfPanel_CtrlInfoList.Controls.Add(this.dbfDataGridView_CtrlInfo);
            this.dbfPanel_CtrlInfoList.Controls.Add(this.numericUpDown_SaveLogDays);
            this.dbfPanel_CtrlInfoList.Controls.Add(this.button_Add);
            this.dbfPanel_CtrlInfoList.Location = new System.Drawing.Point(20, 36);
            this.dbfPanel_CtrlInfoList.Name = "dbfPanel_CtrlInfoList";
            this.dbfPanel_CtrlInfoList.Size = new System.Drawing.Size(673, 332);
            this.dbfPanel_CtrlInfoList.TabIndex = 1;
            // 
            // linkLabel_ConfigCtrlInfo
            // 
            this.linkLabel_ConfigCtrlInfo.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_ConfigCtrlInfo.Location = new System.Drawing.Point(118, 131);
            this.linkLabel_ConfigCtrlInfo.Name = "linkLabel_ConfigCtrlInfo";
            this.linkLabel_ConfigCtrlInfo.Size = new System.Drawing.Size(463, 25);
            this.linkLabel_ConfigCtrlInfo.TabIndex = 0;
            this.linkLabel_ConfigCtrlInfo.TabStop = true;
            this.linkLabel_ConfigCtrlInfo.Text = "无控制信息，点击此处进行配置!";
            this.linkLabel_ConfigCtrlInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel_ConfigCtrlInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ConfigCtrlInfo_LinkClicked);
            // 
            // seperatePanel_CtrlInfoList
            // 
            this.seperatePanel_CtrlInfoList.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_CtrlInfoList.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_CtrlInfoList.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_CtrlInfoList.Location = new System.Drawing.Point(2, 3);
            this.seperatePanel_CtrlInfoList.Name = "seperatePanel_CtrlInfoList";
            this.seperatePanel_CtrlInfoList.SeperateLineHeight = 2;
            this.seperatePanel_CtrlInfoList.Size = new System.Drawing.Size(670, 19);
            this.seperatePanel_CtrlInfoList.TabIndex = 19;
            this.seperatePanel_CtrlInfoList.Text = "控制信息列表";
            // 
            // seperatePanel_LogValidDays
            // 
            this.seperatePanel_LogValidDays.ColorGradualType = default(Nova.Control.Panel.GradualColorPanel.GradualType);
            this.seperatePanel_LogValidDays.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_LogValidDays.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_LogValidDays.Location = new System.Drawing.Point(1, 274);
            this.seperatePanel_LogValidDays.Name = "seperatePanel_LogValidDays";
            this.seperatePanel_LogValidDays.SeperateLineHeight = 2;
            this.seperatePanel_LogValidDays.Size = new System.Drawing.Size(668, 19);
            this.seperatePanel_LogValidDays.TabIndex = 18;
            this.seperatePanel_LogValidDays.Text = "日志有效天数";
            // 
            // label_day
            // 
            this.label_day.AutoSize = true;
            this.label_day.Location = new System.Drawing.Point(177, 302);
            this.label_day.Name = "label_day";
            this.label_day.Size = new System.Drawing.Size(17, 12);
            this.label_day.TabIndex = 17;
            this.label_day.Text = "天";
            // 
            // dbfDataGridView_CtrlInfo
            // 
            this.dbfDataGridView_CtrlInfo.AllowUserToAddRows = false;
            this.dbfDataGridView_CtrlInfo.AllowUserToDeleteRows = false;
            this.dbfDataGridView_CtrlInfo.AllowUserToResizeColumns = false;
            this.dbfDataGridView_CtrlInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.dbfDataGridView_CtrlInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dbfDataGridView_CtrlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbfDataGridView_CtrlInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dbfDataGridView_CtrlInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dbfDataGridView_CtrlInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbfDataGridView_CtrlInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Number,
            this.Column_CtrlInfo,
            this.Column_DisplayIndex,
            this.Column_EmailNotify,
            this.Column_Modify,
            this.Column_Remove,
            this.Column_PowerDetailInfo});
            this.dbfDataGridView_CtrlInfo.EnableHeadersVisualStyles = false;
            this.dbfDataGridView_CtrlInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(200)))), ((int)(((byte)(230)))));
            this.dbfDataGridView_CtrlInfo.Location = new System.Drawing.Point(25, 27);
            this.dbfDataGridView_CtrlInfo.MultiSelect = false;
            this.dbfDataGridView_CtrlInfo.Name = "dbfDataGridView_CtrlInfo";
            this.dbfDataGridView_CtrlInfo.ReadOnly = true;
            this.dbfDataGridView_CtrlInfo.RowHeadersVisible = false;
            this.dbfDataGridView_CtrlInfo.RowTemplate.Height = 23;
            this.dbfDataGridView_CtrlInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbfDataGridView_CtrlInfo.Size = new System.Drawing.Size(617, 243);
            this.dbfDataGridView_CtrlInfo.TabIndex = 2;
            this.dbfDataGridView_CtrlInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbfDataGridView_CtrlInfo_CellClick);
            // 
            // Column_Number
            // 
            this.Column_Number.HeaderText = "";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.ReadOnly = true;
            this.Column_Number.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Number.Width = 20;
            // 
            // Column_CtrlInfo
            // 
            this.Column_CtrlInfo.HeaderText = "内容";
            this.Column_CtrlInfo.Name = "Column_CtrlInfo";
            this.Column_CtrlInfo.ReadOnly = true;
            this.Column_CtrlInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_CtrlInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_CtrlInfo.Width = 331;
            // 
            // Column_DisplayIndex
            // 
            this.Column_DisplayIndex.HeaderText = "显示屏序号";
            this.Column_DisplayIndex.Name = "Column_DisplayIndex";
            this.Column_DisplayIndex.ReadOnly = true;
            this.Column_DisplayIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DisplayIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_DisplayIndex.Width = 75;
            // 
            // Column_EmailNotify
            // 
            this.Column_EmailNotify.HeaderText = "通知";
            this.Column_EmailNotify.Name = "Column_EmailNotify";
            this.Column_EmailNotify.ReadOnly = true;
            this.Column_EmailNotify.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_EmailNotify.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column_EmailNotify.Width = 53;
            // 
            // Column_Modify
            // 
            this.Column_Modify.HeaderText = "修改";
            this.Column_Modify.Name = "Column_Modify";
            this.Column_Modify.ReadOnly = true;
            this.Column_Modify.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Modify.Width = 40;
            // 
            // Column_Remove
            // 
            this.Column_Remove.HeaderText = "删除";
            this.Column_Remove.Name = "Column_Remove";
            this.Column_Remove.ReadOnly = true;
            this.Column_Remove.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Remove.Width = 40;
            // 
            // Column_PowerDetailInfo
            // 
            this.Column_PowerDetailInfo.HeaderText = "详细信息";
            this.Column_PowerDetailInfo.Name = "Column_PowerDetailInfo";
            this.Column_PowerDetailInfo.ReadOnly = true;
            this.Column_PowerDetailInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_PowerDetailInfo.Width = 55;
            // 
            // numericUpDown_SaveLogDays
            // 
            this.numericUpDown_SaveLogDays.Location = new System.Drawing.Point(25, 297);
            this.numericUpDown_SaveLogDays.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_SaveLogDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SaveLogDays.Name = "numericUpDown_SaveLogDays";
            this.numericUpDown_SaveLogDays.Size = new System.Drawing.Size(149, 21);
            this.numericUpDown_SaveLogDays.TabIndex = 1;
            this.numericUpDown_SaveLogDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.BackgroundImage = SyveTra.GigabitSystem.UI.Properties.Resources.Add;
            this.button_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Add.Location = new System.Drawing.Point(643, 25);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(31, 31);
            this.button_Add.TabIndex = 2;
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // checkBox_EnableCtrl
            // 
            this.checkBox_EnableCtrl.AutoSize = true;
            this.checkBox_EnableCtrl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_EnableCtrl.Location = new System.Drawing.Point(20, 12);
            this.checkBox_EnableCtrl.Name = "checkBox_EnableCtrl";
            this.checkBox_EnableCtrl.Size = new System.Drawing.Size(102, 16);
            this.checkBox_EnableCtrl.TabIndex = 0;
            this.checkBox_EnableCtrl.Text = "启用监控控制";
            this.checkBox_EnableCtrl.UseVisualStyleBackColor = true;
            this.checkBox_EnableCtrl.CheckedChanged += new System.EventHandler(this.checkBox_EnableCtrl_CheckedChanged);
            // 
            // dataGridViewImageLinkLabelColumn1
            // 
            this.dataGridViewImageLinkLabelColumn1.HeaderText = "通知";
            this.dataGridViewImageLinkLabelColumn1.Name = "dataGridViewImageLinkLabelColumn1";
            this.dataGridViewImageLinkLabelColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageLinkLabelColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageLinkLabelColumn1.Width = 50;
            // 
            // dataGridViewLinkColumn1
            // 
            this.dataGridViewLinkColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewLinkColumn1.HeaderText = "详细信息";
            this.dataGridViewLinkColumn1.Name = "dataGridViewLinkColumn1";
            this.dataGridViewLinkColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Frm_MonitorCtrlConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(709, 426);
            this.Controls.Add(this.checkBox_EnableCtrl);
            this.Controls.Add(this.dbfPanel_CtrlInfoList);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_MonitorCtrlConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配置监控控制信息";
            this.Load += new System.EventHandler(this.Frm_MonitorCtrlConfig_Load);
            this.dbfPanel_CtrlInfoList.ResumeLayout(false);
            this.dbfPanel_CtrlInfoList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbfDataGridView_CtrlInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SaveLogDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_OK;
        private System.Windows.Forms.Button button_Add;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_CtrlInfoList;
        private System.Windows.Forms.Label label_day;
        private System.Windows.Forms.NumericUpDown numericUpDown_SaveLogDays;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn1;
        private Nova.Control.Panel.SeperatePanel seperatePanel_LogValidDays;
        private Nova.Control.Panel.SeperatePanel seperatePanel_CtrlInfoList;
        private System.Windows.Forms.CheckBox checkBox_EnableCtrl;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dbfDataGridView_CtrlInfo;
        private System.Windows.Forms.LinkLabel linkLabel_ConfigCtrlInfo;
        private DataGridViewImageLinkLabelColumn dataGridViewImageLinkLabelColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CtrlInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DisplayIndex;
        private DataGridViewImageLinkLabelColumn Column_EmailNotify;
        private System.Windows.Forms.DataGridViewImageColumn Column_Modify;
        private System.Windows.Forms.DataGridViewImageColumn Column_Remove;
        private System.Windows.Forms.DataGridViewLinkColumn Column_PowerDetailInfo;
    }
}
