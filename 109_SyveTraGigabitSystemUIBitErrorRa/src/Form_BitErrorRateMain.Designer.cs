namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    partial class Form_BitErrorRateMain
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_DevieceList = new System.Windows.Forms.GroupBox();
            this.treeView_DeviceList = new System.Windows.Forms.TreeView();
            this.checkBox_IsAutoDetect = new System.Windows.Forms.CheckBox();
            this.numericUpDown_AutoFreshInternal = new System.Windows.Forms.NumericUpDown();
            this.button_ManualFresh = new System.Windows.Forms.Button();
            this.label_TimeUnit = new System.Windows.Forms.Label();
            this.groupBox_FreshSetting = new System.Windows.Forms.GroupBox();
            this.button_Clear = new System.Windows.Forms.Button();
            this.groupBox_BitErrorInfo = new System.Windows.Forms.GroupBox();
            this.label_NotSupport = new System.Windows.Forms.Label();
            this.label_ReadDataError = new System.Windows.Forms.Label();
            this.label_ErrorBit = new System.Windows.Forms.Label();
            this.label_Normal = new System.Windows.Forms.Label();
            this.label_ImageReadDataErr = new System.Windows.Forms.Label();
            this.label_ImageNotSupport = new System.Windows.Forms.Label();
            this.label_ImageErrorBit = new System.Windows.Forms.Label();
            this.label_ImageNormal = new System.Windows.Forms.Label();
            this.dataGridView_BitErrorInfo = new System.Windows.Forms.DataGridView();
            this.Column_SenderAddString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_LocationScreen = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_ClearErrorBit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_DetectResult = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_PortAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ScannerAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DetectResultDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceAllScanner = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox_DevieceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoFreshInternal)).BeginInit();
            this.groupBox_FreshSetting.SuspendLayout();
            this.groupBox_BitErrorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BitErrorInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAllScanner)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_DevieceList
            // 
            this.groupBox_DevieceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_DevieceList.Controls.Add(this.treeView_DeviceList);
            this.groupBox_DevieceList.Location = new System.Drawing.Point(6, 7);
            this.groupBox_DevieceList.Name = "groupBox_DevieceList";
            this.groupBox_DevieceList.Size = new System.Drawing.Size(173, 476);
            this.groupBox_DevieceList.TabIndex = 3;
            this.groupBox_DevieceList.TabStop = false;
            this.groupBox_DevieceList.Text = "设备";
            // 
            // treeView_DeviceList
            // 
            this.treeView_DeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_DeviceList.HideSelection = false;
            this.treeView_DeviceList.Location = new System.Drawing.Point(3, 17);
            this.treeView_DeviceList.Name = "treeView_DeviceList";
            this.treeView_DeviceList.Size = new System.Drawing.Size(167, 456);
            this.treeView_DeviceList.TabIndex = 4;
            this.treeView_DeviceList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_DeviceList_NodeMouseClick);
            // 
            // checkBox_IsAutoDetect
            // 
            this.checkBox_IsAutoDetect.Location = new System.Drawing.Point(6, 12);
            this.checkBox_IsAutoDetect.Name = "checkBox_IsAutoDetect";
            this.checkBox_IsAutoDetect.Size = new System.Drawing.Size(112, 24);
            this.checkBox_IsAutoDetect.TabIndex = 4;
            this.checkBox_IsAutoDetect.Text = "自动刷新";
            this.checkBox_IsAutoDetect.UseVisualStyleBackColor = true;
            this.checkBox_IsAutoDetect.CheckedChanged += new System.EventHandler(this.checkBox_IsAutoDetect_CheckedChanged);
            // 
            // numericUpDown_AutoFreshInternal
            // 
            this.numericUpDown_AutoFreshInternal.Location = new System.Drawing.Point(124, 14);
            this.numericUpDown_AutoFreshInternal.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_AutoFreshInternal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_AutoFreshInternal.Name = "numericUpDown_AutoFreshInternal";
            this.numericUpDown_AutoFreshInternal.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_AutoFreshInternal.TabIndex = 5;
            this.numericUpDown_AutoFreshInternal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_AutoFreshInternal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button_ManualFresh
            // 
            this.button_ManualFresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ManualFresh.Location = new System.Drawing.Point(220, 13);
            this.button_ManualFresh.Name = "button_ManualFresh";
            this.button_ManualFresh.Size = new System.Drawing.Size(75, 23);
            this.button_ManualFresh.TabIndex = 6;
            this.button_ManualFresh.Text = "手动刷新";
            this.button_ManualFresh.UseVisualStyleBackColor = true;
            this.button_ManualFresh.Click += new System.EventHandler(this.button_ManualFresh_Click);
            // 
            // label_TimeUnit
            // 
            this.label_TimeUnit.Location = new System.Drawing.Point(177, 15);
            this.label_TimeUnit.Name = "label_TimeUnit";
            this.label_TimeUnit.Size = new System.Drawing.Size(37, 19);
            this.label_TimeUnit.TabIndex = 7;
            this.label_TimeUnit.Text = "Min";
            this.label_TimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_FreshSetting
            // 
            this.groupBox_FreshSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_FreshSetting.Controls.Add(this.button_Clear);
            this.groupBox_FreshSetting.Controls.Add(this.button_ManualFresh);
            this.groupBox_FreshSetting.Controls.Add(this.checkBox_IsAutoDetect);
            this.groupBox_FreshSetting.Controls.Add(this.numericUpDown_AutoFreshInternal);
            this.groupBox_FreshSetting.Controls.Add(this.label_TimeUnit);
            this.groupBox_FreshSetting.Location = new System.Drawing.Point(185, 7);
            this.groupBox_FreshSetting.Name = "groupBox_FreshSetting";
            this.groupBox_FreshSetting.Size = new System.Drawing.Size(861, 43);
            this.groupBox_FreshSetting.TabIndex = 11;
            this.groupBox_FreshSetting.TabStop = false;
            // 
            // button_Clear
            // 
            this.button_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Clear.Location = new System.Drawing.Point(759, 13);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(75, 23);
            this.button_Clear.TabIndex = 11;
            this.button_Clear.Text = "清零误码";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // groupBox_BitErrorInfo
            // 
            this.groupBox_BitErrorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_BitErrorInfo.Controls.Add(this.label_NotSupport);
            this.groupBox_BitErrorInfo.Controls.Add(this.label_ReadDataError);
            this.groupBox_BitErrorInfo.Controls.Add(this.label_ErrorBit);
            this.groupBox_BitErrorInfo.Controls.Add(this.label_Normal);
            this.groupBox_BitErrorInfo.Controls.Add(this.label_ImageReadDataErr);
            this.groupBox_BitErrorInfo.Controls.Add(this.label_ImageNotSupport);
            this.groupBox_BitErrorInfo.Controls.Add(this.label_ImageErrorBit);
            this.groupBox_BitErrorInfo.Controls.Add(this.label_ImageNormal);
            this.groupBox_BitErrorInfo.Controls.Add(this.dataGridView_BitErrorInfo);
            this.groupBox_BitErrorInfo.Location = new System.Drawing.Point(185, 52);
            this.groupBox_BitErrorInfo.Name = "groupBox_BitErrorInfo";
            this.groupBox_BitErrorInfo.Size = new System.Drawing.Size(865, 428);
            this.groupBox_BitErrorInfo.TabIndex = 13;
            this.groupBox_BitErrorInfo.TabStop = false;
            this.groupBox_BitErrorInfo.Text = "误码率信息";
            // 
            // label_NotSupport
            // 
            this.label_NotSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_NotSupport.Location = new System.Drawing.Point(680, 398);
            this.label_NotSupport.Name = "label_NotSupport";
            this.label_NotSupport.Size = new System.Drawing.Size(107, 23);
            this.label_NotSupport.TabIndex = 8;
            this.label_NotSupport.Text = "不支持误码检测";
            this.label_NotSupport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ReadDataError
            // 
            this.label_ReadDataError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ReadDataError.Location = new System.Drawing.Point(474, 398);
            this.label_ReadDataError.Name = "label_ReadDataError";
            this.label_ReadDataError.Size = new System.Drawing.Size(107, 23);
            this.label_ReadDataError.TabIndex = 7;
            this.label_ReadDataError.Text = "读取数据错误";
            this.label_ReadDataError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorBit
            // 
            this.label_ErrorBit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ErrorBit.Location = new System.Drawing.Point(277, 398);
            this.label_ErrorBit.Name = "label_ErrorBit";
            this.label_ErrorBit.Size = new System.Drawing.Size(107, 23);
            this.label_ErrorBit.TabIndex = 6;
            this.label_ErrorBit.Text = "存在误码";
            this.label_ErrorBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Normal
            // 
            this.label_Normal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Normal.Location = new System.Drawing.Point(94, 398);
            this.label_Normal.Name = "label_Normal";
            this.label_Normal.Size = new System.Drawing.Size(107, 23);
            this.label_Normal.TabIndex = 5;
            this.label_Normal.Text = "正常";
            this.label_Normal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ImageReadDataErr
            // 
            this.label_ImageReadDataErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ImageReadDataErr.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.UnKnown;
            this.label_ImageReadDataErr.Location = new System.Drawing.Point(443, 398);
            this.label_ImageReadDataErr.Name = "label_ImageReadDataErr";
            this.label_ImageReadDataErr.Size = new System.Drawing.Size(25, 23);
            this.label_ImageReadDataErr.TabIndex = 4;
            // 
            // label_ImageNotSupport
            // 
            this.label_ImageNotSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ImageNotSupport.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.NotSupport;
            this.label_ImageNotSupport.Location = new System.Drawing.Point(649, 398);
            this.label_ImageNotSupport.Name = "label_ImageNotSupport";
            this.label_ImageNotSupport.Size = new System.Drawing.Size(25, 23);
            this.label_ImageNotSupport.TabIndex = 3;
            // 
            // label_ImageErrorBit
            // 
            this.label_ImageErrorBit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ImageErrorBit.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.Error;
            this.label_ImageErrorBit.Location = new System.Drawing.Point(246, 398);
            this.label_ImageErrorBit.Name = "label_ImageErrorBit";
            this.label_ImageErrorBit.Size = new System.Drawing.Size(25, 23);
            this.label_ImageErrorBit.TabIndex = 2;
            // 
            // label_ImageNormal
            // 
            this.label_ImageNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ImageNormal.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.Normal;
            this.label_ImageNormal.Location = new System.Drawing.Point(63, 398);
            this.label_ImageNormal.Name = "label_ImageNormal";
            this.label_ImageNormal.Size = new System.Drawing.Size(25, 23);
            this.label_ImageNormal.TabIndex = 1;
            // 
            // dataGridView_BitErrorInfo
            // 
            this.dataGridView_BitErrorInfo.AllowUserToAddRows = false;
            this.dataGridView_BitErrorInfo.AllowUserToDeleteRows = false;
            this.dataGridView_BitErrorInfo.AllowUserToResizeColumns = false;
            this.dataGridView_BitErrorInfo.AllowUserToResizeRows = false;
            this.dataGridView_BitErrorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_BitErrorInfo.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_BitErrorInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_BitErrorInfo.ColumnHeadersHeight = 30;
            this.dataGridView_BitErrorInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_BitErrorInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DetectResult,
            this.Column_SenderAddString,
            this.Column_PortAddr,
            this.Column_ScannerAddr,
            this.Column_DetectResultDetail,
            this.Column_LocationScreen,
            this.Column_ClearErrorBit});
            this.dataGridView_BitErrorInfo.DataSource = this.bindingSourceAllScanner;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_BitErrorInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_BitErrorInfo.Location = new System.Drawing.Point(3, 18);
            this.dataGridView_BitErrorInfo.Name = "dataGridView_BitErrorInfo";
            this.dataGridView_BitErrorInfo.RowHeadersVisible = false;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_BitErrorInfo.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_BitErrorInfo.RowTemplate.Height = 23;
            this.dataGridView_BitErrorInfo.RowTemplate.ReadOnly = true;
            this.dataGridView_BitErrorInfo.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_BitErrorInfo.Size = new System.Drawing.Size(856, 377);
            this.dataGridView_BitErrorInfo.TabIndex = 0;
            this.dataGridView_BitErrorInfo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_BitErrorInfo_CellContentClick);
            // 
            // Column_SenderAddString
            // 
            this.Column_SenderAddString.DataPropertyName = "SenderAddString";
            this.Column_SenderAddString.HeaderText = "发送卡";
            this.Column_SenderAddString.Name = "Column_SenderAddString";
            this.Column_SenderAddString.ReadOnly = true;
            this.Column_SenderAddString.Width = 210;
            // 
            // Column_LocationScreen
            // 
            this.Column_LocationScreen.DataPropertyName = "LockScreenString";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = "打屏定位";
            this.Column_LocationScreen.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_LocationScreen.HeaderText = "打屏定位";
            this.Column_LocationScreen.Name = "Column_LocationScreen";
            this.Column_LocationScreen.ReadOnly = true;
            this.Column_LocationScreen.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_LocationScreen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column_LocationScreen.Text = "打屏定位";
            this.Column_LocationScreen.Width = 65;
            // 
            // Column_ClearErrorBit
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ClearErrorBit.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_ClearErrorBit.HeaderText = "清零误码";
            this.Column_ClearErrorBit.Name = "Column_ClearErrorBit";
            this.Column_ClearErrorBit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_ClearErrorBit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column_ClearErrorBit.Text = "清零误码";
            this.Column_ClearErrorBit.UseColumnTextForButtonValue = true;
            this.Column_ClearErrorBit.Width = 65;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "DetectResultType";
            this.dataGridViewImageColumn1.HeaderText = "检测结果";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.DataPropertyName = "DetectResultType";
            this.dataGridViewImageColumn2.HeaderText = "检测结果";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 50;
            // 
            // Column_DetectResult
            // 
            this.Column_DetectResult.DataPropertyName = "BitmapState";
            this.Column_DetectResult.HeaderText = "检测状态";
            this.Column_DetectResult.Name = "Column_DetectResult";
            this.Column_DetectResult.ReadOnly = true;
            this.Column_DetectResult.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_DetectResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column_DetectResult.Width = 65;
            // 
            // Column_PortAddr
            // 
            this.Column_PortAddr.DataPropertyName = "PortString";
            this.Column_PortAddr.HeaderText = "网口地址";
            this.Column_PortAddr.Name = "Column_PortAddr";
            this.Column_PortAddr.ReadOnly = true;
            this.Column_PortAddr.Width = 65;
            // 
            // Column_ScannerAddr
            // 
            this.Column_ScannerAddr.DataPropertyName = "ScannerString";
            this.Column_ScannerAddr.HeaderText = "接收卡地址";
            this.Column_ScannerAddr.Name = "Column_ScannerAddr";
            this.Column_ScannerAddr.ReadOnly = true;
            this.Column_ScannerAddr.Width = 80;
            // 
            // Column_DetectResultDetail
            // 
            this.Column_DetectResultDetail.DataPropertyName = "ErrorBitNumString";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Green;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_DetectResultDetail.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column_DetectResultDetail.HeaderText = "误码详情";
            this.Column_DetectResultDetail.Name = "Column_DetectResultDetail";
            this.Column_DetectResultDetail.ReadOnly = true;
            this.Column_DetectResultDetail.Width = 300;
            // 
            // bindingSourceAllScanner
            // 
            this.bindingSourceAllScanner.DataSource = typeof(SyveTra.GigabitSystem.UI.BitErrorRateDetection.ScanbdBitErrorInfo);
            // 
            // Form_BitErrorRateMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1055, 487);
            this.Controls.Add(this.groupBox_BitErrorInfo);
            this.Controls.Add(this.groupBox_FreshSetting);
            this.Controls.Add(this.groupBox_DevieceList);
            this.MaximizeBox = false;
            this.Name = "Form_BitErrorRateMain";
            this.ShowIcon = false;
            this.Text = "误码率检测";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_BitErrorRateMain_FormClosing);
            this.Load += new System.EventHandler(this.Form_BitErrorRateMain_Load);
            this.groupBox_DevieceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoFreshInternal)).EndInit();
            this.groupBox_FreshSetting.ResumeLayout(false);
            this.groupBox_BitErrorInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BitErrorInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAllScanner)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_DevieceList;
        private System.Windows.Forms.TreeView treeView_DeviceList;
        private System.Windows.Forms.CheckBox checkBox_IsAutoDetect;
        private System.Windows.Forms.NumericUpDown numericUpDown_AutoFreshInternal;
        private System.Windows.Forms.Button button_ManualFresh;
        private System.Windows.Forms.Label label_TimeUnit;
        private System.Windows.Forms.GroupBox groupBox_FreshSetting;
        private System.Windows.Forms.GroupBox groupBox_BitErrorInfo;
        private System.Windows.Forms.DataGridView dataGridView_BitErrorInfo;
        private System.Windows.Forms.Label label_ImageNotSupport;
        private System.Windows.Forms.Label label_ImageErrorBit;
        private System.Windows.Forms.Label label_ImageNormal;
        private System.Windows.Forms.Label label_NotSupport;
        private System.Windows.Forms.Label label_ReadDataError;
        private System.Windows.Forms.Label label_ErrorBit;
        private System.Windows.Forms.Label label_Normal;
        private System.Windows.Forms.BindingSource bindingSourceAllScanner;
        private System.Windows.Forms.DataGridViewImageColumn Column_DetectResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_SenderAddString;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PortAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ScannerAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DetectResultDetail;
        private System.Windows.Forms.DataGridViewButtonColumn Column_LocationScreen;
        private System.Windows.Forms.DataGridViewButtonColumn Column_ClearErrorBit;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Label label_ImageReadDataErr;
    }
}
