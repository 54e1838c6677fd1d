namespace Nova.Control.ModuleCabinetControl
{
    partial class Form_OutputCabinetInfo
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
            this.groupBox_SelectCabinetInfo = new System.Windows.Forms.GroupBox();
            this.DataGridView_CabinetList = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.TableLayoutPanel_Main = new Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel();
            this.groupBox_SelectCabinetInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_CabinetList)).BeginInit();
            this.TableLayoutPanel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_SelectCabinetInfo
            // 
            this.groupBox_SelectCabinetInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_SelectCabinetInfo.Controls.Add(this.DataGridView_CabinetList);
            this.groupBox_SelectCabinetInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_SelectCabinetInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_SelectCabinetInfo.Location = new System.Drawing.Point(3, 3);
            this.groupBox_SelectCabinetInfo.Name = "groupBox_SelectCabinetInfo";
            this.groupBox_SelectCabinetInfo.Size = new System.Drawing.Size(378, 224);
            this.groupBox_SelectCabinetInfo.TabIndex = 0;
            this.groupBox_SelectCabinetInfo.TabStop = false;
            this.groupBox_SelectCabinetInfo.Text = "选中的箱体信息";
            // 
            // DataGridView_CabinetList
            // 
            this.DataGridView_CabinetList.AllowUserToDeleteRows = false;
            this.DataGridView_CabinetList.AllowUserToResizeRows = false;
            this.DataGridView_CabinetList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.DataGridView_CabinetList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView_CabinetList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_CabinetList.Location = new System.Drawing.Point(3, 17);
            this.DataGridView_CabinetList.MultiSelect = false;
            this.DataGridView_CabinetList.Name = "DataGridView_CabinetList";
            this.DataGridView_CabinetList.RowTemplate.Height = 23;
            this.DataGridView_CabinetList.Size = new System.Drawing.Size(372, 204);
            this.DataGridView_CabinetList.TabIndex = 0;
            this.DataGridView_CabinetList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CabinetList_CellContentClick);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Cancel.Location = new System.Drawing.Point(306, 234);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 29);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "退出";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanel_Main
            // 
            this.TableLayoutPanel_Main.BackColor = System.Drawing.Color.AliceBlue;
            this.TableLayoutPanel_Main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TableLayoutPanel_Main.ColumnCount = 1;
            this.TableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel_Main.Controls.Add(this.groupBox_SelectCabinetInfo, 0, 0);
            this.TableLayoutPanel_Main.Controls.Add(this.button_Cancel, 0, 1);
            this.TableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel_Main.Name = "TableLayoutPanel_Main";
            this.TableLayoutPanel_Main.RowCount = 2;
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.82089F));
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.1791F));
            this.TableLayoutPanel_Main.Size = new System.Drawing.Size(384, 268);
            this.TableLayoutPanel_Main.TabIndex = 1;
            // 
            // Form_OutputCabinetInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(384, 268);
            this.Controls.Add(this.TableLayoutPanel_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_OutputCabinetInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "待导出箱体的信息";
            this.Load += new System.EventHandler(this.Form_OutputCabinetInfo_Load);
            this.groupBox_SelectCabinetInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_CabinetList)).EndInit();
            this.TableLayoutPanel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_SelectCabinetInfo;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView DataGridView_CabinetList;
        private System.Windows.Forms.Button button_Cancel;
        private Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel TableLayoutPanel_Main;
    }
}
