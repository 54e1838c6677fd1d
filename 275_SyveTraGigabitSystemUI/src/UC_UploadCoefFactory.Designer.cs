using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// 界面对象
	/// </summary>
	public partial class UC_UploadCoefFactory : UC_CorrectionBase
	{
        private void InitializeComponent()
        {
			this.seperatePanel_headText = new Nova.Control.Panel.SeperatePanel();
			this.label_DBPath = new System.Windows.Forms.Label();
			this.textBox_DbPath = new System.Windows.Forms.TextBox();
			this.checkBox_Folder = new System.Windows.Forms.CheckBox();
			this.crystalButton_ReadMrvID = new Nova.Control.CrystalButton();
			this.crystalButton_SelectPath = new Nova.Control.CrystalButton();
			this.groupBox_UploadCoef = new System.Windows.Forms.GroupBox();
			this.comboBox_CoefType = new Nova.Control.ComboBoxWithTooltip();
			this.label_CoefType = new System.Windows.Forms.Label();
			this.radioButton_serPortUpload = new System.Windows.Forms.RadioButton();
			this.radioButton_dviUpload = new System.Windows.Forms.RadioButton();
			this.crystalButton_uploadCoef = new Nova.Control.CrystalButton();
			this.crystalButton_nextStep = new Nova.Control.CrystalButton();
			this.crystalButton_restart = new Nova.Control.CrystalButton();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.fbd = new System.Windows.Forms.FolderBrowserDialog();
			this.crystalButton_ExportIDToFile = new Nova.Control.CrystalButton();
			this.button_UploadcabinetID = new Nova.Control.CrystalButton();
			this.Button_ExportAllScreenData = new Nova.Control.CrystalButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControl_UploadCoefs = new System.Windows.Forms.TabControl();
			this.tabPage_UploadCoefs = new System.Windows.Forms.TabPage();
			this.groupBox_CaseID = new System.Windows.Forms.GroupBox();
			this.labMsg = new System.Windows.Forms.Label();
			this.button_ImportCaseID = new Nova.Control.CrystalButton();
			this.Button_BackCaseID = new Nova.Control.CrystalButton();
			this.radioButton_ImportcabinetID = new System.Windows.Forms.RadioButton();
			this.radioButton_ReadcabinetID = new System.Windows.Forms.RadioButton();
			this.tabPage_UploadCaseID = new System.Windows.Forms.TabPage();
			this.label_Msg = new System.Windows.Forms.Label();
			this.label_CaseIDfile = new System.Windows.Forms.Label();
			this.TbxidFIlePath = new System.Windows.Forms.TextBox();
			this.button_LoadFile = new Nova.Control.CrystalButton();
			this.tabPage_ExportFullScreanDB = new System.Windows.Forms.TabPage();
			this.panel_ExportFullScreanDB = new System.Windows.Forms.Panel();
			this.groupBox_AllScreen = new System.Windows.Forms.GroupBox();
			this.labMsgAllScreen = new System.Windows.Forms.Label();
			this.button_ImportCaseIDAllScreen = new Nova.Control.CrystalButton();
			this.Button_BackCaseIDAllScreen = new Nova.Control.CrystalButton();
			this.radioButton_ImportcabinetIDAllScreen = new System.Windows.Forms.RadioButton();
			this.radioButton_ReadcabinetIDAllScreen = new System.Windows.Forms.RadioButton();
			this.textBox_DbPathAllScreen = new System.Windows.Forms.TextBox();
			this.label_DBPathAllScreen = new System.Windows.Forms.Label();
			this.checkBox_FolderAllScreen = new System.Windows.Forms.CheckBox();
			this.crystalButton_SelectPathAllScreen = new Nova.Control.CrystalButton();
			this.uC_ScreenAreaAcquirer = new SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer();
			this.groupBox_UploadCoef.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControl_UploadCoefs.SuspendLayout();
			this.tabPage_UploadCoefs.SuspendLayout();
			this.groupBox_CaseID.SuspendLayout();
			this.tabPage_UploadCaseID.SuspendLayout();
			this.tabPage_ExportFullScreanDB.SuspendLayout();
			this.panel_ExportFullScreanDB.SuspendLayout();
			this.groupBox_AllScreen.SuspendLayout();
			this.SuspendLayout();
			// 
			// seperatePanel_headText
			// 
			this.seperatePanel_headText.BackColor = System.Drawing.Color.AliceBlue;
			this.seperatePanel_headText.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
			this.seperatePanel_headText.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.seperatePanel_headText.GradualStartColor = System.Drawing.Color.Blue;
			this.seperatePanel_headText.GradualStopColor = System.Drawing.Color.LightBlue;
			this.seperatePanel_headText.Location = new System.Drawing.Point(0, 58);
			this.seperatePanel_headText.Name = "seperatePanel_headText";
			this.seperatePanel_headText.SeperateLineHeight = 2;
			this.seperatePanel_headText.Size = new System.Drawing.Size(831, 19);
			this.seperatePanel_headText.TabIndex = 1;
			this.seperatePanel_headText.Text = "选择要操作的系数区域";
			// 
			// label_DBPath
			// 
			this.label_DBPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_DBPath.AutoEllipsis = true;
			this.label_DBPath.Location = new System.Drawing.Point(6, 79);
			this.label_DBPath.Name = "label_DBPath";
			this.label_DBPath.Size = new System.Drawing.Size(111, 21);
			this.label_DBPath.TabIndex = 5;
			this.label_DBPath.Text = "箱体数据库地址：";
			this.label_DBPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_DbPath
			// 
			this.textBox_DbPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBox_DbPath.Location = new System.Drawing.Point(123, 80);
			this.textBox_DbPath.Name = "textBox_DbPath";
			this.textBox_DbPath.ReadOnly = true;
			this.textBox_DbPath.Size = new System.Drawing.Size(478, 21);
			this.textBox_DbPath.TabIndex = 6;
			// 
			// checkBox_Folder
			// 
			this.checkBox_Folder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBox_Folder.AutoEllipsis = true;
			this.checkBox_Folder.Location = new System.Drawing.Point(607, 80);
			this.checkBox_Folder.Name = "checkBox_Folder";
			this.checkBox_Folder.Size = new System.Drawing.Size(85, 21);
			this.checkBox_Folder.TabIndex = 8;
			this.checkBox_Folder.Text = "文件夹";
			this.checkBox_Folder.UseVisualStyleBackColor = true;
			this.checkBox_Folder.CheckedChanged += new System.EventHandler(this.checkBox_Folder_CheckedChanged);
			// 
			// crystalButton_ReadMrvID
			// 
			this.crystalButton_ReadMrvID.AutoEllipsis = true;
			this.crystalButton_ReadMrvID.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_ReadMrvID.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_ReadMrvID.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_ReadMrvID.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_ReadMrvID.ButtonCornorRadius = 5;
			this.crystalButton_ReadMrvID.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_ReadMrvID.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_ReadMrvID.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_ReadMrvID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_ReadMrvID.IsButtonFoucs = false;
			this.crystalButton_ReadMrvID.Location = new System.Drawing.Point(3, 13);
			this.crystalButton_ReadMrvID.Name = "crystalButton_ReadMrvID";
			this.crystalButton_ReadMrvID.Size = new System.Drawing.Size(121, 30);
			this.crystalButton_ReadMrvID.TabIndex = 10;
			this.crystalButton_ReadMrvID.Text = "回读全屏箱体ID";
			this.crystalButton_ReadMrvID.Transparency = 50;
			this.crystalButton_ReadMrvID.UseVisualStyleBackColor = false;
			this.crystalButton_ReadMrvID.Click += new System.EventHandler(this.crystalButton_ReadMrvID_Click);
			// 
			// crystalButton_SelectPath
			// 
			this.crystalButton_SelectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.crystalButton_SelectPath.AutoEllipsis = true;
			this.crystalButton_SelectPath.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SelectPath.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SelectPath.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SelectPath.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_SelectPath.ButtonCornorRadius = 5;
			this.crystalButton_SelectPath.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SelectPath.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SelectPath.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_SelectPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_SelectPath.IsButtonFoucs = false;
			this.crystalButton_SelectPath.Location = new System.Drawing.Point(698, 73);
			this.crystalButton_SelectPath.Name = "crystalButton_SelectPath";
			this.crystalButton_SelectPath.Size = new System.Drawing.Size(87, 30);
			this.crystalButton_SelectPath.TabIndex = 11;
			this.crystalButton_SelectPath.Text = "选择";
			this.crystalButton_SelectPath.Transparency = 50;
			this.crystalButton_SelectPath.UseVisualStyleBackColor = false;
			this.crystalButton_SelectPath.Click += new System.EventHandler(this.crystalButton_SelectPath_Click);
			// 
			// groupBox_UploadCoef
			// 
			this.groupBox_UploadCoef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_UploadCoef.Controls.Add(this.comboBox_CoefType);
			this.groupBox_UploadCoef.Controls.Add(this.label_CoefType);
			this.groupBox_UploadCoef.Controls.Add(this.radioButton_serPortUpload);
			this.groupBox_UploadCoef.Controls.Add(this.radioButton_dviUpload);
			this.groupBox_UploadCoef.Controls.Add(this.crystalButton_uploadCoef);
			this.groupBox_UploadCoef.Location = new System.Drawing.Point(3, 111);
			this.groupBox_UploadCoef.Name = "groupBox_UploadCoef";
			this.groupBox_UploadCoef.Size = new System.Drawing.Size(813, 59);
			this.groupBox_UploadCoef.TabIndex = 12;
			this.groupBox_UploadCoef.TabStop = false;
			this.groupBox_UploadCoef.Text = "操作";
			// 
			// comboBox_CoefType
			// 
			this.comboBox_CoefType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CoefType.FormattingEnabled = true;
			this.comboBox_CoefType.Location = new System.Drawing.Point(377, 20);
			this.comboBox_CoefType.Name = "comboBox_CoefType";
			this.comboBox_CoefType.Size = new System.Drawing.Size(121, 20);
			this.comboBox_CoefType.TabIndex = 77;
			// 
			// label_CoefType
			// 
			this.label_CoefType.AutoEllipsis = true;
			this.label_CoefType.Location = new System.Drawing.Point(276, 24);
			this.label_CoefType.Name = "label_CoefType";
			this.label_CoefType.Size = new System.Drawing.Size(95, 16);
			this.label_CoefType.TabIndex = 76;
			this.label_CoefType.Text = "系数类型：";
			// 
			// radioButton_serPortUpload
			// 
			this.radioButton_serPortUpload.AutoEllipsis = true;
			this.radioButton_serPortUpload.Checked = true;
			this.radioButton_serPortUpload.Location = new System.Drawing.Point(144, 22);
			this.radioButton_serPortUpload.Name = "radioButton_serPortUpload";
			this.radioButton_serPortUpload.Size = new System.Drawing.Size(103, 20);
			this.radioButton_serPortUpload.TabIndex = 4;
			this.radioButton_serPortUpload.TabStop = true;
			this.radioButton_serPortUpload.Text = "稳定上传";
			this.radioButton_serPortUpload.UseVisualStyleBackColor = true;
			// 
			// radioButton_dviUpload
			// 
			this.radioButton_dviUpload.AutoEllipsis = true;
			this.radioButton_dviUpload.Location = new System.Drawing.Point(29, 22);
			this.radioButton_dviUpload.Name = "radioButton_dviUpload";
			this.radioButton_dviUpload.Size = new System.Drawing.Size(103, 20);
			this.radioButton_dviUpload.TabIndex = 3;
			this.radioButton_dviUpload.Text = "快速上传";
			this.radioButton_dviUpload.UseVisualStyleBackColor = true;
			// 
			// crystalButton_uploadCoef
			// 
			this.crystalButton_uploadCoef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.crystalButton_uploadCoef.AutoEllipsis = true;
			this.crystalButton_uploadCoef.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_uploadCoef.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_uploadCoef.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_uploadCoef.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_uploadCoef.ButtonCornorRadius = 5;
			this.crystalButton_uploadCoef.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_uploadCoef.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_uploadCoef.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_uploadCoef.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_uploadCoef.IsButtonFoucs = false;
			this.crystalButton_uploadCoef.Location = new System.Drawing.Point(695, 18);
			this.crystalButton_uploadCoef.Name = "crystalButton_uploadCoef";
			this.crystalButton_uploadCoef.Size = new System.Drawing.Size(87, 28);
			this.crystalButton_uploadCoef.TabIndex = 5;
			this.crystalButton_uploadCoef.Text = "上传系数";
			this.crystalButton_uploadCoef.Transparency = 50;
			this.crystalButton_uploadCoef.UseVisualStyleBackColor = false;
			this.crystalButton_uploadCoef.Click += new System.EventHandler(this.crystalButton_uploadCoef_Click);
			// 
			// crystalButton_nextStep
			// 
			this.crystalButton_nextStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.crystalButton_nextStep.AutoEllipsis = true;
			this.crystalButton_nextStep.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_nextStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_nextStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_nextStep.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_nextStep.ButtonCornorRadius = 5;
			this.crystalButton_nextStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_nextStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_nextStep.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_nextStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_nextStep.IsButtonFoucs = false;
			this.crystalButton_nextStep.Location = new System.Drawing.Point(659, 663);
			this.crystalButton_nextStep.Name = "crystalButton_nextStep";
			this.crystalButton_nextStep.Size = new System.Drawing.Size(87, 30);
			this.crystalButton_nextStep.TabIndex = 14;
			this.crystalButton_nextStep.Text = "保存";
			this.crystalButton_nextStep.Transparency = 50;
			this.crystalButton_nextStep.UseVisualStyleBackColor = false;
			this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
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
			this.crystalButton_restart.Location = new System.Drawing.Point(752, 663);
			this.crystalButton_restart.Name = "crystalButton_restart";
			this.crystalButton_restart.Size = new System.Drawing.Size(87, 30);
			this.crystalButton_restart.TabIndex = 15;
			this.crystalButton_restart.Text = "返回";
			this.crystalButton_restart.Transparency = 50;
			this.crystalButton_restart.UseVisualStyleBackColor = false;
			this.crystalButton_restart.Click += new System.EventHandler(this.crystalButton_restart_Click);
			// 
			// crystalButton_ExportIDToFile
			// 
			this.crystalButton_ExportIDToFile.AutoEllipsis = true;
			this.crystalButton_ExportIDToFile.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_ExportIDToFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_ExportIDToFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_ExportIDToFile.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_ExportIDToFile.ButtonCornorRadius = 5;
			this.crystalButton_ExportIDToFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_ExportIDToFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_ExportIDToFile.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_ExportIDToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_ExportIDToFile.IsButtonFoucs = false;
			this.crystalButton_ExportIDToFile.Location = new System.Drawing.Point(131, 13);
			this.crystalButton_ExportIDToFile.Name = "crystalButton_ExportIDToFile";
			this.crystalButton_ExportIDToFile.Size = new System.Drawing.Size(121, 30);
			this.crystalButton_ExportIDToFile.TabIndex = 16;
			this.crystalButton_ExportIDToFile.Text = "导出全屏箱体ID文件";
			this.crystalButton_ExportIDToFile.Transparency = 50;
			this.crystalButton_ExportIDToFile.UseVisualStyleBackColor = false;
			this.crystalButton_ExportIDToFile.Click += new System.EventHandler(this.crystalButton_ExportIDToFile_Click);
			// 
			// button_UploadcabinetID
			// 
			this.button_UploadcabinetID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_UploadcabinetID.AutoEllipsis = true;
			this.button_UploadcabinetID.BackColor = System.Drawing.Color.DodgerBlue;
			this.button_UploadcabinetID.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.button_UploadcabinetID.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.button_UploadcabinetID.ButtonClickColor = System.Drawing.Color.Green;
			this.button_UploadcabinetID.ButtonCornorRadius = 5;
			this.button_UploadcabinetID.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.button_UploadcabinetID.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.button_UploadcabinetID.ForeColor = System.Drawing.Color.Black;
			this.button_UploadcabinetID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_UploadcabinetID.IsButtonFoucs = false;
			this.button_UploadcabinetID.Location = new System.Drawing.Point(124, 66);
			this.button_UploadcabinetID.Name = "button_UploadcabinetID";
			this.button_UploadcabinetID.Size = new System.Drawing.Size(90, 30);
			this.button_UploadcabinetID.TabIndex = 17;
			this.button_UploadcabinetID.Text = "上传";
			this.button_UploadcabinetID.Transparency = 50;
			this.button_UploadcabinetID.UseVisualStyleBackColor = false;
			this.button_UploadcabinetID.Click += new System.EventHandler(this.crystalButton_ImportIDFromFile_Click);
			// 
			// Button_ExportAllScreenData
			// 
			this.Button_ExportAllScreenData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Button_ExportAllScreenData.AutoEllipsis = true;
			this.Button_ExportAllScreenData.BackColor = System.Drawing.Color.DodgerBlue;
			this.Button_ExportAllScreenData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.Button_ExportAllScreenData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.Button_ExportAllScreenData.ButtonClickColor = System.Drawing.Color.Green;
			this.Button_ExportAllScreenData.ButtonCornorRadius = 5;
			this.Button_ExportAllScreenData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.Button_ExportAllScreenData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.Button_ExportAllScreenData.ForeColor = System.Drawing.Color.Black;
			this.Button_ExportAllScreenData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Button_ExportAllScreenData.IsButtonFoucs = false;
			this.Button_ExportAllScreenData.Location = new System.Drawing.Point(13, 128);
			this.Button_ExportAllScreenData.Name = "Button_ExportAllScreenData";
			this.Button_ExportAllScreenData.Size = new System.Drawing.Size(132, 30);
			this.Button_ExportAllScreenData.TabIndex = 18;
			this.Button_ExportAllScreenData.Text = "导出全屏数据库文件";
			this.Button_ExportAllScreenData.Transparency = 50;
			this.Button_ExportAllScreenData.UseVisualStyleBackColor = false;
			this.Button_ExportAllScreenData.Click += new System.EventHandler(this.crystalButton_ExportAllScreenData_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.crystalButton_ReadMrvID);
			this.panel1.Controls.Add(this.seperatePanel_headText);
			this.panel1.Controls.Add(this.crystalButton_ExportIDToFile);
			this.panel1.Location = new System.Drawing.Point(11, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(831, 77);
			this.panel1.TabIndex = 20;
			// 
			// tabControl_UploadCoefs
			// 
			this.tabControl_UploadCoefs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl_UploadCoefs.Controls.Add(this.tabPage_UploadCoefs);
			this.tabControl_UploadCoefs.Controls.Add(this.tabPage_UploadCaseID);
			this.tabControl_UploadCoefs.Controls.Add(this.tabPage_ExportFullScreanDB);
			this.tabControl_UploadCoefs.Location = new System.Drawing.Point(14, 444);
			this.tabControl_UploadCoefs.Name = "tabControl_UploadCoefs";
			this.tabControl_UploadCoefs.SelectedIndex = 0;
			this.tabControl_UploadCoefs.Size = new System.Drawing.Size(828, 205);
			this.tabControl_UploadCoefs.TabIndex = 21;
			this.tabControl_UploadCoefs.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage_UploadCoefs
			// 
			this.tabPage_UploadCoefs.Controls.Add(this.groupBox_CaseID);
			this.tabPage_UploadCoefs.Controls.Add(this.textBox_DbPath);
			this.tabPage_UploadCoefs.Controls.Add(this.label_DBPath);
			this.tabPage_UploadCoefs.Controls.Add(this.checkBox_Folder);
			this.tabPage_UploadCoefs.Controls.Add(this.crystalButton_SelectPath);
			this.tabPage_UploadCoefs.Controls.Add(this.groupBox_UploadCoef);
			this.tabPage_UploadCoefs.Location = new System.Drawing.Point(4, 22);
			this.tabPage_UploadCoefs.Name = "tabPage_UploadCoefs";
			this.tabPage_UploadCoefs.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_UploadCoefs.Size = new System.Drawing.Size(820, 179);
			this.tabPage_UploadCoefs.TabIndex = 0;
			this.tabPage_UploadCoefs.Text = "上传校正系数";
			this.tabPage_UploadCoefs.UseVisualStyleBackColor = true;
			// 
			// groupBox_CaseID
			// 
			this.groupBox_CaseID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_CaseID.Controls.Add(this.labMsg);
			this.groupBox_CaseID.Controls.Add(this.button_ImportCaseID);
			this.groupBox_CaseID.Controls.Add(this.Button_BackCaseID);
			this.groupBox_CaseID.Controls.Add(this.radioButton_ImportcabinetID);
			this.groupBox_CaseID.Controls.Add(this.radioButton_ReadcabinetID);
			this.groupBox_CaseID.Location = new System.Drawing.Point(3, 4);
			this.groupBox_CaseID.Name = "groupBox_CaseID";
			this.groupBox_CaseID.Size = new System.Drawing.Size(813, 56);
			this.groupBox_CaseID.TabIndex = 22;
			this.groupBox_CaseID.TabStop = false;
			this.groupBox_CaseID.Text = "箱体ID";
			// 
			// labMsg
			// 
			this.labMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labMsg.AutoEllipsis = true;
			this.labMsg.AutoSize = true;
			this.labMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labMsg.ForeColor = System.Drawing.Color.Black;
			this.labMsg.Location = new System.Drawing.Point(498, 27);
			this.labMsg.Name = "labMsg";
			this.labMsg.Size = new System.Drawing.Size(0, 12);
			this.labMsg.TabIndex = 23;
			// 
			// button_ImportCaseID
			// 
			this.button_ImportCaseID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_ImportCaseID.AutoEllipsis = true;
			this.button_ImportCaseID.BackColor = System.Drawing.Color.DodgerBlue;
			this.button_ImportCaseID.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.button_ImportCaseID.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.button_ImportCaseID.ButtonClickColor = System.Drawing.Color.Green;
			this.button_ImportCaseID.ButtonCornorRadius = 5;
			this.button_ImportCaseID.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.button_ImportCaseID.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.button_ImportCaseID.ForeColor = System.Drawing.Color.Black;
			this.button_ImportCaseID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_ImportCaseID.IsButtonFoucs = false;
			this.button_ImportCaseID.Location = new System.Drawing.Point(258, 16);
			this.button_ImportCaseID.Name = "button_ImportCaseID";
			this.button_ImportCaseID.Size = new System.Drawing.Size(110, 30);
			this.button_ImportCaseID.TabIndex = 21;
			this.button_ImportCaseID.Text = "导入箱体ID";
			this.button_ImportCaseID.Transparency = 50;
			this.button_ImportCaseID.UseVisualStyleBackColor = false;
			this.button_ImportCaseID.Visible = false;
			this.button_ImportCaseID.Click += new System.EventHandler(this.CBtnImportCaseID_Click);
			// 
			// Button_BackCaseID
			// 
			this.Button_BackCaseID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_BackCaseID.AutoEllipsis = true;
			this.Button_BackCaseID.BackColor = System.Drawing.Color.DodgerBlue;
			this.Button_BackCaseID.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.Button_BackCaseID.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.Button_BackCaseID.ButtonClickColor = System.Drawing.Color.Green;
			this.Button_BackCaseID.ButtonCornorRadius = 5;
			this.Button_BackCaseID.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.Button_BackCaseID.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.Button_BackCaseID.ForeColor = System.Drawing.Color.Black;
			this.Button_BackCaseID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Button_BackCaseID.IsButtonFoucs = false;
			this.Button_BackCaseID.Location = new System.Drawing.Point(258, 16);
			this.Button_BackCaseID.Name = "Button_BackCaseID";
			this.Button_BackCaseID.Size = new System.Drawing.Size(110, 30);
			this.Button_BackCaseID.TabIndex = 20;
			this.Button_BackCaseID.Text = "回读选中箱体ID";
			this.Button_BackCaseID.Transparency = 50;
			this.Button_BackCaseID.UseVisualStyleBackColor = false;
			this.Button_BackCaseID.Visible = false;
			this.Button_BackCaseID.Click += new System.EventHandler(this.CBtnBackCabinetID_Click);
			// 
			// radioButton_ImportcabinetID
			// 
			this.radioButton_ImportcabinetID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioButton_ImportcabinetID.AutoEllipsis = true;
			this.radioButton_ImportcabinetID.Location = new System.Drawing.Point(95, 22);
			this.radioButton_ImportcabinetID.Name = "radioButton_ImportcabinetID";
			this.radioButton_ImportcabinetID.Size = new System.Drawing.Size(47, 16);
			this.radioButton_ImportcabinetID.TabIndex = 19;
			this.radioButton_ImportcabinetID.TabStop = true;
			this.radioButton_ImportcabinetID.Text = "导入";
			this.radioButton_ImportcabinetID.UseVisualStyleBackColor = true;
			this.radioButton_ImportcabinetID.CheckedChanged += new System.EventHandler(this.RBtnCaseID1_CheckedChanged);
			// 
			// radioButton_ReadcabinetID
			// 
			this.radioButton_ReadcabinetID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioButton_ReadcabinetID.AutoEllipsis = true;
			this.radioButton_ReadcabinetID.Location = new System.Drawing.Point(12, 22);
			this.radioButton_ReadcabinetID.Name = "radioButton_ReadcabinetID";
			this.radioButton_ReadcabinetID.Size = new System.Drawing.Size(47, 16);
			this.radioButton_ReadcabinetID.TabIndex = 18;
			this.radioButton_ReadcabinetID.TabStop = true;
			this.radioButton_ReadcabinetID.Text = "回读";
			this.radioButton_ReadcabinetID.UseVisualStyleBackColor = true;
			this.radioButton_ReadcabinetID.CheckedChanged += new System.EventHandler(this.RBtnCaseID1_CheckedChanged);
			// 
			// tabPage_UploadCaseID
			// 
			this.tabPage_UploadCaseID.Controls.Add(this.label_Msg);
			this.tabPage_UploadCaseID.Controls.Add(this.label_CaseIDfile);
			this.tabPage_UploadCaseID.Controls.Add(this.TbxidFIlePath);
			this.tabPage_UploadCaseID.Controls.Add(this.button_LoadFile);
			this.tabPage_UploadCaseID.Controls.Add(this.button_UploadcabinetID);
			this.tabPage_UploadCaseID.Location = new System.Drawing.Point(4, 22);
			this.tabPage_UploadCaseID.Name = "tabPage_UploadCaseID";
			this.tabPage_UploadCaseID.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_UploadCaseID.Size = new System.Drawing.Size(820, 179);
			this.tabPage_UploadCaseID.TabIndex = 1;
			this.tabPage_UploadCaseID.Text = "上传箱体ID";
			this.tabPage_UploadCaseID.UseVisualStyleBackColor = true;
			// 
			// label_Msg
			// 
			this.label_Msg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_Msg.AutoEllipsis = true;
			this.label_Msg.AutoSize = true;
			this.label_Msg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_Msg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label_Msg.Location = new System.Drawing.Point(20, 123);
			this.label_Msg.Name = "label_Msg";
			this.label_Msg.Size = new System.Drawing.Size(606, 12);
			this.label_Msg.TabIndex = 21;
			this.label_Msg.Text = "重要提示：上传箱体ID会重写箱体ID，如果上传了错误的箱体ID，则有可能导致校正系数无法正常维护。";
			// 
			// label_CaseIDfile
			// 
			this.label_CaseIDfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_CaseIDfile.AutoEllipsis = true;
			this.label_CaseIDfile.AutoSize = true;
			this.label_CaseIDfile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_CaseIDfile.ForeColor = System.Drawing.Color.Black;
			this.label_CaseIDfile.Location = new System.Drawing.Point(20, 27);
			this.label_CaseIDfile.Name = "label_CaseIDfile";
			this.label_CaseIDfile.Size = new System.Drawing.Size(71, 12);
			this.label_CaseIDfile.TabIndex = 20;
			this.label_CaseIDfile.Text = "箱体ID文件:";
			// 
			// TbxidFIlePath
			// 
			this.TbxidFIlePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.TbxidFIlePath.Location = new System.Drawing.Point(124, 24);
			this.TbxidFIlePath.Name = "TbxidFIlePath";
			this.TbxidFIlePath.ReadOnly = true;
			this.TbxidFIlePath.Size = new System.Drawing.Size(478, 21);
			this.TbxidFIlePath.TabIndex = 12;
			// 
			// button_LoadFile
			// 
			this.button_LoadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_LoadFile.AutoEllipsis = true;
			this.button_LoadFile.BackColor = System.Drawing.Color.DodgerBlue;
			this.button_LoadFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.button_LoadFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.button_LoadFile.ButtonClickColor = System.Drawing.Color.Green;
			this.button_LoadFile.ButtonCornorRadius = 5;
			this.button_LoadFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.button_LoadFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.button_LoadFile.ForeColor = System.Drawing.Color.Black;
			this.button_LoadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_LoadFile.IsButtonFoucs = false;
			this.button_LoadFile.Location = new System.Drawing.Point(640, 18);
			this.button_LoadFile.Name = "button_LoadFile";
			this.button_LoadFile.Size = new System.Drawing.Size(87, 30);
			this.button_LoadFile.TabIndex = 13;
			this.button_LoadFile.Text = "选择";
			this.button_LoadFile.Transparency = 50;
			this.button_LoadFile.UseVisualStyleBackColor = false;
			this.button_LoadFile.Click += new System.EventHandler(this.BtnLoadFile_Click);
			// 
			// tabPage_ExportFullScreanDB
			// 
			this.tabPage_ExportFullScreanDB.Controls.Add(this.panel_ExportFullScreanDB);
			this.tabPage_ExportFullScreanDB.Location = new System.Drawing.Point(4, 22);
			this.tabPage_ExportFullScreanDB.Name = "tabPage_ExportFullScreanDB";
			this.tabPage_ExportFullScreanDB.Size = new System.Drawing.Size(820, 179);
			this.tabPage_ExportFullScreanDB.TabIndex = 2;
			this.tabPage_ExportFullScreanDB.Text = "导出全屏数据库文件";
			this.tabPage_ExportFullScreanDB.UseVisualStyleBackColor = true;
			// 
			// panel_ExportFullScreanDB
			// 
			this.panel_ExportFullScreanDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel_ExportFullScreanDB.BackColor = System.Drawing.Color.White;
			this.panel_ExportFullScreanDB.Controls.Add(this.groupBox_AllScreen);
			this.panel_ExportFullScreanDB.Controls.Add(this.textBox_DbPathAllScreen);
			this.panel_ExportFullScreanDB.Controls.Add(this.label_DBPathAllScreen);
			this.panel_ExportFullScreanDB.Controls.Add(this.Button_ExportAllScreenData);
			this.panel_ExportFullScreanDB.Controls.Add(this.checkBox_FolderAllScreen);
			this.panel_ExportFullScreanDB.Controls.Add(this.crystalButton_SelectPathAllScreen);
			this.panel_ExportFullScreanDB.Location = new System.Drawing.Point(0, 3);
			this.panel_ExportFullScreanDB.Name = "panel_ExportFullScreanDB";
			this.panel_ExportFullScreanDB.Size = new System.Drawing.Size(818, 180);
			this.panel_ExportFullScreanDB.TabIndex = 22;
			// 
			// groupBox_AllScreen
			// 
			this.groupBox_AllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_AllScreen.Controls.Add(this.labMsgAllScreen);
			this.groupBox_AllScreen.Controls.Add(this.button_ImportCaseIDAllScreen);
			this.groupBox_AllScreen.Controls.Add(this.Button_BackCaseIDAllScreen);
			this.groupBox_AllScreen.Controls.Add(this.radioButton_ImportcabinetIDAllScreen);
			this.groupBox_AllScreen.Controls.Add(this.radioButton_ReadcabinetIDAllScreen);
			this.groupBox_AllScreen.Location = new System.Drawing.Point(3, 4);
			this.groupBox_AllScreen.Name = "groupBox_AllScreen";
			this.groupBox_AllScreen.Size = new System.Drawing.Size(812, 64);
			this.groupBox_AllScreen.TabIndex = 23;
			this.groupBox_AllScreen.TabStop = false;
			this.groupBox_AllScreen.Text = "箱体ID";
			// 
			// labMsgAllScreen
			// 
			this.labMsgAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labMsgAllScreen.AutoEllipsis = true;
			this.labMsgAllScreen.AutoSize = true;
			this.labMsgAllScreen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labMsgAllScreen.ForeColor = System.Drawing.Color.Black;
			this.labMsgAllScreen.Location = new System.Drawing.Point(564, 32);
			this.labMsgAllScreen.Name = "labMsgAllScreen";
			this.labMsgAllScreen.Size = new System.Drawing.Size(0, 12);
			this.labMsgAllScreen.TabIndex = 22;
			// 
			// button_ImportCaseIDAllScreen
			// 
			this.button_ImportCaseIDAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_ImportCaseIDAllScreen.AutoEllipsis = true;
			this.button_ImportCaseIDAllScreen.BackColor = System.Drawing.Color.DodgerBlue;
			this.button_ImportCaseIDAllScreen.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.button_ImportCaseIDAllScreen.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.button_ImportCaseIDAllScreen.ButtonClickColor = System.Drawing.Color.Green;
			this.button_ImportCaseIDAllScreen.ButtonCornorRadius = 5;
			this.button_ImportCaseIDAllScreen.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.button_ImportCaseIDAllScreen.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.button_ImportCaseIDAllScreen.ForeColor = System.Drawing.Color.Black;
			this.button_ImportCaseIDAllScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_ImportCaseIDAllScreen.IsButtonFoucs = false;
			this.button_ImportCaseIDAllScreen.Location = new System.Drawing.Point(268, 21);
			this.button_ImportCaseIDAllScreen.Name = "button_ImportCaseIDAllScreen";
			this.button_ImportCaseIDAllScreen.Size = new System.Drawing.Size(110, 30);
			this.button_ImportCaseIDAllScreen.TabIndex = 21;
			this.button_ImportCaseIDAllScreen.Text = "导入箱体ID";
			this.button_ImportCaseIDAllScreen.Transparency = 50;
			this.button_ImportCaseIDAllScreen.UseVisualStyleBackColor = false;
			this.button_ImportCaseIDAllScreen.Visible = false;
			this.button_ImportCaseIDAllScreen.Click += new System.EventHandler(this.CBtnImportCaseID_Click);
			// 
			// Button_BackCaseIDAllScreen
			// 
			this.Button_BackCaseIDAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Button_BackCaseIDAllScreen.AutoEllipsis = true;
			this.Button_BackCaseIDAllScreen.BackColor = System.Drawing.Color.DodgerBlue;
			this.Button_BackCaseIDAllScreen.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.Button_BackCaseIDAllScreen.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.Button_BackCaseIDAllScreen.ButtonClickColor = System.Drawing.Color.Green;
			this.Button_BackCaseIDAllScreen.ButtonCornorRadius = 5;
			this.Button_BackCaseIDAllScreen.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.Button_BackCaseIDAllScreen.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.Button_BackCaseIDAllScreen.ForeColor = System.Drawing.Color.Black;
			this.Button_BackCaseIDAllScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Button_BackCaseIDAllScreen.IsButtonFoucs = false;
			this.Button_BackCaseIDAllScreen.Location = new System.Drawing.Point(268, 21);
			this.Button_BackCaseIDAllScreen.Name = "Button_BackCaseIDAllScreen";
			this.Button_BackCaseIDAllScreen.Size = new System.Drawing.Size(110, 30);
			this.Button_BackCaseIDAllScreen.TabIndex = 20;
			this.Button_BackCaseIDAllScreen.Text = "回读选中箱体ID";
			this.Button_BackCaseIDAllScreen.Transparency = 50;
			this.Button_BackCaseIDAllScreen.UseVisualStyleBackColor = false;
			this.Button_BackCaseIDAllScreen.Visible = false;
			this.Button_BackCaseIDAllScreen.Click += new System.EventHandler(this.CBtnBackCabinetID_Click);
			// 
			// radioButton_ImportcabinetIDAllScreen
			// 
			this.radioButton_ImportcabinetIDAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.radioButton_ImportcabinetIDAllScreen.AutoSize = true;
			this.radioButton_ImportcabinetIDAllScreen.Location = new System.Drawing.Point(95, 29);
			this.radioButton_ImportcabinetIDAllScreen.Name = "radioButton_ImportcabinetIDAllScreen";
			this.radioButton_ImportcabinetIDAllScreen.Size = new System.Drawing.Size(47, 16);
			this.radioButton_ImportcabinetIDAllScreen.TabIndex = 19;
			this.radioButton_ImportcabinetIDAllScreen.TabStop = true;
			this.radioButton_ImportcabinetIDAllScreen.Text = "导入";
			this.radioButton_ImportcabinetIDAllScreen.UseVisualStyleBackColor = true;
			this.radioButton_ImportcabinetIDAllScreen.CheckedChanged += new System.EventHandler(this.radioButton_ReadcabinetIDAllScreen_CheckedChanged);
			// 
			// radioButton_ReadcabinetIDAllScreen
			// 
			this.radioButton_ReadcabinetIDAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.radioButton_ReadcabinetIDAllScreen.AutoSize = true;
			this.radioButton_ReadcabinetIDAllScreen.Location = new System.Drawing.Point(12, 29);
			this.radioButton_ReadcabinetIDAllScreen.Name = "radioButton_ReadcabinetIDAllScreen";
			this.radioButton_ReadcabinetIDAllScreen.Size = new System.Drawing.Size(47, 16);
			this.radioButton_ReadcabinetIDAllScreen.TabIndex = 18;
			this.radioButton_ReadcabinetIDAllScreen.TabStop = true;
			this.radioButton_ReadcabinetIDAllScreen.Text = "回读";
			this.radioButton_ReadcabinetIDAllScreen.UseVisualStyleBackColor = true;
			this.radioButton_ReadcabinetIDAllScreen.CheckedChanged += new System.EventHandler(this.radioButton_ReadcabinetIDAllScreen_CheckedChanged);
			// 
			// textBox_DbPathAllScreen
			// 
			this.textBox_DbPathAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBox_DbPathAllScreen.Location = new System.Drawing.Point(130, 83);
			this.textBox_DbPathAllScreen.Name = "textBox_DbPathAllScreen";
			this.textBox_DbPathAllScreen.ReadOnly = true;
			this.textBox_DbPathAllScreen.Size = new System.Drawing.Size(478, 21);
			this.textBox_DbPathAllScreen.TabIndex = 13;
			// 
			// label_DBPathAllScreen
			// 
			this.label_DBPathAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label_DBPathAllScreen.Location = new System.Drawing.Point(12, 74);
			this.label_DBPathAllScreen.Name = "label_DBPathAllScreen";
			this.label_DBPathAllScreen.Size = new System.Drawing.Size(112, 35);
			this.label_DBPathAllScreen.TabIndex = 12;
			this.label_DBPathAllScreen.Text = "箱体数据库地址：";
			this.label_DBPathAllScreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_FolderAllScreen
			// 
			this.checkBox_FolderAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBox_FolderAllScreen.Location = new System.Drawing.Point(614, 76);
			this.checkBox_FolderAllScreen.Name = "checkBox_FolderAllScreen";
			this.checkBox_FolderAllScreen.Size = new System.Drawing.Size(78, 35);
			this.checkBox_FolderAllScreen.TabIndex = 14;
			this.checkBox_FolderAllScreen.Text = "文件夹";
			this.checkBox_FolderAllScreen.UseVisualStyleBackColor = true;
			this.checkBox_FolderAllScreen.CheckedChanged += new System.EventHandler(this.checkBox_Folder_CheckedChanged);
			// 
			// crystalButton_SelectPathAllScreen
			// 
			this.crystalButton_SelectPathAllScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.crystalButton_SelectPathAllScreen.AutoEllipsis = true;
			this.crystalButton_SelectPathAllScreen.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SelectPathAllScreen.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SelectPathAllScreen.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SelectPathAllScreen.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_SelectPathAllScreen.ButtonCornorRadius = 5;
			this.crystalButton_SelectPathAllScreen.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_SelectPathAllScreen.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_SelectPathAllScreen.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_SelectPathAllScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_SelectPathAllScreen.IsButtonFoucs = false;
			this.crystalButton_SelectPathAllScreen.Location = new System.Drawing.Point(700, 76);
			this.crystalButton_SelectPathAllScreen.Name = "crystalButton_SelectPathAllScreen";
			this.crystalButton_SelectPathAllScreen.Size = new System.Drawing.Size(87, 30);
			this.crystalButton_SelectPathAllScreen.TabIndex = 15;
			this.crystalButton_SelectPathAllScreen.Text = "选择";
			this.crystalButton_SelectPathAllScreen.Transparency = 50;
			this.crystalButton_SelectPathAllScreen.UseVisualStyleBackColor = false;
			this.crystalButton_SelectPathAllScreen.Click += new System.EventHandler(this.crystalButton_SelectPathAllScreen_Click);
			// 
			// uC_ScreenAreaAcquirer
			// 
			this.uC_ScreenAreaAcquirer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uC_ScreenAreaAcquirer.BackColor = System.Drawing.Color.AliceBlue;
			this.uC_ScreenAreaAcquirer.CurrentScreenIndex = 0;
			this.uC_ScreenAreaAcquirer.CurSelectType = SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer.AreaSelectType.ScanBoard;
			this.uC_ScreenAreaAcquirer.HWCardType = ((SyveTra.GigabitSystem.Common.NSCardType)(65535));
			this.uC_ScreenAreaAcquirer.IsCtrlUse = true;
			this.uC_ScreenAreaAcquirer.LEDDisplayInfoList = null;
			this.uC_ScreenAreaAcquirer.Location = new System.Drawing.Point(11, 78);
			this.uC_ScreenAreaAcquirer.Name = "uC_ScreenAreaAcquirer";
			this.uC_ScreenAreaAcquirer.PhysicalDisplayInfoList = null;
			this.uC_ScreenAreaAcquirer.ScreenOperationMode = ((SyveTra.CorrectionProtocol.ScreenOperationMode)(255));
			this.uC_ScreenAreaAcquirer.SelectByPixelsEnable = true;
			this.uC_ScreenAreaAcquirer.SelectedPixelHeight = 10;
			this.uC_ScreenAreaAcquirer.SelectedPixelStartX = 0;
			this.uC_ScreenAreaAcquirer.SelectedPixelStartY = 0;
			this.uC_ScreenAreaAcquirer.SelectedPixelWidth = 10;
			this.uC_ScreenAreaAcquirer.SelectedType = "Topology";
			this.uC_ScreenAreaAcquirer.Size = new System.Drawing.Size(831, 360);
			this.uC_ScreenAreaAcquirer.TabIndex = 0;
			// 
			// UC_UploadCoefFactory
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.uC_ScreenAreaAcquirer);
			this.Controls.Add(this.crystalButton_nextStep);
			this.Controls.Add(this.crystalButton_restart);
			this.Controls.Add(this.tabControl_UploadCoefs);
			this.Name = "UC_UploadCoefFactory";
			this.Size = new System.Drawing.Size(850, 708);
			this.Load += new System.EventHandler(this.UC_UploadCoefFactory_Load);
			this.VisibleChanged += new System.EventHandler(this.UC_UploadCoefFactory_VisibleChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UC_UploadCoefFactory_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UC_UploadCoefFactory_KeyUp);
			this.groupBox_UploadCoef.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabControl_UploadCoefs.ResumeLayout(false);
			this.tabPage_UploadCoefs.ResumeLayout(false);
			this.tabPage_UploadCoefs.PerformLayout();
			this.groupBox_CaseID.ResumeLayout(false);
			this.groupBox_CaseID.PerformLayout();
			this.tabPage_UploadCaseID.ResumeLayout(false);
			this.tabPage_UploadCaseID.PerformLayout();
			this.tabPage_ExportFullScreanDB.ResumeLayout(false);
			this.panel_ExportFullScreanDB.ResumeLayout(false);
			this.panel_ExportFullScreanDB.PerformLayout();
			this.groupBox_AllScreen.ResumeLayout(false);
			this.groupBox_AllScreen.PerformLayout();
			this.ResumeLayout(false);

		}

		// The control fields that InitializeComponent assigns (the designer file held none).
		private System.ComponentModel.IContainer components = null;
		private Nova.Control.Panel.SeperatePanel seperatePanel_headText;
		private System.Windows.Forms.Label label_DBPath;
		private System.Windows.Forms.TextBox textBox_DbPath;
		private System.Windows.Forms.CheckBox checkBox_Folder;
		private Nova.Control.CrystalButton crystalButton_ReadMrvID;
		private Nova.Control.CrystalButton crystalButton_SelectPath;
		private System.Windows.Forms.GroupBox groupBox_UploadCoef;
		private Nova.Control.ComboBoxWithTooltip comboBox_CoefType;
		private System.Windows.Forms.Label label_CoefType;
		private System.Windows.Forms.RadioButton radioButton_serPortUpload;
		private System.Windows.Forms.RadioButton radioButton_dviUpload;
		private Nova.Control.CrystalButton crystalButton_uploadCoef;
		private Nova.Control.CrystalButton crystalButton_nextStep;
		private Nova.Control.CrystalButton crystalButton_restart;
		private System.Windows.Forms.OpenFileDialog ofd;
		private System.Windows.Forms.FolderBrowserDialog fbd;
		private Nova.Control.CrystalButton crystalButton_ExportIDToFile;
		private Nova.Control.CrystalButton button_UploadcabinetID;
		private Nova.Control.CrystalButton Button_ExportAllScreenData;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tabControl_UploadCoefs;
		private System.Windows.Forms.TabPage tabPage_UploadCoefs;
		private System.Windows.Forms.GroupBox groupBox_CaseID;
		private System.Windows.Forms.Label labMsg;
		private Nova.Control.CrystalButton button_ImportCaseID;
		private Nova.Control.CrystalButton Button_BackCaseID;
		private System.Windows.Forms.RadioButton radioButton_ImportcabinetID;
		private System.Windows.Forms.RadioButton radioButton_ReadcabinetID;
		private System.Windows.Forms.TabPage tabPage_UploadCaseID;
		private System.Windows.Forms.Label label_Msg;
		private System.Windows.Forms.Label label_CaseIDfile;
		private System.Windows.Forms.TextBox TbxidFIlePath;
		private Nova.Control.CrystalButton button_LoadFile;
		private System.Windows.Forms.TabPage tabPage_ExportFullScreanDB;
		private System.Windows.Forms.Panel panel_ExportFullScreanDB;
		private System.Windows.Forms.GroupBox groupBox_AllScreen;
		private System.Windows.Forms.Label labMsgAllScreen;
		private Nova.Control.CrystalButton button_ImportCaseIDAllScreen;
		private Nova.Control.CrystalButton Button_BackCaseIDAllScreen;
		private System.Windows.Forms.RadioButton radioButton_ImportcabinetIDAllScreen;
		private System.Windows.Forms.RadioButton radioButton_ReadcabinetIDAllScreen;
		private System.Windows.Forms.TextBox textBox_DbPathAllScreen;
		private System.Windows.Forms.Label label_DBPathAllScreen;
		private System.Windows.Forms.CheckBox checkBox_FolderAllScreen;
		private Nova.Control.CrystalButton crystalButton_SelectPathAllScreen;
		private SyveTra.GigabitSystem.UI.UC_ScreenAreaAcquirer uC_ScreenAreaAcquirer;
	}
}
