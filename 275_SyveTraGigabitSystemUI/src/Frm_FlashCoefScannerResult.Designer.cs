namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_FlashCoefScannerResult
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
            this.components = new System.ComponentModel.Container();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLuminance = new System.Windows.Forms.TabPage();
            this.dataGridViewLuminance = new System.Windows.Forms.DataGridView();
            this.senderIndexDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portIndexDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scannerIndexDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startXDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startYDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.presenceDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveIntegrityDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsLuminance = new System.Windows.Forms.BindingSource(this.components);
            this.tabPageFullGray1 = new System.Windows.Forms.TabPage();
            this.dataGridViewFullGray1 = new System.Windows.Forms.DataGridView();
            this.senderIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scannerIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startXDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startYDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.presenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveIntegrityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsFullGray1 = new System.Windows.Forms.BindingSource(this.components);
            this.tabPageFullGray2 = new System.Windows.Forms.TabPage();
            this.dataGridViewFullGray2 = new System.Windows.Forms.DataGridView();
            this.senderIndexDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portIndexDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scannerIndexDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startXDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startYDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.presenceDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveIntegrityDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsFullGray2 = new System.Windows.Forms.BindingSource(this.components);
            this.tabPageLowGray = new System.Windows.Forms.TabPage();
            this.dataGridViewLowGray = new System.Windows.Forms.DataGridView();
            this.senderIndexDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portIndexDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scannerIndexDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startXDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startYDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.presenceDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveIntegrityDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsLowGray = new System.Windows.Forms.BindingSource(this.components);
            this.checkBox_CheckCoefOk = new System.Windows.Forms.CheckBox();
            this.tabControlMain.SuspendLayout();
            this.tabPageLuminance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLuminance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLuminance)).BeginInit();
            this.tabPageFullGray1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFullGray1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFullGray1)).BeginInit();
            this.tabPageFullGray2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFullGray2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFullGray2)).BeginInit();
            this.tabPageLowGray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLowGray)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.tabPageLuminance);
            this.tabControlMain.Controls.Add(this.tabPageFullGray1);
            this.tabControlMain.Controls.Add(this.tabPageFullGray2);
            this.tabControlMain.Controls.Add(this.tabPageLowGray);
            this.tabControlMain.Location = new System.Drawing.Point(12, 40);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1011, 313);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageLuminance
            // 
            this.tabPageLuminance.Controls.Add(this.dataGridViewLuminance);
            this.tabPageLuminance.Location = new System.Drawing.Point(4, 22);
            this.tabPageLuminance.Name = "tabPageLuminance";
            this.tabPageLuminance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLuminance.Size = new System.Drawing.Size(1003, 287);
            this.tabPageLuminance.TabIndex = 0;
            this.tabPageLuminance.Text = "亮色度系数";
            this.tabPageLuminance.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLuminance
            // 
            this.dataGridViewLuminance.AllowUserToAddRows = false;
            this.dataGridViewLuminance.AllowUserToDeleteRows = false;
            this.dataGridViewLuminance.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLuminance.AutoGenerateColumns = false;
            this.dataGridViewLuminance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLuminance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.senderIndexDataGridViewTextBoxColumn3,
            this.portIndexDataGridViewTextBoxColumn3,
            this.scannerIndexDataGridViewTextBoxColumn3,
            this.startXDataGridViewTextBoxColumn3,
            this.startYDataGridViewTextBoxColumn3,
            this.widthDataGridViewTextBoxColumn3,
            this.heightDataGridViewTextBoxColumn3,
            this.categoryDataGridViewTextBoxColumn3,
            this.presenceDataGridViewTextBoxColumn3,
            this.saveIntegrityDataGridViewTextBoxColumn3});
            this.dataGridViewLuminance.DataSource = this.bsLuminance;
            this.dataGridViewLuminance.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLuminance.Name = "dataGridViewLuminance";
            this.dataGridViewLuminance.ReadOnly = true;
            this.dataGridViewLuminance.RowHeadersVisible = false;
            this.dataGridViewLuminance.RowTemplate.Height = 23;
            this.dataGridViewLuminance.Size = new System.Drawing.Size(1003, 287);
            this.dataGridViewLuminance.TabIndex = 0;
            // 
            // senderIndexDataGridViewTextBoxColumn3
            // 
            this.senderIndexDataGridViewTextBoxColumn3.DataPropertyName = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn3.HeaderText = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn3.Name = "senderIndexDataGridViewTextBoxColumn3";
            this.senderIndexDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // portIndexDataGridViewTextBoxColumn3
            // 
            this.portIndexDataGridViewTextBoxColumn3.DataPropertyName = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn3.HeaderText = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn3.Name = "portIndexDataGridViewTextBoxColumn3";
            this.portIndexDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // scannerIndexDataGridViewTextBoxColumn3
            // 
            this.scannerIndexDataGridViewTextBoxColumn3.DataPropertyName = "ScannerIndex";
            this.scannerIndexDataGridViewTextBoxColumn3.HeaderText = "ScannerIndex";
            this.scannerIndexDataGridViewTextBoxColumn3.Name = "scannerIndexDataGridViewTextBoxColumn3";
            this.scannerIndexDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // startXDataGridViewTextBoxColumn3
            // 
            this.startXDataGridViewTextBoxColumn3.DataPropertyName = "StartX";
            this.startXDataGridViewTextBoxColumn3.HeaderText = "StartX";
            this.startXDataGridViewTextBoxColumn3.Name = "startXDataGridViewTextBoxColumn3";
            this.startXDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // startYDataGridViewTextBoxColumn3
            // 
            this.startYDataGridViewTextBoxColumn3.DataPropertyName = "StartY";
            this.startYDataGridViewTextBoxColumn3.HeaderText = "StartY";
            this.startYDataGridViewTextBoxColumn3.Name = "startYDataGridViewTextBoxColumn3";
            this.startYDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // widthDataGridViewTextBoxColumn3
            // 
            this.widthDataGridViewTextBoxColumn3.DataPropertyName = "Width";
            this.widthDataGridViewTextBoxColumn3.HeaderText = "Width";
            this.widthDataGridViewTextBoxColumn3.Name = "widthDataGridViewTextBoxColumn3";
            this.widthDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // heightDataGridViewTextBoxColumn3
            // 
            this.heightDataGridViewTextBoxColumn3.DataPropertyName = "Height";
            this.heightDataGridViewTextBoxColumn3.HeaderText = "Height";
            this.heightDataGridViewTextBoxColumn3.Name = "heightDataGridViewTextBoxColumn3";
            this.heightDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // categoryDataGridViewTextBoxColumn3
            // 
            this.categoryDataGridViewTextBoxColumn3.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn3.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn3.Name = "categoryDataGridViewTextBoxColumn3";
            this.categoryDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // presenceDataGridViewTextBoxColumn3
            // 
            this.presenceDataGridViewTextBoxColumn3.DataPropertyName = "Presence";
            this.presenceDataGridViewTextBoxColumn3.HeaderText = "Presence";
            this.presenceDataGridViewTextBoxColumn3.Name = "presenceDataGridViewTextBoxColumn3";
            this.presenceDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // saveIntegrityDataGridViewTextBoxColumn3
            // 
            this.saveIntegrityDataGridViewTextBoxColumn3.DataPropertyName = "SaveIntegrity";
            this.saveIntegrityDataGridViewTextBoxColumn3.HeaderText = "SaveIntegrity";
            this.saveIntegrityDataGridViewTextBoxColumn3.Name = "saveIntegrityDataGridViewTextBoxColumn3";
            this.saveIntegrityDataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // bsLuminance
            // 
            this.bsLuminance.DataSource = typeof(SyveTra.GigabitSystem.UI.FlashCoefScanner.FlashCoefScannerRow);
            // 
            // tabPageFullGray1
            // 
            this.tabPageFullGray1.Controls.Add(this.dataGridViewFullGray1);
            this.tabPageFullGray1.Location = new System.Drawing.Point(4, 22);
            this.tabPageFullGray1.Name = "tabPageFullGray1";
            this.tabPageFullGray1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFullGray1.Size = new System.Drawing.Size(1003, 287);
            this.tabPageFullGray1.TabIndex = 1;
            this.tabPageFullGray1.Text = "全灰阶1.0系数";
            this.tabPageFullGray1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewFullGray1
            // 
            this.dataGridViewFullGray1.AllowUserToAddRows = false;
            this.dataGridViewFullGray1.AllowUserToDeleteRows = false;
            this.dataGridViewFullGray1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFullGray1.AutoGenerateColumns = false;
            this.dataGridViewFullGray1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFullGray1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.senderIndexDataGridViewTextBoxColumn,
            this.portIndexDataGridViewTextBoxColumn,
            this.scannerIndexDataGridViewTextBoxColumn,
            this.startXDataGridViewTextBoxColumn,
            this.startYDataGridViewTextBoxColumn,
            this.widthDataGridViewTextBoxColumn,
            this.heightDataGridViewTextBoxColumn,
            this.categoryDataGridViewTextBoxColumn,
            this.presenceDataGridViewTextBoxColumn,
            this.saveIntegrityDataGridViewTextBoxColumn});
            this.dataGridViewFullGray1.DataSource = this.bsFullGray1;
            this.dataGridViewFullGray1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFullGray1.Name = "dataGridViewFullGray1";
            this.dataGridViewFullGray1.ReadOnly = true;
            this.dataGridViewFullGray1.RowHeadersVisible = false;
            this.dataGridViewFullGray1.RowTemplate.Height = 23;
            this.dataGridViewFullGray1.Size = new System.Drawing.Size(1003, 287);
            this.dataGridViewFullGray1.TabIndex = 0;
            // 
            // senderIndexDataGridViewTextBoxColumn
            // 
            this.senderIndexDataGridViewTextBoxColumn.DataPropertyName = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn.HeaderText = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn.Name = "senderIndexDataGridViewTextBoxColumn";
            this.senderIndexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // portIndexDataGridViewTextBoxColumn
            // 
            this.portIndexDataGridViewTextBoxColumn.DataPropertyName = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn.HeaderText = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn.Name = "portIndexDataGridViewTextBoxColumn";
            this.portIndexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // scannerIndexDataGridViewTextBoxColumn
            // 
            this.scannerIndexDataGridViewTextBoxColumn.DataPropertyName = "ScannerIndex";
            this.scannerIndexDataGridViewTextBoxColumn.HeaderText = "ScannerIndex";
            this.scannerIndexDataGridViewTextBoxColumn.Name = "scannerIndexDataGridViewTextBoxColumn";
            this.scannerIndexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // startXDataGridViewTextBoxColumn
            // 
            this.startXDataGridViewTextBoxColumn.DataPropertyName = "StartX";
            this.startXDataGridViewTextBoxColumn.HeaderText = "StartX";
            this.startXDataGridViewTextBoxColumn.Name = "startXDataGridViewTextBoxColumn";
            this.startXDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // startYDataGridViewTextBoxColumn
            // 
            this.startYDataGridViewTextBoxColumn.DataPropertyName = "StartY";
            this.startYDataGridViewTextBoxColumn.HeaderText = "StartY";
            this.startYDataGridViewTextBoxColumn.Name = "startYDataGridViewTextBoxColumn";
            this.startYDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // widthDataGridViewTextBoxColumn
            // 
            this.widthDataGridViewTextBoxColumn.DataPropertyName = "Width";
            this.widthDataGridViewTextBoxColumn.HeaderText = "Width";
            this.widthDataGridViewTextBoxColumn.Name = "widthDataGridViewTextBoxColumn";
            this.widthDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // heightDataGridViewTextBoxColumn
            // 
            this.heightDataGridViewTextBoxColumn.DataPropertyName = "Height";
            this.heightDataGridViewTextBoxColumn.HeaderText = "Height";
            this.heightDataGridViewTextBoxColumn.Name = "heightDataGridViewTextBoxColumn";
            this.heightDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // categoryDataGridViewTextBoxColumn
            // 
            this.categoryDataGridViewTextBoxColumn.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
            this.categoryDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // presenceDataGridViewTextBoxColumn
            // 
            this.presenceDataGridViewTextBoxColumn.DataPropertyName = "Presence";
            this.presenceDataGridViewTextBoxColumn.HeaderText = "Presence";
            this.presenceDataGridViewTextBoxColumn.Name = "presenceDataGridViewTextBoxColumn";
            this.presenceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // saveIntegrityDataGridViewTextBoxColumn
            // 
            this.saveIntegrityDataGridViewTextBoxColumn.DataPropertyName = "SaveIntegrity";
            this.saveIntegrityDataGridViewTextBoxColumn.HeaderText = "SaveIntegrity";
            this.saveIntegrityDataGridViewTextBoxColumn.Name = "saveIntegrityDataGridViewTextBoxColumn";
            this.saveIntegrityDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsFullGray1
            // 
            this.bsFullGray1.DataSource = typeof(SyveTra.GigabitSystem.UI.FlashCoefScanner.FlashCoefScannerRow);
            // 
            // tabPageFullGray2
            // 
            this.tabPageFullGray2.Controls.Add(this.dataGridViewFullGray2);
            this.tabPageFullGray2.Location = new System.Drawing.Point(4, 22);
            this.tabPageFullGray2.Name = "tabPageFullGray2";
            this.tabPageFullGray2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFullGray2.Size = new System.Drawing.Size(1003, 287);
            this.tabPageFullGray2.TabIndex = 2;
            this.tabPageFullGray2.Text = "全灰阶2.0系数";
            this.tabPageFullGray2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewFullGray2
            // 
            this.dataGridViewFullGray2.AllowUserToAddRows = false;
            this.dataGridViewFullGray2.AllowUserToDeleteRows = false;
            this.dataGridViewFullGray2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFullGray2.AutoGenerateColumns = false;
            this.dataGridViewFullGray2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFullGray2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.senderIndexDataGridViewTextBoxColumn1,
            this.portIndexDataGridViewTextBoxColumn1,
            this.scannerIndexDataGridViewTextBoxColumn1,
            this.startXDataGridViewTextBoxColumn1,
            this.startYDataGridViewTextBoxColumn1,
            this.widthDataGridViewTextBoxColumn1,
            this.heightDataGridViewTextBoxColumn1,
            this.categoryDataGridViewTextBoxColumn1,
            this.presenceDataGridViewTextBoxColumn1,
            this.saveIntegrityDataGridViewTextBoxColumn1});
            this.dataGridViewFullGray2.DataSource = this.bsFullGray2;
            this.dataGridViewFullGray2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFullGray2.Name = "dataGridViewFullGray2";
            this.dataGridViewFullGray2.ReadOnly = true;
            this.dataGridViewFullGray2.RowHeadersVisible = false;
            this.dataGridViewFullGray2.RowTemplate.Height = 23;
            this.dataGridViewFullGray2.Size = new System.Drawing.Size(1003, 287);
            this.dataGridViewFullGray2.TabIndex = 0;
            // 
            // senderIndexDataGridViewTextBoxColumn1
            // 
            this.senderIndexDataGridViewTextBoxColumn1.DataPropertyName = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn1.HeaderText = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn1.Name = "senderIndexDataGridViewTextBoxColumn1";
            this.senderIndexDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // portIndexDataGridViewTextBoxColumn1
            // 
            this.portIndexDataGridViewTextBoxColumn1.DataPropertyName = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn1.HeaderText = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn1.Name = "portIndexDataGridViewTextBoxColumn1";
            this.portIndexDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // scannerIndexDataGridViewTextBoxColumn1
            // 
            this.scannerIndexDataGridViewTextBoxColumn1.DataPropertyName = "ScannerIndex";
            this.scannerIndexDataGridViewTextBoxColumn1.HeaderText = "ScannerIndex";
            this.scannerIndexDataGridViewTextBoxColumn1.Name = "scannerIndexDataGridViewTextBoxColumn1";
            this.scannerIndexDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // startXDataGridViewTextBoxColumn1
            // 
            this.startXDataGridViewTextBoxColumn1.DataPropertyName = "StartX";
            this.startXDataGridViewTextBoxColumn1.HeaderText = "StartX";
            this.startXDataGridViewTextBoxColumn1.Name = "startXDataGridViewTextBoxColumn1";
            this.startXDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // startYDataGridViewTextBoxColumn1
            // 
            this.startYDataGridViewTextBoxColumn1.DataPropertyName = "StartY";
            this.startYDataGridViewTextBoxColumn1.HeaderText = "StartY";
            this.startYDataGridViewTextBoxColumn1.Name = "startYDataGridViewTextBoxColumn1";
            this.startYDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // widthDataGridViewTextBoxColumn1
            // 
            this.widthDataGridViewTextBoxColumn1.DataPropertyName = "Width";
            this.widthDataGridViewTextBoxColumn1.HeaderText = "Width";
            this.widthDataGridViewTextBoxColumn1.Name = "widthDataGridViewTextBoxColumn1";
            this.widthDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // heightDataGridViewTextBoxColumn1
            // 
            this.heightDataGridViewTextBoxColumn1.DataPropertyName = "Height";
            this.heightDataGridViewTextBoxColumn1.HeaderText = "Height";
            this.heightDataGridViewTextBoxColumn1.Name = "heightDataGridViewTextBoxColumn1";
            this.heightDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // categoryDataGridViewTextBoxColumn1
            // 
            this.categoryDataGridViewTextBoxColumn1.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn1.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn1.Name = "categoryDataGridViewTextBoxColumn1";
            this.categoryDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // presenceDataGridViewTextBoxColumn1
            // 
            this.presenceDataGridViewTextBoxColumn1.DataPropertyName = "Presence";
            this.presenceDataGridViewTextBoxColumn1.HeaderText = "Presence";
            this.presenceDataGridViewTextBoxColumn1.Name = "presenceDataGridViewTextBoxColumn1";
            this.presenceDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // saveIntegrityDataGridViewTextBoxColumn1
            // 
            this.saveIntegrityDataGridViewTextBoxColumn1.DataPropertyName = "SaveIntegrity";
            this.saveIntegrityDataGridViewTextBoxColumn1.HeaderText = "SaveIntegrity";
            this.saveIntegrityDataGridViewTextBoxColumn1.Name = "saveIntegrityDataGridViewTextBoxColumn1";
            this.saveIntegrityDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bsFullGray2
            // 
            this.bsFullGray2.DataSource = typeof(SyveTra.GigabitSystem.UI.FlashCoefScanner.FlashCoefScannerRow);
            // 
            // tabPageLowGray
            // 
            this.tabPageLowGray.Controls.Add(this.dataGridViewLowGray);
            this.tabPageLowGray.Location = new System.Drawing.Point(4, 22);
            this.tabPageLowGray.Name = "tabPageLowGray";
            this.tabPageLowGray.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLowGray.Size = new System.Drawing.Size(1003, 287);
            this.tabPageLowGray.TabIndex = 3;
            this.tabPageLowGray.Text = "低灰系数";
            this.tabPageLowGray.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLowGray
            // 
            this.dataGridViewLowGray.AllowUserToAddRows = false;
            this.dataGridViewLowGray.AllowUserToDeleteRows = false;
            this.dataGridViewLowGray.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLowGray.AutoGenerateColumns = false;
            this.dataGridViewLowGray.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLowGray.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.senderIndexDataGridViewTextBoxColumn2,
            this.portIndexDataGridViewTextBoxColumn2,
            this.scannerIndexDataGridViewTextBoxColumn2,
            this.startXDataGridViewTextBoxColumn2,
            this.startYDataGridViewTextBoxColumn2,
            this.widthDataGridViewTextBoxColumn2,
            this.heightDataGridViewTextBoxColumn2,
            this.categoryDataGridViewTextBoxColumn2,
            this.presenceDataGridViewTextBoxColumn2,
            this.saveIntegrityDataGridViewTextBoxColumn2});
            this.dataGridViewLowGray.DataSource = this.bsLowGray;
            this.dataGridViewLowGray.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLowGray.Name = "dataGridViewLowGray";
            this.dataGridViewLowGray.ReadOnly = true;
            this.dataGridViewLowGray.RowHeadersVisible = false;
            this.dataGridViewLowGray.RowTemplate.Height = 23;
            this.dataGridViewLowGray.Size = new System.Drawing.Size(637, 287);
            this.dataGridViewLowGray.TabIndex = 0;
            // 
            // senderIndexDataGridViewTextBoxColumn2
            // 
            this.senderIndexDataGridViewTextBoxColumn2.DataPropertyName = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn2.HeaderText = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn2.Name = "senderIndexDataGridViewTextBoxColumn2";
            this.senderIndexDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // portIndexDataGridViewTextBoxColumn2
            // 
            this.portIndexDataGridViewTextBoxColumn2.DataPropertyName = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn2.HeaderText = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn2.Name = "portIndexDataGridViewTextBoxColumn2";
            this.portIndexDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // scannerIndexDataGridViewTextBoxColumn2
            // 
            this.scannerIndexDataGridViewTextBoxColumn2.DataPropertyName = "ScannerIndex";
            this.scannerIndexDataGridViewTextBoxColumn2.HeaderText = "ScannerIndex";
            this.scannerIndexDataGridViewTextBoxColumn2.Name = "scannerIndexDataGridViewTextBoxColumn2";
            this.scannerIndexDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // startXDataGridViewTextBoxColumn2
            // 
            this.startXDataGridViewTextBoxColumn2.DataPropertyName = "StartX";
            this.startXDataGridViewTextBoxColumn2.HeaderText = "StartX";
            this.startXDataGridViewTextBoxColumn2.Name = "startXDataGridViewTextBoxColumn2";
            this.startXDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // startYDataGridViewTextBoxColumn2
            // 
            this.startYDataGridViewTextBoxColumn2.DataPropertyName = "StartY";
            this.startYDataGridViewTextBoxColumn2.HeaderText = "StartY";
            this.startYDataGridViewTextBoxColumn2.Name = "startYDataGridViewTextBoxColumn2";
            this.startYDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // widthDataGridViewTextBoxColumn2
            // 
            this.widthDataGridViewTextBoxColumn2.DataPropertyName = "Width";
            this.widthDataGridViewTextBoxColumn2.HeaderText = "Width";
            this.widthDataGridViewTextBoxColumn2.Name = "widthDataGridViewTextBoxColumn2";
            this.widthDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // heightDataGridViewTextBoxColumn2
            // 
            this.heightDataGridViewTextBoxColumn2.DataPropertyName = "Height";
            this.heightDataGridViewTextBoxColumn2.HeaderText = "Height";
            this.heightDataGridViewTextBoxColumn2.Name = "heightDataGridViewTextBoxColumn2";
            this.heightDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // categoryDataGridViewTextBoxColumn2
            // 
            this.categoryDataGridViewTextBoxColumn2.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn2.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn2.Name = "categoryDataGridViewTextBoxColumn2";
            this.categoryDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // presenceDataGridViewTextBoxColumn2
            // 
            this.presenceDataGridViewTextBoxColumn2.DataPropertyName = "Presence";
            this.presenceDataGridViewTextBoxColumn2.HeaderText = "Presence";
            this.presenceDataGridViewTextBoxColumn2.Name = "presenceDataGridViewTextBoxColumn2";
            this.presenceDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // saveIntegrityDataGridViewTextBoxColumn2
            // 
            this.saveIntegrityDataGridViewTextBoxColumn2.DataPropertyName = "SaveIntegrity";
            this.saveIntegrityDataGridViewTextBoxColumn2.HeaderText = "SaveIntegrity";
            this.saveIntegrityDataGridViewTextBoxColumn2.Name = "saveIntegrityDataGridViewTextBoxColumn2";
            this.saveIntegrityDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // bsLowGray
            // 
            this.bsLowGray.DataSource = typeof(SyveTra.GigabitSystem.UI.FlashCoefScanner.FlashCoefScannerRow);
            // 
            // checkBox_CheckCoefOk
            // 
            this.checkBox_CheckCoefOk.AutoEllipsis = true;
            this.checkBox_CheckCoefOk.Location = new System.Drawing.Point(16, 10);
            this.checkBox_CheckCoefOk.Name = "checkBox_CheckCoefOk";
            this.checkBox_CheckCoefOk.Size = new System.Drawing.Size(169, 24);
            this.checkBox_CheckCoefOk.TabIndex = 1;
            this.checkBox_CheckCoefOk.Text = "系数保存是否正确";
            this.checkBox_CheckCoefOk.UseVisualStyleBackColor = true;
            this.checkBox_CheckCoefOk.CheckedChanged += new System.EventHandler(this.checkBox_CheckCoefOk_CheckedChanged);
            // 
            // Frm_FlashCoefScannerResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1035, 378);
            this.Controls.Add(this.checkBox_CheckCoefOk);
            this.Controls.Add(this.tabControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_FlashCoefScannerResult";
            this.Text = "系数校验结果";
            this.Load += new System.EventHandler(this.Frm_FlashCoefScannerResult_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLuminance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLuminance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLuminance)).EndInit();
            this.tabPageFullGray1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFullGray1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFullGray1)).EndInit();
            this.tabPageFullGray2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFullGray2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFullGray2)).EndInit();
            this.tabPageLowGray.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLowGray)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLuminance;
        private System.Windows.Forms.TabPage tabPageFullGray1;
        private System.Windows.Forms.TabPage tabPageFullGray2;
        private System.Windows.Forms.TabPage tabPageLowGray;
        private System.Windows.Forms.DataGridView dataGridViewLuminance;
        private System.Windows.Forms.DataGridView dataGridViewFullGray1;
        private System.Windows.Forms.DataGridView dataGridViewFullGray2;
        private System.Windows.Forms.DataGridView dataGridViewLowGray;
        private System.Windows.Forms.BindingSource bsLuminance;
        private System.Windows.Forms.BindingSource bsFullGray1;
        private System.Windows.Forms.BindingSource bsFullGray2;
        private System.Windows.Forms.BindingSource bsLowGray;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderIndexDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn portIndexDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn scannerIndexDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn startXDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn startYDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn presenceDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn saveIntegrityDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn portIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn scannerIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startXDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startYDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn presenceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn saveIntegrityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderIndexDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn portIndexDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn scannerIndexDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn startXDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn startYDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn presenceDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn saveIntegrityDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderIndexDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn portIndexDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn scannerIndexDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn startXDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn startYDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn presenceDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn saveIntegrityDataGridViewTextBoxColumn2;
        private System.Windows.Forms.CheckBox checkBox_CheckCoefOk;
    }
}
