namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SendCardBackupRestore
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView_reduInfo = new System.Windows.Forms.DataGridView();
            this.crystalButton_sendToHW = new Nova.Control.CrystalButton();
            this.label_master = new System.Windows.Forms.Label();
            this.label_slaveDevice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_reduInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_reduInfo
            //
            this.dataGridView_reduInfo.AllowUserToAddRows = false;
            this.dataGridView_reduInfo.AllowUserToDeleteRows = false;
            this.dataGridView_reduInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_reduInfo.Location = new System.Drawing.Point(10, 49);
            this.dataGridView_reduInfo.Name = "dataGridView_reduInfo";
            this.dataGridView_reduInfo.ReadOnly = true;
            this.dataGridView_reduInfo.RowTemplate.Height = 23;
            this.dataGridView_reduInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_reduInfo.Size = new System.Drawing.Size(648, 122);
            this.dataGridView_reduInfo.TabIndex = 1;
            this.dataGridView_reduInfo.TabStop = false;
            this.dataGridView_reduInfo.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_reduInfo_RowsAdded);
            //
            // crystalButton_sendToHW
            // 
            this.crystalButton_sendToHW.AutoEllipsis = true;
            this.crystalButton_sendToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_sendToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_sendToHW.ButtonCornorRadius = 5;
            this.crystalButton_sendToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_sendToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_sendToHW.IsButtonFoucs = false;
            this.crystalButton_sendToHW.Location = new System.Drawing.Point(522, 392);
            this.crystalButton_sendToHW.Name = "crystalButton_sendToHW";
            this.crystalButton_sendToHW.Size = new System.Drawing.Size(110, 30);
            this.crystalButton_sendToHW.TabIndex = 8;
            this.crystalButton_sendToHW.Text = "发送到硬件";
            this.crystalButton_sendToHW.Transparency = 50;
            this.crystalButton_sendToHW.UseVisualStyleBackColor = false;
            //
            //label_master
            //
            this.label_master.AutoEllipsis = true;
            this.label_master.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_master.Location = new System.Drawing.Point(70, 20);
            this.label_master.Name = "label_master";
            this.label_master.Size = new System.Drawing.Size(254, 26);
            this.label_master.TabIndex = 0;
            this.label_master.Text = "主设备";
            this.label_master.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //label_slaveDevice
            //
            this.label_slaveDevice.AutoEllipsis = true;
            this.label_slaveDevice.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_slaveDevice.Location = new System.Drawing.Point(381, 20);
            this.label_slaveDevice.Name = "label_slaveDevice";
            this.label_slaveDevice.Size = new System.Drawing.Size(248, 26);
            this.label_slaveDevice.TabIndex = 1;
            this.label_slaveDevice.Text = "从设备";
            this.label_slaveDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //
            // UC_SendCardBackupRestore
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label_slaveDevice);
            this.Controls.Add(this.dataGridView_reduInfo);
            this.Controls.Add(this.label_master);
            this.Controls.Add(this.crystalButton_sendToHW);
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "UC_SendCardBackupRestore";
            this.Size = new System.Drawing.Size(667, 458);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_reduInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 定义控件

        private System.Windows.Forms.DataGridView dataGridView_reduInfo;
        private Nova.Control.CrystalButton crystalButton_sendToHW;
        private System.Windows.Forms.Label label_master;
        private System.Windows.Forms.Label label_slaveDevice;

        #endregion


        #region 枚举 冗余信息编辑类型
        public enum ReduEditType
        {
            /// <summary>
            /// 添加信息
            /// </summary>
            AddRedu,
            /// <summary>
            /// 修改信息
            /// </summary>
            ModifyRedu,
        }
        #endregion
    }
}
