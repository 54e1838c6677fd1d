namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ErrorCoefScanner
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
            this.dataGridView_errCoefScanner = new System.Windows.Forms.DataGridView();
            this.senderIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScannerIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowColumnPosDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Heigth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bs_errorCoefScanner = new System.Windows.Forms.BindingSource(this.components);
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.checkBox_FlashDotScreen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_errCoefScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_errorCoefScanner)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_errCoefScanner
            // 
            this.dataGridView_errCoefScanner.AllowUserToAddRows = false;
            this.dataGridView_errCoefScanner.AllowUserToDeleteRows = false;
            this.dataGridView_errCoefScanner.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_errCoefScanner.AutoGenerateColumns = false;
            this.dataGridView_errCoefScanner.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_errCoefScanner.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_errCoefScanner.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.senderIndexDataGridViewTextBoxColumn,
            this.portIndexDataGridViewTextBoxColumn,
            this.ScannerIndex,
            this.rowColumnPosDataGridViewTextBoxColumn,
            this.StartY,
            this.ColumnWidth,
            this.Heigth,
            this.errorTypeDataGridViewTextBoxColumn});
            this.dataGridView_errCoefScanner.DataSource = this.bs_errorCoefScanner;
            this.dataGridView_errCoefScanner.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_errCoefScanner.Name = "dataGridView_errCoefScanner";
            this.dataGridView_errCoefScanner.ReadOnly = true;
            this.dataGridView_errCoefScanner.RowHeadersVisible = false;
            this.dataGridView_errCoefScanner.RowTemplate.Height = 23;
            this.dataGridView_errCoefScanner.Size = new System.Drawing.Size(1011, 313);
            this.dataGridView_errCoefScanner.TabIndex = 0;
            this.dataGridView_errCoefScanner.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_errCoefScanner_CellFormatting);
            // 
            // senderIndexDataGridViewTextBoxColumn
            // 
            this.senderIndexDataGridViewTextBoxColumn.DataPropertyName = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn.FillWeight = 70F;
            this.senderIndexDataGridViewTextBoxColumn.HeaderText = "SenderIndex";
            this.senderIndexDataGridViewTextBoxColumn.MinimumWidth = 52;
            this.senderIndexDataGridViewTextBoxColumn.Name = "senderIndexDataGridViewTextBoxColumn";
            this.senderIndexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // portIndexDataGridViewTextBoxColumn
            // 
            this.portIndexDataGridViewTextBoxColumn.DataPropertyName = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn.FillWeight = 70F;
            this.portIndexDataGridViewTextBoxColumn.HeaderText = "PortIndex";
            this.portIndexDataGridViewTextBoxColumn.MinimumWidth = 52;
            this.portIndexDataGridViewTextBoxColumn.Name = "portIndexDataGridViewTextBoxColumn";
            this.portIndexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ScannerIndex
            // 
            this.ScannerIndex.DataPropertyName = "ScannerIndex";
            this.ScannerIndex.FillWeight = 70F;
            this.ScannerIndex.HeaderText = "ScannerIndex";
            this.ScannerIndex.MinimumWidth = 52;
            this.ScannerIndex.Name = "ScannerIndex";
            this.ScannerIndex.ReadOnly = true;
            // 
            // rowColumnPosDataGridViewTextBoxColumn
            // 
            this.rowColumnPosDataGridViewTextBoxColumn.DataPropertyName = "StartX";
            this.rowColumnPosDataGridViewTextBoxColumn.FillWeight = 65F;
            this.rowColumnPosDataGridViewTextBoxColumn.HeaderText = "StartX";
            this.rowColumnPosDataGridViewTextBoxColumn.MinimumWidth = 48;
            this.rowColumnPosDataGridViewTextBoxColumn.Name = "rowColumnPosDataGridViewTextBoxColumn";
            this.rowColumnPosDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // StartY
            // 
            this.StartY.DataPropertyName = "StartY";
            this.StartY.FillWeight = 65F;
            this.StartY.HeaderText = "StartY";
            this.StartY.MinimumWidth = 48;
            this.StartY.Name = "StartY";
            this.StartY.ReadOnly = true;
            // 
            // ColumnWidth
            // 
            this.ColumnWidth.DataPropertyName = "Width";
            this.ColumnWidth.FillWeight = 65F;
            this.ColumnWidth.HeaderText = "Width";
            this.ColumnWidth.MinimumWidth = 48;
            this.ColumnWidth.Name = "ColumnWidth";
            this.ColumnWidth.ReadOnly = true;
            // 
            // Heigth
            // 
            this.Heigth.DataPropertyName = "Height";
            this.Heigth.FillWeight = 65F;
            this.Heigth.HeaderText = "Heigth";
            this.Heigth.MinimumWidth = 48;
            this.Heigth.Name = "Heigth";
            this.Heigth.ReadOnly = true;
            // 
            // errorTypeDataGridViewTextBoxColumn
            // 
            this.errorTypeDataGridViewTextBoxColumn.DataPropertyName = "ErrorType";
            this.errorTypeDataGridViewTextBoxColumn.FillWeight = 220F;
            this.errorTypeDataGridViewTextBoxColumn.HeaderText = "ErrorType";
            this.errorTypeDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.errorTypeDataGridViewTextBoxColumn.Name = "errorTypeDataGridViewTextBoxColumn";
            this.errorTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.errorTypeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // bs_errorCoefScanner
            // 
            this.bs_errorCoefScanner.DataSource = typeof(SyveTra.GigabitSystem.Common.ErrorFlashCoefScannerInfo);
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ok.ButtonCornorRadius = 5;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(911, 337);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(86, 30);
            this.crystalButton_ok.TabIndex = 6;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            // 
            // checkBox_FlashDotScreen
            // 
            this.checkBox_FlashDotScreen.AutoEllipsis = true;
            this.checkBox_FlashDotScreen.Location = new System.Drawing.Point(12, 337);
            this.checkBox_FlashDotScreen.Name = "checkBox_FlashDotScreen";
            this.checkBox_FlashDotScreen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_FlashDotScreen.Size = new System.Drawing.Size(128, 24);
            this.checkBox_FlashDotScreen.TabIndex = 7;
            this.checkBox_FlashDotScreen.Text = "Flash检验结果打屏";
            this.checkBox_FlashDotScreen.UseVisualStyleBackColor = true;
            this.checkBox_FlashDotScreen.CheckedChanged += new System.EventHandler(this.checkBox_FlashDotScreen_CheckedChanged);
            // 
            // Frm_ErrorCoefScanner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1035, 378);
            this.Controls.Add(this.checkBox_FlashDotScreen);
            this.Controls.Add(this.crystalButton_ok);
            this.Controls.Add(this.dataGridView_errCoefScanner);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ErrorCoefScanner";
            this.Text = "校验结果";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ErrorCoefScanner_FormClosed);
            this.Load += new System.EventHandler(this.Frm_ErrorCoefScanner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_errCoefScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_errorCoefScanner)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dataGridView_errCoefScanner;
        private System.Windows.Forms.BindingSource bs_errorCoefScanner;
        private Nova.Control.CrystalButton crystalButton_ok;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn portIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScannerIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowColumnPosDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn Heigth;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.CheckBox checkBox_FlashDotScreen;
    }
}
