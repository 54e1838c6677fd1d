namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_LanMode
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_deviceIp = new System.Windows.Forms.DataGridView();
            this.Column_index = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_comport = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_SenderIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_IP = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column_Locate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label_deviceLocate = new System.Windows.Forms.Label();
            this.checkBox_AllLocate = new System.Windows.Forms.CheckBox();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLinkColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_deviceIp)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_deviceIp
            // 
            this.dataGridView_deviceIp.AllowUserToAddRows = false;
            this.dataGridView_deviceIp.AllowUserToDeleteRows = false;
            this.dataGridView_deviceIp.AllowUserToResizeRows = false;
            this.dataGridView_deviceIp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_deviceIp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_deviceIp.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_deviceIp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_deviceIp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_deviceIp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_index,
            this.Column_comport,
            this.Column_device,
            this.Column_SenderIndex,
            this.Column_IP,
            this.Column_Locate});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_deviceIp.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_deviceIp.Location = new System.Drawing.Point(33, 47);
            this.dataGridView_deviceIp.Name = "dataGridView_deviceIp";
            this.dataGridView_deviceIp.RowHeadersVisible = false;
            this.dataGridView_deviceIp.RowTemplate.Height = 23;
            this.dataGridView_deviceIp.Size = new System.Drawing.Size(550, 159);
            this.dataGridView_deviceIp.TabIndex = 0;
            this.dataGridView_deviceIp.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_deviceIp_CellContentClick);
            // 
            // Column_index
            // 
            this.Column_index.FillWeight = 50F;
            this.Column_index.HeaderText = "序号";
            this.Column_index.Name = "Column_index";
            // 
            // Column_comport
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_comport.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_comport.FillWeight = 70F;
            this.Column_comport.HeaderText = "通信口";
            this.Column_comport.Name = "Column_comport";
            this.Column_comport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_device
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_device.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_device.FillWeight = 63.10443F;
            this.Column_device.HeaderText = "设备";
            this.Column_device.Name = "Column_device";
            // 
            // Column_SenderIndex
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_SenderIndex.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_SenderIndex.FillWeight = 63.10443F;
            this.Column_SenderIndex.HeaderText = "发送卡序号";
            this.Column_SenderIndex.Name = "Column_SenderIndex";
            // 
            // Column_IP
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_IP.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column_IP.FillWeight = 63.10443F;
            this.Column_IP.HeaderText = "IP";
            this.Column_IP.Name = "Column_IP";
            this.Column_IP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_IP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column_Locate
            // 
            this.Column_Locate.FillWeight = 63.10443F;
            this.Column_Locate.HeaderText = "定位";
            this.Column_Locate.Name = "Column_Locate";
            // 
            // label_deviceLocate
            // 
            this.label_deviceLocate.AutoEllipsis = true;
            this.label_deviceLocate.Location = new System.Drawing.Point(32, 19);
            this.label_deviceLocate.Name = "label_deviceLocate";
            this.label_deviceLocate.Size = new System.Drawing.Size(75, 12);
            this.label_deviceLocate.TabIndex = 1;
            this.label_deviceLocate.Text = "设备定位：";
            // 
            // checkBox_AllLocate
            // 
            this.checkBox_AllLocate.AutoSize = true;
            this.checkBox_AllLocate.Location = new System.Drawing.Point(113, 19);
            this.checkBox_AllLocate.Name = "checkBox_AllLocate";
            this.checkBox_AllLocate.Size = new System.Drawing.Size(15, 14);
            this.checkBox_AllLocate.TabIndex = 2;
            this.checkBox_AllLocate.UseVisualStyleBackColor = true;
            this.checkBox_AllLocate.CheckedChanged += new System.EventHandler(this.checkBox_AllLocate_CheckedChanged);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FillWeight = 50F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "定位";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 73;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.FillWeight = 70F;
            this.dataGridViewTextBoxColumn1.HeaderText = "通信口";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 103;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn2.FillWeight = 63.10443F;
            this.dataGridViewTextBoxColumn2.HeaderText = "设备";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 93;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn3.FillWeight = 63.10443F;
            this.dataGridViewTextBoxColumn3.HeaderText = "SN";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 93;
            // 
            // dataGridViewLinkColumn1
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewLinkColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewLinkColumn1.FillWeight = 63.10443F;
            this.dataGridViewLinkColumn1.HeaderText = "IP";
            this.dataGridViewLinkColumn1.Name = "dataGridViewLinkColumn1";
            this.dataGridViewLinkColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn1.Width = 92;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.FillWeight = 63.10443F;
            this.dataGridViewCheckBoxColumn2.HeaderText = "定位";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Width = 93;
            // 
            // Frm_LanMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(613, 237);
            this.Controls.Add(this.checkBox_AllLocate);
            this.Controls.Add(this.label_deviceLocate);
            this.Controls.Add(this.dataGridView_deviceIp);
            this.Name = "Frm_LanMode";
            this.Text = "设备通讯";
            this.Load += new System.EventHandler(this.Frm_LanMode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_deviceIp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_deviceIp;
        private System.Windows.Forms.Label label_deviceLocate;
        private System.Windows.Forms.CheckBox checkBox_AllLocate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_comport;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_device;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_SenderIndex;
        private System.Windows.Forms.DataGridViewLinkColumn Column_IP;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Locate;
    }
}
