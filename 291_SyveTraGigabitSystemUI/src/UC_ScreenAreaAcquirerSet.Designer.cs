namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ScreenAreaAcquirerSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1_CurrentPort = new System.Windows.Forms.GroupBox();
            this.comboBox_SerilPort = new System.Windows.Forms.ComboBox();
            this.uC_ScreenAreaAcquirer_scanBDSelect = new UC_ScreenAreaAcquirer();
            this.groupBox_screenSelect = new System.Windows.Forms.GroupBox();
            this.listView_screen = new System.Windows.Forms.ListView();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1_CurrentPort.SuspendLayout();
            this.groupBox_screenSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.uC_ScreenAreaAcquirer_scanBDSelect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_screenSelect, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(603, 377);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1_CurrentPort);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 59);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1_CurrentPort
            // 
            this.groupBox1_CurrentPort.Controls.Add(this.comboBox_SerilPort);
            this.groupBox1_CurrentPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1_CurrentPort.Location = new System.Drawing.Point(0, 0);
            this.groupBox1_CurrentPort.Name = "groupBox1_CurrentPort";
            this.groupBox1_CurrentPort.Size = new System.Drawing.Size(94, 59);
            this.groupBox1_CurrentPort.TabIndex = 0;
            this.groupBox1_CurrentPort.TabStop = false;
            this.groupBox1_CurrentPort.Text = "当前串口：";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(5, 28);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(86, 20);
            this.comboBox_SerilPort.TabIndex = 2;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged);
            // 
            // uC_ScreenAreaAcquirer_scanBDSelect
            // 
            this.uC_ScreenAreaAcquirer_scanBDSelect.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ScreenAreaAcquirer_scanBDSelect.CurSelectType = UC_ScreenAreaAcquirer.AreaSelectType.ScanBoard;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ScreenAreaAcquirer_scanBDSelect.HWCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uC_ScreenAreaAcquirer_scanBDSelect.IsCtrlUse = true;
            this.uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = null;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Location = new System.Drawing.Point(103, 3);
            this.uC_ScreenAreaAcquirer_scanBDSelect.Name = "uC_ScreenAreaAcquirer_scanBDSelect";
            this.tableLayoutPanel1.SetRowSpan(this.uC_ScreenAreaAcquirer_scanBDSelect, 2);
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelHeight = 10;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartX = 0;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartY = 0;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelWidth = 10;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedType = null;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Size = new System.Drawing.Size(497, 371);
            this.uC_ScreenAreaAcquirer_scanBDSelect.TabIndex = 1;
            // 
            // groupBox_screenSelect
            // 
            this.groupBox_screenSelect.Controls.Add(this.listView_screen);
            this.groupBox_screenSelect.Location = new System.Drawing.Point(3, 68);
            this.groupBox_screenSelect.Name = "groupBox_screenSelect";
            this.groupBox_screenSelect.Size = new System.Drawing.Size(94, 305);
            this.groupBox_screenSelect.TabIndex = 2;
            this.groupBox_screenSelect.TabStop = false;
            this.groupBox_screenSelect.Text = "显示屏选择";
            // 
            // listView_screen
            // 
            this.listView_screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_screen.Location = new System.Drawing.Point(0, 34);
            this.listView_screen.MultiSelect = false;
            this.listView_screen.Name = "listView_screen";
            this.listView_screen.Size = new System.Drawing.Size(94, 271);
            this.listView_screen.TabIndex = 0;
            this.listView_screen.UseCompatibleStateImageBehavior = false;
            this.listView_screen.View = System.Windows.Forms.View.SmallIcon;
            this.listView_screen.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView_screen_ItemCheck);
            this.listView_screen.SelectedIndexChanged += new System.EventHandler(this.listView_screen_SelectedIndexChanged);
            // 
            // UC_ScreenAreaAcquirerSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UC_ScreenAreaAcquirerSet";
            this.Size = new System.Drawing.Size(603, 377);
            this.Load += new System.EventHandler(this.UC_ScreenAreaAcquirerSet_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1_CurrentPort.ResumeLayout(false);
            this.groupBox_screenSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private UC_ScreenAreaAcquirer uC_ScreenAreaAcquirer_scanBDSelect;
        private System.Windows.Forms.GroupBox groupBox_screenSelect;
        private System.Windows.Forms.ListView listView_screen;
        private System.Windows.Forms.GroupBox groupBox1_CurrentPort;
        private System.Windows.Forms.ComboBox comboBox_SerilPort;
    }
}
