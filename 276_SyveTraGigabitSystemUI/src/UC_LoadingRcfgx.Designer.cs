namespace SyveTra.GigabitSystem.UI
{
    partial class UC_LoadingRcfgx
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.crystalButton_find = new Nova.Control.CrystalButton();
            this.textBox_FactoryName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView_factory = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView_rcfgx = new System.Windows.Forms.DataGridView();
            this.Column_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.File_DownLoad = new System.Windows.Forms.DataGridViewImageColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_rcfgx)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(785, 351);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(214, 345);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.crystalButton_find);
            this.panel1.Controls.Add(this.textBox_FactoryName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 34);
            this.panel1.TabIndex = 0;
            // 
            // crystalButton_find
            // 
            this.crystalButton_find.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_find.AutoEllipsis = true;
            this.crystalButton_find.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_find.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_find.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_find.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_find.ButtonCornorRadius = 5;
            this.crystalButton_find.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_find.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_find.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_find.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_find.IsButtonFoucs = false;
            this.crystalButton_find.Location = new System.Drawing.Point(157, 5);
            this.crystalButton_find.Name = "crystalButton_find";
            this.crystalButton_find.Size = new System.Drawing.Size(48, 23);
            this.crystalButton_find.TabIndex = 4;
            this.crystalButton_find.Text = "搜索";
            this.crystalButton_find.Transparency = 50;
            this.crystalButton_find.UseVisualStyleBackColor = false;
            this.crystalButton_find.Click += new System.EventHandler(this.crystalButton_find_Click);
            // 
            // textBox_FactoryName
            // 
            this.textBox_FactoryName.Location = new System.Drawing.Point(16, 5);
            this.textBox_FactoryName.Name = "textBox_FactoryName";
            this.textBox_FactoryName.Size = new System.Drawing.Size(126, 21);
            this.textBox_FactoryName.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeView_factory);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(208, 299);
            this.panel2.TabIndex = 1;
            // 
            // treeView_factory
            // 
            this.treeView_factory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_factory.ItemHeight = 22;
            this.treeView_factory.Location = new System.Drawing.Point(0, 0);
            this.treeView_factory.Name = "treeView_factory";
            this.treeView_factory.Size = new System.Drawing.Size(208, 299);
            this.treeView_factory.TabIndex = 0;
            this.treeView_factory.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_factory_NodeMouseClick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.AliceBlue;
            this.panel3.Controls.Add(this.dataGridView_rcfgx);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(223, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(559, 345);
            this.panel3.TabIndex = 1;
            // 
            // dataGridView_rcfgx
            // 
            this.dataGridView_rcfgx.AllowUserToResizeColumns = false;
            this.dataGridView_rcfgx.AllowUserToResizeRows = false;
            this.dataGridView_rcfgx.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dataGridView_rcfgx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_rcfgx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_rcfgx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_rcfgx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_FileName,
            this.Column_Remark,
            this.File_DownLoad});
            this.dataGridView_rcfgx.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_rcfgx.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_rcfgx.Name = "dataGridView_rcfgx";
            this.dataGridView_rcfgx.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView_rcfgx.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_rcfgx.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_rcfgx.RowTemplate.Height = 23;
            this.dataGridView_rcfgx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_rcfgx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_rcfgx.Size = new System.Drawing.Size(559, 117);
            this.dataGridView_rcfgx.TabIndex = 26;
            this.dataGridView_rcfgx.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_rcfgx_CellContentClick);
            this.dataGridView_rcfgx.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_rcfgx_CellMouseEnter);
            // 
            // Column_FileName
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_FileName.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_FileName.HeaderText = "文件名";
            this.Column_FileName.Name = "Column_FileName";
            this.Column_FileName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_FileName.Width = 120;
            // 
            // Column_Remark
            // 
            this.Column_Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Remark.HeaderText = "备注";
            this.Column_Remark.Name = "Column_Remark";
            this.Column_Remark.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // File_DownLoad
            // 
            this.File_DownLoad.HeaderText = "状态";
            this.File_DownLoad.Image = global::SyveTra.GigabitSystem.UI.Properties.Resources.icon_download;
            this.File_DownLoad.Name = "File_DownLoad";
            this.File_DownLoad.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.File_DownLoad.Width = 76;
            // 
            // UC_LoadingRcfgx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UC_LoadingRcfgx";
            this.Size = new System.Drawing.Size(785, 351);
            this.Load += new System.EventHandler(this.UC_LoadingRcfgx_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_rcfgx)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_FactoryName;
        private Nova.Control.CrystalButton crystalButton_find;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TreeView treeView_factory;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dataGridView_rcfgx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Remark;
        private System.Windows.Forms.DataGridViewImageColumn File_DownLoad;
    }
}
