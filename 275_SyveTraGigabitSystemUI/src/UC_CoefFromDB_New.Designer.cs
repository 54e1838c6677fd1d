namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CoefFromDB_New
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
			this.PLcontrols = new System.Windows.Forms.Panel();
			this.comboBox_CoefType = new Nova.Control.ComboBoxWithTooltip();
			this.label_CoefType = new System.Windows.Forms.Label();
			this.radioButton_CorrectionDb = new System.Windows.Forms.RadioButton();
			this.radioButton_BrightDarkLineDb = new System.Windows.Forms.RadioButton();
			this.PLcontrols2 = new System.Windows.Forms.Panel();
			this.label_Mulitlab = new System.Windows.Forms.Label();
			this.label_pixelColumnCountInfo = new System.Windows.Forms.Label();
			this.label_MulitTypeTip = new System.Windows.Forms.Label();
			this.label_MulitScreenID = new System.Windows.Forms.Label();
			this.label_pixelRowCountInfo = new System.Windows.Forms.Label();
			this.comboBoxWithTooltip_MulitScreenID = new Nova.Control.ComboBoxWithTooltip();
			this.label_pixelColumnCount = new System.Windows.Forms.Label();
			this.label_pixelRowCount = new System.Windows.Forms.Label();
			this.radioButton_MultiLayerCorrectionDb = new System.Windows.Forms.RadioButton();
			this.panel_uploadMode = new System.Windows.Forms.Panel();
			this.label_uploadMode = new System.Windows.Forms.Label();
			this.radioButton_dviUpload = new System.Windows.Forms.RadioButton();
			this.radioButton_serPortUpload = new System.Windows.Forms.RadioButton();
			this.panel_sendFF = new System.Windows.Forms.Panel();
			this.crystalButton1 = new Nova.Control.CrystalButton();
			this.label_sendFF = new System.Windows.Forms.Label();
			this.radioButton_DynamicCorrection = new System.Windows.Forms.RadioButton();
			this.PLcontrols.SuspendLayout();
			this.PLcontrols2.SuspendLayout();
			this.panel_uploadMode.SuspendLayout();
			this.panel_sendFF.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_cabinetIDInfo
			// 
			this.label_cabinetIDInfo.AutoEllipsis = true;
			this.label_cabinetIDInfo.Location = new System.Drawing.Point(260, 11);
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
			this.comboBox_cabinetID.Location = new System.Drawing.Point(368, 8);
			this.comboBox_cabinetID.Name = "comboBox_cabinetID";
			this.comboBox_cabinetID.Size = new System.Drawing.Size(121, 20);
			this.comboBox_cabinetID.TabIndex = 2;
			this.comboBox_cabinetID.SelectedIndexChanged += new System.EventHandler(this.comboBox_cabinetID_SelectedIndexChanged);
			// 
			// label_pixelRows
			// 
			this.label_pixelRows.AutoEllipsis = true;
			this.label_pixelRows.Location = new System.Drawing.Point(368, 45);
			this.label_pixelRows.Name = "label_pixelRows";
			this.label_pixelRows.Size = new System.Drawing.Size(121, 20);
			this.label_pixelRows.TabIndex = 53;
			this.label_pixelRows.Text = "未知";
			// 
			// label_pixelCols
			// 
			this.label_pixelCols.AutoEllipsis = true;
			this.label_pixelCols.Location = new System.Drawing.Point(131, 45);
			this.label_pixelCols.Name = "label_pixelCols";
			this.label_pixelCols.Size = new System.Drawing.Size(77, 20);
			this.label_pixelCols.TabIndex = 51;
			this.label_pixelCols.Text = "未知";
			// 
			// label_PixRowInfo
			// 
			this.label_PixRowInfo.AutoEllipsis = true;
			this.label_PixRowInfo.Location = new System.Drawing.Point(260, 45);
			this.label_PixRowInfo.Name = "label_PixRowInfo";
			this.label_PixRowInfo.Size = new System.Drawing.Size(90, 20);
			this.label_PixRowInfo.TabIndex = 50;
			this.label_PixRowInfo.Text = "像素行数：";
			// 
			// label_PixColnumInfo
			// 
			this.label_PixColnumInfo.AutoEllipsis = true;
			this.label_PixColnumInfo.Location = new System.Drawing.Point(14, 45);
			this.label_PixColnumInfo.Name = "label_PixColnumInfo";
			this.label_PixColnumInfo.Size = new System.Drawing.Size(103, 20);
			this.label_PixColnumInfo.TabIndex = 49;
			this.label_PixColnumInfo.Text = "像素列数：";
			// 
			// label_discriptionInfo
			// 
			this.label_discriptionInfo.AutoEllipsis = true;
			this.label_discriptionInfo.Location = new System.Drawing.Point(14, 80);
			this.label_discriptionInfo.Name = "label_discriptionInfo";
			this.label_discriptionInfo.Size = new System.Drawing.Size(103, 20);
			this.label_discriptionInfo.TabIndex = 48;
			this.label_discriptionInfo.Text = "描述：";
			// 
			// label_databaseType
			// 
			this.label_databaseType.AutoEllipsis = true;
			this.label_databaseType.Location = new System.Drawing.Point(131, 11);
			this.label_databaseType.Name = "label_databaseType";
			this.label_databaseType.Size = new System.Drawing.Size(77, 20);
			this.label_databaseType.TabIndex = 47;
			this.label_databaseType.Text = "未知";
			// 
			// label_dbTypeInfo
			// 
			this.label_dbTypeInfo.AutoEllipsis = true;
			this.label_dbTypeInfo.Location = new System.Drawing.Point(14, 11);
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
			this.crystalButton_openDB.Location = new System.Drawing.Point(516, 65);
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
			this.textBox_databaseName.Location = new System.Drawing.Point(139, 70);
			this.textBox_databaseName.Name = "textBox_databaseName";
			this.textBox_databaseName.ReadOnly = true;
			this.textBox_databaseName.Size = new System.Drawing.Size(358, 21);
			this.textBox_databaseName.TabIndex = 0;
			// 
			// label_databasePath
			// 
			this.label_databasePath.AutoEllipsis = true;
			this.label_databasePath.Location = new System.Drawing.Point(20, 74);
			this.label_databasePath.Name = "label_databasePath";
			this.label_databasePath.Size = new System.Drawing.Size(113, 20);
			this.label_databasePath.TabIndex = 43;
			this.label_databasePath.Text = "选择数据库：";
			// 
			// label_discription
			// 
			this.label_discription.AutoEllipsis = true;
			this.label_discription.Location = new System.Drawing.Point(131, 80);
			this.label_discription.Name = "label_discription";
			this.label_discription.Size = new System.Drawing.Size(77, 20);
			this.label_discription.TabIndex = 52;
			this.label_discription.Text = "未知";
			// 
			// PLcontrols
			// 
			this.PLcontrols.Controls.Add(this.comboBox_CoefType);
			this.PLcontrols.Controls.Add(this.label_CoefType);
			this.PLcontrols.Controls.Add(this.label_discription);
			this.PLcontrols.Controls.Add(this.label_dbTypeInfo);
			this.PLcontrols.Controls.Add(this.label_databaseType);
			this.PLcontrols.Controls.Add(this.label_discriptionInfo);
			this.PLcontrols.Controls.Add(this.label_PixColnumInfo);
			this.PLcontrols.Controls.Add(this.label_PixRowInfo);
			this.PLcontrols.Controls.Add(this.label_pixelCols);
			this.PLcontrols.Controls.Add(this.label_cabinetIDInfo);
			this.PLcontrols.Controls.Add(this.label_pixelRows);
			this.PLcontrols.Controls.Add(this.comboBox_cabinetID);
			this.PLcontrols.Location = new System.Drawing.Point(6, 109);
			this.PLcontrols.Name = "PLcontrols";
			this.PLcontrols.Size = new System.Drawing.Size(618, 106);
			this.PLcontrols.TabIndex = 66;
			// 
			// comboBox_CoefType
			// 
			this.comboBox_CoefType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CoefType.FormattingEnabled = true;
			this.comboBox_CoefType.Location = new System.Drawing.Point(368, 73);
			this.comboBox_CoefType.Name = "comboBox_CoefType";
			this.comboBox_CoefType.Size = new System.Drawing.Size(121, 20);
			this.comboBox_CoefType.TabIndex = 66;
			this.comboBox_CoefType.SelectedIndexChanged += new System.EventHandler(this.comboBox_CoefType_SelectedIndexChanged);
			// 
			// label_CoefType
			// 
			this.label_CoefType.AutoEllipsis = true;
			this.label_CoefType.Location = new System.Drawing.Point(260, 80);
			this.label_CoefType.Name = "label_CoefType";
			this.label_CoefType.Size = new System.Drawing.Size(90, 20);
			this.label_CoefType.TabIndex = 65;
			this.label_CoefType.Text = "系数类型：";
			// 
			// radioButton_CorrectionDb
			// 
			this.radioButton_CorrectionDb.AutoEllipsis = true;
			this.radioButton_CorrectionDb.Checked = true;
			this.radioButton_CorrectionDb.Location = new System.Drawing.Point(16, 26);
			this.radioButton_CorrectionDb.Name = "radioButton_CorrectionDb";
			this.radioButton_CorrectionDb.Size = new System.Drawing.Size(117, 20);
			this.radioButton_CorrectionDb.TabIndex = 67;
			this.radioButton_CorrectionDb.TabStop = true;
			this.radioButton_CorrectionDb.Text = "逐点校正数据库";
			this.radioButton_CorrectionDb.UseVisualStyleBackColor = true;
			this.radioButton_CorrectionDb.CheckedChanged += new System.EventHandler(this.radioButton_CorrectionDb_CheckedChanged);
			// 
			// radioButton_BrightDarkLineDb
			// 
			this.radioButton_BrightDarkLineDb.AutoEllipsis = true;
			this.radioButton_BrightDarkLineDb.Location = new System.Drawing.Point(139, 26);
			this.radioButton_BrightDarkLineDb.Name = "radioButton_BrightDarkLineDb";
			this.radioButton_BrightDarkLineDb.Size = new System.Drawing.Size(111, 20);
			this.radioButton_BrightDarkLineDb.TabIndex = 68;
			this.radioButton_BrightDarkLineDb.Text = "亮暗线数据库";
			this.radioButton_BrightDarkLineDb.UseVisualStyleBackColor = true;
			this.radioButton_BrightDarkLineDb.CheckedChanged += new System.EventHandler(this.radioButton_BrightDarkLineDb_CheckedChanged);
			// 
			// PLcontrols2
			// 
			this.PLcontrols2.Controls.Add(this.label_Mulitlab);
			this.PLcontrols2.Controls.Add(this.label_pixelColumnCountInfo);
			this.PLcontrols2.Controls.Add(this.label_MulitTypeTip);
			this.PLcontrols2.Controls.Add(this.label_MulitScreenID);
			this.PLcontrols2.Controls.Add(this.label_pixelRowCountInfo);
			this.PLcontrols2.Controls.Add(this.comboBoxWithTooltip_MulitScreenID);
			this.PLcontrols2.Controls.Add(this.label_pixelColumnCount);
			this.PLcontrols2.Controls.Add(this.label_pixelRowCount);
			this.PLcontrols2.Location = new System.Drawing.Point(6, 351);
			this.PLcontrols2.Name = "PLcontrols2";
			this.PLcontrols2.Size = new System.Drawing.Size(502, 95);
			this.PLcontrols2.TabIndex = 67;
			// 
			// label_Mulitlab
			// 
			this.label_Mulitlab.AutoEllipsis = true;
			this.label_Mulitlab.Location = new System.Drawing.Point(12, 22);
			this.label_Mulitlab.Name = "label_Mulitlab";
			this.label_Mulitlab.Size = new System.Drawing.Size(103, 20);
			this.label_Mulitlab.TabIndex = 68;
			this.label_Mulitlab.Text = "类型：";
			// 
			// label_pixelColumnCountInfo
			// 
			this.label_pixelColumnCountInfo.AutoEllipsis = true;
			this.label_pixelColumnCountInfo.Location = new System.Drawing.Point(12, 60);
			this.label_pixelColumnCountInfo.Name = "label_pixelColumnCountInfo";
			this.label_pixelColumnCountInfo.Size = new System.Drawing.Size(103, 20);
			this.label_pixelColumnCountInfo.TabIndex = 49;
			this.label_pixelColumnCountInfo.Text = "像素列数：";
			// 
			// label_MulitTypeTip
			// 
			this.label_MulitTypeTip.AutoEllipsis = true;
			this.label_MulitTypeTip.Location = new System.Drawing.Point(129, 22);
			this.label_MulitTypeTip.Name = "label_MulitTypeTip";
			this.label_MulitTypeTip.Size = new System.Drawing.Size(77, 20);
			this.label_MulitTypeTip.TabIndex = 69;
			this.label_MulitTypeTip.Text = "未知";
			// 
			// label_MulitScreenID
			// 
			this.label_MulitScreenID.AutoEllipsis = true;
			this.label_MulitScreenID.Location = new System.Drawing.Point(258, 22);
			this.label_MulitScreenID.Name = "label_MulitScreenID";
			this.label_MulitScreenID.Size = new System.Drawing.Size(90, 20);
			this.label_MulitScreenID.TabIndex = 70;
			this.label_MulitScreenID.Text = "箱体ID：";
			// 
			// label_pixelRowCountInfo
			// 
			this.label_pixelRowCountInfo.AutoEllipsis = true;
			this.label_pixelRowCountInfo.Location = new System.Drawing.Point(258, 60);
			this.label_pixelRowCountInfo.Name = "label_pixelRowCountInfo";
			this.label_pixelRowCountInfo.Size = new System.Drawing.Size(90, 20);
			this.label_pixelRowCountInfo.TabIndex = 50;
			this.label_pixelRowCountInfo.Text = "像素行数：";
			// 
			// comboBoxWithTooltip_MulitScreenID
			// 
			this.comboBoxWithTooltip_MulitScreenID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWithTooltip_MulitScreenID.Enabled = false;
			this.comboBoxWithTooltip_MulitScreenID.FormattingEnabled = true;
			this.comboBoxWithTooltip_MulitScreenID.Location = new System.Drawing.Point(366, 19);
			this.comboBoxWithTooltip_MulitScreenID.Name = "comboBoxWithTooltip_MulitScreenID";
			this.comboBoxWithTooltip_MulitScreenID.Size = new System.Drawing.Size(121, 20);
			this.comboBoxWithTooltip_MulitScreenID.TabIndex = 67;
			this.comboBoxWithTooltip_MulitScreenID.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_MulitScreenID_SelectedIndexChanged);
			// 
			// label_pixelColumnCount
			// 
			this.label_pixelColumnCount.AutoEllipsis = true;
			this.label_pixelColumnCount.Location = new System.Drawing.Point(129, 60);
			this.label_pixelColumnCount.Name = "label_pixelColumnCount";
			this.label_pixelColumnCount.Size = new System.Drawing.Size(77, 20);
			this.label_pixelColumnCount.TabIndex = 51;
			this.label_pixelColumnCount.Text = "未知";
			// 
			// label_pixelRowCount
			// 
			this.label_pixelRowCount.AutoEllipsis = true;
			this.label_pixelRowCount.Location = new System.Drawing.Point(364, 60);
			this.label_pixelRowCount.Name = "label_pixelRowCount";
			this.label_pixelRowCount.Size = new System.Drawing.Size(123, 20);
			this.label_pixelRowCount.TabIndex = 53;
			this.label_pixelRowCount.Text = "未知";
			// 
			// radioButton_MultiLayerCorrectionDb
			// 
			this.radioButton_MultiLayerCorrectionDb.AutoEllipsis = true;
			this.radioButton_MultiLayerCorrectionDb.Location = new System.Drawing.Point(256, 26);
			this.radioButton_MultiLayerCorrectionDb.Name = "radioButton_MultiLayerCorrectionDb";
			this.radioButton_MultiLayerCorrectionDb.Size = new System.Drawing.Size(139, 20);
			this.radioButton_MultiLayerCorrectionDb.TabIndex = 69;
			this.radioButton_MultiLayerCorrectionDb.Text = "全灰阶校正数据库";
			this.radioButton_MultiLayerCorrectionDb.UseVisualStyleBackColor = true;
			this.radioButton_MultiLayerCorrectionDb.CheckedChanged += new System.EventHandler(this.radioButton_MultiLayerCorrectionDb_CheckedChanged);
			// 
			// panel_uploadMode
			// 
			this.panel_uploadMode.Controls.Add(this.label_uploadMode);
			this.panel_uploadMode.Controls.Add(this.radioButton_dviUpload);
			this.panel_uploadMode.Controls.Add(this.radioButton_serPortUpload);
			this.panel_uploadMode.Location = new System.Drawing.Point(6, 270);
			this.panel_uploadMode.Name = "panel_uploadMode";
			this.panel_uploadMode.Size = new System.Drawing.Size(565, 42);
			this.panel_uploadMode.TabIndex = 71;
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
			// panel_sendFF
			// 
			this.panel_sendFF.Controls.Add(this.crystalButton1);
			this.panel_sendFF.Controls.Add(this.label_sendFF);
			this.panel_sendFF.Location = new System.Drawing.Point(3, 330);
			this.panel_sendFF.Name = "panel_sendFF";
			this.panel_sendFF.Size = new System.Drawing.Size(618, 81);
			this.panel_sendFF.TabIndex = 73;
			// 
			// crystalButton1
			// 
			this.crystalButton1.AutoEllipsis = true;
			this.crystalButton1.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton1.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton1.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton1.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton1.ButtonCornorRadius = 5;
			this.crystalButton1.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton1.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton1.ForeColor = System.Drawing.Color.Black;
			this.crystalButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton1.IsButtonFoucs = false;
			this.crystalButton1.Location = new System.Drawing.Point(510, 33);
			this.crystalButton1.Name = "crystalButton1";
			this.crystalButton1.Size = new System.Drawing.Size(87, 28);
			this.crystalButton1.TabIndex = 48;
			this.crystalButton1.Text = "广播发送";
			this.crystalButton1.Transparency = 50;
			this.crystalButton1.UseVisualStyleBackColor = false;
			this.crystalButton1.Click += new System.EventHandler(this.crystalButton1_Click);
			// 
			// label_sendFF
			// 
			this.label_sendFF.AutoEllipsis = true;
			this.label_sendFF.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_sendFF.Location = new System.Drawing.Point(13, 10);
			this.label_sendFF.Name = "label_sendFF";
			this.label_sendFF.Size = new System.Drawing.Size(428, 59);
			this.label_sendFF.TabIndex = 47;
			this.label_sendFF.Text = "注：\r\n1、此处为特殊定制功能，仅支持单箱体逐点校正数据库指定串口广播发送。\r\n2、使用此处下发，无需在上方载入数据库。\r\n\r\n";
			// 
			// radioButton_DynamicCorrection
			// 
			this.radioButton_DynamicCorrection.AutoEllipsis = true;
			this.radioButton_DynamicCorrection.Location = new System.Drawing.Point(412, 26);
			this.radioButton_DynamicCorrection.Name = "radioButton_DynamicCorrection";
			this.radioButton_DynamicCorrection.Size = new System.Drawing.Size(139, 20);
			this.radioButton_DynamicCorrection.TabIndex = 74;
			this.radioButton_DynamicCorrection.Text = "全灰阶2.0数据库";
			this.radioButton_DynamicCorrection.UseVisualStyleBackColor = true;
			this.radioButton_DynamicCorrection.CheckedChanged += new System.EventHandler(this.radioButton_DynamicCorrection_CheckedChanged);
			// 
			// UC_CoefFromDB_New
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.radioButton_DynamicCorrection);
			this.Controls.Add(this.panel_sendFF);
			this.Controls.Add(this.panel_uploadMode);
			this.Controls.Add(this.radioButton_MultiLayerCorrectionDb);
			this.Controls.Add(this.PLcontrols2);
			this.Controls.Add(this.radioButton_BrightDarkLineDb);
			this.Controls.Add(this.radioButton_CorrectionDb);
			this.Controls.Add(this.PLcontrols);
			this.Controls.Add(this.textBox_databaseName);
			this.Controls.Add(this.label_databasePath);
			this.Controls.Add(this.crystalButton_openDB);
			this.Name = "UC_CoefFromDB_New";
			this.Size = new System.Drawing.Size(624, 693);
			this.Load += new System.EventHandler(this.UC_CoefFromDB_Load);
			this.PLcontrols.ResumeLayout(false);
			this.PLcontrols2.ResumeLayout(false);
			this.panel_uploadMode.ResumeLayout(false);
			this.panel_sendFF.ResumeLayout(false);
			this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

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
        private System.Windows.Forms.Panel PLcontrols;
        private Nova.Control.ComboBoxWithTooltip comboBox_CoefType;
        private System.Windows.Forms.Label label_CoefType;
        private System.Windows.Forms.RadioButton radioButton_CorrectionDb;
        private System.Windows.Forms.RadioButton radioButton_BrightDarkLineDb;
        private System.Windows.Forms.Panel PLcontrols2;
        private System.Windows.Forms.Label label_pixelColumnCountInfo;
        private System.Windows.Forms.Label label_pixelRowCountInfo;
        private System.Windows.Forms.Label label_pixelColumnCount;
        private System.Windows.Forms.Label label_pixelRowCount;
        private System.Windows.Forms.RadioButton radioButton_MultiLayerCorrectionDb;
        private System.Windows.Forms.Panel panel_uploadMode;
        private System.Windows.Forms.Label label_uploadMode;
        private System.Windows.Forms.RadioButton radioButton_dviUpload;
        private System.Windows.Forms.RadioButton radioButton_serPortUpload;
        private System.Windows.Forms.Panel panel_sendFF;
        private Nova.Control.CrystalButton crystalButton1;
        private System.Windows.Forms.Label label_sendFF;
        private System.Windows.Forms.Label label_Mulitlab;
        private System.Windows.Forms.Label label_MulitTypeTip;
        private System.Windows.Forms.Label label_MulitScreenID;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_MulitScreenID;
        private System.Windows.Forms.RadioButton radioButton_DynamicCorrection;
    }
}
