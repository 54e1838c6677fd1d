namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CoefFromDB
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
            this.label_cabinetIDInfo = new System.Windows.Forms.Label();
            this.comboBox_cabinetID = new Nova.Control.ComboBoxWithTooltip();
            this.label_pixelRows = new System.Windows.Forms.Label();
            this.label_pixelCols = new System.Windows.Forms.Label();
            this.label_PixRowInfo = new System.Windows.Forms.Label();
            this.label_PixColnumInfo = new System.Windows.Forms.Label();
            this.label_discriptionInfo = new System.Windows.Forms.Label();
            this.label_databaseType = new System.Windows.Forms.Label();
            this.label_dbTypeInfo = new System.Windows.Forms.Label();
            this.crystalButton_openDB = new Nova.Control.CrystalButton();
            this.textBox_databaseName = new System.Windows.Forms.TextBox();
            this.label_databasePath = new System.Windows.Forms.Label();
            this.label_discription = new System.Windows.Forms.Label();
            this.radioButton_serPortUpload = new System.Windows.Forms.RadioButton();
            this.radioButton_dviUpload = new System.Windows.Forms.RadioButton();
            this.label_uploadMode = new System.Windows.Forms.Label();
            this.panel_uploadMode = new System.Windows.Forms.Panel();
            this.crystalButton_OpenAdjustLineFile = new Nova.Control.CrystalButton();
            this.textBox_AdjustLineFile = new System.Windows.Forms.TextBox();
            this.label_AdjustLineFile = new System.Windows.Forms.Label();
            this.crystalButton_CaseIDFile = new Nova.Control.CrystalButton();
            this.textBox_CaseIDFile = new System.Windows.Forms.TextBox();
            this.label_CaseIDfile = new System.Windows.Forms.Label();
            this.PLcontrols = new System.Windows.Forms.Panel();
            this.comboBox_CoefType = new System.Windows.Forms.ComboBox();
            this.label_CoefType = new System.Windows.Forms.Label();
            this.panel_uploadMode.SuspendLayout();
            this.PLcontrols.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_cabinetIDInfo
            // 
            this.label_cabinetIDInfo.AutoEllipsis = true;
            this.label_cabinetIDInfo.Location = new System.Drawing.Point(260, 44);
            this.label_cabinetIDInfo.Name = "label_cabinetIDInfo";
            this.label_cabinetIDInfo.Size = new System.Drawing.Size(90, 20);
            this.label_cabinetIDInfo.TabIndex = 55;
            this.label_cabinetIDInfo.Text = "箱体ID：";
            // 
            // comboBox_cabinetID
            // 
            this.comboBox_cabinetID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cabinetID.Enabled = false;
            this.comboBox_cabinetID.FormattingEnabled = true;
            this.comboBox_cabinetID.Location = new System.Drawing.Point(368, 41);
            this.comboBox_cabinetID.Name = "comboBox_cabinetID";
            this.comboBox_cabinetID.Size = new System.Drawing.Size(121, 20);
            this.comboBox_cabinetID.TabIndex = 2;
            this.comboBox_cabinetID.SelectedIndexChanged += new System.EventHandler(this.comboBox_cabinetID_SelectedIndexChanged);
            // 
            // label_pixelRows
            // 
            this.label_pixelRows.AutoEllipsis = true;
            this.label_pixelRows.Location = new System.Drawing.Point(366, 78);
            this.label_pixelRows.Name = "label_pixelRows";
            this.label_pixelRows.Size = new System.Drawing.Size(123, 20);
            this.label_pixelRows.TabIndex = 53;
            this.label_pixelRows.Text = "未知";
            // 
            // label_pixelCols
            // 
            this.label_pixelCols.AutoEllipsis = true;
            this.label_pixelCols.Location = new System.Drawing.Point(131, 78);
            this.label_pixelCols.Name = "label_pixelCols";
            this.label_pixelCols.Size = new System.Drawing.Size(77, 20);
            this.label_pixelCols.TabIndex = 51;
            this.label_pixelCols.Text = "未知";
            // 
            // label_PixRowInfo
            // 
            this.label_PixRowInfo.AutoEllipsis = true;
            this.label_PixRowInfo.Location = new System.Drawing.Point(260, 78);
            this.label_PixRowInfo.Name = "label_PixRowInfo";
            this.label_PixRowInfo.Size = new System.Drawing.Size(90, 20);
            this.label_PixRowInfo.TabIndex = 50;
            this.label_PixRowInfo.Text = "像素行数：";
            // 
            // label_PixColnumInfo
            // 
            this.label_PixColnumInfo.AutoEllipsis = true;
            this.label_PixColnumInfo.Location = new System.Drawing.Point(14, 78);
            this.label_PixColnumInfo.Name = "label_PixColnumInfo";
            this.label_PixColnumInfo.Size = new System.Drawing.Size(103, 20);
            this.label_PixColnumInfo.TabIndex = 49;
            this.label_PixColnumInfo.Text = "像素列数：";
            // 
            // label_discriptionInfo
            // 
            this.label_discriptionInfo.AutoEllipsis = true;
            this.label_discriptionInfo.Location = new System.Drawing.Point(14, 113);
            this.label_discriptionInfo.Name = "label_discriptionInfo";
            this.label_discriptionInfo.Size = new System.Drawing.Size(103, 20);
            this.label_discriptionInfo.TabIndex = 48;
            this.label_discriptionInfo.Text = "描述：";
            // 
            // label_databaseType
            // 
            this.label_databaseType.AutoEllipsis = true;
            this.label_databaseType.Location = new System.Drawing.Point(131, 44);
            this.label_databaseType.Name = "label_databaseType";
            this.label_databaseType.Size = new System.Drawing.Size(77, 20);
            this.label_databaseType.TabIndex = 47;
            this.label_databaseType.Text = "未知";
            // 
            // label_dbTypeInfo
            // 
            this.label_dbTypeInfo.AutoEllipsis = true;
            this.label_dbTypeInfo.Location = new System.Drawing.Point(14, 44);
            this.label_dbTypeInfo.Name = "label_dbTypeInfo";
            this.label_dbTypeInfo.Size = new System.Drawing.Size(103, 20);
            this.label_dbTypeInfo.TabIndex = 46;
            this.label_dbTypeInfo.Text = "类型：";
            // 
            // crystalButton_openDB
            // 
            this.crystalButton_openDB.AutoEllipsis = true;
            this.crystalButton_openDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_openDB.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDB.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDB.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_openDB.ButtonCornorRadius = 5;
            this.crystalButton_openDB.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDB.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDB.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_openDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_openDB.IsButtonFoucs = false;
            this.crystalButton_openDB.Location = new System.Drawing.Point(514, 6);
            this.crystalButton_openDB.Name = "crystalButton_openDB";
            this.crystalButton_openDB.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_openDB.TabIndex = 1;
            this.crystalButton_openDB.Text = "浏览";
            this.crystalButton_openDB.Transparency = 50;
            this.crystalButton_openDB.UseVisualStyleBackColor = false;
            this.crystalButton_openDB.Click += new System.EventHandler(this.crystalButton_openDB_Click);
            // 
            // textBox_databaseName
            // 
            this.textBox_databaseName.Location = new System.Drawing.Point(137, 11);
            this.textBox_databaseName.Name = "textBox_databaseName";
            this.textBox_databaseName.ReadOnly = true;
            this.textBox_databaseName.Size = new System.Drawing.Size(358, 21);
            this.textBox_databaseName.TabIndex = 0;
            // 
            // label_databasePath
            // 
            this.label_databasePath.AutoEllipsis = true;
            this.label_databasePath.Location = new System.Drawing.Point(18, 15);
            this.label_databasePath.Name = "label_databasePath";
            this.label_databasePath.Size = new System.Drawing.Size(113, 20);
            this.label_databasePath.TabIndex = 43;
            this.label_databasePath.Text = "选择数据库：";
            // 
            // label_discription
            // 
            this.label_discription.AutoEllipsis = true;
            this.label_discription.Location = new System.Drawing.Point(131, 113);
            this.label_discription.Name = "label_discription";
            this.label_discription.Size = new System.Drawing.Size(77, 20);
            this.label_discription.TabIndex = 52;
            this.label_discription.Text = "未知";
            // 
            // radioButton_serPortUpload
            // 
            this.radioButton_serPortUpload.AutoEllipsis = true;
            this.radioButton_serPortUpload.Checked = true;
            this.radioButton_serPortUpload.Location = new System.Drawing.Point(237, 8);
            this.radioButton_serPortUpload.Name = "radioButton_serPortUpload";
            this.radioButton_serPortUpload.Size = new System.Drawing.Size(103, 21);
            this.radioButton_serPortUpload.TabIndex = 57;
            this.radioButton_serPortUpload.TabStop = true;
            this.radioButton_serPortUpload.Text = "稳定上传";
            this.radioButton_serPortUpload.UseVisualStyleBackColor = true;
            this.radioButton_serPortUpload.CheckedChanged += new System.EventHandler(this.radioButton_uploadMode_CheckedChanged);
            // 
            // radioButton_dviUpload
            // 
            this.radioButton_dviUpload.AutoEllipsis = true;
            this.radioButton_dviUpload.Location = new System.Drawing.Point(122, 8);
            this.radioButton_dviUpload.Name = "radioButton_dviUpload";
            this.radioButton_dviUpload.Size = new System.Drawing.Size(103, 21);
            this.radioButton_dviUpload.TabIndex = 56;
            this.radioButton_dviUpload.Text = "快速上传";
            this.radioButton_dviUpload.UseVisualStyleBackColor = true;
            this.radioButton_dviUpload.CheckedChanged += new System.EventHandler(this.radioButton_uploadMode_CheckedChanged);
            // 
            // label_uploadMode
            // 
            this.label_uploadMode.AutoEllipsis = true;
            this.label_uploadMode.Location = new System.Drawing.Point(3, 12);
            this.label_uploadMode.Name = "label_uploadMode";
            this.label_uploadMode.Size = new System.Drawing.Size(103, 20);
            this.label_uploadMode.TabIndex = 58;
            this.label_uploadMode.Text = "上传方式：";
            // 
            // panel_uploadMode
            // 
            this.panel_uploadMode.Controls.Add(this.label_uploadMode);
            this.panel_uploadMode.Controls.Add(this.radioButton_dviUpload);
            this.panel_uploadMode.Controls.Add(this.radioButton_serPortUpload);
            this.panel_uploadMode.Location = new System.Drawing.Point(10, 137);
            this.panel_uploadMode.Name = "panel_uploadMode";
            this.panel_uploadMode.Size = new System.Drawing.Size(565, 42);
            this.panel_uploadMode.TabIndex = 59;
            // 
            // crystalButton_OpenAdjustLineFile
            // 
            this.crystalButton_OpenAdjustLineFile.AutoEllipsis = true;
            this.crystalButton_OpenAdjustLineFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OpenAdjustLineFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OpenAdjustLineFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OpenAdjustLineFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OpenAdjustLineFile.ButtonCornorRadius = 5;
            this.crystalButton_OpenAdjustLineFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OpenAdjustLineFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OpenAdjustLineFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OpenAdjustLineFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OpenAdjustLineFile.IsButtonFoucs = false;
            this.crystalButton_OpenAdjustLineFile.Location = new System.Drawing.Point(510, 4);
            this.crystalButton_OpenAdjustLineFile.Name = "crystalButton_OpenAdjustLineFile";
            this.crystalButton_OpenAdjustLineFile.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_OpenAdjustLineFile.TabIndex = 61;
            this.crystalButton_OpenAdjustLineFile.Text = "浏览";
            this.crystalButton_OpenAdjustLineFile.Transparency = 50;
            this.crystalButton_OpenAdjustLineFile.UseVisualStyleBackColor = false;
            this.crystalButton_OpenAdjustLineFile.Click += new System.EventHandler(this.crystalButton_OpenAdjustLineFile_Click);
            // 
            // textBox_AdjustLineFile
            // 
            this.textBox_AdjustLineFile.Location = new System.Drawing.Point(133, 9);
            this.textBox_AdjustLineFile.Name = "textBox_AdjustLineFile";
            this.textBox_AdjustLineFile.ReadOnly = true;
            this.textBox_AdjustLineFile.Size = new System.Drawing.Size(358, 21);
            this.textBox_AdjustLineFile.TabIndex = 60;
            // 
            // label_AdjustLineFile
            // 
            this.label_AdjustLineFile.AutoEllipsis = true;
            this.label_AdjustLineFile.Location = new System.Drawing.Point(14, 13);
            this.label_AdjustLineFile.Name = "label_AdjustLineFile";
            this.label_AdjustLineFile.Size = new System.Drawing.Size(113, 20);
            this.label_AdjustLineFile.TabIndex = 62;
            this.label_AdjustLineFile.Text = "选择亮暗线文件：";
            // 
            // crystalButton_CaseIDFile
            // 
            this.crystalButton_CaseIDFile.AutoEllipsis = true;
            this.crystalButton_CaseIDFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CaseIDFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CaseIDFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CaseIDFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CaseIDFile.ButtonCornorRadius = 5;
            this.crystalButton_CaseIDFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CaseIDFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CaseIDFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CaseIDFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CaseIDFile.IsButtonFoucs = false;
            this.crystalButton_CaseIDFile.Location = new System.Drawing.Point(514, 41);
            this.crystalButton_CaseIDFile.Name = "crystalButton_CaseIDFile";
            this.crystalButton_CaseIDFile.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_CaseIDFile.TabIndex = 64;
            this.crystalButton_CaseIDFile.Text = "浏览";
            this.crystalButton_CaseIDFile.Transparency = 50;
            this.crystalButton_CaseIDFile.UseVisualStyleBackColor = false;
            this.crystalButton_CaseIDFile.Click += new System.EventHandler(this.crystalButton_CaseIDFile_Click);
            // 
            // textBox_CaseIDFile
            // 
            this.textBox_CaseIDFile.Location = new System.Drawing.Point(137, 46);
            this.textBox_CaseIDFile.Name = "textBox_CaseIDFile";
            this.textBox_CaseIDFile.ReadOnly = true;
            this.textBox_CaseIDFile.Size = new System.Drawing.Size(358, 21);
            this.textBox_CaseIDFile.TabIndex = 63;
            // 
            // label_CaseIDfile
            // 
            this.label_CaseIDfile.AutoEllipsis = true;
            this.label_CaseIDfile.Location = new System.Drawing.Point(18, 50);
            this.label_CaseIDfile.Name = "label_CaseIDfile";
            this.label_CaseIDfile.Size = new System.Drawing.Size(113, 20);
            this.label_CaseIDfile.TabIndex = 65;
            this.label_CaseIDfile.Text = "箱体ID文件：";
            // 
            // PLcontrols
            // 
            this.PLcontrols.Controls.Add(this.comboBox_CoefType);
            this.PLcontrols.Controls.Add(this.label_CoefType);
            this.PLcontrols.Controls.Add(this.label_AdjustLineFile);
            this.PLcontrols.Controls.Add(this.label_discription);
            this.PLcontrols.Controls.Add(this.label_dbTypeInfo);
            this.PLcontrols.Controls.Add(this.label_databaseType);
            this.PLcontrols.Controls.Add(this.crystalButton_OpenAdjustLineFile);
            this.PLcontrols.Controls.Add(this.label_discriptionInfo);
            this.PLcontrols.Controls.Add(this.textBox_AdjustLineFile);
            this.PLcontrols.Controls.Add(this.label_PixColnumInfo);
            this.PLcontrols.Controls.Add(this.label_PixRowInfo);
            this.PLcontrols.Controls.Add(this.panel_uploadMode);
            this.PLcontrols.Controls.Add(this.label_pixelCols);
            this.PLcontrols.Controls.Add(this.label_cabinetIDInfo);
            this.PLcontrols.Controls.Add(this.label_pixelRows);
            this.PLcontrols.Controls.Add(this.comboBox_cabinetID);
            this.PLcontrols.Location = new System.Drawing.Point(4, 72);
            this.PLcontrols.Name = "PLcontrols";
            this.PLcontrols.Size = new System.Drawing.Size(618, 184);
            this.PLcontrols.TabIndex = 66;
            // 
            // comboBox_CoefType
            // 
            this.comboBox_CoefType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoefType.FormattingEnabled = true;
            this.comboBox_CoefType.Location = new System.Drawing.Point(366, 106);
            this.comboBox_CoefType.Name = "comboBox_CoefType";
            this.comboBox_CoefType.Size = new System.Drawing.Size(121, 20);
            this.comboBox_CoefType.TabIndex = 66;
            this.comboBox_CoefType.SelectedIndexChanged += new System.EventHandler(this.comboBox_CoefType_SelectedIndexChanged);
            // 
            // label_CoefType
            // 
            this.label_CoefType.AutoEllipsis = true;
            this.label_CoefType.Location = new System.Drawing.Point(260, 113);
            this.label_CoefType.Name = "label_CoefType";
            this.label_CoefType.Size = new System.Drawing.Size(90, 20);
            this.label_CoefType.TabIndex = 65;
            this.label_CoefType.Text = "系数类型：";
            // 
            // UC_CoefFromDB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.PLcontrols);
            this.Controls.Add(this.crystalButton_CaseIDFile);
            this.Controls.Add(this.textBox_CaseIDFile);
            this.Controls.Add(this.label_CaseIDfile);
            this.Controls.Add(this.crystalButton_openDB);
            this.Controls.Add(this.textBox_databaseName);
            this.Controls.Add(this.label_databasePath);
            this.Name = "UC_CoefFromDB";
            this.Size = new System.Drawing.Size(624, 257);
            this.Load += new System.EventHandler(this.UC_CoefFromDB_Load);
            this.panel_uploadMode.ResumeLayout(false);
            this.PLcontrols.ResumeLayout(false);
            this.PLcontrols.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_cabinetIDInfo;
        private Nova.Control.ComboBoxWithTooltip comboBox_cabinetID;
        private System.Windows.Forms.Label label_pixelRows;
        private System.Windows.Forms.Label label_pixelCols;
        private System.Windows.Forms.Label label_PixRowInfo;
        private System.Windows.Forms.Label label_PixColnumInfo;
        private System.Windows.Forms.Label label_discriptionInfo;
        private System.Windows.Forms.Label label_databaseType;
        private System.Windows.Forms.Label label_dbTypeInfo;
        private Nova.Control.CrystalButton crystalButton_openDB;
        private System.Windows.Forms.TextBox textBox_databaseName;
        private System.Windows.Forms.Label label_databasePath;
        private System.Windows.Forms.Label label_discription;
        private System.Windows.Forms.RadioButton radioButton_serPortUpload;
        private System.Windows.Forms.RadioButton radioButton_dviUpload;
        private System.Windows.Forms.Label label_uploadMode;
        private System.Windows.Forms.Panel panel_uploadMode;
        private Nova.Control.CrystalButton crystalButton_OpenAdjustLineFile;
        private System.Windows.Forms.TextBox textBox_AdjustLineFile;
        private System.Windows.Forms.Label label_AdjustLineFile;
        private Nova.Control.CrystalButton crystalButton_CaseIDFile;
        private System.Windows.Forms.TextBox textBox_CaseIDFile;
        private System.Windows.Forms.Label label_CaseIDfile;
        private System.Windows.Forms.Panel PLcontrols;
        private System.Windows.Forms.ComboBox comboBox_CoefType;
        private System.Windows.Forms.Label label_CoefType;
    }
}
