namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_TLC5948AExtend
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox_repeatDisplay = new System.Windows.Forms.CheckBox();
            this.chipTLC5948AExtendPropertyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.comboBox_PWMDisplay = new System.Windows.Forms.ComboBox();
            this.label_PWMDisplay = new System.Windows.Forms.Label();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.comboBox_RedVoltageOpen = new System.Windows.Forms.ComboBox();
            this.comboBox_GreenVoltageOpen = new System.Windows.Forms.ComboBox();
            this.comboBox_BlueVoltageOpen = new System.Windows.Forms.ComboBox();
            this.label_RedVoltageOpen = new System.Windows.Forms.Label();
            this.label_GreenVoltageOpen = new System.Windows.Forms.Label();
            this.label_BlueVoltageOpen = new System.Windows.Forms.Label();
            this.label_ShortrDetectionVoltage = new System.Windows.Forms.Label();
            this.label_BlueVoltageShort = new System.Windows.Forms.Label();
            this.label_GreenVoltageShort = new System.Windows.Forms.Label();
            this.label_RedVoltageShort = new System.Windows.Forms.Label();
            this.comboBox_BlueVoltageShort = new System.Windows.Forms.ComboBox();
            this.comboBox_GreenVoltageShort = new System.Windows.Forms.ComboBox();
            this.comboBox_RedVoltageShort = new System.Windows.Forms.ComboBox();
            this.label_HiddenCheck = new System.Windows.Forms.Label();
            this.comboBox_HiddenCheck = new System.Windows.Forms.ComboBox();
            this.label_CheckLostGain = new System.Windows.Forms.Label();
            this.comboBox_CheckLostGain = new System.Windows.Forms.ComboBox();
            this.label_GlobalBright = new System.Windows.Forms.Label();
            this.label_GlobalBrightRed = new System.Windows.Forms.Label();
            this.numericUpDown_GlobalBrightRed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GlobalBrightGreen = new System.Windows.Forms.NumericUpDown();
            this.label_GlobalBrightGreen = new System.Windows.Forms.Label();
            this.numericUpDown_GlobalBrightBlue = new System.Windows.Forms.NumericUpDown();
            this.label_GlobalBrightBlue = new System.Windows.Forms.Label();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegFirst = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegFirst = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowRegFirst = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighRegFirst = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowRegFirst = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighRegFirst = new System.Windows.Forms.TextBox();
            this.groupBox_second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegSecond = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegSecond = new System.Windows.Forms.TextBox();
            this.label_blues = new System.Windows.Forms.Label();
            this.textBox_redLowRegSecond = new System.Windows.Forms.TextBox();
            this.label_greens = new System.Windows.Forms.Label();
            this.label_reds = new System.Windows.Forms.Label();
            this.textBox_blueHighRegSecond = new System.Windows.Forms.TextBox();
            this.uCTLC5948AExtendBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chipTLC5948AExtendPropertyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalBrightRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalBrightGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalBrightBlue)).BeginInit();
            this.groupBox_first.SuspendLayout();
            this.groupBox_second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCTLC5948AExtendBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_repeatDisplay
            // 
            this.checkBox_repeatDisplay.AutoEllipsis = true;
            this.checkBox_repeatDisplay.Location = new System.Drawing.Point(25, 33);
            this.checkBox_repeatDisplay.Name = "checkBox_repeatDisplay";
            this.checkBox_repeatDisplay.Size = new System.Drawing.Size(124, 23);
            this.checkBox_repeatDisplay.TabIndex = 223;
            this.checkBox_repeatDisplay.Text = "开启重复显示模式";
            this.checkBox_repeatDisplay.UseVisualStyleBackColor = true;
            // 
            // chipTLC5948AExtendPropertyBindingSource
            // 
            this.chipTLC5948AExtendPropertyBindingSource.DataSource = typeof(SyveTra.GigabitSystem.Common.ChipTLC5948AExtendProperty);
            // 
            // comboBox_PWMDisplay
            // 
            this.comboBox_PWMDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PWMDisplay.FormattingEnabled = true;
            this.comboBox_PWMDisplay.Location = new System.Drawing.Point(112, 77);
            this.comboBox_PWMDisplay.Name = "comboBox_PWMDisplay";
            this.comboBox_PWMDisplay.Size = new System.Drawing.Size(75, 20);
            this.comboBox_PWMDisplay.TabIndex = 268;
            // 
            // label_PWMDisplay
            // 
            this.label_PWMDisplay.AutoEllipsis = true;
            this.label_PWMDisplay.Location = new System.Drawing.Point(23, 80);
            this.label_PWMDisplay.Name = "label_PWMDisplay";
            this.label_PWMDisplay.Size = new System.Drawing.Size(83, 23);
            this.label_PWMDisplay.TabIndex = 269;
            this.label_PWMDisplay.Text = "PWM显示模式：";
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(23, 124);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(114, 23);
            this.label_OpenDetectionVoltage.TabIndex = 270;
            this.label_OpenDetectionVoltage.Text = "开路检测阈值电压：";
            // 
            // comboBox_RedVoltageOpen
            // 
            this.comboBox_RedVoltageOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedVoltageOpen.FormattingEnabled = true;
            this.comboBox_RedVoltageOpen.Location = new System.Drawing.Point(143, 152);
            this.comboBox_RedVoltageOpen.Name = "comboBox_RedVoltageOpen";
            this.comboBox_RedVoltageOpen.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RedVoltageOpen.TabIndex = 271;
            // 
            // comboBox_GreenVoltageOpen
            // 
            this.comboBox_GreenVoltageOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenVoltageOpen.FormattingEnabled = true;
            this.comboBox_GreenVoltageOpen.Location = new System.Drawing.Point(315, 152);
            this.comboBox_GreenVoltageOpen.Name = "comboBox_GreenVoltageOpen";
            this.comboBox_GreenVoltageOpen.Size = new System.Drawing.Size(75, 20);
            this.comboBox_GreenVoltageOpen.TabIndex = 272;
            // 
            // comboBox_BlueVoltageOpen
            // 
            this.comboBox_BlueVoltageOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueVoltageOpen.FormattingEnabled = true;
            this.comboBox_BlueVoltageOpen.Location = new System.Drawing.Point(475, 152);
            this.comboBox_BlueVoltageOpen.Name = "comboBox_BlueVoltageOpen";
            this.comboBox_BlueVoltageOpen.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlueVoltageOpen.TabIndex = 273;
            // 
            // label_RedVoltageOpen
            // 
            this.label_RedVoltageOpen.AutoEllipsis = true;
            this.label_RedVoltageOpen.Location = new System.Drawing.Point(107, 155);
            this.label_RedVoltageOpen.Name = "label_RedVoltageOpen";
            this.label_RedVoltageOpen.Size = new System.Drawing.Size(30, 23);
            this.label_RedVoltageOpen.TabIndex = 274;
            this.label_RedVoltageOpen.Text = "R：";
            // 
            // label_GreenVoltageOpen
            // 
            this.label_GreenVoltageOpen.AutoEllipsis = true;
            this.label_GreenVoltageOpen.Location = new System.Drawing.Point(279, 155);
            this.label_GreenVoltageOpen.Name = "label_GreenVoltageOpen";
            this.label_GreenVoltageOpen.Size = new System.Drawing.Size(30, 23);
            this.label_GreenVoltageOpen.TabIndex = 275;
            this.label_GreenVoltageOpen.Text = "G：";
            // 
            // label_BlueVoltageOpen
            // 
            this.label_BlueVoltageOpen.AutoEllipsis = true;
            this.label_BlueVoltageOpen.Location = new System.Drawing.Point(439, 155);
            this.label_BlueVoltageOpen.Name = "label_BlueVoltageOpen";
            this.label_BlueVoltageOpen.Size = new System.Drawing.Size(30, 23);
            this.label_BlueVoltageOpen.TabIndex = 276;
            this.label_BlueVoltageOpen.Text = "B：";
            // 
            // label_ShortrDetectionVoltage
            // 
            this.label_ShortrDetectionVoltage.AutoEllipsis = true;
            this.label_ShortrDetectionVoltage.Location = new System.Drawing.Point(23, 178);
            this.label_ShortrDetectionVoltage.Name = "label_ShortrDetectionVoltage";
            this.label_ShortrDetectionVoltage.Size = new System.Drawing.Size(114, 23);
            this.label_ShortrDetectionVoltage.TabIndex = 277;
            this.label_ShortrDetectionVoltage.Text = "短路检测阈值电压：";
            // 
            // label_BlueVoltageShort
            // 
            this.label_BlueVoltageShort.AutoEllipsis = true;
            this.label_BlueVoltageShort.Location = new System.Drawing.Point(439, 213);
            this.label_BlueVoltageShort.Name = "label_BlueVoltageShort";
            this.label_BlueVoltageShort.Size = new System.Drawing.Size(30, 23);
            this.label_BlueVoltageShort.TabIndex = 283;
            this.label_BlueVoltageShort.Text = "B：";
            // 
            // label_GreenVoltageShort
            // 
            this.label_GreenVoltageShort.AutoEllipsis = true;
            this.label_GreenVoltageShort.Location = new System.Drawing.Point(279, 213);
            this.label_GreenVoltageShort.Name = "label_GreenVoltageShort";
            this.label_GreenVoltageShort.Size = new System.Drawing.Size(30, 23);
            this.label_GreenVoltageShort.TabIndex = 282;
            this.label_GreenVoltageShort.Text = "G：";
            // 
            // label_RedVoltageShort
            // 
            this.label_RedVoltageShort.AutoEllipsis = true;
            this.label_RedVoltageShort.Location = new System.Drawing.Point(107, 213);
            this.label_RedVoltageShort.Name = "label_RedVoltageShort";
            this.label_RedVoltageShort.Size = new System.Drawing.Size(30, 23);
            this.label_RedVoltageShort.TabIndex = 281;
            this.label_RedVoltageShort.Text = "R：";
            // 
            // comboBox_BlueVoltageShort
            // 
            this.comboBox_BlueVoltageShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueVoltageShort.FormattingEnabled = true;
            this.comboBox_BlueVoltageShort.Location = new System.Drawing.Point(475, 210);
            this.comboBox_BlueVoltageShort.Name = "comboBox_BlueVoltageShort";
            this.comboBox_BlueVoltageShort.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlueVoltageShort.TabIndex = 280;
            // 
            // comboBox_GreenVoltageShort
            // 
            this.comboBox_GreenVoltageShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenVoltageShort.FormattingEnabled = true;
            this.comboBox_GreenVoltageShort.Location = new System.Drawing.Point(315, 210);
            this.comboBox_GreenVoltageShort.Name = "comboBox_GreenVoltageShort";
            this.comboBox_GreenVoltageShort.Size = new System.Drawing.Size(75, 20);
            this.comboBox_GreenVoltageShort.TabIndex = 279;
            // 
            // comboBox_RedVoltageShort
            // 
            this.comboBox_RedVoltageShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedVoltageShort.FormattingEnabled = true;
            this.comboBox_RedVoltageShort.Location = new System.Drawing.Point(143, 210);
            this.comboBox_RedVoltageShort.Name = "comboBox_RedVoltageShort";
            this.comboBox_RedVoltageShort.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RedVoltageShort.TabIndex = 278;
            // 
            // label_HiddenCheck
            // 
            this.label_HiddenCheck.AutoEllipsis = true;
            this.label_HiddenCheck.Location = new System.Drawing.Point(23, 247);
            this.label_HiddenCheck.Name = "label_HiddenCheck";
            this.label_HiddenCheck.Size = new System.Drawing.Size(92, 23);
            this.label_HiddenCheck.TabIndex = 284;
            this.label_HiddenCheck.Text = "隐形点检使能：";
            // 
            // comboBox_HiddenCheck
            // 
            this.comboBox_HiddenCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HiddenCheck.FormattingEnabled = true;
            this.comboBox_HiddenCheck.Location = new System.Drawing.Point(143, 247);
            this.comboBox_HiddenCheck.Name = "comboBox_HiddenCheck";
            this.comboBox_HiddenCheck.Size = new System.Drawing.Size(75, 20);
            this.comboBox_HiddenCheck.TabIndex = 285;
            // 
            // label_CheckLostGain
            // 
            this.label_CheckLostGain.AutoEllipsis = true;
            this.label_CheckLostGain.Location = new System.Drawing.Point(23, 283);
            this.label_CheckLostGain.Name = "label_CheckLostGain";
            this.label_CheckLostGain.Size = new System.Drawing.Size(101, 23);
            this.label_CheckLostGain.TabIndex = 286;
            this.label_CheckLostGain.Text = "点检损耗电流值：";
            // 
            // comboBox_CheckLostGain
            // 
            this.comboBox_CheckLostGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CheckLostGain.FormattingEnabled = true;
            this.comboBox_CheckLostGain.Location = new System.Drawing.Point(143, 280);
            this.comboBox_CheckLostGain.Name = "comboBox_CheckLostGain";
            this.comboBox_CheckLostGain.Size = new System.Drawing.Size(75, 20);
            this.comboBox_CheckLostGain.TabIndex = 287;
            // 
            // label_GlobalBright
            // 
            this.label_GlobalBright.AutoEllipsis = true;
            this.label_GlobalBright.Location = new System.Drawing.Point(23, 324);
            this.label_GlobalBright.Name = "label_GlobalBright";
            this.label_GlobalBright.Size = new System.Drawing.Size(184, 23);
            this.label_GlobalBright.TabIndex = 290;
            this.label_GlobalBright.Text = "全局亮度调节（范围：0~127）：";
            // 
            // label_GlobalBrightRed
            // 
            this.label_GlobalBrightRed.AutoEllipsis = true;
            this.label_GlobalBrightRed.Location = new System.Drawing.Point(119, 352);
            this.label_GlobalBrightRed.Name = "label_GlobalBrightRed";
            this.label_GlobalBrightRed.Size = new System.Drawing.Size(30, 23);
            this.label_GlobalBrightRed.TabIndex = 291;
            this.label_GlobalBrightRed.Text = "R：";
            // 
            // numericUpDown_GlobalBrightRed
            // 
            this.numericUpDown_GlobalBrightRed.Location = new System.Drawing.Point(143, 350);
            this.numericUpDown_GlobalBrightRed.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_GlobalBrightRed.Name = "numericUpDown_GlobalBrightRed";
            this.numericUpDown_GlobalBrightRed.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GlobalBrightRed.TabIndex = 292;
            // 
            // numericUpDown_GlobalBrightGreen
            // 
            this.numericUpDown_GlobalBrightGreen.Location = new System.Drawing.Point(289, 350);
            this.numericUpDown_GlobalBrightGreen.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_GlobalBrightGreen.Name = "numericUpDown_GlobalBrightGreen";
            this.numericUpDown_GlobalBrightGreen.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GlobalBrightGreen.TabIndex = 294;
            // 
            // label_GlobalBrightGreen
            // 
            this.label_GlobalBrightGreen.AutoEllipsis = true;
            this.label_GlobalBrightGreen.Location = new System.Drawing.Point(265, 352);
            this.label_GlobalBrightGreen.Name = "label_GlobalBrightGreen";
            this.label_GlobalBrightGreen.Size = new System.Drawing.Size(30, 23);
            this.label_GlobalBrightGreen.TabIndex = 293;
            this.label_GlobalBrightGreen.Text = "G：";
            // 
            // numericUpDown_GlobalBrightBlue
            // 
            this.numericUpDown_GlobalBrightBlue.Location = new System.Drawing.Point(459, 350);
            this.numericUpDown_GlobalBrightBlue.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_GlobalBrightBlue.Name = "numericUpDown_GlobalBrightBlue";
            this.numericUpDown_GlobalBrightBlue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GlobalBrightBlue.TabIndex = 296;
            // 
            // label_GlobalBrightBlue
            // 
            this.label_GlobalBrightBlue.AutoEllipsis = true;
            this.label_GlobalBrightBlue.Location = new System.Drawing.Point(435, 352);
            this.label_GlobalBrightBlue.Name = "label_GlobalBrightBlue";
            this.label_GlobalBrightBlue.Size = new System.Drawing.Size(30, 23);
            this.label_GlobalBrightBlue.TabIndex = 295;
            this.label_GlobalBrightBlue.Text = "B：";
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
            this.crystalButton_expert.Location = new System.Drawing.Point(12, 428);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 297;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighRegFirst);
            this.groupBox_first.Controls.Add(this.textBox_blueLowRegFirst);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowRegFirst);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighRegFirst);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowRegFirst);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighRegFirst);
            this.groupBox_first.Location = new System.Drawing.Point(12, 23);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(579, 196);
            this.groupBox_first.TabIndex = 298;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            this.groupBox_first.Visible = false;
            // 
            // textBox_greenHighRegFirst
            // 
            this.textBox_greenHighRegFirst.Location = new System.Drawing.Point(163, 97);
            this.textBox_greenHighRegFirst.Name = "textBox_greenHighRegFirst";
            this.textBox_greenHighRegFirst.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegFirst.TabIndex = 3;
            this.textBox_greenHighRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // textBox_blueLowRegFirst
            // 
            this.textBox_blueLowRegFirst.Location = new System.Drawing.Point(305, 143);
            this.textBox_blueLowRegFirst.Name = "textBox_blueLowRegFirst";
            this.textBox_blueLowRegFirst.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegFirst.TabIndex = 6;
            this.textBox_blueLowRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(296, 17);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(85, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegFirst
            // 
            this.textBox_greenLowRegFirst.Location = new System.Drawing.Point(305, 95);
            this.textBox_greenLowRegFirst.Name = "textBox_greenLowRegFirst";
            this.textBox_greenLowRegFirst.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegFirst.TabIndex = 4;
            this.textBox_greenLowRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(150, 17);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(85, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegFirst
            // 
            this.textBox_redHighRegFirst.Location = new System.Drawing.Point(163, 53);
            this.textBox_redHighRegFirst.Name = "textBox_redHighRegFirst";
            this.textBox_redHighRegFirst.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegFirst.TabIndex = 1;
            this.textBox_redHighRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(36, 146);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(99, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowRegFirst
            // 
            this.textBox_redLowRegFirst.Location = new System.Drawing.Point(305, 51);
            this.textBox_redLowRegFirst.Name = "textBox_redLowRegFirst";
            this.textBox_redLowRegFirst.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegFirst.TabIndex = 2;
            this.textBox_redLowRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(36, 98);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(99, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(36, 54);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(99, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighRegFirst
            // 
            this.textBox_blueHighRegFirst.Location = new System.Drawing.Point(163, 145);
            this.textBox_blueHighRegFirst.Name = "textBox_blueHighRegFirst";
            this.textBox_blueHighRegFirst.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegFirst.TabIndex = 5;
            this.textBox_blueHighRegFirst.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // groupBox_second
            // 
            this.groupBox_second.Controls.Add(this.textBox_greenHighRegSecond);
            this.groupBox_second.Controls.Add(this.textBox_blueLowRegSecond);
            this.groupBox_second.Controls.Add(this.label_lowBytes);
            this.groupBox_second.Controls.Add(this.textBox_greenLowRegSecond);
            this.groupBox_second.Controls.Add(this.label_hightBytes);
            this.groupBox_second.Controls.Add(this.textBox_redHighRegSecond);
            this.groupBox_second.Controls.Add(this.label_blues);
            this.groupBox_second.Controls.Add(this.textBox_redLowRegSecond);
            this.groupBox_second.Controls.Add(this.label_greens);
            this.groupBox_second.Controls.Add(this.label_reds);
            this.groupBox_second.Controls.Add(this.textBox_blueHighRegSecond);
            this.groupBox_second.Location = new System.Drawing.Point(12, 218);
            this.groupBox_second.Name = "groupBox_second";
            this.groupBox_second.Size = new System.Drawing.Size(579, 196);
            this.groupBox_second.TabIndex = 299;
            this.groupBox_second.TabStop = false;
            this.groupBox_second.Text = "第二组寄存器";
            this.groupBox_second.Visible = false;
            // 
            // textBox_greenHighRegSecond
            // 
            this.textBox_greenHighRegSecond.Location = new System.Drawing.Point(163, 97);
            this.textBox_greenHighRegSecond.Name = "textBox_greenHighRegSecond";
            this.textBox_greenHighRegSecond.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegSecond.TabIndex = 3;
            this.textBox_greenHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // textBox_blueLowRegSecond
            // 
            this.textBox_blueLowRegSecond.Location = new System.Drawing.Point(305, 143);
            this.textBox_blueLowRegSecond.Name = "textBox_blueLowRegSecond";
            this.textBox_blueLowRegSecond.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegSecond.TabIndex = 6;
            this.textBox_blueLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(296, 17);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(85, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegSecond
            // 
            this.textBox_greenLowRegSecond.Location = new System.Drawing.Point(305, 95);
            this.textBox_greenLowRegSecond.Name = "textBox_greenLowRegSecond";
            this.textBox_greenLowRegSecond.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegSecond.TabIndex = 4;
            this.textBox_greenLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(150, 17);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(85, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegSecond
            // 
            this.textBox_redHighRegSecond.Location = new System.Drawing.Point(163, 53);
            this.textBox_redHighRegSecond.Name = "textBox_redHighRegSecond";
            this.textBox_redHighRegSecond.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegSecond.TabIndex = 1;
            this.textBox_redHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(36, 146);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(99, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegSecond
            // 
            this.textBox_redLowRegSecond.Location = new System.Drawing.Point(305, 51);
            this.textBox_redLowRegSecond.Name = "textBox_redLowRegSecond";
            this.textBox_redLowRegSecond.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegSecond.TabIndex = 2;
            this.textBox_redLowRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(36, 98);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(99, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(36, 54);
            this.label_reds.Name = "label_reds";
            this.label_reds.Size = new System.Drawing.Size(99, 20);
            this.label_reds.TabIndex = 1;
            this.label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegSecond
            // 
            this.textBox_blueHighRegSecond.Location = new System.Drawing.Point(163, 145);
            this.textBox_blueHighRegSecond.Name = "textBox_blueHighRegSecond";
            this.textBox_blueHighRegSecond.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegSecond.TabIndex = 5;
            this.textBox_blueHighRegSecond.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighRegFirst_Validating);
            // 
            // uCTLC5948AExtendBindingSource
            // 
            this.uCTLC5948AExtendBindingSource.DataSource = typeof(SyveTra.GigabitSystem.UI.ExtendCapability.UC_TLC5948AExtend);
            // 
            // UC_TLC5948AExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_second);
            this.Controls.Add(this.groupBox_first);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.numericUpDown_GlobalBrightBlue);
            this.Controls.Add(this.label_GlobalBrightBlue);
            this.Controls.Add(this.numericUpDown_GlobalBrightGreen);
            this.Controls.Add(this.label_GlobalBrightGreen);
            this.Controls.Add(this.numericUpDown_GlobalBrightRed);
            this.Controls.Add(this.label_GlobalBrightRed);
            this.Controls.Add(this.label_GlobalBright);
            this.Controls.Add(this.comboBox_CheckLostGain);
            this.Controls.Add(this.label_CheckLostGain);
            this.Controls.Add(this.comboBox_HiddenCheck);
            this.Controls.Add(this.label_HiddenCheck);
            this.Controls.Add(this.label_BlueVoltageShort);
            this.Controls.Add(this.label_GreenVoltageShort);
            this.Controls.Add(this.label_RedVoltageShort);
            this.Controls.Add(this.comboBox_BlueVoltageShort);
            this.Controls.Add(this.comboBox_GreenVoltageShort);
            this.Controls.Add(this.comboBox_RedVoltageShort);
            this.Controls.Add(this.label_ShortrDetectionVoltage);
            this.Controls.Add(this.label_BlueVoltageOpen);
            this.Controls.Add(this.label_GreenVoltageOpen);
            this.Controls.Add(this.label_RedVoltageOpen);
            this.Controls.Add(this.comboBox_BlueVoltageOpen);
            this.Controls.Add(this.comboBox_GreenVoltageOpen);
            this.Controls.Add(this.comboBox_RedVoltageOpen);
            this.Controls.Add(this.label_OpenDetectionVoltage);
            this.Controls.Add(this.label_PWMDisplay);
            this.Controls.Add(this.comboBox_PWMDisplay);
            this.Controls.Add(this.checkBox_repeatDisplay);
            this.Name = "UC_TLC5948AExtend";
            this.Size = new System.Drawing.Size(605, 465);
            this.Load += new System.EventHandler(this.UC_TLC5948AExtend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chipTLC5948AExtendPropertyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalBrightRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalBrightGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GlobalBrightBlue)).EndInit();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.groupBox_second.ResumeLayout(false);
            this.groupBox_second.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCTLC5948AExtendBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox checkBox_repeatDisplay;
        private System.Windows.Forms.ComboBox comboBox_PWMDisplay;
        private System.Windows.Forms.Label label_PWMDisplay;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        private System.Windows.Forms.ComboBox comboBox_RedVoltageOpen;
        private System.Windows.Forms.ComboBox comboBox_GreenVoltageOpen;
        private System.Windows.Forms.ComboBox comboBox_BlueVoltageOpen;
        private System.Windows.Forms.Label label_RedVoltageOpen;
        private System.Windows.Forms.Label label_GreenVoltageOpen;
        private System.Windows.Forms.Label label_BlueVoltageOpen;
        private System.Windows.Forms.Label label_ShortrDetectionVoltage;
        private System.Windows.Forms.Label label_BlueVoltageShort;
        private System.Windows.Forms.Label label_GreenVoltageShort;
        private System.Windows.Forms.Label label_RedVoltageShort;
        private System.Windows.Forms.ComboBox comboBox_BlueVoltageShort;
        private System.Windows.Forms.ComboBox comboBox_GreenVoltageShort;
        private System.Windows.Forms.ComboBox comboBox_RedVoltageShort;
        private System.Windows.Forms.Label label_HiddenCheck;
        private System.Windows.Forms.ComboBox comboBox_HiddenCheck;
        private System.Windows.Forms.Label label_CheckLostGain;
        private System.Windows.Forms.ComboBox comboBox_CheckLostGain;
        private System.Windows.Forms.Label label_GlobalBright;
        private System.Windows.Forms.Label label_GlobalBrightRed;
        private System.Windows.Forms.NumericUpDown numericUpDown_GlobalBrightRed;
        private System.Windows.Forms.NumericUpDown numericUpDown_GlobalBrightGreen;
        private System.Windows.Forms.Label label_GlobalBrightGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GlobalBrightBlue;
        private System.Windows.Forms.Label label_GlobalBrightBlue;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.BindingSource uCTLC5948AExtendBindingSource;
        private System.Windows.Forms.BindingSource chipTLC5948AExtendPropertyBindingSource;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighRegFirst;
        private System.Windows.Forms.TextBox textBox_blueLowRegFirst;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowRegFirst;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighRegFirst;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowRegFirst;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighRegFirst;
        private System.Windows.Forms.GroupBox groupBox_second;
        private System.Windows.Forms.TextBox textBox_greenHighRegSecond;
        private System.Windows.Forms.TextBox textBox_blueLowRegSecond;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegSecond;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegSecond;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegSecond;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegSecond;
    }
}
