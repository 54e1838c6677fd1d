namespace SyveTra.GigabitSystem.UI
{
    partial class FrmIrregularCabinetNew1
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIrregularCabinetNew1));
            this.toolTip_ShowOperate = new System.Windows.Forms.ToolTip(this.components);
            this.button_Sub = new System.Windows.Forms.PictureBox();
            this.button_Add = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_Zoom = new System.Windows.Forms.GroupBox();
            this.groupBox_Edit = new System.Windows.Forms.GroupBox();
            this.crystalButton_Redo = new Nova.Control.CrystalButton();
            this.btnEdit = new Nova.Control.CrystalButton();
            this.btnBack = new Nova.Control.CrystalButton();
            this.crystalButton_AddModule = new Nova.Control.CrystalButton();
            this.crystalButton_deleteSelectedModules = new Nova.Control.CrystalButton();
            this.crystalButton_deleteAllDGCon = new Nova.Control.CrystalButton();
            this.groupBoxDock = new System.Windows.Forms.GroupBox();
            this.btnDockBottom = new Nova.Control.CrystalButton();
            this.btnDockRight = new Nova.Control.CrystalButton();
            this.btnDockCenterH = new Nova.Control.CrystalButton();
            this.btnDockCenterV = new Nova.Control.CrystalButton();
            this.btnDockTop = new Nova.Control.CrystalButton();
            this.btnDockLeft = new Nova.Control.CrystalButton();
            this.doubleBufferPanel3 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_dataGroupOperate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnHubMapping = new Nova.Control.CrystalButton();
            this.lblDataModuleType = new System.Windows.Forms.Label();
            this.popButtonBoard_popButtonShow = new Nova.Control.PopButtonBoard();
            this.label_DataGroupDriverType = new System.Windows.Forms.Label();
            this.chkModuleExtend = new System.Windows.Forms.CheckBox();
            this.groupBoxCabinetInfo = new System.Windows.Forms.GroupBox();
            this.label_CabinetPosition = new System.Windows.Forms.Label();
            this.lblPoint = new System.Windows.Forms.Label();
            this.label_CabinetSizeValue = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.label_CahinetPhysicalGroupNum = new System.Windows.Forms.Label();
            this.label_ModuleCnt = new System.Windows.Forms.Label();
            this.label_PhysicalGroupNum = new System.Windows.Forms.Label();
            this.label_ModuleCntValue = new System.Windows.Forms.Label();
            this.groupBox_ModuleInfo = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_ModuleArcRotate = new System.Windows.Forms.NumericUpDown();
            this.label_ArcHeartDistance = new System.Windows.Forms.Label();
            this.numericUpDown_Sector = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SectorRotate = new Nova.Control.CrystalButton();
            this.crystalButton_ToSector = new Nova.Control.CrystalButton();
            this.label_AngleUnit = new System.Windows.Forms.Label();
            this.radioButton_Mirror = new System.Windows.Forms.RadioButton();
            this.radioButton_Rotate = new System.Windows.Forms.RadioButton();
            this.crystalButton_Apply = new Nova.Control.CrystalButton();
            this.comboBox_MorrorMode = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_ModuleRotateValue = new System.Windows.Forms.NumericUpDown();
            this.lblLEDPointValue = new System.Windows.Forms.Label();
            this.lblLEDPoint = new System.Windows.Forms.Label();
            this.lblLEDVolumeValue = new System.Windows.Forms.Label();
            this.lblLEDName = new System.Windows.Forms.Label();
            this.lblLEDVolume = new System.Windows.Forms.Label();
            this.lblChipNameValue = new System.Windows.Forms.Label();
            this.lblLEDNameValue = new System.Windows.Forms.Label();
            this.lblScannerCount = new System.Windows.Forms.Label();
            this.lblChipName = new System.Windows.Forms.Label();
            this.lblScanCountValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel_Layout = new System.Windows.Forms.TableLayoutPanel();
            this.irRegularCabinetConstruction_build = new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion();
            this.doubleBufferPanel4 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkLabel_KeyTip = new System.Windows.Forms.LinkLabel();
            this.chkDrawRectange = new System.Windows.Forms.CheckBox();
            this.checkBox_ConnectLine = new System.Windows.Forms.CheckBox();
            this.checkBox_GroupShow = new System.Windows.Forms.CheckBox();
            this.crystalButton_Load = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.crystalButton_Save = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.button_Sub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_Add)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox_Zoom.SuspendLayout();
            this.groupBox_Edit.SuspendLayout();
            this.groupBoxDock.SuspendLayout();
            this.doubleBufferPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox_dataGroupOperate.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBoxCabinetInfo.SuspendLayout();
            this.groupBox_ModuleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleArcRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleRotateValue)).BeginInit();
            this.tableLayoutPanel_Layout.SuspendLayout();
            this.doubleBufferPanel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Sub
            // 
            this.button_Sub.BackgroundImage = Resource1.缩小_NewVersion;
            this.button_Sub.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Sub.Location = new System.Drawing.Point(6, 20);
            this.button_Sub.Name = "button_Sub";
            this.button_Sub.Size = new System.Drawing.Size(40, 34);
            this.button_Sub.TabIndex = 8;
            this.button_Sub.TabStop = false;
            this.button_Sub.Click += new System.EventHandler(this.button_Sub_Click);
            // 
            // button_Add
            // 
            this.button_Add.BackgroundImage = Resource1.放大_NewVersion;
            this.button_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Add.Location = new System.Drawing.Point(53, 20);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(40, 34);
            this.button_Add.TabIndex = 9;
            this.button_Add.TabStop = false;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.groupBox_Zoom);
            this.panel1.Controls.Add(this.groupBox_Edit);
            this.panel1.Controls.Add(this.groupBoxDock);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(251, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1002, 64);
            this.panel1.TabIndex = 86;
            // 
            // groupBox_Zoom
            // 
            this.groupBox_Zoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_Zoom.Controls.Add(this.button_Sub);
            this.groupBox_Zoom.Controls.Add(this.button_Add);
            this.groupBox_Zoom.Location = new System.Drawing.Point(5, 0);
            this.groupBox_Zoom.Name = "groupBox_Zoom";
            this.groupBox_Zoom.Size = new System.Drawing.Size(110, 60);
            this.groupBox_Zoom.TabIndex = 94;
            this.groupBox_Zoom.TabStop = false;
            this.groupBox_Zoom.Text = "缩放";
            // 
            // groupBox_Edit
            // 
            this.groupBox_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_Edit.Controls.Add(this.crystalButton_Redo);
            this.groupBox_Edit.Controls.Add(this.btnEdit);
            this.groupBox_Edit.Controls.Add(this.btnBack);
            this.groupBox_Edit.Controls.Add(this.crystalButton_AddModule);
            this.groupBox_Edit.Controls.Add(this.crystalButton_deleteSelectedModules);
            this.groupBox_Edit.Controls.Add(this.crystalButton_deleteAllDGCon);
            this.groupBox_Edit.Location = new System.Drawing.Point(125, 3);
            this.groupBox_Edit.Name = "groupBox_Edit";
            this.groupBox_Edit.Size = new System.Drawing.Size(433, 58);
            this.groupBox_Edit.TabIndex = 91;
            this.groupBox_Edit.TabStop = false;
            this.groupBox_Edit.Text = "编辑";
            // 
            // crystalButton_Redo
            // 
            this.crystalButton_Redo.AutoEllipsis = true;
            this.crystalButton_Redo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Redo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Redo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Redo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Redo.ButtonCornorRadius = 5;
            this.crystalButton_Redo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Redo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Redo.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Redo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Redo.IsButtonFoucs = false;
            this.crystalButton_Redo.Location = new System.Drawing.Point(362, 17);
            this.crystalButton_Redo.Name = "crystalButton_Redo";
            this.crystalButton_Redo.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Redo.TabIndex = 94;
            this.crystalButton_Redo.Text = "重做";
            this.crystalButton_Redo.Transparency = 50;
            this.crystalButton_Redo.UseVisualStyleBackColor = false;
            this.crystalButton_Redo.Click += new System.EventHandler(this.crystalButton_Redo_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoEllipsis = true;
            this.btnEdit.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnEdit.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnEdit.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnEdit.ButtonClickColor = System.Drawing.Color.Green;
            this.btnEdit.ButtonCornorRadius = 5;
            this.btnEdit.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnEdit.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.IsButtonFoucs = false;
            this.btnEdit.Location = new System.Drawing.Point(143, 17);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(62, 30);
            this.btnEdit.TabIndex = 93;
            this.btnEdit.Text = "编辑";
            this.btnEdit.Transparency = 50;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnBack
            // 
            this.btnBack.AutoEllipsis = true;
            this.btnBack.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnBack.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnBack.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnBack.ButtonClickColor = System.Drawing.Color.Green;
            this.btnBack.ButtonCornorRadius = 5;
            this.btnBack.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnBack.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.IsButtonFoucs = false;
            this.btnBack.Location = new System.Drawing.Point(294, 17);
            this.btnBack.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(62, 31);
            this.btnBack.TabIndex = 92;
            this.btnBack.Text = "回撤";
            this.btnBack.Transparency = 50;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // crystalButton_AddModule
            // 
            this.crystalButton_AddModule.AutoEllipsis = true;
            this.crystalButton_AddModule.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AddModule.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddModule.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddModule.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AddModule.ButtonCornorRadius = 5;
            this.crystalButton_AddModule.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddModule.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddModule.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AddModule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AddModule.IsButtonFoucs = false;
            this.crystalButton_AddModule.Location = new System.Drawing.Point(5, 17);
            this.crystalButton_AddModule.Name = "crystalButton_AddModule";
            this.crystalButton_AddModule.Size = new System.Drawing.Size(62, 30);
            this.crystalButton_AddModule.TabIndex = 3;
            this.crystalButton_AddModule.Text = "添加";
            this.crystalButton_AddModule.Transparency = 50;
            this.crystalButton_AddModule.UseVisualStyleBackColor = false;
            this.crystalButton_AddModule.Click += new System.EventHandler(this.crystalButton_loadFromFile_Click);
            // 
            // crystalButton_deleteSelectedModules
            // 
            this.crystalButton_deleteSelectedModules.AutoEllipsis = true;
            this.crystalButton_deleteSelectedModules.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_deleteSelectedModules.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteSelectedModules.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteSelectedModules.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_deleteSelectedModules.ButtonCornorRadius = 5;
            this.crystalButton_deleteSelectedModules.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_deleteSelectedModules.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_deleteSelectedModules.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_deleteSelectedModules.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_deleteSelectedModules.IsButtonFoucs = false;
            this.crystalButton_deleteSelectedModules.Location = new System.Drawing.Point(73, 17);
            this.crystalButton_deleteSelectedModules.Name = "crystalButton_deleteSelectedModules";
            this.crystalButton_deleteSelectedModules.Size = new System.Drawing.Size(62, 30);
            this.crystalButton_deleteSelectedModules.TabIndex = 4;
            this.crystalButton_deleteSelectedModules.Text = "删除";
            this.crystalButton_deleteSelectedModules.Transparency = 50;
            this.crystalButton_deleteSelectedModules.UseVisualStyleBackColor = false;
            this.crystalButton_deleteSelectedModules.Click += new System.EventHandler(this.crystalButton_deleteSelectedModule_Click);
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
            this.crystalButton_deleteAllDGCon.Location = new System.Drawing.Point(210, 17);
            this.crystalButton_deleteAllDGCon.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.crystalButton_deleteAllDGCon.Name = "crystalButton_deleteAllDGCon";
            this.crystalButton_deleteAllDGCon.Size = new System.Drawing.Size(76, 30);
            this.crystalButton_deleteAllDGCon.TabIndex = 7;
            this.crystalButton_deleteAllDGCon.Text = "清除序号";
            this.crystalButton_deleteAllDGCon.Transparency = 50;
            this.crystalButton_deleteAllDGCon.UseVisualStyleBackColor = false;
            this.crystalButton_deleteAllDGCon.Click += new System.EventHandler(this.crystalButton_deleteAllDGCon_Click);
            // 
            // groupBoxDock
            // 
            this.groupBoxDock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxDock.Controls.Add(this.btnDockBottom);
            this.groupBoxDock.Controls.Add(this.btnDockRight);
            this.groupBoxDock.Controls.Add(this.btnDockCenterH);
            this.groupBoxDock.Controls.Add(this.btnDockCenterV);
            this.groupBoxDock.Controls.Add(this.btnDockTop);
            this.groupBoxDock.Controls.Add(this.btnDockLeft);
            this.groupBoxDock.Location = new System.Drawing.Point(571, 3);
            this.groupBoxDock.Name = "groupBoxDock";
            this.groupBoxDock.Size = new System.Drawing.Size(413, 58);
            this.groupBoxDock.TabIndex = 90;
            this.groupBoxDock.TabStop = false;
            this.groupBoxDock.Text = "对齐";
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
            this.btnDockBottom.Location = new System.Drawing.Point(342, 17);
            this.btnDockBottom.Name = "btnDockBottom";
            this.btnDockBottom.Size = new System.Drawing.Size(60, 31);
            this.btnDockBottom.TabIndex = 8;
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
            this.btnDockRight.Location = new System.Drawing.Point(147, 17);
            this.btnDockRight.Name = "btnDockRight";
            this.btnDockRight.Size = new System.Drawing.Size(60, 31);
            this.btnDockRight.TabIndex = 11;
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
            this.btnDockCenterH.Location = new System.Drawing.Point(275, 17);
            this.btnDockCenterH.Name = "btnDockCenterH";
            this.btnDockCenterH.Size = new System.Drawing.Size(60, 31);
            this.btnDockCenterH.TabIndex = 9;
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
            this.btnDockCenterV.Location = new System.Drawing.Point(81, 17);
            this.btnDockCenterV.Name = "btnDockCenterV";
            this.btnDockCenterV.Size = new System.Drawing.Size(60, 31);
            this.btnDockCenterV.TabIndex = 12;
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
            this.btnDockTop.Location = new System.Drawing.Point(210, 17);
            this.btnDockTop.Name = "btnDockTop";
            this.btnDockTop.Size = new System.Drawing.Size(60, 31);
            this.btnDockTop.TabIndex = 10;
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
            this.btnDockLeft.Location = new System.Drawing.Point(9, 17);
            this.btnDockLeft.Name = "btnDockLeft";
            this.btnDockLeft.Size = new System.Drawing.Size(60, 30);
            this.btnDockLeft.TabIndex = 13;
            this.btnDockLeft.Text = "左对齐";
            this.btnDockLeft.Transparency = 50;
            this.btnDockLeft.UseVisualStyleBackColor = false;
            this.btnDockLeft.Click += new System.EventHandler(this.btnDockLeft_Click);
            // 
            // doubleBufferPanel3
            // 
            this.doubleBufferPanel3.Controls.Add(this.tableLayoutPanel2);
            this.doubleBufferPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel3.Location = new System.Drawing.Point(3, 3);
            this.doubleBufferPanel3.Name = "doubleBufferPanel3";
            this.tableLayoutPanel_Layout.SetRowSpan(this.doubleBufferPanel3, 3);
            this.doubleBufferPanel3.Size = new System.Drawing.Size(242, 703);
            this.doubleBufferPanel3.TabIndex = 80;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox_dataGroupOperate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxCabinetInfo, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_ModuleInfo, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(242, 703);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // groupBox_dataGroupOperate
            // 
            this.groupBox_dataGroupOperate.Controls.Add(this.tableLayoutPanel3);
            this.groupBox_dataGroupOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_dataGroupOperate.Location = new System.Drawing.Point(4, 4);
            this.groupBox_dataGroupOperate.Name = "groupBox_dataGroupOperate";
            this.groupBox_dataGroupOperate.Size = new System.Drawing.Size(234, 301);
            this.groupBox_dataGroupOperate.TabIndex = 89;
            this.groupBox_dataGroupOperate.TabStop = false;
            this.groupBox_dataGroupOperate.Text = "数据组数操作";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.Controls.Add(this.btnHubMapping, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblDataModuleType, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.popButtonBoard_popButtonShow, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label_DataGroupDriverType, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkModuleExtend, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(228, 281);
            this.tableLayoutPanel3.TabIndex = 78;
            // 
            // btnHubMapping
            // 
            this.btnHubMapping.AutoEllipsis = true;
            this.btnHubMapping.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnHubMapping.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnHubMapping.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnHubMapping.ButtonClickColor = System.Drawing.Color.Green;
            this.btnHubMapping.ButtonCornorRadius = 5;
            this.btnHubMapping.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnHubMapping.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnHubMapping.ForeColor = System.Drawing.Color.Black;
            this.btnHubMapping.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHubMapping.IsButtonFoucs = false;
            this.btnHubMapping.Location = new System.Drawing.Point(141, 31);
            this.btnHubMapping.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnHubMapping.Name = "btnHubMapping";
            this.btnHubMapping.Size = new System.Drawing.Size(82, 29);
            this.btnHubMapping.TabIndex = 94;
            this.btnHubMapping.Text = "Hub映射";
            this.btnHubMapping.Transparency = 50;
            this.btnHubMapping.UseVisualStyleBackColor = false;
            this.btnHubMapping.Click += new System.EventHandler(this.btnHubMapping_Click);
            // 
            // lblDataModuleType
            // 
            this.lblDataModuleType.AutoSize = true;
            this.lblDataModuleType.Location = new System.Drawing.Point(3, 0);
            this.lblDataModuleType.Name = "lblDataModuleType";
            this.lblDataModuleType.Size = new System.Drawing.Size(71, 12);
            this.lblDataModuleType.TabIndex = 96;
            this.lblDataModuleType.Text = "数据组模式:";
            // 
            // popButtonBoard_popButtonShow
            // 
            this.popButtonBoard_popButtonShow.AutoScroll = true;
            this.popButtonBoard_popButtonShow.ButtonInterval = 5;
            this.tableLayoutPanel3.SetColumnSpan(this.popButtonBoard_popButtonShow, 2);
            this.popButtonBoard_popButtonShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popButtonBoard_popButtonShow.Location = new System.Drawing.Point(4, 67);
            this.popButtonBoard_popButtonShow.Margin = new System.Windows.Forms.Padding(4);
            this.popButtonBoard_popButtonShow.MultipleGroove = false;
            this.popButtonBoard_popButtonShow.Name = "popButtonBoard_popButtonShow";
            this.popButtonBoard_popButtonShow.PopButtonBorderLineWidth = 2;
            this.popButtonBoard_popButtonShow.PopButtonDarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButtonBoard_popButtonShow.PopButtonDownBackColor = System.Drawing.Color.Yellow;
            this.popButtonBoard_popButtonShow.PopButtonLightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButtonBoard_popButtonShow.PopButtonSize = new System.Drawing.Size(20, 20);
            this.popButtonBoard_popButtonShow.PopButtonUpBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButtonBoard_popButtonShow.Size = new System.Drawing.Size(220, 210);
            this.popButtonBoard_popButtonShow.TabIndex = 77;
            this.popButtonBoard_popButtonShow.TabStop = false;
            this.popButtonBoard_popButtonShow.TopBoarder = 7;
            this.popButtonBoard_popButtonShow.PopButtonClick += new Nova.Control.PopButtonBoard.PopButtonClickEventHandler(this.popButtonBoard_popButtonShow_PopButtonClick);
            this.popButtonBoard_popButtonShow.MouseEnter += new System.EventHandler(this.popButtonBoard_popButtonShow_MouseEnter);
            this.popButtonBoard_popButtonShow.MouseLeave += new System.EventHandler(this.popButtonBoard_popButtonShow_MouseLeave);
            // 
            // label_DataGroupDriverType
            // 
            this.label_DataGroupDriverType.AutoSize = true;
            this.label_DataGroupDriverType.Location = new System.Drawing.Point(139, 0);
            this.label_DataGroupDriverType.Name = "label_DataGroupDriverType";
            this.label_DataGroupDriverType.Size = new System.Drawing.Size(23, 12);
            this.label_DataGroupDriverType.TabIndex = 97;
            this.label_DataGroupDriverType.Text = "N/A";
            // 
            // chkModuleExtend
            // 
            this.chkModuleExtend.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkModuleExtend.AutoEllipsis = true;
            this.chkModuleExtend.Location = new System.Drawing.Point(3, 35);
            this.chkModuleExtend.Name = "chkModuleExtend";
            this.chkModuleExtend.Size = new System.Drawing.Size(130, 20);
            this.chkModuleExtend.TabIndex = 95;
            this.chkModuleExtend.Text = "数据组扩展";
            this.chkModuleExtend.UseVisualStyleBackColor = true;
            this.chkModuleExtend.Click += new System.EventHandler(this.chkModuleExtend_Click);
            // 
            // groupBoxCabinetInfo
            // 
            this.groupBoxCabinetInfo.Controls.Add(this.label_CabinetPosition);
            this.groupBoxCabinetInfo.Controls.Add(this.lblPoint);
            this.groupBoxCabinetInfo.Controls.Add(this.label_CabinetSizeValue);
            this.groupBoxCabinetInfo.Controls.Add(this.lblVolume);
            this.groupBoxCabinetInfo.Controls.Add(this.label_CahinetPhysicalGroupNum);
            this.groupBoxCabinetInfo.Controls.Add(this.label_ModuleCnt);
            this.groupBoxCabinetInfo.Controls.Add(this.label_PhysicalGroupNum);
            this.groupBoxCabinetInfo.Controls.Add(this.label_ModuleCntValue);
            this.groupBoxCabinetInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCabinetInfo.Location = new System.Drawing.Point(4, 578);
            this.groupBoxCabinetInfo.Name = "groupBoxCabinetInfo";
            this.groupBoxCabinetInfo.Size = new System.Drawing.Size(234, 121);
            this.groupBoxCabinetInfo.TabIndex = 92;
            this.groupBoxCabinetInfo.TabStop = false;
            this.groupBoxCabinetInfo.Text = "箱体信息";
            // 
            // label_CabinetPosition
            // 
            this.label_CabinetPosition.AutoSize = true;
            this.label_CabinetPosition.Location = new System.Drawing.Point(134, 49);
            this.label_CabinetPosition.Name = "label_CabinetPosition";
            this.label_CabinetPosition.Size = new System.Drawing.Size(11, 12);
            this.label_CabinetPosition.TabIndex = 89;
            this.label_CabinetPosition.Text = "0";
            // 
            // lblPoint
            // 
            this.lblPoint.AutoEllipsis = true;
            this.lblPoint.Location = new System.Drawing.Point(12, 49);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(101, 20);
            this.lblPoint.TabIndex = 88;
            this.lblPoint.Text = "箱体起始位置:";
            // 
            // label_CabinetSizeValue
            // 
            this.label_CabinetSizeValue.AutoSize = true;
            this.label_CabinetSizeValue.Location = new System.Drawing.Point(134, 27);
            this.label_CabinetSizeValue.Name = "label_CabinetSizeValue";
            this.label_CabinetSizeValue.Size = new System.Drawing.Size(11, 12);
            this.label_CabinetSizeValue.TabIndex = 87;
            this.label_CabinetSizeValue.Text = "0";
            // 
            // lblVolume
            // 
            this.lblVolume.AutoEllipsis = true;
            this.lblVolume.Location = new System.Drawing.Point(12, 27);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(97, 18);
            this.lblVolume.TabIndex = 86;
            this.lblVolume.Text = "箱体宽高:";
            // 
            // label_CahinetPhysicalGroupNum
            // 
            this.label_CahinetPhysicalGroupNum.AutoSize = true;
            this.label_CahinetPhysicalGroupNum.Location = new System.Drawing.Point(134, 96);
            this.label_CahinetPhysicalGroupNum.Name = "label_CahinetPhysicalGroupNum";
            this.label_CahinetPhysicalGroupNum.Size = new System.Drawing.Size(11, 12);
            this.label_CahinetPhysicalGroupNum.TabIndex = 85;
            this.label_CahinetPhysicalGroupNum.Text = "0";
            // 
            // label_ModuleCnt
            // 
            this.label_ModuleCnt.AutoEllipsis = true;
            this.label_ModuleCnt.Location = new System.Drawing.Point(13, 72);
            this.label_ModuleCnt.Name = "label_ModuleCnt";
            this.label_ModuleCnt.Size = new System.Drawing.Size(92, 18);
            this.label_ModuleCnt.TabIndex = 82;
            this.label_ModuleCnt.Text = "灯板个数:";
            // 
            // label_PhysicalGroupNum
            // 
            this.label_PhysicalGroupNum.AutoEllipsis = true;
            this.label_PhysicalGroupNum.Location = new System.Drawing.Point(12, 93);
            this.label_PhysicalGroupNum.Name = "label_PhysicalGroupNum";
            this.label_PhysicalGroupNum.Size = new System.Drawing.Size(92, 20);
            this.label_PhysicalGroupNum.TabIndex = 84;
            this.label_PhysicalGroupNum.Text = "数据组数:";
            // 
            // label_ModuleCntValue
            // 
            this.label_ModuleCntValue.AutoSize = true;
            this.label_ModuleCntValue.Location = new System.Drawing.Point(134, 72);
            this.label_ModuleCntValue.Name = "label_ModuleCntValue";
            this.label_ModuleCntValue.Size = new System.Drawing.Size(11, 12);
            this.label_ModuleCntValue.TabIndex = 83;
            this.label_ModuleCntValue.Text = "0";
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Controls.Add(this.label2);
            this.groupBox_ModuleInfo.Controls.Add(this.numericUpDown_ModuleArcRotate);
            this.groupBox_ModuleInfo.Controls.Add(this.label_ArcHeartDistance);
            this.groupBox_ModuleInfo.Controls.Add(this.numericUpDown_Sector);
            this.groupBox_ModuleInfo.Controls.Add(this.crystalButton_SectorRotate);
            this.groupBox_ModuleInfo.Controls.Add(this.crystalButton_ToSector);
            this.groupBox_ModuleInfo.Controls.Add(this.label_AngleUnit);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_Mirror);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_Rotate);
            this.groupBox_ModuleInfo.Controls.Add(this.crystalButton_Apply);
            this.groupBox_ModuleInfo.Controls.Add(this.comboBox_MorrorMode);
            this.groupBox_ModuleInfo.Controls.Add(this.numericUpDown_ModuleRotateValue);
            this.groupBox_ModuleInfo.Controls.Add(this.lblLEDPointValue);
            this.groupBox_ModuleInfo.Controls.Add(this.lblLEDPoint);
            this.groupBox_ModuleInfo.Controls.Add(this.lblLEDVolumeValue);
            this.groupBox_ModuleInfo.Controls.Add(this.lblLEDName);
            this.groupBox_ModuleInfo.Controls.Add(this.lblLEDVolume);
            this.groupBox_ModuleInfo.Controls.Add(this.lblChipNameValue);
            this.groupBox_ModuleInfo.Controls.Add(this.lblLEDNameValue);
            this.groupBox_ModuleInfo.Controls.Add(this.lblScannerCount);
            this.groupBox_ModuleInfo.Controls.Add(this.lblChipName);
            this.groupBox_ModuleInfo.Controls.Add(this.lblScanCountValue);
            this.groupBox_ModuleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ModuleInfo.Location = new System.Drawing.Point(4, 312);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(234, 259);
            this.groupBox_ModuleInfo.TabIndex = 8;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "灯板信息";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(163, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(8, 8);
            this.label2.TabIndex = 119;
            this.label2.Text = "°";
            // 
            // numericUpDown_ModuleArcRotate
            // 
            this.numericUpDown_ModuleArcRotate.DecimalPlaces = 3;
            this.numericUpDown_ModuleArcRotate.Location = new System.Drawing.Point(106, 231);
            this.numericUpDown_ModuleArcRotate.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_ModuleArcRotate.Name = "numericUpDown_ModuleArcRotate";
            this.numericUpDown_ModuleArcRotate.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_ModuleArcRotate.TabIndex = 118;
            // 
            // label_ArcHeartDistance
            // 
            this.label_ArcHeartDistance.AutoEllipsis = true;
            this.label_ArcHeartDistance.Location = new System.Drawing.Point(12, 199);
            this.label_ArcHeartDistance.Name = "label_ArcHeartDistance";
            this.label_ArcHeartDistance.Size = new System.Drawing.Size(92, 18);
            this.label_ArcHeartDistance.TabIndex = 117;
            this.label_ArcHeartDistance.Text = "弧心距：";
            this.label_ArcHeartDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Sector
            // 
            this.numericUpDown_Sector.Location = new System.Drawing.Point(110, 198);
            this.numericUpDown_Sector.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDown_Sector.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Sector.Name = "numericUpDown_Sector";
            this.numericUpDown_Sector.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_Sector.TabIndex = 116;
            this.numericUpDown_Sector.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // crystalButton_SectorRotate
            // 
            this.crystalButton_SectorRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SectorRotate.AutoEllipsis = true;
            this.crystalButton_SectorRotate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SectorRotate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SectorRotate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SectorRotate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SectorRotate.ButtonCornorRadius = 5;
            this.crystalButton_SectorRotate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SectorRotate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SectorRotate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SectorRotate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SectorRotate.IsButtonFoucs = false;
            this.crystalButton_SectorRotate.Location = new System.Drawing.Point(175, 227);
            this.crystalButton_SectorRotate.Name = "crystalButton_SectorRotate";
            this.crystalButton_SectorRotate.Size = new System.Drawing.Size(56, 28);
            this.crystalButton_SectorRotate.TabIndex = 115;
            this.crystalButton_SectorRotate.Text = "弧形旋转";
            this.crystalButton_SectorRotate.Transparency = 50;
            this.crystalButton_SectorRotate.UseVisualStyleBackColor = false;
            this.crystalButton_SectorRotate.Click += new System.EventHandler(this.crystalButton_SectorRotate_Click);
            // 
            // crystalButton_ToSector
            // 
            this.crystalButton_ToSector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ToSector.AutoEllipsis = true;
            this.crystalButton_ToSector.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ToSector.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ToSector.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ToSector.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ToSector.ButtonCornorRadius = 5;
            this.crystalButton_ToSector.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ToSector.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ToSector.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ToSector.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ToSector.IsButtonFoucs = false;
            this.crystalButton_ToSector.Location = new System.Drawing.Point(175, 194);
            this.crystalButton_ToSector.Name = "crystalButton_ToSector";
            this.crystalButton_ToSector.Size = new System.Drawing.Size(56, 28);
            this.crystalButton_ToSector.TabIndex = 114;
            this.crystalButton_ToSector.Text = "弧形转换";
            this.crystalButton_ToSector.Transparency = 50;
            this.crystalButton_ToSector.UseVisualStyleBackColor = false;
            this.crystalButton_ToSector.Click += new System.EventHandler(this.crystalButton_ToSector_Click);
            // 
            // label_AngleUnit
            // 
            this.label_AngleUnit.Location = new System.Drawing.Point(171, 143);
            this.label_AngleUnit.Name = "label_AngleUnit";
            this.label_AngleUnit.Size = new System.Drawing.Size(8, 8);
            this.label_AngleUnit.TabIndex = 110;
            this.label_AngleUnit.Text = "°";
            // 
            // radioButton_Mirror
            // 
            this.radioButton_Mirror.AutoEllipsis = true;
            this.radioButton_Mirror.Location = new System.Drawing.Point(12, 167);
            this.radioButton_Mirror.Name = "radioButton_Mirror";
            this.radioButton_Mirror.Size = new System.Drawing.Size(92, 18);
            this.radioButton_Mirror.TabIndex = 109;
            this.radioButton_Mirror.Text = "镜像模式";
            this.radioButton_Mirror.UseVisualStyleBackColor = true;
            // 
            // radioButton_Rotate
            // 
            this.radioButton_Rotate.AutoEllipsis = true;
            this.radioButton_Rotate.Checked = true;
            this.radioButton_Rotate.Location = new System.Drawing.Point(12, 142);
            this.radioButton_Rotate.Name = "radioButton_Rotate";
            this.radioButton_Rotate.Size = new System.Drawing.Size(92, 18);
            this.radioButton_Rotate.TabIndex = 108;
            this.radioButton_Rotate.TabStop = true;
            this.radioButton_Rotate.Text = "旋转";
            this.radioButton_Rotate.UseVisualStyleBackColor = true;
            // 
            // crystalButton_Apply
            // 
            this.crystalButton_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Apply.AutoEllipsis = true;
            this.crystalButton_Apply.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Apply.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Apply.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Apply.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Apply.ButtonCornorRadius = 5;
            this.crystalButton_Apply.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Apply.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Apply.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Apply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Apply.IsButtonFoucs = false;
            this.crystalButton_Apply.Location = new System.Drawing.Point(175, 161);
            this.crystalButton_Apply.Name = "crystalButton_Apply";
            this.crystalButton_Apply.Size = new System.Drawing.Size(56, 28);
            this.crystalButton_Apply.TabIndex = 107;
            this.crystalButton_Apply.Text = "应用";
            this.crystalButton_Apply.Transparency = 50;
            this.crystalButton_Apply.UseVisualStyleBackColor = false;
            this.crystalButton_Apply.Click += new System.EventHandler(this.crystalButton_Apply_Click);
            // 
            // comboBox_MorrorMode
            // 
            this.comboBox_MorrorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MorrorMode.FormattingEnabled = true;
            this.comboBox_MorrorMode.Items.AddRange(new object[] {
            "上下",
            "左右"});
            this.comboBox_MorrorMode.Location = new System.Drawing.Point(110, 166);
            this.comboBox_MorrorMode.Name = "comboBox_MorrorMode";
            this.comboBox_MorrorMode.Size = new System.Drawing.Size(56, 20);
            this.comboBox_MorrorMode.TabIndex = 105;
            // 
            // numericUpDown_ModuleRotateValue
            // 
            this.numericUpDown_ModuleRotateValue.Location = new System.Drawing.Point(110, 141);
            this.numericUpDown_ModuleRotateValue.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_ModuleRotateValue.Name = "numericUpDown_ModuleRotateValue";
            this.numericUpDown_ModuleRotateValue.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_ModuleRotateValue.TabIndex = 104;
            // 
            // lblLEDPointValue
            // 
            this.lblLEDPointValue.AutoEllipsis = true;
            this.lblLEDPointValue.Location = new System.Drawing.Point(134, 115);
            this.lblLEDPointValue.Name = "lblLEDPointValue";
            this.lblLEDPointValue.Size = new System.Drawing.Size(93, 18);
            this.lblLEDPointValue.TabIndex = 99;
            this.lblLEDPointValue.Text = "0";
            this.lblLEDPointValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLEDPoint
            // 
            this.lblLEDPoint.AutoEllipsis = true;
            this.lblLEDPoint.Location = new System.Drawing.Point(12, 117);
            this.lblLEDPoint.Name = "lblLEDPoint";
            this.lblLEDPoint.Size = new System.Drawing.Size(97, 18);
            this.lblLEDPoint.TabIndex = 98;
            this.lblLEDPoint.Text = "灯板起始坐标：";
            this.lblLEDPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLEDVolumeValue
            // 
            this.lblLEDVolumeValue.AutoEllipsis = true;
            this.lblLEDVolumeValue.Location = new System.Drawing.Point(134, 91);
            this.lblLEDVolumeValue.Name = "lblLEDVolumeValue";
            this.lblLEDVolumeValue.Size = new System.Drawing.Size(93, 18);
            this.lblLEDVolumeValue.TabIndex = 97;
            this.lblLEDVolumeValue.Text = "0";
            this.lblLEDVolumeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLEDName
            // 
            this.lblLEDName.AutoEllipsis = true;
            this.lblLEDName.Location = new System.Drawing.Point(12, 17);
            this.lblLEDName.Name = "lblLEDName";
            this.lblLEDName.Size = new System.Drawing.Size(97, 18);
            this.lblLEDName.TabIndex = 94;
            this.lblLEDName.Text = "灯板名称:";
            this.lblLEDName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLEDVolume
            // 
            this.lblLEDVolume.AutoEllipsis = true;
            this.lblLEDVolume.Location = new System.Drawing.Point(12, 92);
            this.lblLEDVolume.Name = "lblLEDVolume";
            this.lblLEDVolume.Size = new System.Drawing.Size(97, 18);
            this.lblLEDVolume.TabIndex = 96;
            this.lblLEDVolume.Text = "灯板宽高：";
            this.lblLEDVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChipNameValue
            // 
            this.lblChipNameValue.AutoEllipsis = true;
            this.lblChipNameValue.Location = new System.Drawing.Point(134, 41);
            this.lblChipNameValue.Name = "lblChipNameValue";
            this.lblChipNameValue.Size = new System.Drawing.Size(93, 18);
            this.lblChipNameValue.TabIndex = 91;
            this.lblChipNameValue.Text = "0";
            this.lblChipNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLEDNameValue
            // 
            this.lblLEDNameValue.AutoEllipsis = true;
            this.lblLEDNameValue.Location = new System.Drawing.Point(134, 17);
            this.lblLEDNameValue.Name = "lblLEDNameValue";
            this.lblLEDNameValue.Size = new System.Drawing.Size(93, 18);
            this.lblLEDNameValue.TabIndex = 95;
            this.lblLEDNameValue.Text = "0";
            this.lblLEDNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScannerCount
            // 
            this.lblScannerCount.AutoEllipsis = true;
            this.lblScannerCount.Location = new System.Drawing.Point(12, 67);
            this.lblScannerCount.Name = "lblScannerCount";
            this.lblScannerCount.Size = new System.Drawing.Size(97, 18);
            this.lblScannerCount.TabIndex = 92;
            this.lblScannerCount.Text = "扫描数:";
            this.lblScannerCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChipName
            // 
            this.lblChipName.AutoEllipsis = true;
            this.lblChipName.Location = new System.Drawing.Point(12, 42);
            this.lblChipName.Name = "lblChipName";
            this.lblChipName.Size = new System.Drawing.Size(97, 18);
            this.lblChipName.TabIndex = 90;
            this.lblChipName.Text = "芯片名称:";
            this.lblChipName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScanCountValue
            // 
            this.lblScanCountValue.AutoEllipsis = true;
            this.lblScanCountValue.Location = new System.Drawing.Point(134, 65);
            this.lblScanCountValue.Name = "lblScanCountValue";
            this.lblScanCountValue.Size = new System.Drawing.Size(93, 18);
            this.lblScanCountValue.TabIndex = 93;
            this.lblScanCountValue.Text = "0";
            this.lblScanCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_Layout
            // 
            this.tableLayoutPanel_Layout.BackColor = System.Drawing.Color.AliceBlue;
            this.tableLayoutPanel_Layout.ColumnCount = 2;
            this.tableLayoutPanel_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 248F));
            this.tableLayoutPanel_Layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Layout.Controls.Add(this.irRegularCabinetConstruction_build, 1, 1);
            this.tableLayoutPanel_Layout.Controls.Add(this.doubleBufferPanel4, 1, 2);
            this.tableLayoutPanel_Layout.Controls.Add(this.doubleBufferPanel3, 0, 0);
            this.tableLayoutPanel_Layout.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel_Layout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Layout.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Layout.Name = "tableLayoutPanel_Layout";
            this.tableLayoutPanel_Layout.RowCount = 3;
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel_Layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Layout.Size = new System.Drawing.Size(1256, 709);
            this.tableLayoutPanel_Layout.TabIndex = 0;
            // 
            // irRegularCabinetConstruction_build
            // 
            this.irRegularCabinetConstruction_build.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.irRegularCabinetConstruction_build.CabinetEffectiveEdgeColor = System.Drawing.Color.LawnGreen;
            this.irRegularCabinetConstruction_build.CabinetEffectiveEdgeLineWidth = 2F;
            this.irRegularCabinetConstruction_build.CabinetGroupCount = 2;
            this.irRegularCabinetConstruction_build.ConnectCoordinatesFontColor = System.Drawing.Color.Black;
            this.irRegularCabinetConstruction_build.ConnectionLineVisible = true;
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
            this.irRegularCabinetConstruction_build.DataGroupMappingVisible = true;
            this.irRegularCabinetConstruction_build.Dock = System.Windows.Forms.DockStyle.Fill;
            this.irRegularCabinetConstruction_build.DrawRegionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(55)))), ((int)(((byte)(25)))));
            this.irRegularCabinetConstruction_build.EdgeLineVisible = true;
            this.irRegularCabinetConstruction_build.GridCols = 64;
            this.irRegularCabinetConstruction_build.GridDrawLocationStyle = Nova.Control.Grid.BasicGrid.DrawLoationType.LeftTop;
            this.irRegularCabinetConstruction_build.GridRows = 64;
            this.irRegularCabinetConstruction_build.IsAutoZoom = false;
            this.irRegularCabinetConstruction_build.IsDrawNum = false;
            this.irRegularCabinetConstruction_build.IsMannulHubMappingMode = false;
            this.irRegularCabinetConstruction_build.IsSetOneModuleRectInValid = false;
            this.irRegularCabinetConstruction_build.IsStaticCabinet = false;
            this.irRegularCabinetConstruction_build.LeftMouseSelectedBoxColor = System.Drawing.Color.Yellow;
            this.irRegularCabinetConstruction_build.LineColor = System.Drawing.Color.Black;
            this.irRegularCabinetConstruction_build.LineWidth = 1F;
            this.irRegularCabinetConstruction_build.Location = new System.Drawing.Point(252, 74);
            this.irRegularCabinetConstruction_build.Margin = new System.Windows.Forms.Padding(4);
            this.irRegularCabinetConstruction_build.ModuleBackColor = System.Drawing.Color.Transparent;
            this.irRegularCabinetConstruction_build.ModuleDataGroupLineClr = System.Drawing.Color.Fuchsia;
            this.irRegularCabinetConstruction_build.ModuleDataGroupLineWidth = 1F;
            this.irRegularCabinetConstruction_build.ModuleEdgeLineColor = System.Drawing.Color.Blue;
            this.irRegularCabinetConstruction_build.ModuleEdgeLineWidth = 2F;
            this.irRegularCabinetConstruction_build.ModuleEffectiveFileldColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(160)))), ((int)(((byte)(114)))));
            this.irRegularCabinetConstruction_build.ModuleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.irRegularCabinetConstruction_build.ModuleGridColor = System.Drawing.Color.Black;
            this.irRegularCabinetConstruction_build.ModuleHeight = 10;
            this.irRegularCabinetConstruction_build.ModuleWidth = 10;
            this.irRegularCabinetConstruction_build.MouseWheelUnitPixels = 5;
            this.irRegularCabinetConstruction_build.Name = "irRegularCabinetConstruction_build";
            this.irRegularCabinetConstruction_build.NumColor = System.Drawing.Color.Blue;
            this.irRegularCabinetConstruction_build.NumFont = new System.Drawing.Font("宋体", 8F);
            this.irRegularCabinetConstruction_build.SelectedGroupColorOfModule = System.Drawing.Color.Transparent;
            this.irRegularCabinetConstruction_build.SelectedModuleEdgeLineColor = System.Drawing.Color.Yellow;
            this.irRegularCabinetConstruction_build.SelectedModuleEffectiveFileldColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(169)))), ((int)(((byte)(242)))));
            this.irRegularCabinetConstruction_build.SelectModuleBackColor = System.Drawing.Color.Transparent;
            this.irRegularCabinetConstruction_build.SelectModuleEdgeWidth = 2F;
            this.irRegularCabinetConstruction_build.Size = new System.Drawing.Size(1000, 576);
            this.irRegularCabinetConstruction_build.TabIndex = 87;
            this.irRegularCabinetConstruction_build.TabStop = false;
            this.irRegularCabinetConstruction_build.CurrentOperateEvent += new SyveTra.GigabitSystem.Control.IrRegularCabinetConstruction_NewVersion.CurrentOperateEventHandler(this.irRegularCabinetConstruction_build_CurrentOperateEvent);
            this.irRegularCabinetConstruction_build.DisPlayRegionMouseMove += new System.Windows.Forms.MouseEventHandler(this.irRegularCabinetConstruction_build_DisPlayRegionMouseMove);
            this.irRegularCabinetConstruction_build.DisPlayRegionKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.irRegularCabinetConstruction_build_DisPlayRegionKeyDown);
            this.irRegularCabinetConstruction_build.DisplayRegionMouseLeave += new System.EventHandler(this.irRegularCabinetConstruction_build_DisplayRegionMouseLeave);
            this.irRegularCabinetConstruction_build.DisplayRegionMouseEnter += new System.EventHandler(this.irRegularCabinetConstruction_build_DisplayRegionMouseEnter);
            // 
            // doubleBufferPanel4
            // 
            this.doubleBufferPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.doubleBufferPanel4.Controls.Add(this.panel2);
            this.doubleBufferPanel4.Controls.Add(this.crystalButton_Load);
            this.doubleBufferPanel4.Controls.Add(this.crystalButton_Cancel);
            this.doubleBufferPanel4.Controls.Add(this.crystalButton_OK);
            this.doubleBufferPanel4.Controls.Add(this.crystalButton_Save);
            this.doubleBufferPanel4.Location = new System.Drawing.Point(356, 657);
            this.doubleBufferPanel4.Name = "doubleBufferPanel4";
            this.doubleBufferPanel4.Size = new System.Drawing.Size(897, 49);
            this.doubleBufferPanel4.TabIndex = 81;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.linkLabel_KeyTip);
            this.panel2.Controls.Add(this.chkDrawRectange);
            this.panel2.Controls.Add(this.checkBox_ConnectLine);
            this.panel2.Controls.Add(this.checkBox_GroupShow);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(438, 49);
            this.panel2.TabIndex = 96;
            // 
            // linkLabel_KeyTip
            // 
            this.linkLabel_KeyTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel_KeyTip.AutoEllipsis = true;
            this.linkLabel_KeyTip.Location = new System.Drawing.Point(3, 14);
            this.linkLabel_KeyTip.Name = "linkLabel_KeyTip";
            this.linkLabel_KeyTip.Padding = new System.Windows.Forms.Padding(5);
            this.linkLabel_KeyTip.Size = new System.Drawing.Size(114, 26);
            this.linkLabel_KeyTip.TabIndex = 91;
            this.linkLabel_KeyTip.TabStop = true;
            this.linkLabel_KeyTip.Text = "快捷键提示";
            this.linkLabel_KeyTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel_KeyTip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_KeyTip_LinkClicked);
            // 
            // chkDrawRectange
            // 
            this.chkDrawRectange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDrawRectange.AutoEllipsis = true;
            this.chkDrawRectange.Checked = true;
            this.chkDrawRectange.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDrawRectange.Location = new System.Drawing.Point(335, 17);
            this.chkDrawRectange.Name = "chkDrawRectange";
            this.chkDrawRectange.Size = new System.Drawing.Size(97, 20);
            this.chkDrawRectange.TabIndex = 95;
            this.chkDrawRectange.Text = "箱体边框线";
            this.chkDrawRectange.UseVisualStyleBackColor = true;
            this.chkDrawRectange.Click += new System.EventHandler(this.chkDrawRectange_Click);
            // 
            // checkBox_ConnectLine
            // 
            this.checkBox_ConnectLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_ConnectLine.AutoEllipsis = true;
            this.checkBox_ConnectLine.Checked = true;
            this.checkBox_ConnectLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ConnectLine.Location = new System.Drawing.Point(230, 17);
            this.checkBox_ConnectLine.Name = "checkBox_ConnectLine";
            this.checkBox_ConnectLine.Size = new System.Drawing.Size(97, 20);
            this.checkBox_ConnectLine.TabIndex = 93;
            this.checkBox_ConnectLine.Text = "连线";
            this.checkBox_ConnectLine.UseVisualStyleBackColor = true;
            this.checkBox_ConnectLine.Click += new System.EventHandler(this.checkBox_ConnectLine_Click);
            // 
            // checkBox_GroupShow
            // 
            this.checkBox_GroupShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_GroupShow.AutoEllipsis = true;
            this.checkBox_GroupShow.Checked = true;
            this.checkBox_GroupShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GroupShow.Location = new System.Drawing.Point(125, 17);
            this.checkBox_GroupShow.Name = "checkBox_GroupShow";
            this.checkBox_GroupShow.Size = new System.Drawing.Size(97, 20);
            this.checkBox_GroupShow.TabIndex = 94;
            this.checkBox_GroupShow.Text = "数据组显示";
            this.checkBox_GroupShow.UseVisualStyleBackColor = true;
            this.checkBox_GroupShow.Click += new System.EventHandler(this.checkBox_GroupShow_Click);
            // 
            // crystalButton_Load
            // 
            this.crystalButton_Load.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_Load.Location = new System.Drawing.Point(451, 10);
            this.crystalButton_Load.Name = "crystalButton_Load";
            this.crystalButton_Load.Size = new System.Drawing.Size(100, 32);
            this.crystalButton_Load.TabIndex = 92;
            this.crystalButton_Load.Text = "载入";
            this.crystalButton_Load.Transparency = 50;
            this.crystalButton_Load.UseVisualStyleBackColor = false;
            this.crystalButton_Load.Click += new System.EventHandler(this.crystalButton_Load_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_Cancel.Location = new System.Drawing.Point(788, 10);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(100, 32);
            this.crystalButton_Cancel.TabIndex = 90;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_OK.Location = new System.Drawing.Point(676, 11);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(100, 31);
            this.crystalButton_OK.TabIndex = 89;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // crystalButton_Save
            // 
            this.crystalButton_Save.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_Save.Location = new System.Drawing.Point(563, 10);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new System.Drawing.Size(100, 32);
            this.crystalButton_Save.TabIndex = 88;
            this.crystalButton_Save.Text = "保存";
            this.crystalButton_Save.Transparency = 50;
            this.crystalButton_Save.UseVisualStyleBackColor = false;
            this.crystalButton_Save.Click += new System.EventHandler(this.crystalButton_Save_Click);
            // 
            // FrmIrregularCabinetNew1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1256, 709);
            this.Controls.Add(this.tableLayoutPanel_Layout);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmIrregularCabinetNew1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "构造异形箱体";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmIrregularCabinet_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmIrregularCabinet_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.button_Sub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button_Add)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox_Zoom.ResumeLayout(false);
            this.groupBox_Edit.ResumeLayout(false);
            this.groupBoxDock.ResumeLayout(false);
            this.doubleBufferPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox_dataGroupOperate.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBoxCabinetInfo.ResumeLayout(false);
            this.groupBoxCabinetInfo.PerformLayout();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleArcRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleRotateValue)).EndInit();
            this.tableLayoutPanel_Layout.ResumeLayout(false);
            this.doubleBufferPanel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
