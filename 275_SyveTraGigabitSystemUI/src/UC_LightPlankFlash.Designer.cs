namespace SyveTra.GigabitSystem.UI
{
    partial class UC_LightPlankFlash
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
            this.button_CoefficientReloadFromIIcFlash = new Nova.Control.CrystalButton();
            this.button_CoefficientStore2SpiFlash = new Nova.Control.CrystalButton();
            this.button_CoefficientStore2IIcFlash = new Nova.Control.CrystalButton();
            this.Button_CoefficientReloadFromSpiFlash = new Nova.Control.CrystalButton();
            this.tabControl_ModeSelect = new System.Windows.Forms.TabControl();
            this.tabPage_address = new System.Windows.Forms.TabPage();
            this.dataGridViewBaseEx_ScanBoard = new Nova.Control.DataGridViewBaseEx();
            this.label_IndexFrom1 = new System.Windows.Forms.Label();
            this.label_Notice3 = new System.Windows.Forms.Label();
            this.label_Notice2 = new System.Windows.Forms.Label();
            this.label_Notice1 = new System.Windows.Forms.Label();
            this.tabPage_topology = new System.Windows.Forms.TabPage();
            this.uC_ScreenAreaAcquirer_scanBDSelect = new UC_ScreenAreaAcquirer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.crystalButton_CheckCoef = new Nova.Control.CrystalButton();
            this.comboBox_SPI = new Nova.Control.ComboBoxWithTooltip();
            this.label_SPI = new System.Windows.Forms.Label();
            this.comboBox_CoefType = new Nova.Control.ComboBoxWithTooltip();
            this.label_CoefType = new System.Windows.Forms.Label();
            this.crystalButton_restart = new Nova.Control.CrystalButton();
            this.checkBox_AutoCorrectUploadNew = new System.Windows.Forms.CheckBox();
            this.crystalButton_saveSwitch = new Nova.Control.CrystalButton();
            this.crystalButton_flashCheck = new Nova.Control.CrystalButton();
            this.label_AutoCorrectUpload = new System.Windows.Forms.Label();
            this.checkBox_AutoHotCorrectUpload = new System.Windows.Forms.CheckBox();
            this.tabControl_ModeSelect.SuspendLayout();
            this.tabPage_address.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBaseEx_ScanBoard)).BeginInit();
            this.tabPage_topology.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_CoefficientReloadFromIIcFlash
            // 
            this.button_CoefficientReloadFromIIcFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CoefficientReloadFromIIcFlash.AutoEllipsis = true;
            this.button_CoefficientReloadFromIIcFlash.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_CoefficientReloadFromIIcFlash.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_CoefficientReloadFromIIcFlash.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_CoefficientReloadFromIIcFlash.ButtonClickColor = System.Drawing.Color.Green;
            this.button_CoefficientReloadFromIIcFlash.ButtonCornorRadius = 5;
            this.button_CoefficientReloadFromIIcFlash.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_CoefficientReloadFromIIcFlash.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_CoefficientReloadFromIIcFlash.ForeColor = System.Drawing.Color.Black;
            this.button_CoefficientReloadFromIIcFlash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CoefficientReloadFromIIcFlash.IsButtonFoucs = false;
            this.button_CoefficientReloadFromIIcFlash.Location = new System.Drawing.Point(507, 55);
            this.button_CoefficientReloadFromIIcFlash.Name = "button_CoefficientReloadFromIIcFlash";
            this.button_CoefficientReloadFromIIcFlash.Size = new System.Drawing.Size(120, 30);
            this.button_CoefficientReloadFromIIcFlash.TabIndex = 2;
            this.button_CoefficientReloadFromIIcFlash.Text = "查看灯板校正系数";
            this.button_CoefficientReloadFromIIcFlash.Transparency = 50;
            this.button_CoefficientReloadFromIIcFlash.UseVisualStyleBackColor = false;
            this.button_CoefficientReloadFromIIcFlash.Click += new System.EventHandler(this.button_CoefficientReloadFromIIcFlash_Click);
            // 
            // button_CoefficientStore2SpiFlash
            // 
            this.button_CoefficientStore2SpiFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CoefficientStore2SpiFlash.AutoEllipsis = true;
            this.button_CoefficientStore2SpiFlash.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_CoefficientStore2SpiFlash.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_CoefficientStore2SpiFlash.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_CoefficientStore2SpiFlash.ButtonClickColor = System.Drawing.Color.Green;
            this.button_CoefficientStore2SpiFlash.ButtonCornorRadius = 5;
            this.button_CoefficientStore2SpiFlash.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_CoefficientStore2SpiFlash.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_CoefficientStore2SpiFlash.ForeColor = System.Drawing.Color.Black;
            this.button_CoefficientStore2SpiFlash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CoefficientStore2SpiFlash.IsButtonFoucs = false;
            this.button_CoefficientStore2SpiFlash.Location = new System.Drawing.Point(648, 55);
            this.button_CoefficientStore2SpiFlash.Name = "button_CoefficientStore2SpiFlash";
            this.button_CoefficientStore2SpiFlash.Size = new System.Drawing.Size(130, 30);
            this.button_CoefficientStore2SpiFlash.TabIndex = 3;
            this.button_CoefficientStore2SpiFlash.Text = "保存较正系数到接收卡";
            this.button_CoefficientStore2SpiFlash.Transparency = 50;
            this.button_CoefficientStore2SpiFlash.UseVisualStyleBackColor = false;
            this.button_CoefficientStore2SpiFlash.Click += new System.EventHandler(this.button_CoefficientStore2SpiFlash_Click);
            // 
            // button_CoefficientStore2IIcFlash
            // 
            this.button_CoefficientStore2IIcFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CoefficientStore2IIcFlash.AutoEllipsis = true;
            this.button_CoefficientStore2IIcFlash.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_CoefficientStore2IIcFlash.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_CoefficientStore2IIcFlash.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_CoefficientStore2IIcFlash.ButtonClickColor = System.Drawing.Color.Green;
            this.button_CoefficientStore2IIcFlash.ButtonCornorRadius = 5;
            this.button_CoefficientStore2IIcFlash.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_CoefficientStore2IIcFlash.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_CoefficientStore2IIcFlash.ForeColor = System.Drawing.Color.Black;
            this.button_CoefficientStore2IIcFlash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CoefficientStore2IIcFlash.IsButtonFoucs = false;
            this.button_CoefficientStore2IIcFlash.Location = new System.Drawing.Point(210, 55);
            this.button_CoefficientStore2IIcFlash.Name = "button_CoefficientStore2IIcFlash";
            this.button_CoefficientStore2IIcFlash.Size = new System.Drawing.Size(120, 30);
            this.button_CoefficientStore2IIcFlash.TabIndex = 4;
            this.button_CoefficientStore2IIcFlash.Text = "保存校正系数到灯板";
            this.button_CoefficientStore2IIcFlash.Transparency = 50;
            this.button_CoefficientStore2IIcFlash.UseVisualStyleBackColor = false;
            this.button_CoefficientStore2IIcFlash.Visible = false;
            this.button_CoefficientStore2IIcFlash.Click += new System.EventHandler(this.button_CoefficientStore2IIcFlash_Click);
            // 
            // Button_CoefficientReloadFromSpiFlash
            // 
            this.Button_CoefficientReloadFromSpiFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Button_CoefficientReloadFromSpiFlash.AutoEllipsis = true;
            this.Button_CoefficientReloadFromSpiFlash.BackColor = System.Drawing.Color.DodgerBlue;
            this.Button_CoefficientReloadFromSpiFlash.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.Button_CoefficientReloadFromSpiFlash.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.Button_CoefficientReloadFromSpiFlash.ButtonClickColor = System.Drawing.Color.Green;
            this.Button_CoefficientReloadFromSpiFlash.ButtonCornorRadius = 5;
            this.Button_CoefficientReloadFromSpiFlash.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.Button_CoefficientReloadFromSpiFlash.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.Button_CoefficientReloadFromSpiFlash.ForeColor = System.Drawing.Color.Black;
            this.Button_CoefficientReloadFromSpiFlash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_CoefficientReloadFromSpiFlash.IsButtonFoucs = false;
            this.Button_CoefficientReloadFromSpiFlash.Location = new System.Drawing.Point(356, 55);
            this.Button_CoefficientReloadFromSpiFlash.Name = "Button_CoefficientReloadFromSpiFlash";
            this.Button_CoefficientReloadFromSpiFlash.Size = new System.Drawing.Size(125, 30);
            this.Button_CoefficientReloadFromSpiFlash.TabIndex = 1;
            this.Button_CoefficientReloadFromSpiFlash.Text = "查看接收卡校正系数";
            this.Button_CoefficientReloadFromSpiFlash.Transparency = 50;
            this.Button_CoefficientReloadFromSpiFlash.UseVisualStyleBackColor = false;
            this.Button_CoefficientReloadFromSpiFlash.Click += new System.EventHandler(this.Button_CoefficientReloadFromSpiFlash_Click);
            // 
            // tabControl_ModeSelect
            // 
            this.tabControl_ModeSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_ModeSelect.Controls.Add(this.tabPage_address);
            this.tabControl_ModeSelect.Controls.Add(this.tabPage_topology);
            this.tabControl_ModeSelect.Location = new System.Drawing.Point(0, 0);
            this.tabControl_ModeSelect.Name = "tabControl_ModeSelect";
            this.tabControl_ModeSelect.SelectedIndex = 0;
            this.tabControl_ModeSelect.Size = new System.Drawing.Size(820, 517);
            this.tabControl_ModeSelect.TabIndex = 5;
            this.tabControl_ModeSelect.SelectedIndexChanged += new System.EventHandler(this.tabControl_ModeSelect_SelectedIndexChanged);
            // 
            // tabPage_address
            // 
            this.tabPage_address.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_address.Controls.Add(this.dataGridViewBaseEx_ScanBoard);
            this.tabPage_address.Controls.Add(this.label_IndexFrom1);
            this.tabPage_address.Controls.Add(this.label_Notice3);
            this.tabPage_address.Controls.Add(this.label_Notice2);
            this.tabPage_address.Controls.Add(this.label_Notice1);
            this.tabPage_address.Location = new System.Drawing.Point(4, 22);
            this.tabPage_address.Name = "tabPage_address";
            this.tabPage_address.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_address.Size = new System.Drawing.Size(812, 491);
            this.tabPage_address.TabIndex = 0;
            this.tabPage_address.Text = "按物理地址发送";
            // 
            // dataGridViewBaseEx_ScanBoard
            // 
            this.dataGridViewBaseEx_ScanBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBaseEx_ScanBoard.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewBaseEx_ScanBoard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBaseEx_ScanBoard.DivideLineColor = System.Drawing.Color.RoyalBlue;
            this.dataGridViewBaseEx_ScanBoard.DivideLineWidth = 1;
            this.dataGridViewBaseEx_ScanBoard.EnableHeadersVisualStyles = false;
            this.dataGridViewBaseEx_ScanBoard.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewBaseEx_ScanBoard.Name = "dataGridViewBaseEx_ScanBoard";
            this.dataGridViewBaseEx_ScanBoard.RowHeadersWidth = 51;
            this.dataGridViewBaseEx_ScanBoard.RowTemplate.Height = 23;
            this.dataGridViewBaseEx_ScanBoard.SelectCellBorderColor = System.Drawing.Color.Transparent;
            this.dataGridViewBaseEx_ScanBoard.SelectCellHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(123)))));
            this.dataGridViewBaseEx_ScanBoard.SelectCellLineWidth = 1;
            this.dataGridViewBaseEx_ScanBoard.Size = new System.Drawing.Size(806, 336);
            this.dataGridViewBaseEx_ScanBoard.TabIndex = 2;
            this.dataGridViewBaseEx_ScanBoard.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBaseEx_ScanBoard_CellValidating);
            this.dataGridViewBaseEx_ScanBoard.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBaseEx_ScanBoard_CellValueChanged);
            this.dataGridViewBaseEx_ScanBoard.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewBaseEx_ScanBoard_EditingControlShowing);
            // 
            // label_IndexFrom1
            // 
            this.label_IndexFrom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_IndexFrom1.AutoSize = true;
            this.label_IndexFrom1.BackColor = System.Drawing.Color.Transparent;
            this.label_IndexFrom1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_IndexFrom1.Location = new System.Drawing.Point(10, 353);
            this.label_IndexFrom1.Name = "label_IndexFrom1";
            this.label_IndexFrom1.Size = new System.Drawing.Size(316, 12);
            this.label_IndexFrom1.TabIndex = 15;
            this.label_IndexFrom1.Text = "所有序号均从1开始,*表示全部(Flash检验不支持*)。";
            // 
            // label_Notice3
            // 
            this.label_Notice3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Notice3.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice3.Location = new System.Drawing.Point(10, 451);
            this.label_Notice3.Name = "label_Notice3";
            this.label_Notice3.Size = new System.Drawing.Size(753, 32);
            this.label_Notice3.TabIndex = 14;
            this.label_Notice3.Text = "3.若接收卡位置设置为:1-1-1,表示第一个发送卡的第一个网口的第一个接收卡;";
            this.label_Notice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Notice2
            // 
            this.label_Notice2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Notice2.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice2.Location = new System.Drawing.Point(10, 413);
            this.label_Notice2.Name = "label_Notice2";
            this.label_Notice2.Size = new System.Drawing.Size(753, 32);
            this.label_Notice2.TabIndex = 13;
            this.label_Notice2.Text = "2.若接收卡位置设置为:1-1-*,表示第一个发送卡的第一个网口的全部接收卡;";
            this.label_Notice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Notice1
            // 
            this.label_Notice1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Notice1.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice1.Location = new System.Drawing.Point(10, 373);
            this.label_Notice1.Name = "label_Notice1";
            this.label_Notice1.Size = new System.Drawing.Size(753, 32);
            this.label_Notice1.TabIndex = 12;
            this.label_Notice1.Text = "1.若接收卡位置设置为:1-*-*,表示第一个发送卡的全部接收卡;";
            this.label_Notice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_topology
            // 
            this.tabPage_topology.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_topology.Controls.Add(this.uC_ScreenAreaAcquirer_scanBDSelect);
            this.tabPage_topology.Location = new System.Drawing.Point(4, 22);
            this.tabPage_topology.Name = "tabPage_topology";
            this.tabPage_topology.Size = new System.Drawing.Size(812, 491);
            this.tabPage_topology.TabIndex = 2;
            this.tabPage_topology.Text = "按拓扑图发送";
            this.tabPage_topology.UseVisualStyleBackColor = true;
            // 
            // uC_ScreenAreaAcquirer_scanBDSelect
            // 
            this.uC_ScreenAreaAcquirer_scanBDSelect.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = 0;
            this.uC_ScreenAreaAcquirer_scanBDSelect.CurSelectType = UC_ScreenAreaAcquirer.AreaSelectType.ScanBoard;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ScreenAreaAcquirer_scanBDSelect.HWCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uC_ScreenAreaAcquirer_scanBDSelect.IsCtrlUse = true;
            this.uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = null;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Location = new System.Drawing.Point(0, 0);
            this.uC_ScreenAreaAcquirer_scanBDSelect.Name = "uC_ScreenAreaAcquirer_scanBDSelect";
            this.uC_ScreenAreaAcquirer_scanBDSelect.PhysicalDisplayInfoList = null;
            this.uC_ScreenAreaAcquirer_scanBDSelect.ScreenOperationMode = SyveTra.CorrectionProtocol.ScreenOperationMode.Unknown;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectByPixelsEnable = true;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelHeight = 10;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartX = 0;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartY = 0;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelWidth = 10;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedType = null;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Size = new System.Drawing.Size(812, 491);
            this.uC_ScreenAreaAcquirer_scanBDSelect.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.checkBox_AutoHotCorrectUpload);
            this.panel2.Controls.Add(this.label_AutoCorrectUpload);
            this.panel2.Controls.Add(this.crystalButton_CheckCoef);
            this.panel2.Controls.Add(this.comboBox_SPI);
            this.panel2.Controls.Add(this.label_SPI);
            this.panel2.Controls.Add(this.comboBox_CoefType);
            this.panel2.Controls.Add(this.label_CoefType);
            this.panel2.Controls.Add(this.crystalButton_restart);
            this.panel2.Controls.Add(this.checkBox_AutoCorrectUploadNew);
            this.panel2.Controls.Add(this.crystalButton_saveSwitch);
            this.panel2.Controls.Add(this.crystalButton_flashCheck);
            this.panel2.Controls.Add(this.Button_CoefficientReloadFromSpiFlash);
            this.panel2.Controls.Add(this.button_CoefficientReloadFromIIcFlash);
            this.panel2.Controls.Add(this.button_CoefficientStore2SpiFlash);
            this.panel2.Controls.Add(this.button_CoefficientStore2IIcFlash);
            this.panel2.Location = new System.Drawing.Point(0, 519);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(820, 148);
            this.panel2.TabIndex = 1;
            // 
            // crystalButton_CheckCoef
            // 
            this.crystalButton_CheckCoef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_CheckCoef.AutoEllipsis = true;
            this.crystalButton_CheckCoef.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CheckCoef.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CheckCoef.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CheckCoef.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CheckCoef.ButtonCornorRadius = 5;
            this.crystalButton_CheckCoef.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CheckCoef.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CheckCoef.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CheckCoef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CheckCoef.IsButtonFoucs = false;
            this.crystalButton_CheckCoef.Location = new System.Drawing.Point(356, 9);
            this.crystalButton_CheckCoef.Name = "crystalButton_CheckCoef";
            this.crystalButton_CheckCoef.Size = new System.Drawing.Size(125, 30);
            this.crystalButton_CheckCoef.TabIndex = 71;
            this.crystalButton_CheckCoef.Text = "Flash系数校验";
            this.crystalButton_CheckCoef.Transparency = 50;
            this.crystalButton_CheckCoef.UseVisualStyleBackColor = false;
            this.crystalButton_CheckCoef.Click += new System.EventHandler(this.crystalButton_CheckCoef_Click);
            // 
            // comboBox_SPI
            // 
            this.comboBox_SPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_SPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SPI.FormattingEnabled = true;
            this.comboBox_SPI.Location = new System.Drawing.Point(92, 15);
            this.comboBox_SPI.Name = "comboBox_SPI";
            this.comboBox_SPI.Size = new System.Drawing.Size(95, 20);
            this.comboBox_SPI.TabIndex = 70;
            this.comboBox_SPI.SelectedIndexChanged += new System.EventHandler(this.comboBox_SPI_SelectedIndexChanged);
            // 
            // label_SPI
            // 
            this.label_SPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_SPI.AutoEllipsis = true;
            this.label_SPI.Location = new System.Drawing.Point(5, 14);
            this.label_SPI.Name = "label_SPI";
            this.label_SPI.Size = new System.Drawing.Size(83, 20);
            this.label_SPI.TabIndex = 69;
            this.label_SPI.Text = "SPI调速档位：";
            this.label_SPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CoefType
            // 
            this.comboBox_CoefType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_CoefType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoefType.FormattingEnabled = true;
            this.comboBox_CoefType.Location = new System.Drawing.Point(92, 61);
            this.comboBox_CoefType.Name = "comboBox_CoefType";
            this.comboBox_CoefType.Size = new System.Drawing.Size(95, 20);
            this.comboBox_CoefType.TabIndex = 68;
            // 
            // label_CoefType
            // 
            this.label_CoefType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_CoefType.AutoEllipsis = true;
            this.label_CoefType.Location = new System.Drawing.Point(11, 60);
            this.label_CoefType.Name = "label_CoefType";
            this.label_CoefType.Size = new System.Drawing.Size(71, 20);
            this.label_CoefType.TabIndex = 67;
            this.label_CoefType.Text = "系数类型：";
            this.label_CoefType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_restart
            // 
            this.crystalButton_restart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_restart.AutoEllipsis = true;
            this.crystalButton_restart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_restart.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_restart.ButtonCornorRadius = 5;
            this.crystalButton_restart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_restart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_restart.IsButtonFoucs = false;
            this.crystalButton_restart.Location = new System.Drawing.Point(648, 102);
            this.crystalButton_restart.Name = "crystalButton_restart";
            this.crystalButton_restart.Size = new System.Drawing.Size(130, 30);
            this.crystalButton_restart.TabIndex = 9;
            this.crystalButton_restart.Text = "返回";
            this.crystalButton_restart.Transparency = 50;
            this.crystalButton_restart.UseVisualStyleBackColor = false;
            this.crystalButton_restart.Click += new System.EventHandler(this.crystalButton_restart_Click);
            // 
            // checkBox_AutoCorrectUploadNew
            // 
            this.checkBox_AutoCorrectUploadNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_AutoCorrectUploadNew.AutoEllipsis = true;
            this.checkBox_AutoCorrectUploadNew.Location = new System.Drawing.Point(160, 103);
            this.checkBox_AutoCorrectUploadNew.Name = "checkBox_AutoCorrectUploadNew";
            this.checkBox_AutoCorrectUploadNew.Size = new System.Drawing.Size(56, 20);
            this.checkBox_AutoCorrectUploadNew.TabIndex = 8;
            this.checkBox_AutoCorrectUploadNew.Text = "上电";
            this.checkBox_AutoCorrectUploadNew.UseVisualStyleBackColor = true;
            this.checkBox_AutoCorrectUploadNew.CheckedChanged += new System.EventHandler(this.checkBox_AutoCorrectUpload_CheckedChanged);
            // 
            // crystalButton_saveSwitch
            // 
            this.crystalButton_saveSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_saveSwitch.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveSwitch.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveSwitch.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveSwitch.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveSwitch.ButtonCornorRadius = 5;
            this.crystalButton_saveSwitch.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveSwitch.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveSwitch.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveSwitch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveSwitch.IsButtonFoucs = false;
            this.crystalButton_saveSwitch.Location = new System.Drawing.Point(510, 102);
            this.crystalButton_saveSwitch.Name = "crystalButton_saveSwitch";
            this.crystalButton_saveSwitch.Size = new System.Drawing.Size(117, 30);
            this.crystalButton_saveSwitch.TabIndex = 7;
            this.crystalButton_saveSwitch.Text = "固化";
            this.crystalButton_saveSwitch.Transparency = 50;
            this.crystalButton_saveSwitch.UseVisualStyleBackColor = false;
            this.crystalButton_saveSwitch.Click += new System.EventHandler(this.crystalButton_saveSwitch_Click);
            // 
            // crystalButton_flashCheck
            // 
            this.crystalButton_flashCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_flashCheck.AutoEllipsis = true;
            this.crystalButton_flashCheck.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_flashCheck.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_flashCheck.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_flashCheck.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_flashCheck.ButtonCornorRadius = 5;
            this.crystalButton_flashCheck.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_flashCheck.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_flashCheck.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_flashCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_flashCheck.IsButtonFoucs = false;
            this.crystalButton_flashCheck.Location = new System.Drawing.Point(211, 9);
            this.crystalButton_flashCheck.Name = "crystalButton_flashCheck";
            this.crystalButton_flashCheck.Size = new System.Drawing.Size(119, 30);
            this.crystalButton_flashCheck.TabIndex = 5;
            this.crystalButton_flashCheck.Text = "Flash 校验";
            this.crystalButton_flashCheck.Transparency = 50;
            this.crystalButton_flashCheck.UseVisualStyleBackColor = false;
            this.crystalButton_flashCheck.Click += new System.EventHandler(this.crystalButton_flashCheck_Click);
            // 
            // label_AutoCorrectUpload
            // 
            this.label_AutoCorrectUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_AutoCorrectUpload.AutoEllipsis = true;
            this.label_AutoCorrectUpload.Location = new System.Drawing.Point(14, 102);
            this.label_AutoCorrectUpload.Name = "label_AutoCorrectUpload";
            this.label_AutoCorrectUpload.Size = new System.Drawing.Size(140, 20);
            this.label_AutoCorrectUpload.TabIndex = 72;
            this.label_AutoCorrectUpload.Text = "自动回读灯板校正系数：";
            this.label_AutoCorrectUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_AutoHotCorrectUpload
            // 
            this.checkBox_AutoHotCorrectUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_AutoHotCorrectUpload.AutoEllipsis = true;
            this.checkBox_AutoHotCorrectUpload.Location = new System.Drawing.Point(222, 103);
            this.checkBox_AutoHotCorrectUpload.Name = "checkBox_AutoHotCorrectUpload";
            this.checkBox_AutoHotCorrectUpload.Size = new System.Drawing.Size(65, 20);
            this.checkBox_AutoHotCorrectUpload.TabIndex = 73;
            this.checkBox_AutoHotCorrectUpload.Text = "热插拔";
            this.checkBox_AutoHotCorrectUpload.UseVisualStyleBackColor = true;
            this.checkBox_AutoHotCorrectUpload.CheckedChanged += new System.EventHandler(this.checkBox_AutoHotCorrectUpload_CheckedChanged);
            // 
            // UC_LightPlankFlash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabControl_ModeSelect);
            this.Name = "UC_LightPlankFlash";
            this.Size = new System.Drawing.Size(820, 667);
            this.Load += new System.EventHandler(this.Form_LightPlankFlash_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_LightPlankFlash_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UC_OneCombineScreen_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UC_OneCombineScreen_KeyUp);
            this.tabControl_ModeSelect.ResumeLayout(false);
            this.tabPage_address.ResumeLayout(false);
            this.tabPage_address.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBaseEx_ScanBoard)).EndInit();
            this.tabPage_topology.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Delegate Methods

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.FlashCheck.cs holds fuller
        private delegate void ShowFlashCheckResDele(System.Collections.Generic.List<SyveTra.GigabitSystem.Common.ErrorFlashCoefScannerInfo> erroScanInfo);
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
#endif
        #endregion

        private Nova.Control.CrystalButton button_CoefficientReloadFromIIcFlash;
        private Nova.Control.CrystalButton button_CoefficientStore2SpiFlash;
        private Nova.Control.CrystalButton button_CoefficientStore2IIcFlash;
        private Nova.Control.CrystalButton Button_CoefficientReloadFromSpiFlash;
        private System.Windows.Forms.TabControl tabControl_ModeSelect;
        private System.Windows.Forms.TabPage tabPage_address;
        private Nova.Control.DataGridViewBaseEx dataGridViewBaseEx_ScanBoard;
        private System.Windows.Forms.Label label_IndexFrom1;
        private System.Windows.Forms.Label label_Notice3;
        private System.Windows.Forms.Label label_Notice2;
        private System.Windows.Forms.Label label_Notice1;
        private System.Windows.Forms.TabPage tabPage_topology;
        private UC_ScreenAreaAcquirer uC_ScreenAreaAcquirer_scanBDSelect;
        private System.Windows.Forms.Panel panel2;
        private Nova.Control.CrystalButton crystalButton_flashCheck;
        private System.Windows.Forms.CheckBox checkBox_AutoCorrectUploadNew;
        private Nova.Control.CrystalButton crystalButton_saveSwitch;
        private Nova.Control.CrystalButton crystalButton_restart;
        private Nova.Control.ComboBoxWithTooltip comboBox_CoefType;
        private System.Windows.Forms.Label label_CoefType;
        private System.Windows.Forms.Label label_SPI;
        private Nova.Control.ComboBoxWithTooltip comboBox_SPI;
        private Nova.Control.CrystalButton crystalButton_CheckCoef;
        private System.Windows.Forms.Label label_AutoCorrectUpload;
        private System.Windows.Forms.CheckBox checkBox_AutoHotCorrectUpload;
    }
}
