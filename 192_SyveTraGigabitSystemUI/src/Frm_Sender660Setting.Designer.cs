namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_Sender660Setting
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
            this.listBox_fileInfo = new System.Windows.Forms.ListBox();
            this.crystalButton_moveUp = new Nova.Control.CrystalButton();
            this.crystalButton_moveDown = new Nova.Control.CrystalButton();
            this.crystalButton_addCofigFile = new Nova.Control.CrystalButton();
            this.crystalButton_delConfigFile = new Nova.Control.CrystalButton();
            this.crystalButton_saveToHW = new Nova.Control.CrystalButton();
            this.comboBox_selectedPort = new Nova.Control.ComboBoxWithTooltip();
            this.label_selectedPort = new System.Windows.Forms.Label();
            this.crystalButton_changeFileName = new Nova.Control.CrystalButton();
            this.crystalButton_advancedConfig = new Nova.Control.CrystalButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.crystalButton_Rename = new Nova.Control.CrystalButton();
            this.crystalButton_SaveNameToHW = new Nova.Control.CrystalButton();
            this.dataGridView_SendCardName = new System.Windows.Forms.DataGridView();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_SendCardName = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableCfgName = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SendCardName)).BeginInit();
            this.groupBox_SendCardName.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox_fileInfo
            // 
            this.listBox_fileInfo.FormattingEnabled = true;
            this.listBox_fileInfo.ItemHeight = 12;
            this.listBox_fileInfo.Location = new System.Drawing.Point(37, 62);
            this.listBox_fileInfo.Name = "listBox_fileInfo";
            this.listBox_fileInfo.Size = new System.Drawing.Size(238, 172);
            this.listBox_fileInfo.TabIndex = 0;
            // 
            // crystalButton_moveUp
            // 
            this.crystalButton_moveUp.AutoEllipsis = true;
            this.crystalButton_moveUp.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_moveUp.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_moveUp.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_moveUp.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_moveUp.ButtonCornorRadius = 5;
            this.crystalButton_moveUp.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_moveUp.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_moveUp.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_moveUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_moveUp.IsButtonFoucs = false;
            this.crystalButton_moveUp.Location = new System.Drawing.Point(294, 62);
            this.crystalButton_moveUp.Name = "crystalButton_moveUp";
            this.crystalButton_moveUp.Size = new System.Drawing.Size(79, 32);
            this.crystalButton_moveUp.TabIndex = 8;
            this.crystalButton_moveUp.Text = "上移";
            this.crystalButton_moveUp.Transparency = 50;
            this.crystalButton_moveUp.UseVisualStyleBackColor = false;
            this.crystalButton_moveUp.Click += new System.EventHandler(this.crystalButton_moveUp_Click);
            // 
            // crystalButton_moveDown
            // 
            this.crystalButton_moveDown.AutoEllipsis = true;
            this.crystalButton_moveDown.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_moveDown.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_moveDown.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_moveDown.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_moveDown.ButtonCornorRadius = 5;
            this.crystalButton_moveDown.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_moveDown.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_moveDown.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_moveDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_moveDown.IsButtonFoucs = false;
            this.crystalButton_moveDown.Location = new System.Drawing.Point(294, 100);
            this.crystalButton_moveDown.Name = "crystalButton_moveDown";
            this.crystalButton_moveDown.Size = new System.Drawing.Size(79, 32);
            this.crystalButton_moveDown.TabIndex = 9;
            this.crystalButton_moveDown.Text = "下移";
            this.crystalButton_moveDown.Transparency = 50;
            this.crystalButton_moveDown.UseVisualStyleBackColor = false;
            this.crystalButton_moveDown.Click += new System.EventHandler(this.crystalButton_moveDown_Click);
            // 
            // crystalButton_addCofigFile
            // 
            this.crystalButton_addCofigFile.AutoEllipsis = true;
            this.crystalButton_addCofigFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_addCofigFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addCofigFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addCofigFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_addCofigFile.ButtonCornorRadius = 5;
            this.crystalButton_addCofigFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addCofigFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addCofigFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_addCofigFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_addCofigFile.IsButtonFoucs = false;
            this.crystalButton_addCofigFile.Location = new System.Drawing.Point(37, 245);
            this.crystalButton_addCofigFile.Name = "crystalButton_addCofigFile";
            this.crystalButton_addCofigFile.Size = new System.Drawing.Size(101, 32);
            this.crystalButton_addCofigFile.TabIndex = 10;
            this.crystalButton_addCofigFile.Text = "添加配置文件";
            this.crystalButton_addCofigFile.Transparency = 50;
            this.crystalButton_addCofigFile.UseVisualStyleBackColor = false;
            this.crystalButton_addCofigFile.Click += new System.EventHandler(this.crystalButton_addCofigFile_Click);
            // 
            // crystalButton_delConfigFile
            // 
            this.crystalButton_delConfigFile.AutoEllipsis = true;
            this.crystalButton_delConfigFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_delConfigFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_delConfigFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_delConfigFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_delConfigFile.ButtonCornorRadius = 5;
            this.crystalButton_delConfigFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_delConfigFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_delConfigFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_delConfigFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_delConfigFile.IsButtonFoucs = false;
            this.crystalButton_delConfigFile.Location = new System.Drawing.Point(174, 245);
            this.crystalButton_delConfigFile.Name = "crystalButton_delConfigFile";
            this.crystalButton_delConfigFile.Size = new System.Drawing.Size(101, 32);
            this.crystalButton_delConfigFile.TabIndex = 11;
            this.crystalButton_delConfigFile.Text = "删除配置文件";
            this.crystalButton_delConfigFile.Transparency = 50;
            this.crystalButton_delConfigFile.UseVisualStyleBackColor = false;
            this.crystalButton_delConfigFile.Click += new System.EventHandler(this.crystalButton_delConfigFile_Click);
            // 
            // crystalButton_saveToHW
            // 
            this.crystalButton_saveToHW.AutoEllipsis = true;
            this.crystalButton_saveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToHW.ButtonCornorRadius = 5;
            this.crystalButton_saveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToHW.IsButtonFoucs = false;
            this.crystalButton_saveToHW.Location = new System.Drawing.Point(174, 294);
            this.crystalButton_saveToHW.Name = "crystalButton_saveToHW";
            this.crystalButton_saveToHW.Size = new System.Drawing.Size(101, 32);
            this.crystalButton_saveToHW.TabIndex = 12;
            this.crystalButton_saveToHW.Text = "保存更改到硬件";
            this.crystalButton_saveToHW.Transparency = 50;
            this.crystalButton_saveToHW.UseVisualStyleBackColor = false;
            this.crystalButton_saveToHW.Click += new System.EventHandler(this.crystalButton_saveToHW_Click);
            // 
            // comboBox_selectedPort
            // 
            this.comboBox_selectedPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_selectedPort.FormattingEnabled = true;
            this.comboBox_selectedPort.Location = new System.Drawing.Point(150, 8);
            this.comboBox_selectedPort.Name = "comboBox_selectedPort";
            this.comboBox_selectedPort.Size = new System.Drawing.Size(175, 20);
            this.comboBox_selectedPort.TabIndex = 13;
            this.comboBox_selectedPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_selectedPort_SelectedIndexChanged);
            // 
            // label_selectedPort
            // 
            this.label_selectedPort.AutoEllipsis = true;
            this.label_selectedPort.Location = new System.Drawing.Point(35, 9);
            this.label_selectedPort.Name = "label_selectedPort";
            this.label_selectedPort.Size = new System.Drawing.Size(109, 20);
            this.label_selectedPort.TabIndex = 14;
            this.label_selectedPort.Text = "串口选择：";
            this.label_selectedPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_changeFileName
            // 
            this.crystalButton_changeFileName.AutoEllipsis = true;
            this.crystalButton_changeFileName.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_changeFileName.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_changeFileName.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_changeFileName.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_changeFileName.ButtonCornorRadius = 5;
            this.crystalButton_changeFileName.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_changeFileName.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_changeFileName.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_changeFileName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_changeFileName.IsButtonFoucs = false;
            this.crystalButton_changeFileName.Location = new System.Drawing.Point(37, 294);
            this.crystalButton_changeFileName.Name = "crystalButton_changeFileName";
            this.crystalButton_changeFileName.Size = new System.Drawing.Size(101, 32);
            this.crystalButton_changeFileName.TabIndex = 15;
            this.crystalButton_changeFileName.Text = "更改文件名";
            this.crystalButton_changeFileName.Transparency = 50;
            this.crystalButton_changeFileName.UseVisualStyleBackColor = false;
            this.crystalButton_changeFileName.Click += new System.EventHandler(this.crystalButton_changeFileName_Click);
            // 
            // crystalButton_advancedConfig
            // 
            this.crystalButton_advancedConfig.AutoEllipsis = true;
            this.crystalButton_advancedConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_advancedConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_advancedConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_advancedConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_advancedConfig.ButtonCornorRadius = 5;
            this.crystalButton_advancedConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_advancedConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_advancedConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_advancedConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_advancedConfig.IsButtonFoucs = false;
            this.crystalButton_advancedConfig.Location = new System.Drawing.Point(285, 104);
            this.crystalButton_advancedConfig.Name = "crystalButton_advancedConfig";
            this.crystalButton_advancedConfig.Size = new System.Drawing.Size(79, 32);
            this.crystalButton_advancedConfig.TabIndex = 16;
            this.crystalButton_advancedConfig.Text = "高级配置";
            this.crystalButton_advancedConfig.Transparency = 50;
            this.crystalButton_advancedConfig.UseVisualStyleBackColor = false;
            this.crystalButton_advancedConfig.Click += new System.EventHandler(this.crystalButton_advancedConfig_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.crystalButton_advancedConfig);
            this.groupBox1.Location = new System.Drawing.Point(9, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 298);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // crystalButton_Rename
            // 
            this.crystalButton_Rename.AutoEllipsis = true;
            this.crystalButton_Rename.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Rename.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Rename.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Rename.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Rename.ButtonCornorRadius = 5;
            this.crystalButton_Rename.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Rename.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Rename.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Rename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Rename.IsButtonFoucs = false;
            this.crystalButton_Rename.Location = new System.Drawing.Point(25, 165);
            this.crystalButton_Rename.Name = "crystalButton_Rename";
            this.crystalButton_Rename.Size = new System.Drawing.Size(101, 32);
            this.crystalButton_Rename.TabIndex = 20;
            this.crystalButton_Rename.Text = "重命名";
            this.crystalButton_Rename.Transparency = 50;
            this.crystalButton_Rename.UseVisualStyleBackColor = false;
            this.crystalButton_Rename.Click += new System.EventHandler(this.crystalButton_Rename_Click);
            // 
            // crystalButton_SaveNameToHW
            // 
            this.crystalButton_SaveNameToHW.AutoEllipsis = true;
            this.crystalButton_SaveNameToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveNameToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveNameToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveNameToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveNameToHW.ButtonCornorRadius = 5;
            this.crystalButton_SaveNameToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveNameToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveNameToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveNameToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveNameToHW.IsButtonFoucs = false;
            this.crystalButton_SaveNameToHW.Location = new System.Drawing.Point(231, 165);
            this.crystalButton_SaveNameToHW.Name = "crystalButton_SaveNameToHW";
            this.crystalButton_SaveNameToHW.Size = new System.Drawing.Size(101, 32);
            this.crystalButton_SaveNameToHW.TabIndex = 19;
            this.crystalButton_SaveNameToHW.Text = "保存到硬件";
            this.crystalButton_SaveNameToHW.Transparency = 50;
            this.crystalButton_SaveNameToHW.UseVisualStyleBackColor = false;
            this.crystalButton_SaveNameToHW.Click += new System.EventHandler(this.crystalButton_SaveNameToHW_Click);
            // 
            // dataGridView_SendCardName
            // 
            this.dataGridView_SendCardName.AllowUserToAddRows = false;
            this.dataGridView_SendCardName.AllowUserToDeleteRows = false;
            this.dataGridView_SendCardName.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_SendCardName.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dataGridView_SendCardName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SendCardName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name});
            this.dataGridView_SendCardName.Location = new System.Drawing.Point(11, 45);
            this.dataGridView_SendCardName.Name = "dataGridView_SendCardName";
            this.dataGridView_SendCardName.ReadOnly = true;
            this.dataGridView_SendCardName.RowTemplate.Height = 23;
            this.dataGridView_SendCardName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_SendCardName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_SendCardName.Size = new System.Drawing.Size(350, 114);
            this.dataGridView_SendCardName.TabIndex = 21;
            this.dataGridView_SendCardName.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_SendCardName_RowPostPaint);
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Width = 300;
            // 
            // groupBox_SendCardName
            // 
            this.groupBox_SendCardName.Controls.Add(this.checkBox_EnableCfgName);
            this.groupBox_SendCardName.Controls.Add(this.crystalButton_Rename);
            this.groupBox_SendCardName.Controls.Add(this.dataGridView_SendCardName);
            this.groupBox_SendCardName.Controls.Add(this.crystalButton_SaveNameToHW);
            this.groupBox_SendCardName.Location = new System.Drawing.Point(12, 350);
            this.groupBox_SendCardName.Name = "groupBox_SendCardName";
            this.groupBox_SendCardName.Size = new System.Drawing.Size(378, 204);
            this.groupBox_SendCardName.TabIndex = 22;
            this.groupBox_SendCardName.TabStop = false;
            this.groupBox_SendCardName.Text = "发送卡名称设置";
            // 
            // checkBox_EnableCfgName
            // 
            this.checkBox_EnableCfgName.AutoSize = true;
            this.checkBox_EnableCfgName.Location = new System.Drawing.Point(25, 23);
            this.checkBox_EnableCfgName.Name = "checkBox_EnableCfgName";
            this.checkBox_EnableCfgName.Size = new System.Drawing.Size(72, 16);
            this.checkBox_EnableCfgName.TabIndex = 22;
            this.checkBox_EnableCfgName.Text = "启用命名";
            this.checkBox_EnableCfgName.UseVisualStyleBackColor = true;
            this.checkBox_EnableCfgName.CheckedChanged += new System.EventHandler(this.checkBox_EnableCfgName_CheckedChanged);
            // 
            // Frm_Sender660Setting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(402, 559);
            this.Controls.Add(this.crystalButton_changeFileName);
            this.Controls.Add(this.label_selectedPort);
            this.Controls.Add(this.comboBox_selectedPort);
            this.Controls.Add(this.crystalButton_saveToHW);
            this.Controls.Add(this.crystalButton_delConfigFile);
            this.Controls.Add(this.crystalButton_addCofigFile);
            this.Controls.Add(this.crystalButton_moveDown);
            this.Controls.Add(this.crystalButton_moveUp);
            this.Controls.Add(this.listBox_fileInfo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_SendCardName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Sender660Setting";
            this.ShowIcon = false;
            this.Text = "Frm_Sender660Setting";
            this.Load += new System.EventHandler(this.Frm_Sender660Setting_Load);
            this.Shown += new System.EventHandler(this.Frm_Sender660Setting_Shown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SendCardName)).EndInit();
            this.groupBox_SendCardName.ResumeLayout(false);
            this.groupBox_SendCardName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBox_fileInfo;
        private Nova.Control.CrystalButton crystalButton_moveUp;
        private Nova.Control.CrystalButton crystalButton_moveDown;
        private Nova.Control.CrystalButton crystalButton_addCofigFile;
        private Nova.Control.CrystalButton crystalButton_delConfigFile;
        private Nova.Control.CrystalButton crystalButton_saveToHW;
        private Nova.Control.ComboBoxWithTooltip comboBox_selectedPort;
        private System.Windows.Forms.Label label_selectedPort;
        private Nova.Control.CrystalButton crystalButton_changeFileName;
        private Nova.Control.CrystalButton crystalButton_advancedConfig;
        private System.Windows.Forms.GroupBox groupBox1;
        private Nova.Control.CrystalButton crystalButton_Rename;
        private Nova.Control.CrystalButton crystalButton_SaveNameToHW;
        private System.Windows.Forms.DataGridView dataGridView_SendCardName;
        private System.Windows.Forms.GroupBox groupBox_SendCardName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.CheckBox checkBox_EnableCfgName;
    }
}
