using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Control;
namespace SyveTra.GigabitSystem.UI
{
    partial class FrmIrregularCabinet
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIrregularCabinet));
            this.groupBoxDock = new System.Windows.Forms.GroupBox();
            this.btnDockBottom = new Nova.Control.CrystalButton();
            this.btnDockRight = new Nova.Control.CrystalButton();
            this.btnDockCenterH = new Nova.Control.CrystalButton();
            this.btnDockCenterV = new Nova.Control.CrystalButton();
            this.btnDockTop = new Nova.Control.CrystalButton();
            this.btnDockLeft = new Nova.Control.CrystalButton();
            this.groupBoxSpace = new System.Windows.Forms.GroupBox();
            this.btnClearSpace = new Nova.Control.CrystalButton();
            this.btnSameSpace = new Nova.Control.CrystalButton();
            this.radioButtonH = new System.Windows.Forms.RadioButton();
            this.radioButtonV = new System.Windows.Forms.RadioButton();
            this.groupBox_ModuleInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_OEPro = new System.Windows.Forms.Label();
            this.label_ABCDCodeValue = new System.Windows.Forms.Label();
            this.label_RGBCodeValue = new System.Windows.Forms.Label();
            this.label_ABCDCode = new System.Windows.Forms.Label();
            this.label_TotalPointInTableValue = new System.Windows.Forms.Label();
            this.label_OEProValue = new System.Windows.Forms.Label();
            this.label_DecodeTypeValue = new System.Windows.Forms.Label();
            this.label_TotalPointInTable = new System.Windows.Forms.Label();
            this.label_DataDirectionValue = new System.Windows.Forms.Label();
            this.label_DecodeType = new System.Windows.Forms.Label();
            this.label_DriverChipValue = new System.Windows.Forms.Label();
            this.label_ScanModeValue = new System.Windows.Forms.Label();
            this.label_DataDirection = new System.Windows.Forms.Label();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.label_DriverChip = new System.Windows.Forms.Label();
            this.label_RGBCode = new System.Windows.Forms.Label();
            this.tableLayoutPanel_Layout = new System.Windows.Forms.TableLayoutPanel();
            this.doubleBufferPanel4 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.linkLabel_KeyTip = new System.Windows.Forms.LinkLabel();
            this.crystalButton_Load = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_Save = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.doubleBufferPanel_KeyTipPanel = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.doubleBufferPanel3 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_CabinetInfo = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetDataGroup = new Nova.Control.CrystalButton();
            this.numericUpDown_cabinetDataGroup = new System.Windows.Forms.NumericUpDown();
            this.groupBox_moduleAdd = new System.Windows.Forms.GroupBox();
            this.crystalButton_loadFromFile = new Nova.Control.CrystalButton();
            this.crystalButton_loadFromDB = new Nova.Control.CrystalButton();
            this.groupBox_Delete = new System.Windows.Forms.GroupBox();
            this.crystalButton_deleteAllModules = new Nova.Control.CrystalButton();
            this.crystalButton_deleteSelectedModule = new Nova.Control.CrystalButton();
            this.groupBox_dataGroupOperate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.crystalButton_deleteSelectedDGCon = new Nova.Control.CrystalButton();
            this.popButtonBoard_popButtonShow = new Nova.Control.PopButtonBoard();
            this.crystalButton_deleteAllDGCon = new Nova.Control.CrystalButton();
            this.groupBoxFastOp = new System.Windows.Forms.GroupBox();
            this.btnApplyFast = new Nova.Control.CrystalButton();
            this.groupBoxOpRule = new System.Windows.Forms.GroupBox();
            this.rBtnModuleFirst = new System.Windows.Forms.RadioButton();
            this.rBtnDataGroupFirst = new System.Windows.Forms.RadioButton();
            this.groupBoxOrderRule = new System.Windows.Forms.GroupBox();
            this.rBtnHFirst = new System.Windows.Forms.RadioButton();
            this.rBtnVFirst = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Pump = new System.Windows.Forms.GroupBox();
            this.panel_PumpByCabinet = new System.Windows.Forms.Panel();
            this.label_PumpllineByCabinet = new System.Windows.Forms.Label();
            this.numericUpDown_LineInCabinet = new System.Windows.Forms.NumericUpDown();
            this.panel_PumpByGroup = new System.Windows.Forms.Panel();
            this.label_PumpGroup = new System.Windows.Forms.Label();
            this.numericUpDown_PumpGroup = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PumpLine = new System.Windows.Forms.NumericUpDown();
            this.pictureBox_PumpInfo = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_pumpConnect = new System.Windows.Forms.NumericUpDown();
            this.label_Pumplline = new System.Windows.Forms.Label();
            this.radioButton_AdvancedPump = new System.Windows.Forms.RadioButton();
            this.radioButton_EasyPump = new System.Windows.Forms.RadioButton();
            this.crystalButton_PumpClear = new Nova.Control.CrystalButton();
            this.listBox_PumpInfo = new System.Windows.Forms.ListBox();
            this.crystalButton_DecPumpLine = new Nova.Control.CrystalButton();
            this.crystalButton_AddPumpLine = new Nova.Control.CrystalButton();
            this.irRegularCabinetConstruction_build = new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxCabinetInfo = new System.Windows.Forms.GroupBox();
            this.label_CahinetSizeValue = new System.Windows.Forms.Label();
            this.label_ModuleCnt = new System.Windows.Forms.Label();
            this.label_CabinetSize = new System.Windows.Forms.Label();
            this.label_ModuleCntValue = new System.Windows.Forms.Label();
            this.groupBoxScalingRate = new System.Windows.Forms.GroupBox();
            this.button_Sub = new System.Windows.Forms.Button();
            this.button_Add = new System.Windows.Forms.Button();
            this.toolTip_ShowOperate = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxDock.SuspendLayout();
            this.groupBoxSpace.SuspendLayout();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel_Layout.SuspendLayout();
            this.doubleBufferPanel4.SuspendLayout();
            this.doubleBufferPanel_KeyTipPanel.SuspendLayout();
            this.doubleBufferPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox_CabinetInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabinetDataGroup)).BeginInit();
            this.groupBox_moduleAdd.SuspendLayout();
            this.groupBox_Delete.SuspendLayout();
            this.groupBox_dataGroupOperate.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBoxFastOp.SuspendLayout();
            this.groupBoxOpRule.SuspendLayout();
            this.groupBoxOrderRule.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox_Pump.SuspendLayout();
            this.panel_PumpByCabinet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineInCabinet)).BeginInit();
            this.panel_PumpByGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PumpGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PumpLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PumpInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pumpConnect)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBoxCabinetInfo.SuspendLayout();
            this.groupBoxScalingRate.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxDock
            //
            this.groupBoxDock.Controls.Add(this.btnDockBottom);
            this.groupBoxDock.Controls.Add(this.btnDockRight);
            this.groupBoxDock.Controls.Add(this.btnDockCenterH);
            this.groupBoxDock.Controls.Add(this.btnDockCenterV);
            this.groupBoxDock.Controls.Add(this.btnDockTop);
            this.groupBoxDock.Controls.Add(this.btnDockLeft);
            this.groupBoxDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxDock.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDock.Name = "groupBoxDock";
            this.groupBoxDock.Size = new System.Drawing.Size(215, 74);
            this.groupBoxDock.TabIndex = 90;
            this.groupBoxDock.TabStop = false;
            this.groupBoxDock.Text = "灯板对齐";
            //
            // btnDockBottom
            //
            this.btnDockBottom.AutoEllipsis = true;
            this.btnDockBottom.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDockBottom.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnDockBottom.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnDockBottom.ButtonClickColor = System.Drawing.Color.Green;
            this.btnDockBottom.ButtonCornorRadius = 5;
            this.btnDockBottom.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnDockBottom.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnDockBottom.ForeColor = System.Drawing.Color.Black;
            this.btnDockBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDockBottom.IsButtonFoucs = false;
            this.btnDockBottom.Location = new System.Drawing.Point(143, 45);
            this.btnDockBottom.Name = "btnDockBottom";
            this.btnDockBottom.Size = new System.Drawing.Size(60, 27);
            this.btnDockBottom.TabIndex = 6;
            this.btnDockBottom.Text = "底端对齐";
            this.btnDockBottom.Transparency = 50;
            this.btnDockBottom.UseVisualStyleBackColor = false;
            this.btnDockBottom.Click += new System.EventHandler(this.btnDockBottom_Click);
            //
            // btnDockRight
            //
            this.btnDockRight.AutoEllipsis = true;
            this.btnDockRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDockRight.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnDockRight.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnDockRight.ButtonClickColor = System.Drawing.Color.Green;
            this.btnDockRight.ButtonCornorRadius = 5;
            this.btnDockRight.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnDockRight.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnDockRight.ForeColor = System.Drawing.Color.Black;
            this.btnDockRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDockRight.IsButtonFoucs = false;
            this.btnDockRight.Location = new System.Drawing.Point(143, 14);
            this.btnDockRight.Name = "btnDockRight";
            this.btnDockRight.Size = new System.Drawing.Size(60, 27);
            this.btnDockRight.TabIndex = 7;
            this.btnDockRight.Text = "右对齐";
            this.btnDockRight.Transparency = 50;
            this.btnDockRight.UseVisualStyleBackColor = false;
            this.btnDockRight.Click += new System.EventHandler(this.btnDockRight_Click);
            //
            // btnDockCenterH
            //
            this.btnDockCenterH.AutoEllipsis = true;
            this.btnDockCenterH.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDockCenterH.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnDockCenterH.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnDockCenterH.ButtonClickColor = System.Drawing.Color.Green;
            this.btnDockCenterH.ButtonCornorRadius = 5;
            this.btnDockCenterH.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnDockCenterH.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnDockCenterH.ForeColor = System.Drawing.Color.Black;
            this.btnDockCenterH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDockCenterH.IsButtonFoucs = false;
            this.btnDockCenterH.Location = new System.Drawing.Point(76, 45);
            this.btnDockCenterH.Name = "btnDockCenterH";
            this.btnDockCenterH.Size = new System.Drawing.Size(60, 27);
            this.btnDockCenterH.TabIndex = 6;
            this.btnDockCenterH.Text = "中间对齐";
            this.btnDockCenterH.Transparency = 50;
            this.btnDockCenterH.UseVisualStyleBackColor = false;
            this.btnDockCenterH.Click += new System.EventHandler(this.btnDockCenterH_Click);
            //
            // btnDockCenterV
            //
            this.btnDockCenterV.AutoEllipsis = true;
            this.btnDockCenterV.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDockCenterV.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnDockCenterV.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnDockCenterV.ButtonClickColor = System.Drawing.Color.Green;
            this.btnDockCenterV.ButtonCornorRadius = 5;
            this.btnDockCenterV.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnDockCenterV.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnDockCenterV.ForeColor = System.Drawing.Color.Black;
            this.btnDockCenterV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDockCenterV.IsButtonFoucs = false;
            this.btnDockCenterV.Location = new System.Drawing.Point(77, 14);
            this.btnDockCenterV.Name = "btnDockCenterV";
            this.btnDockCenterV.Size = new System.Drawing.Size(60, 27);
            this.btnDockCenterV.TabIndex = 7;
            this.btnDockCenterV.Text = "居中对齐";
            this.btnDockCenterV.Transparency = 50;
            this.btnDockCenterV.UseVisualStyleBackColor = false;
            this.btnDockCenterV.Click += new System.EventHandler(this.btnDockCenterV_Click);
            //
            // btnDockTop
            //
            this.btnDockTop.AutoEllipsis = true;
            this.btnDockTop.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDockTop.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnDockTop.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnDockTop.ButtonClickColor = System.Drawing.Color.Green;
            this.btnDockTop.ButtonCornorRadius = 5;
            this.btnDockTop.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnDockTop.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnDockTop.ForeColor = System.Drawing.Color.Black;
            this.btnDockTop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDockTop.IsButtonFoucs = false;
            this.btnDockTop.Location = new System.Drawing.Point(11, 45);
            this.btnDockTop.Name = "btnDockTop";
            this.btnDockTop.Size = new System.Drawing.Size(60, 27);
            this.btnDockTop.TabIndex = 6;
            this.btnDockTop.Text = "顶端对齐";
            this.btnDockTop.Transparency = 50;
            this.btnDockTop.UseVisualStyleBackColor = false;
            this.btnDockTop.Click += new System.EventHandler(this.btnDockTop_Click);
            //
            // btnDockLeft
            //
            this.btnDockLeft.AutoEllipsis = true;
            this.btnDockLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDockLeft.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnDockLeft.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnDockLeft.ButtonClickColor = System.Drawing.Color.Green;
            this.btnDockLeft.ButtonCornorRadius = 5;
            this.btnDockLeft.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnDockLeft.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnDockLeft.ForeColor = System.Drawing.Color.Black;
            this.btnDockLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDockLeft.IsButtonFoucs = false;
            this.btnDockLeft.Location = new System.Drawing.Point(11, 14);
            this.btnDockLeft.Name = "btnDockLeft";
            this.btnDockLeft.Size = new System.Drawing.Size(60, 27);
            this.btnDockLeft.TabIndex = 7;
            this.btnDockLeft.Text = "左对齐";
            this.btnDockLeft.Transparency = 50;
            this.btnDockLeft.UseVisualStyleBackColor = false;
            this.btnDockLeft.Click += new System.EventHandler(this.btnDockLeft_Click);
            //
            // groupBoxSpace
            //
            this.groupBoxSpace.Controls.Add(this.btnClearSpace);
            this.groupBoxSpace.Controls.Add(this.btnSameSpace);
            this.groupBoxSpace.Controls.Add(this.radioButtonH);
            this.groupBoxSpace.Controls.Add(this.radioButtonV);
            this.groupBoxSpace.Location = new System.Drawing.Point(221, 0);
            this.groupBoxSpace.Name = "groupBoxSpace";
            this.groupBoxSpace.Size = new System.Drawing.Size(227, 74);
            this.groupBoxSpace.TabIndex = 90;
            this.groupBoxSpace.TabStop = false;
            this.groupBoxSpace.Text = "灯板间隔";
            //
            // btnClearSpace
            //
            this.btnClearSpace.AutoEllipsis = true;
            this.btnClearSpace.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnClearSpace.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnClearSpace.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnClearSpace.ButtonClickColor = System.Drawing.Color.Green;
            this.btnClearSpace.ButtonCornorRadius = 5;
            this.btnClearSpace.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnClearSpace.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnClearSpace.ForeColor = System.Drawing.Color.Black;
            this.btnClearSpace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearSpace.IsButtonFoucs = false;
            this.btnClearSpace.Location = new System.Drawing.Point(121, 42);
            this.btnClearSpace.Name = "btnClearSpace";
            this.btnClearSpace.Size = new System.Drawing.Size(80, 27);
            this.btnClearSpace.TabIndex = 5;
            this.btnClearSpace.Text = "清除间隔";
            this.btnClearSpace.Transparency = 50;
            this.btnClearSpace.UseVisualStyleBackColor = false;
            this.btnClearSpace.Click += new System.EventHandler(this.btnClearSpace_Click);
            //
            // btnSameSpace
            //
            this.btnSameSpace.AutoEllipsis = true;
            this.btnSameSpace.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSameSpace.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnSameSpace.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnSameSpace.ButtonClickColor = System.Drawing.Color.Green;
            this.btnSameSpace.ButtonCornorRadius = 5;
            this.btnSameSpace.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnSameSpace.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnSameSpace.ForeColor = System.Drawing.Color.Black;
            this.btnSameSpace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSameSpace.IsButtonFoucs = false;
            this.btnSameSpace.Location = new System.Drawing.Point(11, 42);
            this.btnSameSpace.Name = "btnSameSpace";
            this.btnSameSpace.Size = new System.Drawing.Size(80, 27);
            this.btnSameSpace.TabIndex = 5;
            this.btnSameSpace.Text = "相同间隔";
            this.btnSameSpace.Transparency = 50;
            this.btnSameSpace.UseVisualStyleBackColor = false;
            this.btnSameSpace.Click += new System.EventHandler(this.btnSameSpace_Click);
            //
            // radioButtonH
            //
            this.radioButtonH.AutoEllipsis = true;
            this.radioButtonH.Checked = true;
            this.radioButtonH.Location = new System.Drawing.Point(34, 20);
            this.radioButtonH.Name = "radioButtonH";
            this.radioButtonH.Size = new System.Drawing.Size(80, 16);
            this.radioButtonH.TabIndex = 0;
            this.radioButtonH.TabStop = true;
            this.radioButtonH.Text = "垂直";
            this.radioButtonH.UseVisualStyleBackColor = true;
            //
            // radioButtonV
            //
            this.radioButtonV.AutoEllipsis = true;
            this.radioButtonV.Location = new System.Drawing.Point(121, 20);
            this.radioButtonV.Name = "radioButtonV";
            this.radioButtonV.Size = new System.Drawing.Size(80, 16);
            this.radioButtonV.TabIndex = 0;
            this.radioButtonV.Text = "水平";
            this.radioButtonV.UseVisualStyleBackColor = true;
            //
            // groupBox_ModuleInfo
            //
            this.groupBox_ModuleInfo.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_ModuleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ModuleInfo.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(758, 98);
            this.groupBox_ModuleInfo.TabIndex = 8;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "灯板信息";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Controls.Add(this.label_OEPro, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_ABCDCodeValue, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_RGBCodeValue, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_ABCDCode, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_TotalPointInTableValue, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_OEProValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_DecodeTypeValue, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_TotalPointInTable, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_DataDirectionValue, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_DecodeType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_DriverChipValue, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_ScanModeValue, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_DataDirection, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_ScanMode, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_DriverChip, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_RGBCode, 4, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(752, 78);
            this.tableLayoutPanel1.TabIndex = 16;
            //
            // label_OEPro
            //
            this.label_OEPro.AutoEllipsis = true;
            this.label_OEPro.Location = new System.Drawing.Point(62, 0);
            this.label_OEPro.Name = "label_OEPro";
            this.label_OEPro.Size = new System.Drawing.Size(47, 20);
            this.label_OEPro.TabIndex = 3;
            this.label_OEPro.Text = "OE极性:";
            //
            // label_ABCDCodeValue
            //
            this.label_ABCDCodeValue.Location = new System.Drawing.Point(469, 60);
            this.label_ABCDCodeValue.Name = "label_ABCDCodeValue";
            this.label_ABCDCodeValue.Size = new System.Drawing.Size(88, 20);
            this.label_ABCDCodeValue.TabIndex = 14;
            this.label_ABCDCodeValue.Text = "1";
            //
            // label_RGBCodeValue
            //
            this.label_RGBCodeValue.Location = new System.Drawing.Point(469, 20);
            this.label_RGBCodeValue.Name = "label_RGBCodeValue";
            this.label_RGBCodeValue.Size = new System.Drawing.Size(86, 19);
            this.label_RGBCodeValue.TabIndex = 15;
            this.label_RGBCodeValue.Text = "1";
            this.label_RGBCodeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_ABCDCode
            //
            this.label_ABCDCode.AutoEllipsis = true;
            this.label_ABCDCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ABCDCode.Location = new System.Drawing.Point(326, 60);
            this.label_ABCDCode.Name = "label_ABCDCode";
            this.label_ABCDCode.Size = new System.Drawing.Size(137, 20);
            this.label_ABCDCode.TabIndex = 6;
            this.label_ABCDCode.Text = "扫描线参数排列:";
            //
            // label_TotalPointInTableValue
            //
            this.label_TotalPointInTableValue.Location = new System.Drawing.Point(469, 40);
            this.label_TotalPointInTableValue.Name = "label_TotalPointInTableValue";
            this.label_TotalPointInTableValue.Size = new System.Drawing.Size(86, 20);
            this.label_TotalPointInTableValue.TabIndex = 13;
            this.label_TotalPointInTableValue.Text = "1";
            this.label_TotalPointInTableValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_OEProValue
            //
            this.label_OEProValue.Location = new System.Drawing.Point(188, 0);
            this.label_OEProValue.Name = "label_OEProValue";
            this.label_OEProValue.Size = new System.Drawing.Size(82, 19);
            this.label_OEProValue.TabIndex = 11;
            this.label_OEProValue.Text = "1";
            this.label_OEProValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_DecodeTypeValue
            //
            this.label_DecodeTypeValue.Location = new System.Drawing.Point(188, 20);
            this.label_DecodeTypeValue.Name = "label_DecodeTypeValue";
            this.label_DecodeTypeValue.Size = new System.Drawing.Size(82, 19);
            this.label_DecodeTypeValue.TabIndex = 8;
            this.label_DecodeTypeValue.Text = "1";
            this.label_DecodeTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_TotalPointInTable
            //
            this.label_TotalPointInTable.AutoEllipsis = true;
            this.label_TotalPointInTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_TotalPointInTable.Location = new System.Drawing.Point(326, 40);
            this.label_TotalPointInTable.Name = "label_TotalPointInTable";
            this.label_TotalPointInTable.Size = new System.Drawing.Size(137, 20);
            this.label_TotalPointInTable.TabIndex = 5;
            this.label_TotalPointInTable.Text = "灯板走线表总点数:";
            this.label_TotalPointInTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_DataDirectionValue
            //
            this.label_DataDirectionValue.Location = new System.Drawing.Point(188, 40);
            this.label_DataDirectionValue.Name = "label_DataDirectionValue";
            this.label_DataDirectionValue.Size = new System.Drawing.Size(82, 20);
            this.label_DataDirectionValue.TabIndex = 9;
            this.label_DataDirectionValue.Text = "1";
            this.label_DataDirectionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_DecodeType
            //
            this.label_DecodeType.AutoEllipsis = true;
            this.label_DecodeType.Location = new System.Drawing.Point(62, 20);
            this.label_DecodeType.Name = "label_DecodeType";
            this.label_DecodeType.Size = new System.Drawing.Size(59, 20);
            this.label_DecodeType.TabIndex = 0;
            this.label_DecodeType.Text = "编码方式:";
            //
            // label_DriverChipValue
            //
            this.label_DriverChipValue.Location = new System.Drawing.Point(469, 0);
            this.label_DriverChipValue.Name = "label_DriverChipValue";
            this.label_DriverChipValue.Size = new System.Drawing.Size(86, 19);
            this.label_DriverChipValue.TabIndex = 12;
            this.label_DriverChipValue.Text = "1";
            this.label_DriverChipValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_ScanModeValue
            //
            this.label_ScanModeValue.Location = new System.Drawing.Point(188, 60);
            this.label_ScanModeValue.Name = "label_ScanModeValue";
            this.label_ScanModeValue.Size = new System.Drawing.Size(82, 20);
            this.label_ScanModeValue.TabIndex = 10;
            this.label_ScanModeValue.Text = "1";
            this.label_ScanModeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_DataDirection
            //
            this.label_DataDirection.AutoEllipsis = true;
            this.label_DataDirection.Location = new System.Drawing.Point(62, 40);
            this.label_DataDirection.Name = "label_DataDirection";
            this.label_DataDirection.Size = new System.Drawing.Size(59, 20);
            this.label_DataDirection.TabIndex = 1;
            this.label_DataDirection.Text = "数据方向:";
            //
            // label_ScanMode
            //
            this.label_ScanMode.AutoEllipsis = true;
            this.label_ScanMode.Location = new System.Drawing.Point(62, 60);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(59, 20);
            this.label_ScanMode.TabIndex = 2;
            this.label_ScanMode.Text = "扫描方式:";
            //
            // label_DriverChip
            //
            this.label_DriverChip.AutoEllipsis = true;
            this.label_DriverChip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DriverChip.Location = new System.Drawing.Point(326, 0);
            this.label_DriverChip.Name = "label_DriverChip";
            this.label_DriverChip.Size = new System.Drawing.Size(137, 20);
            this.label_DriverChip.TabIndex = 4;
            this.label_DriverChip.Text = "驱动芯片:";
            //
            // label_RGBCode
            //
            this.label_RGBCode.AutoEllipsis = true;
            this.label_RGBCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_RGBCode.Location = new System.Drawing.Point(326, 20);
            this.label_RGBCode.Name = "label_RGBCode";
            this.label_RGBCode.Size = new System.Drawing.Size(137, 20);
            this.label_RGBCode.TabIndex = 7;
            this.label_RGBCode.Text = "四色参数:";
            this.label_RGBCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tableLayoutPanel_Layout
            //
            this.tableLayoutPanel_Layout.BackColor = System.Drawing.Color.AliceBlue;
            this.tableLayoutPanel_Layout.ColumnCount = 2;
            this.tableLayoutPanel_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 244F));
            this.tableLayoutPanel_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Layout.Controls.Add(this.doubleBufferPanel4, 1, 4);
            this.tableLayoutPanel_Layout.Controls.Add(this.doubleBufferPanel_KeyTipPanel, 1, 3);
            this.tableLayoutPanel_Layout.Controls.Add(this.doubleBufferPanel3, 0, 1);
            this.tableLayoutPanel_Layout.Controls.Add(this.irRegularCabinetConstruction_build, 1, 2);
            this.tableLayoutPanel_Layout.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel_Layout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Layout.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Layout.Name = "tableLayoutPanel_Layout";
            this.tableLayoutPanel_Layout.RowCount = 5;
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel_Layout.Size = new System.Drawing.Size(1008, 709);
            this.tableLayoutPanel_Layout.TabIndex = 0;
            //
            // doubleBufferPanel4
            //
            this.doubleBufferPanel4.Controls.Add(this.linkLabel_KeyTip);
            this.doubleBufferPanel4.Controls.Add(this.crystalButton_Load);
            this.doubleBufferPanel4.Controls.Add(this.crystalButton_Cancel);
            this.doubleBufferPanel4.Controls.Add(this.crystalButton_Save);
            this.doubleBufferPanel4.Controls.Add(this.crystalButton_OK);
            this.doubleBufferPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel4.Location = new System.Drawing.Point(247, 665);
            this.doubleBufferPanel4.Name = "doubleBufferPanel4";
            this.doubleBufferPanel4.Size = new System.Drawing.Size(758, 38);
            this.doubleBufferPanel4.TabIndex = 81;
            //
            // linkLabel_KeyTip
            //
            this.linkLabel_KeyTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkLabel_KeyTip.AutoSize = true;
            this.linkLabel_KeyTip.Location = new System.Drawing.Point(9, 11);
            this.linkLabel_KeyTip.Name = "linkLabel_KeyTip";
            this.linkLabel_KeyTip.Padding = new System.Windows.Forms.Padding(5);
            this.linkLabel_KeyTip.Size = new System.Drawing.Size(75, 22);
            this.linkLabel_KeyTip.TabIndex = 15;
            this.linkLabel_KeyTip.TabStop = true;
            this.linkLabel_KeyTip.Text = "快捷键提示";
            this.linkLabel_KeyTip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_KeyTip_LinkClicked);
            this.linkLabel_KeyTip.MouseHover += new System.EventHandler(this.linkLabel_KeyTip_MouseHover);
            //
            // crystalButton_Load
            //
            this.crystalButton_Load.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Load.AutoEllipsis = true;
            this.crystalButton_Load.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Load.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Load.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Load.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Load.ButtonCornorRadius = 5;
            this.crystalButton_Load.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Load.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Load.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Load.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Load.IsButtonFoucs = false;
            this.crystalButton_Load.Location = new System.Drawing.Point(293, 3);
            this.crystalButton_Load.Name = "crystalButton_Load";
            this.crystalButton_Load.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_Load.TabIndex = 10;
            this.crystalButton_Load.Text = "载入";
            this.crystalButton_Load.Transparency = 50;
            this.crystalButton_Load.UseVisualStyleBackColor = false;
            this.crystalButton_Load.Click += new System.EventHandler(this.crystalButton_Load_Click);
            //
            // crystalButton_Cancel
            //
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(647, 3);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_Cancel.TabIndex = 13;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            //
            // crystalButton_Save
            //
            this.crystalButton_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Save.AutoEllipsis = true;
            this.crystalButton_Save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Save.ButtonCornorRadius = 5;
            this.crystalButton_Save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Save.IsButtonFoucs = false;
            this.crystalButton_Save.Location = new System.Drawing.Point(411, 3);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_Save.TabIndex = 11;
            this.crystalButton_Save.Text = "保存";
            this.crystalButton_Save.Transparency = 50;
            this.crystalButton_Save.UseVisualStyleBackColor = false;
            this.crystalButton_Save.Click += new System.EventHandler(this.crystalButton_Save_Click);
            //
            // crystalButton_OK
            //
            this.crystalButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_OK.AutoEllipsis = true;
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OK.ButtonCornorRadius = 5;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(529, 3);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_OK.TabIndex = 12;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            //
            // doubleBufferPanel_KeyTipPanel
            //
            this.doubleBufferPanel_KeyTipPanel.Controls.Add(this.groupBox_ModuleInfo);
            this.doubleBufferPanel_KeyTipPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel_KeyTipPanel.Location = new System.Drawing.Point(247, 561);
            this.doubleBufferPanel_KeyTipPanel.Name = "doubleBufferPanel_KeyTipPanel";
            this.doubleBufferPanel_KeyTipPanel.Size = new System.Drawing.Size(758, 98);
            this.doubleBufferPanel_KeyTipPanel.TabIndex = 85;
            //
            // doubleBufferPanel3
            //
            this.doubleBufferPanel3.Controls.Add(this.tableLayoutPanel2);
            this.doubleBufferPanel3.Controls.Add(this.tableLayoutPanel4);
            this.doubleBufferPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel3.Location = new System.Drawing.Point(3, 6);
            this.doubleBufferPanel3.Name = "doubleBufferPanel3";
            this.tableLayoutPanel_Layout.SetRowSpan(this.doubleBufferPanel3, 5);
            this.doubleBufferPanel3.Size = new System.Drawing.Size(238, 700);
            this.doubleBufferPanel3.TabIndex = 80;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox_CabinetInfo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_moduleAdd, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_Delete, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_dataGroupOperate, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(238, 474);
            this.tableLayoutPanel2.TabIndex = 4;
            //
            // groupBox_CabinetInfo
            //
            this.groupBox_CabinetInfo.Controls.Add(this.crystalButton_SetDataGroup);
            this.groupBox_CabinetInfo.Controls.Add(this.numericUpDown_cabinetDataGroup);
            this.groupBox_CabinetInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_CabinetInfo.Location = new System.Drawing.Point(4, 4);
            this.groupBox_CabinetInfo.Name = "groupBox_CabinetInfo";
            this.groupBox_CabinetInfo.Size = new System.Drawing.Size(230, 54);
            this.groupBox_CabinetInfo.TabIndex = 86;
            this.groupBox_CabinetInfo.TabStop = false;
            this.groupBox_CabinetInfo.Text = "箱体数据组数";
            //
            // crystalButton_SetDataGroup
            //
            this.crystalButton_SetDataGroup.AutoEllipsis = true;
            this.crystalButton_SetDataGroup.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetDataGroup.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetDataGroup.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetDataGroup.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetDataGroup.ButtonCornorRadius = 5;
            this.crystalButton_SetDataGroup.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetDataGroup.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetDataGroup.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetDataGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetDataGroup.IsButtonFoucs = false;
            this.crystalButton_SetDataGroup.Location = new System.Drawing.Point(122, 20);
            this.crystalButton_SetDataGroup.Name = "crystalButton_SetDataGroup";
            this.crystalButton_SetDataGroup.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_SetDataGroup.TabIndex = 1;
            this.crystalButton_SetDataGroup.Text = "设置";
            this.crystalButton_SetDataGroup.Transparency = 50;
            this.crystalButton_SetDataGroup.UseVisualStyleBackColor = false;
            this.crystalButton_SetDataGroup.Click += new System.EventHandler(this.crystalButton_SetDataGroup_Click);
            //
            // numericUpDown_cabinetDataGroup
            //
            this.numericUpDown_cabinetDataGroup.Location = new System.Drawing.Point(9, 25);
            this.numericUpDown_cabinetDataGroup.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_cabinetDataGroup.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cabinetDataGroup.Name = "numericUpDown_cabinetDataGroup";
            this.numericUpDown_cabinetDataGroup.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_cabinetDataGroup.TabIndex = 0;
            this.numericUpDown_cabinetDataGroup.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // groupBox_moduleAdd
            //
            this.groupBox_moduleAdd.Controls.Add(this.crystalButton_loadFromFile);
            this.groupBox_moduleAdd.Controls.Add(this.crystalButton_loadFromDB);
            this.groupBox_moduleAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_moduleAdd.Location = new System.Drawing.Point(4, 65);
            this.groupBox_moduleAdd.Name = "groupBox_moduleAdd";
            this.groupBox_moduleAdd.Size = new System.Drawing.Size(230, 54);
            this.groupBox_moduleAdd.TabIndex = 87;
            this.groupBox_moduleAdd.TabStop = false;
            this.groupBox_moduleAdd.Text = "灯板添加";
            //
            // crystalButton_loadFromFile
            //
            this.crystalButton_loadFromFile.AutoEllipsis = true;
            this.crystalButton_loadFromFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_loadFromFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_loadFromFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_loadFromFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_loadFromFile.ButtonCornorRadius = 5;
            this.crystalButton_loadFromFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_loadFromFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_loadFromFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_loadFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_loadFromFile.IsButtonFoucs = false;
            this.crystalButton_loadFromFile.Location = new System.Drawing.Point(123, 17);
            this.crystalButton_loadFromFile.Name = "crystalButton_loadFromFile";
            this.crystalButton_loadFromFile.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_loadFromFile.TabIndex = 3;
            this.crystalButton_loadFromFile.Text = "从文件";
            this.crystalButton_loadFromFile.Transparency = 50;
            this.crystalButton_loadFromFile.UseVisualStyleBackColor = false;
            this.crystalButton_loadFromFile.Click += new System.EventHandler(this.crystalButton_loadFromFile_Click);
            //
            // crystalButton_loadFromDB
            //
            this.crystalButton_loadFromDB.AutoEllipsis = true;
            this.crystalButton_loadFromDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_loadFromDB.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_loadFromDB.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_loadFromDB.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_loadFromDB.ButtonCornorRadius = 5;
            this.crystalButton_loadFromDB.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_loadFromDB.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_loadFromDB.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_loadFromDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_loadFromDB.IsButtonFoucs = false;
            this.crystalButton_loadFromDB.Location = new System.Drawing.Point(8, 17);
            this.crystalButton_loadFromDB.Name = "crystalButton_loadFromDB";
            this.crystalButton_loadFromDB.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_loadFromDB.TabIndex = 2;
            this.crystalButton_loadFromDB.Text = "从灯箱库";
            this.crystalButton_loadFromDB.Transparency = 50;
            this.crystalButton_loadFromDB.UseVisualStyleBackColor = false;
            this.crystalButton_loadFromDB.Click += new System.EventHandler(this.crystalButton_loadFromDB_Click);
            //
            // groupBox_Delete
            //
            this.groupBox_Delete.Controls.Add(this.crystalButton_deleteAllModules);
            this.groupBox_Delete.Controls.Add(this.crystalButton_deleteSelectedModule);
            this.groupBox_Delete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Delete.Location = new System.Drawing.Point(4, 126);
            this.groupBox_Delete.Name = "groupBox_Delete";
            this.groupBox_Delete.Size = new System.Drawing.Size(230, 54);
            this.groupBox_Delete.TabIndex = 88;
            this.groupBox_Delete.TabStop = false;
            this.groupBox_Delete.Text = "灯板删除";
            //
            // crystalButton_deleteAllModules
            //
            this.crystalButton_deleteAllModules.AutoEllipsis = true;
            this.crystalButton_deleteAllModules.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_deleteAllModules.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteAllModules.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteAllModules.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_deleteAllModules.ButtonCornorRadius = 5;
            this.crystalButton_deleteAllModules.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteAllModules.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteAllModules.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_deleteAllModules.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_deleteAllModules.IsButtonFoucs = false;
            this.crystalButton_deleteAllModules.Location = new System.Drawing.Point(122, 20);
            this.crystalButton_deleteAllModules.Name = "crystalButton_deleteAllModules";
            this.crystalButton_deleteAllModules.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_deleteAllModules.TabIndex = 5;
            this.crystalButton_deleteAllModules.Text = "清空";
            this.crystalButton_deleteAllModules.Transparency = 50;
            this.crystalButton_deleteAllModules.UseVisualStyleBackColor = false;
            this.crystalButton_deleteAllModules.Click += new System.EventHandler(this.crystalButton_deleteAllModules_Click);
            //
            // crystalButton_deleteSelectedModule
            //
            this.crystalButton_deleteSelectedModule.AutoEllipsis = true;
            this.crystalButton_deleteSelectedModule.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_deleteSelectedModule.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteSelectedModule.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteSelectedModule.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_deleteSelectedModule.ButtonCornorRadius = 5;
            this.crystalButton_deleteSelectedModule.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteSelectedModule.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteSelectedModule.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_deleteSelectedModule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_deleteSelectedModule.IsButtonFoucs = false;
            this.crystalButton_deleteSelectedModule.Location = new System.Drawing.Point(8, 20);
            this.crystalButton_deleteSelectedModule.Name = "crystalButton_deleteSelectedModule";
            this.crystalButton_deleteSelectedModule.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_deleteSelectedModule.TabIndex = 4;
            this.crystalButton_deleteSelectedModule.Text = "删除选中";
            this.crystalButton_deleteSelectedModule.Transparency = 50;
            this.crystalButton_deleteSelectedModule.UseVisualStyleBackColor = false;
            this.crystalButton_deleteSelectedModule.Click += new System.EventHandler(this.crystalButton_deleteSelectedModule_Click);
            //
            // groupBox_dataGroupOperate
            //
            this.groupBox_dataGroupOperate.Controls.Add(this.tableLayoutPanel3);
            this.groupBox_dataGroupOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_dataGroupOperate.Location = new System.Drawing.Point(4, 187);
            this.groupBox_dataGroupOperate.Name = "groupBox_dataGroupOperate";
            this.groupBox_dataGroupOperate.Size = new System.Drawing.Size(230, 283);
            this.groupBox_dataGroupOperate.TabIndex = 89;
            this.groupBox_dataGroupOperate.TabStop = false;
            this.groupBox_dataGroupOperate.Text = "数据组数操作";
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.crystalButton_deleteSelectedDGCon, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.popButtonBoard_popButtonShow, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.crystalButton_deleteAllDGCon, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBoxFastOp, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(224, 263);
            this.tableLayoutPanel3.TabIndex = 78;
            //
            // crystalButton_deleteSelectedDGCon
            //
            this.crystalButton_deleteSelectedDGCon.AutoEllipsis = true;
            this.crystalButton_deleteSelectedDGCon.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_deleteSelectedDGCon.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteSelectedDGCon.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteSelectedDGCon.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_deleteSelectedDGCon.ButtonCornorRadius = 5;
            this.crystalButton_deleteSelectedDGCon.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteSelectedDGCon.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteSelectedDGCon.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_deleteSelectedDGCon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_deleteSelectedDGCon.IsButtonFoucs = false;
            this.crystalButton_deleteSelectedDGCon.Location = new System.Drawing.Point(5, 3);
            this.crystalButton_deleteSelectedDGCon.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.crystalButton_deleteSelectedDGCon.Name = "crystalButton_deleteSelectedDGCon";
            this.crystalButton_deleteSelectedDGCon.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_deleteSelectedDGCon.TabIndex = 6;
            this.crystalButton_deleteSelectedDGCon.Text = "删除";
            this.crystalButton_deleteSelectedDGCon.Transparency = 50;
            this.crystalButton_deleteSelectedDGCon.UseVisualStyleBackColor = false;
            this.crystalButton_deleteSelectedDGCon.Click += new System.EventHandler(this.crystalButton_deleteSelectedDGCon_Click);
            //
            // popButtonBoard_popButtonShow
            //
            this.popButtonBoard_popButtonShow.ButtonInterval = 5;
            this.tableLayoutPanel3.SetColumnSpan(this.popButtonBoard_popButtonShow, 2);
            this.popButtonBoard_popButtonShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popButtonBoard_popButtonShow.Location = new System.Drawing.Point(4, 41);
            this.popButtonBoard_popButtonShow.Margin = new System.Windows.Forms.Padding(4);
            this.popButtonBoard_popButtonShow.MultipleGroove = false;
            this.popButtonBoard_popButtonShow.Name = "popButtonBoard_popButtonShow";
            this.popButtonBoard_popButtonShow.PopButtonBorderLineWidth = 2;
            this.popButtonBoard_popButtonShow.PopButtonDarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButtonBoard_popButtonShow.PopButtonDownBackColor = System.Drawing.Color.Yellow;
            this.popButtonBoard_popButtonShow.PopButtonLightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButtonBoard_popButtonShow.PopButtonSize = new System.Drawing.Size(20, 20);
            this.popButtonBoard_popButtonShow.PopButtonUpBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButtonBoard_popButtonShow.Size = new System.Drawing.Size(216, 73);
            this.popButtonBoard_popButtonShow.TabIndex = 77;
            this.popButtonBoard_popButtonShow.TabStop = false;
            this.popButtonBoard_popButtonShow.TopBoarder = 7;
            this.popButtonBoard_popButtonShow.PopButtonClick += new Nova.Control.PopButtonBoard.PopButtonClickEventHandler(this.popButtonBoard_popButtonShow_PopButtonClick);
            //
            // crystalButton_deleteAllDGCon
            //
            this.crystalButton_deleteAllDGCon.AutoEllipsis = true;
            this.crystalButton_deleteAllDGCon.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_deleteAllDGCon.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteAllDGCon.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteAllDGCon.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_deleteAllDGCon.ButtonCornorRadius = 5;
            this.crystalButton_deleteAllDGCon.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteAllDGCon.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteAllDGCon.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_deleteAllDGCon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_deleteAllDGCon.IsButtonFoucs = false;
            this.crystalButton_deleteAllDGCon.Location = new System.Drawing.Point(117, 3);
            this.crystalButton_deleteAllDGCon.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.crystalButton_deleteAllDGCon.Name = "crystalButton_deleteAllDGCon";
            this.crystalButton_deleteAllDGCon.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_deleteAllDGCon.TabIndex = 7;
            this.crystalButton_deleteAllDGCon.Text = "清空";
            this.crystalButton_deleteAllDGCon.Transparency = 50;
            this.crystalButton_deleteAllDGCon.UseVisualStyleBackColor = false;
            this.crystalButton_deleteAllDGCon.Click += new System.EventHandler(this.crystalButton_deleteAllDGCon_Click);
            //
            // groupBoxFastOp
            //
            this.tableLayoutPanel3.SetColumnSpan(this.groupBoxFastOp, 2);
            this.groupBoxFastOp.Controls.Add(this.btnApplyFast);
            this.groupBoxFastOp.Controls.Add(this.groupBoxOpRule);
            this.groupBoxFastOp.Controls.Add(this.groupBoxOrderRule);
            this.groupBoxFastOp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFastOp.Location = new System.Drawing.Point(3, 121);
            this.groupBoxFastOp.Name = "groupBoxFastOp";
            this.groupBoxFastOp.Size = new System.Drawing.Size(218, 139);
            this.groupBoxFastOp.TabIndex = 78;
            this.groupBoxFastOp.TabStop = false;
            this.groupBoxFastOp.Text = "快速操作";
            //
            // btnApplyFast
            //
            this.btnApplyFast.AutoEllipsis = true;
            this.btnApplyFast.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnApplyFast.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnApplyFast.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnApplyFast.ButtonClickColor = System.Drawing.Color.Green;
            this.btnApplyFast.ButtonCornorRadius = 5;
            this.btnApplyFast.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnApplyFast.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnApplyFast.ForeColor = System.Drawing.Color.Black;
            this.btnApplyFast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApplyFast.IsButtonFoucs = false;
            this.btnApplyFast.Location = new System.Drawing.Point(14, 107);
            this.btnApplyFast.Name = "btnApplyFast";
            this.btnApplyFast.Size = new System.Drawing.Size(80, 27);
            this.btnApplyFast.TabIndex = 8;
            this.btnApplyFast.Text = "应用";
            this.btnApplyFast.Transparency = 50;
            this.btnApplyFast.UseVisualStyleBackColor = false;
            this.btnApplyFast.Click += new System.EventHandler(this.btnApplyFast_Click);
            //
            // groupBoxOpRule
            //
            this.groupBoxOpRule.Controls.Add(this.rBtnModuleFirst);
            this.groupBoxOpRule.Controls.Add(this.rBtnDataGroupFirst);
            this.groupBoxOpRule.Location = new System.Drawing.Point(9, 65);
            this.groupBoxOpRule.Name = "groupBoxOpRule";
            this.groupBoxOpRule.Size = new System.Drawing.Size(200, 38);
            this.groupBoxOpRule.TabIndex = 0;
            this.groupBoxOpRule.TabStop = false;
            this.groupBoxOpRule.Text = "操作规则";
            //
            // rBtnModuleFirst
            //
            this.rBtnModuleFirst.AutoEllipsis = true;
            this.rBtnModuleFirst.Checked = true;
            this.rBtnModuleFirst.Location = new System.Drawing.Point(14, 16);
            this.rBtnModuleFirst.Name = "rBtnModuleFirst";
            this.rBtnModuleFirst.Size = new System.Drawing.Size(83, 20);
            this.rBtnModuleFirst.TabIndex = 0;
            this.rBtnModuleFirst.TabStop = true;
            this.rBtnModuleFirst.Text = "数据组优先";
            this.rBtnModuleFirst.UseVisualStyleBackColor = true;
            //
            // rBtnDataGroupFirst
            //
            this.rBtnDataGroupFirst.AutoEllipsis = true;
            this.rBtnDataGroupFirst.Location = new System.Drawing.Point(116, 16);
            this.rBtnDataGroupFirst.Name = "rBtnDataGroupFirst";
            this.rBtnDataGroupFirst.Size = new System.Drawing.Size(83, 20);
            this.rBtnDataGroupFirst.TabIndex = 0;
            this.rBtnDataGroupFirst.Text = "灯板优先";
            this.rBtnDataGroupFirst.UseVisualStyleBackColor = true;
            //
            // groupBoxOrderRule
            //
            this.groupBoxOrderRule.Controls.Add(this.rBtnHFirst);
            this.groupBoxOrderRule.Controls.Add(this.rBtnVFirst);
            this.groupBoxOrderRule.Location = new System.Drawing.Point(9, 16);
            this.groupBoxOrderRule.Name = "groupBoxOrderRule";
            this.groupBoxOrderRule.Size = new System.Drawing.Size(200, 43);
            this.groupBoxOrderRule.TabIndex = 0;
            this.groupBoxOrderRule.TabStop = false;
            this.groupBoxOrderRule.Text = "排序规则";
            //
            // rBtnHFirst
            //
            this.rBtnHFirst.AutoEllipsis = true;
            this.rBtnHFirst.Checked = true;
            this.rBtnHFirst.Location = new System.Drawing.Point(14, 20);
            this.rBtnHFirst.Name = "rBtnHFirst";
            this.rBtnHFirst.Size = new System.Drawing.Size(83, 20);
            this.rBtnHFirst.TabIndex = 0;
            this.rBtnHFirst.TabStop = true;
            this.rBtnHFirst.Text = "纵向优先";
            this.rBtnHFirst.UseVisualStyleBackColor = true;
            this.rBtnHFirst.CheckedChanged += new System.EventHandler(this.rBtnHFirst_CheckedChanged);
            //
            // rBtnVFirst
            //
            this.rBtnVFirst.AutoEllipsis = true;
            this.rBtnVFirst.Location = new System.Drawing.Point(116, 20);
            this.rBtnVFirst.Name = "rBtnVFirst";
            this.rBtnVFirst.Size = new System.Drawing.Size(83, 20);
            this.rBtnVFirst.TabIndex = 0;
            this.rBtnVFirst.Text = "横向优先";
            this.rBtnVFirst.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel4
            //
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.groupBox_Pump, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 474);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 245F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(238, 226);
            this.tableLayoutPanel4.TabIndex = 79;
            //
            // groupBox_Pump
            //
            this.groupBox_Pump.Controls.Add(this.panel_PumpByCabinet);
            this.groupBox_Pump.Controls.Add(this.panel_PumpByGroup);
            this.groupBox_Pump.Controls.Add(this.radioButton_AdvancedPump);
            this.groupBox_Pump.Controls.Add(this.radioButton_EasyPump);
            this.groupBox_Pump.Controls.Add(this.crystalButton_PumpClear);
            this.groupBox_Pump.Controls.Add(this.listBox_PumpInfo);
            this.groupBox_Pump.Controls.Add(this.crystalButton_DecPumpLine);
            this.groupBox_Pump.Controls.Add(this.crystalButton_AddPumpLine);
            this.groupBox_Pump.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Pump.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Pump.Name = "groupBox_Pump";
            this.groupBox_Pump.Size = new System.Drawing.Size(232, 239);
            this.groupBox_Pump.TabIndex = 78;
            this.groupBox_Pump.TabStop = false;
            this.groupBox_Pump.Text = "箱体抽行位置   ";
            //
            // panel_PumpByCabinet
            //
            this.panel_PumpByCabinet.Controls.Add(this.label_PumpllineByCabinet);
            this.panel_PumpByCabinet.Controls.Add(this.numericUpDown_LineInCabinet);
            this.panel_PumpByCabinet.Location = new System.Drawing.Point(3, 50);
            this.panel_PumpByCabinet.Name = "panel_PumpByCabinet";
            this.panel_PumpByCabinet.Size = new System.Drawing.Size(224, 53);
            this.panel_PumpByCabinet.TabIndex = 37;
            //
            // label_PumpllineByCabinet
            //
            this.label_PumpllineByCabinet.AutoEllipsis = true;
            this.label_PumpllineByCabinet.Location = new System.Drawing.Point(5, 24);
            this.label_PumpllineByCabinet.Name = "label_PumpllineByCabinet";
            this.label_PumpllineByCabinet.Size = new System.Drawing.Size(129, 20);
            this.label_PumpllineByCabinet.TabIndex = 34;
            this.label_PumpllineByCabinet.Text = "箱体内行(列)数：";
            //
            // numericUpDown_LineInCabinet
            //
            this.numericUpDown_LineInCabinet.Location = new System.Drawing.Point(140, 21);
            this.numericUpDown_LineInCabinet.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_LineInCabinet.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LineInCabinet.Name = "numericUpDown_LineInCabinet";
            this.numericUpDown_LineInCabinet.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_LineInCabinet.TabIndex = 33;
            this.numericUpDown_LineInCabinet.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LineInCabinet.ValueChanged += new System.EventHandler(this.numericUpDown_LineInCabinet_ValueChanged);
            //
            // panel_PumpByGroup
            //
            this.panel_PumpByGroup.Controls.Add(this.label_PumpGroup);
            this.panel_PumpByGroup.Controls.Add(this.numericUpDown_PumpGroup);
            this.panel_PumpByGroup.Controls.Add(this.numericUpDown_PumpLine);
            this.panel_PumpByGroup.Controls.Add(this.pictureBox_PumpInfo);
            this.panel_PumpByGroup.Controls.Add(this.label5);
            this.panel_PumpByGroup.Controls.Add(this.numericUpDown_pumpConnect);
            this.panel_PumpByGroup.Controls.Add(this.label_Pumplline);
            this.panel_PumpByGroup.Location = new System.Drawing.Point(2, 41);
            this.panel_PumpByGroup.Name = "panel_PumpByGroup";
            this.panel_PumpByGroup.Size = new System.Drawing.Size(225, 75);
            this.panel_PumpByGroup.TabIndex = 36;
            this.panel_PumpByGroup.Visible = false;
            //
            // label_PumpGroup
            //
            this.label_PumpGroup.AutoEllipsis = true;
            this.label_PumpGroup.Location = new System.Drawing.Point(5, 7);
            this.label_PumpGroup.Name = "label_PumpGroup";
            this.label_PumpGroup.Size = new System.Drawing.Size(129, 18);
            this.label_PumpGroup.TabIndex = 24;
            this.label_PumpGroup.Text = "数据组序号：";
            //
            // numericUpDown_PumpGroup
            //
            this.numericUpDown_PumpGroup.Location = new System.Drawing.Point(140, 4);
            this.numericUpDown_PumpGroup.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_PumpGroup.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PumpGroup.Name = "numericUpDown_PumpGroup";
            this.numericUpDown_PumpGroup.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_PumpGroup.TabIndex = 20;
            this.numericUpDown_PumpGroup.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // numericUpDown_PumpLine
            //
            this.numericUpDown_PumpLine.Location = new System.Drawing.Point(140, 52);
            this.numericUpDown_PumpLine.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_PumpLine.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PumpLine.Name = "numericUpDown_PumpLine";
            this.numericUpDown_PumpLine.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_PumpLine.TabIndex = 21;
            this.numericUpDown_PumpLine.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // pictureBox_PumpInfo
            //
            this.pictureBox_PumpInfo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_PumpInfo.Image")));
            this.pictureBox_PumpInfo.Location = new System.Drawing.Point(204, 11);
            this.pictureBox_PumpInfo.Name = "pictureBox_PumpInfo";
            this.pictureBox_PumpInfo.Size = new System.Drawing.Size(17, 17);
            this.pictureBox_PumpInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_PumpInfo.TabIndex = 33;
            this.pictureBox_PumpInfo.TabStop = false;
            this.pictureBox_PumpInfo.MouseEnter += new System.EventHandler(this.pictureBox_HighLoadInfo_MouseEnter);
            //
            // label5
            //
            this.label5.AutoEllipsis = true;
            this.label5.Location = new System.Drawing.Point(5, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 18);
            this.label5.TabIndex = 32;
            this.label5.Text = "组内级联序号：";
            //
            // numericUpDown_pumpConnect
            //
            this.numericUpDown_pumpConnect.Location = new System.Drawing.Point(140, 28);
            this.numericUpDown_pumpConnect.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pumpConnect.Name = "numericUpDown_pumpConnect";
            this.numericUpDown_pumpConnect.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_pumpConnect.TabIndex = 31;
            this.numericUpDown_pumpConnect.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // label_Pumplline
            //
            this.label_Pumplline.AutoEllipsis = true;
            this.label_Pumplline.Location = new System.Drawing.Point(5, 57);
            this.label_Pumplline.Name = "label_Pumplline";
            this.label_Pumplline.Size = new System.Drawing.Size(129, 18);
            this.label_Pumplline.TabIndex = 25;
            this.label_Pumplline.Text = "组内行(列)数：";
            //
            // radioButton_AdvancedPump
            //
            this.radioButton_AdvancedPump.AutoEllipsis = true;
            this.radioButton_AdvancedPump.Location = new System.Drawing.Point(131, 15);
            this.radioButton_AdvancedPump.Name = "radioButton_AdvancedPump";
            this.radioButton_AdvancedPump.Size = new System.Drawing.Size(91, 19);
            this.radioButton_AdvancedPump.TabIndex = 35;
            this.radioButton_AdvancedPump.Text = "高级模式";
            this.radioButton_AdvancedPump.UseVisualStyleBackColor = true;
            //
            // radioButton_EasyPump
            //
            this.radioButton_EasyPump.AutoEllipsis = true;
            this.radioButton_EasyPump.Checked = true;
            this.radioButton_EasyPump.Location = new System.Drawing.Point(21, 15);
            this.radioButton_EasyPump.Name = "radioButton_EasyPump";
            this.radioButton_EasyPump.Size = new System.Drawing.Size(104, 24);
            this.radioButton_EasyPump.TabIndex = 34;
            this.radioButton_EasyPump.TabStop = true;
            this.radioButton_EasyPump.Text = "简单模式";
            this.radioButton_EasyPump.UseVisualStyleBackColor = true;
            this.radioButton_EasyPump.CheckedChanged += new System.EventHandler(this.radioButton_pumpByCabinet_CheckedChanged);
            //
            // crystalButton_PumpClear
            //
            this.crystalButton_PumpClear.AutoEllipsis = true;
            this.crystalButton_PumpClear.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_PumpClear.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_PumpClear.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_PumpClear.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_PumpClear.ButtonCornorRadius = 5;
            this.crystalButton_PumpClear.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_PumpClear.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_PumpClear.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_PumpClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_PumpClear.IsButtonFoucs = false;
            this.crystalButton_PumpClear.Location = new System.Drawing.Point(151, 123);
            this.crystalButton_PumpClear.Name = "crystalButton_PumpClear";
            this.crystalButton_PumpClear.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_PumpClear.TabIndex = 30;
            this.crystalButton_PumpClear.Text = "清空";
            this.crystalButton_PumpClear.Transparency = 50;
            this.crystalButton_PumpClear.UseVisualStyleBackColor = false;
            this.crystalButton_PumpClear.Click += new System.EventHandler(this.crystalButton_PumpClear_Click);
            //
            // listBox_PumpInfo
            //
            this.listBox_PumpInfo.FormattingEnabled = true;
            this.listBox_PumpInfo.ItemHeight = 12;
            this.listBox_PumpInfo.Location = new System.Drawing.Point(3, 156);
            this.listBox_PumpInfo.Name = "listBox_PumpInfo";
            this.listBox_PumpInfo.Size = new System.Drawing.Size(221, 64);
            this.listBox_PumpInfo.TabIndex = 29;
            //
            // crystalButton_DecPumpLine
            //
            this.crystalButton_DecPumpLine.AutoEllipsis = true;
            this.crystalButton_DecPumpLine.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DecPumpLine.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DecPumpLine.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DecPumpLine.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DecPumpLine.ButtonCornorRadius = 5;
            this.crystalButton_DecPumpLine.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DecPumpLine.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DecPumpLine.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DecPumpLine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DecPumpLine.IsButtonFoucs = false;
            this.crystalButton_DecPumpLine.Location = new System.Drawing.Point(82, 123);
            this.crystalButton_DecPumpLine.Name = "crystalButton_DecPumpLine";
            this.crystalButton_DecPumpLine.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_DecPumpLine.TabIndex = 27;
            this.crystalButton_DecPumpLine.Text = "删除";
            this.crystalButton_DecPumpLine.Transparency = 50;
            this.crystalButton_DecPumpLine.UseVisualStyleBackColor = false;
            this.crystalButton_DecPumpLine.Click += new System.EventHandler(this.crystalButton_DecPumpLine_Click);
            //
            // crystalButton_AddPumpLine
            //
            this.crystalButton_AddPumpLine.AutoEllipsis = true;
            this.crystalButton_AddPumpLine.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AddPumpLine.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddPumpLine.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddPumpLine.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AddPumpLine.ButtonCornorRadius = 5;
            this.crystalButton_AddPumpLine.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddPumpLine.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddPumpLine.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AddPumpLine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AddPumpLine.IsButtonFoucs = false;
            this.crystalButton_AddPumpLine.Location = new System.Drawing.Point(13, 123);
            this.crystalButton_AddPumpLine.Name = "crystalButton_AddPumpLine";
            this.crystalButton_AddPumpLine.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_AddPumpLine.TabIndex = 26;
            this.crystalButton_AddPumpLine.Text = "添加";
            this.crystalButton_AddPumpLine.Transparency = 50;
            this.crystalButton_AddPumpLine.UseVisualStyleBackColor = false;
            this.crystalButton_AddPumpLine.Click += new System.EventHandler(this.crystalButton_AddPumpLine_Click);
            //
            // irRegularCabinetConstruction_build
            //
            this.irRegularCabinetConstruction_build.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.irRegularCabinetConstruction_build.CabinetEffectiveEdgeColor = System.Drawing.Color.LawnGreen;
            this.irRegularCabinetConstruction_build.CabinetEffectiveEdgeLineWidth = 2F;
            this.irRegularCabinetConstruction_build.CabinetGroupCount = 2;
            this.irRegularCabinetConstruction_build.ConnectCoordinatesFontColor = System.Drawing.Color.Black;
            this.irRegularCabinetConstruction_build.CoordinatesBackColor = new System.Drawing.Color[] {
        System.Drawing.Color.Thistle,
        System.Drawing.Color.Chartreuse,
        System.Drawing.Color.Orange,
        System.Drawing.Color.DeepSkyBlue,
        System.Drawing.Color.Cyan,
        System.Drawing.Color.Red,
        System.Drawing.Color.SpringGreen,
        System.Drawing.Color.Fuchsia};
            this.irRegularCabinetConstruction_build.CurCabinetProperty = ((SyveTra.GigabitSystem.Common.IrRegularCabinetProperty)(resources.GetObject("irRegularCabinetConstruction_build.CurCabinetProperty")));
            this.irRegularCabinetConstruction_build.Dock = System.Windows.Forms.DockStyle.Fill;
            this.irRegularCabinetConstruction_build.DrawRegionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(25)))));
            this.irRegularCabinetConstruction_build.GridCols = 64;
            this.irRegularCabinetConstruction_build.GridDrawLocationStyle = Nova.Control.Grid.BasicGrid.DrawLoationType.LeftBottom;
            this.irRegularCabinetConstruction_build.GridRows = 64;
            this.irRegularCabinetConstruction_build.IsAutoZoom = false;
            this.irRegularCabinetConstruction_build.IsDrawNum = false;
            this.irRegularCabinetConstruction_build.IsStaticCabinet = false;
            this.irRegularCabinetConstruction_build.LeftMouseSelectedBoxColor = System.Drawing.Color.Red;
            this.irRegularCabinetConstruction_build.LineColor = System.Drawing.Color.Black;
            this.irRegularCabinetConstruction_build.LineWidth = 1F;
            this.irRegularCabinetConstruction_build.Location = new System.Drawing.Point(248, 87);
            this.irRegularCabinetConstruction_build.Margin = new System.Windows.Forms.Padding(4);
            this.irRegularCabinetConstruction_build.ModuleBackColor = System.Drawing.Color.MediumSeaGreen;
            this.irRegularCabinetConstruction_build.ModuleDataGroupLineClr = System.Drawing.Color.Fuchsia;
            this.irRegularCabinetConstruction_build.ModuleDataGroupLineWidth = 1F;
            this.irRegularCabinetConstruction_build.ModuleEdgeLineColor = System.Drawing.Color.Blue;
            this.irRegularCabinetConstruction_build.ModuleEdgeLineWidth = 2F;
            this.irRegularCabinetConstruction_build.ModuleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.irRegularCabinetConstruction_build.ModuleGridColor = System.Drawing.Color.Black;
            this.irRegularCabinetConstruction_build.ModuleHeight = 10;
            this.irRegularCabinetConstruction_build.ModuleWidth = 10;
            this.irRegularCabinetConstruction_build.MouseWheelUnitPixels = 5;
            this.irRegularCabinetConstruction_build.Name = "irRegularCabinetConstruction_build";
            this.irRegularCabinetConstruction_build.NumColor = System.Drawing.Color.Blue;
            this.irRegularCabinetConstruction_build.NumFont = new System.Drawing.Font("宋体", 8F);
            this.irRegularCabinetConstruction_build.SelectedGroupColorOfModule = System.Drawing.Color.White;
            this.irRegularCabinetConstruction_build.SelectedModuleEdgeLineColor = System.Drawing.Color.Red;
            this.irRegularCabinetConstruction_build.SelectModuleBackColor = System.Drawing.Color.Yellow;
            this.irRegularCabinetConstruction_build.SelectModuleEdgeWidth = 2F;
            this.irRegularCabinetConstruction_build.Size = new System.Drawing.Size(756, 467);
            this.irRegularCabinetConstruction_build.TabIndex = 77;
            this.irRegularCabinetConstruction_build.TabStop = false;
            this.irRegularCabinetConstruction_build.CurrentOperateEvent += new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction.CurrentOperateEventHandler(this.irRegularCabinetConstruction_build_CurrentOperateEvent);
            this.irRegularCabinetConstruction_build.DisPlayRegionMouseMove += new System.Windows.Forms.MouseEventHandler(this.irRegularCabinetConstruction_build_DisPlayRegionMouseMove);
            this.irRegularCabinetConstruction_build.DisPlayRegionKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.irRegularCabinetConstruction_build_DisPlayRegionKeyDown);
            this.irRegularCabinetConstruction_build.DisplayRegionMouseLeave += new System.EventHandler(this.irRegularCabinetConstruction_build_DisplayRegionMouseLeave);
            this.irRegularCabinetConstruction_build.DisplayRegionMouseEnter += new System.EventHandler(this.irRegularCabinetConstruction_build_DisplayRegionMouseEnter);
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.groupBoxCabinetInfo);
            this.panel1.Controls.Add(this.groupBoxScalingRate);
            this.panel1.Controls.Add(this.groupBoxSpace);
            this.panel1.Controls.Add(this.groupBoxDock);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(247, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(758, 74);
            this.panel1.TabIndex = 86;
            //
            // groupBoxCabinetInfo
            //
            this.groupBoxCabinetInfo.Controls.Add(this.label_CahinetSizeValue);
            this.groupBoxCabinetInfo.Controls.Add(this.label_ModuleCnt);
            this.groupBoxCabinetInfo.Controls.Add(this.label_CabinetSize);
            this.groupBoxCabinetInfo.Controls.Add(this.label_ModuleCntValue);
            this.groupBoxCabinetInfo.Location = new System.Drawing.Point(587, 1);
            this.groupBoxCabinetInfo.Name = "groupBoxCabinetInfo";
            this.groupBoxCabinetInfo.Size = new System.Drawing.Size(168, 74);
            this.groupBoxCabinetInfo.TabIndex = 92;
            this.groupBoxCabinetInfo.TabStop = false;
            this.groupBoxCabinetInfo.Text = "箱体信息";
            //
            // label_CahinetSizeValue
            //
            this.label_CahinetSizeValue.AutoSize = true;
            this.label_CahinetSizeValue.Location = new System.Drawing.Point(95, 52);
            this.label_CahinetSizeValue.Name = "label_CahinetSizeValue";
            this.label_CahinetSizeValue.Size = new System.Drawing.Size(11, 12);
            this.label_CahinetSizeValue.TabIndex = 85;
            this.label_CahinetSizeValue.Text = "0";
            //
            // label_ModuleCnt
            //
            this.label_ModuleCnt.AutoEllipsis = true;
            this.label_ModuleCnt.Location = new System.Drawing.Point(15, 23);
            this.label_ModuleCnt.Name = "label_ModuleCnt";
            this.label_ModuleCnt.Size = new System.Drawing.Size(74, 20);
            this.label_ModuleCnt.TabIndex = 82;
            this.label_ModuleCnt.Text = "灯板个数:";
            //
            // label_CabinetSize
            //
            this.label_CabinetSize.AutoEllipsis = true;
            this.label_CabinetSize.Location = new System.Drawing.Point(15, 52);
            this.label_CabinetSize.Name = "label_CabinetSize";
            this.label_CabinetSize.Size = new System.Drawing.Size(74, 20);
            this.label_CabinetSize.TabIndex = 84;
            this.label_CabinetSize.Text = "箱体大小:";
            //
            // label_ModuleCntValue
            //
            this.label_ModuleCntValue.AutoSize = true;
            this.label_ModuleCntValue.Location = new System.Drawing.Point(95, 23);
            this.label_ModuleCntValue.Name = "label_ModuleCntValue";
            this.label_ModuleCntValue.Size = new System.Drawing.Size(11, 12);
            this.label_ModuleCntValue.TabIndex = 83;
            this.label_ModuleCntValue.Text = "0";
            //
            // groupBoxScalingRate
            //
            this.groupBoxScalingRate.Controls.Add(this.button_Sub);
            this.groupBoxScalingRate.Controls.Add(this.button_Add);
            this.groupBoxScalingRate.Location = new System.Drawing.Point(454, 0);
            this.groupBoxScalingRate.Name = "groupBoxScalingRate";
            this.groupBoxScalingRate.Size = new System.Drawing.Size(127, 74);
            this.groupBoxScalingRate.TabIndex = 91;
            this.groupBoxScalingRate.TabStop = false;
            this.groupBoxScalingRate.Text = "缩放";
            //
            // button_Sub
            //
            this.button_Sub.BackgroundImage = Resource1.缩小;
            this.button_Sub.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Sub.Location = new System.Drawing.Point(7, 20);
            this.button_Sub.Name = "button_Sub";
            this.button_Sub.Size = new System.Drawing.Size(48, 48);
            this.button_Sub.TabIndex = 8;
            this.button_Sub.UseVisualStyleBackColor = true;
            this.button_Sub.Click += new System.EventHandler(this.button_Sub_Click);
            //
            // button_Add
            //
            this.button_Add.BackgroundImage = Resource1.放大;
            this.button_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Add.Location = new System.Drawing.Point(71, 20);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(48, 48);
            this.button_Add.TabIndex = 9;
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            //
            // FrmIrregularCabinet
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1008, 709);
            this.Controls.Add(this.tableLayoutPanel_Layout);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmIrregularCabinet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "构造异形箱体";
            this.Load += new System.EventHandler(this.FrmIrregularCabinet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmIrregularCabinet_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmIrregularCabinet_KeyPress);
            this.groupBoxDock.ResumeLayout(false);
            this.groupBoxSpace.ResumeLayout(false);
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel_Layout.ResumeLayout(false);
            this.doubleBufferPanel4.ResumeLayout(false);
            this.doubleBufferPanel4.PerformLayout();
            this.doubleBufferPanel_KeyTipPanel.ResumeLayout(false);
            this.doubleBufferPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox_CabinetInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cabinetDataGroup)).EndInit();
            this.groupBox_moduleAdd.ResumeLayout(false);
            this.groupBox_Delete.ResumeLayout(false);
            this.groupBox_dataGroupOperate.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBoxFastOp.ResumeLayout(false);
            this.groupBoxOpRule.ResumeLayout(false);
            this.groupBoxOrderRule.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.groupBox_Pump.ResumeLayout(false);
            this.panel_PumpByCabinet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineInCabinet)).EndInit();
            this.panel_PumpByGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PumpGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PumpLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PumpInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pumpConnect)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBoxCabinetInfo.ResumeLayout(false);
            this.groupBoxCabinetInfo.PerformLayout();
            this.groupBoxScalingRate.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
