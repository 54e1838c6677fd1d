namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SaveCoefficient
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
            this.crystalButton_saveToDB = new Nova.Control.CrystalButton();
            this.contextMenuStrip_colorZoneMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_hideColorZone = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.crystalButton_selectSaveDB = new Nova.Control.CrystalButton();
            this.groupBox_DataBaseInfo = new System.Windows.Forms.GroupBox();
            this.label_cabinetNum = new System.Windows.Forms.Label();
            this.textBox_cabinetNum = new System.Windows.Forms.TextBox();
            this.radioButton_fullScreen = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton_cabinet = new System.Windows.Forms.RadioButton();
            this.label_pixelRows = new System.Windows.Forms.Label();
            this.label_discription = new System.Windows.Forms.Label();
            this.label_pixelCols = new System.Windows.Forms.Label();
            this.label_PixRow = new System.Windows.Forms.Label();
            this.label_PixColnum = new System.Windows.Forms.Label();
            this.label_discriptionInfo = new System.Windows.Forms.Label();
            this.label_databaseType = new System.Windows.Forms.Label();
            this.label_dbType = new System.Windows.Forms.Label();
            this.textBox_databaseName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip_colorZoneMenu.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox_DataBaseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_saveToDB
            // 
            this.crystalButton_saveToDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToDB.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToDB.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToDB.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToDB.ButtonCornorRadius = 5;
            this.crystalButton_saveToDB.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToDB.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToDB.Enabled = false;
            this.crystalButton_saveToDB.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToDB.IsButtonFoucs = false;
            this.crystalButton_saveToDB.Location = new System.Drawing.Point(319, 108);
            this.crystalButton_saveToDB.Name = "crystalButton_saveToDB";
            this.crystalButton_saveToDB.Size = new System.Drawing.Size(60, 28);
            this.crystalButton_saveToDB.TabIndex = 5;
            this.crystalButton_saveToDB.Text = "保存";
            this.crystalButton_saveToDB.Transparency = 50;
            this.crystalButton_saveToDB.UseVisualStyleBackColor = false;
            this.crystalButton_saveToDB.Click += new System.EventHandler(this.crystalButton_saveToDB_Click);
            // 
            // contextMenuStrip_colorZoneMenu
            // 
            this.contextMenuStrip_colorZoneMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_hideColorZone});
            this.contextMenuStrip_colorZoneMenu.Name = "contextMenuStrip_colorZoneMenu";
            this.contextMenuStrip_colorZoneMenu.Size = new System.Drawing.Size(118, 26);
            // 
            // ToolStripMenuItem_hideColorZone
            // 
            this.ToolStripMenuItem_hideColorZone.Name = "ToolStripMenuItem_hideColorZone";
            this.ToolStripMenuItem_hideColorZone.Size = new System.Drawing.Size(117, 22);
            this.ToolStripMenuItem_hideColorZone.Text = "Hide(&H)";
            this.ToolStripMenuItem_hideColorZone.Click += new System.EventHandler(this.ToolStripMenuItem_hideColorZone_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip_colorZoneMenu";
            this.contextMenuStrip1.Size = new System.Drawing.Size(118, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItem1.Text = "Hide(&H)";
            // 
            // crystalButton_selectSaveDB
            // 
            this.crystalButton_selectSaveDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_selectSaveDB.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selectSaveDB.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selectSaveDB.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_selectSaveDB.ButtonCornorRadius = 5;
            this.crystalButton_selectSaveDB.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selectSaveDB.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selectSaveDB.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_selectSaveDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_selectSaveDB.IsButtonFoucs = false;
            this.crystalButton_selectSaveDB.Location = new System.Drawing.Point(239, 108);
            this.crystalButton_selectSaveDB.Name = "crystalButton_selectSaveDB";
            this.crystalButton_selectSaveDB.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_selectSaveDB.TabIndex = 4;
            this.crystalButton_selectSaveDB.Text = "浏览";
            this.crystalButton_selectSaveDB.Transparency = 50;
            this.crystalButton_selectSaveDB.UseVisualStyleBackColor = false;
            this.crystalButton_selectSaveDB.Click += new System.EventHandler(this.crystalButton_selectDB_Click);
            // 
            // groupBox_DataBaseInfo
            // 
            this.groupBox_DataBaseInfo.Controls.Add(this.label_cabinetNum);
            this.groupBox_DataBaseInfo.Controls.Add(this.textBox_cabinetNum);
            this.groupBox_DataBaseInfo.Controls.Add(this.radioButton_fullScreen);
            this.groupBox_DataBaseInfo.Controls.Add(this.label2);
            this.groupBox_DataBaseInfo.Controls.Add(this.radioButton_cabinet);
            this.groupBox_DataBaseInfo.Controls.Add(this.crystalButton_saveToDB);
            this.groupBox_DataBaseInfo.Controls.Add(this.label_pixelRows);
            this.groupBox_DataBaseInfo.Controls.Add(this.label_discription);
            this.groupBox_DataBaseInfo.Controls.Add(this.label_pixelCols);
            this.groupBox_DataBaseInfo.Controls.Add(this.label_PixRow);
            this.groupBox_DataBaseInfo.Controls.Add(this.label_PixColnum);
            this.groupBox_DataBaseInfo.Controls.Add(this.label_discriptionInfo);
            this.groupBox_DataBaseInfo.Controls.Add(this.label_databaseType);
            this.groupBox_DataBaseInfo.Controls.Add(this.crystalButton_selectSaveDB);
            this.groupBox_DataBaseInfo.Controls.Add(this.label_dbType);
            this.groupBox_DataBaseInfo.Controls.Add(this.textBox_databaseName);
            this.groupBox_DataBaseInfo.Controls.Add(this.label1);
            this.groupBox_DataBaseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_DataBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.groupBox_DataBaseInfo.Name = "groupBox_DataBaseInfo";
            this.groupBox_DataBaseInfo.Size = new System.Drawing.Size(392, 243);
            this.groupBox_DataBaseInfo.TabIndex = 0;
            this.groupBox_DataBaseInfo.TabStop = false;
            this.groupBox_DataBaseInfo.Text = "数据库信息";
            // 
            // label_cabinetNum
            // 
            this.label_cabinetNum.AutoSize = true;
            this.label_cabinetNum.Location = new System.Drawing.Point(158, 54);
            this.label_cabinetNum.Name = "label_cabinetNum";
            this.label_cabinetNum.Size = new System.Drawing.Size(65, 12);
            this.label_cabinetNum.TabIndex = 32;
            this.label_cabinetNum.Text = "箱体编号：";
            // 
            // textBox_cabinetNum
            // 
            this.textBox_cabinetNum.Location = new System.Drawing.Point(243, 48);
            this.textBox_cabinetNum.Name = "textBox_cabinetNum";
            this.textBox_cabinetNum.Size = new System.Drawing.Size(100, 21);
            this.textBox_cabinetNum.TabIndex = 1;
            // 
            // radioButton_fullScreen
            // 
            this.radioButton_fullScreen.AutoSize = true;
            this.radioButton_fullScreen.Location = new System.Drawing.Point(33, 74);
            this.radioButton_fullScreen.Name = "radioButton_fullScreen";
            this.radioButton_fullScreen.Size = new System.Drawing.Size(83, 16);
            this.radioButton_fullScreen.TabIndex = 2;
            this.radioButton_fullScreen.TabStop = true;
            this.radioButton_fullScreen.Text = "全屏数据库";
            this.radioButton_fullScreen.UseVisualStyleBackColor = true;
            this.radioButton_fullScreen.Click += new System.EventHandler(this.radioButton_cabinet_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "保存数据库类型：";
            // 
            // radioButton_cabinet
            // 
            this.radioButton_cabinet.AutoSize = true;
            this.radioButton_cabinet.Checked = true;
            this.radioButton_cabinet.Location = new System.Drawing.Point(33, 52);
            this.radioButton_cabinet.Name = "radioButton_cabinet";
            this.radioButton_cabinet.Size = new System.Drawing.Size(83, 16);
            this.radioButton_cabinet.TabIndex = 0;
            this.radioButton_cabinet.TabStop = true;
            this.radioButton_cabinet.Text = "箱体数据库";
            this.radioButton_cabinet.UseVisualStyleBackColor = true;
            this.radioButton_cabinet.Click += new System.EventHandler(this.radioButton_cabinet_Click);
            // 
            // label_pixelRows
            // 
            this.label_pixelRows.AutoSize = true;
            this.label_pixelRows.Location = new System.Drawing.Point(86, 184);
            this.label_pixelRows.Name = "label_pixelRows";
            this.label_pixelRows.Size = new System.Drawing.Size(29, 12);
            this.label_pixelRows.TabIndex = 7;
            this.label_pixelRows.Text = "未知";
            // 
            // label_discription
            // 
            this.label_discription.Location = new System.Drawing.Point(223, 223);
            this.label_discription.Name = "label_discription";
            this.label_discription.Size = new System.Drawing.Size(135, 33);
            this.label_discription.TabIndex = 6;
            this.label_discription.Text = "未知";
            this.label_discription.Visible = false;
            // 
            // label_pixelCols
            // 
            this.label_pixelCols.AutoSize = true;
            this.label_pixelCols.Location = new System.Drawing.Point(86, 158);
            this.label_pixelCols.Name = "label_pixelCols";
            this.label_pixelCols.Size = new System.Drawing.Size(29, 12);
            this.label_pixelCols.TabIndex = 5;
            this.label_pixelCols.Text = "未知";
            // 
            // label_PixRow
            // 
            this.label_PixRow.AutoSize = true;
            this.label_PixRow.Location = new System.Drawing.Point(15, 184);
            this.label_PixRow.Name = "label_PixRow";
            this.label_PixRow.Size = new System.Drawing.Size(65, 12);
            this.label_PixRow.TabIndex = 4;
            this.label_PixRow.Text = "像素行数：";
            // 
            // label_PixColnum
            // 
            this.label_PixColnum.AutoSize = true;
            this.label_PixColnum.Location = new System.Drawing.Point(15, 158);
            this.label_PixColnum.Name = "label_PixColnum";
            this.label_PixColnum.Size = new System.Drawing.Size(65, 12);
            this.label_PixColnum.TabIndex = 3;
            this.label_PixColnum.Text = "像素列数：";
            // 
            // label_discriptionInfo
            // 
            this.label_discriptionInfo.AutoSize = true;
            this.label_discriptionInfo.Location = new System.Drawing.Point(152, 223);
            this.label_discriptionInfo.Name = "label_discriptionInfo";
            this.label_discriptionInfo.Size = new System.Drawing.Size(41, 12);
            this.label_discriptionInfo.TabIndex = 2;
            this.label_discriptionInfo.Text = "描述：";
            this.label_discriptionInfo.Visible = false;
            // 
            // label_databaseType
            // 
            this.label_databaseType.AutoSize = true;
            this.label_databaseType.Location = new System.Drawing.Point(223, 201);
            this.label_databaseType.Name = "label_databaseType";
            this.label_databaseType.Size = new System.Drawing.Size(29, 12);
            this.label_databaseType.TabIndex = 1;
            this.label_databaseType.Text = "未知";
            this.label_databaseType.Visible = false;
            // 
            // label_dbType
            // 
            this.label_dbType.AutoSize = true;
            this.label_dbType.Location = new System.Drawing.Point(152, 201);
            this.label_dbType.Name = "label_dbType";
            this.label_dbType.Size = new System.Drawing.Size(41, 12);
            this.label_dbType.TabIndex = 0;
            this.label_dbType.Text = "类型：";
            this.label_dbType.Visible = false;
            // 
            // textBox_databaseName
            // 
            this.textBox_databaseName.Location = new System.Drawing.Point(98, 113);
            this.textBox_databaseName.Name = "textBox_databaseName";
            this.textBox_databaseName.ReadOnly = true;
            this.textBox_databaseName.Size = new System.Drawing.Size(135, 21);
            this.textBox_databaseName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(15, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择数据库：";
            // 
            // UC_SaveCoefficient
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_DataBaseInfo);
            this.Name = "UC_SaveCoefficient";
            this.Size = new System.Drawing.Size(392, 608);
            this.Load += new System.EventHandler(this.UC_UpLoadCoefficient_Load);
            this.contextMenuStrip_colorZoneMenu.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox_DataBaseInfo.ResumeLayout(false);
            this.groupBox_DataBaseInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_saveToDB;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_colorZoneMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_hideColorZone;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private Nova.Control.CrystalButton crystalButton_selectSaveDB;
        private System.Windows.Forms.GroupBox groupBox_DataBaseInfo;
        private System.Windows.Forms.TextBox textBox_databaseName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_pixelRows;
        private System.Windows.Forms.Label label_discription;
        private System.Windows.Forms.Label label_pixelCols;
        private System.Windows.Forms.Label label_PixRow;
        private System.Windows.Forms.Label label_PixColnum;
        private System.Windows.Forms.Label label_discriptionInfo;
        private System.Windows.Forms.Label label_databaseType;
        private System.Windows.Forms.Label label_dbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButton_cabinet;
        private System.Windows.Forms.RadioButton radioButton_fullScreen;
        private System.Windows.Forms.Label label_cabinetNum;
        private System.Windows.Forms.TextBox textBox_cabinetNum;
    }
}
