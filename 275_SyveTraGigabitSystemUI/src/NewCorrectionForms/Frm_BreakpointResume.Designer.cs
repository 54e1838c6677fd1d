namespace SyveTra.GigabitSystem.UI.NewCorrectionForms
{
    partial class Frm_BreakpointResume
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelAll = new System.Windows.Forms.Panel();
            this.lblUploadTip = new System.Windows.Forms.Label();
            this.btnClose = new Nova.Control.CrystalButton();
            this.btnUpload = new Nova.Control.CrystalButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.chkAllSelect = new System.Windows.Forms.CheckBox();
            this.dataGridViewDeviceList = new System.Windows.Forms.DataGridView();
            this.Chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CommPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SenderIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PortIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConnectIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelAll.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeviceList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAll
            // 
            this.panelAll.Controls.Add(this.lblUploadTip);
            this.panelAll.Controls.Add(this.btnClose);
            this.panelAll.Controls.Add(this.btnUpload);
            this.panelAll.Controls.Add(this.panel4);
            this.panelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAll.Location = new System.Drawing.Point(0, 0);
            this.panelAll.Name = "panelAll";
            this.panelAll.Size = new System.Drawing.Size(947, 558);
            this.panelAll.TabIndex = 1;
            // 
            // lblUploadTip
            // 
            this.lblUploadTip.AutoSize = true;
            this.lblUploadTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadTip.ForeColor = System.Drawing.Color.Red;
            this.lblUploadTip.Location = new System.Drawing.Point(387, 516);
            this.lblUploadTip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUploadTip.Name = "lblUploadTip";
            this.lblUploadTip.Size = new System.Drawing.Size(96, 12);
            this.lblUploadTip.TabIndex = 126;
            this.lblUploadTip.Text = "正在上传进度：";
            this.lblUploadTip.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoEllipsis = true;
            this.btnClose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnClose.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnClose.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnClose.ButtonClickColor = System.Drawing.Color.Green;
            this.btnClose.ButtonCornorRadius = 5;
            this.btnClose.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnClose.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.IsButtonFoucs = false;
            this.btnClose.Location = new System.Drawing.Point(718, 508);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 29);
            this.btnClose.TabIndex = 123;
            this.btnClose.Text = "关闭";
            this.btnClose.Transparency = 50;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.AutoEllipsis = true;
            this.btnUpload.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnUpload.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnUpload.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnUpload.ButtonClickColor = System.Drawing.Color.Green;
            this.btnUpload.ButtonCornorRadius = 3;
            this.btnUpload.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnUpload.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpload.IsButtonFoucs = false;
            this.btnUpload.Location = new System.Drawing.Point(122, 508);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(84, 29);
            this.btnUpload.TabIndex = 121;
            this.btnUpload.Text = "上传";
            this.btnUpload.Transparency = 50;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblText);
            this.panel4.Controls.Add(this.chkAllSelect);
            this.panel4.Controls.Add(this.dataGridViewDeviceList);
            this.panel4.Location = new System.Drawing.Point(0, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(944, 491);
            this.panel4.TabIndex = 38;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(312, 463);
            this.lblText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(263, 12);
            this.lblText.TabIndex = 124;
            this.lblText.Text = "本次选择{0}个，上传成功{1}个，失败{2}个";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblText.Visible = false;
            // 
            // chkAllSelect
            // 
            this.chkAllSelect.AutoSize = true;
            this.chkAllSelect.BackColor = System.Drawing.Color.White;
            this.chkAllSelect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAllSelect.Location = new System.Drawing.Point(12, 9);
            this.chkAllSelect.Margin = new System.Windows.Forms.Padding(2);
            this.chkAllSelect.Name = "chkAllSelect";
            this.chkAllSelect.Size = new System.Drawing.Size(50, 16);
            this.chkAllSelect.TabIndex = 125;
            this.chkAllSelect.Text = "全选";
            this.chkAllSelect.UseVisualStyleBackColor = false;
            this.chkAllSelect.CheckedChanged += new System.EventHandler(this.chkAllSelect_CheckedChanged);
            // 
            // dataGridViewDeviceList
            // 
            this.dataGridViewDeviceList.AllowUserToAddRows = false;
            this.dataGridViewDeviceList.AllowUserToDeleteRows = false;
            this.dataGridViewDeviceList.AllowUserToResizeColumns = false;
            this.dataGridViewDeviceList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewDeviceList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDeviceList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDeviceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDeviceList.ColumnHeadersHeight = 30;
            this.dataGridViewDeviceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Chk,
            this.CommPort,
            this.SenderIndex,
            this.PortIndex,
            this.ConnectIndex,
            this.Notes});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDeviceList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDeviceList.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDeviceList.Name = "dataGridViewDeviceList";
            this.dataGridViewDeviceList.RowHeadersVisible = false;
            this.dataGridViewDeviceList.RowHeadersWidth = 51;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewDeviceList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewDeviceList.RowTemplate.Height = 23;
            this.dataGridViewDeviceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDeviceList.Size = new System.Drawing.Size(936, 443);
            this.dataGridViewDeviceList.TabIndex = 37;
            // 
            // Chk
            // 
            this.Chk.DataPropertyName = "Chk";
            this.Chk.FalseValue = "0";
            this.Chk.HeaderText = "";
            this.Chk.IndeterminateValue = "";
            this.Chk.MinimumWidth = 6;
            this.Chk.Name = "Chk";
            this.Chk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Chk.TrueValue = "1";
            this.Chk.Width = 80;
            // 
            // CommPort
            // 
            this.CommPort.DataPropertyName = "CommPort";
            this.CommPort.HeaderText = "通信口";
            this.CommPort.MinimumWidth = 6;
            this.CommPort.Name = "CommPort";
            this.CommPort.ReadOnly = true;
            this.CommPort.Width = 200;
            // 
            // SenderIndex
            // 
            this.SenderIndex.DataPropertyName = "SenderIndex";
            this.SenderIndex.HeaderText = "发送卡";
            this.SenderIndex.MinimumWidth = 6;
            this.SenderIndex.Name = "SenderIndex";
            this.SenderIndex.ReadOnly = true;
            this.SenderIndex.Width = 130;
            // 
            // PortIndex
            // 
            this.PortIndex.DataPropertyName = "PortIndex";
            this.PortIndex.HeaderText = "网口";
            this.PortIndex.MinimumWidth = 6;
            this.PortIndex.Name = "PortIndex";
            this.PortIndex.ReadOnly = true;
            this.PortIndex.Width = 130;
            // 
            // ConnectIndex
            // 
            this.ConnectIndex.DataPropertyName = "ConnectIndex";
            this.ConnectIndex.HeaderText = "接收卡";
            this.ConnectIndex.MinimumWidth = 6;
            this.ConnectIndex.Name = "ConnectIndex";
            this.ConnectIndex.ReadOnly = true;
            this.ConnectIndex.Width = 130;
            // 
            // Notes
            // 
            this.Notes.DataPropertyName = "Notes";
            this.Notes.HeaderText = "失败原因";
            this.Notes.MinimumWidth = 6;
            this.Notes.Name = "Notes";
            this.Notes.ReadOnly = true;
            this.Notes.Width = 260;
            // 
            // Frm_BreakpointResume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 558);
            this.Controls.Add(this.panelAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_BreakpointResume";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "断点续传";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_BreakpointResume_FormClosed);
            this.Load += new System.EventHandler(this.Frm_BreakpointResume_Load);
            this.panelAll.ResumeLayout(false);
            this.panelAll.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeviceList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelAll;
        private Nova.Control.CrystalButton btnUpload;
        private Nova.Control.CrystalButton btnClose;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dataGridViewDeviceList;
        private System.Windows.Forms.CheckBox chkAllSelect;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblUploadTip;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Chk;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn SenderIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn PortIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConnectIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes;
    }
}
