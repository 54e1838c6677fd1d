namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MY9348Extend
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
            this.lbCurrentSet1 = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.lbCurrentSet2 = new System.Windows.Forms.Label();
            this.lbCurrentSet3 = new System.Windows.Forms.Label();
            this.lbLowGrayscaleCompensation = new System.Windows.Forms.Label();
            this.lbCompensationMode = new System.Windows.Forms.Label();
            this.lbNextGhostAbatement = new System.Windows.Forms.Label();
            this.lbAdjustment = new System.Windows.Forms.Label();
            this.lbGrayscaleSelect = new System.Windows.Forms.Label();
            this.lbLastGhostAbatement1 = new System.Windows.Forms.Label();
            this.lbLastGhostAbatement2 = new System.Windows.Forms.Label();
            this.chboxFailureLEDElimination = new System.Windows.Forms.CheckBox();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.crystalButton_SendData = new Nova.Control.CrystalButton();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.comboCurrentSet1R = new System.Windows.Forms.ComboBox();
            this.comboCurrentSet1G = new System.Windows.Forms.ComboBox();
            this.comboCurrentSet1B = new System.Windows.Forms.ComboBox();
            this.comboCurrentSet2R = new System.Windows.Forms.ComboBox();
            this.comboCurrentSet2G = new System.Windows.Forms.ComboBox();
            this.comboCurrentSet2B = new System.Windows.Forms.ComboBox();
            this.comboCurrentSet3R = new System.Windows.Forms.ComboBox();
            this.comboCurrentSet3G = new System.Windows.Forms.ComboBox();
            this.comboCurrentSet3B = new System.Windows.Forms.ComboBox();
            this.comboLowGrayscaleCompensationR = new System.Windows.Forms.ComboBox();
            this.comboLowGrayscaleCompensationG = new System.Windows.Forms.ComboBox();
            this.comboLowGrayscaleCompensationB = new System.Windows.Forms.ComboBox();
            this.comboCompensationModeR = new System.Windows.Forms.ComboBox();
            this.comboCompensationModeG = new System.Windows.Forms.ComboBox();
            this.comboCompensationModeB = new System.Windows.Forms.ComboBox();
            this.comboNextGhostAbatementR = new System.Windows.Forms.ComboBox();
            this.comboNextGhostAbatementG = new System.Windows.Forms.ComboBox();
            this.comboNextGhostAbatementB = new System.Windows.Forms.ComboBox();
            this.comAdjustmentR = new System.Windows.Forms.ComboBox();
            this.comAdjustmentG = new System.Windows.Forms.ComboBox();
            this.comAdjustmentB = new System.Windows.Forms.ComboBox();
            this.comboGrayscaleSelect = new System.Windows.Forms.ComboBox();
            this.comboLastGhostAbatement1 = new System.Windows.Forms.ComboBox();
            this.comboLastGhostAbatement2 = new System.Windows.Forms.ComboBox();
            this.lbFirstScanCompensation = new System.Windows.Forms.Label();
            this.comboFirstScanCompensationR = new System.Windows.Forms.ComboBox();
            this.comboFirstScanCompensationG = new System.Windows.Forms.ComboBox();
            this.comboFirstScanCompensationB = new System.Windows.Forms.ComboBox();
            this.pnlExpert = new System.Windows.Forms.Panel();
            this.groupBox_third = new System.Windows.Forms.GroupBox();
            this.textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
            this.textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdlowByte = new System.Windows.Forms.Label();
            this.textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
            this.label_thirdhightByte = new System.Windows.Forms.Label();
            this.textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
            this.label_thirdBlue = new System.Windows.Forms.Label();
            this.textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
            this.label_thirdGreen = new System.Windows.Forms.Label();
            this.label_thirdRed = new System.Windows.Forms.Label();
            this.textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighRegs = new System.Windows.Forms.TextBox();
            this.textBox_blueLowRegs = new System.Windows.Forms.TextBox();
            this.label_lowBytes = new System.Windows.Forms.Label();
            this.textBox_greenLowRegs = new System.Windows.Forms.TextBox();
            this.label_hightBytes = new System.Windows.Forms.Label();
            this.textBox_redHighRegs = new System.Windows.Forms.TextBox();
            this.label_blues = new System.Windows.Forms.Label();
            this.textBox_redLowRegs = new System.Windows.Forms.TextBox();
            this.label_greens = new System.Windows.Forms.Label();
            this.label_reds = new System.Windows.Forms.Label();
            this.textBox_blueHighRegs = new System.Windows.Forms.TextBox();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.lbGCKLT1 = new System.Windows.Forms.Label();
            this.numericUpDownGCLKT1 = new System.Windows.Forms.NumericUpDown();
            this.lbGCLKT2 = new System.Windows.Forms.Label();
            this.lbGCLKT3 = new System.Windows.Forms.Label();
            this.lbGCLKT5 = new System.Windows.Forms.Label();
            this.numericUpDownGCLKT3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGCLKT5 = new System.Windows.Forms.NumericUpDown();
            this.lbGCLKT4 = new System.Windows.Forms.Label();
            this.numericUpDownGCLKT4 = new System.Windows.Forms.NumericUpDown();
            this.lbResT1 = new System.Windows.Forms.Label();
            this.lbResT4 = new System.Windows.Forms.Label();
            this.lbResT5 = new System.Windows.Forms.Label();
            this.lbResT2 = new System.Windows.Forms.Label();
            this.lbResT3 = new System.Windows.Forms.Label();
            this.numericUpDownGCLKT2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Gain.SuspendLayout();
            this.pnlExpert.SuspendLayout();
            this.groupBox_third.SuspendLayout();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT2)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCurrentSet1
            // 
            this.lbCurrentSet1.AutoEllipsis = true;
            this.lbCurrentSet1.Location = new System.Drawing.Point(19, 46);
            this.lbCurrentSet1.Name = "lbCurrentSet1";
            this.lbCurrentSet1.Size = new System.Drawing.Size(77, 20);
            this.lbCurrentSet1.TabIndex = 0;
            this.lbCurrentSet1.Text = "电流设定1：";
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(210, 16);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 3;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(342, 16);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 4;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(474, 16);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 5;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCurrentSet2
            // 
            this.lbCurrentSet2.AutoEllipsis = true;
            this.lbCurrentSet2.Location = new System.Drawing.Point(19, 80);
            this.lbCurrentSet2.Name = "lbCurrentSet2";
            this.lbCurrentSet2.Size = new System.Drawing.Size(77, 20);
            this.lbCurrentSet2.TabIndex = 6;
            this.lbCurrentSet2.Text = "电流设定2：";
            // 
            // lbCurrentSet3
            // 
            this.lbCurrentSet3.AutoEllipsis = true;
            this.lbCurrentSet3.Location = new System.Drawing.Point(19, 114);
            this.lbCurrentSet3.Name = "lbCurrentSet3";
            this.lbCurrentSet3.Size = new System.Drawing.Size(71, 20);
            this.lbCurrentSet3.TabIndex = 7;
            this.lbCurrentSet3.Text = "电流设定3：";
            // 
            // lbLowGrayscaleCompensation
            // 
            this.lbLowGrayscaleCompensation.AutoEllipsis = true;
            this.lbLowGrayscaleCompensation.Location = new System.Drawing.Point(19, 174);
            this.lbLowGrayscaleCompensation.Name = "lbLowGrayscaleCompensation";
            this.lbLowGrayscaleCompensation.Size = new System.Drawing.Size(71, 20);
            this.lbLowGrayscaleCompensation.TabIndex = 8;
            this.lbLowGrayscaleCompensation.Text = "低灰补偿：";
            // 
            // lbCompensationMode
            // 
            this.lbCompensationMode.AutoEllipsis = true;
            this.lbCompensationMode.Location = new System.Drawing.Point(19, 208);
            this.lbCompensationMode.Name = "lbCompensationMode";
            this.lbCompensationMode.Size = new System.Drawing.Size(71, 20);
            this.lbCompensationMode.TabIndex = 9;
            this.lbCompensationMode.Text = "补偿模式：";
            // 
            // lbNextGhostAbatement
            // 
            this.lbNextGhostAbatement.AutoEllipsis = true;
            this.lbNextGhostAbatement.Location = new System.Drawing.Point(19, 242);
            this.lbNextGhostAbatement.Name = "lbNextGhostAbatement";
            this.lbNextGhostAbatement.Size = new System.Drawing.Size(71, 20);
            this.lbNextGhostAbatement.TabIndex = 10;
            this.lbNextGhostAbatement.Text = "下行消影：";
            // 
            // lbAdjustment
            // 
            this.lbAdjustment.AutoEllipsis = true;
            this.lbAdjustment.Location = new System.Drawing.Point(21, 273);
            this.lbAdjustment.Name = "lbAdjustment";
            this.lbAdjustment.Size = new System.Drawing.Size(71, 20);
            this.lbAdjustment.TabIndex = 11;
            this.lbAdjustment.Text = "微调：";
            // 
            // lbGrayscaleSelect
            // 
            this.lbGrayscaleSelect.AutoEllipsis = true;
            this.lbGrayscaleSelect.Location = new System.Drawing.Point(19, 306);
            this.lbGrayscaleSelect.Name = "lbGrayscaleSelect";
            this.lbGrayscaleSelect.Size = new System.Drawing.Size(71, 24);
            this.lbGrayscaleSelect.TabIndex = 12;
            this.lbGrayscaleSelect.Text = "灰阶选择：";
            // 
            // lbLastGhostAbatement1
            // 
            this.lbLastGhostAbatement1.AutoEllipsis = true;
            this.lbLastGhostAbatement1.Location = new System.Drawing.Point(19, 339);
            this.lbLastGhostAbatement1.Name = "lbLastGhostAbatement1";
            this.lbLastGhostAbatement1.Size = new System.Drawing.Size(71, 20);
            this.lbLastGhostAbatement1.TabIndex = 12;
            this.lbLastGhostAbatement1.Text = "上行消影1：";
            // 
            // lbLastGhostAbatement2
            // 
            this.lbLastGhostAbatement2.AutoEllipsis = true;
            this.lbLastGhostAbatement2.Location = new System.Drawing.Point(286, 337);
            this.lbLastGhostAbatement2.Name = "lbLastGhostAbatement2";
            this.lbLastGhostAbatement2.Size = new System.Drawing.Size(81, 20);
            this.lbLastGhostAbatement2.TabIndex = 12;
            this.lbLastGhostAbatement2.Text = "上行消影2：";
            // 
            // chboxFailureLEDElimination
            // 
            this.chboxFailureLEDElimination.AutoSize = true;
            this.chboxFailureLEDElimination.Location = new System.Drawing.Point(295, 310);
            this.chboxFailureLEDElimination.Name = "chboxFailureLEDElimination";
            this.chboxFailureLEDElimination.Size = new System.Drawing.Size(96, 16);
            this.chboxFailureLEDElimination.TabIndex = 27;
            this.chboxFailureLEDElimination.Text = "开路十字消除";
            this.chboxFailureLEDElimination.UseVisualStyleBackColor = true;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(4, 435);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(780, 143);
            this.groupBox_Gain.TabIndex = 103;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(686, 105);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 37;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(761, 86);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(761, 58);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(761, 26);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(710, 80);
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
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(709, 51);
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
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(710, 23);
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
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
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
            this.label_GGain.Location = new System.Drawing.Point(8, 47);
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
            this.label_RGain.Location = new System.Drawing.Point(8, 17);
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
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(667, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Value = 63;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(667, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Value = 63;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(39, 22);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(668, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Value = 63;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // crystalButton_SendData
            // 
            this.crystalButton_SendData.AutoEllipsis = true;
            this.crystalButton_SendData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendData.ButtonCornorRadius = 5;
            this.crystalButton_SendData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendData.IsButtonFoucs = false;
            this.crystalButton_SendData.Location = new System.Drawing.Point(690, 586);
            this.crystalButton_SendData.Name = "crystalButton_SendData";
            this.crystalButton_SendData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SendData.TabIndex = 106;
            this.crystalButton_SendData.Text = "发送";
            this.crystalButton_SendData.Transparency = 50;
            this.crystalButton_SendData.UseVisualStyleBackColor = false;
            this.crystalButton_SendData.Click += new System.EventHandler(this.crystalButton_SendData_Click);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(14, 586);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 105;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // comboCurrentSet1R
            // 
            this.comboCurrentSet1R.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet1R.FormattingEnabled = true;
            this.comboCurrentSet1R.Location = new System.Drawing.Point(210, 43);
            this.comboCurrentSet1R.Name = "comboCurrentSet1R";
            this.comboCurrentSet1R.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet1R.TabIndex = 0;
            // 
            // comboCurrentSet1G
            // 
            this.comboCurrentSet1G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet1G.FormattingEnabled = true;
            this.comboCurrentSet1G.Location = new System.Drawing.Point(344, 43);
            this.comboCurrentSet1G.Name = "comboCurrentSet1G";
            this.comboCurrentSet1G.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet1G.TabIndex = 1;
            // 
            // comboCurrentSet1B
            // 
            this.comboCurrentSet1B.AutoCompleteCustomSource.AddRange(new string[] {
            "0",
            "1"});
            this.comboCurrentSet1B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet1B.FormattingEnabled = true;
            this.comboCurrentSet1B.Location = new System.Drawing.Point(476, 43);
            this.comboCurrentSet1B.Name = "comboCurrentSet1B";
            this.comboCurrentSet1B.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet1B.TabIndex = 2;
            // 
            // comboCurrentSet2R
            // 
            this.comboCurrentSet2R.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet2R.FormattingEnabled = true;
            this.comboCurrentSet2R.Location = new System.Drawing.Point(210, 77);
            this.comboCurrentSet2R.Name = "comboCurrentSet2R";
            this.comboCurrentSet2R.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet2R.TabIndex = 3;
            // 
            // comboCurrentSet2G
            // 
            this.comboCurrentSet2G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet2G.FormattingEnabled = true;
            this.comboCurrentSet2G.Location = new System.Drawing.Point(344, 77);
            this.comboCurrentSet2G.Name = "comboCurrentSet2G";
            this.comboCurrentSet2G.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet2G.TabIndex = 4;
            // 
            // comboCurrentSet2B
            // 
            this.comboCurrentSet2B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet2B.FormattingEnabled = true;
            this.comboCurrentSet2B.Location = new System.Drawing.Point(476, 77);
            this.comboCurrentSet2B.Name = "comboCurrentSet2B";
            this.comboCurrentSet2B.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet2B.TabIndex = 5;
            // 
            // comboCurrentSet3R
            // 
            this.comboCurrentSet3R.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet3R.FormattingEnabled = true;
            this.comboCurrentSet3R.Location = new System.Drawing.Point(210, 111);
            this.comboCurrentSet3R.Name = "comboCurrentSet3R";
            this.comboCurrentSet3R.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet3R.TabIndex = 6;
            // 
            // comboCurrentSet3G
            // 
            this.comboCurrentSet3G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet3G.FormattingEnabled = true;
            this.comboCurrentSet3G.Location = new System.Drawing.Point(344, 111);
            this.comboCurrentSet3G.Name = "comboCurrentSet3G";
            this.comboCurrentSet3G.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet3G.TabIndex = 7;
            // 
            // comboCurrentSet3B
            // 
            this.comboCurrentSet3B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCurrentSet3B.FormattingEnabled = true;
            this.comboCurrentSet3B.Location = new System.Drawing.Point(476, 111);
            this.comboCurrentSet3B.Name = "comboCurrentSet3B";
            this.comboCurrentSet3B.Size = new System.Drawing.Size(93, 20);
            this.comboCurrentSet3B.TabIndex = 8;
            // 
            // comboLowGrayscaleCompensationR
            // 
            this.comboLowGrayscaleCompensationR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLowGrayscaleCompensationR.FormattingEnabled = true;
            this.comboLowGrayscaleCompensationR.Location = new System.Drawing.Point(210, 171);
            this.comboLowGrayscaleCompensationR.Name = "comboLowGrayscaleCompensationR";
            this.comboLowGrayscaleCompensationR.Size = new System.Drawing.Size(93, 20);
            this.comboLowGrayscaleCompensationR.TabIndex = 12;
            // 
            // comboLowGrayscaleCompensationG
            // 
            this.comboLowGrayscaleCompensationG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLowGrayscaleCompensationG.FormattingEnabled = true;
            this.comboLowGrayscaleCompensationG.Location = new System.Drawing.Point(344, 171);
            this.comboLowGrayscaleCompensationG.Name = "comboLowGrayscaleCompensationG";
            this.comboLowGrayscaleCompensationG.Size = new System.Drawing.Size(93, 20);
            this.comboLowGrayscaleCompensationG.TabIndex = 13;
            // 
            // comboLowGrayscaleCompensationB
            // 
            this.comboLowGrayscaleCompensationB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLowGrayscaleCompensationB.FormattingEnabled = true;
            this.comboLowGrayscaleCompensationB.Location = new System.Drawing.Point(476, 171);
            this.comboLowGrayscaleCompensationB.Name = "comboLowGrayscaleCompensationB";
            this.comboLowGrayscaleCompensationB.Size = new System.Drawing.Size(93, 20);
            this.comboLowGrayscaleCompensationB.TabIndex = 14;
            // 
            // comboCompensationModeR
            // 
            this.comboCompensationModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCompensationModeR.FormattingEnabled = true;
            this.comboCompensationModeR.Location = new System.Drawing.Point(210, 205);
            this.comboCompensationModeR.Name = "comboCompensationModeR";
            this.comboCompensationModeR.Size = new System.Drawing.Size(93, 20);
            this.comboCompensationModeR.TabIndex = 15;
            // 
            // comboCompensationModeG
            // 
            this.comboCompensationModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCompensationModeG.FormattingEnabled = true;
            this.comboCompensationModeG.Location = new System.Drawing.Point(344, 205);
            this.comboCompensationModeG.Name = "comboCompensationModeG";
            this.comboCompensationModeG.Size = new System.Drawing.Size(93, 20);
            this.comboCompensationModeG.TabIndex = 16;
            // 
            // comboCompensationModeB
            // 
            this.comboCompensationModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCompensationModeB.FormattingEnabled = true;
            this.comboCompensationModeB.Location = new System.Drawing.Point(476, 205);
            this.comboCompensationModeB.Name = "comboCompensationModeB";
            this.comboCompensationModeB.Size = new System.Drawing.Size(93, 20);
            this.comboCompensationModeB.TabIndex = 17;
            // 
            // comboNextGhostAbatementR
            // 
            this.comboNextGhostAbatementR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNextGhostAbatementR.FormattingEnabled = true;
            this.comboNextGhostAbatementR.Location = new System.Drawing.Point(210, 239);
            this.comboNextGhostAbatementR.Name = "comboNextGhostAbatementR";
            this.comboNextGhostAbatementR.Size = new System.Drawing.Size(93, 20);
            this.comboNextGhostAbatementR.TabIndex = 18;
            // 
            // comboNextGhostAbatementG
            // 
            this.comboNextGhostAbatementG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNextGhostAbatementG.FormattingEnabled = true;
            this.comboNextGhostAbatementG.Location = new System.Drawing.Point(344, 239);
            this.comboNextGhostAbatementG.Name = "comboNextGhostAbatementG";
            this.comboNextGhostAbatementG.Size = new System.Drawing.Size(93, 20);
            this.comboNextGhostAbatementG.TabIndex = 19;
            // 
            // comboNextGhostAbatementB
            // 
            this.comboNextGhostAbatementB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNextGhostAbatementB.FormattingEnabled = true;
            this.comboNextGhostAbatementB.Location = new System.Drawing.Point(476, 239);
            this.comboNextGhostAbatementB.Name = "comboNextGhostAbatementB";
            this.comboNextGhostAbatementB.Size = new System.Drawing.Size(93, 20);
            this.comboNextGhostAbatementB.TabIndex = 20;
            // 
            // comAdjustmentR
            // 
            this.comAdjustmentR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comAdjustmentR.FormattingEnabled = true;
            this.comAdjustmentR.Location = new System.Drawing.Point(210, 273);
            this.comAdjustmentR.Name = "comAdjustmentR";
            this.comAdjustmentR.Size = new System.Drawing.Size(93, 20);
            this.comAdjustmentR.TabIndex = 21;
            // 
            // comAdjustmentG
            // 
            this.comAdjustmentG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comAdjustmentG.FormattingEnabled = true;
            this.comAdjustmentG.Location = new System.Drawing.Point(344, 273);
            this.comAdjustmentG.Name = "comAdjustmentG";
            this.comAdjustmentG.Size = new System.Drawing.Size(93, 20);
            this.comAdjustmentG.TabIndex = 22;
            // 
            // comAdjustmentB
            // 
            this.comAdjustmentB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comAdjustmentB.FormattingEnabled = true;
            this.comAdjustmentB.Location = new System.Drawing.Point(476, 273);
            this.comAdjustmentB.Name = "comAdjustmentB";
            this.comAdjustmentB.Size = new System.Drawing.Size(93, 20);
            this.comAdjustmentB.TabIndex = 23;
            // 
            // comboGrayscaleSelect
            // 
            this.comboGrayscaleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGrayscaleSelect.FormattingEnabled = true;
            this.comboGrayscaleSelect.Location = new System.Drawing.Point(112, 306);
            this.comboGrayscaleSelect.Name = "comboGrayscaleSelect";
            this.comboGrayscaleSelect.Size = new System.Drawing.Size(93, 20);
            this.comboGrayscaleSelect.TabIndex = 24;
            // 
            // comboLastGhostAbatement1
            // 
            this.comboLastGhostAbatement1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLastGhostAbatement1.FormattingEnabled = true;
            this.comboLastGhostAbatement1.Location = new System.Drawing.Point(112, 336);
            this.comboLastGhostAbatement1.Name = "comboLastGhostAbatement1";
            this.comboLastGhostAbatement1.Size = new System.Drawing.Size(93, 20);
            this.comboLastGhostAbatement1.TabIndex = 25;
            // 
            // comboLastGhostAbatement2
            // 
            this.comboLastGhostAbatement2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLastGhostAbatement2.FormattingEnabled = true;
            this.comboLastGhostAbatement2.Location = new System.Drawing.Point(373, 333);
            this.comboLastGhostAbatement2.Name = "comboLastGhostAbatement2";
            this.comboLastGhostAbatement2.Size = new System.Drawing.Size(93, 20);
            this.comboLastGhostAbatement2.TabIndex = 26;
            // 
            // lbFirstScanCompensation
            // 
            this.lbFirstScanCompensation.AutoEllipsis = true;
            this.lbFirstScanCompensation.Location = new System.Drawing.Point(19, 143);
            this.lbFirstScanCompensation.Name = "lbFirstScanCompensation";
            this.lbFirstScanCompensation.Size = new System.Drawing.Size(77, 20);
            this.lbFirstScanCompensation.TabIndex = 7;
            this.lbFirstScanCompensation.Text = "第一扫补偿：";
            // 
            // comboFirstScanCompensationR
            // 
            this.comboFirstScanCompensationR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFirstScanCompensationR.FormattingEnabled = true;
            this.comboFirstScanCompensationR.Location = new System.Drawing.Point(210, 140);
            this.comboFirstScanCompensationR.Name = "comboFirstScanCompensationR";
            this.comboFirstScanCompensationR.Size = new System.Drawing.Size(93, 20);
            this.comboFirstScanCompensationR.TabIndex = 9;
            // 
            // comboFirstScanCompensationG
            // 
            this.comboFirstScanCompensationG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFirstScanCompensationG.FormattingEnabled = true;
            this.comboFirstScanCompensationG.Location = new System.Drawing.Point(344, 140);
            this.comboFirstScanCompensationG.Name = "comboFirstScanCompensationG";
            this.comboFirstScanCompensationG.Size = new System.Drawing.Size(93, 20);
            this.comboFirstScanCompensationG.TabIndex = 10;
            // 
            // comboFirstScanCompensationB
            // 
            this.comboFirstScanCompensationB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFirstScanCompensationB.FormattingEnabled = true;
            this.comboFirstScanCompensationB.Location = new System.Drawing.Point(476, 140);
            this.comboFirstScanCompensationB.Name = "comboFirstScanCompensationB";
            this.comboFirstScanCompensationB.Size = new System.Drawing.Size(93, 20);
            this.comboFirstScanCompensationB.TabIndex = 11;
            // 
            // pnlExpert
            // 
            this.pnlExpert.Controls.Add(this.groupBox_third);
            this.pnlExpert.Controls.Add(this.groupBox_Second);
            this.pnlExpert.Controls.Add(this.groupBox_first);
            this.pnlExpert.Location = new System.Drawing.Point(0, 0);
            this.pnlExpert.Name = "pnlExpert";
            this.pnlExpert.Size = new System.Drawing.Size(786, 429);
            this.pnlExpert.TabIndex = 150;
            this.pnlExpert.Visible = false;
            // 
            // groupBox_third
            // 
            this.groupBox_third.Controls.Add(this.textBox_GthirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_BthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdlowByte);
            this.groupBox_third.Controls.Add(this.textBox_GthirdLowByte);
            this.groupBox_third.Controls.Add(this.label_thirdhightByte);
            this.groupBox_third.Controls.Add(this.textBox_RthirdhightByte);
            this.groupBox_third.Controls.Add(this.label_thirdBlue);
            this.groupBox_third.Controls.Add(this.textBox_RthirdlowByte);
            this.groupBox_third.Controls.Add(this.label_thirdGreen);
            this.groupBox_third.Controls.Add(this.label_thirdRed);
            this.groupBox_third.Controls.Add(this.textBox_BthirdhightByte);
            this.groupBox_third.Location = new System.Drawing.Point(53, 208);
            this.groupBox_third.Name = "groupBox_third";
            this.groupBox_third.Size = new System.Drawing.Size(295, 164);
            this.groupBox_third.TabIndex = 12;
            this.groupBox_third.TabStop = false;
            this.groupBox_third.Text = "第三组寄存器";
            // 
            // textBox_GthirdhightByte
            // 
            this.textBox_GthirdhightByte.Location = new System.Drawing.Point(97, 90);
            this.textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
            this.textBox_GthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdhightByte.TabIndex = 74;
            this.textBox_GthirdhightByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // textBox_BthirdLowByte
            // 
            this.textBox_BthirdLowByte.Location = new System.Drawing.Point(187, 131);
            this.textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
            this.textBox_BthirdLowByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdLowByte.TabIndex = 77;
            this.textBox_BthirdLowByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_thirdlowByte
            // 
            this.label_thirdlowByte.AutoEllipsis = true;
            this.label_thirdlowByte.Location = new System.Drawing.Point(188, 21);
            this.label_thirdlowByte.Name = "label_thirdlowByte";
            this.label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdlowByte.TabIndex = 5;
            this.label_thirdlowByte.Text = "低字节(Hex)";
            // 
            // textBox_GthirdLowByte
            // 
            this.textBox_GthirdLowByte.Location = new System.Drawing.Point(187, 90);
            this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
            this.textBox_GthirdLowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_GthirdLowByte.TabIndex = 75;
            this.textBox_GthirdLowByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_thirdhightByte
            // 
            this.label_thirdhightByte.AutoEllipsis = true;
            this.label_thirdhightByte.Location = new System.Drawing.Point(95, 21);
            this.label_thirdhightByte.Name = "label_thirdhightByte";
            this.label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
            this.label_thirdhightByte.TabIndex = 4;
            this.label_thirdhightByte.Text = "高字节(Hex)";
            // 
            // textBox_RthirdhightByte
            // 
            this.textBox_RthirdhightByte.Location = new System.Drawing.Point(97, 54);
            this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
            this.textBox_RthirdhightByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdhightByte.TabIndex = 72;
            this.textBox_RthirdhightByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_thirdBlue
            // 
            this.label_thirdBlue.AutoEllipsis = true;
            this.label_thirdBlue.Location = new System.Drawing.Point(17, 132);
            this.label_thirdBlue.Name = "label_thirdBlue";
            this.label_thirdBlue.Size = new System.Drawing.Size(72, 20);
            this.label_thirdBlue.TabIndex = 3;
            this.label_thirdBlue.Text = "蓝芯片：";
            // 
            // textBox_RthirdlowByte
            // 
            this.textBox_RthirdlowByte.Location = new System.Drawing.Point(187, 54);
            this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
            this.textBox_RthirdlowByte.Size = new System.Drawing.Size(66, 21);
            this.textBox_RthirdlowByte.TabIndex = 73;
            this.textBox_RthirdlowByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_thirdGreen
            // 
            this.label_thirdGreen.AutoEllipsis = true;
            this.label_thirdGreen.Location = new System.Drawing.Point(17, 91);
            this.label_thirdGreen.Name = "label_thirdGreen";
            this.label_thirdGreen.Size = new System.Drawing.Size(72, 20);
            this.label_thirdGreen.TabIndex = 2;
            this.label_thirdGreen.Text = "绿芯片：";
            // 
            // label_thirdRed
            // 
            this.label_thirdRed.AutoEllipsis = true;
            this.label_thirdRed.Location = new System.Drawing.Point(17, 55);
            this.label_thirdRed.Name = "label_thirdRed";
            this.label_thirdRed.Size = new System.Drawing.Size(72, 20);
            this.label_thirdRed.TabIndex = 1;
            this.label_thirdRed.Text = "红芯片：";
            // 
            // textBox_BthirdhightByte
            // 
            this.textBox_BthirdhightByte.Location = new System.Drawing.Point(97, 131);
            this.textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
            this.textBox_BthirdhightByte.Size = new System.Drawing.Size(65, 21);
            this.textBox_BthirdhightByte.TabIndex = 76;
            this.textBox_BthirdhightByte.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.textBox_greenHighRegs);
            this.groupBox_Second.Controls.Add(this.textBox_blueLowRegs);
            this.groupBox_Second.Controls.Add(this.label_lowBytes);
            this.groupBox_Second.Controls.Add(this.textBox_greenLowRegs);
            this.groupBox_Second.Controls.Add(this.label_hightBytes);
            this.groupBox_Second.Controls.Add(this.textBox_redHighRegs);
            this.groupBox_Second.Controls.Add(this.label_blues);
            this.groupBox_Second.Controls.Add(this.textBox_redLowRegs);
            this.groupBox_Second.Controls.Add(this.label_greens);
            this.groupBox_Second.Controls.Add(this.label_reds);
            this.groupBox_Second.Controls.Add(this.textBox_blueHighRegs);
            this.groupBox_Second.Location = new System.Drawing.Point(416, 23);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(295, 163);
            this.groupBox_Second.TabIndex = 11;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "第二组寄存器";
            // 
            // textBox_greenHighRegs
            // 
            this.textBox_greenHighRegs.Location = new System.Drawing.Point(103, 87);
            this.textBox_greenHighRegs.Name = "textBox_greenHighRegs";
            this.textBox_greenHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighRegs.TabIndex = 68;
            this.textBox_greenHighRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // textBox_blueLowRegs
            // 
            this.textBox_blueLowRegs.Location = new System.Drawing.Point(193, 130);
            this.textBox_blueLowRegs.Name = "textBox_blueLowRegs";
            this.textBox_blueLowRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowRegs.TabIndex = 71;
            this.textBox_blueLowRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_lowBytes
            // 
            this.label_lowBytes.AutoEllipsis = true;
            this.label_lowBytes.Location = new System.Drawing.Point(192, 21);
            this.label_lowBytes.Name = "label_lowBytes";
            this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
            this.label_lowBytes.TabIndex = 5;
            this.label_lowBytes.Text = "低字节(Hex)";
            // 
            // textBox_greenLowRegs
            // 
            this.textBox_greenLowRegs.Location = new System.Drawing.Point(193, 87);
            this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
            this.textBox_greenLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowRegs.TabIndex = 69;
            this.textBox_greenLowRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_hightBytes
            // 
            this.label_hightBytes.AutoEllipsis = true;
            this.label_hightBytes.Location = new System.Drawing.Point(102, 21);
            this.label_hightBytes.Name = "label_hightBytes";
            this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
            this.label_hightBytes.TabIndex = 4;
            this.label_hightBytes.Text = "高字节(Hex)";
            // 
            // textBox_redHighRegs
            // 
            this.textBox_redHighRegs.Location = new System.Drawing.Point(103, 47);
            this.textBox_redHighRegs.Name = "textBox_redHighRegs";
            this.textBox_redHighRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighRegs.TabIndex = 66;
            this.textBox_redHighRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_blues
            // 
            this.label_blues.AutoEllipsis = true;
            this.label_blues.Location = new System.Drawing.Point(17, 131);
            this.label_blues.Name = "label_blues";
            this.label_blues.Size = new System.Drawing.Size(72, 20);
            this.label_blues.TabIndex = 3;
            this.label_blues.Text = "蓝芯片：";
            // 
            // textBox_redLowRegs
            // 
            this.textBox_redLowRegs.Location = new System.Drawing.Point(193, 47);
            this.textBox_redLowRegs.Name = "textBox_redLowRegs";
            this.textBox_redLowRegs.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowRegs.TabIndex = 67;
            this.textBox_redLowRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_greens
            // 
            this.label_greens.AutoEllipsis = true;
            this.label_greens.Location = new System.Drawing.Point(17, 88);
            this.label_greens.Name = "label_greens";
            this.label_greens.Size = new System.Drawing.Size(72, 20);
            this.label_greens.TabIndex = 2;
            this.label_greens.Text = "绿芯片：";
            // 
            // label_reds
            // 
            this.label_reds.AutoEllipsis = true;
            this.label_reds.Location = new System.Drawing.Point(17, 48);
            this.label_reds.Name = "label_reds";
            this.label_reds.Size = new System.Drawing.Size(72, 20);
            this.label_reds.TabIndex = 1;
            this.label_reds.Text = "红芯片：";
            // 
            // textBox_blueHighRegs
            // 
            this.textBox_blueHighRegs.Location = new System.Drawing.Point(103, 130);
            this.textBox_blueHighRegs.Name = "textBox_blueHighRegs";
            this.textBox_blueHighRegs.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighRegs.TabIndex = 70;
            this.textBox_blueHighRegs.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(53, 23);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(295, 163);
            this.groupBox_first.TabIndex = 10;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(97, 87);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 62;
            this.textBox_greenHighReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(187, 130);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 65;
            this.textBox_blueLowReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(188, 21);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(187, 87);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 63;
            this.textBox_greenLowReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(95, 21);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(97, 47);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 60;
            this.textBox_redHighReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(17, 131);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(72, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(187, 47);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 61;
            this.textBox_redLowReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(17, 88);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(72, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(17, 48);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(72, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(97, 130);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 64;
            this.textBox_blueHighReg.Validated += new System.EventHandler(this.textBox_redHighReg_Validated);
            // 
            // lbGCKLT1
            // 
            this.lbGCKLT1.AutoEllipsis = true;
            this.lbGCKLT1.Location = new System.Drawing.Point(19, 370);
            this.lbGCKLT1.Name = "lbGCKLT1";
            this.lbGCKLT1.Size = new System.Drawing.Size(77, 20);
            this.lbGCKLT1.TabIndex = 12;
            this.lbGCKLT1.Text = "Gclk调整T1：";
            // 
            // numericUpDownGCLKT1
            // 
            this.numericUpDownGCLKT1.Location = new System.Drawing.Point(112, 366);
            this.numericUpDownGCLKT1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownGCLKT1.Name = "numericUpDownGCLKT1";
            this.numericUpDownGCLKT1.Size = new System.Drawing.Size(93, 21);
            this.numericUpDownGCLKT1.TabIndex = 28;
            this.numericUpDownGCLKT1.ValueChanged += new System.EventHandler(this.numericUpDownGCLKT1_ValueChanged);
            // 
            // lbGCLKT2
            // 
            this.lbGCLKT2.AutoEllipsis = true;
            this.lbGCLKT2.Location = new System.Drawing.Point(286, 370);
            this.lbGCLKT2.Name = "lbGCLKT2";
            this.lbGCLKT2.Size = new System.Drawing.Size(78, 20);
            this.lbGCLKT2.TabIndex = 12;
            this.lbGCLKT2.Text = "Gclk调整T2：";
            // 
            // lbGCLKT3
            // 
            this.lbGCLKT3.AutoEllipsis = true;
            this.lbGCLKT3.Location = new System.Drawing.Point(536, 369);
            this.lbGCLKT3.Name = "lbGCLKT3";
            this.lbGCLKT3.Size = new System.Drawing.Size(78, 20);
            this.lbGCLKT3.TabIndex = 12;
            this.lbGCLKT3.Text = "Gclk调整T3：";
            // 
            // lbGCLKT5
            // 
            this.lbGCLKT5.AutoEllipsis = true;
            this.lbGCLKT5.Location = new System.Drawing.Point(286, 400);
            this.lbGCLKT5.Name = "lbGCLKT5";
            this.lbGCLKT5.Size = new System.Drawing.Size(78, 20);
            this.lbGCLKT5.TabIndex = 12;
            this.lbGCLKT5.Text = "Gclk调整T5：";
            // 
            // numericUpDownGCLKT3
            // 
            this.numericUpDownGCLKT3.Location = new System.Drawing.Point(624, 366);
            this.numericUpDownGCLKT3.Maximum = new decimal(new int[] {
            83,
            0,
            0,
            0});
            this.numericUpDownGCLKT3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGCLKT3.Name = "numericUpDownGCLKT3";
            this.numericUpDownGCLKT3.Size = new System.Drawing.Size(93, 21);
            this.numericUpDownGCLKT3.TabIndex = 30;
            this.numericUpDownGCLKT3.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownGCLKT3.ValueChanged += new System.EventHandler(this.numericUpDownGCLKT3_ValueChanged);
            // 
            // numericUpDownGCLKT5
            // 
            this.numericUpDownGCLKT5.Enabled = false;
            this.numericUpDownGCLKT5.Location = new System.Drawing.Point(373, 396);
            this.numericUpDownGCLKT5.Name = "numericUpDownGCLKT5";
            this.numericUpDownGCLKT5.Size = new System.Drawing.Size(93, 21);
            this.numericUpDownGCLKT5.TabIndex = 32;
            this.numericUpDownGCLKT5.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lbGCLKT4
            // 
            this.lbGCLKT4.AutoEllipsis = true;
            this.lbGCLKT4.Location = new System.Drawing.Point(19, 400);
            this.lbGCLKT4.Name = "lbGCLKT4";
            this.lbGCLKT4.Size = new System.Drawing.Size(77, 20);
            this.lbGCLKT4.TabIndex = 12;
            this.lbGCLKT4.Text = "Gclk调整T4：";
            // 
            // numericUpDownGCLKT4
            // 
            this.numericUpDownGCLKT4.Location = new System.Drawing.Point(112, 396);
            this.numericUpDownGCLKT4.Maximum = new decimal(new int[] {
            83,
            0,
            0,
            0});
            this.numericUpDownGCLKT4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownGCLKT4.Name = "numericUpDownGCLKT4";
            this.numericUpDownGCLKT4.Size = new System.Drawing.Size(93, 21);
            this.numericUpDownGCLKT4.TabIndex = 31;
            this.numericUpDownGCLKT4.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownGCLKT4.ValueChanged += new System.EventHandler(this.numericUpDownGCLKT4_ValueChanged);
            // 
            // lbResT1
            // 
            this.lbResT1.AutoSize = true;
            this.lbResT1.Location = new System.Drawing.Point(208, 370);
            this.lbResT1.Margin = new System.Windows.Forms.Padding(0);
            this.lbResT1.Name = "lbResT1";
            this.lbResT1.Size = new System.Drawing.Size(41, 12);
            this.lbResT1.TabIndex = 11;
            this.lbResT1.Text = "(=0ns)";
            // 
            // lbResT4
            // 
            this.lbResT4.AutoSize = true;
            this.lbResT4.Location = new System.Drawing.Point(208, 400);
            this.lbResT4.Margin = new System.Windows.Forms.Padding(0);
            this.lbResT4.Name = "lbResT4";
            this.lbResT4.Size = new System.Drawing.Size(41, 12);
            this.lbResT4.TabIndex = 11;
            this.lbResT4.Text = "(=0ns)";
            // 
            // lbResT5
            // 
            this.lbResT5.AutoSize = true;
            this.lbResT5.Location = new System.Drawing.Point(469, 400);
            this.lbResT5.Margin = new System.Windows.Forms.Padding(0);
            this.lbResT5.Name = "lbResT5";
            this.lbResT5.Size = new System.Drawing.Size(41, 12);
            this.lbResT5.TabIndex = 11;
            this.lbResT5.Text = "(=0ns)";
            // 
            // lbResT2
            // 
            this.lbResT2.AutoSize = true;
            this.lbResT2.Location = new System.Drawing.Point(469, 370);
            this.lbResT2.Margin = new System.Windows.Forms.Padding(0);
            this.lbResT2.Name = "lbResT2";
            this.lbResT2.Size = new System.Drawing.Size(41, 12);
            this.lbResT2.TabIndex = 11;
            this.lbResT2.Text = "(=0ns)";
            // 
            // lbResT3
            // 
            this.lbResT3.AutoSize = true;
            this.lbResT3.Location = new System.Drawing.Point(719, 370);
            this.lbResT3.Margin = new System.Windows.Forms.Padding(0);
            this.lbResT3.Name = "lbResT3";
            this.lbResT3.Size = new System.Drawing.Size(41, 12);
            this.lbResT3.TabIndex = 11;
            this.lbResT3.Text = "(=0ns)";
            // 
            // numericUpDownGCLKT2
            // 
            this.numericUpDownGCLKT2.Location = new System.Drawing.Point(373, 367);
            this.numericUpDownGCLKT2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownGCLKT2.Name = "numericUpDownGCLKT2";
            this.numericUpDownGCLKT2.Size = new System.Drawing.Size(93, 21);
            this.numericUpDownGCLKT2.TabIndex = 28;
            this.numericUpDownGCLKT2.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDownGCLKT2.ValueChanged += new System.EventHandler(this.numericUpDownGCLKT2_ValueChanged);
            // 
            // UC_MY9348Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlExpert);
            this.Controls.Add(this.comboLastGhostAbatement2);
            this.Controls.Add(this.comboLastGhostAbatement1);
            this.Controls.Add(this.comboGrayscaleSelect);
            this.Controls.Add(this.comAdjustmentB);
            this.Controls.Add(this.comAdjustmentG);
            this.Controls.Add(this.comboNextGhostAbatementB);
            this.Controls.Add(this.comboNextGhostAbatementG);
            this.Controls.Add(this.comboCompensationModeB);
            this.Controls.Add(this.comboCompensationModeG);
            this.Controls.Add(this.comboLowGrayscaleCompensationB);
            this.Controls.Add(this.comboLowGrayscaleCompensationG);
            this.Controls.Add(this.comAdjustmentR);
            this.Controls.Add(this.comboFirstScanCompensationB);
            this.Controls.Add(this.comboCurrentSet3B);
            this.Controls.Add(this.comboNextGhostAbatementR);
            this.Controls.Add(this.comboFirstScanCompensationG);
            this.Controls.Add(this.comboCurrentSet3G);
            this.Controls.Add(this.comboCompensationModeR);
            this.Controls.Add(this.comboCurrentSet2B);
            this.Controls.Add(this.comboLowGrayscaleCompensationR);
            this.Controls.Add(this.comboCurrentSet2G);
            this.Controls.Add(this.comboFirstScanCompensationR);
            this.Controls.Add(this.comboCurrentSet3R);
            this.Controls.Add(this.comboCurrentSet1B);
            this.Controls.Add(this.comboCurrentSet2R);
            this.Controls.Add(this.comboCurrentSet1G);
            this.Controls.Add(this.comboCurrentSet1R);
            this.Controls.Add(this.crystalButton_SendData);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.lbGCLKT4);
            this.Controls.Add(this.lbGCLKT5);
            this.Controls.Add(this.chboxFailureLEDElimination);
            this.Controls.Add(this.lbGCLKT2);
            this.Controls.Add(this.lbGCLKT3);
            this.Controls.Add(this.lbLastGhostAbatement2);
            this.Controls.Add(this.lbGCKLT1);
            this.Controls.Add(this.lbLastGhostAbatement1);
            this.Controls.Add(this.lbGrayscaleSelect);
            this.Controls.Add(this.lbResT3);
            this.Controls.Add(this.lbResT2);
            this.Controls.Add(this.lbResT5);
            this.Controls.Add(this.lbResT4);
            this.Controls.Add(this.lbResT1);
            this.Controls.Add(this.lbAdjustment);
            this.Controls.Add(this.lbNextGhostAbatement);
            this.Controls.Add(this.lbCompensationMode);
            this.Controls.Add(this.lbFirstScanCompensation);
            this.Controls.Add(this.lbLowGrayscaleCompensation);
            this.Controls.Add(this.lbCurrentSet3);
            this.Controls.Add(this.lbCurrentSet2);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.lbCurrentSet1);
            this.Controls.Add(this.numericUpDownGCLKT2);
            this.Controls.Add(this.numericUpDownGCLKT5);
            this.Controls.Add(this.numericUpDownGCLKT3);
            this.Controls.Add(this.numericUpDownGCLKT1);
            this.Controls.Add(this.numericUpDownGCLKT4);
            this.Name = "UC_MY9348Extend";
            this.Size = new System.Drawing.Size(786, 620);
            this.Load += new System.EventHandler(this.UC_MY9348Extend_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.pnlExpert.ResumeLayout(false);
            this.groupBox_third.ResumeLayout(false);
            this.groupBox_third.PerformLayout();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGCLKT2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbCurrentSet1;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label lbCurrentSet2;
        private System.Windows.Forms.Label lbCurrentSet3;
        private System.Windows.Forms.Label lbLowGrayscaleCompensation;
        private System.Windows.Forms.Label lbCompensationMode;
        private System.Windows.Forms.Label lbNextGhostAbatement;
        private System.Windows.Forms.Label lbAdjustment;
        private System.Windows.Forms.Label lbGrayscaleSelect;
        private System.Windows.Forms.Label lbLastGhostAbatement1;
        private System.Windows.Forms.Label lbLastGhostAbatement2;
        private System.Windows.Forms.CheckBox chboxFailureLEDElimination;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private Nova.Control.CrystalButton crystalButton_SendData;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.ComboBox comboCurrentSet1R;
        private System.Windows.Forms.ComboBox comboCurrentSet1G;
        private System.Windows.Forms.ComboBox comboCurrentSet1B;
        private System.Windows.Forms.ComboBox comboCurrentSet2R;
        private System.Windows.Forms.ComboBox comboCurrentSet2G;
        private System.Windows.Forms.ComboBox comboCurrentSet2B;
        private System.Windows.Forms.ComboBox comboCurrentSet3R;
        private System.Windows.Forms.ComboBox comboCurrentSet3G;
        private System.Windows.Forms.ComboBox comboCurrentSet3B;
        private System.Windows.Forms.ComboBox comboLowGrayscaleCompensationR;
        private System.Windows.Forms.ComboBox comboLowGrayscaleCompensationG;
        private System.Windows.Forms.ComboBox comboLowGrayscaleCompensationB;
        private System.Windows.Forms.ComboBox comboCompensationModeR;
        private System.Windows.Forms.ComboBox comboCompensationModeG;
        private System.Windows.Forms.ComboBox comboCompensationModeB;
        private System.Windows.Forms.ComboBox comboNextGhostAbatementR;
        private System.Windows.Forms.ComboBox comboNextGhostAbatementG;
        private System.Windows.Forms.ComboBox comboNextGhostAbatementB;
        private System.Windows.Forms.ComboBox comAdjustmentR;
        private System.Windows.Forms.ComboBox comAdjustmentG;
        private System.Windows.Forms.ComboBox comAdjustmentB;
        private System.Windows.Forms.ComboBox comboGrayscaleSelect;
        private System.Windows.Forms.ComboBox comboLastGhostAbatement1;
        private System.Windows.Forms.ComboBox comboLastGhostAbatement2;
        private System.Windows.Forms.Label lbFirstScanCompensation;
        private System.Windows.Forms.ComboBox comboFirstScanCompensationR;
        private System.Windows.Forms.ComboBox comboFirstScanCompensationG;
        private System.Windows.Forms.ComboBox comboFirstScanCompensationB;
        private System.Windows.Forms.Panel pnlExpert;
        private System.Windows.Forms.GroupBox groupBox_third;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_thirdBlue;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_thirdGreen;
        private System.Windows.Forms.Label label_thirdRed;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegs;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegs;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegs;
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.Label lbGCKLT1;
        private System.Windows.Forms.NumericUpDown numericUpDownGCLKT1;
        private System.Windows.Forms.Label lbGCLKT2;
        private System.Windows.Forms.Label lbGCLKT3;
        private System.Windows.Forms.Label lbGCLKT5;
        private System.Windows.Forms.NumericUpDown numericUpDownGCLKT3;
        private System.Windows.Forms.NumericUpDown numericUpDownGCLKT5;
        private System.Windows.Forms.Label lbGCLKT4;
        private System.Windows.Forms.NumericUpDown numericUpDownGCLKT4;
        private System.Windows.Forms.Label lbResT1;
        private System.Windows.Forms.Label lbResT4;
        private System.Windows.Forms.Label lbResT5;
        private System.Windows.Forms.Label lbResT2;
        private System.Windows.Forms.Label lbResT3;
        private System.Windows.Forms.NumericUpDown numericUpDownGCLKT2;
    }
}
