namespace CloudConfigManager
{
    partial class Frm_ConfigDetailInfo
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

        private Nova.Control.CrystalButton crystalButton_SendToBD;
        private Nova.Control.CrystalButton crystalButton_Save;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_RcfgxInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_ScanNum = new System.Windows.Forms.Label();
            this.label_SerialNum = new System.Windows.Forms.Label();
            this.label_chipDirver = new System.Windows.Forms.Label();
            this.label_Style = new System.Windows.Forms.Label();
            this.label_ModulSize = new System.Windows.Forms.Label();
            this.label_Decoder = new System.Windows.Forms.Label();
            this.label_DecodeType = new System.Windows.Forms.Label();
            this.label_Scan = new System.Windows.Forms.Label();
            this.label_DirverChipType = new System.Windows.Forms.Label();
            this.label_ModuleSize = new System.Windows.Forms.Label();
            this.label_LCTVersion = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_SN = new System.Windows.Forms.Label();
            this.label_Type = new System.Windows.Forms.Label();
            this.label_Producer = new System.Windows.Forms.Label();
            this.label_band = new System.Windows.Forms.Label();
            this.label_RefreshNum = new System.Windows.Forms.Label();
            this.label_CabinetSize = new System.Windows.Forms.Label();
            this.label_Refresh = new System.Windows.Forms.Label();
            this.label_BoxSize = new System.Windows.Forms.Label();
            this.label_GrayBit = new System.Windows.Forms.Label();
            this.label_ModuleArrange = new System.Windows.Forms.Label();
            this.label_GrayLevel = new System.Windows.Forms.Label();
            this.label_ModArrange = new System.Windows.Forms.Label();
            this.label_ReceiveCardVer = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.crystalButton_SendToBD = new Nova.Control.CrystalButton();
            this.crystalButton_Save = new Nova.Control.CrystalButton();
            this.dataGridView_rcfgx = new System.Windows.Forms.DataGridView();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanDBName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LCTVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.路径 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.File_DownLoad = new System.Windows.Forms.DataGridViewImageColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_rcfgx)).BeginInit();
            this.SuspendLayout();
            // 
            // label_RcfgxInfo
            // 
            this.label_RcfgxInfo.AutoSize = true;
            this.label_RcfgxInfo.Location = new System.Drawing.Point(28, 25);
            this.label_RcfgxInfo.Name = "label_RcfgxInfo";
            this.label_RcfgxInfo.Size = new System.Drawing.Size(77, 12);
            this.label_RcfgxInfo.TabIndex = 0;
            this.label_RcfgxInfo.Text = "配置文件信息";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(109, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 1);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.76471F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.70588F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.803922F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.70588F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.803922F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.70588F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.803922F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.70588F));
            this.tableLayoutPanel1.Controls.Add(this.label_ScanNum, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_SerialNum, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_chipDirver, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Style, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_ModulSize, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Decoder, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_DecodeType, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Scan, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_DirverChipType, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_ModuleSize, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_LCTVersion, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Version, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_SN, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Type, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Producer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_band, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_RefreshNum, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_CabinetSize, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Refresh, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_BoxSize, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_GrayBit, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_ModuleArrange, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_GrayLevel, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_ModArrange, 3, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(30, 49);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(735, 127);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // label_ScanNum
            // 
            this.label_ScanNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ScanNum.AutoSize = true;
            this.label_ScanNum.Location = new System.Drawing.Point(449, 57);
            this.label_ScanNum.Name = "label_ScanNum";
            this.label_ScanNum.Size = new System.Drawing.Size(11, 12);
            this.label_ScanNum.TabIndex = 30;
            this.label_ScanNum.Text = "-";
            // 
            // label_SerialNum
            // 
            this.label_SerialNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SerialNum.AutoSize = true;
            this.label_SerialNum.Location = new System.Drawing.Point(449, 15);
            this.label_SerialNum.Name = "label_SerialNum";
            this.label_SerialNum.Size = new System.Drawing.Size(11, 12);
            this.label_SerialNum.TabIndex = 29;
            this.label_SerialNum.Text = "-";
            // 
            // label_chipDirver
            // 
            this.label_chipDirver.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_chipDirver.AutoSize = true;
            this.label_chipDirver.Location = new System.Drawing.Point(269, 57);
            this.label_chipDirver.Name = "label_chipDirver";
            this.label_chipDirver.Size = new System.Drawing.Size(11, 12);
            this.label_chipDirver.TabIndex = 27;
            this.label_chipDirver.Text = "-";
            // 
            // label_Style
            // 
            this.label_Style.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Style.AutoSize = true;
            this.label_Style.Location = new System.Drawing.Point(269, 15);
            this.label_Style.Name = "label_Style";
            this.label_Style.Size = new System.Drawing.Size(11, 12);
            this.label_Style.TabIndex = 26;
            this.label_Style.Text = "-";
            // 
            // label_ModulSize
            // 
            this.label_ModulSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ModulSize.AutoSize = true;
            this.label_ModulSize.Location = new System.Drawing.Point(89, 57);
            this.label_ModulSize.Name = "label_ModulSize";
            this.label_ModulSize.Size = new System.Drawing.Size(11, 12);
            this.label_ModulSize.TabIndex = 24;
            this.label_ModulSize.Text = "-";
            // 
            // label_Decoder
            // 
            this.label_Decoder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Decoder.AutoSize = true;
            this.label_Decoder.Location = new System.Drawing.Point(629, 57);
            this.label_Decoder.Name = "label_Decoder";
            this.label_Decoder.Size = new System.Drawing.Size(11, 12);
            this.label_Decoder.TabIndex = 15;
            this.label_Decoder.Text = "-";
            // 
            // label_DecodeType
            // 
            this.label_DecodeType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DecodeType.AutoSize = true;
            this.label_DecodeType.Location = new System.Drawing.Point(557, 57);
            this.label_DecodeType.Name = "label_DecodeType";
            this.label_DecodeType.Size = new System.Drawing.Size(65, 12);
            this.label_DecodeType.TabIndex = 14;
            this.label_DecodeType.Text = "译码芯片：";
            // 
            // label_Scan
            // 
            this.label_Scan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Scan.AutoSize = true;
            this.label_Scan.Location = new System.Drawing.Point(377, 57);
            this.label_Scan.Name = "label_Scan";
            this.label_Scan.Size = new System.Drawing.Size(53, 12);
            this.label_Scan.TabIndex = 12;
            this.label_Scan.Text = "扫描数：";
            // 
            // label_DirverChipType
            // 
            this.label_DirverChipType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DirverChipType.AutoSize = true;
            this.label_DirverChipType.Location = new System.Drawing.Point(197, 57);
            this.label_DirverChipType.Name = "label_DirverChipType";
            this.label_DirverChipType.Size = new System.Drawing.Size(65, 12);
            this.label_DirverChipType.TabIndex = 10;
            this.label_DirverChipType.Text = "驱动芯片：";
            // 
            // label_ModuleSize
            // 
            this.label_ModuleSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ModuleSize.AutoSize = true;
            this.label_ModuleSize.Location = new System.Drawing.Point(3, 57);
            this.label_ModuleSize.Name = "label_ModuleSize";
            this.label_ModuleSize.Size = new System.Drawing.Size(65, 12);
            this.label_ModuleSize.TabIndex = 8;
            this.label_ModuleSize.Text = "模组大小：";
            // 
            // label_LCTVersion
            // 
            this.label_LCTVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_LCTVersion.AutoSize = true;
            this.label_LCTVersion.Location = new System.Drawing.Point(629, 15);
            this.label_LCTVersion.Name = "label_LCTVersion";
            this.label_LCTVersion.Size = new System.Drawing.Size(11, 12);
            this.label_LCTVersion.TabIndex = 7;
            this.label_LCTVersion.Text = "-";
            // 
            // label_Version
            // 
            this.label_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(557, 15);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(59, 12);
            this.label_Version.TabIndex = 6;
            this.label_Version.Text = "LCT版本：";
            // 
            // label_SN
            // 
            this.label_SN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SN.AutoSize = true;
            this.label_SN.Location = new System.Drawing.Point(377, 15);
            this.label_SN.Name = "label_SN";
            this.label_SN.Size = new System.Drawing.Size(41, 12);
            this.label_SN.TabIndex = 4;
            this.label_SN.Text = "SN号：";
            // 
            // label_Type
            // 
            this.label_Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Type.AutoSize = true;
            this.label_Type.Location = new System.Drawing.Point(197, 15);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(41, 12);
            this.label_Type.TabIndex = 2;
            this.label_Type.Text = "型号：";
            // 
            // label_Producer
            // 
            this.label_Producer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Producer.AutoSize = true;
            this.label_Producer.Location = new System.Drawing.Point(3, 15);
            this.label_Producer.Name = "label_Producer";
            this.label_Producer.Size = new System.Drawing.Size(53, 12);
            this.label_Producer.TabIndex = 0;
            this.label_Producer.Text = "生产商：";
            // 
            // label_band
            // 
            this.label_band.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_band.AutoSize = true;
            this.label_band.Location = new System.Drawing.Point(89, 15);
            this.label_band.Name = "label_band";
            this.label_band.Size = new System.Drawing.Size(11, 12);
            this.label_band.TabIndex = 1;
            this.label_band.Text = "-";
            // 
            // label_RefreshNum
            // 
            this.label_RefreshNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_RefreshNum.AutoSize = true;
            this.label_RefreshNum.Location = new System.Drawing.Point(377, 99);
            this.label_RefreshNum.Name = "label_RefreshNum";
            this.label_RefreshNum.Size = new System.Drawing.Size(65, 12);
            this.label_RefreshNum.TabIndex = 16;
            this.label_RefreshNum.Text = "刷新次数：";
            this.label_RefreshNum.Visible = false;
            // 
            // label_CabinetSize
            // 
            this.label_CabinetSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_CabinetSize.AutoSize = true;
            this.label_CabinetSize.Location = new System.Drawing.Point(3, 99);
            this.label_CabinetSize.Name = "label_CabinetSize";
            this.label_CabinetSize.Size = new System.Drawing.Size(65, 12);
            this.label_CabinetSize.TabIndex = 20;
            this.label_CabinetSize.Text = "箱体大小：";
            // 
            // label_Refresh
            // 
            this.label_Refresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Refresh.AutoSize = true;
            this.label_Refresh.Location = new System.Drawing.Point(449, 99);
            this.label_Refresh.Name = "label_Refresh";
            this.label_Refresh.Size = new System.Drawing.Size(11, 12);
            this.label_Refresh.TabIndex = 25;
            this.label_Refresh.Text = "-";
            this.label_Refresh.Visible = false;
            // 
            // label_BoxSize
            // 
            this.label_BoxSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_BoxSize.AutoSize = true;
            this.label_BoxSize.Location = new System.Drawing.Point(89, 99);
            this.label_BoxSize.Name = "label_BoxSize";
            this.label_BoxSize.Size = new System.Drawing.Size(11, 12);
            this.label_BoxSize.TabIndex = 31;
            this.label_BoxSize.Text = "-";
            // 
            // label_GrayBit
            // 
            this.label_GrayBit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_GrayBit.AutoSize = true;
            this.label_GrayBit.Location = new System.Drawing.Point(557, 99);
            this.label_GrayBit.Name = "label_GrayBit";
            this.label_GrayBit.Size = new System.Drawing.Size(65, 12);
            this.label_GrayBit.TabIndex = 18;
            this.label_GrayBit.Text = "灰度级别：";
            this.label_GrayBit.Visible = false;
            // 
            // label_ModuleArrange
            // 
            this.label_ModuleArrange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ModuleArrange.AutoSize = true;
            this.label_ModuleArrange.Location = new System.Drawing.Point(197, 99);
            this.label_ModuleArrange.Name = "label_ModuleArrange";
            this.label_ModuleArrange.Size = new System.Drawing.Size(65, 12);
            this.label_ModuleArrange.TabIndex = 22;
            this.label_ModuleArrange.Text = "模组排列：";
            // 
            // label_GrayLevel
            // 
            this.label_GrayLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_GrayLevel.AutoSize = true;
            this.label_GrayLevel.Location = new System.Drawing.Point(629, 99);
            this.label_GrayLevel.Name = "label_GrayLevel";
            this.label_GrayLevel.Size = new System.Drawing.Size(11, 12);
            this.label_GrayLevel.TabIndex = 28;
            this.label_GrayLevel.Text = "-";
            this.label_GrayLevel.Visible = false;
            // 
            // label_ModArrange
            // 
            this.label_ModArrange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ModArrange.AutoSize = true;
            this.label_ModArrange.Location = new System.Drawing.Point(269, 99);
            this.label_ModArrange.Name = "label_ModArrange";
            this.label_ModArrange.Size = new System.Drawing.Size(11, 12);
            this.label_ModArrange.TabIndex = 23;
            this.label_ModArrange.Text = "-";
            // 
            // label_ReceiveCardVer
            // 
            this.label_ReceiveCardVer.AutoSize = true;
            this.label_ReceiveCardVer.Location = new System.Drawing.Point(30, 238);
            this.label_ReceiveCardVer.Name = "label_ReceiveCardVer";
            this.label_ReceiveCardVer.Size = new System.Drawing.Size(65, 12);
            this.label_ReceiveCardVer.TabIndex = 3;
            this.label_ReceiveCardVer.Text = "接收卡固件";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(109, 244);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(656, 1);
            this.panel2.TabIndex = 4;
            // 
            // crystalButton_SendToBD
            // 
            this.crystalButton_SendToBD.AutoEllipsis = true;
            this.crystalButton_SendToBD.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendToBD.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendToBD.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendToBD.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendToBD.ButtonCornorRadius = 3;
            this.crystalButton_SendToBD.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendToBD.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendToBD.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendToBD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendToBD.IsButtonFoucs = false;
            this.crystalButton_SendToBD.Location = new System.Drawing.Point(665, 193);
            this.crystalButton_SendToBD.Name = "crystalButton_SendToBD";
            this.crystalButton_SendToBD.Size = new System.Drawing.Size(104, 30);
            this.crystalButton_SendToBD.TabIndex = 17;
            this.crystalButton_SendToBD.Text = "加载配置文件";
            this.crystalButton_SendToBD.Transparency = 50;
            this.crystalButton_SendToBD.UseVisualStyleBackColor = false;
            this.crystalButton_SendToBD.Click += new System.EventHandler(this.CrystalButton_SendToBD_Click);
            // 
            // crystalButton_Save
            // 
            this.crystalButton_Save.AutoEllipsis = true;
            this.crystalButton_Save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Save.ButtonCornorRadius = 3;
            this.crystalButton_Save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Save.IsButtonFoucs = false;
            this.crystalButton_Save.Location = new System.Drawing.Point(589, 193);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new System.Drawing.Size(70, 30);
            this.crystalButton_Save.TabIndex = 16;
            this.crystalButton_Save.Text = "保存";
            this.crystalButton_Save.Transparency = 50;
            this.crystalButton_Save.UseVisualStyleBackColor = false;
            this.crystalButton_Save.Click += new System.EventHandler(this.CrystalButton_Save_Click);
            // 
            // dataGridView_rcfgx
            // 
            this.dataGridView_rcfgx.AllowUserToAddRows = false;
            this.dataGridView_rcfgx.AllowUserToDeleteRows = false;
            this.dataGridView_rcfgx.AllowUserToResizeColumns = false;
            this.dataGridView_rcfgx.AllowUserToResizeRows = false;
            this.dataGridView_rcfgx.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dataGridView_rcfgx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_rcfgx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_rcfgx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_rcfgx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileName,
            this.ScanDBName,
            this.LCTVersion,
            this.路径,
            this.Description,
            this.File_DownLoad});
            this.dataGridView_rcfgx.Location = new System.Drawing.Point(30, 262);
            this.dataGridView_rcfgx.Name = "dataGridView_rcfgx";
            this.dataGridView_rcfgx.ReadOnly = true;
            this.dataGridView_rcfgx.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView_rcfgx.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_rcfgx.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_rcfgx.RowTemplate.Height = 23;
            this.dataGridView_rcfgx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_rcfgx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_rcfgx.Size = new System.Drawing.Size(739, 117);
            this.dataGridView_rcfgx.TabIndex = 27;
            this.dataGridView_rcfgx.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_rcfgx_CellContentClick);
            this.dataGridView_rcfgx.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_rcfgx_CellMouseEnter);
            // 
            // FileName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FileName.DefaultCellStyle = dataGridViewCellStyle2;
            this.FileName.Frozen = true;
            this.FileName.HeaderText = "文件";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FileName.Width = 120;
            // 
            // ScanDBName
            // 
            this.ScanDBName.Frozen = true;
            this.ScanDBName.HeaderText = "接收卡";
            this.ScanDBName.Name = "ScanDBName";
            this.ScanDBName.ReadOnly = true;
            // 
            // LCTVersion
            // 
            this.LCTVersion.Frozen = true;
            this.LCTVersion.HeaderText = "LCT版本";
            this.LCTVersion.Name = "LCTVersion";
            this.LCTVersion.ReadOnly = true;
            // 
            // 路径
            // 
            this.路径.Frozen = true;
            this.路径.HeaderText = "FilePath";
            this.路径.Name = "路径";
            this.路径.ReadOnly = true;
            this.路径.Visible = false;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Description.Frozen = true;
            this.Description.HeaderText = "描述";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Description.Width = 342;
            // 
            // File_DownLoad
            // 
            this.File_DownLoad.Frozen = true;
            this.File_DownLoad.HeaderText = "操作";
            this.File_DownLoad.Name = "File_DownLoad";
            this.File_DownLoad.ReadOnly = true;
            this.File_DownLoad.Width = 76;
            // 
            // Frm_ConfigDetailInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(793, 437);
            this.Controls.Add(this.dataGridView_rcfgx);
            this.Controls.Add(this.crystalButton_SendToBD);
            this.Controls.Add(this.crystalButton_Save);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label_ReceiveCardVer);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_RcfgxInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_ConfigDetailInfo";
            this.Text = "配置文件详情";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_rcfgx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label_RcfgxInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_Producer;
        private System.Windows.Forms.Label label_ModArrange;
        private System.Windows.Forms.Label label_ModuleArrange;
        private System.Windows.Forms.Label label_CabinetSize;
        private System.Windows.Forms.Label label_GrayBit;
        private System.Windows.Forms.Label label_RefreshNum;
        private System.Windows.Forms.Label label_Decoder;
        private System.Windows.Forms.Label label_DecodeType;
        private System.Windows.Forms.Label label_Scan;
        private System.Windows.Forms.Label label_DirverChipType;
        private System.Windows.Forms.Label label_ModuleSize;
        private System.Windows.Forms.Label label_LCTVersion;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_SN;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.Label label_band;
        private System.Windows.Forms.Label label_ReceiveCardVer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_BoxSize;
        private System.Windows.Forms.Label label_ScanNum;
        private System.Windows.Forms.Label label_SerialNum;
        private System.Windows.Forms.Label label_GrayLevel;
        private System.Windows.Forms.Label label_chipDirver;
        private System.Windows.Forms.Label label_Style;
        private System.Windows.Forms.Label label_Refresh;
        private System.Windows.Forms.Label label_ModulSize;
        private System.Windows.Forms.DataGridView dataGridView_rcfgx;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanDBName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LCTVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn 路径;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewImageColumn File_DownLoad;
    }
}
