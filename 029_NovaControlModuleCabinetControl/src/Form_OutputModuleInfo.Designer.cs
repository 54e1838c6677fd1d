namespace Nova.Control.ModuleCabinetControl
{
    partial class Form_OutputModuleInfo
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
            this.TableLayoutPanel_Main = new Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel();
            this.groupBox_SelectModuleInfo = new System.Windows.Forms.GroupBox();
            this.DataGridView_ModuleList = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.TableLayoutPanel_Main.SuspendLayout();
            this.groupBox_SelectModuleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_ModuleList)).BeginInit();
            this.SuspendLayout();
            // 
            // TableLayoutPanel_Main
            // 
            this.TableLayoutPanel_Main.BackColor = System.Drawing.Color.AliceBlue;
            this.TableLayoutPanel_Main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TableLayoutPanel_Main.ColumnCount = 1;
            this.TableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel_Main.Controls.Add(this.groupBox_SelectModuleInfo, 0, 0);
            this.TableLayoutPanel_Main.Controls.Add(this.button_Cancel, 0, 1);
            this.TableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel_Main.Name = "TableLayoutPanel_Main";
            this.TableLayoutPanel_Main.RowCount = 2;
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84.9624F));
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.03759F));
            this.TableLayoutPanel_Main.Size = new System.Drawing.Size(284, 264);
            this.TableLayoutPanel_Main.TabIndex = 0;
            // 
            // groupBox_SelectModuleInfo
            // 
            this.groupBox_SelectModuleInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_SelectModuleInfo.Controls.Add(this.DataGridView_ModuleList);
            this.groupBox_SelectModuleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_SelectModuleInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_SelectModuleInfo.Location = new System.Drawing.Point(3, 3);
            this.groupBox_SelectModuleInfo.Name = "groupBox_SelectModuleInfo";
            this.groupBox_SelectModuleInfo.Size = new System.Drawing.Size(278, 218);
            this.groupBox_SelectModuleInfo.TabIndex = 0;
            this.groupBox_SelectModuleInfo.TabStop = false;
            this.groupBox_SelectModuleInfo.Text = "选中的灯板信息";
            // 
            // DataGridView_ModuleList
            // 
            this.DataGridView_ModuleList.AllowUserToDeleteRows = false;
            this.DataGridView_ModuleList.AllowUserToResizeRows = false;
            this.DataGridView_ModuleList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.DataGridView_ModuleList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView_ModuleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_ModuleList.Location = new System.Drawing.Point(3, 17);
            this.DataGridView_ModuleList.MultiSelect = false;
            this.DataGridView_ModuleList.Name = "DataGridView_ModuleList";
            this.DataGridView_ModuleList.RowTemplate.Height = 23;
            this.DataGridView_ModuleList.Size = new System.Drawing.Size(272, 198);
            this.DataGridView_ModuleList.TabIndex = 0;
            this.DataGridView_ModuleList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_ModuleList_CellContentClick);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Cancel.Location = new System.Drawing.Point(206, 229);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 29);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "退出";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form_OutputModuleInfo
            // 
            this.AcceptButton = this.button_Cancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Controls.Add(this.TableLayoutPanel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_OutputModuleInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "待导出灯板信息";
            this.Load += new System.EventHandler(this.Form_OutputModuleInfo_Load);
            this.TableLayoutPanel_Main.ResumeLayout(false);
            this.groupBox_SelectModuleInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_ModuleList)).EndInit();
            this.ResumeLayout(false);
        }

        private Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel TableLayoutPanel_Main;
        private System.Windows.Forms.GroupBox groupBox_SelectModuleInfo;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView DataGridView_ModuleList;
        private System.Windows.Forms.Button button_Cancel;
    }
}
