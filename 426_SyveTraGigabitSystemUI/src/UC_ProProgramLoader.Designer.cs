namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ProProgramLoader
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerProgressBar = new System.Windows.Forms.Timer(this.components);
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label_LoadProgramRate = new System.Windows.Forms.Label();
            this.label_TipStatus = new System.Windows.Forms.Label();
            this.groupBox_HardProgramEditMessage = new System.Windows.Forms.GroupBox();
            this.checkBox_SmartModule = new System.Windows.Forms.CheckBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.tabControl_HardEditMessage = new System.Windows.Forms.TabControl();
            this.tabPage_NovaProHD = new System.Windows.Forms.TabPage();
            this.treeView_SenderCardMCU = new System.Windows.Forms.TreeView();
            this.tabPage_ScanerMCU = new System.Windows.Forms.TabPage();
            this.treeView_ScanderMCU = new System.Windows.Forms.TreeView();
            this.tabPage_ScanerFPGA = new System.Windows.Forms.TabPage();
            this.treeView_ScanderFPGA = new System.Windows.Forms.TreeView();
            this.tabPage_MoudelMcuVer = new System.Windows.Forms.TabPage();
            this.TreeView_MoudelMcuVer = new Nova.Control.DoubleBufferControl.DoubleBufferTreeView();
            this.button_UpdateEditMessage = new Nova.Control.CrystalButton();
            this.numericUpDown_ScanerBo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SenderBo = new System.Windows.Forms.NumericUpDown();
            this.label_ReceivingCard = new System.Windows.Forms.Label();
            this.label_SendCard = new System.Windows.Forms.Label();
            this.radioButton_Specified = new System.Windows.Forms.RadioButton();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.groupBox_MutualInformation = new System.Windows.Forms.GroupBox();
            this.listBoxUserMessage = new System.Windows.Forms.ListBox();
            this.button_Clear = new Nova.Control.CrystalButton();
            this.groupBox_LoadProgram = new System.Windows.Forms.GroupBox();
            this.groupBox_Golden = new System.Windows.Forms.GroupBox();
            this.crystalButton_ApplyLoad = new Nova.Control.CrystalButton();
            this.button_RefreshGoldenVer = new Nova.Control.CrystalButton();
            this.label_GoldenVer = new System.Windows.Forms.Label();
            this.label_Golden = new System.Windows.Forms.Label();
            this.button_ExitLoad = new Nova.Control.CrystalButton();
            this.button_SaveFPGAGolden = new Nova.Control.CrystalButton();
            this.button_LoadFPGAGolden = new Nova.Control.CrystalButton();
            this.groupBox_SelectLoadItems = new System.Windows.Forms.GroupBox();
            this.label_ProHDVer = new System.Windows.Forms.Label();
            this.label_ScanFPGA = new System.Windows.Forms.Label();
            this.label_ModuleMCUVer = new System.Windows.Forms.Label();
            this.label_ScanMCU = new System.Windows.Forms.Label();
            this.checkBox_UpdateAllFiles = new System.Windows.Forms.CheckBox();
            this.uC_SelectedSendType = new UC_SelectedSendType();
            this.checkBox_SendCard8028 = new System.Windows.Forms.CheckBox();
            this.checkBox_SendCard4C = new System.Windows.Forms.CheckBox();
            this.button_ReConnected = new Nova.Control.CrystalButton();
            this.button_Update = new Nova.Control.CrystalButton();
            this.checkBox_SendCard5C = new System.Windows.Forms.CheckBox();
            this.checkBox_SendCardMCU = new System.Windows.Forms.CheckBox();
            this.checkBox_WordStock = new System.Windows.Forms.CheckBox();
            this.checkBox_Webpage = new System.Windows.Forms.CheckBox();
            this.checkBox_Image = new System.Windows.Forms.CheckBox();
            this.groupBox_SelectProgram = new System.Windows.Forms.GroupBox();
            this.pnlDownloadType = new System.Windows.Forms.Panel();
            this.linkLabel_multiPackage = new System.Windows.Forms.LinkLabel();
            this.btn_ProgramLibrary = new Nova.Control.CrystalButton();
            this.label_firmware = new System.Windows.Forms.Label();
            this.crystalButton_importlocal = new Nova.Control.CrystalButton();
            this.crystalButton_importcloud = new Nova.Control.CrystalButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button_ReadBack = new Nova.Control.CrystalButton();
            this.button_BrowseFilePath = new Nova.Control.CrystalButton();
            this.textBox_FolderFileName = new System.Windows.Forms.TextBox();
            this.label_ProgramPath = new System.Windows.Forms.Label();
            this.label_VerText = new System.Windows.Forms.Label();
            this.label_Ver = new System.Windows.Forms.Label();
            this.label_ProgramNameText = new System.Windows.Forms.Label();
            this.label_ProgramName = new System.Windows.Forms.Label();
            this.groupBox_SelectOperationCommPort = new System.Windows.Forms.GroupBox();
            this.label_RemoteIP = new System.Windows.Forms.Label();
            this.comboBox_RemoteIPAndPort = new System.Windows.Forms.ComboBox();
            this.label_EquipmentNumberText = new System.Windows.Forms.Label();
            this.label_EquipmentNumber = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.uC_HWVersionInfo1 = new SyveTra.GigabitSystem.UI.UC_HWVersionInfo();
            this.groupBox_HardProgramEditMessage.SuspendLayout();
            this.tabControl_HardEditMessage.SuspendLayout();
            this.tabPage_NovaProHD.SuspendLayout();
            this.tabPage_ScanerMCU.SuspendLayout();
            this.tabPage_ScanerFPGA.SuspendLayout();
            this.tabPage_MoudelMcuVer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanerBo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SenderBo)).BeginInit();
            this.groupBox_MutualInformation.SuspendLayout();
            this.groupBox_LoadProgram.SuspendLayout();
            this.groupBox_Golden.SuspendLayout();
            this.groupBox_SelectLoadItems.SuspendLayout();
            this.groupBox_SelectProgram.SuspendLayout();
            this.pnlDownloadType.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox_SelectOperationCommPort.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerProgressBar
            // 
            this.timerProgressBar.Enabled = true;
            this.timerProgressBar.Tick += new System.EventHandler(this.timerProgressBar_Tick);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(540, 709);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(123, 15);
            this.progressBar.TabIndex = 30;
            // 
            // label_LoadProgramRate
            // 
            this.label_LoadProgramRate.AutoSize = true;
            this.label_LoadProgramRate.BackColor = System.Drawing.Color.AliceBlue;
            this.label_LoadProgramRate.ForeColor = System.Drawing.Color.Green;
            this.label_LoadProgramRate.Location = new System.Drawing.Point(701, 710);
            this.label_LoadProgramRate.Name = "label_LoadProgramRate";
            this.label_LoadProgramRate.Size = new System.Drawing.Size(17, 12);
            this.label_LoadProgramRate.TabIndex = 32;
            this.label_LoadProgramRate.Text = "0%";
            // 
            // label_TipStatus
            // 
            this.label_TipStatus.AutoSize = true;
            this.label_TipStatus.BackColor = System.Drawing.Color.AliceBlue;
            this.label_TipStatus.ForeColor = System.Drawing.Color.Green;
            this.label_TipStatus.Location = new System.Drawing.Point(17, 710);
            this.label_TipStatus.Name = "label_TipStatus";
            this.label_TipStatus.Size = new System.Drawing.Size(41, 12);
            this.label_TipStatus.TabIndex = 37;
            this.label_TipStatus.Text = "label8";
            this.label_TipStatus.Visible = false;
            // 
            // groupBox_HardProgramEditMessage
            // 
            this.groupBox_HardProgramEditMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_HardProgramEditMessage.Controls.Add(this.checkBox_SmartModule);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.label_Port);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.tabControl_HardEditMessage);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.button_UpdateEditMessage);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.numericUpDown_ScanerBo);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.numericUpDown_Port);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.numericUpDown_SenderBo);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.label_ReceivingCard);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.label_SendCard);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.radioButton_Specified);
            this.groupBox_HardProgramEditMessage.Controls.Add(this.radioButton_All);
            this.groupBox_HardProgramEditMessage.Location = new System.Drawing.Point(17, 616);
            this.groupBox_HardProgramEditMessage.Name = "groupBox_HardProgramEditMessage";
            this.groupBox_HardProgramEditMessage.Size = new System.Drawing.Size(712, 84);
            this.groupBox_HardProgramEditMessage.TabIndex = 33;
            this.groupBox_HardProgramEditMessage.TabStop = false;
            this.groupBox_HardProgramEditMessage.Text = "硬件程序版本信息";
            // 
            // checkBox_SmartModule
            // 
            this.checkBox_SmartModule.AutoEllipsis = true;
            this.checkBox_SmartModule.Location = new System.Drawing.Point(511, 24);
            this.checkBox_SmartModule.Name = "checkBox_SmartModule";
            this.checkBox_SmartModule.Size = new System.Drawing.Size(103, 21);
            this.checkBox_SmartModule.TabIndex = 31;
            this.checkBox_SmartModule.Text = "刷新灯版信息";
            this.checkBox_SmartModule.UseVisualStyleBackColor = true;
            // 
            // label_Port
            // 
            this.label_Port.AutoEllipsis = true;
            this.label_Port.Location = new System.Drawing.Point(310, 29);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(35, 20);
            this.label_Port.TabIndex = 14;
            this.label_Port.Text = "网口:";
            // 
            // tabControl_HardEditMessage
            // 
            this.tabControl_HardEditMessage.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl_HardEditMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_HardEditMessage.Controls.Add(this.tabPage_NovaProHD);
            this.tabControl_HardEditMessage.Controls.Add(this.tabPage_ScanerMCU);
            this.tabControl_HardEditMessage.Controls.Add(this.tabPage_ScanerFPGA);
            this.tabControl_HardEditMessage.Controls.Add(this.tabPage_MoudelMcuVer);
            this.tabControl_HardEditMessage.ItemSize = new System.Drawing.Size(126, 20);
            this.tabControl_HardEditMessage.Location = new System.Drawing.Point(15, 53);
            this.tabControl_HardEditMessage.Multiline = true;
            this.tabControl_HardEditMessage.Name = "tabControl_HardEditMessage";
            this.tabControl_HardEditMessage.SelectedIndex = 0;
            this.tabControl_HardEditMessage.ShowToolTips = true;
            this.tabControl_HardEditMessage.Size = new System.Drawing.Size(688, 64);
            this.tabControl_HardEditMessage.TabIndex = 13;
            // 
            // tabPage_NovaProHD
            // 
            this.tabPage_NovaProHD.Controls.Add(this.treeView_SenderCardMCU);
            this.tabPage_NovaProHD.Location = new System.Drawing.Point(4, 4);
            this.tabPage_NovaProHD.Name = "tabPage_NovaProHD";
            this.tabPage_NovaProHD.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NovaProHD.Size = new System.Drawing.Size(680, 36);
            this.tabPage_NovaProHD.TabIndex = 0;
            this.tabPage_NovaProHD.Text = "发送卡";
            this.tabPage_NovaProHD.UseVisualStyleBackColor = true;
            // 
            // treeView_SenderCardMCU
            // 
            this.treeView_SenderCardMCU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_SenderCardMCU.ItemHeight = 25;
            this.treeView_SenderCardMCU.Location = new System.Drawing.Point(3, 3);
            this.treeView_SenderCardMCU.Name = "treeView_SenderCardMCU";
            this.treeView_SenderCardMCU.Size = new System.Drawing.Size(674, 30);
            this.treeView_SenderCardMCU.TabIndex = 0;
            // 
            // tabPage_ScanerMCU
            // 
            this.tabPage_ScanerMCU.Controls.Add(this.treeView_ScanderMCU);
            this.tabPage_ScanerMCU.Location = new System.Drawing.Point(4, 4);
            this.tabPage_ScanerMCU.Name = "tabPage_ScanerMCU";
            this.tabPage_ScanerMCU.Size = new System.Drawing.Size(680, 36);
            this.tabPage_ScanerMCU.TabIndex = 3;
            this.tabPage_ScanerMCU.Text = "接收卡MCU";
            this.tabPage_ScanerMCU.UseVisualStyleBackColor = true;
            // 
            // treeView_ScanderMCU
            // 
            this.treeView_ScanderMCU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_ScanderMCU.ItemHeight = 25;
            this.treeView_ScanderMCU.Location = new System.Drawing.Point(0, 0);
            this.treeView_ScanderMCU.Name = "treeView_ScanderMCU";
            this.treeView_ScanderMCU.Size = new System.Drawing.Size(680, 36);
            this.treeView_ScanderMCU.TabIndex = 2;
            // 
            // tabPage_ScanerFPGA
            // 
            this.tabPage_ScanerFPGA.Controls.Add(this.treeView_ScanderFPGA);
            this.tabPage_ScanerFPGA.Location = new System.Drawing.Point(4, 4);
            this.tabPage_ScanerFPGA.Name = "tabPage_ScanerFPGA";
            this.tabPage_ScanerFPGA.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ScanerFPGA.Size = new System.Drawing.Size(680, 36);
            this.tabPage_ScanerFPGA.TabIndex = 1;
            this.tabPage_ScanerFPGA.Text = "接收卡FPGA";
            this.tabPage_ScanerFPGA.UseVisualStyleBackColor = true;
            // 
            // treeView_ScanderFPGA
            // 
            this.treeView_ScanderFPGA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_ScanderFPGA.ItemHeight = 25;
            this.treeView_ScanderFPGA.Location = new System.Drawing.Point(3, 3);
            this.treeView_ScanderFPGA.Name = "treeView_ScanderFPGA";
            this.treeView_ScanderFPGA.Size = new System.Drawing.Size(674, 30);
            this.treeView_ScanderFPGA.TabIndex = 1;
            // 
            // tabPage_MoudelMcuVer
            // 
            this.tabPage_MoudelMcuVer.Controls.Add(this.TreeView_MoudelMcuVer);
            this.tabPage_MoudelMcuVer.Location = new System.Drawing.Point(4, 4);
            this.tabPage_MoudelMcuVer.Name = "tabPage_MoudelMcuVer";
            this.tabPage_MoudelMcuVer.Size = new System.Drawing.Size(680, 36);
            this.tabPage_MoudelMcuVer.TabIndex = 2;
            this.tabPage_MoudelMcuVer.Text = "灯板MCU";
            this.tabPage_MoudelMcuVer.UseVisualStyleBackColor = true;
            // 
            // TreeView_MoudelMcuVer
            // 
            this.TreeView_MoudelMcuVer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeView_MoudelMcuVer.ItemHeight = 25;
            this.TreeView_MoudelMcuVer.LineColor = System.Drawing.Color.DeepSkyBlue;
            this.TreeView_MoudelMcuVer.Location = new System.Drawing.Point(0, 0);
            this.TreeView_MoudelMcuVer.Name = "TreeView_MoudelMcuVer";
            this.TreeView_MoudelMcuVer.Size = new System.Drawing.Size(680, 36);
            this.TreeView_MoudelMcuVer.TabIndex = 3;
            // 
            // button_UpdateEditMessage
            // 
            this.button_UpdateEditMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_UpdateEditMessage.AutoEllipsis = true;
            this.button_UpdateEditMessage.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_UpdateEditMessage.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_UpdateEditMessage.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_UpdateEditMessage.ButtonClickColor = System.Drawing.Color.Green;
            this.button_UpdateEditMessage.ButtonCornorRadius = 5;
            this.button_UpdateEditMessage.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_UpdateEditMessage.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_UpdateEditMessage.ForeColor = System.Drawing.Color.Black;
            this.button_UpdateEditMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_UpdateEditMessage.IsButtonFoucs = false;
            this.button_UpdateEditMessage.Location = new System.Drawing.Point(637, 17);
            this.button_UpdateEditMessage.Name = "button_UpdateEditMessage";
            this.button_UpdateEditMessage.Size = new System.Drawing.Size(60, 30);
            this.button_UpdateEditMessage.TabIndex = 4;
            this.button_UpdateEditMessage.Text = "刷新";
            this.button_UpdateEditMessage.Transparency = 50;
            this.button_UpdateEditMessage.UseVisualStyleBackColor = false;
            this.button_UpdateEditMessage.Click += new System.EventHandler(this.button_UpdateEditMessage_Click);
            // 
            // numericUpDown_ScanerBo
            // 
            this.numericUpDown_ScanerBo.Enabled = false;
            this.numericUpDown_ScanerBo.Location = new System.Drawing.Point(449, 24);
            this.numericUpDown_ScanerBo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScanerBo.Name = "numericUpDown_ScanerBo";
            this.numericUpDown_ScanerBo.Size = new System.Drawing.Size(49, 21);
            this.numericUpDown_ScanerBo.TabIndex = 7;
            this.numericUpDown_ScanerBo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.Enabled = false;
            this.numericUpDown_Port.Location = new System.Drawing.Point(348, 24);
            this.numericUpDown_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new System.Drawing.Size(49, 21);
            this.numericUpDown_Port.TabIndex = 6;
            this.numericUpDown_Port.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_SenderBo
            // 
            this.numericUpDown_SenderBo.Enabled = false;
            this.numericUpDown_SenderBo.Location = new System.Drawing.Point(251, 24);
            this.numericUpDown_SenderBo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SenderBo.Name = "numericUpDown_SenderBo";
            this.numericUpDown_SenderBo.Size = new System.Drawing.Size(49, 21);
            this.numericUpDown_SenderBo.TabIndex = 5;
            this.numericUpDown_SenderBo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ReceivingCard
            // 
            this.label_ReceivingCard.AutoEllipsis = true;
            this.label_ReceivingCard.Location = new System.Drawing.Point(402, 29);
            this.label_ReceivingCard.Name = "label_ReceivingCard";
            this.label_ReceivingCard.Size = new System.Drawing.Size(47, 20);
            this.label_ReceivingCard.TabIndex = 4;
            this.label_ReceivingCard.Text = "接收卡:";
            // 
            // label_SendCard
            // 
            this.label_SendCard.AutoEllipsis = true;
            this.label_SendCard.Location = new System.Drawing.Point(201, 29);
            this.label_SendCard.Name = "label_SendCard";
            this.label_SendCard.Size = new System.Drawing.Size(47, 20);
            this.label_SendCard.TabIndex = 2;
            this.label_SendCard.Text = "发送卡:";
            // 
            // radioButton_Specified
            // 
            this.radioButton_Specified.AutoEllipsis = true;
            this.radioButton_Specified.Location = new System.Drawing.Point(122, 27);
            this.radioButton_Specified.Name = "radioButton_Specified";
            this.radioButton_Specified.Size = new System.Drawing.Size(71, 20);
            this.radioButton_Specified.TabIndex = 1;
            this.radioButton_Specified.Text = "指定刷新";
            this.radioButton_Specified.UseVisualStyleBackColor = true;
            this.radioButton_Specified.CheckedChanged += new System.EventHandler(this.radioButton_Specified_CheckedChanged);
            // 
            // radioButton_All
            // 
            this.radioButton_All.AutoEllipsis = true;
            this.radioButton_All.Checked = true;
            this.radioButton_All.Location = new System.Drawing.Point(21, 25);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(71, 20);
            this.radioButton_All.TabIndex = 0;
            this.radioButton_All.TabStop = true;
            this.radioButton_All.Text = "刷新所有";
            this.radioButton_All.UseVisualStyleBackColor = true;
            this.radioButton_All.CheckedChanged += new System.EventHandler(this.radioButton_All_CheckedChanged);
            // 
            // groupBox_MutualInformation
            // 
            this.groupBox_MutualInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_MutualInformation.Controls.Add(this.listBoxUserMessage);
            this.groupBox_MutualInformation.Controls.Add(this.button_Clear);
            this.groupBox_MutualInformation.Location = new System.Drawing.Point(432, 706);
            this.groupBox_MutualInformation.Name = "groupBox_MutualInformation";
            this.groupBox_MutualInformation.Size = new System.Drawing.Size(83, 35);
            this.groupBox_MutualInformation.TabIndex = 34;
            this.groupBox_MutualInformation.TabStop = false;
            this.groupBox_MutualInformation.Text = "显示信息";
            this.groupBox_MutualInformation.Visible = false;
            // 
            // listBoxUserMessage
            // 
            this.listBoxUserMessage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxUserMessage.ForeColor = System.Drawing.Color.Green;
            this.listBoxUserMessage.FormattingEnabled = true;
            this.listBoxUserMessage.ItemHeight = 15;
            this.listBoxUserMessage.Location = new System.Drawing.Point(9, 17);
            this.listBoxUserMessage.Name = "listBoxUserMessage";
            this.listBoxUserMessage.Size = new System.Drawing.Size(627, 79);
            this.listBoxUserMessage.TabIndex = 14;
            this.listBoxUserMessage.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxUserMessage_DrawItem);
            // 
            // button_Clear
            // 
            this.button_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Clear.AutoEllipsis = true;
            this.button_Clear.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Clear.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_Clear.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_Clear.ButtonClickColor = System.Drawing.Color.Green;
            this.button_Clear.ButtonCornorRadius = 5;
            this.button_Clear.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_Clear.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Clear.IsButtonFoucs = false;
            this.button_Clear.Location = new System.Drawing.Point(8, 68);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(60, 30);
            this.button_Clear.TabIndex = 5;
            this.button_Clear.Text = "清空";
            this.button_Clear.Transparency = 50;
            this.button_Clear.UseVisualStyleBackColor = false;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // groupBox_LoadProgram
            // 
            this.groupBox_LoadProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_LoadProgram.Controls.Add(this.groupBox_Golden);
            this.groupBox_LoadProgram.Controls.Add(this.groupBox_SelectLoadItems);
            this.groupBox_LoadProgram.Controls.Add(this.groupBox_SelectProgram);
            this.groupBox_LoadProgram.Controls.Add(this.groupBox_SelectOperationCommPort);
            this.groupBox_LoadProgram.Location = new System.Drawing.Point(12, 3);
            this.groupBox_LoadProgram.Name = "groupBox_LoadProgram";
            this.groupBox_LoadProgram.Size = new System.Drawing.Size(712, 364);
            this.groupBox_LoadProgram.TabIndex = 32;
            this.groupBox_LoadProgram.TabStop = false;
            this.groupBox_LoadProgram.Text = "程序加载";
            // 
            // groupBox_Golden
            // 
            this.groupBox_Golden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Golden.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_Golden.Controls.Add(this.crystalButton_ApplyLoad);
            this.groupBox_Golden.Controls.Add(this.button_RefreshGoldenVer);
            this.groupBox_Golden.Controls.Add(this.label_GoldenVer);
            this.groupBox_Golden.Controls.Add(this.label_Golden);
            this.groupBox_Golden.Controls.Add(this.button_ExitLoad);
            this.groupBox_Golden.Controls.Add(this.button_SaveFPGAGolden);
            this.groupBox_Golden.Controls.Add(this.button_LoadFPGAGolden);
            this.groupBox_Golden.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Golden.Location = new System.Drawing.Point(9, 277);
            this.groupBox_Golden.Name = "groupBox_Golden";
            this.groupBox_Golden.Size = new System.Drawing.Size(694, 56);
            this.groupBox_Golden.TabIndex = 26;
            this.groupBox_Golden.TabStop = false;
            this.groupBox_Golden.Text = "高级加载";
            this.groupBox_Golden.Visible = false;
            // 
            // crystalButton_ApplyLoad
            // 
            this.crystalButton_ApplyLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ApplyLoad.AutoEllipsis = true;
            this.crystalButton_ApplyLoad.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ApplyLoad.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ApplyLoad.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ApplyLoad.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_ApplyLoad.ButtonCornorRadius = 3;
            this.crystalButton_ApplyLoad.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ApplyLoad.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_ApplyLoad.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ApplyLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ApplyLoad.IsButtonFoucs = false;
            this.crystalButton_ApplyLoad.Location = new System.Drawing.Point(515, 17);
            this.crystalButton_ApplyLoad.Name = "crystalButton_ApplyLoad";
            this.crystalButton_ApplyLoad.Size = new System.Drawing.Size(102, 30);
            this.crystalButton_ApplyLoad.TabIndex = 11;
            this.crystalButton_ApplyLoad.Text = "从应用区加载";
            this.crystalButton_ApplyLoad.Transparency = 50;
            this.crystalButton_ApplyLoad.UseVisualStyleBackColor = false;
            this.crystalButton_ApplyLoad.Click += new System.EventHandler(this.crystalButton_ApplyLoad_Click);
            // 
            // button_RefreshGoldenVer
            // 
            this.button_RefreshGoldenVer.AutoEllipsis = true;
            this.button_RefreshGoldenVer.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_RefreshGoldenVer.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_RefreshGoldenVer.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_RefreshGoldenVer.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_RefreshGoldenVer.ButtonCornorRadius = 3;
            this.button_RefreshGoldenVer.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_RefreshGoldenVer.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_RefreshGoldenVer.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_RefreshGoldenVer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_RefreshGoldenVer.IsButtonFoucs = false;
            this.button_RefreshGoldenVer.Location = new System.Drawing.Point(293, 17);
            this.button_RefreshGoldenVer.Name = "button_RefreshGoldenVer";
            this.button_RefreshGoldenVer.Size = new System.Drawing.Size(84, 30);
            this.button_RefreshGoldenVer.TabIndex = 9;
            this.button_RefreshGoldenVer.Text = "刷新版本";
            this.button_RefreshGoldenVer.Transparency = 50;
            this.button_RefreshGoldenVer.UseVisualStyleBackColor = false;
            this.button_RefreshGoldenVer.Click += new System.EventHandler(this.button_RefreshGoldenVer_Click);
            // 
            // label_GoldenVer
            // 
            this.label_GoldenVer.AutoEllipsis = true;
            this.label_GoldenVer.Location = new System.Drawing.Point(112, 20);
            this.label_GoldenVer.Name = "label_GoldenVer";
            this.label_GoldenVer.Size = new System.Drawing.Size(48, 24);
            this.label_GoldenVer.TabIndex = 27;
            this.label_GoldenVer.Text = "Ver";
            this.label_GoldenVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Golden
            // 
            this.label_Golden.AutoEllipsis = true;
            this.label_Golden.Location = new System.Drawing.Point(1, 20);
            this.label_Golden.Name = "label_Golden";
            this.label_Golden.Size = new System.Drawing.Size(105, 24);
            this.label_Golden.TabIndex = 26;
            this.label_Golden.Text = "Golden程序版本:";
            this.label_Golden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_ExitLoad
            // 
            this.button_ExitLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ExitLoad.AutoEllipsis = true;
            this.button_ExitLoad.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ExitLoad.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_ExitLoad.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_ExitLoad.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_ExitLoad.ButtonCornorRadius = 3;
            this.button_ExitLoad.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_ExitLoad.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_ExitLoad.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_ExitLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ExitLoad.IsButtonFoucs = false;
            this.button_ExitLoad.Location = new System.Drawing.Point(627, 17);
            this.button_ExitLoad.Name = "button_ExitLoad";
            this.button_ExitLoad.Size = new System.Drawing.Size(60, 30);
            this.button_ExitLoad.TabIndex = 12;
            this.button_ExitLoad.Text = "退出高级";
            this.button_ExitLoad.Transparency = 50;
            this.button_ExitLoad.UseVisualStyleBackColor = false;
            this.button_ExitLoad.Click += new System.EventHandler(this.button_ExitLoad_Click);
            // 
            // button_SaveFPGAGolden
            // 
            this.button_SaveFPGAGolden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveFPGAGolden.AutoEllipsis = true;
            this.button_SaveFPGAGolden.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_SaveFPGAGolden.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_SaveFPGAGolden.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SaveFPGAGolden.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_SaveFPGAGolden.ButtonCornorRadius = 3;
            this.button_SaveFPGAGolden.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SaveFPGAGolden.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_SaveFPGAGolden.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_SaveFPGAGolden.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SaveFPGAGolden.IsButtonFoucs = false;
            this.button_SaveFPGAGolden.Location = new System.Drawing.Point(168, 17);
            this.button_SaveFPGAGolden.Name = "button_SaveFPGAGolden";
            this.button_SaveFPGAGolden.Size = new System.Drawing.Size(115, 30);
            this.button_SaveFPGAGolden.TabIndex = 8;
            this.button_SaveFPGAGolden.Text = "保存程序到Golden区";
            this.button_SaveFPGAGolden.Transparency = 50;
            this.button_SaveFPGAGolden.UseVisualStyleBackColor = false;
            this.button_SaveFPGAGolden.Visible = false;
            // 
            // button_LoadFPGAGolden
            // 
            this.button_LoadFPGAGolden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_LoadFPGAGolden.AutoEllipsis = true;
            this.button_LoadFPGAGolden.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_LoadFPGAGolden.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_LoadFPGAGolden.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_LoadFPGAGolden.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_LoadFPGAGolden.ButtonCornorRadius = 3;
            this.button_LoadFPGAGolden.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_LoadFPGAGolden.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_LoadFPGAGolden.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_LoadFPGAGolden.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_LoadFPGAGolden.IsButtonFoucs = false;
            this.button_LoadFPGAGolden.Location = new System.Drawing.Point(386, 17);
            this.button_LoadFPGAGolden.Name = "button_LoadFPGAGolden";
            this.button_LoadFPGAGolden.Size = new System.Drawing.Size(119, 30);
            this.button_LoadFPGAGolden.TabIndex = 10;
            this.button_LoadFPGAGolden.Text = "从Golden区加载";
            this.button_LoadFPGAGolden.Transparency = 50;
            this.button_LoadFPGAGolden.UseVisualStyleBackColor = false;
            this.button_LoadFPGAGolden.Click += new System.EventHandler(this.button_LoadFPGAGolden_Click);
            // 
            // groupBox_SelectLoadItems
            // 
            this.groupBox_SelectLoadItems.Controls.Add(this.label_ProHDVer);
            this.groupBox_SelectLoadItems.Controls.Add(this.label_ScanFPGA);
            this.groupBox_SelectLoadItems.Controls.Add(this.label_ModuleMCUVer);
            this.groupBox_SelectLoadItems.Controls.Add(this.label_ScanMCU);
            this.groupBox_SelectLoadItems.Controls.Add(this.checkBox_UpdateAllFiles);
            this.groupBox_SelectLoadItems.Controls.Add(this.uC_SelectedSendType);
            this.groupBox_SelectLoadItems.Controls.Add(this.checkBox_SendCard8028);
            this.groupBox_SelectLoadItems.Controls.Add(this.checkBox_SendCard4C);
            this.groupBox_SelectLoadItems.Controls.Add(this.button_ReConnected);
            this.groupBox_SelectLoadItems.Controls.Add(this.button_Update);
            this.groupBox_SelectLoadItems.Controls.Add(this.checkBox_SendCard5C);
            this.groupBox_SelectLoadItems.Controls.Add(this.checkBox_SendCardMCU);
            this.groupBox_SelectLoadItems.Controls.Add(this.checkBox_WordStock);
            this.groupBox_SelectLoadItems.Controls.Add(this.checkBox_Webpage);
            this.groupBox_SelectLoadItems.Controls.Add(this.checkBox_Image);
            this.groupBox_SelectLoadItems.Location = new System.Drawing.Point(9, 187);
            this.groupBox_SelectLoadItems.Name = "groupBox_SelectLoadItems";
            this.groupBox_SelectLoadItems.Size = new System.Drawing.Size(697, 87);
            this.groupBox_SelectLoadItems.TabIndex = 19;
            this.groupBox_SelectLoadItems.TabStop = false;
            this.groupBox_SelectLoadItems.Text = "选择加载项";
            // 
            // label_ProHDVer
            // 
            this.label_ProHDVer.AutoEllipsis = true;
            this.label_ProHDVer.Location = new System.Drawing.Point(24, 58);
            this.label_ProHDVer.Name = "label_ProHDVer";
            this.label_ProHDVer.Size = new System.Drawing.Size(59, 12);
            this.label_ProHDVer.TabIndex = 28;
            this.label_ProHDVer.Text = "ver";
            // 
            // label_ScanFPGA
            // 
            this.label_ScanFPGA.AutoEllipsis = true;
            this.label_ScanFPGA.Location = new System.Drawing.Point(250, 58);
            this.label_ScanFPGA.Name = "label_ScanFPGA";
            this.label_ScanFPGA.Size = new System.Drawing.Size(59, 12);
            this.label_ScanFPGA.TabIndex = 29;
            this.label_ScanFPGA.Text = "ver";
            // 
            // label_ModuleMCUVer
            // 
            this.label_ModuleMCUVer.AutoEllipsis = true;
            this.label_ModuleMCUVer.Location = new System.Drawing.Point(362, 58);
            this.label_ModuleMCUVer.Name = "label_ModuleMCUVer";
            this.label_ModuleMCUVer.Size = new System.Drawing.Size(59, 12);
            this.label_ModuleMCUVer.TabIndex = 30;
            this.label_ModuleMCUVer.Text = "ver";
            // 
            // label_ScanMCU
            // 
            this.label_ScanMCU.AutoEllipsis = true;
            this.label_ScanMCU.Location = new System.Drawing.Point(137, 58);
            this.label_ScanMCU.Name = "label_ScanMCU";
            this.label_ScanMCU.Size = new System.Drawing.Size(59, 12);
            this.label_ScanMCU.TabIndex = 31;
            this.label_ScanMCU.Text = "ver";
            // 
            // checkBox_UpdateAllFiles
            // 
            this.checkBox_UpdateAllFiles.AutoEllipsis = true;
            this.checkBox_UpdateAllFiles.Location = new System.Drawing.Point(445, 19);
            this.checkBox_UpdateAllFiles.Name = "checkBox_UpdateAllFiles";
            this.checkBox_UpdateAllFiles.Size = new System.Drawing.Size(111, 38);
            this.checkBox_UpdateAllFiles.TabIndex = 23;
            this.checkBox_UpdateAllFiles.Text = "NovaProHD所有";
            this.checkBox_UpdateAllFiles.UseVisualStyleBackColor = true;
            this.checkBox_UpdateAllFiles.CheckedChanged += new System.EventHandler(this.checkBox_UpdateAllFiles_CheckedChanged);
            // 
            // uC_SelectedSendType
            // 
            this.uC_SelectedSendType.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_SelectedSendType.Location = new System.Drawing.Point(6, 19);
            this.uC_SelectedSendType.Margin = new System.Windows.Forms.Padding(4);
            this.uC_SelectedSendType.Name = "uC_SelectedSendType";
            this.uC_SelectedSendType.Size = new System.Drawing.Size(432, 61);
            this.uC_SelectedSendType.TabIndex = 24;
            // 
            // checkBox_SendCard8028
            // 
            this.checkBox_SendCard8028.Location = new System.Drawing.Point(169, 17);
            this.checkBox_SendCard8028.Name = "checkBox_SendCard8028";
            this.checkBox_SendCard8028.Size = new System.Drawing.Size(58, 38);
            this.checkBox_SendCard8028.TabIndex = 19;
            this.checkBox_SendCard8028.Text = "8028";
            this.checkBox_SendCard8028.UseVisualStyleBackColor = true;
            // 
            // checkBox_SendCard4C
            // 
            this.checkBox_SendCard4C.Location = new System.Drawing.Point(121, 17);
            this.checkBox_SendCard4C.Name = "checkBox_SendCard4C";
            this.checkBox_SendCard4C.Size = new System.Drawing.Size(58, 38);
            this.checkBox_SendCard4C.TabIndex = 18;
            this.checkBox_SendCard4C.Text = "4C";
            this.checkBox_SendCard4C.UseVisualStyleBackColor = true;
            // 
            // button_ReConnected
            // 
            this.button_ReConnected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ReConnected.AutoEllipsis = true;
            this.button_ReConnected.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ReConnected.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_ReConnected.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_ReConnected.ButtonClickColor = System.Drawing.Color.Green;
            this.button_ReConnected.ButtonCornorRadius = 5;
            this.button_ReConnected.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_ReConnected.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_ReConnected.ForeColor = System.Drawing.Color.Black;
            this.button_ReConnected.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ReConnected.IsButtonFoucs = false;
            this.button_ReConnected.Location = new System.Drawing.Point(631, 20);
            this.button_ReConnected.Name = "button_ReConnected";
            this.button_ReConnected.Size = new System.Drawing.Size(60, 30);
            this.button_ReConnected.TabIndex = 3;
            this.button_ReConnected.Text = "重新连接";
            this.button_ReConnected.Transparency = 50;
            this.button_ReConnected.UseVisualStyleBackColor = false;
            this.button_ReConnected.Click += new System.EventHandler(this.button_ReConnected_Click);
            // 
            // button_Update
            // 
            this.button_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Update.AutoEllipsis = true;
            this.button_Update.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Update.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_Update.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_Update.ButtonClickColor = System.Drawing.Color.Green;
            this.button_Update.ButtonCornorRadius = 5;
            this.button_Update.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_Update.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_Update.ForeColor = System.Drawing.Color.Black;
            this.button_Update.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Update.IsButtonFoucs = false;
            this.button_Update.Location = new System.Drawing.Point(562, 20);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(60, 30);
            this.button_Update.TabIndex = 2;
            this.button_Update.Text = "更新";
            this.button_Update.Transparency = 50;
            this.button_Update.UseVisualStyleBackColor = false;
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // checkBox_SendCard5C
            // 
            this.checkBox_SendCard5C.Checked = true;
            this.checkBox_SendCard5C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SendCard5C.Location = new System.Drawing.Point(69, 17);
            this.checkBox_SendCard5C.Name = "checkBox_SendCard5C";
            this.checkBox_SendCard5C.Size = new System.Drawing.Size(58, 38);
            this.checkBox_SendCard5C.TabIndex = 17;
            this.checkBox_SendCard5C.Text = "5C";
            this.checkBox_SendCard5C.UseVisualStyleBackColor = true;
            // 
            // checkBox_SendCardMCU
            // 
            this.checkBox_SendCardMCU.Checked = true;
            this.checkBox_SendCardMCU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SendCardMCU.Location = new System.Drawing.Point(11, 17);
            this.checkBox_SendCardMCU.Name = "checkBox_SendCardMCU";
            this.checkBox_SendCardMCU.Size = new System.Drawing.Size(58, 38);
            this.checkBox_SendCardMCU.TabIndex = 16;
            this.checkBox_SendCardMCU.Text = "Mcu";
            this.checkBox_SendCardMCU.UseVisualStyleBackColor = true;
            // 
            // checkBox_WordStock
            // 
            this.checkBox_WordStock.Location = new System.Drawing.Point(346, 17);
            this.checkBox_WordStock.Name = "checkBox_WordStock";
            this.checkBox_WordStock.Size = new System.Drawing.Size(58, 38);
            this.checkBox_WordStock.TabIndex = 22;
            this.checkBox_WordStock.Text = "字库";
            this.checkBox_WordStock.UseVisualStyleBackColor = true;
            // 
            // checkBox_Webpage
            // 
            this.checkBox_Webpage.Location = new System.Drawing.Point(287, 17);
            this.checkBox_Webpage.Name = "checkBox_Webpage";
            this.checkBox_Webpage.Size = new System.Drawing.Size(58, 38);
            this.checkBox_Webpage.TabIndex = 21;
            this.checkBox_Webpage.Text = "网页";
            this.checkBox_Webpage.UseVisualStyleBackColor = true;
            // 
            // checkBox_Image
            // 
            this.checkBox_Image.Location = new System.Drawing.Point(228, 17);
            this.checkBox_Image.Name = "checkBox_Image";
            this.checkBox_Image.Size = new System.Drawing.Size(58, 38);
            this.checkBox_Image.TabIndex = 20;
            this.checkBox_Image.Text = "图库";
            this.checkBox_Image.UseVisualStyleBackColor = true;
            // 
            // groupBox_SelectProgram
            // 
            this.groupBox_SelectProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SelectProgram.Controls.Add(this.pnlDownloadType);
            this.groupBox_SelectProgram.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_SelectProgram.Controls.Add(this.label_VerText);
            this.groupBox_SelectProgram.Controls.Add(this.label_Ver);
            this.groupBox_SelectProgram.Controls.Add(this.label_ProgramNameText);
            this.groupBox_SelectProgram.Controls.Add(this.label_ProgramName);
            this.groupBox_SelectProgram.Location = new System.Drawing.Point(9, 76);
            this.groupBox_SelectProgram.Name = "groupBox_SelectProgram";
            this.groupBox_SelectProgram.Size = new System.Drawing.Size(694, 109);
            this.groupBox_SelectProgram.TabIndex = 18;
            this.groupBox_SelectProgram.TabStop = false;
            this.groupBox_SelectProgram.Text = "选择程序";
            // 
            // pnlDownloadType
            // 
            this.pnlDownloadType.Controls.Add(this.linkLabel_multiPackage);
            this.pnlDownloadType.Controls.Add(this.btn_ProgramLibrary);
            this.pnlDownloadType.Controls.Add(this.label_firmware);
            this.pnlDownloadType.Controls.Add(this.crystalButton_importlocal);
            this.pnlDownloadType.Controls.Add(this.crystalButton_importcloud);
            this.pnlDownloadType.Location = new System.Drawing.Point(6, 18);
            this.pnlDownloadType.Name = "pnlDownloadType";
            this.pnlDownloadType.Size = new System.Drawing.Size(576, 88);
            this.pnlDownloadType.TabIndex = 38;
            this.pnlDownloadType.Visible = false;
            // 
            // linkLabel_multiPackage
            // 
            this.linkLabel_multiPackage.AutoSize = true;
            this.linkLabel_multiPackage.Location = new System.Drawing.Point(22, 61);
            this.linkLabel_multiPackage.Name = "linkLabel_multiPackage";
            this.linkLabel_multiPackage.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_multiPackage.TabIndex = 33;
            this.linkLabel_multiPackage.TabStop = true;
            this.linkLabel_multiPackage.Text = "整合包名";
            this.linkLabel_multiPackage.Visible = false;
            this.linkLabel_multiPackage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_multiPackage_LinkClicked);
            // 
            // btn_ProgramLibrary
            // 
            this.btn_ProgramLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ProgramLibrary.AutoEllipsis = true;
            this.btn_ProgramLibrary.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_ProgramLibrary.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.btn_ProgramLibrary.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_ProgramLibrary.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btn_ProgramLibrary.ButtonCornorRadius = 3;
            this.btn_ProgramLibrary.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_ProgramLibrary.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_ProgramLibrary.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_ProgramLibrary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_ProgramLibrary.IsButtonFoucs = false;
            this.btn_ProgramLibrary.Location = new System.Drawing.Point(258, 14);
            this.btn_ProgramLibrary.Name = "btn_ProgramLibrary";
            this.btn_ProgramLibrary.Size = new System.Drawing.Size(102, 30);
            this.btn_ProgramLibrary.TabIndex = 32;
            this.btn_ProgramLibrary.Text = "程序库";
            this.btn_ProgramLibrary.Transparency = 50;
            this.btn_ProgramLibrary.UseVisualStyleBackColor = false;
            this.btn_ProgramLibrary.Click += new System.EventHandler(this.btn_ProgramLibrary_Click);
            // 
            // label_firmware
            // 
            this.label_firmware.AutoSize = true;
            this.label_firmware.Location = new System.Drawing.Point(18, 61);
            this.label_firmware.Name = "label_firmware";
            this.label_firmware.Size = new System.Drawing.Size(53, 12);
            this.label_firmware.TabIndex = 30;
            this.label_firmware.Text = "程序版本";
            // 
            // crystalButton_importlocal
            // 
            this.crystalButton_importlocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_importlocal.AutoEllipsis = true;
            this.crystalButton_importlocal.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_importlocal.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_importlocal.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_importlocal.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_importlocal.ButtonCornorRadius = 3;
            this.crystalButton_importlocal.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_importlocal.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_importlocal.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_importlocal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_importlocal.IsButtonFoucs = false;
            this.crystalButton_importlocal.Location = new System.Drawing.Point(136, 13);
            this.crystalButton_importlocal.Name = "crystalButton_importlocal";
            this.crystalButton_importlocal.Size = new System.Drawing.Size(102, 30);
            this.crystalButton_importlocal.TabIndex = 29;
            this.crystalButton_importlocal.Text = "从本地载入";
            this.crystalButton_importlocal.Transparency = 50;
            this.crystalButton_importlocal.UseVisualStyleBackColor = false;
            this.crystalButton_importlocal.Click += new System.EventHandler(this.CrystalButton_importlocal_Click);
            // 
            // crystalButton_importcloud
            // 
            this.crystalButton_importcloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_importcloud.AutoEllipsis = true;
            this.crystalButton_importcloud.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_importcloud.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_importcloud.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_importcloud.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_importcloud.ButtonCornorRadius = 3;
            this.crystalButton_importcloud.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_importcloud.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_importcloud.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_importcloud.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_importcloud.IsButtonFoucs = false;
            this.crystalButton_importcloud.Location = new System.Drawing.Point(12, 14);
            this.crystalButton_importcloud.Name = "crystalButton_importcloud";
            this.crystalButton_importcloud.Size = new System.Drawing.Size(108, 30);
            this.crystalButton_importcloud.TabIndex = 28;
            this.crystalButton_importcloud.Text = "从云端载入";
            this.crystalButton_importcloud.Transparency = 50;
            this.crystalButton_importcloud.UseVisualStyleBackColor = false;
            this.crystalButton_importcloud.Click += new System.EventHandler(this.CrystalButton_importcloud_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.43678F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.56322F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel1.Controls.Add(this.button_ReadBack, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_BrowseFilePath, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox_FolderFileName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_ProgramPath, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 70);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(685, 36);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // button_ReadBack
            // 
            this.button_ReadBack.AutoEllipsis = true;
            this.button_ReadBack.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ReadBack.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_ReadBack.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_ReadBack.ButtonClickColor = System.Drawing.Color.Green;
            this.button_ReadBack.ButtonCornorRadius = 5;
            this.button_ReadBack.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_ReadBack.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_ReadBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_ReadBack.ForeColor = System.Drawing.Color.Black;
            this.button_ReadBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ReadBack.IsButtonFoucs = false;
            this.button_ReadBack.Location = new System.Drawing.Point(579, 3);
            this.button_ReadBack.Name = "button_ReadBack";
            this.button_ReadBack.Size = new System.Drawing.Size(103, 30);
            this.button_ReadBack.TabIndex = 24;
            this.button_ReadBack.Text = "接收卡程序回读";
            this.button_ReadBack.Transparency = 50;
            this.button_ReadBack.UseVisualStyleBackColor = false;
            this.button_ReadBack.Click += new System.EventHandler(this.button_ReadBack_Click);
            // 
            // button_BrowseFilePath
            // 
            this.button_BrowseFilePath.AutoEllipsis = true;
            this.button_BrowseFilePath.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_BrowseFilePath.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.button_BrowseFilePath.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.button_BrowseFilePath.ButtonClickColor = System.Drawing.Color.Green;
            this.button_BrowseFilePath.ButtonCornorRadius = 5;
            this.button_BrowseFilePath.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.button_BrowseFilePath.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.button_BrowseFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_BrowseFilePath.ForeColor = System.Drawing.Color.Black;
            this.button_BrowseFilePath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_BrowseFilePath.IsButtonFoucs = false;
            this.button_BrowseFilePath.Location = new System.Drawing.Point(488, 3);
            this.button_BrowseFilePath.Name = "button_BrowseFilePath";
            this.button_BrowseFilePath.Size = new System.Drawing.Size(85, 30);
            this.button_BrowseFilePath.TabIndex = 1;
            this.button_BrowseFilePath.Text = "浏览";
            this.button_BrowseFilePath.Transparency = 50;
            this.button_BrowseFilePath.UseVisualStyleBackColor = false;
            this.button_BrowseFilePath.Click += new System.EventHandler(this.button_BrowseFilePath_Click);
            // 
            // textBox_FolderFileName
            // 
            this.textBox_FolderFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.textBox_FolderFileName.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox_FolderFileName.Location = new System.Drawing.Point(131, 7);
            this.textBox_FolderFileName.Name = "textBox_FolderFileName";
            this.textBox_FolderFileName.ReadOnly = true;
            this.textBox_FolderFileName.Size = new System.Drawing.Size(351, 21);
            this.textBox_FolderFileName.TabIndex = 21;
            // 
            // label_ProgramPath
            // 
            this.label_ProgramPath.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.label_ProgramPath.AutoEllipsis = true;
            this.label_ProgramPath.Location = new System.Drawing.Point(3, 8);
            this.label_ProgramPath.Name = "label_ProgramPath";
            this.label_ProgramPath.Size = new System.Drawing.Size(83, 20);
            this.label_ProgramPath.TabIndex = 22;
            this.label_ProgramPath.Text = "程序路径:";
            // 
            // label_VerText
            // 
            this.label_VerText.Location = new System.Drawing.Point(150, 54);
            this.label_VerText.Name = "label_VerText";
            this.label_VerText.Size = new System.Drawing.Size(298, 12);
            this.label_VerText.TabIndex = 23;
            this.label_VerText.Text = "ver";
            // 
            // label_Ver
            // 
            this.label_Ver.AutoEllipsis = true;
            this.label_Ver.Location = new System.Drawing.Point(10, 54);
            this.label_Ver.Name = "label_Ver";
            this.label_Ver.Size = new System.Drawing.Size(136, 24);
            this.label_Ver.TabIndex = 18;
            this.label_Ver.Text = "程序版本:";
            // 
            // label_ProgramNameText
            // 
            this.label_ProgramNameText.Location = new System.Drawing.Point(150, 26);
            this.label_ProgramNameText.Name = "label_ProgramNameText";
            this.label_ProgramNameText.Size = new System.Drawing.Size(298, 12);
            this.label_ProgramNameText.TabIndex = 17;
            this.label_ProgramNameText.Text = "ProgramName";
            // 
            // label_ProgramName
            // 
            this.label_ProgramName.AutoEllipsis = true;
            this.label_ProgramName.Location = new System.Drawing.Point(10, 26);
            this.label_ProgramName.Name = "label_ProgramName";
            this.label_ProgramName.Size = new System.Drawing.Size(136, 28);
            this.label_ProgramName.TabIndex = 16;
            this.label_ProgramName.Text = "程序名称:";
            // 
            // groupBox_SelectOperationCommPort
            // 
            this.groupBox_SelectOperationCommPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SelectOperationCommPort.Controls.Add(this.label_RemoteIP);
            this.groupBox_SelectOperationCommPort.Controls.Add(this.comboBox_RemoteIPAndPort);
            this.groupBox_SelectOperationCommPort.Controls.Add(this.label_EquipmentNumberText);
            this.groupBox_SelectOperationCommPort.Controls.Add(this.label_EquipmentNumber);
            this.groupBox_SelectOperationCommPort.Location = new System.Drawing.Point(11, 15);
            this.groupBox_SelectOperationCommPort.Name = "groupBox_SelectOperationCommPort";
            this.groupBox_SelectOperationCommPort.Size = new System.Drawing.Size(692, 58);
            this.groupBox_SelectOperationCommPort.TabIndex = 15;
            this.groupBox_SelectOperationCommPort.TabStop = false;
            this.groupBox_SelectOperationCommPort.Text = "选择操作通信口";
            // 
            // label_RemoteIP
            // 
            this.label_RemoteIP.AutoEllipsis = true;
            this.label_RemoteIP.Location = new System.Drawing.Point(9, 17);
            this.label_RemoteIP.Name = "label_RemoteIP";
            this.label_RemoteIP.Size = new System.Drawing.Size(135, 32);
            this.label_RemoteIP.TabIndex = 24;
            this.label_RemoteIP.Text = "当前操作通信口:";
            this.label_RemoteIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RemoteIPAndPort
            // 
            this.comboBox_RemoteIPAndPort.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox_RemoteIPAndPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RemoteIPAndPort.FormattingEnabled = true;
            this.comboBox_RemoteIPAndPort.Location = new System.Drawing.Point(150, 24);
            this.comboBox_RemoteIPAndPort.Name = "comboBox_RemoteIPAndPort";
            this.comboBox_RemoteIPAndPort.Size = new System.Drawing.Size(300, 20);
            this.comboBox_RemoteIPAndPort.TabIndex = 17;
            this.comboBox_RemoteIPAndPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_RemoteIPAndPort_SelectedIndexChanged);
            // 
            // label_EquipmentNumberText
            // 
            this.label_EquipmentNumberText.Location = new System.Drawing.Point(614, 27);
            this.label_EquipmentNumberText.Name = "label_EquipmentNumberText";
            this.label_EquipmentNumberText.Size = new System.Drawing.Size(76, 28);
            this.label_EquipmentNumberText.TabIndex = 16;
            this.label_EquipmentNumberText.Text = "0";
            // 
            // label_EquipmentNumber
            // 
            this.label_EquipmentNumber.AutoEllipsis = true;
            this.label_EquipmentNumber.Location = new System.Drawing.Point(476, 27);
            this.label_EquipmentNumber.Name = "label_EquipmentNumber";
            this.label_EquipmentNumber.Size = new System.Drawing.Size(104, 28);
            this.label_EquipmentNumber.TabIndex = 15;
            this.label_EquipmentNumber.Text = "设备个数:";
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.AliceBlue;
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Controls.Add(this.uC_HWVersionInfo1);
            this.panel.Controls.Add(this.groupBox_LoadProgram);
            this.panel.Controls.Add(this.groupBox_MutualInformation);
            this.panel.Controls.Add(this.groupBox_HardProgramEditMessage);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(739, 750);
            this.panel.TabIndex = 0;
            // 
            // uC_HWVersionInfo1
            // 
            this.uC_HWVersionInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_HWVersionInfo1.AutoSize = true;
            this.uC_HWVersionInfo1.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_HWVersionInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_HWVersionInfo1.HWVersionInfo = null;
            this.uC_HWVersionInfo1.IsAsynchronous = false;
            this.uC_HWVersionInfo1.IsDemoMode = false;
            this.uC_HWVersionInfo1.IsNoHardware = false;
            this.uC_HWVersionInfo1.IsReadSenderFPGAVersionInfo = false;
            this.uC_HWVersionInfo1.LCTServerProxy = null;
            this.uC_HWVersionInfo1.Location = new System.Drawing.Point(10, 339);
            this.uC_HWVersionInfo1.Margin = new System.Windows.Forms.Padding(4);
            this.uC_HWVersionInfo1.Name = "uC_HWVersionInfo1";
            this.uC_HWVersionInfo1.nSCardType = SyveTra.GigabitSystem.Common.NSCardType.USB;
            this.uC_HWVersionInfo1.PortName = "";
            this.uC_HWVersionInfo1.Size = new System.Drawing.Size(725, 371);
            this.uC_HWVersionInfo1.TabIndex = 55;
            this.uC_HWVersionInfo1.VisionInf = null;
            // 
            // UC_ProProgramLoader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label_TipStatus);
            this.Controls.Add(this.label_LoadProgramRate);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.panel);
            this.DoubleBuffered = true;
            this.Name = "UC_ProProgramLoader";
            this.Size = new System.Drawing.Size(739, 750);
            this.Load += new System.EventHandler(this.UC_ProProgramLoader_Load);
            this.groupBox_HardProgramEditMessage.ResumeLayout(false);
            this.tabControl_HardEditMessage.ResumeLayout(false);
            this.tabPage_NovaProHD.ResumeLayout(false);
            this.tabPage_ScanerMCU.ResumeLayout(false);
            this.tabPage_ScanerFPGA.ResumeLayout(false);
            this.tabPage_MoudelMcuVer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanerBo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SenderBo)).EndInit();
            this.groupBox_MutualInformation.ResumeLayout(false);
            this.groupBox_LoadProgram.ResumeLayout(false);
            this.groupBox_Golden.ResumeLayout(false);
            this.groupBox_SelectLoadItems.ResumeLayout(false);
            this.groupBox_SelectProgram.ResumeLayout(false);
            this.pnlDownloadType.ResumeLayout(false);
            this.pnlDownloadType.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox_SelectOperationCommPort.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
