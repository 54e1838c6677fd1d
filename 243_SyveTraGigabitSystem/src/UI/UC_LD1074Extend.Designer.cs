namespace SyveTra.GigabitSystem.UI
{
    partial class UC_LD1074Extend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendReg_1 = new UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_ChooseChannelSpeedB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ChooseChannelSpeedG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ChooseChannelSpeedR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_ErrorCheckB = new System.Windows.Forms.CheckBox();
            this.checkBox_ErrorCheckG = new System.Windows.Forms.CheckBox();
            this.checkBox_ErrorCheckR = new System.Windows.Forms.CheckBox();
            this.label_ChooseChannelSpeed = new System.Windows.Forms.Label();
            this.label_ErrorCheck = new System.Windows.Forms.Label();
            this.label_TemperatureProtectMode = new System.Windows.Forms.Label();
            this.numericUpDown_NumCountModeB = new System.Windows.Forms.NumericUpDown();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_NumCountModeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_NumCountModeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DataSysModeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DataSysModeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DataSysModeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AlgorithmModeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AlgorithmModeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AlgorithmModeR = new System.Windows.Forms.NumericUpDown();
            this.label_NumCountMode = new System.Windows.Forms.Label();
            this.checkBox_TemperatureProtectModeB = new System.Windows.Forms.CheckBox();
            this.checkBox_TemperatureProtectModeR = new System.Windows.Forms.CheckBox();
            this.checkBox_TemperatureProtectModeG = new System.Windows.Forms.CheckBox();
            this.label_DataSysMode = new System.Windows.Forms.Label();
            this.label_AlgorithmMode = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChooseChannelSpeedB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChooseChannelSpeedG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChooseChannelSpeedR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumCountModeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumCountModeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumCountModeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataSysModeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataSysModeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataSysModeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlgorithmModeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlgorithmModeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlgorithmModeR)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(16, 453);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 200;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(373, 453);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(494, 453);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_Send.TabIndex = 201;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.uC_ChipExtendReg_1);
            this.panel_Expert.Location = new System.Drawing.Point(660, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(628, 422);
            this.panel_Expert.TabIndex = 289;
            // 
            // uC_ChipExtendReg_1
            // 
            this.uC_ChipExtendReg_1.Location = new System.Drawing.Point(3, 5);
            this.uC_ChipExtendReg_1.Name = "uC_ChipExtendReg_1";
            this.uC_ChipExtendReg_1.RegName = "第一组寄存器";
            this.uC_ChipExtendReg_1.Size = new System.Drawing.Size(281, 161);
            this.uC_ChipExtendReg_1.TabIndex = 1;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_ChooseChannelSpeedB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ChooseChannelSpeedG);
            this.panel_Normal.Controls.Add(this.numericUpDown_ChooseChannelSpeedR);
            this.panel_Normal.Controls.Add(this.checkBox_ErrorCheckB);
            this.panel_Normal.Controls.Add(this.checkBox_ErrorCheckG);
            this.panel_Normal.Controls.Add(this.checkBox_ErrorCheckR);
            this.panel_Normal.Controls.Add(this.label_ChooseChannelSpeed);
            this.panel_Normal.Controls.Add(this.label_ErrorCheck);
            this.panel_Normal.Controls.Add(this.label_TemperatureProtectMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_NumCountModeB);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_NumCountModeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_NumCountModeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_DataSysModeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_DataSysModeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_DataSysModeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_AlgorithmModeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_AlgorithmModeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_AlgorithmModeR);
            this.panel_Normal.Controls.Add(this.label_NumCountMode);
            this.panel_Normal.Controls.Add(this.checkBox_TemperatureProtectModeB);
            this.panel_Normal.Controls.Add(this.checkBox_TemperatureProtectModeR);
            this.panel_Normal.Controls.Add(this.checkBox_TemperatureProtectModeG);
            this.panel_Normal.Controls.Add(this.label_DataSysMode);
            this.panel_Normal.Controls.Add(this.label_AlgorithmMode);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(628, 417);
            this.panel_Normal.TabIndex = 203;
            // 
            // numericUpDown_ChooseChannelSpeedB
            // 
            this.numericUpDown_ChooseChannelSpeedB.Location = new System.Drawing.Point(466, 183);
            this.numericUpDown_ChooseChannelSpeedB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ChooseChannelSpeedB.Name = "numericUpDown_ChooseChannelSpeedB";
            this.numericUpDown_ChooseChannelSpeedB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ChooseChannelSpeedB.TabIndex = 423;
            this.numericUpDown_ChooseChannelSpeedB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ChooseChannelSpeedG
            // 
            this.numericUpDown_ChooseChannelSpeedG.Location = new System.Drawing.Point(305, 183);
            this.numericUpDown_ChooseChannelSpeedG.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ChooseChannelSpeedG.Name = "numericUpDown_ChooseChannelSpeedG";
            this.numericUpDown_ChooseChannelSpeedG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ChooseChannelSpeedG.TabIndex = 422;
            this.numericUpDown_ChooseChannelSpeedG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_ChooseChannelSpeedR
            // 
            this.numericUpDown_ChooseChannelSpeedR.Location = new System.Drawing.Point(144, 183);
            this.numericUpDown_ChooseChannelSpeedR.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ChooseChannelSpeedR.Name = "numericUpDown_ChooseChannelSpeedR";
            this.numericUpDown_ChooseChannelSpeedR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ChooseChannelSpeedR.TabIndex = 421;
            this.numericUpDown_ChooseChannelSpeedR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_ErrorCheckB
            // 
            this.checkBox_ErrorCheckB.AutoEllipsis = true;
            this.checkBox_ErrorCheckB.Location = new System.Drawing.Point(466, 155);
            this.checkBox_ErrorCheckB.Name = "checkBox_ErrorCheckB";
            this.checkBox_ErrorCheckB.Size = new System.Drawing.Size(75, 21);
            this.checkBox_ErrorCheckB.TabIndex = 420;
            this.checkBox_ErrorCheckB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ErrorCheckG
            // 
            this.checkBox_ErrorCheckG.AutoEllipsis = true;
            this.checkBox_ErrorCheckG.Location = new System.Drawing.Point(305, 155);
            this.checkBox_ErrorCheckG.Name = "checkBox_ErrorCheckG";
            this.checkBox_ErrorCheckG.Size = new System.Drawing.Size(75, 21);
            this.checkBox_ErrorCheckG.TabIndex = 419;
            this.checkBox_ErrorCheckG.UseVisualStyleBackColor = true;
            // 
            // checkBox_ErrorCheckR
            // 
            this.checkBox_ErrorCheckR.AutoEllipsis = true;
            this.checkBox_ErrorCheckR.Location = new System.Drawing.Point(144, 155);
            this.checkBox_ErrorCheckR.Name = "checkBox_ErrorCheckR";
            this.checkBox_ErrorCheckR.Size = new System.Drawing.Size(75, 21);
            this.checkBox_ErrorCheckR.TabIndex = 418;
            this.checkBox_ErrorCheckR.UseVisualStyleBackColor = true;
            // 
            // label_ChooseChannelSpeed
            // 
            this.label_ChooseChannelSpeed.AutoEllipsis = true;
            this.label_ChooseChannelSpeed.Location = new System.Drawing.Point(9, 183);
            this.label_ChooseChannelSpeed.Name = "label_ChooseChannelSpeed";
            this.label_ChooseChannelSpeed.Size = new System.Drawing.Size(130, 23);
            this.label_ChooseChannelSpeed.TabIndex = 417;
            this.label_ChooseChannelSpeed.Text = "选择输出通道速度：";
            this.label_ChooseChannelSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorCheck
            // 
            this.label_ErrorCheck.AutoEllipsis = true;
            this.label_ErrorCheck.Location = new System.Drawing.Point(9, 154);
            this.label_ErrorCheck.Name = "label_ErrorCheck";
            this.label_ErrorCheck.Size = new System.Drawing.Size(130, 23);
            this.label_ErrorCheck.TabIndex = 416;
            this.label_ErrorCheck.Text = "错误检测：";
            this.label_ErrorCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TemperatureProtectMode
            // 
            this.label_TemperatureProtectMode.AutoEllipsis = true;
            this.label_TemperatureProtectMode.Location = new System.Drawing.Point(9, 125);
            this.label_TemperatureProtectMode.Name = "label_TemperatureProtectMode";
            this.label_TemperatureProtectMode.Size = new System.Drawing.Size(130, 23);
            this.label_TemperatureProtectMode.TabIndex = 415;
            this.label_TemperatureProtectMode.Text = "温度保护模式：";
            this.label_TemperatureProtectMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_NumCountModeB
            // 
            this.numericUpDown_NumCountModeB.Location = new System.Drawing.Point(466, 99);
            this.numericUpDown_NumCountModeB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_NumCountModeB.Name = "numericUpDown_NumCountModeB";
            this.numericUpDown_NumCountModeB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_NumCountModeB.TabIndex = 414;
            this.numericUpDown_NumCountModeB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(10, 229);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(597, 153);
            this.uC_ChipCurrentGain1.TabIndex = 360;
            // 
            // numericUpDown_NumCountModeG
            // 
            this.numericUpDown_NumCountModeG.Location = new System.Drawing.Point(305, 99);
            this.numericUpDown_NumCountModeG.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_NumCountModeG.Name = "numericUpDown_NumCountModeG";
            this.numericUpDown_NumCountModeG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_NumCountModeG.TabIndex = 413;
            this.numericUpDown_NumCountModeG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_NumCountModeR
            // 
            this.numericUpDown_NumCountModeR.Location = new System.Drawing.Point(144, 99);
            this.numericUpDown_NumCountModeR.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_NumCountModeR.Name = "numericUpDown_NumCountModeR";
            this.numericUpDown_NumCountModeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_NumCountModeR.TabIndex = 412;
            this.numericUpDown_NumCountModeR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DataSysModeB
            // 
            this.numericUpDown_DataSysModeB.Location = new System.Drawing.Point(466, 71);
            this.numericUpDown_DataSysModeB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DataSysModeB.Name = "numericUpDown_DataSysModeB";
            this.numericUpDown_DataSysModeB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DataSysModeB.TabIndex = 411;
            this.numericUpDown_DataSysModeB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DataSysModeG
            // 
            this.numericUpDown_DataSysModeG.Location = new System.Drawing.Point(305, 71);
            this.numericUpDown_DataSysModeG.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DataSysModeG.Name = "numericUpDown_DataSysModeG";
            this.numericUpDown_DataSysModeG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DataSysModeG.TabIndex = 410;
            this.numericUpDown_DataSysModeG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DataSysModeR
            // 
            this.numericUpDown_DataSysModeR.Location = new System.Drawing.Point(144, 71);
            this.numericUpDown_DataSysModeR.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DataSysModeR.Name = "numericUpDown_DataSysModeR";
            this.numericUpDown_DataSysModeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_DataSysModeR.TabIndex = 409;
            this.numericUpDown_DataSysModeR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AlgorithmModeB
            // 
            this.numericUpDown_AlgorithmModeB.Location = new System.Drawing.Point(466, 43);
            this.numericUpDown_AlgorithmModeB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_AlgorithmModeB.Name = "numericUpDown_AlgorithmModeB";
            this.numericUpDown_AlgorithmModeB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AlgorithmModeB.TabIndex = 408;
            this.numericUpDown_AlgorithmModeB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AlgorithmModeG
            // 
            this.numericUpDown_AlgorithmModeG.Location = new System.Drawing.Point(305, 43);
            this.numericUpDown_AlgorithmModeG.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_AlgorithmModeG.Name = "numericUpDown_AlgorithmModeG";
            this.numericUpDown_AlgorithmModeG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AlgorithmModeG.TabIndex = 407;
            this.numericUpDown_AlgorithmModeG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AlgorithmModeR
            // 
            this.numericUpDown_AlgorithmModeR.Location = new System.Drawing.Point(144, 43);
            this.numericUpDown_AlgorithmModeR.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_AlgorithmModeR.Name = "numericUpDown_AlgorithmModeR";
            this.numericUpDown_AlgorithmModeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AlgorithmModeR.TabIndex = 406;
            this.numericUpDown_AlgorithmModeR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_NumCountMode
            // 
            this.label_NumCountMode.AutoEllipsis = true;
            this.label_NumCountMode.Location = new System.Drawing.Point(8, 95);
            this.label_NumCountMode.Name = "label_NumCountMode";
            this.label_NumCountMode.Size = new System.Drawing.Size(130, 23);
            this.label_NumCountMode.TabIndex = 305;
            this.label_NumCountMode.Text = "PWM计数模式：";
            this.label_NumCountMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_TemperatureProtectModeB
            // 
            this.checkBox_TemperatureProtectModeB.AutoEllipsis = true;
            this.checkBox_TemperatureProtectModeB.Location = new System.Drawing.Point(466, 127);
            this.checkBox_TemperatureProtectModeB.Name = "checkBox_TemperatureProtectModeB";
            this.checkBox_TemperatureProtectModeB.Size = new System.Drawing.Size(75, 21);
            this.checkBox_TemperatureProtectModeB.TabIndex = 303;
            this.checkBox_TemperatureProtectModeB.UseVisualStyleBackColor = true;
            // 
            // checkBox_TemperatureProtectModeR
            // 
            this.checkBox_TemperatureProtectModeR.AutoEllipsis = true;
            this.checkBox_TemperatureProtectModeR.Location = new System.Drawing.Point(144, 127);
            this.checkBox_TemperatureProtectModeR.Name = "checkBox_TemperatureProtectModeR";
            this.checkBox_TemperatureProtectModeR.Size = new System.Drawing.Size(75, 21);
            this.checkBox_TemperatureProtectModeR.TabIndex = 301;
            this.checkBox_TemperatureProtectModeR.UseVisualStyleBackColor = true;
            // 
            // checkBox_TemperatureProtectModeG
            // 
            this.checkBox_TemperatureProtectModeG.AutoEllipsis = true;
            this.checkBox_TemperatureProtectModeG.Location = new System.Drawing.Point(305, 127);
            this.checkBox_TemperatureProtectModeG.Name = "checkBox_TemperatureProtectModeG";
            this.checkBox_TemperatureProtectModeG.Size = new System.Drawing.Size(75, 21);
            this.checkBox_TemperatureProtectModeG.TabIndex = 302;
            this.checkBox_TemperatureProtectModeG.UseVisualStyleBackColor = true;
            // 
            // label_DataSysMode
            // 
            this.label_DataSysMode.AutoEllipsis = true;
            this.label_DataSysMode.Location = new System.Drawing.Point(8, 67);
            this.label_DataSysMode.Name = "label_DataSysMode";
            this.label_DataSysMode.Size = new System.Drawing.Size(130, 23);
            this.label_DataSysMode.TabIndex = 297;
            this.label_DataSysMode.Text = "PWM数据同步模式：";
            this.label_DataSysMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AlgorithmMode
            // 
            this.label_AlgorithmMode.AutoEllipsis = true;
            this.label_AlgorithmMode.Location = new System.Drawing.Point(8, 39);
            this.label_AlgorithmMode.Name = "label_AlgorithmMode";
            this.label_AlgorithmMode.Size = new System.Drawing.Size(130, 23);
            this.label_AlgorithmMode.TabIndex = 289;
            this.label_AlgorithmMode.Text = "PWM算法模式：";
            this.label_AlgorithmMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(139, 12);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 41;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(302, 12);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 42;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(461, 12);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 43;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_LD1074Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_LD1074Extend";
            this.Size = new System.Drawing.Size(1308, 494);
            this.Load += new System.EventHandler(this.UC_LD1074Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChooseChannelSpeedB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChooseChannelSpeedG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChooseChannelSpeedR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumCountModeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumCountModeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NumCountModeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataSysModeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataSysModeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataSysModeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlgorithmModeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlgorithmModeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlgorithmModeR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_DataSysModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_DataSysModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_DataSysModeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_AlgorithmModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_AlgorithmModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_AlgorithmModeR;
        private System.Windows.Forms.CheckBox checkBox_TemperatureProtectModeR;
        private System.Windows.Forms.Label label_DataSysMode;
        private System.Windows.Forms.Label label_AlgorithmMode;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_NumCountModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_NumCountModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_NumCountModeR;
        private System.Windows.Forms.Label label_NumCountMode;
        private System.Windows.Forms.CheckBox checkBox_TemperatureProtectModeB;
        private System.Windows.Forms.CheckBox checkBox_TemperatureProtectModeG;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private UC_ChipExtendReg uC_ChipExtendReg_1;
        private System.Windows.Forms.CheckBox checkBox_ErrorCheckG;
        private System.Windows.Forms.CheckBox checkBox_ErrorCheckR;
        private System.Windows.Forms.Label label_ChooseChannelSpeed;
        private System.Windows.Forms.Label label_ErrorCheck;
        private System.Windows.Forms.Label label_TemperatureProtectMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChooseChannelSpeedB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChooseChannelSpeedG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChooseChannelSpeedR;
        private System.Windows.Forms.CheckBox checkBox_ErrorCheckB;
    }
}
