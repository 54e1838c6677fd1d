namespace SyveTra.GigabitSystem.UI
{
    partial class UC_LightPlankFlash
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.Designer.cs holds fuller
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.Designer.cs holds fuller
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
            this.uC_ScreenAreaAcquirer_scanBDSelect = new SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBox_SPI = new Nova.Control.ComboBoxWithTooltip();
            this.label_SPI = new System.Windows.Forms.Label();
            this.comboBox_CoefType = new Nova.Control.ComboBoxWithTooltip();
            this.label_CoefType = new System.Windows.Forms.Label();
            this.crystalButton_restart = new Nova.Control.CrystalButton();
            this.checkBox_AutoCorrectUpload = new System.Windows.Forms.CheckBox();
            this.crystalButton_saveSwitch = new Nova.Control.CrystalButton();
            this.crystalButton_flashCheck = new Nova.Control.CrystalButton();
            this.tabControl_ModeSelect.SuspendLayout();
            this.tabPage_address.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBaseEx_ScanBoard)).BeginInit();
            this.tabPage_topology.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_CoefficientReloadFromIIcFlash
            // 
            this.button_CoefficientReloadFromIIcFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.button_CoefficientReloadFromIIcFlash.Location = new System.Drawing.Point(492, 16);
            this.button_CoefficientReloadFromIIcFlash.Name = "button_CoefficientReloadFromIIcFlash";
            this.button_CoefficientReloadFromIIcFlash.Size = new System.Drawing.Size(158, 30);
            this.button_CoefficientReloadFromIIcFlash.TabIndex = 2;
            this.button_CoefficientReloadFromIIcFlash.Text = "查看灯板校正系数";
            this.button_CoefficientReloadFromIIcFlash.Transparency = 50;
            this.button_CoefficientReloadFromIIcFlash.UseVisualStyleBackColor = false;
            this.button_CoefficientReloadFromIIcFlash.Click += new System.EventHandler(this.button_CoefficientReloadFromIIcFlash_Click);
            // 
            // button_CoefficientStore2SpiFlash
            // 
            this.button_CoefficientStore2SpiFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.button_CoefficientStore2SpiFlash.Location = new System.Drawing.Point(658, 16);
            this.button_CoefficientStore2SpiFlash.Name = "button_CoefficientStore2SpiFlash";
            this.button_CoefficientStore2SpiFlash.Size = new System.Drawing.Size(158, 30);
            this.button_CoefficientStore2SpiFlash.TabIndex = 3;
            this.button_CoefficientStore2SpiFlash.Text = "保存较正系数到接收卡";
            this.button_CoefficientStore2SpiFlash.Transparency = 50;
            this.button_CoefficientStore2SpiFlash.UseVisualStyleBackColor = false;
            this.button_CoefficientStore2SpiFlash.Click += new System.EventHandler(this.button_CoefficientStore2SpiFlash_Click);
            // 
            // button_CoefficientStore2IIcFlash
            // 
            this.button_CoefficientStore2IIcFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.button_CoefficientStore2IIcFlash.Location = new System.Drawing.Point(163, 16);
            this.button_CoefficientStore2IIcFlash.Name = "button_CoefficientStore2IIcFlash";
            this.button_CoefficientStore2IIcFlash.Size = new System.Drawing.Size(158, 30);
            this.button_CoefficientStore2IIcFlash.TabIndex = 4;
            this.button_CoefficientStore2IIcFlash.Text = "保存校正系数到灯板";
            this.button_CoefficientStore2IIcFlash.Transparency = 50;
            this.button_CoefficientStore2IIcFlash.UseVisualStyleBackColor = false;
            this.button_CoefficientStore2IIcFlash.Visible = false;
            this.button_CoefficientStore2IIcFlash.Click += new System.EventHandler(this.button_CoefficientStore2IIcFlash_Click);
            // 
            // Button_CoefficientReloadFromSpiFlash
            // 
            this.Button_CoefficientReloadFromSpiFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Button_CoefficientReloadFromSpiFlash.Location = new System.Drawing.Point(327, 16);
            this.Button_CoefficientReloadFromSpiFlash.Name = "Button_CoefficientReloadFromSpiFlash";
            this.Button_CoefficientReloadFromSpiFlash.Size = new System.Drawing.Size(158, 30);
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
            this.tabControl_ModeSelect.Size = new System.Drawing.Size(820, 520);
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
            this.tabPage_address.Size = new System.Drawing.Size(812, 494);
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
            this.dataGridViewBaseEx_ScanBoard.Size = new System.Drawing.Size(806, 339);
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
            this.label_IndexFrom1.Location = new System.Drawing.Point(10, 356);
            this.label_IndexFrom1.Name = "label_IndexFrom1";
            this.label_IndexFrom1.Size = new System.Drawing.Size(316, 12);
            this.label_IndexFrom1.TabIndex = 15;
            this.label_IndexFrom1.Text = "所有序号均从1开始,*表示全部(Flash检验不支持*)。";
            // 
            // label_Notice3
            // 
            this.label_Notice3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Notice3.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice3.Location = new System.Drawing.Point(10, 454);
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
            this.label_Notice2.Location = new System.Drawing.Point(10, 416);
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
            this.label_Notice1.Location = new System.Drawing.Point(10, 376);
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
            this.tabPage_topology.Size = new System.Drawing.Size(812, 494);
            this.tabPage_topology.TabIndex = 2;
            this.tabPage_topology.Text = "按拓扑图发送";
            this.tabPage_topology.UseVisualStyleBackColor = true;
            // 
            // uC_ScreenAreaAcquirer_scanBDSelect
            // 
            this.uC_ScreenAreaAcquirer_scanBDSelect.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = 0;
            this.uC_ScreenAreaAcquirer_scanBDSelect.CurSelectType = SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer.AreaSelectType.FullScreenSelect;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ScreenAreaAcquirer_scanBDSelect.HWCardType = SyveTra.GigabitSystem.Common.NSCardType.BROADCAST_CARDTYPE;
            this.uC_ScreenAreaAcquirer_scanBDSelect.IsCtrlUse = true;
            this.uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = null;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Location = new System.Drawing.Point(0, 0);
            this.uC_ScreenAreaAcquirer_scanBDSelect.Name = "uC_ScreenAreaAcquirer_scanBDSelect";
            this.uC_ScreenAreaAcquirer_scanBDSelect.PhysicalDisplayInfoList = null;
            this.uC_ScreenAreaAcquirer_scanBDSelect.ScreenOperationMode = ((SyveTra.CorrectionProtocol.ScreenOperationMode)(255));
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectByPixelsEnable = true;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelHeight = 10;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartX = 0;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelStartY = 0;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedPixelWidth = 10;
            this.uC_ScreenAreaAcquirer_scanBDSelect.SelectedType = null;
            this.uC_ScreenAreaAcquirer_scanBDSelect.Size = new System.Drawing.Size(812, 494);
            this.uC_ScreenAreaAcquirer_scanBDSelect.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.comboBox_SPI);
            this.panel2.Controls.Add(this.label_SPI);
            this.panel2.Controls.Add(this.comboBox_CoefType);
            this.panel2.Controls.Add(this.label_CoefType);
            this.panel2.Controls.Add(this.crystalButton_restart);
            this.panel2.Controls.Add(this.checkBox_AutoCorrectUpload);
            this.panel2.Controls.Add(this.crystalButton_saveSwitch);
            this.panel2.Controls.Add(this.crystalButton_flashCheck);
            this.panel2.Controls.Add(this.Button_CoefficientReloadFromSpiFlash);
            this.panel2.Controls.Add(this.button_CoefficientReloadFromIIcFlash);
            this.panel2.Controls.Add(this.button_CoefficientStore2SpiFlash);
            this.panel2.Controls.Add(this.button_CoefficientStore2IIcFlash);
            this.panel2.Location = new System.Drawing.Point(0, 523);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(820, 103);
            this.panel2.TabIndex = 1;
            // 
            // comboBox_SPI
            // 
            this.comboBox_SPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_SPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SPI.FormattingEnabled = true;
            this.comboBox_SPI.Location = new System.Drawing.Point(289, 66);
            this.comboBox_SPI.Name = "comboBox_SPI";
            this.comboBox_SPI.Size = new System.Drawing.Size(55, 20);
            this.comboBox_SPI.TabIndex = 70;
            this.comboBox_SPI.SelectedIndexChanged += new System.EventHandler(this.comboBox_SPI_SelectedIndexChanged);
            // 
            // label_SPI
            // 
            this.label_SPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_SPI.AutoEllipsis = true;
            this.label_SPI.Location = new System.Drawing.Point(190, 65);
            this.label_SPI.Name = "label_SPI";
            this.label_SPI.Size = new System.Drawing.Size(93, 20);
            this.label_SPI.TabIndex = 69;
            this.label_SPI.Text = "SPI调速档位：";
            this.label_SPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CoefType
            // 
            this.comboBox_CoefType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_CoefType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoefType.FormattingEnabled = true;
            this.comboBox_CoefType.Location = new System.Drawing.Point(91, 66);
            this.comboBox_CoefType.Name = "comboBox_CoefType";
            this.comboBox_CoefType.Size = new System.Drawing.Size(83, 20);
            this.comboBox_CoefType.TabIndex = 68;
            // 
            // label_CoefType
            // 
            this.label_CoefType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_CoefType.AutoEllipsis = true;
            this.label_CoefType.Location = new System.Drawing.Point(14, 65);
            this.label_CoefType.Name = "label_CoefType";
            this.label_CoefType.Size = new System.Drawing.Size(71, 20);
            this.label_CoefType.TabIndex = 67;
            this.label_CoefType.Text = "系数类型：";
            this.label_CoefType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_restart
            // 
            this.crystalButton_restart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_restart.Location = new System.Drawing.Point(700, 57);
            this.crystalButton_restart.Name = "crystalButton_restart";
            this.crystalButton_restart.Size = new System.Drawing.Size(117, 30);
            this.crystalButton_restart.TabIndex = 9;
            this.crystalButton_restart.Text = "返回";
            this.crystalButton_restart.Transparency = 50;
            this.crystalButton_restart.UseVisualStyleBackColor = false;
            this.crystalButton_restart.Click += new System.EventHandler(this.crystalButton_restart_Click);
            // 
            // checkBox_AutoCorrectUpload
            // 
            this.checkBox_AutoCorrectUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_AutoCorrectUpload.AutoEllipsis = true;
            this.checkBox_AutoCorrectUpload.Location = new System.Drawing.Point(386, 66);
            this.checkBox_AutoCorrectUpload.Name = "checkBox_AutoCorrectUpload";
            this.checkBox_AutoCorrectUpload.Size = new System.Drawing.Size(169, 20);
            this.checkBox_AutoCorrectUpload.TabIndex = 8;
            this.checkBox_AutoCorrectUpload.Text = "自动上传灯板校正系数";
            this.checkBox_AutoCorrectUpload.UseVisualStyleBackColor = true;
            this.checkBox_AutoCorrectUpload.CheckedChanged += new System.EventHandler(this.checkBox_AutoCorrectUpload_CheckedChanged);
            // 
            // crystalButton_saveSwitch
            // 
            this.crystalButton_saveSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_saveSwitch.Location = new System.Drawing.Point(576, 57);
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
            this.crystalButton_flashCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_flashCheck.Location = new System.Drawing.Point(38, 16);
            this.crystalButton_flashCheck.Name = "crystalButton_flashCheck";
            this.crystalButton_flashCheck.Size = new System.Drawing.Size(117, 30);
            this.crystalButton_flashCheck.TabIndex = 5;
            this.crystalButton_flashCheck.Text = "Flash 校验";
            this.crystalButton_flashCheck.Transparency = 50;
            this.crystalButton_flashCheck.UseVisualStyleBackColor = false;
            this.crystalButton_flashCheck.Click += new System.EventHandler(this.crystalButton_flashCheck_Click);
            // 
            // UC_LightPlankFlash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabControl_ModeSelect);
            this.Name = "UC_LightPlankFlash";
            this.Size = new System.Drawing.Size(820, 626);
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
#endif
        #endregion

        #region new declaration

