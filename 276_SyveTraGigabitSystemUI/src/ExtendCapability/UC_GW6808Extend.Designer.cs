namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_GW6808Extend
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_Resistance = new System.Windows.Forms.Label();
            this.textBox_ResistanceRed = new System.Windows.Forms.TextBox();
            this.label_red6808 = new System.Windows.Forms.Label();
            this.label_green6808 = new System.Windows.Forms.Label();
            this.label_blue6808 = new System.Windows.Forms.Label();
            this.textBox_ResistanceGreen = new System.Windows.Forms.TextBox();
            this.textBox_ResistanceBlue = new System.Windows.Forms.TextBox();
            this.label_ActualCurrentValue = new System.Windows.Forms.Label();
            this.textBox_ActualCurrentValueRed = new System.Windows.Forms.TextBox();
            this.textBox_ActualCurrentValueGreen = new System.Windows.Forms.TextBox();
            this.textBox_ActualCurrentValueBlue = new System.Windows.Forms.TextBox();
            this.textBox_MaxCurrentValueBlue = new System.Windows.Forms.TextBox();
            this.textBox_MaxCurrentValueGreen = new System.Windows.Forms.TextBox();
            this.textBox_MaxCurrentValueRed = new System.Windows.Forms.TextBox();
            this.label_MaxCurrentValue = new System.Windows.Forms.Label();
            this.label_CurrentValue = new System.Windows.Forms.Label();
            this.comboBox_CurrentValueRed = new System.Windows.Forms.ComboBox();
            this.comboBox_CurrentValueGreen = new System.Windows.Forms.ComboBox();
            this.comboBox_CurrentValueBlue = new System.Windows.Forms.ComboBox();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.crystalButton_LoadScanProFromFile = new Nova.Control.CrystalButton();
            this.crystalButton_SaveScanProToFile = new Nova.Control.CrystalButton();
            this.textBox_Config32 = new System.Windows.Forms.TextBox();
            this.textBox_Config28 = new System.Windows.Forms.TextBox();
            this.textBox_Config24 = new System.Windows.Forms.TextBox();
            this.textBox_Config20 = new System.Windows.Forms.TextBox();
            this.textBox_Config16 = new System.Windows.Forms.TextBox();
            this.textBox_Config12 = new System.Windows.Forms.TextBox();
            this.textBox_Config8 = new System.Windows.Forms.TextBox();
            this.textBox_Config4 = new System.Windows.Forms.TextBox();
            this.textBox_Config31 = new System.Windows.Forms.TextBox();
            this.textBox_Config27 = new System.Windows.Forms.TextBox();
            this.textBox_Config23 = new System.Windows.Forms.TextBox();
            this.textBox_Config19 = new System.Windows.Forms.TextBox();
            this.textBox_Config15 = new System.Windows.Forms.TextBox();
            this.textBox_Config11 = new System.Windows.Forms.TextBox();
            this.textBox_Config7 = new System.Windows.Forms.TextBox();
            this.textBox_Config3 = new System.Windows.Forms.TextBox();
            this.textBox_Config30 = new System.Windows.Forms.TextBox();
            this.textBox_Config26 = new System.Windows.Forms.TextBox();
            this.textBox_Config22 = new System.Windows.Forms.TextBox();
            this.textBox_Config18 = new System.Windows.Forms.TextBox();
            this.textBox_Config14 = new System.Windows.Forms.TextBox();
            this.textBox_Config10 = new System.Windows.Forms.TextBox();
            this.textBox_Config6 = new System.Windows.Forms.TextBox();
            this.textBox_Config2 = new System.Windows.Forms.TextBox();
            this.textBox_Config29 = new System.Windows.Forms.TextBox();
            this.textBox_Config25 = new System.Windows.Forms.TextBox();
            this.textBox_Config21 = new System.Windows.Forms.TextBox();
            this.textBox_Config17 = new System.Windows.Forms.TextBox();
            this.textBox_Config13 = new System.Windows.Forms.TextBox();
            this.textBox_Config9 = new System.Windows.Forms.TextBox();
            this.textBox_Config5 = new System.Windows.Forms.TextBox();
            this.textBox_Config1 = new System.Windows.Forms.TextBox();
            this.label_Config32 = new System.Windows.Forms.Label();
            this.label_Config31 = new System.Windows.Forms.Label();
            this.label_Config30 = new System.Windows.Forms.Label();
            this.label_Config29 = new System.Windows.Forms.Label();
            this.label_Config28 = new System.Windows.Forms.Label();
            this.label_Config27 = new System.Windows.Forms.Label();
            this.label_Config26 = new System.Windows.Forms.Label();
            this.label_Config25 = new System.Windows.Forms.Label();
            this.label_Config24 = new System.Windows.Forms.Label();
            this.label_Config23 = new System.Windows.Forms.Label();
            this.label_Config22 = new System.Windows.Forms.Label();
            this.label_Config21 = new System.Windows.Forms.Label();
            this.label_Config20 = new System.Windows.Forms.Label();
            this.label_Config19 = new System.Windows.Forms.Label();
            this.label_Config18 = new System.Windows.Forms.Label();
            this.label_Config17 = new System.Windows.Forms.Label();
            this.label_Config16 = new System.Windows.Forms.Label();
            this.label_Config15 = new System.Windows.Forms.Label();
            this.label_Config14 = new System.Windows.Forms.Label();
            this.label_Config13 = new System.Windows.Forms.Label();
            this.label_Config12 = new System.Windows.Forms.Label();
            this.label_Config11 = new System.Windows.Forms.Label();
            this.label_Config10 = new System.Windows.Forms.Label();
            this.label_Config9 = new System.Windows.Forms.Label();
            this.label_Config8 = new System.Windows.Forms.Label();
            this.label_Config7 = new System.Windows.Forms.Label();
            this.label_Config6 = new System.Windows.Forms.Label();
            this.label_Config5 = new System.Windows.Forms.Label();
            this.label_Config4 = new System.Windows.Forms.Label();
            this.label_Config3 = new System.Windows.Forms.Label();
            this.label_Config2 = new System.Windows.Forms.Label();
            this.label_Config1 = new System.Windows.Forms.Label();
            this.panel_expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(21, 401);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 27);
            this.crystalButton_expert.TabIndex = 65;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(451, 400);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 86;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_Resistance
            // 
            this.label_Resistance.AutoEllipsis = true;
            this.label_Resistance.Location = new System.Drawing.Point(19, 60);
            this.label_Resistance.Name = "label_Resistance";
            this.label_Resistance.Size = new System.Drawing.Size(77, 20);
            this.label_Resistance.TabIndex = 87;
            this.label_Resistance.Text = "电阻（Ω）";
            // 
            // textBox_ResistanceRed
            // 
            this.textBox_ResistanceRed.Location = new System.Drawing.Point(112, 57);
            this.textBox_ResistanceRed.Name = "textBox_ResistanceRed";
            this.textBox_ResistanceRed.Size = new System.Drawing.Size(66, 21);
            this.textBox_ResistanceRed.TabIndex = 88;
            this.textBox_ResistanceRed.Text = "2200";
            // 
            // label_red6808
            // 
            this.label_red6808.AutoEllipsis = true;
            this.label_red6808.BackColor = System.Drawing.Color.Red;
            this.label_red6808.Location = new System.Drawing.Point(126, 34);
            this.label_red6808.Name = "label_red6808";
            this.label_red6808.Size = new System.Drawing.Size(28, 19);
            this.label_red6808.TabIndex = 89;
            this.label_red6808.Text = "R";
            // 
            // label_green6808
            // 
            this.label_green6808.AutoEllipsis = true;
            this.label_green6808.BackColor = System.Drawing.Color.Lime;
            this.label_green6808.Location = new System.Drawing.Point(260, 34);
            this.label_green6808.Name = "label_green6808";
            this.label_green6808.Size = new System.Drawing.Size(28, 19);
            this.label_green6808.TabIndex = 90;
            this.label_green6808.Text = "G";
            // 
            // label_blue6808
            // 
            this.label_blue6808.AutoEllipsis = true;
            this.label_blue6808.BackColor = System.Drawing.Color.Blue;
            this.label_blue6808.Location = new System.Drawing.Point(400, 34);
            this.label_blue6808.Name = "label_blue6808";
            this.label_blue6808.Size = new System.Drawing.Size(28, 19);
            this.label_blue6808.TabIndex = 91;
            this.label_blue6808.Text = "B";
            // 
            // textBox_ResistanceGreen
            // 
            this.textBox_ResistanceGreen.Location = new System.Drawing.Point(239, 60);
            this.textBox_ResistanceGreen.Name = "textBox_ResistanceGreen";
            this.textBox_ResistanceGreen.Size = new System.Drawing.Size(66, 21);
            this.textBox_ResistanceGreen.TabIndex = 92;
            this.textBox_ResistanceGreen.Text = "3300";
            // 
            // textBox_ResistanceBlue
            // 
            this.textBox_ResistanceBlue.Location = new System.Drawing.Point(383, 60);
            this.textBox_ResistanceBlue.Name = "textBox_ResistanceBlue";
            this.textBox_ResistanceBlue.Size = new System.Drawing.Size(66, 21);
            this.textBox_ResistanceBlue.TabIndex = 93;
            this.textBox_ResistanceBlue.Text = "3000";
            // 
            // label_ActualCurrentValue
            // 
            this.label_ActualCurrentValue.AutoEllipsis = true;
            this.label_ActualCurrentValue.Location = new System.Drawing.Point(19, 100);
            this.label_ActualCurrentValue.Name = "label_ActualCurrentValue";
            this.label_ActualCurrentValue.Size = new System.Drawing.Size(77, 20);
            this.label_ActualCurrentValue.TabIndex = 94;
            this.label_ActualCurrentValue.Text = "实际电流值";
            // 
            // textBox_ActualCurrentValueRed
            // 
            this.textBox_ActualCurrentValueRed.Enabled = false;
            this.textBox_ActualCurrentValueRed.Location = new System.Drawing.Point(112, 100);
            this.textBox_ActualCurrentValueRed.Name = "textBox_ActualCurrentValueRed";
            this.textBox_ActualCurrentValueRed.Size = new System.Drawing.Size(66, 21);
            this.textBox_ActualCurrentValueRed.TabIndex = 95;
            // 
            // textBox_ActualCurrentValueGreen
            // 
            this.textBox_ActualCurrentValueGreen.Enabled = false;
            this.textBox_ActualCurrentValueGreen.Location = new System.Drawing.Point(239, 100);
            this.textBox_ActualCurrentValueGreen.Name = "textBox_ActualCurrentValueGreen";
            this.textBox_ActualCurrentValueGreen.Size = new System.Drawing.Size(66, 21);
            this.textBox_ActualCurrentValueGreen.TabIndex = 96;
            // 
            // textBox_ActualCurrentValueBlue
            // 
            this.textBox_ActualCurrentValueBlue.Enabled = false;
            this.textBox_ActualCurrentValueBlue.Location = new System.Drawing.Point(383, 100);
            this.textBox_ActualCurrentValueBlue.Name = "textBox_ActualCurrentValueBlue";
            this.textBox_ActualCurrentValueBlue.Size = new System.Drawing.Size(66, 21);
            this.textBox_ActualCurrentValueBlue.TabIndex = 97;
            // 
            // textBox_MaxCurrentValueBlue
            // 
            this.textBox_MaxCurrentValueBlue.Enabled = false;
            this.textBox_MaxCurrentValueBlue.Location = new System.Drawing.Point(383, 142);
            this.textBox_MaxCurrentValueBlue.Name = "textBox_MaxCurrentValueBlue";
            this.textBox_MaxCurrentValueBlue.Size = new System.Drawing.Size(66, 21);
            this.textBox_MaxCurrentValueBlue.TabIndex = 101;
            // 
            // textBox_MaxCurrentValueGreen
            // 
            this.textBox_MaxCurrentValueGreen.Enabled = false;
            this.textBox_MaxCurrentValueGreen.Location = new System.Drawing.Point(239, 142);
            this.textBox_MaxCurrentValueGreen.Name = "textBox_MaxCurrentValueGreen";
            this.textBox_MaxCurrentValueGreen.Size = new System.Drawing.Size(66, 21);
            this.textBox_MaxCurrentValueGreen.TabIndex = 100;
            // 
            // textBox_MaxCurrentValueRed
            // 
            this.textBox_MaxCurrentValueRed.Enabled = false;
            this.textBox_MaxCurrentValueRed.Location = new System.Drawing.Point(112, 142);
            this.textBox_MaxCurrentValueRed.Name = "textBox_MaxCurrentValueRed";
            this.textBox_MaxCurrentValueRed.Size = new System.Drawing.Size(66, 21);
            this.textBox_MaxCurrentValueRed.TabIndex = 99;
            // 
            // label_MaxCurrentValue
            // 
            this.label_MaxCurrentValue.AutoEllipsis = true;
            this.label_MaxCurrentValue.Location = new System.Drawing.Point(19, 142);
            this.label_MaxCurrentValue.Name = "label_MaxCurrentValue";
            this.label_MaxCurrentValue.Size = new System.Drawing.Size(77, 20);
            this.label_MaxCurrentValue.TabIndex = 98;
            this.label_MaxCurrentValue.Text = "最大电流值";
            // 
            // label_CurrentValue
            // 
            this.label_CurrentValue.AutoEllipsis = true;
            this.label_CurrentValue.Location = new System.Drawing.Point(19, 183);
            this.label_CurrentValue.Name = "label_CurrentValue";
            this.label_CurrentValue.Size = new System.Drawing.Size(77, 20);
            this.label_CurrentValue.TabIndex = 102;
            this.label_CurrentValue.Text = "电流增益";
            // 
            // comboBox_CurrentValueRed
            // 
            this.comboBox_CurrentValueRed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentValueRed.FormattingEnabled = true;
            this.comboBox_CurrentValueRed.Location = new System.Drawing.Point(112, 180);
            this.comboBox_CurrentValueRed.Name = "comboBox_CurrentValueRed";
            this.comboBox_CurrentValueRed.Size = new System.Drawing.Size(66, 20);
            this.comboBox_CurrentValueRed.TabIndex = 108;
            this.comboBox_CurrentValueRed.SelectedIndexChanged += new System.EventHandler(this.comboBox_CurrentValueRed_SelectedIndexChanged);
            // 
            // comboBox_CurrentValueGreen
            // 
            this.comboBox_CurrentValueGreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentValueGreen.FormattingEnabled = true;
            this.comboBox_CurrentValueGreen.Location = new System.Drawing.Point(239, 183);
            this.comboBox_CurrentValueGreen.Name = "comboBox_CurrentValueGreen";
            this.comboBox_CurrentValueGreen.Size = new System.Drawing.Size(66, 20);
            this.comboBox_CurrentValueGreen.TabIndex = 109;
            this.comboBox_CurrentValueGreen.SelectedIndexChanged += new System.EventHandler(this.comboBox_CurrentValueGreen_SelectedIndexChanged);
            // 
            // comboBox_CurrentValueBlue
            // 
            this.comboBox_CurrentValueBlue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentValueBlue.FormattingEnabled = true;
            this.comboBox_CurrentValueBlue.Location = new System.Drawing.Point(383, 183);
            this.comboBox_CurrentValueBlue.Name = "comboBox_CurrentValueBlue";
            this.comboBox_CurrentValueBlue.Size = new System.Drawing.Size(66, 20);
            this.comboBox_CurrentValueBlue.TabIndex = 110;
            this.comboBox_CurrentValueBlue.SelectedIndexChanged += new System.EventHandler(this.comboBox_CurrentValueBlue_SelectedIndexChanged);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.crystalButton_LoadScanProFromFile);
            this.panel_expert.Controls.Add(this.crystalButton_SaveScanProToFile);
            this.panel_expert.Controls.Add(this.textBox_Config32);
            this.panel_expert.Controls.Add(this.textBox_Config28);
            this.panel_expert.Controls.Add(this.textBox_Config24);
            this.panel_expert.Controls.Add(this.textBox_Config20);
            this.panel_expert.Controls.Add(this.textBox_Config16);
            this.panel_expert.Controls.Add(this.textBox_Config12);
            this.panel_expert.Controls.Add(this.textBox_Config8);
            this.panel_expert.Controls.Add(this.textBox_Config4);
            this.panel_expert.Controls.Add(this.textBox_Config31);
            this.panel_expert.Controls.Add(this.textBox_Config27);
            this.panel_expert.Controls.Add(this.textBox_Config23);
            this.panel_expert.Controls.Add(this.textBox_Config19);
            this.panel_expert.Controls.Add(this.textBox_Config15);
            this.panel_expert.Controls.Add(this.textBox_Config11);
            this.panel_expert.Controls.Add(this.textBox_Config7);
            this.panel_expert.Controls.Add(this.textBox_Config3);
            this.panel_expert.Controls.Add(this.textBox_Config30);
            this.panel_expert.Controls.Add(this.textBox_Config26);
            this.panel_expert.Controls.Add(this.textBox_Config22);
            this.panel_expert.Controls.Add(this.textBox_Config18);
            this.panel_expert.Controls.Add(this.textBox_Config14);
            this.panel_expert.Controls.Add(this.textBox_Config10);
            this.panel_expert.Controls.Add(this.textBox_Config6);
            this.panel_expert.Controls.Add(this.textBox_Config2);
            this.panel_expert.Controls.Add(this.textBox_Config29);
            this.panel_expert.Controls.Add(this.textBox_Config25);
            this.panel_expert.Controls.Add(this.textBox_Config21);
            this.panel_expert.Controls.Add(this.textBox_Config17);
            this.panel_expert.Controls.Add(this.textBox_Config13);
            this.panel_expert.Controls.Add(this.textBox_Config9);
            this.panel_expert.Controls.Add(this.textBox_Config5);
            this.panel_expert.Controls.Add(this.textBox_Config1);
            this.panel_expert.Controls.Add(this.label_Config32);
            this.panel_expert.Controls.Add(this.label_Config31);
            this.panel_expert.Controls.Add(this.label_Config30);
            this.panel_expert.Controls.Add(this.label_Config29);
            this.panel_expert.Controls.Add(this.label_Config28);
            this.panel_expert.Controls.Add(this.label_Config27);
            this.panel_expert.Controls.Add(this.label_Config26);
            this.panel_expert.Controls.Add(this.label_Config25);
            this.panel_expert.Controls.Add(this.label_Config24);
            this.panel_expert.Controls.Add(this.label_Config23);
            this.panel_expert.Controls.Add(this.label_Config22);
            this.panel_expert.Controls.Add(this.label_Config21);
            this.panel_expert.Controls.Add(this.label_Config20);
            this.panel_expert.Controls.Add(this.label_Config19);
            this.panel_expert.Controls.Add(this.label_Config18);
            this.panel_expert.Controls.Add(this.label_Config17);
            this.panel_expert.Controls.Add(this.label_Config16);
            this.panel_expert.Controls.Add(this.label_Config15);
            this.panel_expert.Controls.Add(this.label_Config14);
            this.panel_expert.Controls.Add(this.label_Config13);
            this.panel_expert.Controls.Add(this.label_Config12);
            this.panel_expert.Controls.Add(this.label_Config11);
            this.panel_expert.Controls.Add(this.label_Config10);
            this.panel_expert.Controls.Add(this.label_Config9);
            this.panel_expert.Controls.Add(this.label_Config8);
            this.panel_expert.Controls.Add(this.label_Config7);
            this.panel_expert.Controls.Add(this.label_Config6);
            this.panel_expert.Controls.Add(this.label_Config5);
            this.panel_expert.Controls.Add(this.label_Config4);
            this.panel_expert.Controls.Add(this.label_Config3);
            this.panel_expert.Controls.Add(this.label_Config2);
            this.panel_expert.Controls.Add(this.label_Config1);
            this.panel_expert.Location = new System.Drawing.Point(7, 5);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(598, 394);
            this.panel_expert.TabIndex = 111;
            this.panel_expert.Visible = false;
            // 
            // crystalButton_LoadScanProFromFile
            // 
            this.crystalButton_LoadScanProFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_LoadScanProFromFile.AutoEllipsis = true;
            this.crystalButton_LoadScanProFromFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadScanProFromFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadScanProFromFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadScanProFromFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadScanProFromFile.ButtonCornorRadius = 5;
            this.crystalButton_LoadScanProFromFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadScanProFromFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadScanProFromFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadScanProFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadScanProFromFile.IsButtonFoucs = false;
            this.crystalButton_LoadScanProFromFile.Location = new System.Drawing.Point(313, 346);
            this.crystalButton_LoadScanProFromFile.Name = "crystalButton_LoadScanProFromFile";
            this.crystalButton_LoadScanProFromFile.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_LoadScanProFromFile.TabIndex = 204;
            this.crystalButton_LoadScanProFromFile.Text = "从文件载入";
            this.crystalButton_LoadScanProFromFile.Transparency = 50;
            this.crystalButton_LoadScanProFromFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadScanProFromFile.Click += new System.EventHandler(this.crystalButton_LoadScanProFromFile_Click);
            // 
            // crystalButton_SaveScanProToFile
            // 
            this.crystalButton_SaveScanProToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SaveScanProToFile.AutoEllipsis = true;
            this.crystalButton_SaveScanProToFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveScanProToFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveScanProToFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveScanProToFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveScanProToFile.ButtonCornorRadius = 5;
            this.crystalButton_SaveScanProToFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveScanProToFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveScanProToFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveScanProToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveScanProToFile.IsButtonFoucs = false;
            this.crystalButton_SaveScanProToFile.Location = new System.Drawing.Point(448, 346);
            this.crystalButton_SaveScanProToFile.Name = "crystalButton_SaveScanProToFile";
            this.crystalButton_SaveScanProToFile.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_SaveScanProToFile.TabIndex = 203;
            this.crystalButton_SaveScanProToFile.Text = "保存到文件";
            this.crystalButton_SaveScanProToFile.Transparency = 50;
            this.crystalButton_SaveScanProToFile.UseVisualStyleBackColor = false;
            this.crystalButton_SaveScanProToFile.Click += new System.EventHandler(this.crystalButton_SaveScanProToFile_Click);
            // 
            // textBox_Config32
            // 
            this.textBox_Config32.Location = new System.Drawing.Point(515, 303);
            this.textBox_Config32.Name = "textBox_Config32";
            this.textBox_Config32.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config32.TabIndex = 202;
            // 
            // textBox_Config28
            // 
            this.textBox_Config28.Location = new System.Drawing.Point(515, 261);
            this.textBox_Config28.Name = "textBox_Config28";
            this.textBox_Config28.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config28.TabIndex = 201;
            // 
            // textBox_Config24
            // 
            this.textBox_Config24.Location = new System.Drawing.Point(515, 221);
            this.textBox_Config24.Name = "textBox_Config24";
            this.textBox_Config24.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config24.TabIndex = 200;
            // 
            // textBox_Config20
            // 
            this.textBox_Config20.Location = new System.Drawing.Point(515, 182);
            this.textBox_Config20.Name = "textBox_Config20";
            this.textBox_Config20.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config20.TabIndex = 199;
            // 
            // textBox_Config16
            // 
            this.textBox_Config16.Location = new System.Drawing.Point(515, 143);
            this.textBox_Config16.Name = "textBox_Config16";
            this.textBox_Config16.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config16.TabIndex = 198;
            // 
            // textBox_Config12
            // 
            this.textBox_Config12.Location = new System.Drawing.Point(515, 100);
            this.textBox_Config12.Name = "textBox_Config12";
            this.textBox_Config12.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config12.TabIndex = 197;
            // 
            // textBox_Config8
            // 
            this.textBox_Config8.Location = new System.Drawing.Point(515, 56);
            this.textBox_Config8.Name = "textBox_Config8";
            this.textBox_Config8.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config8.TabIndex = 196;
            // 
            // textBox_Config4
            // 
            this.textBox_Config4.Location = new System.Drawing.Point(515, 17);
            this.textBox_Config4.Name = "textBox_Config4";
            this.textBox_Config4.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config4.TabIndex = 195;
            // 
            // textBox_Config31
            // 
            this.textBox_Config31.Location = new System.Drawing.Point(369, 304);
            this.textBox_Config31.Name = "textBox_Config31";
            this.textBox_Config31.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config31.TabIndex = 194;
            // 
            // textBox_Config27
            // 
            this.textBox_Config27.Location = new System.Drawing.Point(369, 262);
            this.textBox_Config27.Name = "textBox_Config27";
            this.textBox_Config27.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config27.TabIndex = 193;
            // 
            // textBox_Config23
            // 
            this.textBox_Config23.Location = new System.Drawing.Point(369, 222);
            this.textBox_Config23.Name = "textBox_Config23";
            this.textBox_Config23.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config23.TabIndex = 192;
            // 
            // textBox_Config19
            // 
            this.textBox_Config19.Location = new System.Drawing.Point(369, 183);
            this.textBox_Config19.Name = "textBox_Config19";
            this.textBox_Config19.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config19.TabIndex = 191;
            // 
            // textBox_Config15
            // 
            this.textBox_Config15.Location = new System.Drawing.Point(369, 144);
            this.textBox_Config15.Name = "textBox_Config15";
            this.textBox_Config15.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config15.TabIndex = 190;
            // 
            // textBox_Config11
            // 
            this.textBox_Config11.Location = new System.Drawing.Point(369, 101);
            this.textBox_Config11.Name = "textBox_Config11";
            this.textBox_Config11.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config11.TabIndex = 189;
            // 
            // textBox_Config7
            // 
            this.textBox_Config7.Location = new System.Drawing.Point(369, 57);
            this.textBox_Config7.Name = "textBox_Config7";
            this.textBox_Config7.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config7.TabIndex = 188;
            // 
            // textBox_Config3
            // 
            this.textBox_Config3.Location = new System.Drawing.Point(369, 18);
            this.textBox_Config3.Name = "textBox_Config3";
            this.textBox_Config3.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config3.TabIndex = 187;
            // 
            // textBox_Config30
            // 
            this.textBox_Config30.Location = new System.Drawing.Point(219, 303);
            this.textBox_Config30.Name = "textBox_Config30";
            this.textBox_Config30.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config30.TabIndex = 186;
            // 
            // textBox_Config26
            // 
            this.textBox_Config26.Location = new System.Drawing.Point(219, 261);
            this.textBox_Config26.Name = "textBox_Config26";
            this.textBox_Config26.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config26.TabIndex = 185;
            // 
            // textBox_Config22
            // 
            this.textBox_Config22.Location = new System.Drawing.Point(219, 221);
            this.textBox_Config22.Name = "textBox_Config22";
            this.textBox_Config22.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config22.TabIndex = 184;
            // 
            // textBox_Config18
            // 
            this.textBox_Config18.Location = new System.Drawing.Point(219, 182);
            this.textBox_Config18.Name = "textBox_Config18";
            this.textBox_Config18.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config18.TabIndex = 183;
            // 
            // textBox_Config14
            // 
            this.textBox_Config14.Location = new System.Drawing.Point(219, 143);
            this.textBox_Config14.Name = "textBox_Config14";
            this.textBox_Config14.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config14.TabIndex = 182;
            // 
            // textBox_Config10
            // 
            this.textBox_Config10.Location = new System.Drawing.Point(219, 102);
            this.textBox_Config10.Name = "textBox_Config10";
            this.textBox_Config10.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config10.TabIndex = 181;
            // 
            // textBox_Config6
            // 
            this.textBox_Config6.Location = new System.Drawing.Point(219, 56);
            this.textBox_Config6.Name = "textBox_Config6";
            this.textBox_Config6.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config6.TabIndex = 180;
            // 
            // textBox_Config2
            // 
            this.textBox_Config2.Location = new System.Drawing.Point(219, 17);
            this.textBox_Config2.Name = "textBox_Config2";
            this.textBox_Config2.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config2.TabIndex = 179;
            // 
            // textBox_Config29
            // 
            this.textBox_Config29.Location = new System.Drawing.Point(78, 302);
            this.textBox_Config29.Name = "textBox_Config29";
            this.textBox_Config29.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config29.TabIndex = 178;
            // 
            // textBox_Config25
            // 
            this.textBox_Config25.Location = new System.Drawing.Point(78, 260);
            this.textBox_Config25.Name = "textBox_Config25";
            this.textBox_Config25.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config25.TabIndex = 177;
            // 
            // textBox_Config21
            // 
            this.textBox_Config21.Location = new System.Drawing.Point(78, 220);
            this.textBox_Config21.Name = "textBox_Config21";
            this.textBox_Config21.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config21.TabIndex = 176;
            // 
            // textBox_Config17
            // 
            this.textBox_Config17.Location = new System.Drawing.Point(78, 181);
            this.textBox_Config17.Name = "textBox_Config17";
            this.textBox_Config17.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config17.TabIndex = 175;
            // 
            // textBox_Config13
            // 
            this.textBox_Config13.Location = new System.Drawing.Point(78, 142);
            this.textBox_Config13.Name = "textBox_Config13";
            this.textBox_Config13.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config13.TabIndex = 174;
            // 
            // textBox_Config9
            // 
            this.textBox_Config9.Location = new System.Drawing.Point(78, 102);
            this.textBox_Config9.Name = "textBox_Config9";
            this.textBox_Config9.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config9.TabIndex = 173;
            // 
            // textBox_Config5
            // 
            this.textBox_Config5.Location = new System.Drawing.Point(78, 55);
            this.textBox_Config5.Name = "textBox_Config5";
            this.textBox_Config5.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config5.TabIndex = 172;
            // 
            // textBox_Config1
            // 
            this.textBox_Config1.Location = new System.Drawing.Point(78, 16);
            this.textBox_Config1.Name = "textBox_Config1";
            this.textBox_Config1.Size = new System.Drawing.Size(66, 21);
            this.textBox_Config1.TabIndex = 171;
            // 
            // label_Config32
            // 
            this.label_Config32.AutoEllipsis = true;
            this.label_Config32.Location = new System.Drawing.Point(443, 307);
            this.label_Config32.Name = "label_Config32";
            this.label_Config32.Size = new System.Drawing.Size(66, 20);
            this.label_Config32.TabIndex = 169;
            this.label_Config32.Text = "Register32";
            // 
            // label_Config31
            // 
            this.label_Config31.AutoEllipsis = true;
            this.label_Config31.Location = new System.Drawing.Point(297, 308);
            this.label_Config31.Name = "label_Config31";
            this.label_Config31.Size = new System.Drawing.Size(66, 20);
            this.label_Config31.TabIndex = 167;
            this.label_Config31.Text = "Register31";
            // 
            // label_Config30
            // 
            this.label_Config30.AutoEllipsis = true;
            this.label_Config30.Location = new System.Drawing.Point(152, 307);
            this.label_Config30.Name = "label_Config30";
            this.label_Config30.Size = new System.Drawing.Size(67, 20);
            this.label_Config30.TabIndex = 165;
            this.label_Config30.Text = "Register30";
            // 
            // label_Config29
            // 
            this.label_Config29.AutoEllipsis = true;
            this.label_Config29.Location = new System.Drawing.Point(5, 305);
            this.label_Config29.Name = "label_Config29";
            this.label_Config29.Size = new System.Drawing.Size(67, 20);
            this.label_Config29.TabIndex = 163;
            this.label_Config29.Text = "Register29";
            // 
            // label_Config28
            // 
            this.label_Config28.AutoEllipsis = true;
            this.label_Config28.Location = new System.Drawing.Point(441, 265);
            this.label_Config28.Name = "label_Config28";
            this.label_Config28.Size = new System.Drawing.Size(68, 20);
            this.label_Config28.TabIndex = 161;
            this.label_Config28.Text = "Register28";
            // 
            // label_Config27
            // 
            this.label_Config27.AutoEllipsis = true;
            this.label_Config27.Location = new System.Drawing.Point(295, 266);
            this.label_Config27.Name = "label_Config27";
            this.label_Config27.Size = new System.Drawing.Size(69, 20);
            this.label_Config27.TabIndex = 159;
            this.label_Config27.Text = "Register27";
            // 
            // label_Config26
            // 
            this.label_Config26.AutoEllipsis = true;
            this.label_Config26.Location = new System.Drawing.Point(154, 265);
            this.label_Config26.Name = "label_Config26";
            this.label_Config26.Size = new System.Drawing.Size(66, 20);
            this.label_Config26.TabIndex = 157;
            this.label_Config26.Text = "Register26";
            // 
            // label_Config25
            // 
            this.label_Config25.AutoEllipsis = true;
            this.label_Config25.Location = new System.Drawing.Point(7, 263);
            this.label_Config25.Name = "label_Config25";
            this.label_Config25.Size = new System.Drawing.Size(66, 20);
            this.label_Config25.TabIndex = 155;
            this.label_Config25.Text = "Register25";
            // 
            // label_Config24
            // 
            this.label_Config24.AutoEllipsis = true;
            this.label_Config24.Location = new System.Drawing.Point(443, 225);
            this.label_Config24.Name = "label_Config24";
            this.label_Config24.Size = new System.Drawing.Size(66, 20);
            this.label_Config24.TabIndex = 153;
            this.label_Config24.Text = "Register24";
            // 
            // label_Config23
            // 
            this.label_Config23.AutoEllipsis = true;
            this.label_Config23.Location = new System.Drawing.Point(297, 226);
            this.label_Config23.Name = "label_Config23";
            this.label_Config23.Size = new System.Drawing.Size(66, 20);
            this.label_Config23.TabIndex = 151;
            this.label_Config23.Text = "Register23";
            // 
            // label_Config22
            // 
            this.label_Config22.AutoEllipsis = true;
            this.label_Config22.Location = new System.Drawing.Point(154, 225);
            this.label_Config22.Name = "label_Config22";
            this.label_Config22.Size = new System.Drawing.Size(65, 20);
            this.label_Config22.TabIndex = 149;
            this.label_Config22.Text = "Register22";
            // 
            // label_Config21
            // 
            this.label_Config21.AutoEllipsis = true;
            this.label_Config21.Location = new System.Drawing.Point(3, 223);
            this.label_Config21.Name = "label_Config21";
            this.label_Config21.Size = new System.Drawing.Size(69, 20);
            this.label_Config21.TabIndex = 147;
            this.label_Config21.Text = "Register21";
            // 
            // label_Config20
            // 
            this.label_Config20.AutoEllipsis = true;
            this.label_Config20.Location = new System.Drawing.Point(441, 186);
            this.label_Config20.Name = "label_Config20";
            this.label_Config20.Size = new System.Drawing.Size(68, 20);
            this.label_Config20.TabIndex = 145;
            this.label_Config20.Text = "Register20";
            // 
            // label_Config19
            // 
            this.label_Config19.AutoEllipsis = true;
            this.label_Config19.Location = new System.Drawing.Point(295, 187);
            this.label_Config19.Name = "label_Config19";
            this.label_Config19.Size = new System.Drawing.Size(68, 20);
            this.label_Config19.TabIndex = 143;
            this.label_Config19.Text = "Register19";
            // 
            // label_Config18
            // 
            this.label_Config18.AutoEllipsis = true;
            this.label_Config18.Location = new System.Drawing.Point(152, 186);
            this.label_Config18.Name = "label_Config18";
            this.label_Config18.Size = new System.Drawing.Size(67, 20);
            this.label_Config18.TabIndex = 141;
            this.label_Config18.Text = "Register18";
            // 
            // label_Config17
            // 
            this.label_Config17.AutoEllipsis = true;
            this.label_Config17.Location = new System.Drawing.Point(7, 184);
            this.label_Config17.Name = "label_Config17";
            this.label_Config17.Size = new System.Drawing.Size(65, 20);
            this.label_Config17.TabIndex = 139;
            this.label_Config17.Text = "Register17";
            // 
            // label_Config16
            // 
            this.label_Config16.AutoEllipsis = true;
            this.label_Config16.Location = new System.Drawing.Point(441, 147);
            this.label_Config16.Name = "label_Config16";
            this.label_Config16.Size = new System.Drawing.Size(68, 20);
            this.label_Config16.TabIndex = 137;
            this.label_Config16.Text = "Register16";
            // 
            // label_Config15
            // 
            this.label_Config15.AutoEllipsis = true;
            this.label_Config15.Location = new System.Drawing.Point(297, 148);
            this.label_Config15.Name = "label_Config15";
            this.label_Config15.Size = new System.Drawing.Size(66, 20);
            this.label_Config15.TabIndex = 135;
            this.label_Config15.Text = "Register15";
            // 
            // label_Config14
            // 
            this.label_Config14.AutoEllipsis = true;
            this.label_Config14.Location = new System.Drawing.Point(152, 147);
            this.label_Config14.Name = "label_Config14";
            this.label_Config14.Size = new System.Drawing.Size(67, 20);
            this.label_Config14.TabIndex = 133;
            this.label_Config14.Text = "Register14";
            // 
            // label_Config13
            // 
            this.label_Config13.AutoEllipsis = true;
            this.label_Config13.Location = new System.Drawing.Point(5, 145);
            this.label_Config13.Name = "label_Config13";
            this.label_Config13.Size = new System.Drawing.Size(67, 20);
            this.label_Config13.TabIndex = 131;
            this.label_Config13.Text = "Register13";
            // 
            // label_Config12
            // 
            this.label_Config12.AutoEllipsis = true;
            this.label_Config12.Location = new System.Drawing.Point(441, 105);
            this.label_Config12.Name = "label_Config12";
            this.label_Config12.Size = new System.Drawing.Size(68, 20);
            this.label_Config12.TabIndex = 129;
            this.label_Config12.Text = "Register12";
            // 
            // label_Config11
            // 
            this.label_Config11.AutoEllipsis = true;
            this.label_Config11.Location = new System.Drawing.Point(295, 106);
            this.label_Config11.Name = "label_Config11";
            this.label_Config11.Size = new System.Drawing.Size(68, 20);
            this.label_Config11.TabIndex = 127;
            this.label_Config11.Text = "Register11";
            // 
            // label_Config10
            // 
            this.label_Config10.AutoEllipsis = true;
            this.label_Config10.Location = new System.Drawing.Point(150, 105);
            this.label_Config10.Name = "label_Config10";
            this.label_Config10.Size = new System.Drawing.Size(69, 20);
            this.label_Config10.TabIndex = 125;
            this.label_Config10.Text = "Register10";
            // 
            // label_Config9
            // 
            this.label_Config9.AutoEllipsis = true;
            this.label_Config9.Location = new System.Drawing.Point(7, 103);
            this.label_Config9.Name = "label_Config9";
            this.label_Config9.Size = new System.Drawing.Size(65, 20);
            this.label_Config9.TabIndex = 123;
            this.label_Config9.Text = "Register9";
            // 
            // label_Config8
            // 
            this.label_Config8.AutoEllipsis = true;
            this.label_Config8.Location = new System.Drawing.Point(441, 60);
            this.label_Config8.Name = "label_Config8";
            this.label_Config8.Size = new System.Drawing.Size(61, 20);
            this.label_Config8.TabIndex = 121;
            this.label_Config8.Text = "Register8";
            // 
            // label_Config7
            // 
            this.label_Config7.AutoEllipsis = true;
            this.label_Config7.Location = new System.Drawing.Point(293, 61);
            this.label_Config7.Name = "label_Config7";
            this.label_Config7.Size = new System.Drawing.Size(70, 20);
            this.label_Config7.TabIndex = 119;
            this.label_Config7.Text = "Register7";
            // 
            // label_Config6
            // 
            this.label_Config6.AutoEllipsis = true;
            this.label_Config6.Location = new System.Drawing.Point(154, 60);
            this.label_Config6.Name = "label_Config6";
            this.label_Config6.Size = new System.Drawing.Size(60, 20);
            this.label_Config6.TabIndex = 117;
            this.label_Config6.Text = "Register6";
            // 
            // label_Config5
            // 
            this.label_Config5.AutoEllipsis = true;
            this.label_Config5.Location = new System.Drawing.Point(5, 58);
            this.label_Config5.Name = "label_Config5";
            this.label_Config5.Size = new System.Drawing.Size(67, 20);
            this.label_Config5.TabIndex = 115;
            this.label_Config5.Text = "Register5";
            // 
            // label_Config4
            // 
            this.label_Config4.AutoEllipsis = true;
            this.label_Config4.Location = new System.Drawing.Point(441, 18);
            this.label_Config4.Name = "label_Config4";
            this.label_Config4.Size = new System.Drawing.Size(62, 20);
            this.label_Config4.TabIndex = 113;
            this.label_Config4.Text = "Register4";
            // 
            // label_Config3
            // 
            this.label_Config3.AutoEllipsis = true;
            this.label_Config3.Location = new System.Drawing.Point(291, 22);
            this.label_Config3.Name = "label_Config3";
            this.label_Config3.Size = new System.Drawing.Size(72, 20);
            this.label_Config3.TabIndex = 111;
            this.label_Config3.Text = "Register3";
            // 
            // label_Config2
            // 
            this.label_Config2.AutoEllipsis = true;
            this.label_Config2.Location = new System.Drawing.Point(154, 21);
            this.label_Config2.Name = "label_Config2";
            this.label_Config2.Size = new System.Drawing.Size(62, 20);
            this.label_Config2.TabIndex = 109;
            this.label_Config2.Text = "Register2";
            // 
            // label_Config1
            // 
            this.label_Config1.AutoEllipsis = true;
            this.label_Config1.Location = new System.Drawing.Point(3, 19);
            this.label_Config1.Name = "label_Config1";
            this.label_Config1.Size = new System.Drawing.Size(69, 20);
            this.label_Config1.TabIndex = 2;
            this.label_Config1.Text = "Register1";
            // 
            // UC_GW6808Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.comboBox_CurrentValueBlue);
            this.Controls.Add(this.comboBox_CurrentValueGreen);
            this.Controls.Add(this.comboBox_CurrentValueRed);
            this.Controls.Add(this.label_CurrentValue);
            this.Controls.Add(this.textBox_MaxCurrentValueBlue);
            this.Controls.Add(this.textBox_MaxCurrentValueGreen);
            this.Controls.Add(this.textBox_MaxCurrentValueRed);
            this.Controls.Add(this.label_MaxCurrentValue);
            this.Controls.Add(this.textBox_ActualCurrentValueBlue);
            this.Controls.Add(this.textBox_ActualCurrentValueGreen);
            this.Controls.Add(this.textBox_ActualCurrentValueRed);
            this.Controls.Add(this.label_ActualCurrentValue);
            this.Controls.Add(this.textBox_ResistanceBlue);
            this.Controls.Add(this.textBox_ResistanceGreen);
            this.Controls.Add(this.label_blue6808);
            this.Controls.Add(this.label_green6808);
            this.Controls.Add(this.label_red6808);
            this.Controls.Add(this.textBox_ResistanceRed);
            this.Controls.Add(this.label_Resistance);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Name = "UC_GW6808Extend";
            this.Size = new System.Drawing.Size(616, 464);
            this.Load += new System.EventHandler(this.UC_GW6802_Load);
            this.panel_expert.ResumeLayout(false);
            this.panel_expert.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_Resistance;
        private System.Windows.Forms.TextBox textBox_ResistanceRed;
        private System.Windows.Forms.Label label_red6808;
        private System.Windows.Forms.Label label_green6808;
        private System.Windows.Forms.Label label_blue6808;
        private System.Windows.Forms.TextBox textBox_ResistanceGreen;
        private System.Windows.Forms.TextBox textBox_ResistanceBlue;
        private System.Windows.Forms.Label label_ActualCurrentValue;
        private System.Windows.Forms.TextBox textBox_ActualCurrentValueRed;
        private System.Windows.Forms.TextBox textBox_ActualCurrentValueGreen;
        private System.Windows.Forms.TextBox textBox_ActualCurrentValueBlue;
        private System.Windows.Forms.TextBox textBox_MaxCurrentValueBlue;
        private System.Windows.Forms.TextBox textBox_MaxCurrentValueGreen;
        private System.Windows.Forms.TextBox textBox_MaxCurrentValueRed;
        private System.Windows.Forms.Label label_MaxCurrentValue;
        private System.Windows.Forms.Label label_CurrentValue;
        private System.Windows.Forms.ComboBox comboBox_CurrentValueRed;
        private System.Windows.Forms.ComboBox comboBox_CurrentValueGreen;
        private System.Windows.Forms.ComboBox comboBox_CurrentValueBlue;
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.Label label_Config1;
        private System.Windows.Forms.Label label_Config32;
        private System.Windows.Forms.Label label_Config31;
        private System.Windows.Forms.Label label_Config30;
        private System.Windows.Forms.Label label_Config29;
        private System.Windows.Forms.Label label_Config28;
        private System.Windows.Forms.Label label_Config27;
        private System.Windows.Forms.Label label_Config26;
        private System.Windows.Forms.Label label_Config25;
        private System.Windows.Forms.Label label_Config24;
        private System.Windows.Forms.Label label_Config23;
        private System.Windows.Forms.Label label_Config22;
        private System.Windows.Forms.Label label_Config21;
        private System.Windows.Forms.Label label_Config20;
        private System.Windows.Forms.Label label_Config19;
        private System.Windows.Forms.Label label_Config18;
        private System.Windows.Forms.Label label_Config17;
        private System.Windows.Forms.Label label_Config16;
        private System.Windows.Forms.Label label_Config15;
        private System.Windows.Forms.Label label_Config14;
        private System.Windows.Forms.Label label_Config13;
        private System.Windows.Forms.Label label_Config12;
        private System.Windows.Forms.Label label_Config11;
        private System.Windows.Forms.Label label_Config10;
        private System.Windows.Forms.Label label_Config9;
        private System.Windows.Forms.Label label_Config8;
        private System.Windows.Forms.Label label_Config7;
        private System.Windows.Forms.Label label_Config6;
        private System.Windows.Forms.Label label_Config5;
        private System.Windows.Forms.Label label_Config4;
        private System.Windows.Forms.Label label_Config3;
        private System.Windows.Forms.Label label_Config2;
        private System.Windows.Forms.TextBox textBox_Config32;
        private System.Windows.Forms.TextBox textBox_Config28;
        private System.Windows.Forms.TextBox textBox_Config24;
        private System.Windows.Forms.TextBox textBox_Config20;
        private System.Windows.Forms.TextBox textBox_Config16;
        private System.Windows.Forms.TextBox textBox_Config12;
        private System.Windows.Forms.TextBox textBox_Config8;
        private System.Windows.Forms.TextBox textBox_Config4;
        private System.Windows.Forms.TextBox textBox_Config31;
        private System.Windows.Forms.TextBox textBox_Config27;
        private System.Windows.Forms.TextBox textBox_Config23;
        private System.Windows.Forms.TextBox textBox_Config19;
        private System.Windows.Forms.TextBox textBox_Config15;
        private System.Windows.Forms.TextBox textBox_Config11;
        private System.Windows.Forms.TextBox textBox_Config7;
        private System.Windows.Forms.TextBox textBox_Config3;
        private System.Windows.Forms.TextBox textBox_Config30;
        private System.Windows.Forms.TextBox textBox_Config26;
        private System.Windows.Forms.TextBox textBox_Config22;
        private System.Windows.Forms.TextBox textBox_Config18;
        private System.Windows.Forms.TextBox textBox_Config14;
        private System.Windows.Forms.TextBox textBox_Config10;
        private System.Windows.Forms.TextBox textBox_Config6;
        private System.Windows.Forms.TextBox textBox_Config2;
        private System.Windows.Forms.TextBox textBox_Config29;
        private System.Windows.Forms.TextBox textBox_Config25;
        private System.Windows.Forms.TextBox textBox_Config21;
        private System.Windows.Forms.TextBox textBox_Config17;
        private System.Windows.Forms.TextBox textBox_Config13;
        private System.Windows.Forms.TextBox textBox_Config9;
        private System.Windows.Forms.TextBox textBox_Config5;
        private System.Windows.Forms.TextBox textBox_Config1;
        private Nova.Control.CrystalButton crystalButton_SaveScanProToFile;
        private Nova.Control.CrystalButton crystalButton_LoadScanProFromFile;
    }
}
