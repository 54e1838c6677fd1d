namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_AddOneCtrlInfo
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
            this.crystalButton_Exit = new Nova.Control.CrystalButton();
            this.crystalButton_Add = new Nova.Control.CrystalButton();
            this.comboBox_CtrlType = new System.Windows.Forms.ComboBox();
            this.label_Type = new System.Windows.Forms.Label();
            this.groupBox_CtrlInfo = new System.Windows.Forms.GroupBox();
            this.dbfTableLayoutPanel_CtrlInfo = new Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel();
            this.doubleBufferPanel2 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.label_DisplayIndex = new System.Windows.Forms.Label();
            this.comboBox_DisplayIndex = new System.Windows.Forms.ComboBox();
            this.groupBox_CtrlInfo.SuspendLayout();
            this.dbfTableLayoutPanel_CtrlInfo.SuspendLayout();
            this.doubleBufferPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Exit
            // 
            this.crystalButton_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Exit.AutoEllipsis = true;
            this.crystalButton_Exit.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Exit.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Exit.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Exit.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Exit.ButtonCornorRadius = 3;
            this.crystalButton_Exit.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Exit.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Exit.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Exit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Exit.IsButtonFoucs = false;
            this.crystalButton_Exit.Location = new System.Drawing.Point(318, 376);
            this.crystalButton_Exit.Name = "crystalButton_Exit";
            this.crystalButton_Exit.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Exit.TabIndex = 3;
            this.crystalButton_Exit.Text = "退出";
            this.crystalButton_Exit.Transparency = 50;
            this.crystalButton_Exit.UseVisualStyleBackColor = false;
            this.crystalButton_Exit.Click += new System.EventHandler(this.crystalButton_Exit_Click);
            // 
            // crystalButton_Add
            // 
            this.crystalButton_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Add.AutoEllipsis = true;
            this.crystalButton_Add.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Add.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Add.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Add.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Add.ButtonCornorRadius = 3;
            this.crystalButton_Add.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Add.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Add.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Add.IsButtonFoucs = false;
            this.crystalButton_Add.Location = new System.Drawing.Point(129, 376);
            this.crystalButton_Add.Name = "crystalButton_Add";
            this.crystalButton_Add.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Add.TabIndex = 2;
            this.crystalButton_Add.Text = "添加";
            this.crystalButton_Add.Transparency = 50;
            this.crystalButton_Add.UseVisualStyleBackColor = false;
            this.crystalButton_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            // 
            // comboBox_CtrlType
            // 
            this.comboBox_CtrlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CtrlType.FormattingEnabled = true;
            this.comboBox_CtrlType.Items.AddRange(new object[] {
            "温度控制",
            "烟雾控制"});
            this.comboBox_CtrlType.Location = new System.Drawing.Point(171, 1);
            this.comboBox_CtrlType.Name = "comboBox_CtrlType";
            this.comboBox_CtrlType.Size = new System.Drawing.Size(177, 20);
            this.comboBox_CtrlType.TabIndex = 0;
            this.comboBox_CtrlType.SelectedIndexChanged += new System.EventHandler(this.comboBox_CtrlType_SelectedIndexChanged);
            // 
            // label_Type
            // 
            this.label_Type.AutoEllipsis = true;
            this.label_Type.Location = new System.Drawing.Point(8, 6);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(146, 12);
            this.label_Type.TabIndex = 109;
            this.label_Type.Text = "控制类型:";
            // 
            // groupBox_CtrlInfo
            // 
            this.groupBox_CtrlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_CtrlInfo.Controls.Add(this.dbfTableLayoutPanel_CtrlInfo);
            this.groupBox_CtrlInfo.Location = new System.Drawing.Point(15, 38);
            this.groupBox_CtrlInfo.Name = "groupBox_CtrlInfo";
            this.groupBox_CtrlInfo.Size = new System.Drawing.Size(500, 332);
            this.groupBox_CtrlInfo.TabIndex = 1;
            this.groupBox_CtrlInfo.TabStop = false;
            this.groupBox_CtrlInfo.Text = "控制信息";
            // 
            // dbfTableLayoutPanel_CtrlInfo
            // 
            this.dbfTableLayoutPanel_CtrlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dbfTableLayoutPanel_CtrlInfo.ColumnCount = 1;
            this.dbfTableLayoutPanel_CtrlInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.doubleBufferPanel2, 0, 0);
            this.dbfTableLayoutPanel_CtrlInfo.Location = new System.Drawing.Point(6, 18);
            this.dbfTableLayoutPanel_CtrlInfo.Name = "dbfTableLayoutPanel_CtrlInfo";
            this.dbfTableLayoutPanel_CtrlInfo.RowCount = 2;
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbfTableLayoutPanel_CtrlInfo.Size = new System.Drawing.Size(488, 308);
            this.dbfTableLayoutPanel_CtrlInfo.TabIndex = 0;
            // 
            // doubleBufferPanel2
            // 
            this.doubleBufferPanel2.Controls.Add(this.label_Type);
            this.doubleBufferPanel2.Controls.Add(this.comboBox_CtrlType);
            this.doubleBufferPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel2.Location = new System.Drawing.Point(3, 3);
            this.doubleBufferPanel2.Name = "doubleBufferPanel2";
            this.doubleBufferPanel2.Size = new System.Drawing.Size(482, 24);
            this.doubleBufferPanel2.TabIndex = 0;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "删除";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // label_DisplayIndex
            // 
            this.label_DisplayIndex.AutoEllipsis = true;
            this.label_DisplayIndex.Location = new System.Drawing.Point(32, 15);
            this.label_DisplayIndex.Name = "label_DisplayIndex";
            this.label_DisplayIndex.Size = new System.Drawing.Size(146, 12);
            this.label_DisplayIndex.TabIndex = 120;
            this.label_DisplayIndex.Text = "显示屏序号:";
            // 
            // comboBox_DisplayIndex
            // 
            this.comboBox_DisplayIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DisplayIndex.FormattingEnabled = true;
            this.comboBox_DisplayIndex.Items.AddRange(new object[] {
            "全部",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.comboBox_DisplayIndex.Location = new System.Drawing.Point(195, 12);
            this.comboBox_DisplayIndex.Name = "comboBox_DisplayIndex";
            this.comboBox_DisplayIndex.Size = new System.Drawing.Size(177, 20);
            this.comboBox_DisplayIndex.TabIndex = 0;
            // 
            // Frm_AddOneCtrlInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(527, 422);
            this.Controls.Add(this.label_DisplayIndex);
            this.Controls.Add(this.groupBox_CtrlInfo);
            this.Controls.Add(this.comboBox_DisplayIndex);
            this.Controls.Add(this.crystalButton_Exit);
            this.Controls.Add(this.crystalButton_Add);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AddOneCtrlInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加一个控制信息";
            this.Load += new System.EventHandler(this.Frm_AddOneCtrlInfo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_AddOneCtrlInfo_FormClosing);
            this.groupBox_CtrlInfo.ResumeLayout(false);
            this.dbfTableLayoutPanel_CtrlInfo.ResumeLayout(false);
            this.doubleBufferPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Exit;
        private Nova.Control.CrystalButton crystalButton_Add;
        private System.Windows.Forms.ComboBox comboBox_CtrlType;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.GroupBox groupBox_CtrlInfo;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Label label_DisplayIndex;
        private System.Windows.Forms.ComboBox comboBox_DisplayIndex;
        private Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel dbfTableLayoutPanel_CtrlInfo;
    }
}