#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.Designer.cs holds fuller
        private Control.CrystalButton button_CoefficientReloadFromIIcFlash, button_CoefficientStore2SpiFlash, button_CoefficientStore2IIcFlash, Button_CoefficientReloadFromSpiFlash;
        private System.Windows.Forms.TabControl tabControl_ModeSelect;
        private System.Windows.Forms.TabPage tabPage_address;
        private Nova.Control.DataGridViewBaseEx dataGridViewBaseEx_ScanBoard;
        private System.Windows.Forms.Label label_IndexFrom1;
        private System.Windows.Forms.Label label_Notice3;
        private System.Windows.Forms.Label label_Notice2;
        private System.Windows.Forms.Label label_Notice1;
        private System.Windows.Forms.TabPage tabPage_topology;
        private UC_ScreenAreaAcquirer uC_ScreenAreaAcquirer_scanBDSelect;
#endif

        #endregion
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.Designer.cs holds fuller
        private System.Windows.Forms.Panel panel2;
        private Control.CrystalButton crystalButton_flashCheck;
        private Control.CrystalButton crystalButton_restart;
#endif
        private System.Windows.Forms.CheckBox checkBox_AutoCorrectUpload;
#if UC_LIGHTPLANKFLASH_COPY // repeats members that UC_LightPlankFlash.Designer.cs holds fuller
        private Control.CrystalButton crystalButton_saveSwitch;
        private Control.ComboBoxWithTooltip comboBox_CoefType;
        private System.Windows.Forms.Label label_CoefType;
        private System.Windows.Forms.Label label_SPI;
        private Control.ComboBoxWithTooltip comboBox_SPI;
#endif
    }
}
