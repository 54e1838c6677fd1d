namespace Nova.GigabitController
{
    partial class FrmConnectInfo
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_ConnectInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.crystalButton_Close = new Nova.Control.CrystalButton();
            this.seperatePanel_ConnectInfo = new Nova.Control.Panel.SeperatePanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConnectInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_ConnectInfo
            // 
            this.dataGridView_ConnectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_ConnectInfo.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.dataGridView_ConnectInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_ConnectInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.Color.PowderBlue;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_ConnectInfo.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView_ConnectInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_ConnectInfo.DefaultCellStyle = defaultCellStyle;
            this.dataGridView_ConnectInfo.EnableHeadersVisualStyles = false;
            this.dataGridView_ConnectInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.dataGridView_ConnectInfo.Location = new System.Drawing.Point(15, 34);
            this.dataGridView_ConnectInfo.Name = "dataGridView_ConnectInfo";
            this.dataGridView_ConnectInfo.RowHeadersVisible = false;
            this.dataGridView_ConnectInfo.RowTemplate.Height = 23;
            this.dataGridView_ConnectInfo.Size = new System.Drawing.Size(504, 126);
            this.dataGridView_ConnectInfo.TabIndex = 2;
            // 
            // crystalButton_Close
            // 
            this.crystalButton_Close.BackColor = System.Drawing.Color.PaleVioletRed;
            this.crystalButton_Close.BottonActivatedColor = System.Drawing.Color.Crimson;
            this.crystalButton_Close.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Close.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Close.ButtonCornorRadius = 3;
            this.crystalButton_Close.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Close.ButtonSelectedColor = System.Drawing.Color.Red;
            this.crystalButton_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_Close.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_Close.ForeColor = System.Drawing.Color.White;
            this.crystalButton_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Close.IsButtonFoucs = false;
            this.crystalButton_Close.Location = new System.Drawing.Point(505, 3);
            this.crystalButton_Close.Name = "crystalButton_Close";
            this.crystalButton_Close.Size = new System.Drawing.Size(23, 23);
            this.crystalButton_Close.TabIndex = 4;
            this.crystalButton_Close.Text = "×";
            this.crystalButton_Close.Transparency = 50;
            this.crystalButton_Close.UseVisualStyleBackColor = false;
            this.crystalButton_Close.Click += new System.EventHandler(this.crystalButton_Close_Click);
            // 
            // seperatePanel_ConnectInfo
            // 
            this.seperatePanel_ConnectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.seperatePanel_ConnectInfo.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Vertical;
            this.seperatePanel_ConnectInfo.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_ConnectInfo.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_ConnectInfo.Location = new System.Drawing.Point(12, 3);
            this.seperatePanel_ConnectInfo.Name = "seperatePanel_ConnectInfo";
            this.seperatePanel_ConnectInfo.SeperateLineHeight = 2;
            this.seperatePanel_ConnectInfo.Size = new System.Drawing.Size(489, 19);
            this.seperatePanel_ConnectInfo.TabIndex = 5;
            this.seperatePanel_ConnectInfo.Text = "设备总个数:";
            // 
            // FrmConnectInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(531, 172);
            this.Controls.Add(this.seperatePanel_ConnectInfo);
            this.Controls.Add(this.crystalButton_Close);
            this.Controls.Add(this.dataGridView_ConnectInfo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnectInfo";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LCT Service Provider";
            this.Deactivate += new System.EventHandler(this.FrmConnectInfo_Deactivate);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmConnectInfo_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConnectInfo)).EndInit();
            this.ResumeLayout(false);

        }

        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dataGridView_ConnectInfo;
        private Nova.Control.CrystalButton crystalButton_Close;
        private Nova.Control.Panel.SeperatePanel seperatePanel_ConnectInfo;
    }
}
