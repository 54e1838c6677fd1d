namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_ICN2065Extend
    {
        #region 拓展功能

        private void InitializeComponentPart7()
        {
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(598, 51);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(598, 22);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(541, 75);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(541, 45);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(541, 18);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 73);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            //             
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 45);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 15);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 76);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(491, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Value = 128;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            this.hScrollBar_BGain.ValueChanged += new System.EventHandler(this.hScrollBar_BGain_ValueChanged);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 48);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(491, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Value = 128;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            this.hScrollBar_GGain.ValueChanged += new System.EventHandler(this.hScrollBar_GGain_ValueChanged);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(39, 15);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(492, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Value = 128;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            this.hScrollBar_RGain.ValueChanged += new System.EventHandler(this.hScrollBar_RGain_ValueChanged);
            // 
            // crystalButton_EnergySaving
            // 
            this.crystalButton_EnergySaving.AutoEllipsis = true;
            this.crystalButton_EnergySaving.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_EnergySaving.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_EnergySaving.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_EnergySaving.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_EnergySaving.ButtonCornorRadius = 5;
            this.crystalButton_EnergySaving.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_EnergySaving.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_EnergySaving.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_EnergySaving.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_EnergySaving.IsButtonFoucs = false;
            this.crystalButton_EnergySaving.Location = new System.Drawing.Point(13, 408);
            this.crystalButton_EnergySaving.Name = "crystalButton_EnergySaving";
            this.crystalButton_EnergySaving.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_EnergySaving.TabIndex = 190;
            this.crystalButton_EnergySaving.Text = "节能";
            this.crystalButton_EnergySaving.Transparency = 50;
            this.crystalButton_EnergySaving.UseVisualStyleBackColor = false;
            this.crystalButton_EnergySaving.Click += new System.EventHandler(this.crystalButton_EnergySaving_Click);
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(479, 411);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(63, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 190;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(386, 419);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(78, 16);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 188;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            // 
            // comboBox_EnergySavingMode
            // 
            this.comboBox_EnergySavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EnergySavingMode.FormattingEnabled = true;
            this.comboBox_EnergySavingMode.Location = new System.Drawing.Point(139, 413);
            this.comboBox_EnergySavingMode.Name = "comboBox_EnergySavingMode";
            this.comboBox_EnergySavingMode.Size = new System.Drawing.Size(116, 20);
            this.comboBox_EnergySavingMode.TabIndex = 191;
            this.comboBox_EnergySavingMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EnergySavingMode_SelectedIndexChanged);
            // 
            // crystalButton_TheDefaultConfiguration
            // 
            this.crystalButton_TheDefaultConfiguration.AutoEllipsis = true;
            this.crystalButton_TheDefaultConfiguration.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_TheDefaultConfiguration.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TheDefaultConfiguration.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TheDefaultConfiguration.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_TheDefaultConfiguration.ButtonCornorRadius = 5;
            this.crystalButton_TheDefaultConfiguration.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TheDefaultConfiguration.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TheDefaultConfiguration.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_TheDefaultConfiguration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_TheDefaultConfiguration.IsButtonFoucs = false;
            this.crystalButton_TheDefaultConfiguration.Location = new System.Drawing.Point(187, 546);
            this.crystalButton_TheDefaultConfiguration.Name = "crystalButton_TheDefaultConfiguration";
            this.crystalButton_TheDefaultConfiguration.Size = new System.Drawing.Size(70, 28);
            this.crystalButton_TheDefaultConfiguration.TabIndex = 192;
            this.crystalButton_TheDefaultConfiguration.Text = "默认配置";
            this.crystalButton_TheDefaultConfiguration.Transparency = 50;
            this.crystalButton_TheDefaultConfiguration.UseVisualStyleBackColor = false;
            this.crystalButton_TheDefaultConfiguration.Visible = false;
            // 
            // crystalButton_SaveTheConfiguration
            // 
            this.crystalButton_SaveTheConfiguration.AutoEllipsis = true;
            this.crystalButton_SaveTheConfiguration.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveTheConfiguration.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveTheConfiguration.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveTheConfiguration.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveTheConfiguration.ButtonCornorRadius = 5;
            this.crystalButton_SaveTheConfiguration.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveTheConfiguration.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveTheConfiguration.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveTheConfiguration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveTheConfiguration.IsButtonFoucs = false;
            this.crystalButton_SaveTheConfiguration.Location = new System.Drawing.Point(305, 546);
            this.crystalButton_SaveTheConfiguration.Name = "crystalButton_SaveTheConfiguration";
            this.crystalButton_SaveTheConfiguration.Size = new System.Drawing.Size(70, 28);
            this.crystalButton_SaveTheConfiguration.TabIndex = 192;
            this.crystalButton_SaveTheConfiguration.Text = "保存配置";
            this.crystalButton_SaveTheConfiguration.Transparency = 50;
            this.crystalButton_SaveTheConfiguration.UseVisualStyleBackColor = false;
            this.crystalButton_SaveTheConfiguration.Visible = false;
            // 
            // crystalButton_LoadTheConfiguration
            // 
            this.crystalButton_LoadTheConfiguration.AutoEllipsis = true;
            this.crystalButton_LoadTheConfiguration.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadTheConfiguration.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTheConfiguration.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTheConfiguration.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadTheConfiguration.ButtonCornorRadius = 5;
            this.crystalButton_LoadTheConfiguration.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTheConfiguration.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTheConfiguration.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadTheConfiguration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadTheConfiguration.IsButtonFoucs = false;
            this.crystalButton_LoadTheConfiguration.Location = new System.Drawing.Point(425, 546);
            this.crystalButton_LoadTheConfiguration.Name = "crystalButton_LoadTheConfiguration";
            this.crystalButton_LoadTheConfiguration.Size = new System.Drawing.Size(70, 28);
            this.crystalButton_LoadTheConfiguration.TabIndex = 192;
            this.crystalButton_LoadTheConfiguration.Text = "载入配置";
            this.crystalButton_LoadTheConfiguration.Transparency = 50;
            this.crystalButton_LoadTheConfiguration.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTheConfiguration.Visible = false;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(5, 206);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(96, 12);
            this.label_EnableCouplingToAdjust.TabIndex = 193;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2";
            // 
            // numericUpDown_LineGrayScale
            // 
            this.numericUpDown_LineGrayScale.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_LineGrayScale.Location = new System.Drawing.Point(479, 470);
            this.numericUpDown_LineGrayScale.Maximum = new decimal(new int[] {
            1020,
            0,
            0,
            0});
            this.numericUpDown_LineGrayScale.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_LineGrayScale.Name = "numericUpDown_LineGrayScale";
            this.numericUpDown_LineGrayScale.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_LineGrayScale.TabIndex = 195;
            this.numericUpDown_LineGrayScale.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_LineGrayScale.ValueChanged += new System.EventHandler(this.numericUpDown_LineGrayScale_ValueChanged);
            // 
            // label_LineGrayScale
            // 
            this.label_LineGrayScale.Location = new System.Drawing.Point(384, 475);
            this.label_LineGrayScale.Name = "label_LineGrayScale";
            this.label_LineGrayScale.Size = new System.Drawing.Size(77, 21);
            this.label_LineGrayScale.TabIndex = 194;
            this.label_LineGrayScale.Text = "行灰度等级";
            // 
            // textBox_DclkNumPerScan
            // 
            this.textBox_DclkNumPerScan.Location = new System.Drawing.Point(139, 439);
            this.textBox_DclkNumPerScan.Name = "textBox_DclkNumPerScan";
            this.textBox_DclkNumPerScan.Size = new System.Drawing.Size(116, 21);
            this.textBox_DclkNumPerScan.TabIndex = 196;
            this.textBox_DclkNumPerScan.Visible = false;
            this.textBox_DclkNumPerScan.TextChanged += new System.EventHandler(this.textBox_DclkNumPerScan_TextChanged);
            // 
            // label_DclkNum
            // 
            this.label_DclkNum.Location = new System.Drawing.Point(11, 442);
            this.label_DclkNum.Name = "label_DclkNum";
            this.label_DclkNum.Size = new System.Drawing.Size(106, 19);
            this.label_DclkNum.TabIndex = 197;
            this.label_DclkNum.Text = "每扫DCLK个数";
            // 
            // textBox_DclkNumPerScan1
            // 
            this.textBox_DclkNumPerScan1.Enabled = false;
            this.textBox_DclkNumPerScan1.Location = new System.Drawing.Point(139, 438);
            this.textBox_DclkNumPerScan1.Name = "textBox_DclkNumPerScan1";
            this.textBox_DclkNumPerScan1.Size = new System.Drawing.Size(116, 21);
            this.textBox_DclkNumPerScan1.TabIndex = 198;
            this.textBox_DclkNumPerScan1.TextChanged += new System.EventHandler(this.textBox_DclkNumPerScan1_TextChanged);
            // 
            // textBox_GDclkNumPerScan
            // 
            this.textBox_GDclkNumPerScan.Location = new System.Drawing.Point(139, 438);
            this.textBox_GDclkNumPerScan.Name = "textBox_GDclkNumPerScan";
            this.textBox_GDclkNumPerScan.Size = new System.Drawing.Size(116, 21);
            this.textBox_GDclkNumPerScan.TabIndex = 199;
            this.textBox_GDclkNumPerScan.Visible = false;
            this.textBox_GDclkNumPerScan.TextChanged += new System.EventHandler(this.textBox_GDclkNumPerScan_TextChanged);
            // 
            // textBox_BDclkNumPerScan
            // 
            this.textBox_BDclkNumPerScan.Location = new System.Drawing.Point(139, 439);
            this.textBox_BDclkNumPerScan.Name = "textBox_BDclkNumPerScan";
            this.textBox_BDclkNumPerScan.Size = new System.Drawing.Size(116, 21);
            this.textBox_BDclkNumPerScan.TabIndex = 200;
            this.textBox_BDclkNumPerScan.Visible = false;
            this.textBox_BDclkNumPerScan.TextChanged += new System.EventHandler(this.textBox_BDclkNumPerScan_TextChanged);
            // 
            // label_DisplayMode
            // 
            this.label_DisplayMode.Location = new System.Drawing.Point(11, 468);
            this.label_DisplayMode.Name = "label_DisplayMode";
            this.label_DisplayMode.Size = new System.Drawing.Size(112, 19);
            this.label_DisplayMode.TabIndex = 197;
            this.label_DisplayMode.Text = "显示模式";
            // 
            // comboBox_DisplayMode
            // 
            this.comboBox_DisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DisplayMode.FormattingEnabled = true;
            this.comboBox_DisplayMode.Location = new System.Drawing.Point(138, 466);
            this.comboBox_DisplayMode.Name = "comboBox_DisplayMode";
            this.comboBox_DisplayMode.Size = new System.Drawing.Size(116, 20);
            this.comboBox_DisplayMode.TabIndex = 191;
            this.comboBox_DisplayMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_DisplayMode_SelectedIndexChanged);
            // 
            // label_RefreshTheNumberOfClusters
            // 
            this.label_RefreshTheNumberOfClusters.Location = new System.Drawing.Point(384, 499);
            this.label_RefreshTheNumberOfClusters.Name = "label_RefreshTheNumberOfClusters";
            this.label_RefreshTheNumberOfClusters.Size = new System.Drawing.Size(77, 19);
            this.label_RefreshTheNumberOfClusters.TabIndex = 197;
            this.label_RefreshTheNumberOfClusters.Text = "刷新分组数";
            this.label_RefreshTheNumberOfClusters.Visible = false;
            // 
            // label_DclkAllowance
            // 
            this.label_DclkAllowance.Location = new System.Drawing.Point(11, 492);
            this.label_DclkAllowance.Name = "label_DclkAllowance";
            this.label_DclkAllowance.Size = new System.Drawing.Size(123, 19);
            this.label_DclkAllowance.TabIndex = 197;
            this.label_DclkAllowance.Text = "DCLK余量";
            this.label_DclkAllowance.Visible = false;
            // 
            // textBox_DclkAllowance
            // 
            this.textBox_DclkAllowance.Enabled = false;
            this.textBox_DclkAllowance.Location = new System.Drawing.Point(139, 490);
            this.textBox_DclkAllowance.Name = "textBox_DclkAllowance";
            this.textBox_DclkAllowance.Size = new System.Drawing.Size(115, 21);
            this.textBox_DclkAllowance.TabIndex = 198;
            this.textBox_DclkAllowance.Visible = false;
            // 
            // numericUpDown_RefreshTheNumberOfClusters
            // 
            this.numericUpDown_RefreshTheNumberOfClusters.Location = new System.Drawing.Point(479, 494);
            this.numericUpDown_RefreshTheNumberOfClusters.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_RefreshTheNumberOfClusters.Name = "numericUpDown_RefreshTheNumberOfClusters";
            this.numericUpDown_RefreshTheNumberOfClusters.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown_RefreshTheNumberOfClusters.TabIndex = 187;
            this.numericUpDown_RefreshTheNumberOfClusters.Visible = false;
            this.numericUpDown_RefreshTheNumberOfClusters.ValueChanged += new System.EventHandler(this.numericUpDown_RefreshTheNumberOfClusters_ValueChanged);
            // 
            // textBox_DisplayMode
            // 
            this.textBox_DisplayMode.Enabled = false;
            this.textBox_DisplayMode.Location = new System.Drawing.Point(138, 465);
            this.textBox_DisplayMode.Name = "textBox_DisplayMode";
            this.textBox_DisplayMode.Size = new System.Drawing.Size(116, 21);
            this.textBox_DisplayMode.TabIndex = 198;
            this.textBox_DisplayMode.Visible = false;
            this.textBox_DisplayMode.TextChanged += new System.EventHandler(this.textBox_DisplayMode_TextChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.comboBox_GSlowlyOpen);
            this.panel1.Controls.Add(this.comboBox_BSlowlyOpen);
            this.panel1.Controls.Add(this.comboBox_RSlowlyOpen);
            this.panel1.Controls.Add(this.comboBox_GKneeVoltage);
            this.panel1.Controls.Add(this.comboBox_BKneeVoltage);
            this.panel1.Controls.Add(this.comboBox_RKneeVoltage);
            this.panel1.Controls.Add(this.label_KneeVoltage);
            this.panel1.Controls.Add(this.label_SlowlyOpen);
            this.panel1.Controls.Add(this.label_LineGrayScaleLimit);
            this.panel1.Controls.Add(this.numTextBox_GrayScale);
            this.panel1.Controls.Add(this.numTextBox_GrayScale1);
            this.panel1.Controls.Add(this.label_GrayScale);
            this.panel1.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel1.Controls.Add(this.textBox_DisplayMode);
            this.panel1.Controls.Add(this.groupBox_Gain);
            this.panel1.Controls.Add(this.label_CouplingToAdjust);
            this.panel1.Controls.Add(this.numericUpDown_RCouplingToAdjust);
            this.panel1.Controls.Add(this.numericUpDown_GCouplingToAdjust);
            this.panel1.Controls.Add(this.textBox_BDclkNumPerScan);
            this.panel1.Controls.Add(this.comboBox_DisplayMode);
            this.panel1.Controls.Add(this.numericUpDown_BCouplingToAdjust);
            this.panel1.Controls.Add(this.comboBox_EnergySavingMode);
            this.panel1.Controls.Add(this.checkBox_CouplingEnhancedMode);
            this.panel1.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel1.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel1.Controls.Add(this.crystalButton_EnergySaving);
            this.panel1.Controls.Add(this.checkBox_BFineTuningTheFirstSweepDarkCompensation);
            this.panel1.Controls.Add(this.checkBox_GFineTuningTheFirstSweepDarkCompensation);
            this.panel1.Controls.Add(this.numericUpDown_RCrossCouplingToAdjust);
            this.panel1.Controls.Add(this.checkBox_RFineTuningTheFirstSweepDarkCompensation);
            this.panel1.Controls.Add(this.numericUpDown_GCrossCouplingToAdjust);
            this.panel1.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.panel1.Controls.Add(this.numericUpDown_RefreshTheNumberOfClusters);
            this.panel1.Controls.Add(this.numericUpDown_BLowAshColorCompensation);
            this.panel1.Controls.Add(this.numericUpDown_BCrossCouplingToAdjust);
            this.panel1.Controls.Add(this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime);
            this.panel1.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel1.Controls.Add(this.numericUpDown_BTheFirstSweepDarkCompensation);
            this.panel1.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel1.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel1.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel1.Controls.Add(this.numericUpDown_BShadowEliminationLevel);
            this.panel1.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel1.Controls.Add(this.numericUpDown_GLowAshColorCompensation);
            this.panel1.Controls.Add(this.textBox_GDclkNumPerScan);
            this.panel1.Controls.Add(this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime);
            this.panel1.Controls.Add(this.numericUpDown_GTheFirstSweepDarkCompensation);
            this.panel1.Controls.Add(this.textBox_DclkNumPerScan);
            this.panel1.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel1.Controls.Add(this.label_DclkNum);
            this.panel1.Controls.Add(this.numericUpDown_RLowAshColorCompensation);
            this.panel1.Controls.Add(this.label_DisplayMode);
            this.panel1.Controls.Add(this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime);
            this.panel1.Controls.Add(this.label_RefreshTheNumberOfClusters);
            this.panel1.Controls.Add(this.numericUpDown_RTheFirstSweepDarkCompensation);
            this.panel1.Controls.Add(this.label_LineGrayScale);
            this.panel1.Controls.Add(this.numericUpDown_LowAshUniformity);
            this.panel1.Controls.Add(this.label_DclkAllowance);
            this.panel1.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel1.Controls.Add(this.numericUpDown_LineGrayScale);
            this.panel1.Controls.Add(this.numericUpDown_GShadowEliminationLevel);
            this.panel1.Controls.Add(this.textBox_DclkNumPerScan1);
            this.panel1.Controls.Add(this.numericUpDown_RShadowEliminationLevel);
            this.panel1.Controls.Add(this.textBox_DclkAllowance);
            this.panel1.Controls.Add(this.label_LowAshColorCompensation);
            this.panel1.Controls.Add(this.label_RedReg);
            this.panel1.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel1.Controls.Add(this.label_GreenReg);
            this.panel1.Controls.Add(this.label_TheFirstSweepDarkCompensation);
            this.panel1.Controls.Add(this.label_BlueReg);
            this.panel1.Controls.Add(this.label_LowAshUniformity);
            this.panel1.Controls.Add(this.label_ShadowEliminationTime);
            this.panel1.Location = new System.Drawing.Point(3, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(643, 526);
            this.panel1.TabIndex = 201;
            // 
            // comboBox_GSlowlyOpen
            // 
            this.comboBox_GSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSlowlyOpen.FormattingEnabled = true;
            this.comboBox_GSlowlyOpen.Location = new System.Drawing.Point(335, 226);
            this.comboBox_GSlowlyOpen.Name = "comboBox_GSlowlyOpen";
            this.comboBox_GSlowlyOpen.Size = new System.Drawing.Size(58, 20);
            this.comboBox_GSlowlyOpen.TabIndex = 226;
            // 
            // comboBox_BSlowlyOpen
            // 
            this.comboBox_BSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSlowlyOpen.FormattingEnabled = true;
            this.comboBox_BSlowlyOpen.Location = new System.Drawing.Point(482, 226);
            this.comboBox_BSlowlyOpen.Name = "comboBox_BSlowlyOpen";
            this.comboBox_BSlowlyOpen.Size = new System.Drawing.Size(61, 20);
            this.comboBox_BSlowlyOpen.TabIndex = 225;
            // 
            // comboBox_RSlowlyOpen
            // 
            this.comboBox_RSlowlyOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSlowlyOpen.FormattingEnabled = true;
            this.comboBox_RSlowlyOpen.Location = new System.Drawing.Point(184, 226);
            this.comboBox_RSlowlyOpen.Name = "comboBox_RSlowlyOpen";
            this.comboBox_RSlowlyOpen.Size = new System.Drawing.Size(59, 20);
            this.comboBox_RSlowlyOpen.TabIndex = 224;
            // 
            // comboBox_GKneeVoltage
            // 
            this.comboBox_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GKneeVoltage.FormattingEnabled = true;
            this.comboBox_GKneeVoltage.Location = new System.Drawing.Point(335, 251);
            this.comboBox_GKneeVoltage.Name = "comboBox_GKneeVoltage";
            this.comboBox_GKneeVoltage.Size = new System.Drawing.Size(58, 20);
            this.comboBox_GKneeVoltage.TabIndex = 222;
            // 
            // comboBox_BKneeVoltage
            // 
            this.comboBox_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BKneeVoltage.FormattingEnabled = true;
            this.comboBox_BKneeVoltage.Location = new System.Drawing.Point(482, 251);
            this.comboBox_BKneeVoltage.Name = "comboBox_BKneeVoltage";
            this.comboBox_BKneeVoltage.Size = new System.Drawing.Size(61, 20);
            this.comboBox_BKneeVoltage.TabIndex = 223;
            // 
            // comboBox_RKneeVoltage
            // 
            this.comboBox_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RKneeVoltage.FormattingEnabled = true;
            this.comboBox_RKneeVoltage.Location = new System.Drawing.Point(184, 251);
            this.comboBox_RKneeVoltage.Name = "comboBox_RKneeVoltage";
            this.comboBox_RKneeVoltage.Size = new System.Drawing.Size(59, 20);
            this.comboBox_RKneeVoltage.TabIndex = 221;
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.Location = new System.Drawing.Point(5, 252);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(118, 12);
            this.label_KneeVoltage.TabIndex = 220;
            this.label_KneeVoltage.Text = "拐点电压";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.Location = new System.Drawing.Point(6, 229);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(118, 12);
            this.label_SlowlyOpen.TabIndex = 219;
            this.label_SlowlyOpen.Text = "慢速开启";
            // 
            // label_LineGrayScaleLimit
            // 
            this.label_LineGrayScaleLimit.AutoEllipsis = true;
            this.label_LineGrayScaleLimit.Location = new System.Drawing.Point(549, 470);
            this.label_LineGrayScaleLimit.Name = "label_LineGrayScaleLimit";
            this.label_LineGrayScaleLimit.Size = new System.Drawing.Size(80, 20);
            this.label_LineGrayScaleLimit.TabIndex = 210;
            this.label_LineGrayScaleLimit.Text = "需为4的倍数";
            this.label_LineGrayScaleLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numTextBox_GrayScale.FormattingEnabled = true;
            this.numTextBox_GrayScale.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(478, 446);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(65, 20);
            this.numTextBox_GrayScale.TabIndex = 209;
            this.numTextBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.numTextBox_GrayScale_SelectedIndexChanged);
            // 
            // numTextBox_GrayScale1
            // 
            this.numTextBox_GrayScale1.Enabled = false;
            this.numTextBox_GrayScale1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numTextBox_GrayScale1.Location = new System.Drawing.Point(551, 445);
            this.numTextBox_GrayScale1.Name = "numTextBox_GrayScale1";
            this.numTextBox_GrayScale1.Size = new System.Drawing.Size(55, 21);
            this.numTextBox_GrayScale1.TabIndex = 208;

            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(384, 445);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 207;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // UC_ICN2065Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.crystalButton_LoadTheConfiguration);
            this.Controls.Add(this.crystalButton_SaveTheConfiguration);
            this.Controls.Add(this.crystalButton_TheDefaultConfiguration);
            this.Controls.Add(this.crystalButton_expert);
            this.Name = "UC_ICN2065Extend";
            this.Size = new System.Drawing.Size(692, 587);
            this.Load += new System.EventHandler(this.UC_ICND2055Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_FirstReg.ResumeLayout(false);
            this.groupBox_FirstReg.PerformLayout();
            this.groupBox_FortySevenReg.ResumeLayout(false);
            this.groupBox_FortySevenReg.PerformLayout();
            this.groupBox_ThirtyEightReg.ResumeLayout(false);
            this.groupBox_ThirtyEightReg.PerformLayout();
            this.groupBox_ThirtyReg.ResumeLayout(false);
            this.groupBox_ThirtyReg.PerformLayout();
            this.groupBox_TwentyTwoReg.ResumeLayout(false);
            this.groupBox_TwentyTwoReg.PerformLayout();
            this.groupBox_ThirtySixReg.ResumeLayout(false);
            this.groupBox_ThirtySixReg.PerformLayout();
            this.groupBox_TwentyEightReg.ResumeLayout(false);
            this.groupBox_TwentyEightReg.PerformLayout();
            this.groupBox_TwentyReg.ResumeLayout(false);
            this.groupBox_TwentyReg.PerformLayout();
            this.groupBox_FortyFourReg.ResumeLayout(false);
            this.groupBox_FortyFourReg.PerformLayout();
            this.groupBox_FortyTwoReg.ResumeLayout(false);
            this.groupBox_FortyTwoReg.PerformLayout();
            this.groupBox_FortyReg.ResumeLayout(false);
            this.groupBox_FortyReg.PerformLayout();
            this.groupBox_FortySixReg.ResumeLayout(false);
            this.groupBox_FortySixReg.PerformLayout();
            this.groupBox_FortyFiveReg.ResumeLayout(false);
            this.groupBox_FortyFiveReg.PerformLayout();
            this.groupBox_FortyThreeReg.ResumeLayout(false);
            this.groupBox_FortyThreeReg.PerformLayout();
            this.groupBox_ThirtyTwoReg.ResumeLayout(false);
            this.groupBox_ThirtyTwoReg.PerformLayout();
            this.groupBox_FortyOneReg.ResumeLayout(false);
            this.groupBox_FortyOneReg.PerformLayout();
            this.groupBox_TwentyFourReg.ResumeLayout(false);
            this.groupBox_TwentyFourReg.PerformLayout();
            this.groupBox_ThirtyNineReg.ResumeLayout(false);
            this.groupBox_ThirtyNineReg.PerformLayout();
            this.groupBox_ThirtyOneReg.ResumeLayout(false);
            this.groupBox_ThirtyOneReg.PerformLayout();
            this.groupBox_TwentyThreeReg.ResumeLayout(false);
            this.groupBox_TwentyThreeReg.PerformLayout();
            this.groupBox_ThirtySevenReg.ResumeLayout(false);
            this.groupBox_ThirtySevenReg.PerformLayout();
            this.groupBox_TwentyNineReg.ResumeLayout(false);
            this.groupBox_TwentyNineReg.PerformLayout();
            this.groupBox_TwentyOneReg.ResumeLayout(false);
            this.groupBox_TwentyOneReg.PerformLayout();
            this.groupBox_TwelveReg.ResumeLayout(false);
            this.groupBox_TwelveReg.PerformLayout();
            this.groupBox_ThirtyFiveReg.ResumeLayout(false);
            this.groupBox_ThirtyFiveReg.PerformLayout();
            this.groupBox_TwentySevenReg.ResumeLayout(false);
            this.groupBox_TwentySevenReg.PerformLayout();
            this.groupBox_NineteenReg.ResumeLayout(false);
            this.groupBox_NineteenReg.PerformLayout();
            this.groupBox_ElevenReg.ResumeLayout(false);
            this.groupBox_ElevenReg.PerformLayout();
            this.groupBox_ThirtyFourReg.ResumeLayout(false);
            this.groupBox_ThirtyFourReg.PerformLayout();
            this.groupBox_TwentySixReg.ResumeLayout(false);
            this.groupBox_TwentySixReg.PerformLayout();
            this.groupBox_ThirtyThreeReg.ResumeLayout(false);
            this.groupBox_ThirtyThreeReg.PerformLayout();
            this.groupBox_EighteenReg.ResumeLayout(false);
            this.groupBox_EighteenReg.PerformLayout();
            this.groupBox_TwentyFiveReg.ResumeLayout(false);
            this.groupBox_TwentyFiveReg.PerformLayout();
            this.groupBox_TenReg.ResumeLayout(false);
            this.groupBox_TenReg.PerformLayout();
            this.groupBox_SeveteenReg.ResumeLayout(false);
            this.groupBox_SeveteenReg.PerformLayout();
            this.groupBox_NineReg.ResumeLayout(false);
            this.groupBox_NineReg.PerformLayout();
            this.groupBox_SixteenReg.ResumeLayout(false);
            this.groupBox_SixteenReg.PerformLayout();
            this.groupBox_EightReg.ResumeLayout(false);
            this.groupBox_EightReg.PerformLayout();
            this.groupBox_FifteenReg.ResumeLayout(false);
            this.groupBox_FifteenReg.PerformLayout();
            this.groupBox_SevenReg.ResumeLayout(false);
            this.groupBox_SevenReg.PerformLayout();
            this.groupBox_ForteenReg.ResumeLayout(false);
            this.groupBox_ForteenReg.PerformLayout();
            this.groupBox_ThirteenReg.ResumeLayout(false);
            this.groupBox_ThirteenReg.PerformLayout();
            this.groupBox_SixReg.ResumeLayout(false);
            this.groupBox_SixReg.PerformLayout();
            this.groupBox_FiveReg.ResumeLayout(false);
            this.groupBox_FiveReg.PerformLayout();
            this.groupBox_FourReg.ResumeLayout(false);
            this.groupBox_FourReg.PerformLayout();
            this.groupBox_ThreeReg.ResumeLayout(false);
            this.groupBox_ThreeReg.PerformLayout();
            this.groupBox_SecondReg.ResumeLayout(false);
            this.groupBox_SecondReg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstSweepDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstSweepDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstSweepDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingToAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingToAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingToAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossCouplingToAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossCouplingToAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossCouplingToAdjust)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineGrayScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshTheNumberOfClusters)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
