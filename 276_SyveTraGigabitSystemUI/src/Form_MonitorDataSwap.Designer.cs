namespace SyveTra.GigabitSystem.UI
{
    partial class Form_MonitorDataSwap
    {
        private System.ComponentModel.IContainer components = null;
        private Nova.Control.DataGridViewBaseEx dataGridView_groupSwapData;
        private Nova.Control.CrystalButton crystalButton_send;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private System.Windows.Forms.CheckBox checkBox_groupSwapEnable;
        private Nova.Control.CrystalButton crystalButton_ReStart;
        private Nova.Control.CrystalButton applyBtn;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_groupSwapData = new Nova.Control.DataGridViewBaseEx();
            this.crystalButton_send = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.checkBox_groupSwapEnable = new System.Windows.Forms.CheckBox();
            this.crystalButton_ReStart = new Nova.Control.CrystalButton();
            this.applyBtn = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_groupSwapData)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_groupSwapData
            // 
            this.dataGridView_groupSwapData.AllowUserToAddRows = false;
            this.dataGridView_groupSwapData.AllowUserToDeleteRows = false;
            this.dataGridView_groupSwapData.AllowUserToResizeColumns = false;
            this.dataGridView_groupSwapData.AllowUserToResizeRows = false;
            this.dataGridView_groupSwapData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_groupSwapData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_groupSwapData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_groupSwapData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_groupSwapData.DivideLineColor = System.Drawing.Color.RoyalBlue;
            this.dataGridView_groupSwapData.DivideLineWidth = 1;
            this.dataGridView_groupSwapData.EnableHeadersVisualStyles = false;
            this.dataGridView_groupSwapData.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dataGridView_groupSwapData.Location = new System.Drawing.Point(12, 34);
            this.dataGridView_groupSwapData.MultiSelect = false;
            this.dataGridView_groupSwapData.Name = "dataGridView_groupSwapData";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_groupSwapData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_groupSwapData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_groupSwapData.RowTemplate.Height = 23;
            this.dataGridView_groupSwapData.SelectCellBorderColor = System.Drawing.Color.Green;
            this.dataGridView_groupSwapData.SelectCellHeaderColor = System.Drawing.Color.FromArgb(255, 196, 123);
            this.dataGridView_groupSwapData.SelectCellLineWidth = 1;
            this.dataGridView_groupSwapData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_groupSwapData.Size = new System.Drawing.Size(396, 388);
            this.dataGridView_groupSwapData.TabIndex = 3;
            this.dataGridView_groupSwapData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_groupSwapData_CellValidating);
            this.dataGridView_groupSwapData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_groupSwapData_RowPostPaint);
            //
            // crystalButton_send
            //
            this.crystalButton_send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_send.AutoEllipsis = true;
            this.crystalButton_send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_send.ButtonCornorRadius = 5;
            this.crystalButton_send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_send.IsButtonFoucs = false;
            this.crystalButton_send.Location = new System.Drawing.Point(124, 431);
            this.crystalButton_send.Name = "crystalButton_send";
            this.crystalButton_send.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_send.TabIndex = 4;
            this.crystalButton_send.Text = "发送";
            this.crystalButton_send.Transparency = 50;
            this.crystalButton_send.UseVisualStyleBackColor = false;
            this.crystalButton_send.Click += new System.EventHandler(this.crystalButton_send_Click);
            //
            // crystalButton_cancel
            //
            this.crystalButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 5;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(324, 431);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_cancel.TabIndex = 5;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            //
            // checkBox_groupSwapEnable
            //
            this.checkBox_groupSwapEnable.AutoEllipsis = true;
            this.checkBox_groupSwapEnable.Location = new System.Drawing.Point(12, 11);
            this.checkBox_groupSwapEnable.Name = "checkBox_groupSwapEnable";
            this.checkBox_groupSwapEnable.Size = new System.Drawing.Size(154, 20);
            this.checkBox_groupSwapEnable.TabIndex = 7;
            this.checkBox_groupSwapEnable.Text = "启用监控卡数据组交换";
            this.checkBox_groupSwapEnable.UseVisualStyleBackColor = true;
            this.checkBox_groupSwapEnable.CheckedChanged += new System.EventHandler(this.checkBox_groupSwapEnable_CheckedChanged);
            //
            // crystalButton_ReStart
            //
            this.crystalButton_ReStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ReStart.AutoEllipsis = true;
            this.crystalButton_ReStart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReStart.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReStart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReStart.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ReStart.ButtonCornorRadius = 5;
            this.crystalButton_ReStart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReStart.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReStart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ReStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReStart.IsButtonFoucs = false;
            this.crystalButton_ReStart.Location = new System.Drawing.Point(24, 431);
            this.crystalButton_ReStart.Name = "crystalButton_ReStart";
            this.crystalButton_ReStart.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_ReStart.TabIndex = 10;
            this.crystalButton_ReStart.Text = "重置数据";
            this.crystalButton_ReStart.Transparency = 50;
            this.crystalButton_ReStart.UseVisualStyleBackColor = false;
            this.crystalButton_ReStart.Click += new System.EventHandler(this.crystalButton_ReStart_Click);
            //
            // applyBtn
            //
            this.applyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyBtn.AutoEllipsis = true;
            this.applyBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.applyBtn.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.applyBtn.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.applyBtn.ButtonClickColor = System.Drawing.Color.Green;
            this.applyBtn.ButtonCornorRadius = 5;
            this.applyBtn.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.applyBtn.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.applyBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyBtn.ForeColor = System.Drawing.Color.Black;
            this.applyBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.applyBtn.IsButtonFoucs = false;
            this.applyBtn.Location = new System.Drawing.Point(224, 431);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(80, 30);
            this.applyBtn.TabIndex = 11;
            this.applyBtn.Text = "应用";
            this.applyBtn.Transparency = 50;
            this.applyBtn.UseVisualStyleBackColor = false;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            //
            // Form_MonitorDataSwap
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(420, 469);
            this.Controls.Add(this.applyBtn);
            this.Controls.Add(this.crystalButton_ReStart);
            this.Controls.Add(this.checkBox_groupSwapEnable);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_send);
            this.Controls.Add(this.dataGridView_groupSwapData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_MonitorDataSwap";
            this.Text = "监控数据组交换";
            this.Load += new System.EventHandler(this.Form_MonitorDataSwap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_groupSwapData)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
