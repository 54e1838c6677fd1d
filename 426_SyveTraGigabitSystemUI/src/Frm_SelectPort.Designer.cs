namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_SelectPort
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_ok = new Nova.Control.CrystalButton();
            this.button_cancel = new Nova.Control.CrystalButton();
            this.panel_Select = new System.Windows.Forms.Panel();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            this.dataGridView_PortList = new System.Windows.Forms.DataGridView();
            this.ColumnIsCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnComportName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeviceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_Enable = new System.Windows.Forms.CheckBox();
            this.label_EquipmentNumber = new System.Windows.Forms.Label();
            this.panel_Select.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PortList)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.AutoEllipsis = true;
            this.button_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ok.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_ok.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_ok.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.button_ok.ButtonCornorRadius = 3;
            this.button_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_ok.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.button_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ok.IsButtonFoucs = false;
            this.button_ok.Location = new System.Drawing.Point(184, 375);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(60, 30);
            this.button_ok.TabIndex = 7;
            this.button_ok.Text = "确定";
            this.button_ok.Transparency = 50;
            this.button_ok.UseVisualStyleBackColor = false;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.AutoEllipsis = true;
            this.button_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_cancel.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.button_cancel.ButtonCornorRadius = 3;
            this.button_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.button_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_cancel.IsButtonFoucs = false;
            this.button_cancel.Location = new System.Drawing.Point(302, 375);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(60, 30);
            this.button_cancel.TabIndex = 8;
            this.button_cancel.Text = "取消";
            this.button_cancel.Transparency = 50;
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // panel_Select
            // 
            this.panel_Select.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Select.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Select.Controls.Add(this.checkBoxSelectAll);
            this.panel_Select.Controls.Add(this.dataGridView_PortList);
            this.panel_Select.Location = new System.Drawing.Point(12, 32);
            this.panel_Select.Name = "panel_Select";
            this.panel_Select.Size = new System.Drawing.Size(565, 335);
            this.panel_Select.TabIndex = 39;
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSelectAll.Location = new System.Drawing.Point(7, 312);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(129, 16);
            this.checkBoxSelectAll.TabIndex = 38;
            this.checkBoxSelectAll.Text = "全选";
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // dataGridView_PortList
            // 
            this.dataGridView_PortList.AllowUserToAddRows = false;
            this.dataGridView_PortList.AllowUserToDeleteRows = false;
            this.dataGridView_PortList.AllowUserToResizeRows = false;
            this.dataGridView_PortList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_PortList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_PortList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_PortList.ColumnHeadersHeight = 30;
            this.dataGridView_PortList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIsCheck,
            this.ColumnComportName,
            this.ColumnDeviceName,
            this.ColumnDeviceNumber});
            this.dataGridView_PortList.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_PortList.Name = "dataGridView_PortList";
            this.dataGridView_PortList.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_PortList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_PortList.RowTemplate.Height = 23;
            this.dataGridView_PortList.Size = new System.Drawing.Size(557, 291);
            this.dataGridView_PortList.TabIndex = 37;
            // 
            // ColumnIsCheck
            // 
            this.ColumnIsCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnIsCheck.DataPropertyName = "Ischecked";
            this.ColumnIsCheck.FillWeight = 10.69374F;
            this.ColumnIsCheck.HeaderText = "选中";
            this.ColumnIsCheck.Name = "ColumnIsCheck";
            // 
            // ColumnComportName
            // 
            this.ColumnComportName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnComportName.DataPropertyName = "Comport";
            this.ColumnComportName.FillWeight = 32.08122F;
            this.ColumnComportName.HeaderText = "通信口";
            this.ColumnComportName.Name = "ColumnComportName";
            this.ColumnComportName.ReadOnly = true;
            // 
            // ColumnDeviceName
            // 
            this.ColumnDeviceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceName.DataPropertyName = "DeviceName";
            this.ColumnDeviceName.FillWeight = 21.38748F;
            this.ColumnDeviceName.HeaderText = "设备";
            this.ColumnDeviceName.Name = "ColumnDeviceName";
            this.ColumnDeviceName.ReadOnly = true;
            // 
            // ColumnDeviceNumber
            // 
            this.ColumnDeviceNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceNumber.DataPropertyName = "DeviceNumber";
            this.ColumnDeviceNumber.FillWeight = 15.83756F;
            this.ColumnDeviceNumber.HeaderText = "设备个数";
            this.ColumnDeviceNumber.Name = "ColumnDeviceNumber";
            this.ColumnDeviceNumber.ReadOnly = true;
            // 
            // checkBox_Enable
            // 
            this.checkBox_Enable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_Enable.AutoEllipsis = true;
            this.checkBox_Enable.Location = new System.Drawing.Point(20, 10);
            this.checkBox_Enable.Name = "checkBox_Enable";
            this.checkBox_Enable.Size = new System.Drawing.Size(87, 16);
            this.checkBox_Enable.TabIndex = 40;
            this.checkBox_Enable.Text = "启用";
            this.checkBox_Enable.UseVisualStyleBackColor = true;
            this.checkBox_Enable.CheckedChanged += new System.EventHandler(this.checkBox_Enable_CheckedChanged);
            // 
            // label_EquipmentNumber
            // 
            this.label_EquipmentNumber.AutoEllipsis = true;
            this.label_EquipmentNumber.Location = new System.Drawing.Point(117, 10);
            this.label_EquipmentNumber.Name = "label_EquipmentNumber";
            this.label_EquipmentNumber.Size = new System.Drawing.Size(344, 16);
            this.label_EquipmentNumber.TabIndex = 41;
            this.label_EquipmentNumber.Text = "启用后，请在列表中选择通信设备";
            // 
            // Frm_SelectPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(584, 411);
            this.Controls.Add(this.label_EquipmentNumber);
            this.Controls.Add(this.checkBox_Enable);
            this.Controls.Add(this.panel_Select);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SelectPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "多选通讯口";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_SelectPort_Load);
            this.panel_Select.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PortList)).EndInit();
            this.ResumeLayout(false);

        }

        private Nova.Control.CrystalButton button_ok;
        private Nova.Control.CrystalButton button_cancel;
        private System.Windows.Forms.Panel panel_Select;
        private System.Windows.Forms.CheckBox checkBoxSelectAll;
        private System.Windows.Forms.DataGridView dataGridView_PortList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnIsCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnComportName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDeviceNumber;
        private System.Windows.Forms.CheckBox checkBox_Enable;
        private System.Windows.Forms.Label label_EquipmentNumber;
    }
}
