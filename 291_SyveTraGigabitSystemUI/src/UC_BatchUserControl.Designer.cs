namespace SyveTra.GigabitSystem.UI
{
    partial class UC_BatchUserControl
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_BatchUserControl));
            this.groupBox_Batch = new System.Windows.Forms.GroupBox();
            this.listView_Batchs = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_Name = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Rename = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_ListView = new System.Windows.Forms.ImageList(this.components);
            this.groupBox_Selected = new System.Windows.Forms.GroupBox();
            this.crystalButton_SelectedBatch = new Nova.Control.CrystalButton();
            this.crystalButton_SelectedTarget = new Nova.Control.CrystalButton();
            this.groupBox_BatchAddDel = new System.Windows.Forms.GroupBox();
            this.crystalButton_Export = new Nova.Control.CrystalButton();
            this.imageList_Button = new System.Windows.Forms.ImageList(this.components);
            this.crystalButton_Import = new Nova.Control.CrystalButton();
            this.crystalButton_Del = new Nova.Control.CrystalButton();
            this.crystalButton_Add = new Nova.Control.CrystalButton();
            this.toolTipHelp = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_Batch.SuspendLayout();
            this.contextMenuStrip_Name.SuspendLayout();
            this.groupBox_Selected.SuspendLayout();
            this.groupBox_BatchAddDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Batch
            // 
            this.groupBox_Batch.Controls.Add(this.listView_Batchs);
            this.groupBox_Batch.Controls.Add(this.groupBox_Selected);
            this.groupBox_Batch.Controls.Add(this.groupBox_BatchAddDel);
            this.groupBox_Batch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Batch.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Batch.Name = "groupBox_Batch";
            this.groupBox_Batch.Size = new System.Drawing.Size(138, 435);
            this.groupBox_Batch.TabIndex = 9;
            this.groupBox_Batch.TabStop = false;
            this.groupBox_Batch.Text = "样本批次";
            // 
            // listView_Batchs
            // 
            this.listView_Batchs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView_Batchs.ContextMenuStrip = this.contextMenuStrip_Name;
            this.listView_Batchs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Batchs.FullRowSelect = true;
            this.listView_Batchs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_Batchs.LargeImageList = this.imageList_ListView;
            this.listView_Batchs.Location = new System.Drawing.Point(3, 69);
            this.listView_Batchs.MultiSelect = false;
            this.listView_Batchs.Name = "listView_Batchs";
            this.listView_Batchs.Size = new System.Drawing.Size(132, 290);
            this.listView_Batchs.SmallImageList = this.imageList_ListView;
            this.listView_Batchs.TabIndex = 5;
            this.listView_Batchs.UseCompatibleStateImageBehavior = false;
            this.listView_Batchs.View = System.Windows.Forms.View.Details;
            this.listView_Batchs.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView_Batchs_ItemCheck);
            this.listView_Batchs.SelectedIndexChanged += new System.EventHandler(this.listView_Batchs_SelectedIndexChanged);
            this.listView_Batchs.Leave += new System.EventHandler(this.listView_Batchs_Leave);
            this.listView_Batchs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_Batchs_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 200;
            // 
            // contextMenuStrip_Name
            // 
            this.contextMenuStrip_Name.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Rename});
            this.contextMenuStrip_Name.Name = "contextMenuStrip_Name";
            this.contextMenuStrip_Name.Size = new System.Drawing.Size(113, 26);
            // 
            // ToolStripMenuItem_Rename
            // 
            this.ToolStripMenuItem_Rename.Name = "ToolStripMenuItem_Rename";
            this.ToolStripMenuItem_Rename.Size = new System.Drawing.Size(112, 22);
            this.ToolStripMenuItem_Rename.Text = "重命名";
            this.ToolStripMenuItem_Rename.Click += new System.EventHandler(this.ToolStripMenuItem_Rename_Click);
            // 
            // imageList_ListView
            // 
            this.imageList_ListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_ListView.ImageStream")));
            this.imageList_ListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_ListView.Images.SetKeyName(0, "处理.png");
            this.imageList_ListView.Images.SetKeyName(1, "目标.png");
            this.imageList_ListView.Images.SetKeyName(2, "调节.png");
            this.imageList_ListView.Images.SetKeyName(3, "完成.png");
            // 
            // groupBox_Selected
            // 
            this.groupBox_Selected.Controls.Add(this.crystalButton_SelectedBatch);
            this.groupBox_Selected.Controls.Add(this.crystalButton_SelectedTarget);
            this.groupBox_Selected.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_Selected.Location = new System.Drawing.Point(3, 359);
            this.groupBox_Selected.Name = "groupBox_Selected";
            this.groupBox_Selected.Size = new System.Drawing.Size(132, 73);
            this.groupBox_Selected.TabIndex = 13;
            this.groupBox_Selected.TabStop = false;
            // 
            // crystalButton_SelectedBatch
            // 
            this.crystalButton_SelectedBatch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_SelectedBatch.AutoEllipsis = true;
            this.crystalButton_SelectedBatch.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SelectedBatch.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectedBatch.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectedBatch.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SelectedBatch.ButtonCornorRadius = 5;
            this.crystalButton_SelectedBatch.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectedBatch.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectedBatch.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SelectedBatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SelectedBatch.IsButtonFoucs = false;
            this.crystalButton_SelectedBatch.Location = new System.Drawing.Point(30, 43);
            this.crystalButton_SelectedBatch.Name = "crystalButton_SelectedBatch";
            this.crystalButton_SelectedBatch.Size = new System.Drawing.Size(80, 29);
            this.crystalButton_SelectedBatch.TabIndex = 7;
            this.crystalButton_SelectedBatch.Text = "切换批次";
            this.crystalButton_SelectedBatch.Transparency = 50;
            this.crystalButton_SelectedBatch.UseVisualStyleBackColor = false;
            this.crystalButton_SelectedBatch.Click += new System.EventHandler(this.crystalButton_SelectedBatch_Click);
            // 
            // crystalButton_SelectedTarget
            // 
            this.crystalButton_SelectedTarget.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_SelectedTarget.AutoEllipsis = true;
            this.crystalButton_SelectedTarget.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SelectedTarget.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectedTarget.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectedTarget.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SelectedTarget.ButtonCornorRadius = 5;
            this.crystalButton_SelectedTarget.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SelectedTarget.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SelectedTarget.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SelectedTarget.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SelectedTarget.IsButtonFoucs = false;
            this.crystalButton_SelectedTarget.Location = new System.Drawing.Point(30, 13);
            this.crystalButton_SelectedTarget.Name = "crystalButton_SelectedTarget";
            this.crystalButton_SelectedTarget.Size = new System.Drawing.Size(80, 29);
            this.crystalButton_SelectedTarget.TabIndex = 6;
            this.crystalButton_SelectedTarget.Text = "重选目标";
            this.crystalButton_SelectedTarget.Transparency = 50;
            this.crystalButton_SelectedTarget.UseVisualStyleBackColor = false;
            this.crystalButton_SelectedTarget.Click += new System.EventHandler(this.crystalButton_SelectedTarget_Click);
            // 
            // groupBox_BatchAddDel
            // 
            this.groupBox_BatchAddDel.Controls.Add(this.crystalButton_Export);
            this.groupBox_BatchAddDel.Controls.Add(this.crystalButton_Import);
            this.groupBox_BatchAddDel.Controls.Add(this.crystalButton_Del);
            this.groupBox_BatchAddDel.Controls.Add(this.crystalButton_Add);
            this.groupBox_BatchAddDel.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_BatchAddDel.Location = new System.Drawing.Point(3, 17);
            this.groupBox_BatchAddDel.Name = "groupBox_BatchAddDel";
            this.groupBox_BatchAddDel.Size = new System.Drawing.Size(132, 52);
            this.groupBox_BatchAddDel.TabIndex = 12;
            this.groupBox_BatchAddDel.TabStop = false;
            // 
            // crystalButton_Export
            // 
            this.crystalButton_Export.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_Export.AutoEllipsis = true;
            this.crystalButton_Export.BackColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_Export.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Export.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Export.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Export.ButtonCornorRadius = 5;
            this.crystalButton_Export.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Export.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Export.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Export.ImageIndex = 3;
            this.crystalButton_Export.ImageList = this.imageList_Button;
            this.crystalButton_Export.IsButtonFoucs = false;
            this.crystalButton_Export.Location = new System.Drawing.Point(101, 20);
            this.crystalButton_Export.Name = "crystalButton_Export";
            this.crystalButton_Export.Size = new System.Drawing.Size(25, 23);
            this.crystalButton_Export.TabIndex = 4;
            this.crystalButton_Export.Transparency = 50;
            this.crystalButton_Export.UseVisualStyleBackColor = false;
            this.crystalButton_Export.Click += new System.EventHandler(this.crystalButton_Export_Click);
            // 
            // imageList_Button
            // 
            this.imageList_Button.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Button.ImageStream")));
            this.imageList_Button.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Button.Images.SetKeyName(0, "新增.png");
            this.imageList_Button.Images.SetKeyName(1, "删除.png");
            this.imageList_Button.Images.SetKeyName(2, "导入.png");
            this.imageList_Button.Images.SetKeyName(3, "导出.png");
            // 
            // crystalButton_Import
            // 
            this.crystalButton_Import.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_Import.AutoEllipsis = true;
            this.crystalButton_Import.BackColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_Import.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Import.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Import.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Import.ButtonCornorRadius = 5;
            this.crystalButton_Import.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Import.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Import.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Import.ImageIndex = 2;
            this.crystalButton_Import.ImageList = this.imageList_Button;
            this.crystalButton_Import.IsButtonFoucs = false;
            this.crystalButton_Import.Location = new System.Drawing.Point(69, 20);
            this.crystalButton_Import.Name = "crystalButton_Import";
            this.crystalButton_Import.Size = new System.Drawing.Size(25, 23);
            this.crystalButton_Import.TabIndex = 3;
            this.crystalButton_Import.Transparency = 50;
            this.crystalButton_Import.UseVisualStyleBackColor = false;
            this.crystalButton_Import.Click += new System.EventHandler(this.crystalButton_Import_Click);
            // 
            // crystalButton_Del
            // 
            this.crystalButton_Del.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_Del.AutoEllipsis = true;
            this.crystalButton_Del.BackColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_Del.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Del.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Del.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Del.ButtonCornorRadius = 5;
            this.crystalButton_Del.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Del.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Del.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Del.ImageIndex = 1;
            this.crystalButton_Del.ImageList = this.imageList_Button;
            this.crystalButton_Del.IsButtonFoucs = false;
            this.crystalButton_Del.Location = new System.Drawing.Point(37, 20);
            this.crystalButton_Del.Name = "crystalButton_Del";
            this.crystalButton_Del.Size = new System.Drawing.Size(25, 23);
            this.crystalButton_Del.TabIndex = 2;
            this.crystalButton_Del.Transparency = 50;
            this.crystalButton_Del.UseVisualStyleBackColor = false;
            this.crystalButton_Del.Click += new System.EventHandler(this.crystalButton_Del_Click);
            // 
            // crystalButton_Add
            // 
            this.crystalButton_Add.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_Add.AutoEllipsis = true;
            this.crystalButton_Add.BackColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_Add.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Add.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Add.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Add.ButtonCornorRadius = 5;
            this.crystalButton_Add.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Add.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Add.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Add.ImageIndex = 0;
            this.crystalButton_Add.ImageList = this.imageList_Button;
            this.crystalButton_Add.IsButtonFoucs = false;
            this.crystalButton_Add.Location = new System.Drawing.Point(5, 20);
            this.crystalButton_Add.Name = "crystalButton_Add";
            this.crystalButton_Add.Size = new System.Drawing.Size(25, 23);
            this.crystalButton_Add.TabIndex = 1;
            this.crystalButton_Add.Transparency = 50;
            this.crystalButton_Add.UseVisualStyleBackColor = false;
            this.crystalButton_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            // 
            // UC_BatchUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_Batch);
            this.Name = "UC_BatchUserControl";
            this.Size = new System.Drawing.Size(138, 435);
            this.groupBox_Batch.ResumeLayout(false);
            this.contextMenuStrip_Name.ResumeLayout(false);
            this.groupBox_Selected.ResumeLayout(false);
            this.groupBox_BatchAddDel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Batch;
        private System.Windows.Forms.GroupBox groupBox_BatchAddDel;
        private Nova.Control.CrystalButton crystalButton_Del;
        private Nova.Control.CrystalButton crystalButton_Add;
        private System.Windows.Forms.ListView listView_Batchs;
        private System.Windows.Forms.GroupBox groupBox_Selected;
        private Nova.Control.CrystalButton crystalButton_SelectedBatch;
        private Nova.Control.CrystalButton crystalButton_SelectedTarget;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imageList_ListView;
        private Nova.Control.CrystalButton crystalButton_Export;
        private Nova.Control.CrystalButton crystalButton_Import;
        private System.Windows.Forms.ImageList imageList_Button;
        private System.Windows.Forms.ToolTip toolTipHelp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Name;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rename;
    }
}
